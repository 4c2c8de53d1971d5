using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.CustomViewParts.CustomMetrics
{
    public partial class CustomMetrics : BaseHolderControl
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.NamedStyle Excel = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Num_1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Num_2 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Accounting1_1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Accounting2_1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Percent_1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Comma_3 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
            FarPoint.Win.ComplexBorder Excel_0_22 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_23 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
            FarPoint.Win.ComplexBorder Excel_0_23_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_24 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label2 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
            FarPoint.Win.ComplexBorder Excel_0_24_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_25 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label3 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
            FarPoint.Win.ComplexBorder Excel_0_25_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_26 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label4 = new FarPoint.Win.Spread.NamedStyle("Excel-0-26");
            FarPoint.Win.ComplexBorder Excel_0_26_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_27 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label5 = new FarPoint.Win.Spread.NamedStyle("Excel-0-27");
            FarPoint.Win.ComplexBorder Excel_0_27_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_28 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label6 = new FarPoint.Win.Spread.NamedStyle("Excel-0-28");
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_29 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label7 = new FarPoint.Win.Spread.NamedStyle("Excel-0-29");
            FarPoint.Win.ComplexBorder Excel_0_29_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_30 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label8 = new FarPoint.Win.Spread.NamedStyle("Excel-0-30");
            FarPoint.Win.ComplexBorder Excel_0_30_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_31 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label9 = new FarPoint.Win.Spread.NamedStyle("Excel-0-31");
            FarPoint.Win.ComplexBorder Excel_0_31_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_32 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label10 = new FarPoint.Win.Spread.NamedStyle("Excel-0-32");
            FarPoint.Win.ComplexBorder Excel_0_32_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_33 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label11 = new FarPoint.Win.Spread.NamedStyle("Excel-0-33");
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_34 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label12 = new FarPoint.Win.Spread.NamedStyle("Excel-0-34");
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_35 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label13 = new FarPoint.Win.Spread.NamedStyle("Excel-0-35");
            FarPoint.Win.ComplexBorder Excel_0_35_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_36 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label14 = new FarPoint.Win.Spread.NamedStyle("Excel-0-36");
            FarPoint.Win.ComplexBorder Excel_0_36_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_37 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label15 = new FarPoint.Win.Spread.NamedStyle("Excel-0-37");
            FarPoint.Win.ComplexBorder Excel_0_37_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_38 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label16 = new FarPoint.Win.Spread.NamedStyle("Excel-0-38");
            FarPoint.Win.ComplexBorder Excel_0_38_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_39 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label17 = new FarPoint.Win.Spread.NamedStyle("Excel-0-39");
            FarPoint.Win.ComplexBorder Excel_0_39_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_40 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label18 = new FarPoint.Win.Spread.NamedStyle("Excel-0-40");
            FarPoint.Win.ComplexBorder Excel_0_40_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_41 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label19 = new FarPoint.Win.Spread.NamedStyle("Excel-0-41");
            FarPoint.Win.ComplexBorder Excel_0_41_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_42 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label20 = new FarPoint.Win.Spread.NamedStyle("Excel-0-42");
            FarPoint.Win.ComplexBorder Excel_0_42_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_43 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label21 = new FarPoint.Win.Spread.NamedStyle("Excel-0-43");
            FarPoint.Win.ComplexBorder Excel_0_43_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_44 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label22 = new FarPoint.Win.Spread.NamedStyle("Excel-0-44");
            FarPoint.Win.ComplexBorder Excel_0_44_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_45 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label23 = new FarPoint.Win.Spread.NamedStyle("Excel-0-45");
            FarPoint.Win.ComplexBorder Excel_0_45_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_46 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label24 = new FarPoint.Win.Spread.NamedStyle("Excel-0-46");
            FarPoint.Win.ComplexBorder Excel_0_46_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_47 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label25 = new FarPoint.Win.Spread.NamedStyle("Excel-0-47");
            FarPoint.Win.ComplexBorder Excel_0_47_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_48 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label26 = new FarPoint.Win.Spread.NamedStyle("Excel-0-48");
            FarPoint.Win.ComplexBorder Excel_0_48_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_49 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label27 = new FarPoint.Win.Spread.NamedStyle("Excel-0-49");
            FarPoint.Win.ComplexBorder Excel_0_49_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_50 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label28 = new FarPoint.Win.Spread.NamedStyle("Excel-0-50");
            FarPoint.Win.ComplexBorder Excel_0_50_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_51 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label29 = new FarPoint.Win.Spread.NamedStyle("Excel-0-51");
            FarPoint.Win.ComplexBorder Excel_0_51_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_52 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label30 = new FarPoint.Win.Spread.NamedStyle("Excel-0-52");
            FarPoint.Win.ComplexBorder Excel_0_52_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_53 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label31 = new FarPoint.Win.Spread.NamedStyle("Excel-0-53");
            FarPoint.Win.ComplexBorder Excel_0_53_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_54 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label32 = new FarPoint.Win.Spread.NamedStyle("Excel-0-54");
            FarPoint.Win.ComplexBorder Excel_0_54_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_55 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label33 = new FarPoint.Win.Spread.NamedStyle("Excel-0-55");
            FarPoint.Win.ComplexBorder Excel_0_55_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_56 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label34 = new FarPoint.Win.Spread.NamedStyle("Excel-0-56");
            FarPoint.Win.ComplexBorder Excel_0_56_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_57 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label35 = new FarPoint.Win.Spread.NamedStyle("Excel-0-57");
            FarPoint.Win.ComplexBorder Excel_0_57_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_58 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label36 = new FarPoint.Win.Spread.NamedStyle("Excel-0-58");
            FarPoint.Win.ComplexBorder Excel_0_58_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_59 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label37 = new FarPoint.Win.Spread.NamedStyle("Excel-0-59");
            FarPoint.Win.ComplexBorder Excel_0_59_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_60 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label38 = new FarPoint.Win.Spread.NamedStyle("Excel-0-60");
            FarPoint.Win.ComplexBorder Excel_0_60_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.SlantedDashDotLine, System.Drawing.Color.FromArgb(192, 192, 192)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_61 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label39 = new FarPoint.Win.Spread.NamedStyle("Excel-0-61");
            FarPoint.Win.ComplexBorder Excel_0_61_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_62 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label40 = new FarPoint.Win.Spread.NamedStyle("Excel-0-62");
            FarPoint.Win.ComplexBorder Excel_0_62_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_63 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label41 = new FarPoint.Win.Spread.NamedStyle("Excel-0-63");
            FarPoint.Win.ComplexBorder Excel_0_63_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_64 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label42 = new FarPoint.Win.Spread.NamedStyle("Excel-0-64");
            FarPoint.Win.ComplexBorder Excel_0_64_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_65 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label43 = new FarPoint.Win.Spread.NamedStyle("Excel-0-65");
            FarPoint.Win.ComplexBorder Excel_0_65_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_66 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label44 = new FarPoint.Win.Spread.NamedStyle("Excel-0-66");
            FarPoint.Win.ComplexBorder Excel_0_66_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_67 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label45 = new FarPoint.Win.Spread.NamedStyle("Excel-0-67");
            FarPoint.Win.ComplexBorder Excel_0_67_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_68 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label46 = new FarPoint.Win.Spread.NamedStyle("Excel-0-68");
            FarPoint.Win.ComplexBorder Excel_0_68_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_69 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label47 = new FarPoint.Win.Spread.NamedStyle("Excel-0-69");
            FarPoint.Win.ComplexBorder Excel_0_69_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_70 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label48 = new FarPoint.Win.Spread.NamedStyle("Excel-0-70");
            FarPoint.Win.ComplexBorder Excel_0_70_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_71 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label49 = new FarPoint.Win.Spread.NamedStyle("Excel-0-71");
            FarPoint.Win.ComplexBorder Excel_0_71_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_72 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label50 = new FarPoint.Win.Spread.NamedStyle("Excel-0-72");
            FarPoint.Win.ComplexBorder Excel_0_72_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_73 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label51 = new FarPoint.Win.Spread.NamedStyle("Excel-0-73");
            FarPoint.Win.ComplexBorder Excel_0_73_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_74 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label52 = new FarPoint.Win.Spread.NamedStyle("Excel-0-74");
            FarPoint.Win.ComplexBorder Excel_0_74_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_75 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label53 = new FarPoint.Win.Spread.NamedStyle("Excel-0-75");
            FarPoint.Win.ComplexBorder Excel_0_75_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_76 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label54 = new FarPoint.Win.Spread.NamedStyle("Excel-0-76");
            FarPoint.Win.ComplexBorder Excel_0_76_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_77 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label55 = new FarPoint.Win.Spread.NamedStyle("Excel-0-77");
            FarPoint.Win.ComplexBorder Excel_0_77_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_78 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label56 = new FarPoint.Win.Spread.NamedStyle("Excel-0-78");
            FarPoint.Win.ComplexBorder Excel_0_78_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_79 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label57 = new FarPoint.Win.Spread.NamedStyle("Excel-0-79");
            FarPoint.Win.ComplexBorder Excel_0_79_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_80 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label58 = new FarPoint.Win.Spread.NamedStyle("Excel-0-80");
            FarPoint.Win.ComplexBorder Excel_0_80_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_81 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label59 = new FarPoint.Win.Spread.NamedStyle("Excel-0-81");
            FarPoint.Win.ComplexBorder Excel_0_81_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_82 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label60 = new FarPoint.Win.Spread.NamedStyle("Excel-0-82");
            FarPoint.Win.ComplexBorder Excel_0_82_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_83 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label61 = new FarPoint.Win.Spread.NamedStyle("Excel-0-83");
            FarPoint.Win.ComplexBorder Excel_0_83_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_84 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label62 = new FarPoint.Win.Spread.NamedStyle("Excel-0-84");
            FarPoint.Win.ComplexBorder Excel_0_84_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_85 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label63 = new FarPoint.Win.Spread.NamedStyle("Excel-0-85");
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_86 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label64 = new FarPoint.Win.Spread.NamedStyle("Excel-0-86");
            FarPoint.Win.ComplexBorder Excel_0_86_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_87 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label65 = new FarPoint.Win.Spread.NamedStyle("Excel-0-87");
            FarPoint.Win.ComplexBorder Excel_0_87_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_88 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label66 = new FarPoint.Win.Spread.NamedStyle("Excel-0-88");
            FarPoint.Win.ComplexBorder Excel_0_88_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_89 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label67 = new FarPoint.Win.Spread.NamedStyle("Excel-0-89");
            FarPoint.Win.ComplexBorder Excel_0_89_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_90 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label68 = new FarPoint.Win.Spread.NamedStyle("Excel-0-90");
            FarPoint.Win.ComplexBorder Excel_0_90_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_91 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label69 = new FarPoint.Win.Spread.NamedStyle("Excel-0-91");
            FarPoint.Win.ComplexBorder Excel_0_91_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(0, 0, 0)),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_92 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label70 = new FarPoint.Win.Spread.NamedStyle("Excel-0-92");
            FarPoint.Win.ComplexBorder Excel_0_92_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(102, 102, 153)));
            FarPoint.Win.Spread.CellType.TextCellType Excel_0_93 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle Excel_Column_Label71 = new FarPoint.Win.Spread.NamedStyle("Excel-0-93");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_94 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle Excel_0_15_Sheet1 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
            FarPoint.Win.Spread.CellType.GeneralCellType Excel_0_95 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder cellBorder0_0 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 3),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 3),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 0));
            FarPoint.Win.Spread.CellType.TextCellType cellType0_0 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType0_1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType0_2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType0_3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType0_4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType0_5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder1_0 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 3),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType cellType1_0 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType1_1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType1_2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType1_3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType1_4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder1_5 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType cellType1_5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder2_0 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 3),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType cellType2_0 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType2_1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType2_2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType2_3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.TextCellType cellType2_4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder2_5 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType cellType2_5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_0 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 3),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_0 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_1 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_2 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_3 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_3 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_4 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder cellBorder3_5 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2),
                new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.Black, 2));
            FarPoint.Win.Spread.CellType.TextCellType cellType3_5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NoPrinterPrintInfo printInfo_rows64 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomMetrics));
            panelPad = new System.Windows.Forms.Panel();
            panelLeft = new System.Windows.Forms.Panel();
            fpSpreadCustomMetrics = new FarPoint.Win.Spread.FpSpread();
            fpSpreadCustomMetrics_Sheet1 = new FarPoint.Win.Spread.SheetView();
            imageListHelper = new System.Windows.Forms.ImageList(components);
            ((System.ComponentModel.ISupportInitialize)(dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableDrawings)).BeginInit();
            panelPad.SuspendLayout();
            panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fpSpreadCustomMetrics)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fpSpreadCustomMetrics_Sheet1)).BeginInit();
            SuspendLayout();
            // 
            // panelPad
            // 
            panelPad.AutoScroll = true;
            panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            panelPad.BackColor = System.Drawing.Color.LightGray;
            panelPad.Controls.Add(panelLeft);
            panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            panelPad.Location = new System.Drawing.Point(0, 0);
            panelPad.Name = "panelPad";
            panelPad.Size = new System.Drawing.Size(667, 88);
            panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            panelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelLeft.AutoScroll = true;
            panelLeft.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            panelLeft.Controls.Add(fpSpreadCustomMetrics);
            panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            panelLeft.Location = new System.Drawing.Point(0, 0);
            panelLeft.Name = "panelLeft";
            panelLeft.Size = new System.Drawing.Size(667, 88);
            panelLeft.TabIndex = 6;
            panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadCustomMetrics
            // 
            this.fpSpreadCustomMetrics.AccessibleDescription = "fpSpreadCustomMetrics, Sheet1, Row 0, Column 0, Custom Metrics";
            this.fpSpreadCustomMetrics.AllowCellOverflow = true;
            this.fpSpreadCustomMetrics.AllowUserFormulas = true;
            this.fpSpreadCustomMetrics.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.fpSpreadCustomMetrics.BackColor = System.Drawing.SystemColors.Control;
            this.fpSpreadCustomMetrics.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpreadCustomMetrics.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadCustomMetrics.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadCustomMetrics.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadCustomMetrics.Name = "fpSpreadCustomMetrics";
            Excel.CellType = Excel_0_15;
            Excel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            Excel.Locked = false;
            Excel.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel.Parent = "DataAreaDefault";
            Excel.Renderer = Excel_0_15;
            Excel.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_0_16.FormatString = "#,##0.00;(#,##0.00);-  ";
            Excel_0_16.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            Excel_0_16.NumberFormat.CurrencyDecimalDigits = 2;
            Excel_0_16.NumberFormat.CurrencyDecimalSeparator = ".";
            Excel_0_16.NumberFormat.CurrencyGroupSeparator = ",";
            Excel_0_16.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            Excel_0_16.NumberFormat.CurrencyNegativePattern = 0;
            Excel_0_16.NumberFormat.CurrencyPositivePattern = 0;
            Excel_0_16.NumberFormat.CurrencySymbol = "$";
            Excel_0_16.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            Excel_0_16.NumberFormat.NaNSymbol = "NaN";
            Excel_0_16.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            Excel_0_16.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            Excel_0_16.NumberFormat.NegativeSign = "-";
            Excel_0_16.NumberFormat.NumberDecimalDigits = 2;
            Excel_0_16.NumberFormat.NumberDecimalSeparator = ".";
            Excel_0_16.NumberFormat.NumberGroupSeparator = ",";
            Excel_0_16.NumberFormat.NumberGroupSizes = new int[] { 3 };
            Excel_0_16.NumberFormat.NumberNegativePattern = 1;
            Excel_0_16.NumberFormat.PercentDecimalDigits = 2;
            Excel_0_16.NumberFormat.PercentDecimalSeparator = ".";
            Excel_0_16.NumberFormat.PercentGroupSeparator = ",";
            Excel_0_16.NumberFormat.PercentGroupSizes = new int[] { 3 };
            Excel_0_16.NumberFormat.PercentNegativePattern = 0;
            Excel_0_16.NumberFormat.PercentPositivePattern = 0;
            Excel_0_16.NumberFormat.PercentSymbol = "%";
            Excel_0_16.NumberFormat.PerMilleSymbol = "‰";
            Excel_0_16.NumberFormat.PositiveInfinitySymbol = "Infinity";
            Excel_0_16.NumberFormat.PositiveSign = "+";
            Excel_Num_1.CellType = Excel_0_16;
            Excel_Num_1.Locked = false;
            Excel_Num_1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Num_1.Renderer = Excel_0_16;
            Excel_Num_1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_0_17.FormatString = "#,##0;(#,##0);-";
            Excel_0_17.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            Excel_0_17.NumberFormat.CurrencyDecimalDigits = 2;
            Excel_0_17.NumberFormat.CurrencyDecimalSeparator = ".";
            Excel_0_17.NumberFormat.CurrencyGroupSeparator = ",";
            Excel_0_17.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            Excel_0_17.NumberFormat.CurrencyNegativePattern = 0;
            Excel_0_17.NumberFormat.CurrencyPositivePattern = 0;
            Excel_0_17.NumberFormat.CurrencySymbol = "$";
            Excel_0_17.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            Excel_0_17.NumberFormat.NaNSymbol = "NaN";
            Excel_0_17.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            Excel_0_17.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            Excel_0_17.NumberFormat.NegativeSign = "-";
            Excel_0_17.NumberFormat.NumberDecimalDigits = 2;
            Excel_0_17.NumberFormat.NumberDecimalSeparator = ".";
            Excel_0_17.NumberFormat.NumberGroupSeparator = ",";
            Excel_0_17.NumberFormat.NumberGroupSizes = new int[] { 3 };
            Excel_0_17.NumberFormat.NumberNegativePattern = 1;
            Excel_0_17.NumberFormat.PercentDecimalDigits = 2;
            Excel_0_17.NumberFormat.PercentDecimalSeparator = ".";
            Excel_0_17.NumberFormat.PercentGroupSeparator = ",";
            Excel_0_17.NumberFormat.PercentGroupSizes = new int[] { 3 };
            Excel_0_17.NumberFormat.PercentNegativePattern = 0;
            Excel_0_17.NumberFormat.PercentPositivePattern = 0;
            Excel_0_17.NumberFormat.PercentSymbol = "%";
            Excel_0_17.NumberFormat.PerMilleSymbol = "‰";
            Excel_0_17.NumberFormat.PositiveInfinitySymbol = "Infinity";
            Excel_0_17.NumberFormat.PositiveSign = "+";
            Excel_Num_2.CellType = Excel_0_17;
            Excel_Num_2.Locked = false;
            Excel_Num_2.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Num_2.Renderer = Excel_0_17;
            Excel_Num_2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_0_18.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            Excel_0_18.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            Excel_0_18.NumberFormat.CurrencyDecimalDigits = 2;
            Excel_0_18.NumberFormat.CurrencyDecimalSeparator = ".";
            Excel_0_18.NumberFormat.CurrencyGroupSeparator = ",";
            Excel_0_18.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            Excel_0_18.NumberFormat.CurrencyNegativePattern = 0;
            Excel_0_18.NumberFormat.CurrencyPositivePattern = 0;
            Excel_0_18.NumberFormat.CurrencySymbol = "$";
            Excel_0_18.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            Excel_0_18.NumberFormat.NaNSymbol = "NaN";
            Excel_0_18.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            Excel_0_18.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            Excel_0_18.NumberFormat.NegativeSign = "-";
            Excel_0_18.NumberFormat.NumberDecimalDigits = 2;
            Excel_0_18.NumberFormat.NumberDecimalSeparator = ".";
            Excel_0_18.NumberFormat.NumberGroupSeparator = ",";
            Excel_0_18.NumberFormat.NumberGroupSizes = new int[] { 3 };
            Excel_0_18.NumberFormat.NumberNegativePattern = 1;
            Excel_0_18.NumberFormat.PercentDecimalDigits = 2;
            Excel_0_18.NumberFormat.PercentDecimalSeparator = ".";
            Excel_0_18.NumberFormat.PercentGroupSeparator = ",";
            Excel_0_18.NumberFormat.PercentGroupSizes = new int[] { 3 };
            Excel_0_18.NumberFormat.PercentNegativePattern = 0;
            Excel_0_18.NumberFormat.PercentPositivePattern = 0;
            Excel_0_18.NumberFormat.PercentSymbol = "%";
            Excel_0_18.NumberFormat.PerMilleSymbol = "‰";
            Excel_0_18.NumberFormat.PositiveInfinitySymbol = "Infinity";
            Excel_0_18.NumberFormat.PositiveSign = "+";
            Excel_Accounting1_1.CellType = Excel_0_18;
            Excel_Accounting1_1.Locked = false;
            Excel_Accounting1_1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Accounting1_1.Renderer = Excel_0_18;
            Excel_Accounting1_1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_0_19.FormatString = "$ #,##0;$ (#,##0);$ -";
            Excel_0_19.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            Excel_0_19.NumberFormat.CurrencyDecimalDigits = 2;
            Excel_0_19.NumberFormat.CurrencyDecimalSeparator = ".";
            Excel_0_19.NumberFormat.CurrencyGroupSeparator = ",";
            Excel_0_19.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            Excel_0_19.NumberFormat.CurrencyNegativePattern = 0;
            Excel_0_19.NumberFormat.CurrencyPositivePattern = 0;
            Excel_0_19.NumberFormat.CurrencySymbol = "$";
            Excel_0_19.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            Excel_0_19.NumberFormat.NaNSymbol = "NaN";
            Excel_0_19.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            Excel_0_19.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            Excel_0_19.NumberFormat.NegativeSign = "-";
            Excel_0_19.NumberFormat.NumberDecimalDigits = 2;
            Excel_0_19.NumberFormat.NumberDecimalSeparator = ".";
            Excel_0_19.NumberFormat.NumberGroupSeparator = ",";
            Excel_0_19.NumberFormat.NumberGroupSizes = new int[] { 3 };
            Excel_0_19.NumberFormat.NumberNegativePattern = 1;
            Excel_0_19.NumberFormat.PercentDecimalDigits = 2;
            Excel_0_19.NumberFormat.PercentDecimalSeparator = ".";
            Excel_0_19.NumberFormat.PercentGroupSeparator = ",";
            Excel_0_19.NumberFormat.PercentGroupSizes = new int[] { 3 };
            Excel_0_19.NumberFormat.PercentNegativePattern = 0;
            Excel_0_19.NumberFormat.PercentPositivePattern = 0;
            Excel_0_19.NumberFormat.PercentSymbol = "%";
            Excel_0_19.NumberFormat.PerMilleSymbol = "‰";
            Excel_0_19.NumberFormat.PositiveInfinitySymbol = "Infinity";
            Excel_0_19.NumberFormat.PositiveSign = "+";
            Excel_Accounting2_1.CellType = Excel_0_19;
            Excel_Accounting2_1.Locked = false;
            Excel_Accounting2_1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Accounting2_1.Renderer = Excel_0_19;
            Excel_Accounting2_1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_0_20.FormatString = "0%";
            Excel_0_20.NumberFormat = (System.Globalization.NumberFormatInfo)new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone();
            Excel_0_20.NumberFormat.PercentDecimalDigits = 0;
            Excel_Percent_1.CellType = Excel_0_20;
            Excel_Percent_1.Locked = false;
            Excel_Percent_1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Percent_1.Renderer = Excel_0_20;
            Excel_Percent_1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Comma_3.CellType = Excel_0_21;
            Excel_Comma_3.Locked = false;
            Excel_Comma_3.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Comma_3.Renderer = Excel_0_21;
            Excel_Comma_3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_Column_Label.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label.Border = Excel_0_22;
            Excel_Column_Label.CellType = Excel_0_23;
            Excel_Column_Label.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label.Locked = true;
            Excel_Column_Label.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label.Renderer = Excel_0_23;
            Excel_Column_Label.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label1.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label1.Border = Excel_0_23_1;
            Excel_Column_Label1.CellType = Excel_0_24;
            Excel_Column_Label1.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label1.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label1.Locked = true;
            Excel_Column_Label1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label1.Renderer = Excel_0_24;
            Excel_Column_Label1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label2.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label2.Border = Excel_0_24_1;
            Excel_Column_Label2.CellType = Excel_0_25;
            Excel_Column_Label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label2.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label2.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label2.Locked = true;
            Excel_Column_Label2.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label2.Renderer = Excel_0_25;
            Excel_Column_Label2.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label3.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label3.Border = Excel_0_25_1;
            Excel_Column_Label3.CellType = Excel_0_26;
            Excel_Column_Label3.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label3.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label3.Locked = true;
            Excel_Column_Label3.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label3.Renderer = Excel_0_26;
            Excel_Column_Label3.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label4.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label4.Border = Excel_0_26_1;
            Excel_Column_Label4.CellType = Excel_0_27;
            Excel_Column_Label4.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label4.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label4.Locked = true;
            Excel_Column_Label4.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label4.Renderer = Excel_0_27;
            Excel_Column_Label4.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label5.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label5.Border = Excel_0_27_1;
            Excel_Column_Label5.CellType = Excel_0_28;
            Excel_Column_Label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label5.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label5.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label5.Locked = true;
            Excel_Column_Label5.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label5.Renderer = Excel_0_28;
            Excel_Column_Label5.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label6.CellType = Excel_0_29;
            Excel_Column_Label6.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label6.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label6.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label6.Locked = true;
            Excel_Column_Label6.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label6.Renderer = Excel_0_29;
            Excel_Column_Label6.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label7.Border = Excel_0_29_1;
            Excel_Column_Label7.CellType = Excel_0_30;
            Excel_Column_Label7.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label7.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label7.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label7.Locked = true;
            Excel_Column_Label7.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label7.Renderer = Excel_0_30;
            Excel_Column_Label7.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label8.Border = Excel_0_30_1;
            Excel_Column_Label8.CellType = Excel_0_31;
            Excel_Column_Label8.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label8.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label8.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label8.Locked = true;
            Excel_Column_Label8.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label8.Renderer = Excel_0_31;
            Excel_Column_Label8.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label9.Border = Excel_0_31_1;
            Excel_Column_Label9.CellType = Excel_0_32;
            Excel_Column_Label9.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label9.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label9.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label9.Locked = true;
            Excel_Column_Label9.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label9.Renderer = Excel_0_32;
            Excel_Column_Label9.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label10.Border = Excel_0_32_1;
            Excel_Column_Label10.CellType = Excel_0_33;
            Excel_Column_Label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label10.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label10.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            Excel_Column_Label10.Locked = true;
            Excel_Column_Label10.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label10.Renderer = Excel_0_33;
            Excel_Column_Label10.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label11.CellType = Excel_0_34;
            Excel_Column_Label11.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label11.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label11.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label11.Locked = true;
            Excel_Column_Label11.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label11.Renderer = Excel_0_34;
            Excel_Column_Label11.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label12.CellType = Excel_0_35;
            Excel_Column_Label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label12.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label12.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            Excel_Column_Label12.Locked = true;
            Excel_Column_Label12.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label12.Renderer = Excel_0_35;
            Excel_Column_Label12.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label13.Border = Excel_0_35_1;
            Excel_Column_Label13.CellType = Excel_0_36;
            Excel_Column_Label13.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label13.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label13.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label13.Locked = true;
            Excel_Column_Label13.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label13.Renderer = Excel_0_36;
            Excel_Column_Label13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label14.Border = Excel_0_36_1;
            Excel_Column_Label14.CellType = Excel_0_37;
            Excel_Column_Label14.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label14.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label14.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label14.Locked = true;
            Excel_Column_Label14.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label14.Renderer = Excel_0_37;
            Excel_Column_Label14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            Excel_Column_Label15.Border = Excel_0_37_1;
            Excel_0_38.Multiline = true;
            Excel_0_38.WordWrap = true;
            Excel_Column_Label15.CellType = Excel_0_38;
            Excel_Column_Label15.Font = new System.Drawing.Font("Times New Roman", 10F);
            Excel_Column_Label15.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label15.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label15.Locked = false;
            Excel_Column_Label15.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label15.Renderer = Excel_0_38;
            Excel_Column_Label15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_Column_Label16.Border = Excel_0_38_1;
            Excel_Column_Label16.CellType = Excel_0_39;
            Excel_Column_Label16.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label16.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label16.Locked = true;
            Excel_Column_Label16.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label16.Renderer = Excel_0_39;
            Excel_Column_Label16.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_Column_Label17.Border = Excel_0_39_1;
            Excel_Column_Label17.CellType = Excel_0_40;
            Excel_Column_Label17.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label17.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label17.Locked = true;
            Excel_Column_Label17.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label17.Renderer = Excel_0_40;
            Excel_Column_Label17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_Column_Label18.Border = Excel_0_40_1;
            Excel_Column_Label18.CellType = Excel_0_41;
            Excel_Column_Label18.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label18.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label18.Locked = true;
            Excel_Column_Label18.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label18.Renderer = Excel_0_41;
            Excel_Column_Label18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            Excel_Column_Label19.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label19.Border = Excel_0_41_1;
            Excel_Column_Label19.CellType = Excel_0_42;
            Excel_Column_Label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label19.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label19.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label19.Locked = true;
            Excel_Column_Label19.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label19.Renderer = Excel_0_42;
            Excel_Column_Label19.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label20.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label20.Border = Excel_0_42_1;
            Excel_Column_Label20.CellType = Excel_0_43;
            Excel_Column_Label20.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label20.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label20.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label20.Locked = true;
            Excel_Column_Label20.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label20.Renderer = Excel_0_43;
            Excel_Column_Label20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label21.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label21.Border = Excel_0_43_1;
            Excel_Column_Label21.CellType = Excel_0_44;
            Excel_Column_Label21.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label21.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label21.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label21.Locked = true;
            Excel_Column_Label21.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label21.Renderer = Excel_0_44;
            Excel_Column_Label21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label22.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label22.Border = Excel_0_44_1;
            Excel_Column_Label22.CellType = Excel_0_45;
            Excel_Column_Label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            Excel_Column_Label22.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label22.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label22.Locked = true;
            Excel_Column_Label22.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label22.Renderer = Excel_0_45;
            Excel_Column_Label22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label23.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label23.Border = Excel_0_45_1;
            Excel_Column_Label23.CellType = Excel_0_46;
            Excel_Column_Label23.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label23.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label23.Locked = true;
            Excel_Column_Label23.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label23.Renderer = Excel_0_46;
            Excel_Column_Label23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label24.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label24.Border = Excel_0_46_1;
            Excel_Column_Label24.CellType = Excel_0_47;
            Excel_Column_Label24.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label24.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label24.Locked = true;
            Excel_Column_Label24.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label24.Renderer = Excel_0_47;
            Excel_Column_Label24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label25.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label25.Border = Excel_0_47_1;
            Excel_Column_Label25.CellType = Excel_0_48;
            Excel_Column_Label25.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label25.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label25.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label25.Locked = true;
            Excel_Column_Label25.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label25.Renderer = Excel_0_48;
            Excel_Column_Label25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label26.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label26.Border = Excel_0_48_1;
            Excel_Column_Label26.CellType = Excel_0_49;
            Excel_Column_Label26.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            Excel_Column_Label26.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            Excel_Column_Label26.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label26.Locked = true;
            Excel_Column_Label26.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label26.Renderer = Excel_0_49;
            Excel_Column_Label26.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label27.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label27.Border = Excel_0_49_1;
            Excel_Column_Label27.CellType = Excel_0_50;
            Excel_Column_Label27.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label27.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label27.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label27.Locked = true;
            Excel_Column_Label27.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label27.Renderer = Excel_0_50;
            Excel_Column_Label27.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label28.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label28.Border = Excel_0_50_1;
            Excel_Column_Label28.CellType = Excel_0_51;
            Excel_Column_Label28.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label28.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label28.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label28.Locked = true;
            Excel_Column_Label28.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label28.Renderer = Excel_0_51;
            Excel_Column_Label28.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label29.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label29.Border = Excel_0_51_1;
            Excel_Column_Label29.CellType = Excel_0_52;
            Excel_Column_Label29.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label29.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label29.Locked = true;
            Excel_Column_Label29.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label29.Renderer = Excel_0_52;
            Excel_Column_Label29.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label30.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label30.Border = Excel_0_52_1;
            Excel_Column_Label30.CellType = Excel_0_53;
            Excel_Column_Label30.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label30.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label30.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label30.Locked = true;
            Excel_Column_Label30.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label30.Renderer = Excel_0_53;
            Excel_Column_Label30.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label31.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label31.Border = Excel_0_53_1;
            Excel_Column_Label31.CellType = Excel_0_54;
            Excel_Column_Label31.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label31.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label31.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label31.Locked = true;
            Excel_Column_Label31.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label31.Renderer = Excel_0_54;
            Excel_Column_Label31.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label32.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label32.Border = Excel_0_54_1;
            Excel_Column_Label32.CellType = Excel_0_55;
            Excel_Column_Label32.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label32.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label32.Locked = true;
            Excel_Column_Label32.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label32.Renderer = Excel_0_55;
            Excel_Column_Label32.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label33.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label33.Border = Excel_0_55_1;
            Excel_Column_Label33.CellType = Excel_0_56;
            Excel_Column_Label33.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label33.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label33.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            Excel_Column_Label33.Locked = true;
            Excel_Column_Label33.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label33.Renderer = Excel_0_56;
            Excel_Column_Label33.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label34.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label34.Border = Excel_0_56_1;
            Excel_Column_Label34.CellType = Excel_0_57;
            Excel_Column_Label34.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label34.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label34.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label34.Locked = true;
            Excel_Column_Label34.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label34.Renderer = Excel_0_57;
            Excel_Column_Label34.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label35.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label35.Border = Excel_0_57_1;
            Excel_Column_Label35.CellType = Excel_0_58;
            Excel_Column_Label35.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label35.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label35.Locked = true;
            Excel_Column_Label35.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label35.Renderer = Excel_0_58;
            Excel_Column_Label35.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label36.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label36.Border = Excel_0_58_1;
            Excel_Column_Label36.CellType = Excel_0_59;
            Excel_Column_Label36.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label36.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label36.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label36.Locked = true;
            Excel_Column_Label36.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label36.Renderer = Excel_0_59;
            Excel_Column_Label36.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label37.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label37.Border = Excel_0_59_1;
            Excel_Column_Label37.CellType = Excel_0_60;
            Excel_Column_Label37.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label37.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label37.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label37.Locked = true;
            Excel_Column_Label37.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label37.Renderer = Excel_0_60;
            Excel_Column_Label37.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label38.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label38.Border = Excel_0_60_1;
            Excel_Column_Label38.CellType = Excel_0_61;
            Excel_Column_Label38.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label38.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label38.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label38.Locked = true;
            Excel_Column_Label38.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label38.Renderer = Excel_0_61;
            Excel_Column_Label38.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label39.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label39.Border = Excel_0_61_1;
            Excel_Column_Label39.CellType = Excel_0_62;
            Excel_Column_Label39.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label39.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label39.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            Excel_Column_Label39.Locked = true;
            Excel_Column_Label39.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label39.Renderer = Excel_0_62;
            Excel_Column_Label39.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label40.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label40.Border = Excel_0_62_1;
            Excel_Column_Label40.CellType = Excel_0_63;
            Excel_Column_Label40.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label40.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label40.Locked = true;
            Excel_Column_Label40.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label40.Renderer = Excel_0_63;
            Excel_Column_Label40.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label41.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label41.Border = Excel_0_63_1;
            Excel_Column_Label41.CellType = Excel_0_64;
            Excel_Column_Label41.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label41.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label41.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label41.Locked = true;
            Excel_Column_Label41.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label41.Renderer = Excel_0_64;
            Excel_Column_Label41.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label42.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label42.Border = Excel_0_64_1;
            Excel_Column_Label42.CellType = Excel_0_65;
            Excel_Column_Label42.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label42.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label42.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label42.Locked = true;
            Excel_Column_Label42.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label42.Renderer = Excel_0_65;
            Excel_Column_Label42.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label43.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label43.Border = Excel_0_65_1;
            Excel_Column_Label43.CellType = Excel_0_66;
            Excel_Column_Label43.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label43.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label43.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label43.Locked = true;
            Excel_Column_Label43.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label43.Renderer = Excel_0_66;
            Excel_Column_Label43.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label44.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label44.Border = Excel_0_66_1;
            Excel_Column_Label44.CellType = Excel_0_67;
            Excel_Column_Label44.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label44.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label44.Locked = true;
            Excel_Column_Label44.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label44.Renderer = Excel_0_67;
            Excel_Column_Label44.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label45.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label45.Border = Excel_0_67_1;
            Excel_Column_Label45.CellType = Excel_0_68;
            Excel_Column_Label45.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label45.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label45.Locked = true;
            Excel_Column_Label45.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label45.Renderer = Excel_0_68;
            Excel_Column_Label45.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label46.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label46.Border = Excel_0_68_1;
            Excel_Column_Label46.CellType = Excel_0_69;
            Excel_Column_Label46.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label46.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label46.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label46.Locked = true;
            Excel_Column_Label46.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label46.Renderer = Excel_0_69;
            Excel_Column_Label46.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label47.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label47.Border = Excel_0_69_1;
            Excel_Column_Label47.CellType = Excel_0_70;
            Excel_Column_Label47.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Underline);
            Excel_Column_Label47.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            Excel_Column_Label47.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label47.Locked = true;
            Excel_Column_Label47.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label47.Renderer = Excel_0_70;
            Excel_Column_Label47.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label48.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            Excel_Column_Label48.Border = Excel_0_70_1;
            Excel_Column_Label48.CellType = Excel_0_71;
            Excel_Column_Label48.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            Excel_Column_Label48.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label48.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label48.Locked = true;
            Excel_Column_Label48.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label48.Renderer = Excel_0_71;
            Excel_Column_Label48.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label49.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            Excel_Column_Label49.Border = Excel_0_71_1;
            Excel_Column_Label49.CellType = Excel_0_72;
            Excel_Column_Label49.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label49.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label49.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label49.Locked = true;
            Excel_Column_Label49.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label49.Renderer = Excel_0_72;
            Excel_Column_Label49.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label50.BackColor = System.Drawing.Color.FromArgb(192, 192, 192);
            Excel_Column_Label50.Border = Excel_0_72_1;
            Excel_Column_Label50.CellType = Excel_0_73;
            Excel_Column_Label50.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label50.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label50.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label50.Locked = true;
            Excel_Column_Label50.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label50.Renderer = Excel_0_73;
            Excel_Column_Label50.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label51.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label51.Border = Excel_0_73_1;
            Excel_Column_Label51.CellType = Excel_0_74;
            Excel_Column_Label51.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label51.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label51.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label51.Locked = true;
            Excel_Column_Label51.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label51.Renderer = Excel_0_74;
            Excel_Column_Label51.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label52.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label52.Border = Excel_0_74_1;
            Excel_Column_Label52.CellType = Excel_0_75;
            Excel_Column_Label52.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            Excel_Column_Label52.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            Excel_Column_Label52.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label52.Locked = true;
            Excel_Column_Label52.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label52.Renderer = Excel_0_75;
            Excel_Column_Label52.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label53.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label53.Border = Excel_0_75_1;
            Excel_Column_Label53.CellType = Excel_0_76;
            Excel_Column_Label53.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label53.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label53.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label53.Locked = true;
            Excel_Column_Label53.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label53.Renderer = Excel_0_76;
            Excel_Column_Label53.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label54.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label54.Border = Excel_0_76_1;
            Excel_Column_Label54.CellType = Excel_0_77;
            Excel_Column_Label54.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label54.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label54.Locked = true;
            Excel_Column_Label54.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label54.Renderer = Excel_0_77;
            Excel_Column_Label54.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label55.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label55.Border = Excel_0_77_1;
            Excel_Column_Label55.CellType = Excel_0_78;
            Excel_Column_Label55.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label55.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label55.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label55.Locked = true;
            Excel_Column_Label55.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label55.Renderer = Excel_0_78;
            Excel_Column_Label55.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label56.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label56.Border = Excel_0_78_1;
            Excel_Column_Label56.CellType = Excel_0_79;
            Excel_Column_Label56.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label56.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label56.Locked = true;
            Excel_Column_Label56.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label56.Renderer = Excel_0_79;
            Excel_Column_Label56.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label57.BackColor = System.Drawing.Color.FromArgb(128, 128, 128);
            Excel_Column_Label57.Border = Excel_0_79_1;
            Excel_Column_Label57.CellType = Excel_0_80;
            Excel_Column_Label57.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label57.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label57.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label57.Locked = true;
            Excel_Column_Label57.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label57.Renderer = Excel_0_80;
            Excel_Column_Label57.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label58.BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            Excel_Column_Label58.Border = Excel_0_80_1;
            Excel_Column_Label58.CellType = Excel_0_81;
            Excel_Column_Label58.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label58.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label58.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label58.Locked = true;
            Excel_Column_Label58.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label58.Renderer = Excel_0_81;
            Excel_Column_Label58.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label59.BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            Excel_Column_Label59.Border = Excel_0_81_1;
            Excel_Column_Label59.CellType = Excel_0_82;
            Excel_Column_Label59.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label59.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label59.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label59.Locked = true;
            Excel_Column_Label59.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label59.Renderer = Excel_0_82;
            Excel_Column_Label59.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label60.BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            Excel_Column_Label60.Border = Excel_0_82_1;
            Excel_Column_Label60.CellType = Excel_0_83;
            Excel_Column_Label60.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label60.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label60.Locked = true;
            Excel_Column_Label60.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label60.Renderer = Excel_0_83;
            Excel_Column_Label60.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label61.BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            Excel_Column_Label61.Border = Excel_0_83_1;
            Excel_Column_Label61.CellType = Excel_0_84;
            Excel_Column_Label61.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label61.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label61.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label61.Locked = true;
            Excel_Column_Label61.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label61.Renderer = Excel_0_84;
            Excel_Column_Label61.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label62.BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            Excel_Column_Label62.Border = Excel_0_84_1;
            Excel_Column_Label62.CellType = Excel_0_85;
            Excel_Column_Label62.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label62.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label62.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label62.Locked = true;
            Excel_Column_Label62.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label62.Renderer = Excel_0_85;
            Excel_Column_Label62.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label63.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label63.CellType = Excel_0_86;
            Excel_Column_Label63.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label63.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label63.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label63.Locked = true;
            Excel_Column_Label63.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label63.Renderer = Excel_0_86;
            Excel_Column_Label63.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label64.BackColor = System.Drawing.Color.FromArgb(204, 255, 204);
            Excel_Column_Label64.Border = Excel_0_86_1;
            Excel_Column_Label64.CellType = Excel_0_87;
            Excel_Column_Label64.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            Excel_Column_Label64.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label64.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label64.Locked = true;
            Excel_Column_Label64.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label64.Renderer = Excel_0_87;
            Excel_Column_Label64.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label65.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label65.Border = Excel_0_87_1;
            Excel_Column_Label65.CellType = Excel_0_88;
            Excel_Column_Label65.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label65.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label65.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label65.Locked = true;
            Excel_Column_Label65.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label65.Renderer = Excel_0_88;
            Excel_Column_Label65.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label66.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label66.Border = Excel_0_88_1;
            Excel_Column_Label66.CellType = Excel_0_89;
            Excel_Column_Label66.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            Excel_Column_Label66.ForeColor = System.Drawing.Color.FromArgb(0, 0, 255);
            Excel_Column_Label66.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            Excel_Column_Label66.Locked = true;
            Excel_Column_Label66.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label66.Renderer = Excel_0_89;
            Excel_Column_Label66.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label67.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label67.Border = Excel_0_89_1;
            Excel_Column_Label67.CellType = Excel_0_90;
            Excel_Column_Label67.Font = new System.Drawing.Font("Arial", 8.25F);
            Excel_Column_Label67.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label67.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            Excel_Column_Label67.Locked = true;
            Excel_Column_Label67.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label67.Renderer = Excel_0_90;
            Excel_Column_Label67.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label68.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label68.Border = Excel_0_90_1;
            Excel_Column_Label68.CellType = Excel_0_91;
            Excel_Column_Label68.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label68.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label68.Locked = true;
            Excel_Column_Label68.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label68.Renderer = Excel_0_91;
            Excel_Column_Label68.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label69.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label69.Border = Excel_0_91_1;
            Excel_Column_Label69.CellType = Excel_0_92;
            Excel_Column_Label69.Font = new System.Drawing.Font("Arial", 10F);
            Excel_Column_Label69.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label69.Locked = true;
            Excel_Column_Label69.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label69.Renderer = Excel_0_92;
            Excel_Column_Label69.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label70.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            Excel_Column_Label70.Border = Excel_0_92_1;
            Excel_Column_Label70.CellType = Excel_0_93;
            Excel_Column_Label70.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label70.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label70.Locked = true;
            Excel_Column_Label70.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label70.Renderer = Excel_0_93;
            Excel_Column_Label70.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_Column_Label71.CellType = Excel_0_94;
            Excel_Column_Label71.Font = new System.Drawing.Font("Calibri", 11F);
            Excel_Column_Label71.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            Excel_Column_Label71.Locked = true;
            Excel_Column_Label71.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_Column_Label71.Renderer = Excel_0_94;
            Excel_Column_Label71.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            Excel_0_15_Sheet1.CellType = Excel_0_95;
            Excel_0_15_Sheet1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            Excel_0_15_Sheet1.Locked = false;
            Excel_0_15_Sheet1.NoteIndicatorColor = System.Drawing.Color.Red;
            Excel_0_15_Sheet1.Renderer = Excel_0_95;
            Excel_0_15_Sheet1.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpreadCustomMetrics.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            Excel,
            Excel_Num_1,
            Excel_Num_2,
            Excel_Accounting1_1,
            Excel_Accounting2_1,
            Excel_Percent_1,
            Excel_Comma_3,
            Excel_Column_Label,
            Excel_Column_Label1,
            Excel_Column_Label2,
            Excel_Column_Label3,
            Excel_Column_Label4,
            Excel_Column_Label5,
            Excel_Column_Label6,
            Excel_Column_Label7,
            Excel_Column_Label8,
            Excel_Column_Label9,
            Excel_Column_Label10,
            Excel_Column_Label11,
            Excel_Column_Label12,
            Excel_Column_Label13,
            Excel_Column_Label14,
            Excel_Column_Label15,
            Excel_Column_Label16,
            Excel_Column_Label17,
            Excel_Column_Label18,
            Excel_Column_Label19,
            Excel_Column_Label20,
            Excel_Column_Label21,
            Excel_Column_Label22,
            Excel_Column_Label23,
            Excel_Column_Label24,
            Excel_Column_Label25,
            Excel_Column_Label26,
            Excel_Column_Label27,
            Excel_Column_Label28,
            Excel_Column_Label29,
            Excel_Column_Label30,
            Excel_Column_Label31,
            Excel_Column_Label32,
            Excel_Column_Label33,
            Excel_Column_Label34,
            Excel_Column_Label35,
            Excel_Column_Label36,
            Excel_Column_Label37,
            Excel_Column_Label38,
            Excel_Column_Label39,
            Excel_Column_Label40,
            Excel_Column_Label41,
            Excel_Column_Label42,
            Excel_Column_Label43,
            Excel_Column_Label44,
            Excel_Column_Label45,
            Excel_Column_Label46,
            Excel_Column_Label47,
            Excel_Column_Label48,
            Excel_Column_Label49,
            Excel_Column_Label50,
            Excel_Column_Label51,
            Excel_Column_Label52,
            Excel_Column_Label53,
            Excel_Column_Label54,
            Excel_Column_Label55,
            Excel_Column_Label56,
            Excel_Column_Label57,
            Excel_Column_Label58,
            Excel_Column_Label59,
            Excel_Column_Label60,
            Excel_Column_Label61,
            Excel_Column_Label62,
            Excel_Column_Label63,
            Excel_Column_Label64,
            Excel_Column_Label65,
            Excel_Column_Label66,
            Excel_Column_Label67,
            Excel_Column_Label68,
            Excel_Column_Label69,
            Excel_Column_Label70,
            Excel_Column_Label71,
            Excel_0_15_Sheet1});
            this.fpSpreadCustomMetrics.SelectionBlockOptions = SelectionBlockOptions.None;
            this.fpSpreadCustomMetrics.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadCustomMetrics_Sheet1});
            this.fpSpreadCustomMetrics.Size = new System.Drawing.Size(667, 88);
            this.fpSpreadCustomMetrics.TabIndex = 20;
            this.fpSpreadCustomMetrics.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpreadCustomMetrics.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Always;
            this.fpSpreadCustomMetrics.TabStripRatio = 0.6D;
            this.fpSpreadCustomMetrics.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpSpreadCustomMetrics_Sheet1
            // 
            this.fpSpreadCustomMetrics_Sheet1.Reset();
            this.fpSpreadCustomMetrics_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadCustomMetrics_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadCustomMetrics_Sheet1.ColumnCount = 6;
            this.fpSpreadCustomMetrics_Sheet1.RowCount = 4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(119, 136, 170);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).Border = cellBorder0_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).CellType = cellType0_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).ColumnSpan = 6;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).Value = "Custom Metrics";
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).CellType = cellType0_1;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).CellType = cellType0_2;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).CellType = cellType0_3;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Calibri", 11F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).CellType = cellType0_4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Calibri", 11F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(51, 102, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).CellType = cellType0_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).Border = cellBorder1_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).CellType = cellType1_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).CellType = cellType1_1;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).CellType = cellType1_2;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).Value = "Ind";
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).CellType = cellType1_3;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).CellType = cellType1_4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(228, 228, 228);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).Border = cellBorder1_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).CellType = cellType1_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).Value = "Ind";
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).Border = cellBorder2_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).CellType = cellType2_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).CellType = cellType2_1;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).CellType = cellType2_2;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).CellType = cellType2_3;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).CellType = cellType2_4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).Border = cellBorder2_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).CellType = cellType2_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).Border = cellBorder3_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).CellType = cellType3_0;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).Border = cellBorder3_1;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).CellType = cellType3_1;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).Border = cellBorder3_2;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).CellType = cellType3_2;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).Border = cellBorder3_3;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).CellType = cellType3_3;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).Border = cellBorder3_4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).CellType = cellType3_4;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).Locked = false;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).Border = cellBorder3_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).CellType = cellType3_5;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).Locked = true;
            this.fpSpreadCustomMetrics_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadCustomMetrics_Sheet1.ColumnFooter.Columns.Default.Width = 64F;
            this.fpSpreadCustomMetrics_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Default.Width = 64F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(0).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(0).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(1).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(1).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(2).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(2).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(3).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(3).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(4).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(4).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(5).StyleName = "Excel-0-93";
            this.fpSpreadCustomMetrics_Sheet1.Columns.Get(5).Width = 111F;
            this.fpSpreadCustomMetrics_Sheet1.DefaultStyleName = "Excel-0-15-Sheet1";
            this.fpSpreadCustomMetrics_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Black, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpreadCustomMetrics_Sheet1.Iteration = true;
            this.fpSpreadCustomMetrics_Sheet1.MaximumIterations = 100;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Bottom = 72;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Footer = 28;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Header = 28;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Left = 67;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Right = 67;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.Margin.Top = 72;
            printInfo_rows64.Bounds = new System.Drawing.Rectangle(0, 0, 816, 1056);
            printInfo_rows64.HardMarginX = 0F;
            printInfo_rows64.HardMarginY = 0F;
            printInfo_rows64.SupportColor = true;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.NoPrinterSetting = printInfo_rows64;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.ShowBorder = false;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.ShowColor = true;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.ShowGrid = false;
            this.fpSpreadCustomMetrics_Sheet1.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
            this.fpSpreadCustomMetrics_Sheet1.Protect = false;
            this.fpSpreadCustomMetrics_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadCustomMetrics_Sheet1.RowHeader.Visible = false;
            this.fpSpreadCustomMetrics_Sheet1.Rows.Get(0).Height = 22F;
            this.fpSpreadCustomMetrics_Sheet1.Rows.Get(1).Height = 22F;
            this.fpSpreadCustomMetrics_Sheet1.Rows.Get(2).Height = 22F;
            this.fpSpreadCustomMetrics_Sheet1.Rows.Get(3).Height = 22F;
            this.fpSpreadCustomMetrics_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            this.fpSpreadCustomMetrics_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.Black, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 1);
            this.fpSpreadCustomMetrics_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // CustomMetrics
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(panelPad);
            this.Name = "CustomMetrics";
            this.Size = new System.Drawing.Size(667, 88);
            ((System.ComponentModel.ISupportInitialize)(dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableDrawings)).EndInit();
            panelPad.ResumeLayout(false);
            panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fpSpreadCustomMetrics)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fpSpreadCustomMetrics_Sheet1)).EndInit();
            ResumeLayout(false);

        }
    }
}
