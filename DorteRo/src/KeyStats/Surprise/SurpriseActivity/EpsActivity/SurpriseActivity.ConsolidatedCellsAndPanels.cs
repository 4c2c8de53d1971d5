/*
 * Finishes the designer setup: labels and styles the consolidated sheet's header rows, sizes its
 * columns, sets print options, configures the image panel, tooltip and ticker-list dialog, then
 * ends initialization and resumes layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using FarPoint.Win.Spread;
using static System.IO.Path;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    /// <summary>
    /// EPS Activity
    /// </summary>
    public partial class SurpriseActivity : BaseHolderControl
    {
       

        /// <summary>
        /// Four frozen rows keep the captions in view while scrolling; the column at
        /// columnGUI_F1STD is one unit wide with blank captions.
        /// </summary>
        private void InitializeComponentPart11()    // Required method for Designer support - do not modify
                                                    // the contents of this method with the code editor.
        {
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType20.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).CellType = generalCellType20;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).Value = "      ";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(2, columnGUI_F1STD).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).CellType = generalCellType21;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).Value = "TIME";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType22.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).CellType = generalCellType22;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).Value = "TICKER";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType23.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).CellType = generalCellType23;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).Value = "COMPANY";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType24.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).CellType = generalCellType24;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).Value = "MARKET CAP  ($M)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType25.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).CellType = generalCellType25;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).Value = "PRI";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType26.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).CellType = generalCellType26;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).Value = "   QE   (mm/yy)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType27.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).CellType = generalCellType27;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).Value = "ESTIMATE (#)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType28 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType28.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).CellType = generalCellType28;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).Value = "ESTIMATE";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType29 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType29.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).CellType = generalCellType29;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).Value = "ACTUAL";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType30 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType30.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).CellType = generalCellType30;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).Value = "ST DEV";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType31 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType31.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).CellType = generalCellType31;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).Value = "YR AGO";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType32 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType32.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).CellType = generalCellType32;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).Value = "Y-O-Y (%)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType33 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType33.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).CellType = generalCellType33;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).Value = "SUE FACTOR";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType34 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType34.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).CellType = generalCellType34;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).Value = "SURPRISE (%)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType35 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType35.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).CellType = generalCellType35;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).Value = "ESTIMATE (#)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType36 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType36.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).CellType = generalCellType36;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).Value = "ESTIMATE";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType37 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType37.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).CellType = generalCellType37;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).Value = "ACTUAL";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType38 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType38.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).CellType = generalCellType38;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).Value = "ST DEV";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType39 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType39.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).CellType = generalCellType39;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).Value = "YR AGO";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType40 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType40.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).CellType = generalCellType40;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).Value = "Y-O-Y (%)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 19).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType41 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType41.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).CellType = generalCellType41;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).Value = "SUE FACTOR";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType42 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType42.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).CellType = generalCellType42;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).Value = "SURPRISE (%)";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;

            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).BackColor = Color.FromArgb(236, 242, 248);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).Border = new FarPoint.Win.LineBorder(SystemColors.WindowFrame);
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            generalCellType2.WordWrap = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).CellType = generalCellType2;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).Locked = true;
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).Value = "       ";
            this.fpSpreadConcolidated_Sheet1.Cells.Get(3, columnGUI_F1STD).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadConcolidated_Sheet1.ColumnFooter.Columns.Default.Width = 64F;
            this.fpSpreadConcolidated_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadConcolidated_Sheet1.Columns.Default.Width = 64F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(2).Width = 161F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(3).Width = 78F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(4).Width = 50F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(5).Width = 58F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(6).Width = 70F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(7).Width = 70F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(12).Width = 110F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(13).Width = 70F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(14).Width = 70F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(15).Width = 78F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(16).Width = 78F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(18).Width = 76F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(20).Width = 110F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(21).Width = 70F;
            this.fpSpreadConcolidated_Sheet1.Columns.Get(columnGUI_F1STD).Width = 1F;
            this.fpSpreadConcolidated_Sheet1.DefaultStyleName = "x-1-15-Sheet1";
            this.fpSpreadConcolidated_Sheet1.FrozenRowCount = 4;
            this.fpSpreadConcolidated_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            this.fpSpreadConcolidated_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadConcolidated_Sheet1.MaximumIterations = 100;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Bottom = 72;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Footer = 28;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Header = 28;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Left = 67;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Right = 67;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.Margin.Top = 72;
            noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 816, 1056);
            noPrinterPrintInfo1.HardMarginX = 0F;
            noPrinterPrintInfo1.HardMarginY = 0F;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.PageOrder = FarPoint.Win.Spread.PrintPageOrder.DownThenOver;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.ShowBorder = false;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.ShowColor = true;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.ShowGrid = false;
            this.fpSpreadConcolidated_Sheet1.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Show;
            this.fpSpreadConcolidated_Sheet1.Protect = false;
            this.fpSpreadConcolidated_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadConcolidated_Sheet1.RowHeader.Visible = false;
            this.fpSpreadConcolidated_Sheet1.Rows.Get(0).Height = 30F;
            this.fpSpreadConcolidated_Sheet1.Rows.Get(1).Height = 1F;
            this.fpSpreadConcolidated_Sheet1.Rows.Get(2).Height = 31F;
            this.fpSpreadConcolidated_Sheet1.Rows.Get(3).Height = 40F;
            this.fpSpreadConcolidated_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadConcolidated_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadConcolidated_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imagePanel
            // 
            this.imagePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imagePanel.BackColor = System.Drawing.Color.White;
            this.imagePanel.Location = new System.Drawing.Point(0, 0);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(2014, 749);
            this.imagePanel.TabIndex = 25;
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // openFileDialogTL
            // 
            this.openFileDialogTL.Filter = "Tickers files|*.txt;*.txs;*.txw";
            this.openFileDialogTL.InitialDirectory = "C:\\Dorvera\\Ports";
            this.openFileDialogTL.Title = "Open Ticker List";
            // 
            // SurpriseActivity
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.rightPanel);
            this.Controls.Add(this.imagePanel);
            this.Name = "SurpriseActivity";
            this.Size = new System.Drawing.Size(2014, 749);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_NFM)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_NFM_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Sales_Guide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Sales_Guide_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_EPS_Guide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_EPS_Guide_Sheet1)).EndInit();
            this.panelManagement.ResumeLayout(false);
            this.panelTitlePad.ResumeLayout(false);
            this.panelTitlePad.PerformLayout();
            this.panelDateNavigationPad.ResumeLayout(false);
            this.panelDateNavigationPad.PerformLayout();
            this.panelEPSSwitch.ResumeLayout(false);
            this.panelEPSSwitch.PerformLayout();
            this.panelFiltersPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFilters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TableFiltersEx)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread_Consolidated)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadConcolidated_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
