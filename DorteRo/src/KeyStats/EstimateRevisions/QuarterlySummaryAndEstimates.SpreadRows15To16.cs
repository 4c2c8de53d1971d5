namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates
    {
        private void InitializeComponentPart21()
        {
            FarPoint.Win.ComplexBorder columnHeaderCell_Border9 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                    System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder columnHeaderCell_Border15 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None,
                    System.Drawing.Color.LightSteelBlue),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                    System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder columnHeaderCell_Border21 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                    System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder columnHeaderCell_Border27 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                    System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder columnHeaderCell_Border33 = new FarPoint.Win.ComplexBorder(
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.None),
                new FarPoint.Win.ComplexBorderSide(
                    FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                    System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border39 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border45 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border51 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border57 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border63 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border69 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border75 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None,
                        System.Drawing.Color.LightSteelBlue),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border81 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border87 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border93 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border99 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border105 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border111 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border117 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border123 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border129 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border135 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None,
                            System.Drawing.Color.LightSteelBlue),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border141 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                columnHeaderCell_Border147 =
                    new FarPoint.Win.ComplexBorder(
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.None),
                        new FarPoint.Win.ComplexBorderSide(
                            FarPoint.Win.ComplexBorderSideStyle.ThinLine,
                            System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder
                rowHeaderCell_Border232 = new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.Solid,
                        System.Drawing.Color.LightSteelBlue),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        System.Drawing.Color.LightSteelBlue,
                        3));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 =
                new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder dataCell_Border1_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType1 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border2_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType2 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border3_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType3 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border4_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType4 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border5_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType5 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border6_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType6 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border7_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType7 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border8_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType8 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border9_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType9 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border10_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType10 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border11_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType11 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border12_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType12 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border13_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType13 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border14_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType14 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border15_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType15 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border16_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType16 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border17_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType17 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border18_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType18 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border19_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType19 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border20_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType20 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border21_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType21 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border22_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None),
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None,
                        System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType22 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border23_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType23 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder dataCell_Border24_1 =
                new FarPoint.Win.ComplexBorder(
                    new FarPoint.Win.ComplexBorderSide(
                        FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType
                generalCellType24 =
                    new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.fpSpread1_Sheet1.Cells.Get(15, 45).Border =
                columnHeaderCell_Border9;
            this.fpSpread1_Sheet1.Cells.Get(15, 45).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 45).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 45).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 45).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 46).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 46).Border =
                columnHeaderCell_Border15;
            this.fpSpread1_Sheet1.Cells.Get(15, 46).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 46).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 46).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 46).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 47).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 47).Border =
                columnHeaderCell_Border21;
            this.fpSpread1_Sheet1.Cells.Get(15, 47).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 47).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 47).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 47).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 48).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 48).Border =
                columnHeaderCell_Border27;
            this.fpSpread1_Sheet1.Cells.Get(15, 48).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 48).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 48).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 48).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 49).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 49).Border =
                columnHeaderCell_Border33;
            this.fpSpread1_Sheet1.Cells.Get(15, 49).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 49).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 49).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 49).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 50).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 50).Border =
                columnHeaderCell_Border39;
            this.fpSpread1_Sheet1.Cells.Get(15, 50).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 50).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 50).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 50).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 51).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 51).Border =
                columnHeaderCell_Border45;
            this.fpSpread1_Sheet1.Cells.Get(15, 51).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 51).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 51).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 51).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 52).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 52).Border =
                columnHeaderCell_Border51;
            this.fpSpread1_Sheet1.Cells.Get(15, 52).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 52).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 52).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 52).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 53).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 53).Border =
                columnHeaderCell_Border57;
            this.fpSpread1_Sheet1.Cells.Get(15, 53).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 53).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 53).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 53).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 54).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 54).Border =
                columnHeaderCell_Border63;
            this.fpSpread1_Sheet1.Cells.Get(15, 54).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 54).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 54).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 54).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 55).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 55).Border =
                columnHeaderCell_Border69;
            this.fpSpread1_Sheet1.Cells.Get(15, 55).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 55).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 55).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 55).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 56).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 56).Border =
                columnHeaderCell_Border75;
            this.fpSpread1_Sheet1.Cells.Get(15, 56).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 56).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 56).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 56).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 57).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 57).Border =
                columnHeaderCell_Border81;
            this.fpSpread1_Sheet1.Cells.Get(15, 57).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 57).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 57).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 57).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 58).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 58).Border =
                columnHeaderCell_Border87;
            this.fpSpread1_Sheet1.Cells.Get(15, 58).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 58).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 58).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 58).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 59).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 59).Border =
                columnHeaderCell_Border93;
            this.fpSpread1_Sheet1.Cells.Get(15, 59).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 59).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 59).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 59).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 60).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 60).Border =
                columnHeaderCell_Border99;
            this.fpSpread1_Sheet1.Cells.Get(15, 60).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 60).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 60).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 60).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 61).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 61).Border =
                columnHeaderCell_Border105;
            this.fpSpread1_Sheet1.Cells.Get(15, 61).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 61).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 61).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 61).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 62).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 62).Border =
                columnHeaderCell_Border111;
            this.fpSpread1_Sheet1.Cells.Get(15, 62).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 62).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 62).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 62).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 63).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 63).Border =
                columnHeaderCell_Border117;
            this.fpSpread1_Sheet1.Cells.Get(15, 63).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 63).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 63).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 63).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 64).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 64).Border =
                columnHeaderCell_Border123;
            this.fpSpread1_Sheet1.Cells.Get(15, 64).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 64).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 64).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 64).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 65).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 65).Border =
                columnHeaderCell_Border129;
            this.fpSpread1_Sheet1.Cells.Get(15, 65).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 65).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 65).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 65).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 66).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 66).Border =
                columnHeaderCell_Border135;
            this.fpSpread1_Sheet1.Cells.Get(15, 66).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 66).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 66).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 66).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 67).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 67).Border =
                columnHeaderCell_Border141;
            this.fpSpread1_Sheet1.Cells.Get(15, 67).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 67).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 67).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 67).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(15, 68).BackColor =
                System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(15, 68).Border =
                columnHeaderCell_Border147;
            this.fpSpread1_Sheet1.Cells.Get(15, 68).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(15, 68).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(15, 68).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(15, 68).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).BackColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(228)))),
                    ((int)(((byte)(228)))),
                    ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Border =
                rowHeaderCell_Border232;
            textCellType1.WordWrap = true;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).CellType = textCellType1;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 0).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).RowSpan = 4;
            this.fpSpread1_Sheet1.Cells.Get(16, 0).Value =
                "        Q4         Dec";
            this.fpSpread1_Sheet1.Cells.Get(16, 0).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).BackColor =
                System.Drawing.Color.FromArgb(
                    ((int)(((byte)(228)))),
                    ((int)(((byte)(228)))),
                    ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Border =
                dataCell_Border1_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).CellType =
                generalCellType1;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 1).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 1).Value = "Revenues";
            this.fpSpread1_Sheet1.Cells.Get(16, 1).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).Border =
                dataCell_Border2_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).CellType =
                generalCellType2;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 2).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 2).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).Border =
                dataCell_Border3_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).CellType =
                generalCellType3;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 3).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 3).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).Border =
                dataCell_Border4_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).CellType =
                generalCellType4;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 4).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 4).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).Border =
                dataCell_Border5_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).CellType =
                generalCellType5;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 5).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 5).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).Border =
                dataCell_Border6_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).CellType =
                generalCellType6;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 6).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 6).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).Border =
                dataCell_Border7_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).CellType =
                generalCellType7;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 7).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 7).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).Border =
                dataCell_Border8_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).CellType =
                generalCellType8;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 8).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 8).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).Border =
                dataCell_Border9_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).CellType =
                generalCellType9;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 9).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 9).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).Border =
                dataCell_Border10_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).CellType =
                generalCellType10;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 10).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 10).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).Border =
                dataCell_Border11_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).CellType =
                generalCellType11;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 11).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 11).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).Border =
                dataCell_Border12_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).CellType =
                generalCellType12;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).Font =
                new System.Drawing.Font(
                    "Arial",
                    9F,
                    System.Drawing.FontStyle.Bold,
                    System.Drawing.GraphicsUnit.Point,
                    ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(16, 12).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 12).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).Border =
                dataCell_Border13_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).CellType =
                generalCellType13;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 13).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 13).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).Border =
                dataCell_Border14_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).CellType =
                generalCellType14;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 14).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 14).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).Border =
                dataCell_Border15_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).CellType =
                generalCellType15;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 15).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 15).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).Border =
                dataCell_Border16_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).CellType =
                generalCellType16;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 16).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 16).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).Border =
                dataCell_Border17_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).CellType =
                generalCellType17;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 17).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 17).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).Border =
                dataCell_Border18_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).CellType =
                generalCellType18;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 18).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 18).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).Border =
                dataCell_Border19_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).CellType =
                generalCellType19;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 19).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 19).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).Border =
                dataCell_Border20_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).CellType =
                generalCellType20;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 20).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 20).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).Border =
                dataCell_Border21_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).CellType =
                generalCellType21;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 21).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 21).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).Border =
                dataCell_Border22_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).CellType =
                generalCellType22;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 22).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 22).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).Border =
                dataCell_Border23_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).CellType =
                generalCellType23;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 23).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 23).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).BackColor =
                System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).Border =
                dataCell_Border24_1;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).CellType =
                generalCellType24;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).Font =
                new System.Drawing.Font("Arial", 9F,
                                        System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(16, 24).ForeColor =
                System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).HorizontalAlignment =
                FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(16, 24).VerticalAlignment =
                FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(16, 25).BackColor =
                System.Drawing.Color.White;
        }

    }
}
