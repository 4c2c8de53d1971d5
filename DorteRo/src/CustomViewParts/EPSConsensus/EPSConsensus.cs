/*
 * Shows a fixed 4-row, 6-column sheet of EPS consensus figures for the ticker in the current
 * context, along with differences against matching PriceEPS figures. Display and RefreshByContext
 * both go through DoDisplay. DoDisplay rebuilds requestManagerMain from the embedded request XML
 * and sends the request; only on success does it clear the value cells and fill them from response
 * rows that each name their target cell. FillSpread formats each value from its format codes or
 * hands it to Transform, which reads more PriceEPS rows from the same request manager, so the
 * request must finish before either runs. Resizing panelLeft rescales the sheet by zoom and
 * centres it, and export, printing and clipboard copying all work from the same spread or its
 * panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win;
using FarPoint.Win.Spread;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

using ZBaseWrapper;

namespace DorteRo.CustomViewParts.EPSConsensus
{
    /// <summary>
    /// EPSConsensus summary description.
    /// </summary>
    public class EPSConsensus : BaseHolderControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitRequests replaces this on every display. FillSpread and Transform both read
        /// responses from it, so it must be rebuilt and its request sent before they run.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;

        /// <summary>
        /// These are the system vertical scrollbar width and horizontal scrollbar height.
        /// </summary>
        private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);

        /// <summary>
        /// 92 is the designed height of the control, and 15 is the default row height.
        /// </summary>
        private double startH = 92;
        private double startRowH = 15;

        /// <summary>
        /// panelPad fills the control and holds panelLeft, which holds the spread. panelLeft's
        /// Resize event drives the zoom and centring in panelLeft_Resize.
        /// </summary>
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        /// <summary>
        /// Only sheet 0 is ever used. The designer code fixes its layout at 4 rows by 6 columns,
        /// and the cell keys in the response rows address positions in that grid.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadEPSConsensus;
        private FarPoint.Win.Spread.SheetView fpSpreadEPSConsensus_Sheet1;

        /// <summary>
        /// The designer code must run first, because SetThemesAndColorPalette writes colours into
        /// the sheet cells it creates. No data is requested here; cells get values only when
        /// Display or RefreshByContext runs DoDisplay.
        /// </summary>
        public EPSConsensus()
        {
            InitializeComponent();

            canBeResized = false;
            canBeEdited = false;
            InitState(null);
            SetThemesAndColorPalette();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the image list, so disposing it releases that list. Controls added
            // to Controls are disposed by the base class.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the sheet used everywhere else. Row 0 holds the title, rows 1–3 carry captions in
        /// column 1 spanning two columns, and cells (2,2) and (2,5) get a "#.00" en-US number type.
        /// The row heights and column widths set here are the ones panelLeft_Resize sums to find
        /// its base size.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPSConsensus));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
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
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder26 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder27 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder28 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadEPSConsensus = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadEPSConsensus_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSConsensus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSConsensus_Sheet1)).BeginInit();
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
            this.panelPad.Size = new System.Drawing.Size(317, 92);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadEPSConsensus);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(317, 92);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadEPSConsensus
            // 
            this.fpSpreadEPSConsensus.About = "2.5.2010.2005";
            this.fpSpreadEPSConsensus.AccessibleDescription = "fpSpreadEPSConsensus, Sheet1, Row 0, Column 0, ";
            this.fpSpreadEPSConsensus.AllowUserZoom = false;
            this.fpSpreadEPSConsensus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadEPSConsensus.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEPSConsensus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadEPSConsensus.HorizontalScrollBarHeight = 13;
            this.fpSpreadEPSConsensus.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEPSConsensus.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadEPSConsensus.Name = "fpSpreadEPSConsensus";
            this.fpSpreadEPSConsensus.RetainSelectionBlock = false;
            this.fpSpreadEPSConsensus.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEPSConsensus.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadEPSConsensus.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadEPSConsensus_Sheet1});
            this.fpSpreadEPSConsensus.Size = new System.Drawing.Size(317, 92);
            this.fpSpreadEPSConsensus.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadEPSConsensus.TextTipAppearance = tipAppearance1;
            this.fpSpreadEPSConsensus.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEPSConsensus.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadEPSConsensus_Sheet1
            // 
            this.fpSpreadEPSConsensus_Sheet1.Reset();
            this.fpSpreadEPSConsensus_Sheet1.SheetName = "Sheet1";
            this.fpSpreadEPSConsensus_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadEPSConsensus_Sheet1.ColumnCount = 6;
            this.fpSpreadEPSConsensus_Sheet1.RowCount = 4;
            this.fpSpreadEPSConsensus_Sheet1.AutoCalculation = false;
            this.fpSpreadEPSConsensus_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).Value = "Dorvera EPS Consensus";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 3).Border = complexBorder4;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 4).Border = complexBorder5;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(0, 5).Border = complexBorder6;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).Border = complexBorder7;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).Border = complexBorder8;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).CellType = generalCellType2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).Value = "Q(1) Consensus Estimate";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).Border = complexBorder9;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).CellType = generalCellType3;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).Border = complexBorder10;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).CellType = generalCellType4;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).Border = complexBorder11;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).CellType = generalCellType5;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).Border = complexBorder12;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).CellType = generalCellType6;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).Border = complexBorder13;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).CellType = generalCellType7;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).Locked = true;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).Value = "   Intraday";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).Border = complexBorder14;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).CellType = generalCellType8;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).Value = "F(1) Consensus Estimate";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).Border = complexBorder15;
            generalCellType9.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
            generalCellType9.FormatString = "#.00";
            generalCellType9.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType9.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType9.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType9.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType9.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType9.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType9.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType9.NumberFormat.CurrencySymbol = "$";
            generalCellType9.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType9.NumberFormat.NaNSymbol = "NaN";
            generalCellType9.NumberFormat.NativeDigits = new string[] {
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
            generalCellType9.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType9.NumberFormat.NegativeSign = "-";
            generalCellType9.NumberFormat.NumberDecimalDigits = 2;
            generalCellType9.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType9.NumberFormat.NumberGroupSeparator = ",";
            generalCellType9.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType9.NumberFormat.NumberNegativePattern = 1;
            generalCellType9.NumberFormat.PercentDecimalDigits = 2;
            generalCellType9.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType9.NumberFormat.PercentGroupSeparator = ",";
            generalCellType9.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType9.NumberFormat.PercentNegativePattern = 0;
            generalCellType9.NumberFormat.PercentPositivePattern = 0;
            generalCellType9.NumberFormat.PercentSymbol = "%";
            generalCellType9.NumberFormat.PerMilleSymbol = "‰";
            generalCellType9.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType9.NumberFormat.PositiveSign = "+";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).CellType = generalCellType9;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 3).Border = complexBorder16;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 4).Border = complexBorder17;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).Border = complexBorder18;
            generalCellType10.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
            generalCellType10.FormatString = "#.00";
            generalCellType10.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType10.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType10.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType10.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType10.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
            generalCellType10.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType10.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType10.NumberFormat.CurrencySymbol = "$";
            generalCellType10.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType10.NumberFormat.NaNSymbol = "NaN";
            generalCellType10.NumberFormat.NativeDigits = new string[] {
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
            generalCellType10.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType10.NumberFormat.NegativeSign = "-";
            generalCellType10.NumberFormat.NumberDecimalDigits = 2;
            generalCellType10.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType10.NumberFormat.NumberGroupSeparator = ",";
            generalCellType10.NumberFormat.NumberGroupSizes = new int[] {
        3};
            generalCellType10.NumberFormat.NumberNegativePattern = 1;
            generalCellType10.NumberFormat.PercentDecimalDigits = 2;
            generalCellType10.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType10.NumberFormat.PercentGroupSeparator = ",";
            generalCellType10.NumberFormat.PercentGroupSizes = new int[] {
        3};
            generalCellType10.NumberFormat.PercentNegativePattern = 0;
            generalCellType10.NumberFormat.PercentPositivePattern = 0;
            generalCellType10.NumberFormat.PercentSymbol = "%";
            generalCellType10.NumberFormat.PerMilleSymbol = "‰";
            generalCellType10.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType10.NumberFormat.PositiveSign = "+";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).CellType = generalCellType10;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).Border = complexBorder19;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).CellType = generalCellType11;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).Border = complexBorder20;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).ColumnSpan = 2;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).Value = "F(2) Consensus Estimate ";
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 2).Border = complexBorder21;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 3).Border = complexBorder22;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 4).Border = complexBorder23;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 5).Border = complexBorder24;
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSConsensus_Sheet1.ColumnHeader.Visible = false;
            ((FarPoint.Win.Spread.Column)(this.fpSpreadEPSConsensus_Sheet1.Columns.Default)).Width = 50F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(0).Border = complexBorder25;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(1).Width = 66F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(2).Width = 90F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(3).Width = 60F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(4).Width = 60F;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(5).Border = complexBorder26;
            this.fpSpreadEPSConsensus_Sheet1.Columns.Get(5).Width = 11F;
            this.fpSpreadEPSConsensus_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadEPSConsensus_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadEPSConsensus_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadEPSConsensus_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadEPSConsensus_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSConsensus_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEPSConsensus_Sheet1.RestrictRows = true;
            ((FarPoint.Win.Spread.Column)(this.fpSpreadEPSConsensus_Sheet1.RowHeader.Columns.Default)).Resizable = false;
            this.fpSpreadEPSConsensus_Sheet1.RowHeader.Visible = false;
            ((FarPoint.Win.Spread.Row)(this.fpSpreadEPSConsensus_Sheet1.Rows.Default)).Height = 15F;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(0).Height = 21F;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(1).Border = complexBorder27;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(1).Height = 23F;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(2).Height = 23F;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(3).Border = complexBorder28;
            this.fpSpreadEPSConsensus_Sheet1.Rows.Get(3).Height = 23F;
            this.fpSpreadEPSConsensus_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadEPSConsensus_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEPSConsensus_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // EPSConsensus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "EPSConsensus";
            this.Size = new System.Drawing.Size(317, 92);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSConsensus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSConsensus_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Overwrites the fore and back colour of every cell, so the per-cell yellow and white set
        /// by the designer code are replaced by palette colours. Calling it again after a palette
        /// change repaints the whole sheet.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color backLM = CommonFunctions.commonPalete.backColor;
            Color LabelCLR = CommonFunctions.commonPalete.spreadLabelsColor;
            Color baseCLR = CommonFunctions.commonPalete.spreadBodyForeColor;

            // When the control is part of a report, the report palette replaces the screen
            // palette.
            if (whoI == whoIam.partOfReport)
            {
                backLM = CommonFunctions.commonReportPalete.backColor;
                LabelCLR = CommonFunctions.commonReportPalete.spreadLabelsColor;
                baseCLR = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            // This colours the area past the last row and column, which shows whenever the spread
            // is larger than its cells.
            this.fpSpreadEPSConsensus.Sheets[0].GrayAreaBackColor = backLM;
            for (i = 0; i < this.fpSpreadEPSConsensus.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < this.fpSpreadEPSConsensus.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 (title) and column 1 (row captions) take the label colour; every other
                    // cell takes the body colour.
                    if (i == 0 || j == 1)
                    {
                        this.fpSpreadEPSConsensus.Sheets[0].Cells[i, j].ForeColor = LabelCLR;
                    }
                    else
                    {
                        this.fpSpreadEPSConsensus.Sheets[0].Cells[i, j].ForeColor = baseCLR;
                    }
                    this.fpSpreadEPSConsensus.Sheets[0].Cells[i, j].BackColor = backLM;
                }
            }

            // The spread is centred inside panelLeft, so matching the panel to the sheet
            // background makes the margins blend in.
            panelLeft.BackColor = backLM;
        }

        public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
        {
            // With no collector, a standalone CSV is written under the user's Temp folder and then
            // opened in Excel. Ticks keeps file names distinct, and spaces are removed from the
            // path. The writer is ASCII, so non-ASCII characters become '?'. The file is closed
            // before Excel is called.
            if (exportWriterCollector == null)
            {
                string path = ConstantsHolder.userRootDir + "\\Temp\\exportDataToExcel_" + this.action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + System.DateTime.Now.Ticks.ToString() + ".csv";
                System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // Spaces are removed only from the file-name part; any spaces in the directory
                // part stay.
                path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", ""));
                // The writer opens in append mode, so an existing file with the same name would be
                // extended rather than replaced.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(path, true, encoding))
                {
                    AddDataToExcel(file);
                }
                CallExcelWithExportData(path);
            }
            else
            {
                // With a collector, rows are appended to the caller's writer, and the caller keeps
                // ownership of it.
                AddDataToExcel(exportWriterCollector);
            }
        }
        /// <summary>
        /// Both export paths share this method, so the CSV content is the same whether it is
        /// written standalone or into a caller's writer.
        /// </summary>
        private void AddDataToExcel(System.IO.StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, this.fpSpreadEPSConsensus, false, false);
        }

        /// <summary>
        /// Nothing is prepared here, so the constructor's call with null has no effect and all
        /// loading is left to DoDisplay.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
        }
        private void InitRequests()
        {
            requestManagerMain = null;
            requestManagerMain = new KeyStatsCommonRequest();
            // mainForm is copied onto the new manager before any request is added or sent.
            requestManagerMain.mainForm = this.mainForm;
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            // The resource name must match the namespace and file name of the embedded request
            // XML.
            Stream xmlStream = thisAssembly.GetManifestResourceStream("DorteRo.CustomViewParts.EPSConsensus.EPSConsensus.xml");
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(xmlStream);
            // The loaded document is serialised back to text because AddRequestFromXML takes the
            // request definitions as a string.
            string docByRequests = xDoc.OuterXml;
            requestManagerMain.AddRequestFromXML(docByRequests);
        }

        public override void Display(ActionDescription ad)
        {
            // action must be stored before displaying, because history entries and the export file
            // name read it later.
            action = ad;
            DoDisplay();
        }
        public override void RefreshByContext(bool putToHistory)
        {
            DorteRo.commonManagement.StepPerformance stepPerformance = null;
            // History and performance steps are recorded only when putToHistory is true.
            // stepPerformance is null otherwise, so finishing it is guarded by the same flag.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            // The display runs whether or not history is recorded.
            DoDisplay();

            if (putToHistory)
            {
                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }
        /// <summary>
        /// The corner flags do not affect the output. Any exception raised while printing is caught
        /// and nothing is reported, so a failed print simply draws nothing.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                PrintInfo pi = new PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                // Prints at the current on-screen zoom, using sheet 0, page 1, with no headers or
                // border.
                pi.ZoomFactor = this.fpSpreadEPSConsensus.ZoomFactor;
                // The print settings are applied to sheet index 0 before drawing.
                fpSpreadEPSConsensus.SetPrintInfo(pi, 0);
                fpSpreadEPSConsensus.OwnerPrintDraw(graphics, place, 0, 1);

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// The panel, not the spread, is passed, so the given width and height include the margins
        /// around the centred spread.
        /// </summary>
        public override void CopyToClipBoard()
        {
            IntPtr iptr = this.panelLeft.Handle;
            DorteRo.commonManagement.CommonFunctions.CopyToClipboard(iptr, this.panelLeft.Width, this.panelLeft.Height, true);
        }
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr iptr = System.IntPtr.Zero;
            // Only the top-left flag copies anything; the other corners are ignored.
            if (topLeft)
            {
                iptr = this.panelLeft.Handle;
                DorteRo.commonManagement.CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }
        /// <summary>
        /// Each display builds a fresh request manager and asks the server again. Cells are
        /// refilled only when the request succeeds; otherwise the previous values stay on screen.
        /// </summary>
        public override void DoDisplay()
        {
            InitRequests();
            // The "EPSConsensus" name passed here is also the key that FillDataByKeys passes to
            // GetResponseByKey.
            if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.context.ticker, "NONE", string.Empty, "EPSConsensus", null))
            {
                FillDataByKeys();
            }
        }

        /// <summary>
        /// Starts at row 1 and column 2, so the title row and the caption columns 0–1 are kept.
        /// </summary>
        private void ClearSpreads()
        {
            // Cells are set to an empty string rather than null.
            string spreadValue = string.Empty;
            int col = 0;
            int row = 0;

            for (row = 1; row < this.fpSpreadEPSConsensus.Sheets[0].RowCount; row++)
            {
                for (col = 2; col < this.fpSpreadEPSConsensus.Sheets[0].ColumnCount; col++)
                {
                    this.fpSpreadEPSConsensus.Sheets[0].Cells[row, col].Value = spreadValue;
                }
            }
        }
        /// <summary>
        /// The sheet is editable only while values are written, and is read-only afterwards.
        /// </summary>
        private void FillDataByKeys()
        {
            this.fpSpreadEPSConsensus.SuspendLayout();
            this.fpSpreadEPSConsensus.Sheets[0].OperationMode = OperationMode.Normal;
            // Clearing first means a cell that gets no response row this time shows empty instead
            // of a stale value.
            ClearSpreads();

            // Each returned row carries the string columns tkrCell, value, srvFrm, frm and trnsf,
            // which FillSpread reads.
            DataRow[] response = requestManagerMain.GetResponseByKey("EPSConsensus", null, null, null, null);
            FillSpread(response, fpSpreadEPSConsensus);

            this.fpSpreadEPSConsensus.Sheets[0].OperationMode = OperationMode.ReadOnly;
            this.fpSpreadEPSConsensus.ResumeLayout(true);
        }
        /// <summary>
        /// For each row, a transform key takes precedence over any format. A numeric format is
        /// applied only when ValidateValue accepts the value; otherwise the raw text is shown.
        /// </summary>
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            string data = null;
            string format = null;
            string serverFormat = null;
            int row = -1;
            int col = -1;
            string nameCell = string.Empty;
            string transformKey = string.Empty;
            for (int idx = 0; idx < response.Length; idx++)
            {
                nameCell = (string)response[idx]["tkrCell"];
                // Response rows without a target cell are ignored.
                if (nameCell == "") continue;
                data = (string)response[idx]["value"];
                serverFormat = (string)response[idx]["srvFrm"];
                format = (string)response[idx]["frm"];
                transformKey = (string)response[idx]["trnsf"];
                // Empty values, or values containing "ERROR" in any case, become "N/A". They then
                // skip all formatting, so result stays null and the cell is left empty.
                if (data.Length == 0 || data.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    format = "";
                    data = "N/A";
                }
                else
                {
                    // When no display format is given, the server format code picks one: "1" gives
                    // "#0", "2" gives "#0.0", and "3" leaves the text raw.
                    if (format == "" || format == null)
                    {
                        // A server code other than "1", "2" or "3" leaves format as it was.
                        switch (serverFormat)
                        {
                            case "1": format = "#0";
                                break;
                            case "2": format = "#0.0";
                                break;
                            case "3": format = "";
                                break;
                        }
                    }
                    else if (format == "Aw")
                    {
                        format = "";
                    }
                }
                // The cell key is a letter plus a 1-based number, for example "C2". The digits
                // give the sheet row (2 - 1 = 1) and the letter gives the sheet column (C = 2), so
                // the value goes to Cells[1, 2]. The names col and row are used the other way
                // round from the sheet.
                col = Convert.ToInt32(nameCell.Substring(1));
                col--;
                // A lowercase or non-letter first character gives -1 here.
                row = (int)"ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(nameCell[0]);
                string result = null;
                // A '%' in the format matters because .NET's percent specifier multiplies by 100,
                // so the value is divided by 100 first. For example, data "12.5" with "#0.0%"
                // becomes 0.125 and shows "12.5%".
                bool isPercentString = (format.IndexOf('%') != -1 ? true : false);
                // A server value that itself contains "N/A" is treated the same way as an error,
                // and its cell is left empty.
                if (data.IndexOf("N/A") == -1)
                {
                    if (transformKey != string.Empty)
                    {
                        // some data should be transformed before to display
                        result = Transform(col, row, data, transformKey);
                    }
                    else if (format.Length != 0)
                    {
                        if (CommonFunctions.ValidateValue(data))
                        {
                            if (!isPercentString)
                            {
                                // For example, "3.14159" with server code "2" gets "#0.0" and
                                // shows "3.1".
                                result = Convert.ToDouble(data).ToString(format);
                            }
                            else
                            {
                                result = (Convert.ToDouble(data) / 100.0).ToString(format);
                            }

                        }
                        else
                        { result = data; }

                    }
                    else
                    {
                        result = data;
                    }
                }
                // Every value written here is a string or null, so the sheet receives text that is
                // already formatted.
                spread.Sheets[0].Cells[col, row].Value = result;
            }
        }

        /// <summary>
        /// This method returns an empty string, never null. The date keys expect text shaped like
        /// yyyyMM followed by '.', for example "201206.0".
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            System.DateTime dt = System.DateTime.Now;
            DataRow[] response = null;
            double dataValue = 0;
            string result = null;
            string datePart = null;
            switch (transformKey)
            {
                case "FYE":
                    if (svalue.Trim().Length == 0) break;
                    datePart = svalue.Substring(0, svalue.IndexOf('.'));
                    // The date string is built month first, "06/01/2012", and parsed with the
                    // invariant culture. "FYE" then shows "Jun-2012" and "YYYY" shows "2012".
                    dt = Convert.ToDateTime(datePart.Substring(4, 2) + "/01/" + datePart.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                    result = dt.ToString("MMM-yyyy");
                    break;
                case "YYYY":
                    if (svalue.Trim().Length == 0) break;
                    datePart = svalue.Substring(0, svalue.IndexOf('.'));
                    dt = Convert.ToDateTime(datePart.Substring(4, 2) + "/01/" + datePart.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                    result = dt.ToString("yyyy");
                    break;
                case "YYYYONLY":
                    if (svalue.Trim().Length == 0) break;
                    // Unlike the two keys above, this parses with the current culture and needs no
                    // '.' in the text.
                    dt = Convert.ToDateTime(svalue);
                    // The year is prefixed with three spaces, the same indent as the "   Intraday"
                    // caption.
                    result = "   " + dt.ToString("yyyy");
                    break;
                // Each Diff key subtracts the shown estimate from the matching PriceEPS value, and
                // reads only the first row of that response. For example, 2.50 - 2.30 = 0.20.
                case "Diff":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                    string rawData = (string)response[0]["value"];
                    // If either value fails ValidateValue, result stays null and the cell ends up
                    // empty.
                    if (!CommonFunctions.ValidateValue(rawData) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData) - double.Parse(svalue);
                    // The format comes from the PriceEPS row, not from the consensus row being
                    // displayed.
                    result = FormatDiff(response, ref dataValue);
                    break;
                // The remaining Diff keys differ only in which PriceEPS entry they read: Year1V,
                // Year2V, ChgIntraDay, Chg1Week, Chg4Week, ChgQTD and ChgYTD.
                case "Diff1":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                    string rawData1 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData1) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData1) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "Diff2":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                    string rawData2 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData2) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData2) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "DiffDay":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                    string rawData3 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData3) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData3) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "Diff1Week":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                    string rawData4 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData4) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData4) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "Diff4Week":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                    string rawData5 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData5) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData5) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "DiffQTD":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                    string rawData6 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData6) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData6) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                case "DiffYTD":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                    string rawData7 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(rawData7) || !CommonFunctions.ValidateValue(svalue))
                    { break; }
                    dataValue = double.Parse(rawData7) - double.Parse(svalue);
                    result = FormatDiff(response, ref dataValue);
                    break;
                default:
                    // An unknown transform key passes the value through unchanged.
                    result = svalue;
                    break;
            }
            return result == null?string.Empty:result;
        }

        /// <summary>
        /// Only an empty format or a format containing '%' produces text. Any other non-empty
        /// format returns null, which Transform turns into an empty cell. With an empty format,
        /// "#.00" shows 0.2 as ".20" and -0.2 as "-.20", with no leading zero.
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double del)
        {
            string result = null;
            string format = null;
            format = (string)response[0]["frm"];
            bool isPercentString = (format.IndexOf('%') != -1 ? true : false);
            if (format.Length != 0)
            {
                if (isPercentString)
                {
                    // Because del is passed by ref, the divided value is also written back to the
                    // caller's variable. For example, 20 with "#0.0%" becomes 0.2 and shows
                    // "20.0%".
                    del = del / 100.0;
                    result = del.ToString(format);
                }
                else
                {
                    result = del.ToString(format);
                }
            }
            else
            {
                result = del.ToString("#.00");
            }
            return result;
        }

        /// <summary>
        /// This scales the table to fit the panel by zooming rather than by resizing columns. The
        /// base width is the sum of the column widths plus 5: 11+66+90+60+60+11+5 = 303. The base
        /// height is the sum of the 4 row heights: 21+23+23+23 = 90.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            int W = 0;
            int H = 0;
            int c = 0;

            for (c = 0; c < this.fpSpreadEPSConsensus.Sheets[0].ColumnCount; c++)
            {
                // Each width is truncated to an int before it is added.
                W += (int)this.fpSpreadEPSConsensus.Sheets[0].Columns[c].Width;
            }
            W += 5;  //left corner

            for (c = 0; c < this.fpSpreadEPSConsensus.Sheets[0].RowCount; c++)
            {
                H += (int)this.fpSpreadEPSConsensus.Sheets[0].Rows[c].Height;
            }

            // Rectangle is a struct, so rInner is a copy; the spread changes only when it is
            // assigned back to Bounds below.
            Rectangle rInner = this.fpSpreadEPSConsensus.Bounds;
            Rectangle rOuter = this.panelLeft.ClientRectangle;

            double factor = 1;

            double fH = 0;
            double fW = 0;
            // Growth ratios are measured against the designed height of 92 and the base width. If
            // the table grows both ways, the smaller ratio is used. If it shrinks in either
            // direction, the shrinking ratio wins. When a ratio is exactly 0, no branch applies
            // and the factor stays 1. For example, a 606×184 panel gives fW = fH = 1, so factor =
            // 2.
            fH = (rOuter.Height - startH) / startH;
            // fW is measured against W, which includes the extra 5, while fH uses the designed
            // height of 92 rather than the summed 90.
            fW = (rOuter.Width - W) / (double)W;

            if (fH > 0 && fW > 0)
                factor += Math.Min(fH, fW);
            else if (fH > 0 && fW < 0)
                factor += fW;
            else if (fH < 0 && fW > 0)
                factor += fH;
            else if (fH < 0 && fW < 0)
                factor -= Math.Max(Math.Abs(fH), Math.Abs(fW));

            // The zoom is kept within 0.1 to 3.99.
            if (factor > 4)
                factor = 3.99;
            else if (factor < 0.1)
                factor = 0.1;


            // For a 250×60 panel, fH ≈ -0.348 and fW ≈ -0.175. Both are negative, so factor ≈
            // 0.652 and the scaled size is 197×58.
            W = (int)(W * factor);
            H = (int)(H * factor);

            // The spread is never made larger than the panel, so the centring offsets below are
            // never negative.
            if (rOuter.Width < W)
            {
                rInner.Width = rOuter.Width;
            }
            else
            {
                rInner.Width = W;
            }

            if (rOuter.Height < H)
            {
                rInner.Height = rOuter.Height;
            }
            else
            {
                rInner.Height = H;
            }

            this.fpSpreadEPSConsensus.Bounds = rInner;
            // User zoom is switched on only around the assignment and left off afterwards, so the
            // user cannot change the computed factor.
            this.fpSpreadEPSConsensus.AllowUserZoom = true;
            // The zoom is applied as a float, and the sheet is drawn at this scale inside the
            // bounds set above.
            this.fpSpreadEPSConsensus.ZoomFactor = (float)factor;
            this.fpSpreadEPSConsensus.AllowUserZoom = false;

            // Integer division centres the spread. A 606×184 panel with a 606×180 spread gives
            // Left 0 and Top 2.
            this.fpSpreadEPSConsensus.Left = (rOuter.Width - this.fpSpreadEPSConsensus.Width) / 2;
            this.fpSpreadEPSConsensus.Top = (rOuter.Height - this.fpSpreadEPSConsensus.Height) / 2;
        }
    }
}
