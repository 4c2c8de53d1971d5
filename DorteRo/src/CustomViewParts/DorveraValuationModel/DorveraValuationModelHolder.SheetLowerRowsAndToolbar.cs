/*
 * Styles spreadsheet rows 10–13, including three button cells and thin separator rows, sets column
 * widths and row heights, builds the right-docked toolbar and its icons, then ends initialization
 * and resumes layout.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using FarPoint.Win.Spread.Model;
using System.Security.Cryptography;
using System.ComponentModel;
using Newtonsoft.Json;
using System.Media;

using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : BaseHolderControl
    {

        /// <summary>
        /// Ends with the EndInit and ResumeLayout calls, so any setup of these controls added after
        /// them runs outside the suspended initialization.
        /// </summary>
        private void InitializeComponentPart5()
        {
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0), new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0), new FarPoint.Win.ComplexBorderSide(System.Drawing.SystemColors.WindowFrame, 0), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(6), System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)));
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType1 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType2 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.Spread.CellType.ButtonCellType buttonCellType3 = new FarPoint.Win.Spread.CellType.ButtonCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)(0)));

            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar _ToolbarActions_Toolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("company");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("benchmark");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("relative");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Q");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Y");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Lagging");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LS");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MIGZVM");

            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("relative");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("company");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("benchmark");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Q");
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Y");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Lagging");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("MIGZVM");

            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LS");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorveraValuationModelHolder));
            this.fpSpread1_Sheet1.Cells.Get(10, 5).Border = complexBorder1;
            this.fpSpread1_Sheet1.Cells.Get(10, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 5).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 6).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 6).Border = complexBorder2;
            this.fpSpread1_Sheet1.Cells.Get(10, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 6).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).Border = complexBorder3;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(10, 7).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(10, 7).Value = "PE Intraday";
            this.fpSpread1_Sheet1.Cells.Get(10, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).Border = complexBorder4;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 8).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(10, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).Border = complexBorder5;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 9).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(10, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).Border = complexBorder6;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 10).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(10, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 11).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 11).Border = complexBorder7;
            this.fpSpread1_Sheet1.Cells.Get(10, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 11).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 12).Border = complexBorder8;
            this.fpSpread1_Sheet1.Cells.Get(10, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(10, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(10, 13).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 13).Border = complexBorder9;
            this.fpSpread1_Sheet1.Cells.Get(10, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 13).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(10, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(10, 14).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(10, 14).Border = complexBorder10;
            this.fpSpread1_Sheet1.Cells.Get(10, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(10, 14).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(11, 0).ColumnSpan = 15;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 0).Border = complexBorder11;
            this.fpSpread1_Sheet1.Cells.Get(12, 1).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).BackColor = System.Drawing.Color.WhiteSmoke;
            buttonCellType1.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType1.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType1.DarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType1.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType1.ShadowSize = 0;
            buttonCellType1.Text = "Save Model";
            buttonCellType1.TextColor = System.Drawing.Color.Maroon;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).CellType = buttonCellType1;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).BackColor = System.Drawing.Color.WhiteSmoke;
            buttonCellType2.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType2.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType2.DarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType2.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType2.ShadowSize = 0;
            buttonCellType2.Text = "Calculate";
            buttonCellType2.TextColor = System.Drawing.Color.Maroon;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).CellType = buttonCellType2;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).BackColor = System.Drawing.Color.WhiteSmoke;
            buttonCellType3.ButtonColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType3.ButtonColor2 = System.Drawing.SystemColors.ButtonFace;
            buttonCellType3.DarkColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType3.LightColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            buttonCellType3.ShadowSize = 0;
            buttonCellType3.Text = "Default Model";
            buttonCellType3.TextColor = System.Drawing.Color.Maroon;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).CellType = buttonCellType3;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(12, 5).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 6).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 7).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 8).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 9).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 10).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 11).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 12).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 13).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 14).BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpSpread1_Sheet1.Cells.Get(12, 14).Border = complexBorder12;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).BackColor = System.Drawing.Color.LightSteelBlue;
            this.fpSpread1_Sheet1.Cells.Get(13, 0).ColumnSpan = 15;
            ((FarPoint.Win.Spread.Column)(this.fpSpread1_Sheet1.ColumnFooter.Columns.Default)).Width = 56F;
            this.fpSpread1_Sheet1.ColumnHeader.Visible = false;
            ((FarPoint.Win.Spread.Column)(this.fpSpread1_Sheet1.Columns.Default)).Width = 56F;
            this.fpSpread1_Sheet1.Columns.Get(0).Width = 6F;
            this.fpSpread1_Sheet1.Columns.Get(1).Width = 154F;
            this.fpSpread1_Sheet1.Columns.Get(2).Width = 85F;
            this.fpSpread1_Sheet1.Columns.Get(3).Width = 85F;
            this.fpSpread1_Sheet1.Columns.Get(4).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(4).Width = 85F;
            this.fpSpread1_Sheet1.Columns.Get(5).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(5).Width = 15F;
            this.fpSpread1_Sheet1.Columns.Get(6).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(6).Width = 8F;
            this.fpSpread1_Sheet1.Columns.Get(7).Width = 100F;
            this.fpSpread1_Sheet1.Columns.Get(8).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(8).Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(9).Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(10).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(10).Width = 68F;
            this.fpSpread1_Sheet1.Columns.Get(11).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(11).Width = 8F;
            this.fpSpread1_Sheet1.Columns.Get(12).Width = 75F;
            this.fpSpread1_Sheet1.Columns.Get(13).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(13).Width = 75F;
            this.fpSpread1_Sheet1.Columns.Get(14).StyleName = "Excel-0-21";
            this.fpSpread1_Sheet1.Columns.Get(14).Width = 5F;
            this.fpSpread1_Sheet1.DefaultStyleName = "Excel-0-15";
            this.fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            ((FarPoint.Win.Spread.Column)(this.fpSpread1_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.fpSpread1_Sheet1.RowHeader.Visible = false;
            ((FarPoint.Win.Spread.Row)(this.fpSpread1_Sheet1.Rows.Default)).Height = 15F;
            this.fpSpread1_Sheet1.Rows.Get(0).Height = 19F;
            this.fpSpread1_Sheet1.Rows.Get(1).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(2).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(3).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(4).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(5).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(6).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(7).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(8).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(9).Height = 17F;
            this.fpSpread1_Sheet1.Rows.Get(10).Height = 19F;
            this.fpSpread1_Sheet1.Rows.Get(11).Height = 2F;
            this.fpSpread1_Sheet1.Rows.Get(12).Height = 16F;
            this.fpSpread1_Sheet1.Rows.Get(13).Height = 2F;
            this.fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.MultiRange;
            this.fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpread1_Sheet1.CellChanged += new FarPoint.Win.Spread.SheetViewEventHandler(this.fpSpread1_Sheet1_CellChanged);
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            appearance15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ToolbarsManager.Appearance = appearance15;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            _ToolbarActions_Toolbar.DockedColumn = 0;
            _ToolbarActions_Toolbar.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _ToolbarActions_Toolbar.DockedRow = 0;
            _ToolbarActions_Toolbar.IsMainMenuBar = true;
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            buttonTool25.InstanceProps.IsFirstInGroup = true;
            buttonTool30.InstanceProps.IsFirstInGroup = true;
            _ToolbarActions_Toolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool30,
            buttonTool31,
            buttonTool32});
            appearance16.BackColor = System.Drawing.SystemColors.Control;
            appearance16.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance16.ForeColor = System.Drawing.Color.MidnightBlue;
            _ToolbarActions_Toolbar.Settings.ToolAppearance = appearance16;
            _ToolbarActions_Toolbar.Text = "ToolbarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            _ToolbarActions_Toolbar});
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance17.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance17;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            buttonTool1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.Image = 2;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool3.SharedPropsInternal.ToolTipText = "Relative";
            buttonTool3.SharedPropsInternal.Visible = false;
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.Image = 3;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool2.SharedPropsInternal.Caption = "Local Explorer...";
            buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool2.SharedPropsInternal.ToolTipText = "Local Explorer...";
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.Image = 0;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool6.SharedPropsInternal.ToolTipText = "Company";
            buttonTool6.SharedPropsInternal.Visible = false;
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.Image = 1;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool7.SharedPropsInternal.ToolTipText = "Benchmark";
            buttonTool7.SharedPropsInternal.Visible = false;
            appearance12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance12.Image = 5;
            buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance13.Image = 6;
            buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            buttonTool10.SharedPropsInternal.Caption = "Frequency";
            appearance14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance14.Image = 7;
            buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            buttonTool11.SharedPropsInternal.Caption = "History";
            appearance18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance18.Image = 8;
            buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            buttonTool12.SharedPropsInternal.Caption = "Data";
            appearance19.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance19.Image = 9;
            buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance19;
            buttonTool13.SharedPropsInternal.Caption = "Scale";
            appearance20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance20.Image = 10;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            buttonTool14.SharedPropsInternal.Caption = "Zoom In";
            appearance21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance21.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance21.Image = 11;
            buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance21;
            buttonTool15.SharedPropsInternal.Caption = "Zoom Out";
            appearance22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance22.Image = 12;
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
            buttonTool16.SharedPropsInternal.Caption = "Zoom Default";
            appearance23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance23.Image = 13;
            buttonTool26.SharedPropsInternal.AppearancesSmall.Appearance = appearance23;
            buttonTool26.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            appearance24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance24.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance24.Image = 14;
            buttonTool27.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
            buttonTool27.SharedPropsInternal.Caption = "Q";
            buttonTool27.SharedPropsInternal.ToolTipText = "Quarterly";
            buttonTool27.SharedPropsInternal.Visible = false;
            appearance25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance25.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance25.Image = 15;
            buttonTool28.SharedPropsInternal.AppearancesSmall.Appearance = appearance25;
            buttonTool28.SharedPropsInternal.Caption = "Y";
            buttonTool28.SharedPropsInternal.ToolTipText = "Display Annual Data";
            buttonTool28.SharedPropsInternal.Visible = false;
            appearance26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance26.Image = 19;
            buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
            buttonTool29.SharedPropsInternal.Caption = "Lagging";
            buttonTool29.SharedPropsInternal.ToolTipText = "EPS Lagged 1 Year Off ";
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance27.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance27.Image = 20;
            buttonTool33.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool33.SharedPropsInternal.Caption = "Market Implied Growth Rate On  ";
            buttonTool33.SharedPropsInternal.ToolTipText = "Market Implied Growth Rate";
            appearance28.Image = "LS.jpg";
            buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance29.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance29.Image = "LS.bmp";
            buttonTool34.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonTool34.SharedPropsInternal.ToolTipText = "Least Squares Growth Rate";
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool2,
            buttonTool6,
            buttonTool7,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool29,
            buttonTool33,
            buttonTool34});

            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            this.ToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ToolbarsManager_MouseLeaveElement);
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "absolute-blue.bmp");
            this.imageListTools.Images.SetKeyName(1, "banchmark-blue.bmp");
            this.imageListTools.Images.SetKeyName(2, "relative-blue.bmp");
            this.imageListTools.Images.SetKeyName(3, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(4, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(5, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(6, "line-wt.bmp");
            this.imageListTools.Images.SetKeyName(7, "History1.bmp");
            this.imageListTools.Images.SetKeyName(8, "Data3.bmp");
            this.imageListTools.Images.SetKeyName(9, "Scale.bmp");
            this.imageListTools.Images.SetKeyName(10, "Zoom-In.bmp");
            this.imageListTools.Images.SetKeyName(11, "Zoom-Out.bmp");
            this.imageListTools.Images.SetKeyName(12, "Zoom-ReSet1.bmp");
            this.imageListTools.Images.SetKeyName(13, "lookup-blue3.bmp");
            this.imageListTools.Images.SetKeyName(14, "Q-frequency.bmp");
            this.imageListTools.Images.SetKeyName(15, "Y-frequency.bmp");
            this.imageListTools.Images.SetKeyName(16, "TTM-blue2.bmp");
            this.imageListTools.Images.SetKeyName(17, "Qtr-blue2.bmp");
            this.imageListTools.Images.SetKeyName(18, "MM-frequency.bmp");
            this.imageListTools.Images.SetKeyName(19, "Lagged_1-Y.jpg");
            this.imageListTools.Images.SetKeyName(20, "MIG.bmp");
            this.imageListTools.Images.SetKeyName(21, "LS.bmp");

            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Left
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(913, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Top
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(940, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(940, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // imageListF12M
            // 
            this.imageListF12M.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListF12M.ImageStream")));
            this.imageListF12M.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListF12M.Images.SetKeyName(0, "F12MEPS.bmp");
            this.imageListF12M.Images.SetKeyName(1, "ModelPrice.bmp");
            // 
            // DorveraValuationModelHolder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "DorveraValuationModelHolder";
            this.Size = new System.Drawing.Size(940, 728);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.bottomPanelTable.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
