namespace DorteRo.CustomViewParts.KeyRatiosAndMeasures
{
 using System;
 using Infragistics.Win;
 using Infragistics.Win.Misc;
 using Infragistics.Win.UltraWinTree;
 using Infragistics.Win.UltraWinToolbars;
 using Infragistics.Win.UltraWinExplorerBar;
 using Infragistics.Win.UltraWinEditors;
 using Infragistics.Win.UltraWinGrid;
 using Infragistics.Win.UltraWinStatusBar;
 using Infragistics.Win.UltraWinTabs;
 using Infragistics.Win.Printing;
 using DorteRo.PriceActions;

 /// <summary>
    /// Summary description for KeyRatiosAndMeasures.
    /// </summary>
    public class KeyRatiosAndMeasures : DorteRo.BaseControls.BaseHolderControl
    {  
 private int VScrollWidth=ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL );
 private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL );

 OverlaysWrapper overlaysWrapper=new OverlaysWrapper();
            /// <summary>
            /// 
            /// Required designer variable.
            /// </summary>
            private System.ComponentModel.IContainer components;
            private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
            private System.Windows.Forms.Panel panelPad;
            private System.Windows.Forms.ImageList imageListHelper;
            private System.Windows.Forms.Panel panelLeft;
            private FarPoint.Win.Spread.FpSpread fpSpreadKeyRatiosAndMeasures;
            private FarPoint.Win.Spread.SheetView fpSpreadKeyRatiosAndMeasures_Sheet1;
 
            public KeyRatiosAndMeasures()
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();
                canBeResized=false;
                canBeEdited = false;
                InitState(null);
                 SetThemesAndColorPalette();
            }

            /// <summary>
            /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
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
                FarPoint.Win.ComplexBorder _1_A = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_B = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_C = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_D = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_E = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_F = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_G = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_H = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_A = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_I = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_B = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_J = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_C = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_K = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_D = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_L = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_E = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_M = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_F = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_N = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_G = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_O = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_H = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_P = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_I = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_Q = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_J = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_R = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_S = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_T = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_U = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_K = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_V = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_L = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_W = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_M = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_X = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_Y = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_Z = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AA = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_N = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_AB = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_O = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_AC = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_P = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_AD = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_Q = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_AE = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.Spread.CellType.GeneralCellType _2_R = new FarPoint.Win.Spread.CellType.GeneralCellType();
                FarPoint.Win.ComplexBorder _1_AF = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AG = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AH = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KeyRatiosAndMeasures));
                FarPoint.Win.ComplexBorder _1_AI = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AJ = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AK = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AL = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AM = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AN = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AO = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AP = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AQ = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AR = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
                FarPoint.Win.ComplexBorder _1_AS = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
                FarPoint.Win.ComplexBorder _1_AT = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
                this.panelPad = new System.Windows.Forms.Panel();
                this.panelLeft = new System.Windows.Forms.Panel();
                this.fpSpreadKeyRatiosAndMeasures = new FarPoint.Win.Spread.FpSpread();
                this.fpSpreadKeyRatiosAndMeasures_Sheet1 = new FarPoint.Win.Spread.SheetView();
                this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
                ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
                this.panelPad.SuspendLayout();
                this.panelLeft.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.fpSpreadKeyRatiosAndMeasures)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.fpSpreadKeyRatiosAndMeasures_Sheet1)).BeginInit();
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
                this.panelPad.Size = new System.Drawing.Size(370, 143);
                this.panelPad.TabIndex = 2;
                // 
                // panelLeft
                // 
                this.panelLeft.AutoScroll = true;
                this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.panelLeft.Controls.Add(this.fpSpreadKeyRatiosAndMeasures);
                this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.panelLeft.Location = new System.Drawing.Point(0, 0);
                this.panelLeft.Name = "panelLeft";
                this.panelLeft.Size = new System.Drawing.Size(370, 143);
                this.panelLeft.TabIndex = 6;
                this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
                // 
                // fpSpreadKeyRatiosAndMeasures
                // 
                this.fpSpreadKeyRatiosAndMeasures.AccessibleDescription = "fpSpreadKeyRatiosAndMeasures, Sheet1, Row 0, Column 0, ";
                this.fpSpreadKeyRatiosAndMeasures.AllowUserZoom = false;
                this.fpSpreadKeyRatiosAndMeasures.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures.BorderStyle = System.Windows.Forms.BorderStyle.None;
                this.fpSpreadKeyRatiosAndMeasures.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
                this.fpSpreadKeyRatiosAndMeasures.HorizontalScrollBarHeight = 13;
                this.fpSpreadKeyRatiosAndMeasures.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                this.fpSpreadKeyRatiosAndMeasures.Location = new System.Drawing.Point(5, 7);
                this.fpSpreadKeyRatiosAndMeasures.Name = "fpSpreadKeyRatiosAndMeasures";
                this.fpSpreadKeyRatiosAndMeasures.RetainSelectionBlock = false;
                this.fpSpreadKeyRatiosAndMeasures.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
                this.fpSpreadKeyRatiosAndMeasures.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
                this.fpSpreadKeyRatiosAndMeasures.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadKeyRatiosAndMeasures_Sheet1});
                this.fpSpreadKeyRatiosAndMeasures.Size = new System.Drawing.Size(360, 128);
                this.fpSpreadKeyRatiosAndMeasures.TabIndex = 20;
                this.fpSpreadKeyRatiosAndMeasures.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                this.fpSpreadKeyRatiosAndMeasures.VerticalScrollBarWidth = 13;
                // 
                // fpSpreadKeyRatiosAndMeasures_Sheet1
                // 
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Reset();
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.SheetName = "Sheet1";
                // Formulas and custom names must be loaded with R1C1 reference style
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.ColumnCount = 7;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.RowCount = 6;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.AutoCalculation = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.AutoGenerateColumns = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 0).Border = _1_A;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).Border = _1_B;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).Value = "Key Ratios & Measures";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 2).Border = _1_C;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 3).Border = _1_D;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).Border = _1_E;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).Value = "5 Yr Max";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).Border = _1_F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).Value = "5 Yr Min";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(0, 6).Border = _1_G;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).Border = _1_H;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).CellType = _2_A;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).Locked = true;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).Border = _1_I;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).CellType = _2_B;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).Value = "P/E using 12 month EPS";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).Border = _1_J;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).CellType = _2_C;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).Border = _1_K;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).CellType = _2_D;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).Border = _1_L;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).CellType = _2_E;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).Border = _1_M;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).CellType = _2_F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).Border = _1_N;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).CellType = _2_G;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).Border = _1_O;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).CellType = _2_H;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).Locked = true;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).Value = "   Intraday";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).Border = _1_P;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).CellType = _2_I;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).Value = "Price/Book (Common Eq)";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).Border = _1_Q;
                _2_J.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
                _2_J.DateTimeFormat.AbbreviatedDayNames = new string[] {
                            "Sun",
                            "Mon",
                            "Tue",
                            "Wed",
                            "Thu",
                            "Fri",
                            "Sat"};
                _2_J.DateTimeFormat.AbbreviatedMonthGenitiveNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_J.DateTimeFormat.AbbreviatedMonthNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_J.DateTimeFormat.AMDesignator = "AM";
                _2_J.DateTimeFormat.Calendar = ((System.Globalization.Calendar)(resources.GetObject("resource.Calendar")));
                _2_J.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
                _2_J.DateTimeFormat.DateSeparator = "/";
                _2_J.DateTimeFormat.DayNames = new string[] {
                            "Sunday",
                            "Monday",
                            "Tuesday",
                            "Wednesday",
                            "Thursday",
                            "Friday",
                            "Saturday"};
                _2_J.DateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
                _2_J.DateTimeFormat.FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
                _2_J.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                _2_J.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
                _2_J.DateTimeFormat.MonthDayPattern = "MMMM dd";
                _2_J.DateTimeFormat.MonthGenitiveNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_J.DateTimeFormat.MonthNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_J.DateTimeFormat.PMDesignator = "PM";
                _2_J.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
                _2_J.DateTimeFormat.ShortestDayNames = new string[] {
                            "Su",
                            "Mo",
                            "Tu",
                            "We",
                            "Th",
                            "Fr",
                            "Sa"};
                _2_J.DateTimeFormat.ShortTimePattern = "h:mm tt";
                _2_J.DateTimeFormat.TimeSeparator = ":";
                _2_J.DateTimeFormat.YearMonthPattern = "MMMM, yyyy";
                _2_J.FormatString = "#.00";
                _2_J.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
                _2_J.NumberFormat.CurrencyDecimalDigits = 2;
                _2_J.NumberFormat.CurrencyDecimalSeparator = ".";
                _2_J.NumberFormat.CurrencyGroupSeparator = ",";
                _2_J.NumberFormat.CurrencyGroupSizes = new int[] {
                            3};
                _2_J.NumberFormat.CurrencyNegativePattern = 0;
                _2_J.NumberFormat.CurrencyPositivePattern = 0;
                _2_J.NumberFormat.CurrencySymbol = "$";
                _2_J.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
                _2_J.NumberFormat.NaNSymbol = "NaN";
                _2_J.NumberFormat.NativeDigits = new string[] {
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
                _2_J.NumberFormat.NegativeInfinitySymbol = "-Infinity";
                _2_J.NumberFormat.NegativeSign = "-";
                _2_J.NumberFormat.NumberDecimalDigits = 2;
                _2_J.NumberFormat.NumberDecimalSeparator = ".";
                _2_J.NumberFormat.NumberGroupSeparator = ",";
                _2_J.NumberFormat.NumberGroupSizes = new int[] {
                            3};
                _2_J.NumberFormat.NumberNegativePattern = 1;
                _2_J.NumberFormat.PercentDecimalDigits = 2;
                _2_J.NumberFormat.PercentDecimalSeparator = ".";
                _2_J.NumberFormat.PercentGroupSeparator = ",";
                _2_J.NumberFormat.PercentGroupSizes = new int[] {
                            3};
                _2_J.NumberFormat.PercentNegativePattern = 0;
                _2_J.NumberFormat.PercentPositivePattern = 0;
                _2_J.NumberFormat.PercentSymbol = "%";
                _2_J.NumberFormat.PerMilleSymbol = "‰";
                _2_J.NumberFormat.PositiveInfinitySymbol = "Infinity";
                _2_J.NumberFormat.PositiveSign = "+";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).CellType = _2_J;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 3).Border = _1_R;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 4).Border = _1_S;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 5).Border = _1_T;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).Border = _1_U;
                _2_K.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
                _2_K.DateTimeFormat.AbbreviatedDayNames = new string[] {
                            "Sun",
                            "Mon",
                            "Tue",
                            "Wed",
                            "Thu",
                            "Fri",
                            "Sat"};
                _2_K.DateTimeFormat.AbbreviatedMonthGenitiveNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_K.DateTimeFormat.AbbreviatedMonthNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_K.DateTimeFormat.AMDesignator = "AM";
                _2_K.DateTimeFormat.Calendar = ((System.Globalization.Calendar)(resources.GetObject("resource.Calendar1")));
                _2_K.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
                _2_K.DateTimeFormat.DateSeparator = "/";
                _2_K.DateTimeFormat.DayNames = new string[] {
                            "Sunday",
                            "Monday",
                            "Tuesday",
                            "Wednesday",
                            "Thursday",
                            "Friday",
                            "Saturday"};
                _2_K.DateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
                _2_K.DateTimeFormat.FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
                _2_K.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                _2_K.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
                _2_K.DateTimeFormat.MonthDayPattern = "MMMM dd";
                _2_K.DateTimeFormat.MonthGenitiveNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_K.DateTimeFormat.MonthNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_K.DateTimeFormat.PMDesignator = "PM";
                _2_K.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
                _2_K.DateTimeFormat.ShortestDayNames = new string[] {
                            "Su",
                            "Mo",
                            "Tu",
                            "We",
                            "Th",
                            "Fr",
                            "Sa"};
                _2_K.DateTimeFormat.ShortTimePattern = "h:mm tt";
                _2_K.DateTimeFormat.TimeSeparator = ":";
                _2_K.DateTimeFormat.YearMonthPattern = "MMMM, yyyy";
                _2_K.FormatString = "#.00";
                _2_K.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
                _2_K.NumberFormat.CurrencyDecimalDigits = 2;
                _2_K.NumberFormat.CurrencyDecimalSeparator = ".";
                _2_K.NumberFormat.CurrencyGroupSeparator = ",";
                _2_K.NumberFormat.CurrencyGroupSizes = new int[] {
                            3};
                _2_K.NumberFormat.CurrencyNegativePattern = 0;
                _2_K.NumberFormat.CurrencyPositivePattern = 0;
                _2_K.NumberFormat.CurrencySymbol = "$";
                _2_K.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
                _2_K.NumberFormat.NaNSymbol = "NaN";
                _2_K.NumberFormat.NativeDigits = new string[] {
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
                _2_K.NumberFormat.NegativeInfinitySymbol = "-Infinity";
                _2_K.NumberFormat.NegativeSign = "-";
                _2_K.NumberFormat.NumberDecimalDigits = 2;
                _2_K.NumberFormat.NumberDecimalSeparator = ".";
                _2_K.NumberFormat.NumberGroupSeparator = ",";
                _2_K.NumberFormat.NumberGroupSizes = new int[] {
                            3};
                _2_K.NumberFormat.NumberNegativePattern = 1;
                _2_K.NumberFormat.PercentDecimalDigits = 2;
                _2_K.NumberFormat.PercentDecimalSeparator = ".";
                _2_K.NumberFormat.PercentGroupSeparator = ",";
                _2_K.NumberFormat.PercentGroupSizes = new int[] {
                            3};
                _2_K.NumberFormat.PercentNegativePattern = 0;
                _2_K.NumberFormat.PercentPositivePattern = 0;
                _2_K.NumberFormat.PercentSymbol = "%";
                _2_K.NumberFormat.PerMilleSymbol = "‰";
                _2_K.NumberFormat.PositiveInfinitySymbol = "Infinity";
                _2_K.NumberFormat.PositiveSign = "+";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).CellType = _2_K;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(2, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).Border = _1_V;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).CellType = _2_L;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).Value = "   Intraday";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 1).Border = _1_W;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 1).Value = "Price/Free Cash Flow";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 2).Border = _1_X;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 3).Border = _1_Y;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 4).Border = _1_Z;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 5).Border = _1_AA;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).Border = _1_AB;
                _2_O.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
                _2_O.DateTimeFormat.AbbreviatedDayNames = new string[] {
                            "Sun",
                            "Mon",
                            "Tue",
                            "Wed",
                            "Thu",
                            "Fri",
                            "Sat"};
                _2_O.DateTimeFormat.AbbreviatedMonthGenitiveNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_O.DateTimeFormat.AbbreviatedMonthNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_O.DateTimeFormat.AMDesignator = "AM";
                _2_O.DateTimeFormat.Calendar = ((System.Globalization.Calendar)(resources.GetObject("resource.Calendar2")));
                _2_O.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
                _2_O.DateTimeFormat.DateSeparator = "/";
                _2_O.DateTimeFormat.DayNames = new string[] {
                            "Sunday",
                            "Monday",
                            "Tuesday",
                            "Wednesday",
                            "Thursday",
                            "Friday",
                            "Saturday"};
                _2_O.DateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
                _2_O.DateTimeFormat.FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
                _2_O.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                _2_O.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
                _2_O.DateTimeFormat.MonthDayPattern = "MMMM dd";
                _2_O.DateTimeFormat.MonthGenitiveNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_O.DateTimeFormat.MonthNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_O.DateTimeFormat.PMDesignator = "PM";
                _2_O.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
                _2_O.DateTimeFormat.ShortestDayNames = new string[] {
                            "Su",
                            "Mo",
                            "Tu",
                            "We",
                            "Th",
                            "Fr",
                            "Sa"};
                _2_O.DateTimeFormat.ShortTimePattern = "h:mm tt";
                _2_O.DateTimeFormat.TimeSeparator = ":";
                _2_O.DateTimeFormat.YearMonthPattern = "MMMM, yyyy";
                _2_O.FormatString = "#.00";
                _2_O.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
                _2_O.NumberFormat.CurrencyDecimalDigits = 2;
                _2_O.NumberFormat.CurrencyDecimalSeparator = ".";
                _2_O.NumberFormat.CurrencyGroupSeparator = ",";
                _2_O.NumberFormat.CurrencyGroupSizes = new int[] {
                            3};
                _2_O.NumberFormat.CurrencyNegativePattern = 0;
                _2_O.NumberFormat.CurrencyPositivePattern = 0;
                _2_O.NumberFormat.CurrencySymbol = "$";
                _2_O.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
                _2_O.NumberFormat.NaNSymbol = "NaN";
                _2_O.NumberFormat.NativeDigits = new string[] {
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
                _2_O.NumberFormat.NegativeInfinitySymbol = "-Infinity";
                _2_O.NumberFormat.NegativeSign = "-";
                _2_O.NumberFormat.NumberDecimalDigits = 2;
                _2_O.NumberFormat.NumberDecimalSeparator = ".";
                _2_O.NumberFormat.NumberGroupSeparator = ",";
                _2_O.NumberFormat.NumberGroupSizes = new int[] {
                            3};
                _2_O.NumberFormat.NumberNegativePattern = 1;
                _2_O.NumberFormat.PercentDecimalDigits = 2;
                _2_O.NumberFormat.PercentDecimalSeparator = ".";
                _2_O.NumberFormat.PercentGroupSeparator = ",";
                _2_O.NumberFormat.PercentGroupSizes = new int[] {
                            3};
                _2_O.NumberFormat.PercentNegativePattern = 0;
                _2_O.NumberFormat.PercentPositivePattern = 0;
                _2_O.NumberFormat.PercentSymbol = "%";
                _2_O.NumberFormat.PerMilleSymbol = "‰";
                _2_O.NumberFormat.PositiveInfinitySymbol = "Infinity";
                _2_O.NumberFormat.PositiveSign = "+";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).CellType = _2_O;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).Border = _1_AC;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).CellType = _2_N;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).Locked = true;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).Border = _1_AD;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).CellType = _2_M;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).Value = "Price/Sales";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).Border = _1_AE;
                _2_P.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
                _2_P.DateTimeFormat.AbbreviatedDayNames = new string[] {
                            "Sun",
                            "Mon",
                            "Tue",
                            "Wed",
                            "Thu",
                            "Fri",
                            "Sat"};
                _2_P.DateTimeFormat.AbbreviatedMonthGenitiveNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_P.DateTimeFormat.AbbreviatedMonthNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_P.DateTimeFormat.AMDesignator = "AM";
                _2_P.DateTimeFormat.Calendar = ((System.Globalization.Calendar)(resources.GetObject("resource.Calendar3")));
                _2_P.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
                _2_P.DateTimeFormat.DateSeparator = "/";
                _2_P.DateTimeFormat.DayNames = new string[] {
                            "Sunday",
                            "Monday",
                            "Tuesday",
                            "Wednesday",
                            "Thursday",
                            "Friday",
                            "Saturday"};
                _2_P.DateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
                _2_P.DateTimeFormat.FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
                _2_P.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                _2_P.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
                _2_P.DateTimeFormat.MonthDayPattern = "MMMM dd";
                _2_P.DateTimeFormat.MonthGenitiveNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_P.DateTimeFormat.MonthNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_P.DateTimeFormat.PMDesignator = "PM";
                _2_P.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
                _2_P.DateTimeFormat.ShortestDayNames = new string[] {
                            "Su",
                            "Mo",
                            "Tu",
                            "We",
                            "Th",
                            "Fr",
                            "Sa"};
                _2_P.DateTimeFormat.ShortTimePattern = "h:mm tt";
                _2_P.DateTimeFormat.TimeSeparator = ":";
                _2_P.DateTimeFormat.YearMonthPattern = "MMMM, yyyy";
                _2_P.FormatString = "#.00";
                _2_P.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
                _2_P.NumberFormat.CurrencyDecimalDigits = 2;
                _2_P.NumberFormat.CurrencyDecimalSeparator = ".";
                _2_P.NumberFormat.CurrencyGroupSeparator = ",";
                _2_P.NumberFormat.CurrencyGroupSizes = new int[] {
                            3};
                _2_P.NumberFormat.CurrencyNegativePattern = 0;
                _2_P.NumberFormat.CurrencyPositivePattern = 0;
                _2_P.NumberFormat.CurrencySymbol = "$";
                _2_P.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
                _2_P.NumberFormat.NaNSymbol = "NaN";
                _2_P.NumberFormat.NativeDigits = new string[] {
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
                _2_P.NumberFormat.NegativeInfinitySymbol = "-Infinity";
                _2_P.NumberFormat.NegativeSign = "-";
                _2_P.NumberFormat.NumberDecimalDigits = 2;
                _2_P.NumberFormat.NumberDecimalSeparator = ".";
                _2_P.NumberFormat.NumberGroupSeparator = ",";
                _2_P.NumberFormat.NumberGroupSizes = new int[] {
                            3};
                _2_P.NumberFormat.NumberNegativePattern = 1;
                _2_P.NumberFormat.PercentDecimalDigits = 2;
                _2_P.NumberFormat.PercentDecimalSeparator = ".";
                _2_P.NumberFormat.PercentGroupSeparator = ",";
                _2_P.NumberFormat.PercentGroupSizes = new int[] {
                            3};
                _2_P.NumberFormat.PercentNegativePattern = 0;
                _2_P.NumberFormat.PercentPositivePattern = 0;
                _2_P.NumberFormat.PercentSymbol = "%";
                _2_P.NumberFormat.PerMilleSymbol = "‰";
                _2_P.NumberFormat.PositiveInfinitySymbol = "Infinity";
                _2_P.NumberFormat.PositiveSign = "+";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).CellType = _2_P;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 3).Border = _1_AF;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 3).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 4).Border = _1_AG;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 4).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 5).Border = _1_AH;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 5).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).Border = _1_AI;
                _2_Q.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
                _2_Q.DateTimeFormat.AbbreviatedDayNames = new string[] {
                            "Sun",
                            "Mon",
                            "Tue",
                            "Wed",
                            "Thu",
                            "Fri",
                            "Sat"};
                _2_Q.DateTimeFormat.AbbreviatedMonthGenitiveNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_Q.DateTimeFormat.AbbreviatedMonthNames = new string[] {
                            "Jan",
                            "Feb",
                            "Mar",
                            "Apr",
                            "May",
                            "Jun",
                            "Jul",
                            "Aug",
                            "Sep",
                            "Oct",
                            "Nov",
                            "Dec",
                            ""};
                _2_Q.DateTimeFormat.AMDesignator = "AM";
                _2_Q.DateTimeFormat.Calendar = ((System.Globalization.Calendar)(resources.GetObject("resource.Calendar4")));
                _2_Q.DateTimeFormat.CalendarWeekRule = System.Globalization.CalendarWeekRule.FirstDay;
                _2_Q.DateTimeFormat.DateSeparator = "/";
                _2_Q.DateTimeFormat.DayNames = new string[] {
                            "Sunday",
                            "Monday",
                            "Tuesday",
                            "Wednesday",
                            "Thursday",
                            "Friday",
                            "Saturday"};
                _2_Q.DateTimeFormat.FirstDayOfWeek = System.DayOfWeek.Sunday;
                _2_Q.DateTimeFormat.FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
                _2_Q.DateTimeFormat.LongDatePattern = "dddd, MMMM dd, yyyy";
                _2_Q.DateTimeFormat.LongTimePattern = "h:mm:ss tt";
                _2_Q.DateTimeFormat.MonthDayPattern = "MMMM dd";
                _2_Q.DateTimeFormat.MonthGenitiveNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_Q.DateTimeFormat.MonthNames = new string[] {
                            "January",
                            "February",
                            "March",
                            "April",
                            "May",
                            "June",
                            "July",
                            "August",
                            "September",
                            "October",
                            "November",
                            "December",
                            ""};
                _2_Q.DateTimeFormat.PMDesignator = "PM";
                _2_Q.DateTimeFormat.ShortDatePattern = "M/d/yyyy";
                _2_Q.DateTimeFormat.ShortestDayNames = new string[] {
                            "Su",
                            "Mo",
                            "Tu",
                            "We",
                            "Th",
                            "Fr",
                            "Sa"};
                _2_Q.DateTimeFormat.ShortTimePattern = "h:mm tt";
                _2_Q.DateTimeFormat.TimeSeparator = ":";
                _2_Q.DateTimeFormat.YearMonthPattern = "MMMM, yyyy";
                _2_Q.FormatString = "#.00";
                _2_Q.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
                _2_Q.NumberFormat.CurrencyDecimalDigits = 2;
                _2_Q.NumberFormat.CurrencyDecimalSeparator = ".";
                _2_Q.NumberFormat.CurrencyGroupSeparator = ",";
                _2_Q.NumberFormat.CurrencyGroupSizes = new int[] {
                            3};
                _2_Q.NumberFormat.CurrencyNegativePattern = 0;
                _2_Q.NumberFormat.CurrencyPositivePattern = 0;
                _2_Q.NumberFormat.CurrencySymbol = "$";
                _2_Q.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
                _2_Q.NumberFormat.NaNSymbol = "NaN";
                _2_Q.NumberFormat.NativeDigits = new string[] {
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
                _2_Q.NumberFormat.NegativeInfinitySymbol = "-Infinity";
                _2_Q.NumberFormat.NegativeSign = "-";
                _2_Q.NumberFormat.NumberDecimalDigits = 2;
                _2_Q.NumberFormat.NumberDecimalSeparator = ".";
                _2_Q.NumberFormat.NumberGroupSeparator = ",";
                _2_Q.NumberFormat.NumberGroupSizes = new int[] {
                            3};
                _2_Q.NumberFormat.NumberNegativePattern = 1;
                _2_Q.NumberFormat.PercentDecimalDigits = 2;
                _2_Q.NumberFormat.PercentDecimalSeparator = ".";
                _2_Q.NumberFormat.PercentGroupSeparator = ",";
                _2_Q.NumberFormat.PercentGroupSizes = new int[] {
                            3};
                _2_Q.NumberFormat.PercentNegativePattern = 0;
                _2_Q.NumberFormat.PercentPositivePattern = 0;
                _2_Q.NumberFormat.PercentSymbol = "%";
                _2_Q.NumberFormat.PerMilleSymbol = "‰";
                _2_Q.NumberFormat.PositiveInfinitySymbol = "Infinity";
                _2_Q.NumberFormat.PositiveSign = "+";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).CellType = _2_Q;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(4, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).Border = _1_AJ;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).CellType = _2_R;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).Border = _1_AK;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).ColumnSpan = 2;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).Value = "ROE - Most Recent 12 m";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 2).Border = _1_AL;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 2).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 3).Border = _1_AM;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 3).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 3).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 4).Border = _1_AN;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 4).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 5).Border = _1_AO;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("Arial", 8.25F);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 5).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 6).Border = _1_AP;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Cells.Get(5, 6).ForeColor = System.Drawing.Color.White;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.ColumnHeader.Visible = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Default.Width = 50F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(0).Border = _1_AQ;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(0).Width = 11F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(1).Width = 66F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(2).Width = 90F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(3).Width = 60F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(4).Width = 60F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(5).Width = 60F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(6).Border = _1_AR;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Columns.Get(6).Width = 11F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DataAutoCellTypes = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DataAutoSizeColumns = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DefaultStyle.Locked = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.RestrictRows = true;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.RowHeader.Columns.Default.Resizable = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.RowHeader.Visible = false;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Default.Height = 15F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(0).Height = 19F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(1).Border = _1_AS;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(1).Height = 23F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(2).Height = 23F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(4).Height = 23F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(5).Border = _1_AT;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.Rows.Get(5).Height = 23F;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
                this.fpSpreadKeyRatiosAndMeasures_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
                // 
                // imageListHelper
                // 
                this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
                this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
                this.imageListHelper.Images.SetKeyName(0, "New.ico");
                // 
                // KeyRatiosAndMeasures
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.Controls.Add(this.panelPad);
                this.Name = "KeyRatiosAndMeasures";
                this.Size = new System.Drawing.Size(370, 143);
                ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
                this.panelPad.ResumeLayout(false);
                this.panelLeft.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.fpSpreadKeyRatiosAndMeasures)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.fpSpreadKeyRatiosAndMeasures_Sheet1)).EndInit();
                this.ResumeLayout(false);

            }

            #endregion

            #region control's service functions
        public override void SetThemesAndColorPalette()
        {
            System.Drawing.Color back = DorteRo.commonManagement.CommonFunctions.commonPalete.backColor;
            System.Drawing.Color spreadLabels = DorteRo.commonManagement.CommonFunctions.commonPalete.spreadLabelsColor;
            System.Drawing.Color spreadBodyFore = DorteRo.commonManagement.CommonFunctions.commonPalete.spreadBodyForeColor;

                                              

            if (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfReport)
            {
                back = DorteRo.commonManagement.CommonFunctions.commonReportPalete.backColor;
                spreadLabels = DorteRo.commonManagement.CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyFore = DorteRo.commonManagement.CommonFunctions.commonReportPalete.spreadBodyForeColor;
                
                }

            int i = 0;
            int j = 0;
            

 
            fpSpreadKeyRatiosAndMeasures.Sheets[0].GrayAreaBackColor = back;
                        

            for (i = 0; i < fpSpreadKeyRatiosAndMeasures.Sheets[0].RowCount; i++)
                for (j = 0; j < fpSpreadKeyRatiosAndMeasures.Sheets[0].ColumnCount; j++)
            {


                if ((i == 0) || (j ==1 )) fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[i,j].ForeColor = spreadLabels;
                else fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[i,j].ForeColor = spreadBodyFore;
                fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[i,j].BackColor = back;
            }

                       panelLeft.BackColor = back;
                       
        }

            #endregion
            #region HOLDER implementation
            public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
            {
                if (exportWriterCollector == null)
                {
                    string exportWriterFile = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                       Constants.ConstantsHolder.userRootDir,
                       action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
                    System.Text.Encoding encoder = new System.Text.ASCIIEncoding();
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    exportWriterFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(exportWriterFile), System.IO.Path.GetFileName(exportWriterFile).Replace(" ", ""));

                    using (System.IO.StreamWriter exportWriterSingle = new System.IO.StreamWriter(exportWriterFile, true, encoder))
                    {
                        AddDataToExcel(exportWriterSingle);
                    }


                    CallExcelWithExportData(exportWriterFile);
                }
                else
                    AddDataToExcel(exportWriterCollector);
            }
       

            private void AddDataToExcel(System.IO.StreamWriter exportWriter)
            {
                ExportTableDataToExcel(exportWriter, null, fpSpreadKeyRatiosAndMeasures, false, false);
            }

            public override void InitState(ActionDescription ad)
            {
            }

            private void InitRequests()
            {

                requestManagerMain = null;
                requestManagerMain = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
                requestManagerMain.mainForm = mainForm;


               System.Reflection.Assembly myAssembly = System.Reflection.Assembly.GetExecutingAssembly();
               System.IO.Stream myStream = myAssembly.GetManifestResourceStream("DorteRo.CustomViewParts.KeyRatiosAndMeasures.KeyRatiosAndMeasures.xml");
                System.Xml.XmlDocument _doc = new System.Xml.XmlDocument();
                _doc.Load(myStream);

                string strDoc = _doc.OuterXml;

                requestManagerMain.AddRequestFromXML(strDoc);

                string strDoc2 = null;

                strDoc2 = FormatLocalRawTSRequest();
                if (strDoc2 != null && strDoc2.Length > 0)
                {

                    requestManagerMain.CollectRawTSRequestFromXML(strDoc2);
                }

            }

        private string FormatLocalRawTSRequest()
        {
           string[] keys = null;
           string[] TSClientKeys = null;

            string resultStr = null;
            keys = new string[] { "707", "704" };
            TSClientKeys = new string[] { "PtoFCF", "PtoSales" };
            ContextBase currentPriceContext = context.Clone();
            
            currentPriceContext.compareCode = "NONE"; // get current price
          

            resultStr = overlaysWrapper.PrepareRawTSRequest(keys, TSClientKeys, "PtoFCF_PtoSales", currentPriceContext, null); // don't use filter       
            return resultStr;
        }

            public override void Display(ActionDescription ad)
            {
                action = ad;
                DoDisplay();
            }



            public override void RefreshByContext(bool putToHistory)
            {
                DorteRo.commonManagement.StepPerformance refreshStep = null;
                if (putToHistory)
                {
                    mainForm.executeManager.AddHistory(action, context);

                    DorteRo.commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                    refreshStep = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
                }

                DoDisplay();

                if (putToHistory)
                {
                    refreshStep.FinishStep();
                    DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
                }


            }

            public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection
                clipboardSelection)
            {
                clipboardSelection.holder = this;
                clipboardSelection.Init();
                clipboardSelection.InitView(true, false, false, false, "Table", "",
                                            "", "");
            }



            public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
                try
                {
                    FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();
                    pi.ShowColumnHeaders = false;
                    pi.ShowRowHeaders = false;
                    pi.ShowBorder = false;
                    fpSpreadKeyRatiosAndMeasures.SetPrintInfo(pi, 0);

                    fpSpreadKeyRatiosAndMeasures.OwnerPrintDraw(graphics, place, 0, 1);
                }
                catch (System.Exception)
                {
                }
            }

            public override void CopyToClipBoard()
            {
                System.IntPtr ptr = panelLeft.Handle;
                DorteRo.commonManagement.CommonFunctions.CopyToClipboard(ptr, panelLeft.Width, panelLeft.Height, true);
            }

            public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
            {
                System.IntPtr ptr = System.IntPtr.Zero;
                if (topLeft)
                {
                    ptr = panelLeft.Handle;
                }
                else
                {
                    return;
                }

                DorteRo.commonManagement.CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
            #endregion
            #region Private methods

            public override void DoDisplay()
            {
                InitRequests();
                if (requestManagerMain.RequestToWebServer(
                    DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                    context.ticker, "NONE",
                    string.Empty, "KeyRatiosAndMeasures", null) && requestManagerMain.TS_RequestToWebServer(context.ticker, "TKR", "NONE", "", "KeyRatiosAndMeasuresPtoFCF_PtoSales",
                DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly))
                {
                    FillDataByKeys();                  
                }
            }

            private void ClearSpreads()
            {
                string val = string.Empty;
                int a = 0;
                int b = 0;


                for (b = 1; b < fpSpreadKeyRatiosAndMeasures.Sheets[0].RowCount; b++)
                    for (a = 2; a < fpSpreadKeyRatiosAndMeasures.Sheets[0].ColumnCount; a++)
                    {

                        fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[b,a].Value = val;
                    }


            }




            private void FillDataByKeys()
            {
                fpSpreadKeyRatiosAndMeasures.SuspendLayout();
                fpSpreadKeyRatiosAndMeasures.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
                ClearSpreads();
                System.Data.DataRow[] resp = null;

                resp = requestManagerMain.GetResponseByKey("KeyRatiosAndMeasures", null, null, null, null);
                FillSpread(resp, fpSpreadKeyRatiosAndMeasures);
                InitDataByBaseDate();

                System.Data.DataRow[] r1 = requestManagerMain.GetResponseByKey("PtoFCF_PtoSales","PtoFCF",null,null,"V");
                System.Data.DataRow[] r1e = requestManagerMain.GetResponseByKey("PtoFCF_PtoSales", "PtoFCF", null, null, "D");
                System.Data.DataRow[] r2 = requestManagerMain.GetResponseByKey("PtoFCF_PtoSales", "PtoSales", null, null, "V");
                System.Data.DataRow[] r2e = requestManagerMain.GetResponseByKey("PtoFCF_PtoSales", "PtoSales", null, null, "D");


                int i = 0;
                double max = 0;
                double min = 0;
                double dblTmp=0;
                bool found = false;
                for (i = 0; i < r1.Length; i++)
                {
                    if (double.TryParse((string)r1[i]["value"], out dblTmp))
                    {
                        if (!found || dblTmp > max)
                        {
                            max = dblTmp;
                            found = true;
                            if (min == 0)
                                min = max;
                        }
                        if (dblTmp < min)
                            min = dblTmp;
                    }
                }
                fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[3, 4].Value = max.ToString("#0.0");
                fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[3, 5].Value = min.ToString("#0.0");

                 max = 0;
                 min = 0;
                 dblTmp = 0;
                 found = false;
                for (i = 0; i < r2.Length; i++)
                {
                    if (double.TryParse((string)r2[i]["value"], out dblTmp))
                    {
                        if (!found || dblTmp > max)
                        {
                            max = dblTmp;
                            found = true;
                            if (min == 0)
                                min = max;
                        }
                        if (dblTmp < min)
                            min = dblTmp;
                    }
                }
                fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[4, 4].Value = max.ToString("#0.0");
                fpSpreadKeyRatiosAndMeasures.Sheets[0].Cells[4, 5].Value = min.ToString("#0.0");

                fpSpreadKeyRatiosAndMeasures.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

                fpSpreadKeyRatiosAndMeasures.ResumeLayout(true);





            }

        private void InitDataByBaseDate()
        {
            try
            {
               DateTime baseDate = DateTime.Now.AddYears(-5); 
                requestManagerMain.ClearDataByBaseDate(baseDate, "PtoFCF_PtoSales", null, "tkrFakeCell");
            }
            catch (Exception exc)
            {
                System.Windows.Forms.MessageBox.Show(exc.ToString());
            }

        }

            private void FillSpread(System.Data.DataRow[] response, FarPoint.Win.Spread.FpSpread spread)
            {
                string svalue = null;
                string format = null;
                string srvFrm = null;
                int col = -1;
                int row = -1;
                string tkr = string.Empty;
                string transformKey = string.Empty;

                for (int i = 0; i < response.Length; i++)
                {

                    tkr = (string)response[i]["tkrCell"];
                    if (tkr == "") continue;


                    svalue = (string)response[i]["value"];
                    srvFrm = (string)response[i]["srvFrm"];
                    format = (string)response[i]["frm"];
                    transformKey = (string)response[i]["trnsf"];

                    if (svalue.Length == 0 || svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        format = "";
                        svalue = "N/A";
                    }
                    else
                    {
                        if (format == "" || format == null)
                        {
                            switch (srvFrm)
                            {
                                case "1":
                                    format = "#0";
                                    break;
                                case "2":
                                    format = "#0.0";
                                    break;
                                case "3":
                                    format = "";
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                            if (format == "Aw")
                            format = "";
                    }


                    row = Convert.ToInt32(tkr.Substring(1));
                    row -= 1;
                    col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkr[0]);

                    string strValue = null;

                    bool isPersent = (format.IndexOf('%') == -1);

                    if ((svalue.IndexOf("N/A") == -1))
                    {

                        if (transformKey != string.Empty)
                        {
                            strValue = Transform(row, col, svalue, transformKey);
                        }
                        else if (format.Length != 0)
                        {

                            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            {
                                if (isPersent)
                                    strValue = Convert.ToDouble(svalue).ToString(format);
                                else
                                    strValue = (Convert.ToDouble(svalue) / 100).ToString(format);
                            }
                            else
                                strValue = svalue;
                        }
                        else
                            strValue = svalue;
                    }

                    spread.Sheets[0].Cells[row, col].Value = strValue;
                }

            }


            private string Transform(int row, int col, string svalue, string transformKey)
            {
                DateTime dtFormat = DateTime.Now;

                System.Data.DataRow[] resp = null;
                double df = 0;
                string returnedStr = null;
                string tmp = null;
                switch (transformKey)
                {
                    case "FYE":
                        if (svalue.Trim().Length == 0)
                            break;
                        tmp = svalue.Substring(0, svalue.IndexOf('.'));
                        dtFormat = Convert.ToDateTime(tmp.Substring(4, 2) + "/01/" + tmp.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        returnedStr = dtFormat.ToString("MMM-yyyy");
                        break;
                    case "YYYY":
                        if (svalue.Trim().Length == 0)
                            break;
                        tmp = svalue.Substring(0, svalue.IndexOf('.'));
                        dtFormat = Convert.ToDateTime(tmp.Substring(4, 2) + "/01/" + tmp.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        returnedStr = dtFormat.ToString("yyyy");
                        break;
                    case "YYYYONLY":
                        if (svalue.Trim().Length == 0)
                            break;
                        dtFormat = Convert.ToDateTime(svalue);
                        returnedStr = "   " + dtFormat.ToString("yyyy");
                        break;
                    case "Diff":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");

                        string v2 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v2) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v2) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;
                    case "Diff1":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");

                        string v3 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v3) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v3) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;
                    case "Diff2":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                        string v4 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v4) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v4) - double.Parse(svalue);

                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    case "DiffDay":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");

                        string v5 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v5) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v5) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    case "Diff1Week":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");

                        string v6 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v6) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v6) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    case "Diff4Week":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");

                        string v7 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v7) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v7) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    case "DiffQTD":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");

                        string v8 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v8) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v8) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    case "DiffYTD":
                        resp = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");

                        string v9 = (string)resp[0]["value"];

                        if (!DorteRo.commonManagement.CommonFunctions.ValidateValue(v9) || !DorteRo.commonManagement.CommonFunctions.ValidateValue(svalue))
                            break;

                        df = double.Parse(v9) - double.Parse(svalue);
                        returnedStr = FormatDiff(resp, ref df);
                        break;

                    default:
                        returnedStr = svalue;
                        break;
                }

                if (returnedStr == null)
                    returnedStr = string.Empty;
                return returnedStr;
            }

            private static string FormatDiff(System.Data.DataRow[] response, ref double df)
            {
                string returnedStr = null;
                string frmDiff = null;

                frmDiff = (string)response[0]["frm"];
                bool isPersent = (frmDiff.IndexOf('%') == -1);
                if (frmDiff.Length != 0)
                {
                    if (!isPersent)
                    {
                        df = df / 100;
                        returnedStr = df.ToString(frmDiff);
                    }
                    else
                        returnedStr = df.ToString(frmDiff);
                }
                else
                    returnedStr = df.ToString("#.00");

                return returnedStr;
            }




            #endregion

            private void panelLeft_Resize(object sender, System.EventArgs e)
            {
                
          
                panelLeft.AutoScroll = false;
                int width = 360;
                int height = 128;
                                
                int borderPadValue = 0;
                                
                System.Drawing.Rectangle rBounds = fpSpreadKeyRatiosAndMeasures.Bounds;
                System.Drawing.Rectangle rClient = panelLeft.ClientRectangle;
                double multiplier = 1;
                double myWidth = 0;
                double myHeight = 0;
                // ok - how much does the client area need to expand?
                myHeight = (System.Convert.ToDouble(rClient.Height) - System.Convert.ToDouble(height)) /
                    System.Convert.ToDouble(height);
                myWidth = (System.Convert.ToDouble(rClient.Width) - System.Convert.ToDouble(width)) /
                    System.Convert.ToDouble(width);

                // great - now where are both values positive indicating
                // that the control needs to expand in both directions?
                if ((myHeight > 0) && (myWidth > 0))
                {
                    // ok - pick the minimum value of the two
                    // both directions need to scale the minimum based on
                    // their differences
                    multiplier = multiplier + System.Math.Min(myHeight, myWidth);
                }
                else if ((myHeight > 0) && (myWidth < 0))
                {
                    multiplier = multiplier + myWidth;
                }
                else if ((myHeight < 0) && (myWidth > 0))
                {
                    multiplier = multiplier + myHeight;
                }
                else if ((myHeight < 0) && (myWidth < 0))
                {
                    multiplier = multiplier -
                        System.Math.Max(System.Math.Abs(myHeight), System.Math.Abs(myWidth));
                }
                // no need to change the multiplier otherwise
                
                if (multiplier > 4)
                {
                    multiplier = 3.99;
                }
                else if (multiplier < 0.1)
                {
                    multiplier = 0.1;
                }
                // adjust the height and width
                width = (int)(System.Convert.ToDouble(width) * multiplier);
                height = (int)(System.Convert.ToDouble(height) * multiplier);
                if (rClient.Width < width)
                {
                    rBounds.Width = rClient.Width;
                }
                else
                {
                    rBounds.Width = width;
                }
                if (rClient.Height < height)
                {
                    rBounds.Height = rClient.Height;
                }
                else
                {
                    rBounds.Height = height;
                }
                // set the location of the control
                fpSpreadKeyRatiosAndMeasures.Bounds = rBounds;
                
                fpSpreadKeyRatiosAndMeasures.AllowUserZoom = true;
                fpSpreadKeyRatiosAndMeasures.ZoomFactor = (float)multiplier;
                fpSpreadKeyRatiosAndMeasures.AllowUserZoom = false;

                this.fpSpreadKeyRatiosAndMeasures.Left =
                 ((rClient.Width - fpSpreadKeyRatiosAndMeasures.Width) / 2) + borderPadValue;
                this.fpSpreadKeyRatiosAndMeasures.Top =
                 ((rClient.Height - fpSpreadKeyRatiosAndMeasures.Height) / 2) + borderPadValue;
            }

        }
    
}
