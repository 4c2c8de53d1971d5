namespace DorteRo.KeyStats.EstimateRevisions {
	public partial class QuarterlySummaryAndEstimates : DorteRo.BaseControls.BaseHolderControl {
        private void InitializeComponentPart23() {
            FarPoint.Win.ComplexBorder complexBorder636 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder637 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder638 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder639 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder640 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder641 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder642 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder643 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder644 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder645 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder646 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder647 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder648 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder649 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder650 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder651 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder652 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder653 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder654 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder655 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder656 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder657 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder658 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder659 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder660 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder661 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder662 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder663 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder664 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder665 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder666 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder667 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder668 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder669 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder670 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder671 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder672 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder673 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder674 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder675 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder676 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder677 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder678 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder679 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder680 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder681 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder682 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder683 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder684 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder685 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder686 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder687 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder688 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder689 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder690 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder691 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder692 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder693 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder694 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder695 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder696 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder697 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DoubleLine, System.Drawing.Color.LightSteelBlue), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.DashDotDot, System.Drawing.Color.LightSteelBlue));
            FarPoint.Win.ComplexBorder complexBorder698 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType73 = new FarPoint.Win.Spread.CellType.GeneralCellType();

            this.fpSpread1_Sheet1.Cells.Get(17, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 8).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).Border = complexBorder636;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(17, 8).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 9).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).Border = complexBorder637;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(17, 9).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 10).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).Border = complexBorder638;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(17, 10).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 11).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).Border = complexBorder639;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(17, 11).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 12).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).Border = complexBorder640;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(17, 12).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 13).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 13).Border = complexBorder641;
            this.fpSpread1_Sheet1.Cells.Get(17, 13).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 13).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 14).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 14).Border = complexBorder642;
            this.fpSpread1_Sheet1.Cells.Get(17, 14).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 14).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 15).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 15).Border = complexBorder643;
            this.fpSpread1_Sheet1.Cells.Get(17, 15).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 15).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 16).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 16).Border = complexBorder644;
            this.fpSpread1_Sheet1.Cells.Get(17, 16).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 16).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 17).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 17).Border = complexBorder645;
            this.fpSpread1_Sheet1.Cells.Get(17, 17).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 17).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 18).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 18).Border = complexBorder646;
            this.fpSpread1_Sheet1.Cells.Get(17, 18).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 18).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 19).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 19).Border = complexBorder647;
            this.fpSpread1_Sheet1.Cells.Get(17, 19).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 19).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 19).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 20).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 20).Border = complexBorder648;
            this.fpSpread1_Sheet1.Cells.Get(17, 20).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 20).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 21).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 21).Border = complexBorder649;
            this.fpSpread1_Sheet1.Cells.Get(17, 21).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 21).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 22).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 22).Border = complexBorder650;
            this.fpSpread1_Sheet1.Cells.Get(17, 22).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 22).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 22).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 22).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 23).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 23).Border = complexBorder651;
            this.fpSpread1_Sheet1.Cells.Get(17, 23).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 23).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 23).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 23).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 24).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 24).Border = complexBorder652;
            this.fpSpread1_Sheet1.Cells.Get(17, 24).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 24).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 24).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 25).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 25).Border = complexBorder653;
            this.fpSpread1_Sheet1.Cells.Get(17, 25).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 25).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 25).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 25).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 26).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 26).Border = complexBorder654;
            this.fpSpread1_Sheet1.Cells.Get(17, 26).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 26).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 26).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 26).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 27).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 27).Border = complexBorder655;
            this.fpSpread1_Sheet1.Cells.Get(17, 27).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 27).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 27).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 27).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 28).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 28).Border = complexBorder656;
            this.fpSpread1_Sheet1.Cells.Get(17, 28).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 28).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 28).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 28).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 29).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 29).Border = complexBorder657;
            this.fpSpread1_Sheet1.Cells.Get(17, 29).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 29).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 29).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 29).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 30).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 30).Border = complexBorder658;
            this.fpSpread1_Sheet1.Cells.Get(17, 30).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 30).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 30).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 30).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 31).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 31).Border = complexBorder659;
            this.fpSpread1_Sheet1.Cells.Get(17, 31).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 31).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 31).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 31).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 32).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 32).Border = complexBorder660;
            this.fpSpread1_Sheet1.Cells.Get(17, 32).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 32).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 32).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 32).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 33).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 33).Border = complexBorder661;
            this.fpSpread1_Sheet1.Cells.Get(17, 33).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 33).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 33).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 33).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 34).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 34).Border = complexBorder662;
            this.fpSpread1_Sheet1.Cells.Get(17, 34).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 34).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 34).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 34).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 35).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 35).Border = complexBorder663;
            this.fpSpread1_Sheet1.Cells.Get(17, 35).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 35).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 35).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 35).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 36).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 36).Border = complexBorder664;
            this.fpSpread1_Sheet1.Cells.Get(17, 36).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 36).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 36).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 36).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 37).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 37).Border = complexBorder665;
            this.fpSpread1_Sheet1.Cells.Get(17, 37).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 37).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 37).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 37).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 38).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 38).Border = complexBorder666;
            this.fpSpread1_Sheet1.Cells.Get(17, 38).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 38).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 38).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 38).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 39).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 39).Border = complexBorder667;
            this.fpSpread1_Sheet1.Cells.Get(17, 39).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 39).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 39).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 39).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 40).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 40).Border = complexBorder668;
            this.fpSpread1_Sheet1.Cells.Get(17, 40).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 40).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 40).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 40).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 41).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 41).Border = complexBorder669;
            this.fpSpread1_Sheet1.Cells.Get(17, 41).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 41).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 41).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 41).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 42).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 42).Border = complexBorder670;
            this.fpSpread1_Sheet1.Cells.Get(17, 42).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 42).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 42).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 42).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 43).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 43).Border = complexBorder671;
            this.fpSpread1_Sheet1.Cells.Get(17, 43).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 43).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 43).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 43).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 44).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 44).Border = complexBorder672;
            this.fpSpread1_Sheet1.Cells.Get(17, 44).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 44).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 44).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 44).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 45).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 45).Border = complexBorder673;
            this.fpSpread1_Sheet1.Cells.Get(17, 45).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 45).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 45).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 45).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 46).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 46).Border = complexBorder674;
            this.fpSpread1_Sheet1.Cells.Get(17, 46).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 46).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 46).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 46).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 47).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 47).Border = complexBorder675;
            this.fpSpread1_Sheet1.Cells.Get(17, 47).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 47).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 47).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 47).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 48).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 48).Border = complexBorder676;
            this.fpSpread1_Sheet1.Cells.Get(17, 48).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 48).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 48).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 48).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 49).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 49).Border = complexBorder677;
            this.fpSpread1_Sheet1.Cells.Get(17, 49).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 49).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 49).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 49).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 50).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 50).Border = complexBorder678;
            this.fpSpread1_Sheet1.Cells.Get(17, 50).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 50).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 50).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 50).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 51).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 51).Border = complexBorder679;
            this.fpSpread1_Sheet1.Cells.Get(17, 51).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 51).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 51).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 51).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 52).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 52).Border = complexBorder680;
            this.fpSpread1_Sheet1.Cells.Get(17, 52).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 52).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 52).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 52).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 53).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 53).Border = complexBorder681;
            this.fpSpread1_Sheet1.Cells.Get(17, 53).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 53).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 53).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 53).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 54).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 54).Border = complexBorder682;
            this.fpSpread1_Sheet1.Cells.Get(17, 54).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 54).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 54).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 54).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 55).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 55).Border = complexBorder683;
            this.fpSpread1_Sheet1.Cells.Get(17, 55).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 55).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 55).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 55).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 56).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 56).Border = complexBorder684;
            this.fpSpread1_Sheet1.Cells.Get(17, 56).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 56).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 56).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 56).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 57).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 57).Border = complexBorder685;
            this.fpSpread1_Sheet1.Cells.Get(17, 57).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 57).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 57).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 57).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 58).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 58).Border = complexBorder686;
            this.fpSpread1_Sheet1.Cells.Get(17, 58).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 58).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 58).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 58).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 59).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 59).Border = complexBorder687;
            this.fpSpread1_Sheet1.Cells.Get(17, 59).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 59).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 59).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 59).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 60).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 60).Border = complexBorder688;
            this.fpSpread1_Sheet1.Cells.Get(17, 60).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 60).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 60).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 60).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 61).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 61).Border = complexBorder689;
            this.fpSpread1_Sheet1.Cells.Get(17, 61).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 61).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 61).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 61).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 62).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 62).Border = complexBorder690;
            this.fpSpread1_Sheet1.Cells.Get(17, 62).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 62).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 62).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 62).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 63).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 63).Border = complexBorder691;
            this.fpSpread1_Sheet1.Cells.Get(17, 63).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 63).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 63).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 63).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 64).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 64).Border = complexBorder692;
            this.fpSpread1_Sheet1.Cells.Get(17, 64).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 64).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 64).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 64).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 65).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 65).Border = complexBorder693;
            this.fpSpread1_Sheet1.Cells.Get(17, 65).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 65).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 65).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 65).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 66).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 66).Border = complexBorder694;
            this.fpSpread1_Sheet1.Cells.Get(17, 66).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 66).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 66).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 66).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 67).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 67).Border = complexBorder695;
            this.fpSpread1_Sheet1.Cells.Get(17, 67).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 67).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 67).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 67).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(17, 68).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(17, 68).Border = complexBorder696;
            this.fpSpread1_Sheet1.Cells.Get(17, 68).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpread1_Sheet1.Cells.Get(17, 68).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(17, 68).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(17, 68).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpread1_Sheet1.Cells.Get(18, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(18, 0).Border = complexBorder697;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(18, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            this.fpSpread1_Sheet1.Cells.Get(18, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Border = complexBorder698;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).CellType = generalCellType73;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(18, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 1).Value = "EPS – BNRI";
            this.fpSpread1_Sheet1.Cells.Get(18, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(18, 2).BackColor = System.Drawing.Color.White;
        }
	}
}
