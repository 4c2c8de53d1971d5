/*
 * Shows a ticker's dividend figures in a 3-row by 6-column FarPoint spread that sits inside a user
 * control derived from BaseHolderControl. Display stores the action and calls DoDisplay, which
 * builds a new KeyStatsCommonRequest from an embedded XML definition and sends a request for the
 * context ticker. On success, FillDataByKeys writes each response row into the sheet cell named by
 * its "tkrCell" address, formatting or transforming the value first. The Diff transforms read a
 * second key, PriceEPS, from the same request manager, so InitRequests has to run before any fill.
 * Resizing panelLeft recomputes a zoom factor that scales and centres the spread, and printing and
 * clipboard copies reuse that zoom and that panel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;

using ZBaseWrapper;

using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;


namespace DorteRo.CustomViewParts.Dividends
{
    /// <summary>
    /// Summary description for Dividends.
    /// </summary>
    public class Dividends : BaseHolderControl
    {

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the request definitions and the responses of the most recent request. InitRequests
        /// replaces it on each DoDisplay. FillDataByKeys and the Diff branches of Transform both
        /// read their rows from it, so they always see the latest response.
        /// </summary>
        private KeyStatsCommonRequest requestManagerMain;

        /// <summary>
        /// Outer host docked to the control. It contains panelLeft, which in turn contains the
        /// spread.
        /// </summary>
        private Panel panelPad;
        private ImageList imageListHelper;
        /// <summary>
        /// Its Resize event drives the zoom and centring in panelLeft_Resize. Its size is also what
        /// the clipboard copies capture.
        /// </summary>
        private Panel panelLeft;
        private FpSpread fpSpreadDividends;
        /// <summary>
        /// The spread's only sheet. The rest of the code reaches it as Sheets[0].
        /// </summary>
        private SheetView fpSpreadDividends_Sheet1;

        /// <summary>
        /// System scroll-bar sizes in pixels, read once through GetSystemMetrics when each instance
        /// is created.
        /// </summary>
        private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics((int)PlatformInvokeUSER32.SystemMetric.SM_CXVSCROLL);
        private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics((int)PlatformInvokeUSER32.SystemMetric.SM_CYHSCROLL);

        /// <summary>
        /// Base height the zoom is measured against. It matches the control's designed height of
        /// 69.
        /// </summary>
        private double startH = 69.0;
        /// <summary>
        /// Base row height. It equals the designer's default row height of 15.
        /// </summary>
        private double startRowH = 15;

        /// <summary>
        /// Fields such as VScrollWidth are initialised before this constructor body runs.
        /// InitializeComponent must run first, because the later calls touch the spread and
        /// panelLeft it creates.
        /// </summary>
        public Dividends()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The panel is fixed-size and read-only. Colours are applied after InitializeComponent
            // so the theme overrides the designer colours.
            canBeResized = false;
            canBeEdited = false;
            // The InitState override below has an empty body, so the null argument is not read
            // here.
            InitState(null);
            SetThemesAndColorPalette();

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns imageListHelper, because the list is created with this.components.
            // Disposing the container therefore releases the image list as well.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

            }
            // Runs whether disposing is true or false, so the base class always gets its own
            // cleanup.
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Builds the nesting Dividends &gt; panelPad &gt; panelLeft &gt; fpSpreadDividends, each
        /// sized 325x69 and docked to fill. It also sets up a 3-row by 6-column sheet. Row 0
        /// carries the "Dividends" title in column 1. Rows 1 and 2 carry labels that start in
        /// column 1 and span two columns, so the figures sit in columns 3 to 5. Columns 0 and 5 are
        /// 11 wide and carry the edge borders. Headers, scroll bars, split boxes, selection blocks
        /// and user zoom are all switched off, and panelLeft.Resize is wired to panelLeft_Resize.
        /// The reference style is R1C1 while cells are loaded and A1 afterwards. The base class's
        /// dataSetLayout, SplitersPosition and dataTablePresentation are bracketed with BeginInit
        /// and EndInit here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dividends));
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadDividends = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadDividends_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDividends)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDividends_Sheet1)).BeginInit();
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
            this.panelPad.Size = new System.Drawing.Size(325, 69);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadDividends);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(325, 69);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadDividends
            // 
            this.fpSpreadDividends.About = "2.5.2010.2005";
            this.fpSpreadDividends.AccessibleDescription = "fpSpreadDividends, Sheet1, Row 0, Column 0, ";
            this.fpSpreadDividends.AllowUserZoom = false;
            this.fpSpreadDividends.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadDividends.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadDividends.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadDividends.HorizontalScrollBarHeight = 13;
            this.fpSpreadDividends.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadDividends.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadDividends.Name = "fpSpreadDividends";
            this.fpSpreadDividends.RetainSelectionBlock = false;
            this.fpSpreadDividends.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadDividends.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadDividends.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadDividends_Sheet1});
            this.fpSpreadDividends.Size = new System.Drawing.Size(325, 69);
            this.fpSpreadDividends.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadDividends.TextTipAppearance = tipAppearance1;
            this.fpSpreadDividends.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadDividends.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadDividends_Sheet1
            // 
            this.fpSpreadDividends_Sheet1.Reset();
            this.fpSpreadDividends_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadDividends_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadDividends_Sheet1.ColumnCount = 6;
            this.fpSpreadDividends_Sheet1.RowCount = 3;
            this.fpSpreadDividends_Sheet1.AutoCalculation = false;
            this.fpSpreadDividends_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).Border = complexBorder3;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).Value = "Dividends";
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 3).Border = complexBorder4;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).Border = complexBorder5;
            textCellType1.WordWrap = true;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).CellType = textCellType1;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(0, 5).Border = complexBorder6;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).Border = complexBorder7;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).Border = complexBorder8;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).CellType = generalCellType2;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).Value = "Indicated Annual Dividend";
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).Border = complexBorder9;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).CellType = generalCellType3;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).Border = complexBorder10;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).CellType = generalCellType4;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).Border = complexBorder11;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).CellType = generalCellType5;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).Border = complexBorder12;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).CellType = generalCellType6;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).Border = complexBorder13;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).CellType = generalCellType7;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).Border = complexBorder15;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).Value = "Annual Cash Div./Share";
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 2).Border = complexBorder16;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 3).Border = complexBorder17;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 4).Border = complexBorder18;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 5).Border = complexBorder19;
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadDividends_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadDividends_Sheet1.Columns.Default.Width = 50F;
            this.fpSpreadDividends_Sheet1.Columns.Get(0).Border = complexBorder20;
            this.fpSpreadDividends_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadDividends_Sheet1.Columns.Get(1).Width = 66F;
            this.fpSpreadDividends_Sheet1.Columns.Get(2).Width = 90F;
            this.fpSpreadDividends_Sheet1.Columns.Get(3).Width = 60F;
            this.fpSpreadDividends_Sheet1.Columns.Get(4).Width = 60F;
            this.fpSpreadDividends_Sheet1.Columns.Get(5).Border = complexBorder21;
            this.fpSpreadDividends_Sheet1.Columns.Get(5).Width = 11F;
            this.fpSpreadDividends_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadDividends_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadDividends_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadDividends_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadDividends_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadDividends_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadDividends_Sheet1.RestrictRows = true;
            this.fpSpreadDividends_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadDividends_Sheet1.RowHeader.Visible = false;
            this.fpSpreadDividends_Sheet1.Rows.Default.Height = 15F;
            this.fpSpreadDividends_Sheet1.Rows.Get(0).Height = 21F;
            this.fpSpreadDividends_Sheet1.Rows.Get(1).Border = complexBorder22;
            this.fpSpreadDividends_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadDividends_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadDividends_Sheet1.Rows.Get(1).Height = 23F;
            this.fpSpreadDividends_Sheet1.Rows.Get(2).Border = complexBorder23;
            this.fpSpreadDividends_Sheet1.Rows.Get(2).Height = 23F;
            this.fpSpreadDividends_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadDividends_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadDividends_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // Dividends
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "Dividends";
            this.Size = new System.Drawing.Size(325, 69);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDividends)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDividends_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Runs from the constructor and overrides every per-cell colour the designer set,
        /// including the yellow and white fore colours. A later change to whoI takes effect only if
        /// this method is called again.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // Defaults to the screen palette. The report branch below replaces all three colours
            // together.
            Color backContol = CommonFunctions.commonPalete.backColor;

            Color contolLabelColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color contolEditColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            // Report output uses the report palette instead of the screen palette.
            if (whoI == whoIam.partOfReport)
            {
                backContol = CommonFunctions.commonReportPalete.backColor;
                contolLabelColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                contolEditColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            // rr and cc are declared outside the loops, but only the loops use them.
            int rr = 0;
            int cc = 0;

            // The gray area is the space beyond the last row and column. Giving it the same back
            // colour keeps the zoomed-out sheet from showing a second colour around the cells.
            fpSpreadDividends.Sheets[0].GrayAreaBackColor = backContol;

            for (rr = 0; rr < fpSpreadDividends.Sheets[0].RowCount; rr++)
                for (cc = 0; cc < fpSpreadDividends.Sheets[0].ColumnCount; cc++)
                {
                    // Row 0 and column 1 hold the labels and take the label colour. Every other
                    // cell takes the body colour.
                    if (rr == 0 || cc == 1)
                        fpSpreadDividends.Sheets[0].Cells[rr, cc].ForeColor = contolLabelColor;
                    else
                        fpSpreadDividends.Sheets[0].Cells[rr, cc].ForeColor = contolEditColor;

                    // Every cell gets the same back colour, including the title row and the narrow
                    // edge columns.
                    fpSpreadDividends.Sheets[0].Cells[rr, cc].BackColor = backContol;
                }

            // panelLeft shows around the centred spread. Matching its colour makes the margin look
            // like part of the table.
            panelLeft.BackColor = backContol;
        }


        /// <summary>
        /// Both branches write through AddDataToExcel, so the same content reaches a private file
        /// or a shared writer.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {

            // With no shared writer, the data goes to its own CSV under the user's Temp folder,
            // and Excel is opened on it. The ticks make each file name distinct. Spaces are
            // stripped from the file name; the root folder is kept. ASCII encoding writes '?'
            // for characters outside ASCII.
            if (exportWriterCollector == null)
            {
                // Yields a path of the form
                // <userRootDir>\Temp\exportDataToExcel_<initStateKey>_<ticker>_<compareCode>_<compareTicker>_<ticks>.csv.
                // Any empty context value leaves two adjacent underscores in the name.
                string filePath = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                      ConstantsHolder.userRootDir,
                      action.initStateKey,
                      context.ticker,
                      context.compareCode,
                      context.compareTicker,
                      DateTime.Now.Ticks.ToString());
                // The StringBuilder created next is not written to by this method.
                System.Text.Encoding enc = new System.Text.ASCIIEncoding();
                System.Text.StringBuilder str = new System.Text.StringBuilder();

                filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath).Replace(" ", ""));
                // The writer opens in append mode. The using block flushes and closes it before
                // Excel is launched on the file.
                using (StreamWriter exportWriter = new StreamWriter(filePath, true, enc))
                {
                    AddDataToExcel(exportWriter);
                }
                // Runs only after the file has been closed, so Excel opens complete content.
                CallExcelWithExportData(filePath);
                return;

            }

            // With a shared writer, rows are appended to it. The caller owns and closes that
            // writer.
            AddDataToExcel(exportWriterCollector);
        }

        /// <summary>
        /// Single point through which both export paths produce rows. The base exporter receives
        /// the spread itself, so the export reflects the cells as currently filled.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            // Only the null and two false arguments are passed here; their meaning lies with
            // ExportTableDataToExcel.
            ExportTableDataToExcel(exportWriter, null, fpSpreadDividends, false, false);
        }




        /// <summary>
        /// Empty body. Display stores the action description instead.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
        }

        /// <summary>
        /// A fresh request manager is built on every display so responses from a previous ticker
        /// cannot be read back. The embedded resource name must match namespace, folder and file
        /// exactly, or there is no stream to load.
        /// </summary>
        private void InitRequests()
        {
            // The old manager and any responses it held are dropped before the new one is built.
            requestManagerMain = null;
            requestManagerMain = new KeyStatsCommonRequest();
            // The new manager needs the host form before any request is added or sent.
            requestManagerMain.mainForm = this.mainForm;


            // The resource is read from the assembly that contains this class.
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            Stream stream = assembly.GetManifestResourceStream("DorteRo.CustomViewParts.Dividends.Dividends.xml");
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            // Loading through XmlDocument and taking OuterXml hands AddRequestFromXML the XML as a
            // string rather than a stream.
            doc.Load(stream);
            string xml = doc.OuterXml;

            requestManagerMain.AddRequestFromXML(xml);
        }
        
        /// <summary>
        /// action must be set before DoDisplay, because RefreshByContext, the export path and the
        /// history entry all read it later.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            DoDisplay();
        }

        /// <summary>
        /// Used when the context changes. With putToHistory true, the refresh is both recorded and
        /// timed.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance sp = null;

            // sp is created only when putToHistory is true, so the closing block must test the
            // same flag.
            if (putToHistory)
            {
                // History is written before the data is fetched, so the entry exists even if the
                // request fails.
                mainForm.executeManager.AddHistory(action, context);

                // The performance record is labelled with the navigation title of the current
                // action. The "Refresh By Context" step then covers the whole DoDisplay call.
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory)
            {
                // The step is finished before the action that contains it.
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// holder is set first, so Init and InitView run with this control already attached to the
        /// selection.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)  // this function is to be overriden in any child who want to have context menu
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table"
                                                                       , ""
                                                                       , ""
                                                                       , "");
        }

        #region printing and export to clipboard functions

        /// <summary>
        /// The four corner flags are not read; the whole sheet is drawn into place.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Any exception from print setup or drawing is caught and dropped. A failure leaves
            // that rectangle unprinted instead of stopping the caller's print job.
            try
            {
                PrintInfo printInfo = new PrintInfo();
                // Headers and border are hidden to match the screen, where both headers are hidden
                // as well.
                printInfo.ShowColumnHeaders = false;
                printInfo.ShowRowHeaders = false;
                printInfo.ShowBorder = false;
                // Printing uses the current on-screen zoom so the page matches the panel. Sheet 0,
                // page 1 is drawn into the given rectangle.
                printInfo.ZoomFactor = fpSpreadDividends.ZoomFactor;

                // The print settings are applied to sheet 0, the only sheet.
                fpSpreadDividends.SetPrintInfo(printInfo, 0);

                fpSpreadDividends.OwnerPrintDraw(graphics, place, 0, 1);
            }
            catch (Exception) { };

        }

        /// <summary>
        /// Copies the panel rather than the spread, so the coloured margin around the centred table
        /// is included.
        /// </summary>
        public override void CopyToClipBoard()
        {
            // Copies what panelLeft shows, captured through its window handle at its current size.
            System.IntPtr copiedHandle = panelLeft.Handle;
            // The size passed is panelLeft's current client size, which includes any margin left
            // after zooming.
            CommonFunctions.CopyToClipboard(copiedHandle, panelLeft.Width, panelLeft.Height, true);
        }

        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            System.IntPtr copiedHandle = IntPtr.Zero;
            // Only the top-left position copies anything. The other flags are ignored.
            if (topLeft == true)
            {
                copiedHandle = panelLeft.Handle;
                CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }

        #endregion 

        /// <summary>
        /// Each call rebuilds the request manager and issues a new server request. No earlier
        /// response is reused.
        /// </summary>
        public override void DoDisplay()
        {
            // Cells are filled only when the request succeeds. On failure the previous values stay
            // on screen.
            InitRequests();
            // Sends a zlrMix request for the current context ticker. It uses the same "Dividends"
            // string that FillDataByKeys later passes as its lookup key.
            bool isOk = requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                                                                                                context.ticker,
                                                                                                "NONE",
                                                                                                string.Empty,
                                                                                                "Dividends",
                                                                                                null
                                                                                                );

            // When isOk is false, no cell is touched. This includes the clearing done in
            // FillDataByKeys.
            if (isOk)
            {
                FillDataByKeys();
            }
                        
        }


        /// <summary>
        /// Writes empty strings rather than null.
        /// </summary>
        private void ClearSpreads()
        {
            string emptyValue = string.Empty;

            int crow = 0;
            int ccol = 0;

            for (crow = 1; crow < fpSpreadDividends.Sheets[0].RowCount; crow++)
            {
                for (ccol = 2; ccol < fpSpreadDividends.Sheets[0].ColumnCount; ccol++)
                {
                    // Rows 0 and 1 and columns 0, 1 and 3 are left alone, so only row 2, columns
                    // 2, 4 and 5 are blanked. This runs before each fill so values absent from the
                    // new response do not linger.
                    if (ccol != 3 && crow != 1)
                        fpSpreadDividends.Sheets[0].Cells[crow, ccol].Value = emptyValue;

                }
            }
        }

        /// <summary>
        /// Called only after a successful request, so requestManagerMain already holds the
        /// "Dividends" rows.
        /// </summary>
        private void FillDataByKeys()
        {
            // The sheet ends read-only after every fill, and layout is resumed once all cells are
            // written.
            fpSpreadDividends.SuspendLayout();
            // Normal mode is set while the cells are written, and the mode is restored after
            // FillSpread returns.
            fpSpreadDividends.Sheets[0].OperationMode = OperationMode.Normal;

            // Clearing comes before reading the response. A cell that is absent from this response
            // therefore ends up blank instead of keeping the previous ticker's value.
            ClearSpreads();
            // The four null filters request every row stored under the "Dividends" key.
            DataRow[] response = requestManagerMain.GetResponseByKey("Dividends",
                                                                                                               null,
                                                                                                               null,
                                                                                                               null,
                                                                                                               null);
            // Writes into the spread passed as an argument, which here is the only one this
            // control has.
            FillSpread(response, fpSpreadDividends);

            fpSpreadDividends.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadDividends.ResumeLayout(true);
        }



        /// <summary>
        /// Each response row supplies a cell address ("tkrCell"), a raw value, a server format code
        /// ("srvFrm"), a display format ("frm") and a transform key ("trnsf"). Rows are processed
        /// in order, so a later row with the same address overwrites an earlier one.
        /// </summary>
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            string value = null;
            string format = null;
            string serverFormat = null;

            int row = -1;
            int col = -1;

            string cell = string.Empty;
            string transform = string.Empty;

            // An empty response array leaves the sheet as ClearSpreads left it.
            for (int i = 0; i < response.Length; i++)
            {
                // An empty address means the row has no place on this sheet and is skipped.
                cell = (string)response[i]["tkrCell"];
                if (cell == "")
                    continue;

                value = (string)response[i]["value"];
                serverFormat = (string)response[i]["srvFrm"];
                format = (string)response[i]["frm"];
                transform = (string)response[i]["trnsf"];


                // Empty values, and any value containing "ERROR" in any case, are shown as not
                // available. Such cells receive null, so they appear blank.
                if (value.Length == 0
                    || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    format = "";
                    value = "N/A";
                }
                else
                {
                    // When the row carries no display format, the server format code picks one.
                    // "Aw" means the value is shown as received.
                    if (format == "" || format == null)
                    {
                        // Only codes "1", "2" and "3" are mapped. Any other code leaves format as
                        // it arrived.
                        switch (serverFormat)
                        {
                            case "1": // number
                                // Rounds to a whole number, so 12.6 shows as "13".
                                format = "#0";
                                break;
                            case "2": // number w. one decimal
                                // One decimal place, so 3.14 shows as "3.1".
                                format = "#0.0";
                                break;
                            case "3": //string
                                format = "";
                                break;
                        }
                    }
                    else if (format == "Aw")
                        format = "";
                }



                // The digits after the letter give the sheet row, and the letter gives the column.
                // "C2" writes to row 1, column 2. Only a single leading letter is read.
                row = System.Convert.ToInt32(cell.Substring(1));
                row--;

                // A lowercase or non-letter first character gives -1.
                col = ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cell[0]));


                string sValue = null;

                // The percentage check looks at the format chosen above, after any "Aw" or
                // server-code substitution.
                bool isPercentage = format.IndexOf('%') != -1;

                // The match is case-sensitive. A value that arrives already containing "N/A" also
                // skips formatting, and its cell receives null.
                if (value.IndexOf("N/A") == -1)
                {
                    // A transform takes precedence over the format. Transform receives the row
                    // index first, then the column.
                    if (transform != String.Empty)
                        sValue = Transform(row, col, value, transform);
                    else
                    {
                        // An empty format leaves the received text as it is. This covers "Aw",
                        // server code "3" and the N/A reset above.
                        if (format.Length != 0)
                        {
                            // Values that do not pass validation are shown as received rather than
                            // parsed.
                            if (CommonFunctions.ValidateValue(value))
                            {
                                // The .NET '%' format multiplies by 100, so the value is divided
                                // first. 12.5 with "#0.0%" displays as "12.5%".
                                if (isPercentage == false)
                                    sValue = Convert.ToDouble(value).ToString(format);
                                else
                                    sValue = (Convert.ToDouble(value) / 100).ToString(format);
                            }
                            else
                                sValue = value;
                        }
                        else
                            sValue = value;

                    }
                }


                // sValue is null for every N/A case, and writing null blanks the cell.
                spread.Sheets[0].Cells[row, col].Value = sValue;
            }
        }


        /// <summary>
        /// Only the Diff-family branches use requestManagerMain, and they read the rows loaded by
        /// the same request as the calling fill.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            // The date starts as the current time but is only read after one of the date branches
            // has parsed a value.
            DateTime date = DateTime.Now;
            DataRow[] response = null;
            double delta = 0;
            string strValue = null;
            string tmpDateString = null;
            switch (transformKey)
            {
                // An empty or blank value leaves strValue null, which the end of the method turns
                // into an empty string.
                case "FYE":
                    {
                        if (svalue.Trim().Length == 0)
                            break;
                        // Expects text such as "201409.0": the part before '.' is yyyyMM. It is
                        // rebuilt as "09/01/2014" and parsed with the invariant culture, so the
                        // result is "Sep-2014". A value without '.' makes Substring throw.
                        tmpDateString = svalue.Substring(0, svalue.IndexOf('.'));
                        date = System.Convert.ToDateTime(tmpDateString.Substring(4, 2) + "/01/" + tmpDateString.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        strValue = date.ToString("MMM-yyyy");
                        break;
                    }
                // Same parsing as FYE but keeps only the year, so "201409.0" shows as "2014".
                case "YYYY":
                    {
                        if (svalue.Trim().Length == 0)
                            break;
                        tmpDateString = svalue.Substring(0, svalue.IndexOf('.'));
                        date = System.Convert.ToDateTime(tmpDateString.Substring(4, 2) + "/01/" + tmpDateString.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                        strValue = date.ToString("yyyy");
                        break;
                    }
                // Expects a full date string rather than the yyyyMM form used by the two cases
                // above.
                case "YYYYONLY":
                    {
                        if (svalue.Trim().Length == 0)
                            break;
                        // Parsed with the current culture, unlike FYE and YYYY, so the accepted
                        // day and month order depends on the machine's settings.
                        date = System.Convert.ToDateTime(svalue);
                        // The three leading spaces are part of the displayed text.
                        strValue = "   " + date.ToString("yyyy");
                        break;
                    }
                // Each Diff-family case differs only in the PriceEPS item it reads as the
                // reference value: YearV here, then Year1V, Year2V, ChgIntraDay, Chg1Week,
                // Chg4Week, ChgQTD and ChgYTD.
                case "Diff":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "YearV",
                                                                                                null,
                                                                                                null,
                                                                                                "V");
                        // Assumes the PriceEPS response holds at least one row.
                        string strYtdX = (string)response[0]["value"];

                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;

                        // Difference between the referenced PriceEPS value and this cell's value.
                        // A reference of 12.5 and a value of 10 gives 2.5, which shows as "2.50"
                        // when the reference row has no format. Either value failing validation
                        // leaves the cell empty.
                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);
                        break;
                    }
                // Same steps as Diff, with the Year1V reference.
                case "Diff1":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "Year1V",
                                                                                                null,
                                                                                                null,
                                                                                                "V");

                        string strYtdX = (string)response[0]["value"];

                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;

                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);
                        break;
                    }

                // Same steps as Diff, with the Year2V reference.
                case "Diff2":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "Year2V",
                                                                                                null,
                                                                                                null,
                                                                                                "V");

                        string strYtdX = (string)response[0]["value"];

                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;

                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);
                        break;
                    }

                // Same steps as Diff, with the ChgIntraDay reference.
                case "DiffDay":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "ChgIntraDay",
                                                                                                null,
                                                                                                null,
                                                                                                "V");
                        string strYtdX = (string)response[0]["value"];
                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;

                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);
                        break;
                    }

                // Same steps as Diff, with the Chg1Week reference.
                case "Diff1Week":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "Chg1Week",
                                                                                                null,
                                                                                                null,
                                                                                                "V");
                        string strYtdX = (string)response[0]["value"];
                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;
                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);

                        break;
                    }
                // Same steps as Diff, with the Chg4Week reference.
                case "Diff4Week":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "Chg4Week",
                                                                                                null,
                                                                                                null,
                                                                                                "V");
                        string strYtdX = (string)response[0]["value"];
                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;
                        delta = double.Parse(strYtdX) - double.Parse(svalue);
                        strValue = FormatDiff(response, ref delta);

                        break;
                    }
                // Same steps as Diff, with the ChgQTD reference.
                case "DiffQTD":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "ChgQTD",
                                                                                                null,
                                                                                                null,
                                                                                                "V");

                        string strYtdX = (string)response[0]["value"];
                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;
                        delta = double.Parse(strYtdX) - double.Parse(svalue);

                        strValue = FormatDiff(response, ref delta);
                        break;
                    }
                // Same steps as Diff, with the ChgYTD reference.
                case "DiffYTD":
                    {
                        response = requestManagerMain.GetResponseByKey("PriceEPS",
                                                                                                "ChgYTD",
                                                                                                null,
                                                                                                null,
                                                                                                "V");

                        string strYtdX = (string)response[0]["value"];
                        if (!CommonFunctions.ValidateValue(strYtdX) || !CommonFunctions.ValidateValue(svalue))
                            break;

                        delta = double.Parse(strYtdX) - double.Parse(svalue);

                        strValue = FormatDiff(response, ref delta);
                        break;
                    }
                // An unknown transform key passes the received value through unchanged.
                default:
                    strValue = svalue;
                    break;
            }

            // Callers always get a string. Unparsed or skipped values become empty.
            if (strValue == null)
                strValue = string.Empty;

            // The returned text is written straight into the cell by FillSpread, with no further
            // formatting.
            return strValue;
        }

        /// <summary>
        /// Uses the reference row's "frm", not this cell's. del is passed by ref, so a percentage
        /// format also divides the caller's delta by 100.
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double del)
        {
            string sValue = null;
            string format = null;

            // Only the first reference row is consulted, because each Diff lookup targets a single
            // item.
            format = (string)response[0]["frm"];
            bool isPercentage = format.IndexOf('%') != -1;

            if (format.Length != 0)
            {
                if (isPercentage)
                {
                    // With a delta of 2.5 and the format "#0.00%", del becomes 0.025, which shows
                    // as "2.50%".
                    del = del / 100;
                    sValue = del.ToString(format);
                }
                else
                    sValue = del.ToString(format);
            }
            else
            {
                // No format means two decimals with no leading zero: 0.5 shows as ".50".
                sValue = del.ToString("#.00");
            }
            return sValue;
        }

        /// <summary>
        /// Fits the table to the panel. Width is the sum of the column widths plus 5, and height
        /// the sum of the row heights. With the designer sizes that is 11+66+90+60+60+11+5 = 303 by
        /// 21+23+23 = 67.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            int wIdth = 0;
            int hHeight = 0;
            int colCounter = 0;
            int rowCounter = 0;
            double zoomValue = 0;
            double zoomX = 0;
            double zoomY = 0;

            // Each column width is truncated to int before it is added, so fractional widths are
            // dropped column by column.
            for (colCounter = 0; colCounter < fpSpreadDividends.Sheets[0].ColumnCount; colCounter++)
                wIdth += (int)fpSpreadDividends.Sheets[0].Columns[colCounter].Width;

            // The 5 extra units keep a small gap at the right edge.
            wIdth += 5;

            for (rowCounter = 0; rowCounter < fpSpreadDividends.Sheets[0].RowCount; rowCounter++)
                hHeight += (int)fpSpreadDividends.Sheets[0].Rows[rowCounter].Height;

            // The copy keeps the spread's current location. Left and Top are recomputed below.
            Rectangle controlRect = fpSpreadDividends.Bounds;
            Rectangle padRect = panelLeft.ClientRectangle;

            zoomValue = 1;
            // Each ratio is how much larger the panel is than the base size: negative when
            // smaller, positive when larger. On a 606x138 panel, zoomY = (138-69)/69 = 1 and zoomX
            // = (606-303)/303 = 1, so the zoom is 2.
            zoomY = (padRect.Height - startH) / startH;
            // The width ratio is measured against the summed column width, while the height ratio
            // uses startH. Both equal 1 at the designer size, which gives a zoom of 1.
            zoomX = ((double)padRect.Width - (double)wIdth) / wIdth;

            // When both ratios are positive the smaller one wins, so the table never overflows
            // either direction. On 454x138, zoomX is about 0.5 and zoomY is 1, giving a zoom of
            // about 1.5. If either ratio is exactly zero, no branch matches and the zoom stays 1.
            if (zoomY > 0 && zoomX > 0)
                zoomValue += Math.Min(zoomY, zoomX);
            else if (zoomY > 0 && zoomX < 0)
                zoomValue += zoomX;
            else if (zoomY < 0 && zoomX > 0)
                zoomValue += zoomY;
            else if (zoomY < 0 && zoomX < 0)
                zoomValue -= Math.Max(Math.Abs(zoomY), Math.Abs(zoomX));

            // Keeps the zoom between 0.1 and 3.99.
            if (zoomValue > 4)
                zoomValue = 3.99;
            else if (zoomValue < 0.1)
                zoomValue = 0.1;

            // Scaled to the chosen zoom. With zoom 2 the content becomes 606 by 134.
            wIdth = (int)(wIdth * zoomValue);
            hHeight = (int)(hHeight * zoomValue);

            // The spread is never made larger than the panel's client area, even after scaling.
            if (padRect.Width < wIdth)
                controlRect.Width = padRect.Width;
            else
                controlRect.Width = wIdth;


            // Height is capped in the same way as width.
            if (padRect.Height < hHeight)
                controlRect.Height = padRect.Height;
            else
                controlRect.Height = hHeight;

            // The bounds are set before the zoom, so the spread is drawn at the new factor within
            // the new size.
            fpSpreadDividends.Bounds = controlRect;
            // User zoom is turned on only while the factor is set and then turned off again, so
            // the designer setting of no user zoom stays in force.
            fpSpreadDividends.AllowUserZoom = true;
            // ZoomFactor takes a float, so the double is narrowed here.
            fpSpreadDividends.ZoomFactor = (float)zoomValue;
            fpSpreadDividends.AllowUserZoom = false;

            // Centres the spread in the panel. The offsets go negative if the spread is wider or
            // taller than the panel.
            fpSpreadDividends.Left = (padRect.Width - fpSpreadDividends.Width) / 2;
            // On a 606x138 panel with a 606x134 spread, Left is 0 and Top is (138-134)/2 = 2.
            fpSpreadDividends.Top = (padRect.Height - fpSpreadDividends.Height) / 2;
        }


    }

}
