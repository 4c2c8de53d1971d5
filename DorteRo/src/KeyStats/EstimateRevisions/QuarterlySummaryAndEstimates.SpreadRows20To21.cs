/*
 * Styles part of rows 20 and 21 of the sheet, and labels cell (21, 1) "Net Income".
 */
using System.Drawing;
using FarPoint.Win;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.EstimateRevisions;

public partial class QuarterlySummaryAndEstimates : BaseHolderControl
{
    /// <summary>
    /// Each border and cell-type object built here is assigned to only one cell.
    /// </summary>
    private void InitializeComponentPart27()
    {
        var complexBorder145 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType103 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder146 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType104 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder147 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType105 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder148 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType106 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder149 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType107 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder150 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType108 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder151 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType109 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder152 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType110 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder153 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType111 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder154 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType112 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder155 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType113 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder156 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType114 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder157 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType115 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder158 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType116 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder159 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType117 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder160 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType118 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder161 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType119 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder162 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType120 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder163 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType121 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder164 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType122 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder165 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType123 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder166 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType124 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder167 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType125 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder168 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType126 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder169 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType127 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder170 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType128 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder171 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType129 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder172 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType130 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder173 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType131 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder174 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType132 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder175 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType133 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder176 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType134 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder177 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType135 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder178 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType136 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder179 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType137 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder180 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType138 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder181 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType139 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder182 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType140 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder183 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType141 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder184 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType142 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder185 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType143 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder186 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType144 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder187 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder188 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var generalCellType145 = new FarPoint.Win.Spread.CellType.GeneralCellType();
        var complexBorder189 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder190 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder191 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder192 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder193 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder194 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder195 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder196 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder197 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        var complexBorder198 = new ComplexBorder(new ComplexBorderSide(ComplexBorderSideStyle.None));
        this.fpSpread1_Sheet1.Cells.Get(20, 26).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 26).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).Border = complexBorder145;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).CellType = generalCellType103;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 27).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 27).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).Border = complexBorder146;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).CellType = generalCellType104;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 28).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 28).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).Border = complexBorder147;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).CellType = generalCellType105;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 29).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 29).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).Border = complexBorder148;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).CellType = generalCellType106;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 30).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 30).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).Border = complexBorder149;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).CellType = generalCellType107;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 31).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 31).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).Border = complexBorder150;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).CellType = generalCellType108;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 32).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 32).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).Border = complexBorder151;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).CellType = generalCellType109;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 33).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 33).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).Border = complexBorder152;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).CellType = generalCellType110;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 34).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 34).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).Border = complexBorder153;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).CellType = generalCellType111;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 35).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 35).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).Border = complexBorder154;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).CellType = generalCellType112;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 36).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 36).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).Border = complexBorder155;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).CellType = generalCellType113;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 37).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 37).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).Border = complexBorder156;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).CellType = generalCellType114;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 38).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 38).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).Border = complexBorder157;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).CellType = generalCellType115;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 39).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 39).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).Border = complexBorder158;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).CellType = generalCellType116;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 40).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 40).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).Border = complexBorder159;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).CellType = generalCellType117;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 41).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 41).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).Border = complexBorder160;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).CellType = generalCellType118;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 42).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 42).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).Border = complexBorder161;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).CellType = generalCellType119;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 43).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 43).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).Border = complexBorder162;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).CellType = generalCellType120;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 44).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 44).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).Border = complexBorder163;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).CellType = generalCellType121;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 45).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 45).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).Border = complexBorder164;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).CellType = generalCellType122;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 46).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 46).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).Border = complexBorder165;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).CellType = generalCellType123;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 47).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 47).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).Border = complexBorder166;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).CellType = generalCellType124;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 48).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 48).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).Border = complexBorder167;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).CellType = generalCellType125;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 49).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 49).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).Border = complexBorder168;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).CellType = generalCellType126;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 50).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 50).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).Border = complexBorder169;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).CellType = generalCellType127;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 51).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 51).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).Border = complexBorder170;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).CellType = generalCellType128;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 52).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 52).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).Border = complexBorder171;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).CellType = generalCellType129;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 53).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 53).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).Border = complexBorder172;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).CellType = generalCellType130;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 54).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 54).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).Border = complexBorder173;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).CellType = generalCellType131;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 55).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 55).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).Border = complexBorder174;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).CellType = generalCellType132;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 56).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 56).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).Border = complexBorder175;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).CellType = generalCellType133;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 57).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 57).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).Border = complexBorder176;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).CellType = generalCellType134;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 58).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 58).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).Border = complexBorder177;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).CellType = generalCellType135;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 59).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 59).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).Border = complexBorder178;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).CellType = generalCellType136;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 60).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 60).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).Border = complexBorder179;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).CellType = generalCellType137;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 61).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 61).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).Border = complexBorder180;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).CellType = generalCellType138;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 62).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 62).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).Border = complexBorder181;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).CellType = generalCellType139;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 63).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 63).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).Border = complexBorder182;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).CellType = generalCellType140;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 64).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 64).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).Border = complexBorder183;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).CellType = generalCellType141;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 65).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 65).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).Border = complexBorder184;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).CellType = generalCellType142;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 66).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 66).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).Border = complexBorder185;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).CellType = generalCellType143;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 67).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 67).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).BackColor = Color.White;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).Border = complexBorder186;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).CellType = generalCellType144;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).Font = new Font("Arial", 9f, FontStyle.Bold);
        this.fpSpread1_Sheet1.Cells.Get(20, 68).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(20, 68).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 0).BackColor = Color.FromArgb(228, 228, 240);
        this.fpSpread1_Sheet1.Cells.Get(21, 0).Border = complexBorder187;
        this.fpSpread1_Sheet1.Cells.Get(21, 0).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 0).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 1).BackColor = Color.FromArgb(228, 228, 240);
        this.fpSpread1_Sheet1.Cells.Get(21, 1).Border = complexBorder188;
        this.fpSpread1_Sheet1.Cells.Get(21, 1).CellType = generalCellType145;
        this.fpSpread1_Sheet1.Cells.Get(21, 1).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 1).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 1).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Right;
        this.fpSpread1_Sheet1.Cells.Get(21, 1).Value = "Net Income";
        this.fpSpread1_Sheet1.Cells.Get(21, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 2).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 2).Border = complexBorder189;
        this.fpSpread1_Sheet1.Cells.Get(21, 2).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 2).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 2).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 3).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 3).Border = complexBorder190;
        this.fpSpread1_Sheet1.Cells.Get(21, 3).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 3).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 3).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 4).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 4).Border = complexBorder191;
        this.fpSpread1_Sheet1.Cells.Get(21, 4).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 4).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 4).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 5).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 5).Border = complexBorder192;
        this.fpSpread1_Sheet1.Cells.Get(21, 5).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 5).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 5).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 6).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 6).Border = complexBorder193;
        this.fpSpread1_Sheet1.Cells.Get(21, 6).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 6).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 6).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 7).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 7).Border = complexBorder194;
        this.fpSpread1_Sheet1.Cells.Get(21, 7).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 7).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 7).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 8).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 8).Border = complexBorder195;
        this.fpSpread1_Sheet1.Cells.Get(21, 8).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 8).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 8).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 9).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 9).Border = complexBorder196;
        this.fpSpread1_Sheet1.Cells.Get(21, 9).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 9).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 9).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 10).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 10).Border = complexBorder197;
        this.fpSpread1_Sheet1.Cells.Get(21, 10).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 10).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 10).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
        this.fpSpread1_Sheet1.Cells.Get(21, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
        this.fpSpread1_Sheet1.Cells.Get(21, 11).BackColor = Color.WhiteSmoke;
        this.fpSpread1_Sheet1.Cells.Get(21, 11).Border = complexBorder198;
        this.fpSpread1_Sheet1.Cells.Get(21, 11).Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
        this.fpSpread1_Sheet1.Cells.Get(21, 11).ForeColor = Color.Black;
        this.fpSpread1_Sheet1.Cells.Get(21, 11).HorizontalAlignment =
            FarPoint.Win.Spread.CellHorizontalAlignment.Center;
    }
}
