#pragma warning disable 1591

using System;
using System.Drawing;
using System.IO;
using System.Text;

namespace DorteRo.CustomViewParts.Earnings {
    public class Earnings : DorteRo.BaseControls.BaseHolderControl {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;

        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        private FarPoint.Win.Spread.FpSpread fpSpreadEarnings;
        private FarPoint.Win.Spread.SheetView fpSpreadEarnings_Sheet1;
        private int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
        private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);
        double startH = 72;
        double startRowH = 15;

        public Earnings() {
            InitializeComponent();
            canBeResized = false;
            canBeEdited = false;
            InitState(null);
            SetThemesAndColorPalette();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder26 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Earnings));
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadEarnings = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadEarnings_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEarnings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEarnings_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPad
            // 
            this.panelPad.AutoScroll = true;
            this.panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            this.panelPad.BackColor = System.Drawing.Color.LightGray;
            this.panelPad.Controls.Add(this.panelLeft);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(362, 72);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadEarnings);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(362, 72);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadEarnings
            // 
            this.fpSpreadEarnings.About = "2.5.2010.2005";
            this.fpSpreadEarnings.AccessibleDescription = "fpSpreadEarnings, Sheet1, Row 0, Column 0, ";
            this.fpSpreadEarnings.AllowUserZoom = false;
            this.fpSpreadEarnings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadEarnings.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEarnings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadEarnings.HorizontalScrollBarHeight = 13;
            this.fpSpreadEarnings.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEarnings.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadEarnings.Name = "fpSpreadEarnings";
            this.fpSpreadEarnings.RetainSelectionBlock = false;
            this.fpSpreadEarnings.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEarnings.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadEarnings.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadEarnings_Sheet1});
            this.fpSpreadEarnings.Size = new System.Drawing.Size(362, 72);
            this.fpSpreadEarnings.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadEarnings.TextTipAppearance = tipAppearance1;
            this.fpSpreadEarnings.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEarnings.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadEarnings_Sheet1
            // 
            this.fpSpreadEarnings_Sheet1.Reset();
            this.fpSpreadEarnings_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadEarnings_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadEarnings_Sheet1.ColumnCount = 7;
            this.fpSpreadEarnings_Sheet1.RowCount = 3;
            this.fpSpreadEarnings_Sheet1.AutoCalculation = false;
            this.fpSpreadEarnings_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).Value = "Earnings";
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 4).Border = complexBorder4;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).Border = complexBorder5;
            textCellType1.WordWrap = true;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).CellType = textCellType1;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).ColumnSpan = 2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).RowSpan = 2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).Value = "5 Year Hist. Growth";
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(0, 6).Border = complexBorder6;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).Border = complexBorder7;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).Border = complexBorder8;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).CellType = generalCellType2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).Value = "EPS Before NRI Quarterly";
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).Border = complexBorder9;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).CellType = generalCellType3;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).Border = complexBorder10;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).CellType = generalCellType4;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).Border = complexBorder11;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).CellType = generalCellType5;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).Border = complexBorder12;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).CellType = generalCellType6;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).Value = "5 Yr Gr.";
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).Border = complexBorder13;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).CellType = generalCellType7;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).Border = complexBorder14;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).CellType = generalCellType8;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).Border = complexBorder15;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).Value = "12 month EPS Before NRI";
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 2).Border = complexBorder16;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).Border = complexBorder17;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).CellType = generalCellType9;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 4).Border = complexBorder18;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 5).Border = complexBorder19;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 6).Border = complexBorder20;
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEarnings_Sheet1.ColumnHeader.Visible = false;
            ((FarPoint.Win.Spread.Column)(this.fpSpreadEarnings_Sheet1.Columns.Default)).Width = 50F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(0).Border = complexBorder23;
            this.fpSpreadEarnings_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(1).Width = 66F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(2).Width = 90F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(3).Width = 60F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEarnings_Sheet1.Columns.Get(4).Width = 60F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(5).Width = 60F;
            this.fpSpreadEarnings_Sheet1.Columns.Get(6).Border = complexBorder24;
            this.fpSpreadEarnings_Sheet1.Columns.Get(6).Width = 11F;
            this.fpSpreadEarnings_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadEarnings_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadEarnings_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadEarnings_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadEarnings_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEarnings_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEarnings_Sheet1.RestrictRows = true;
            ((FarPoint.Win.Spread.Column)(this.fpSpreadEarnings_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.fpSpreadEarnings_Sheet1.RowHeader.Visible = false;
            ((FarPoint.Win.Spread.Row)(this.fpSpreadEarnings_Sheet1.Rows.Default)).Height = 15F;
            this.fpSpreadEarnings_Sheet1.Rows.Get(0).Height = 21F;
            this.fpSpreadEarnings_Sheet1.Rows.Get(1).Border = complexBorder25;
            this.fpSpreadEarnings_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEarnings_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEarnings_Sheet1.Rows.Get(1).Height = 23F;
            this.fpSpreadEarnings_Sheet1.Rows.Get(2).Border = complexBorder26;
            this.fpSpreadEarnings_Sheet1.Rows.Get(2).Height = 23F;
            this.fpSpreadEarnings_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadEarnings_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEarnings_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // Earnings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "Earnings";
            this.Size = new System.Drawing.Size(362, 72);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEarnings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEarnings_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #region SetThemesAndColorPalette

        public override void SetThemesAndColorPalette() {
            Color backColorToSelect = DorteRo.commonManagement.CommonFunctions.commonPalete.backColor;
            Color spreadLabelsForeColorToSelect = DorteRo.commonManagement.CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColorToSelect = DorteRo.commonManagement.CommonFunctions.commonPalete.spreadBodyForeColor;

            if(whoI == whoIam.partOfReport) {
                backColorToSelect = DorteRo.commonManagement.CommonFunctions.commonReportPalete.backColor;
                spreadLabelsForeColorToSelect = DorteRo.commonManagement.CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColorToSelect = DorteRo.commonManagement.CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            int i = 0;
            int j = 0;

            fpSpreadEarnings.Sheets[0].GrayAreaBackColor = backColorToSelect;
            for (i = 0; i < fpSpreadEarnings.Sheets[0].RowCount; i++) {
                for (j = 0; j < fpSpreadEarnings.Sheets[0].ColumnCount; j++) {
                    if (i == 0 || j == 1) {
                        fpSpreadEarnings.Sheets[0].Cells[i, j].ForeColor = spreadLabelsForeColorToSelect;
                    } else {
                        fpSpreadEarnings.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColorToSelect;
                    }
                    fpSpreadEarnings.Sheets[0].Cells[i, j].BackColor = backColorToSelect;
                }
            }
            panelLeft.BackColor = backColorToSelect;
        }
        #endregion

        #region Export Data
        public override void ExportDataToExcel(StreamWriter exportWriterCollector) {
            if (exportWriterCollector == null) {
                string fileResult = DorteRo.Constants.ConstantsHolder.userRootDir + @"\Temp\" + "exportDataToExcel_" + action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks.ToString() + @".csv";
                System.Text.Encoding enc = new ASCIIEncoding();
                StringBuilder sb = new StringBuilder();
                fileResult = Path.Combine(Path.GetDirectoryName(fileResult), Path.GetFileName(fileResult).Replace(" ", ""));
                using (StreamWriter exportWriter = new System.IO.StreamWriter(fileResult, true, enc)) {
                    AddDataToExcel(exportWriter);
                }
                CallExcelWithExportData(fileResult);
            } else {
                AddDataToExcel(exportWriterCollector);
            }
        }
        private void AddDataToExcel(StreamWriter exportWriter) {
            ExportTableDataToExcel(exportWriter, null, fpSpreadEarnings, false, false);
        }

        #endregion
        #region InitState

        public override void InitState(ActionDescription ad) {
        }

        #endregion
        #region InitRequests

        void InitRequests() {
            requestManagerMain = null;
            requestManagerMain = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManagerMain.mainForm = mainForm;

            System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream s = a.GetManifestResourceStream("DorteRo.CustomViewParts.Earnings.Earnings.xml");
            System.Xml.XmlDocument xdoc = new System.Xml.XmlDocument();
            xdoc.Load(s);
            string s1 = xdoc.OuterXml;

            requestManagerMain.AddRequestFromXML(s1);
        }

        #endregion
        #region Display

        public override void Display(ActionDescription ad) {
            action = ad;
            DoDisplay();
        }

        public override void RefreshByContext(bool putToHistory) {
            //record action params to navigation stack
            DorteRo.commonManagement.StepPerformance p = null;
            if (putToHistory) {
                mainForm.executeManager.AddHistory(action, context);
                //it is new action - save info about it for statistics
                DorteRo.commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                p = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory) {
                p.FinishStep();
                DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// use it when we copy and paste the selected part of the "real" screen to Excel worksheet
        /// </summary>
        public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection) {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table","", "", "");

        }

        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
            try {
                FarPoint.Win.Spread.PrintInfo fpsp = new FarPoint.Win.Spread.PrintInfo();
                fpsp.ShowColumnHeaders = false;
                fpsp.ShowRowHeaders = false;
                fpsp.ShowBorder = false;
                fpsp.ZoomFactor = fpSpreadEarnings.ZoomFactor;
                fpSpreadEarnings.SetPrintInfo(fpsp, 0);
                fpSpreadEarnings.OwnerPrintDraw(graphics, place, 0, 1);
            } catch (Exception) { }
        }

        public override void CopyToClipBoard() {
            IntPtr selected = panelLeft.Handle;
            DorteRo.commonManagement.CommonFunctions.CopyToClipboard(selected, panelLeft.Width, panelLeft.Height, true);
        }

        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
            IntPtr selected = IntPtr.Zero;
            if (topLeft) {
                selected = panelLeft.Handle;
                DorteRo.commonManagement.CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }

        public override void DoDisplay() {
            InitRequests();
            if (requestManagerMain.RequestToWebServer(DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "Earnings", null)) {
                FillDataByKeys();
            }
        }

        #endregion

        #region SpreadProceeding

        #region SpreadClear

        void ClearSpreads() {
            string sValue = string.Empty;
            int i = 0;
            int j = 0;
            //clear main spread
            for (j = 1; j < fpSpreadEarnings.Sheets[0].RowCount; j++) {
                for (i = 2; i < fpSpreadEarnings.Sheets[0].ColumnCount; i++) {
                    if (i != 3 && j != 1)
                        fpSpreadEarnings.Sheets[0].Cells[j, i].Value = sValue;
                }
            }
        }
        #endregion
        #region Data Process

        #region Main Spread

        private void FillDataByKeys() {
            fpSpreadEarnings.SuspendLayout();
            fpSpreadEarnings.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            ClearSpreads();


            System.Data.DataRow[] dr = requestManagerMain.GetResponseByKey("Earnings", null, null, null, null);
            FillSpread(dr, fpSpreadEarnings);
            fpSpreadEarnings.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            fpSpreadEarnings.ResumeLayout(true);
        }

        private void FillSpread(System.Data.DataRow[] response, FarPoint.Win.Spread.FpSpread spread) {
            string svalue = null;
            string frm = null;
            string srvFrm = null;
            int iCol = -1;
            int iRow = -1;
            string sPos = string.Empty;
            string tranFormKey = string.Empty;
            for (int i = 0; i < response.Length; i++) {
                sPos = (string)response[i]["tkrCell"];
                if (sPos == "")
                    continue;//this value is supporting auxiliary cell    
                svalue = (string)response[i]["value"];
                srvFrm = (string)response[i]["srvFrm"];
                frm = (string)response[i]["frm"];
                tranFormKey = (string)response[i]["trnsf"];
                if (svalue.Length == 0 || svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)//indicates that it is no value for such cell name
                {
                    frm = "";
                    svalue = "N/A";
                } else {
                    if (frm == "" || frm == null) {
                        switch (srvFrm) {
                            case "1"://Integer
                                frm = "#0";
                                break;
                            case "2"://Decimal
                                frm = "#0.0";
                                break;
                            case "3"://Date
                                frm = "";//no formatting for string values
                                break;
                        }
                    } else {
                        if (frm == "Aw")//zxml transformation
                        {
                            frm = "";//no formatting for string values
                        }
                    }
                }
                iRow = Convert.ToInt32(sPos.Substring(1));
                iRow--;
                iCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(sPos[0]);
                string absValue = null;
                bool recalculateValue = frm.IndexOf('%') != -1;
                if (svalue.IndexOf("N/A") == -1)//no actions if we get "N/A"
                {
                    if (tranFormKey != string.Empty) {
                        absValue = Transform(iRow, iCol, svalue, tranFormKey);
                    } else if (frm.Length != 0) {
                        if (DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue)) {
                            if (!recalculateValue)
                                absValue = Convert.ToDouble(svalue).ToString(frm);
                            else
                                absValue = (Convert.ToDouble(svalue) / 100).ToString(frm);
                        } else
                            absValue = svalue;
                    } else
                        absValue = svalue;
                }
                spread.Sheets[0].Cells[iRow, iCol].Value = absValue;
            }
        }

        private string Transform(int row, int col, string svalue, string transformKey) {
            DateTime nowValue = DateTime.Now;
            System.Data.DataRow[] dr = null;
            double diffValue = 0;
            string ret = null;
            string sDate = null;
            switch (transformKey) {
                case "FYE":
                    if (svalue.Trim().Length == 0) {
                        break;
                    }
                    sDate = svalue.Substring(0, svalue.IndexOf('.'));
                    nowValue = Convert.ToDateTime(sDate.Substring(4, 2) + "/01/" + sDate.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                    ret = nowValue.ToString("MMM-yyyy");
                    break;
                case "YYYY":
                    if (svalue.Trim().Length == 0) {
                        break;
                    }
                    sDate = svalue.Substring(0, svalue.IndexOf('.'));
                    nowValue = Convert.ToDateTime(sDate.Substring(4, 2) + "/01/" + sDate.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                    ret = nowValue.ToString("yyyy");
                    break;
                case "YYYYONLY":
                    if (svalue.Trim().Length == 0) {
                        break;
                    }
                    nowValue = Convert.ToDateTime(svalue);
                    ret = "   " + nowValue.ToString("yyyy");
                    break;
                case "Diff":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                    string epsNow = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNow) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNow) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "Diff1":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                    string epsNow1 = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNow1) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNow1) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "Diff2":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                    string epsNow2 = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNow2) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNow2) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "DiffDay":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                    string epsNowIntraDay = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNowIntraDay) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNowIntraDay) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "Diff1Week":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                    string epsNowChg1Week = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNowChg1Week) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNowChg1Week) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "Diff4Week":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                    string epsNowChg4Week = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNowChg4Week) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNowChg4Week) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "DiffQTD":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                    string epsNowChgQTD = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNowChgQTD) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNowChgQTD) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                case "DiffYTD":
                    dr = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                    string epsNowChgYTD = (string)dr[0]["value"];
                    if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(epsNowChgYTD) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                        break;
                    diffValue = double.Parse(epsNowChgYTD) - double.Parse(svalue);
                    ret = FormatDiff(dr, ref diffValue);
                    break;
                default:
                    ret = svalue;
                    break;
            }
            if (ret == null)
                ret = string.Empty;
            return ret;
        }

        private static string FormatDiff(System.Data.DataRow[] response, ref double del) {
            string resultString = null;
            string frm = null;
            frm = (string)response[0]["frm"];
            bool recalculateValue = frm.IndexOf('%') != -1;
            if (frm.Length != 0) {
                if (recalculateValue) {
                    del = del / 100;
                }
                resultString = del.ToString(frm);
            } else
                resultString = del.ToString("#.00");
            return resultString;
        }
        #endregion

        #endregion

        #endregion

        #region ResizeControls

        void panelLeft_Resize(object sender, EventArgs e) {
            int widthNew = 0;
            int heightNew = 0;
            int counter = 0;
            for (counter = 0; counter < fpSpreadEarnings.Sheets[0].ColumnCount; counter++) {
                widthNew += (int)(fpSpreadEarnings.Sheets[0].Columns[counter].Width);
            }
            widthNew += 5;

            for (counter = 0; counter < fpSpreadEarnings.Sheets[0].RowCount; counter++) {
                heightNew += (int)(startRowH);
            }

            Rectangle newB = fpSpreadEarnings.Bounds;
            Rectangle parentB = panelLeft.ClientRectangle;
            double distansToDecrease = 1;
            double distansToDecreaseH = 0;
            double distansToDecreaseW = 0;
            distansToDecreaseH = (parentB.Height - startH) / startH;
            distansToDecreaseW = ((double)parentB.Width - widthNew) / widthNew;
            if (distansToDecreaseH > 0 && distansToDecreaseW > 0)
                distansToDecrease += Math.Min(distansToDecreaseH, distansToDecreaseW);
            else if (distansToDecreaseH > 0 && distansToDecreaseW < 0)
                distansToDecrease += distansToDecreaseW;
            else if (distansToDecreaseH < 0 && distansToDecreaseW > 0)
                distansToDecrease += distansToDecreaseH;
            else if (distansToDecreaseH < 0 && distansToDecreaseW < 0)
                distansToDecrease -= Math.Max( Math.Abs(distansToDecreaseH), Math.Abs(distansToDecreaseW));
            if(distansToDecrease > 4)
                distansToDecrease = 3.99;
            else if(distansToDecrease < 0.1)
                distansToDecrease = 0.1;
            widthNew = (int)(widthNew * (distansToDecrease));
            heightNew = (int)(heightNew * (distansToDecrease));
            if (parentB.Width < widthNew)
                newB.Width = parentB.Width;
            else
                newB.Width = widthNew;
            if (parentB.Height < heightNew)
                newB.Height = parentB.Height;
            else
                newB.Height = heightNew;
            fpSpreadEarnings.Bounds = newB;
            fpSpreadEarnings.AllowUserZoom = true;
            fpSpreadEarnings.ZoomFactor = (float)distansToDecrease;
            fpSpreadEarnings.AllowUserZoom = false;
            fpSpreadEarnings.Left = (parentB.Width - fpSpreadEarnings.Width) / 2;
            fpSpreadEarnings.Top = (parentB.Height - fpSpreadEarnings.Height) / 2;
        }

        #endregion
    }
}
