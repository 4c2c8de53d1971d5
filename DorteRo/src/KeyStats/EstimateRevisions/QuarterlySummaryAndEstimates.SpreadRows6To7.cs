namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates : DorteRo.BaseControls.BaseHolderControl
    {
        private void InitializeComponentPart9()
        {
            FarPoint.Win.ComplexBorder complexBorder638 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType638 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder639 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType639 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder640 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType640 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder641 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType641 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder642 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType642 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder643 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType643 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder644 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType644 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder645 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType645 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder646 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType646 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder647 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType647 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder648 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType648 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder649 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType649 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder650 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType650 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder651 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType651 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder652 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType652 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder653 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType653 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder654 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType654 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder655 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType655 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder656 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType656 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder657 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType657 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder658 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType658 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder659 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType659 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder660 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType660 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder661 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType661 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder662 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType662 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder663 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType663 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder664 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType664 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder665 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType665 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder666 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType666 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder667 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dotted, System.Drawing.Color.LightSteelBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.TextCellType textCellType638 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder668 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType667 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder669 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType668 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder670 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType669 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder671 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType670 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder672 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType671 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder673 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType672 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder674 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType673 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder675 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType674 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder676 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType675 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder677 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType676 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder678 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType677 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder679 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType678 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder680 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType679 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder681 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType680 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder682 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType681 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder683 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.MediumDashDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType682 = new FarPoint.Win.Spread.CellType.GeneralCellType();

            this.fpSpread1_Sheet1.Cells.Get(6, 40).Border = complexBorder638;
            this.fpSpread1_Sheet1.Cells.Get(6, 40).CellType = generalCellType638;
            this.fpSpread1_Sheet1.Cells.Get(6, 40).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 40).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 40).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 40).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 41).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 41).Border = complexBorder639;
            this.fpSpread1_Sheet1.Cells.Get(6, 41).CellType = generalCellType639;
            this.fpSpread1_Sheet1.Cells.Get(6, 41).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 41).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 41).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 41).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 42).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 42).Border = complexBorder640;
            this.fpSpread1_Sheet1.Cells.Get(6, 42).CellType = generalCellType640;
            this.fpSpread1_Sheet1.Cells.Get(6, 42).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 42).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 42).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 42).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 43).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 43).Border = complexBorder641;
            this.fpSpread1_Sheet1.Cells.Get(6, 43).CellType = generalCellType641;
            this.fpSpread1_Sheet1.Cells.Get(6, 43).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 43).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 43).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 43).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 44).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 44).Border = complexBorder642;
            this.fpSpread1_Sheet1.Cells.Get(6, 44).CellType = generalCellType642;
            this.fpSpread1_Sheet1.Cells.Get(6, 44).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 44).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 44).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 44).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 45).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 45).Border = complexBorder643;
            this.fpSpread1_Sheet1.Cells.Get(6, 45).CellType = generalCellType643;
            this.fpSpread1_Sheet1.Cells.Get(6, 45).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 45).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 45).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 45).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 46).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 46).Border = complexBorder644;
            this.fpSpread1_Sheet1.Cells.Get(6, 46).CellType = generalCellType644;
            this.fpSpread1_Sheet1.Cells.Get(6, 46).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 46).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 46).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 46).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 47).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 47).Border = complexBorder645;
            this.fpSpread1_Sheet1.Cells.Get(6, 47).CellType = generalCellType645;
            this.fpSpread1_Sheet1.Cells.Get(6, 47).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 47).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 47).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 47).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 48).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 48).Border = complexBorder646;
            this.fpSpread1_Sheet1.Cells.Get(6, 48).CellType = generalCellType646;
            this.fpSpread1_Sheet1.Cells.Get(6, 48).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 48).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 48).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 48).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 49).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 49).Border = complexBorder647;
            this.fpSpread1_Sheet1.Cells.Get(6, 49).CellType = generalCellType647;
            this.fpSpread1_Sheet1.Cells.Get(6, 49).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 49).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 49).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 49).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 50).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 50).Border = complexBorder648;
            this.fpSpread1_Sheet1.Cells.Get(6, 50).CellType = generalCellType648;
            this.fpSpread1_Sheet1.Cells.Get(6, 50).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 50).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 50).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 50).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 51).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 51).Border = complexBorder649;
            this.fpSpread1_Sheet1.Cells.Get(6, 51).CellType = generalCellType649;
            this.fpSpread1_Sheet1.Cells.Get(6, 51).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 51).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 51).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 51).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 52).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 52).Border = complexBorder650;
            this.fpSpread1_Sheet1.Cells.Get(6, 52).CellType = generalCellType650;
            this.fpSpread1_Sheet1.Cells.Get(6, 52).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 52).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 52).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 52).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 53).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 53).Border = complexBorder651;
            this.fpSpread1_Sheet1.Cells.Get(6, 53).CellType = generalCellType651;
            this.fpSpread1_Sheet1.Cells.Get(6, 53).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 53).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 53).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 53).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 54).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 54).Border = complexBorder652;
            this.fpSpread1_Sheet1.Cells.Get(6, 54).CellType = generalCellType652;
            this.fpSpread1_Sheet1.Cells.Get(6, 54).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 54).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 54).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 54).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 55).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 55).Border = complexBorder653;
            this.fpSpread1_Sheet1.Cells.Get(6, 55).CellType = generalCellType653;
            this.fpSpread1_Sheet1.Cells.Get(6, 55).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 55).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 55).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 55).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 56).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 56).Border = complexBorder654;
            this.fpSpread1_Sheet1.Cells.Get(6, 56).CellType = generalCellType654;
            this.fpSpread1_Sheet1.Cells.Get(6, 56).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 56).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 56).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 56).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 57).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 57).Border = complexBorder655;
            this.fpSpread1_Sheet1.Cells.Get(6, 57).CellType = generalCellType655;
            this.fpSpread1_Sheet1.Cells.Get(6, 57).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 57).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 57).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 57).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 58).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 58).Border = complexBorder656;
            this.fpSpread1_Sheet1.Cells.Get(6, 58).CellType = generalCellType656;
            this.fpSpread1_Sheet1.Cells.Get(6, 58).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 58).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 58).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 58).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 59).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 59).Border = complexBorder657;
            this.fpSpread1_Sheet1.Cells.Get(6, 59).CellType = generalCellType657;
            this.fpSpread1_Sheet1.Cells.Get(6, 59).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 59).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 59).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 59).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 60).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 60).Border = complexBorder658;
            this.fpSpread1_Sheet1.Cells.Get(6, 60).CellType = generalCellType658;
            this.fpSpread1_Sheet1.Cells.Get(6, 60).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 60).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 60).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 60).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 61).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 61).Border = complexBorder659;
            this.fpSpread1_Sheet1.Cells.Get(6, 61).CellType = generalCellType659;
            this.fpSpread1_Sheet1.Cells.Get(6, 61).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 61).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 61).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 61).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 62).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 62).Border = complexBorder660;
            this.fpSpread1_Sheet1.Cells.Get(6, 62).CellType = generalCellType660;
            this.fpSpread1_Sheet1.Cells.Get(6, 62).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 62).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 62).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 62).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 63).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 63).Border = complexBorder661;
            this.fpSpread1_Sheet1.Cells.Get(6, 63).CellType = generalCellType661;
            this.fpSpread1_Sheet1.Cells.Get(6, 63).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 63).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 63).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 63).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 64).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 64).Border = complexBorder662;
            this.fpSpread1_Sheet1.Cells.Get(6, 64).CellType = generalCellType662;
            this.fpSpread1_Sheet1.Cells.Get(6, 64).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 64).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 64).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 64).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 65).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 65).Border = complexBorder663;
            this.fpSpread1_Sheet1.Cells.Get(6, 65).CellType = generalCellType663;
            this.fpSpread1_Sheet1.Cells.Get(6, 65).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 65).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 65).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 65).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 66).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 66).Border = complexBorder664;
            this.fpSpread1_Sheet1.Cells.Get(6, 66).CellType = generalCellType664;
            this.fpSpread1_Sheet1.Cells.Get(6, 66).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 66).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 66).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 66).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 67).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 67).Border = complexBorder665;
            this.fpSpread1_Sheet1.Cells.Get(6, 67).CellType = generalCellType665;
            this.fpSpread1_Sheet1.Cells.Get(6, 67).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 67).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 67).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 67).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(6, 68).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(6, 68).Border = complexBorder666;
            this.fpSpread1_Sheet1.Cells.Get(6, 68).CellType = generalCellType666;
            this.fpSpread1_Sheet1.Cells.Get(6, 68).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(6, 68).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(6, 68).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(6, 68).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Border = complexBorder667;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).CellType = textCellType638;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(7, 0).Value = " ";
            this.fpSpread1_Sheet1.Cells.Get(7, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            this.fpSpread1_Sheet1.Cells.Get(7, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Border = complexBorder668;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).CellType = generalCellType667;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(7, 1).Value = "Div/Share";
            this.fpSpread1_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 2).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).Border = complexBorder669;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).CellType = generalCellType668;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 3).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).Border = complexBorder670;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).CellType = generalCellType669;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 3).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 4).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).Border = complexBorder671;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).CellType = generalCellType670;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 4).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 5).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).Border = complexBorder672;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).CellType = generalCellType671;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 5).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 6).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).Border = complexBorder673;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).CellType = generalCellType672;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 6).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 7).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 7).Border = complexBorder674;
            this.fpSpread1_Sheet1.Cells.Get(7, 7).CellType = generalCellType673;
            this.fpSpread1_Sheet1.Cells.Get(7, 7).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 7).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 8).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 8).Border = complexBorder675;
            this.fpSpread1_Sheet1.Cells.Get(7, 8).CellType = generalCellType674;
            this.fpSpread1_Sheet1.Cells.Get(7, 8).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 8).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 9).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 9).Border = complexBorder676;
            this.fpSpread1_Sheet1.Cells.Get(7, 9).CellType = generalCellType675;
            this.fpSpread1_Sheet1.Cells.Get(7, 9).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 9).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 10).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 10).Border = complexBorder677;
            this.fpSpread1_Sheet1.Cells.Get(7, 10).CellType = generalCellType676;
            this.fpSpread1_Sheet1.Cells.Get(7, 10).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 10).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 11).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 11).Border = complexBorder678;
            this.fpSpread1_Sheet1.Cells.Get(7, 11).CellType = generalCellType677;
            this.fpSpread1_Sheet1.Cells.Get(7, 11).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 11).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 12).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 12).Border = complexBorder679;
            this.fpSpread1_Sheet1.Cells.Get(7, 12).CellType = generalCellType678;
            this.fpSpread1_Sheet1.Cells.Get(7, 12).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(7, 12).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 13).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 13).Border = complexBorder680;
            this.fpSpread1_Sheet1.Cells.Get(7, 13).CellType = generalCellType679;
            this.fpSpread1_Sheet1.Cells.Get(7, 13).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(7, 13).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 14).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 14).Border = complexBorder681;
            this.fpSpread1_Sheet1.Cells.Get(7, 14).CellType = generalCellType680;
            this.fpSpread1_Sheet1.Cells.Get(7, 14).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(7, 14).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 15).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 15).Border = complexBorder682;
            this.fpSpread1_Sheet1.Cells.Get(7, 15).CellType = generalCellType681;
            this.fpSpread1_Sheet1.Cells.Get(7, 15).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(7, 15).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 16).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(7, 16).Border = complexBorder683;
            this.fpSpread1_Sheet1.Cells.Get(7, 16).CellType = generalCellType682;
            this.fpSpread1_Sheet1.Cells.Get(7, 16).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(7, 16).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(7, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(7, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(7, 17).BackColor = System.Drawing.Color.WhiteSmoke;
        }
    }
}
