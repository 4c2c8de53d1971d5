/*
 * Shows a company's revenue figures in a small three-row spread that scales to its panel. Display
 * and RefreshByContext both go through DoDisplay, which rebuilds the request manager from an
 * embedded XML request and asks the web server about the current ticker. On success it clears the
 * value cells and writes each response row into the cell named by its A1-style key, after
 * formatting or transforming the text. Transform queries the same request manager again for
 * PriceEPS fields when a row asks for a difference. Resizing panelLeft recomputes a zoom factor
 * and centres the spread, and printing, clipboard copy and export all read the spread as it
 * currently stands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data;
using System.Xml;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Globalization;
using Newtonsoft.Json;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using ZBaseWrapper;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;

namespace DorteRo.CustomViewParts.Revenues
{
    /// <summary>
    /// A panel built on the base holder control. The action, context, mainForm and whoI members it
    /// reads come from the base, and the overrides below answer the display, refresh, print, copy
    /// and export calls.
    /// </summary>
    public class Revenues : BaseHolderControl
    {
        /// <summary>
        /// Owns imageListHelper, which is created with it, so Dispose releases both.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitRequests replaces this with a fresh instance on every display. FillDataByKeys and
        /// Transform then read its responses after RequestToWebServer succeeds, so it must not be
        /// replaced between those calls.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
        /// <summary>
        /// panelPad fills the control and holds panelLeft, which holds the spread. The Resize
        /// handler on panelLeft sizes and centres the spread inside it.
        /// </summary>
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        private FarPoint.Win.Spread.FpSpread fpSpreadRevenues;
        private FarPoint.Win.Spread.SheetView fpSpreadRevenues_Sheet1;

        #region Parameters
        //---------------------------------------------------------------------------
        int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);
        /// <summary>
        /// 74 is the designed control height and 15 the default row height. The resize handler
        /// measures against the designed height.
        /// </summary>
        double startH = 74;
        double startRowH = 15;
        #endregion
        #region constructor and destructor
        //---------------------------------------------------------------------------
        public Revenues()
        {
            // InitializeComponent creates the spread and its cells, so it must run before any
            // member touches fpSpreadRevenues.
            InitializeComponent();
            //Change values for base
            canBeResized = false;
            canBeEdited = false;
            // InitState has an empty body in this class, so passing null has no effect here.
            InitState(null);
            // The palette must be set after InitializeComponent, because it colours cells that
            // must already exist.
            SetThemesAndColorPalette();
        }


        // The dispose method with parameter
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only when disposing is true. base.Dispose runs in
            // both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region IDispose section

        /// <summary>
        /// Row 0 holds the title, row 1 the quarterly sales and row 2 the 12-month sales. Column 5
        /// holds the growth heading, and columns 0 and 6 are narrow edge columns.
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
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder24 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder25 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Revenues));
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadRevenues = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadRevenues_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRevenues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRevenues_Sheet1)).BeginInit();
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
            this.panelPad.Size = new System.Drawing.Size(363, 74);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadRevenues);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(363, 74);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadRevenues
            // 
            this.fpSpreadRevenues.About = "2.5.2010.2005";
            this.fpSpreadRevenues.AccessibleDescription = "fpSpreadRevenues, Sheet1, Row 0, Column 0, ";
            this.fpSpreadRevenues.AllowUserZoom = false;
            this.fpSpreadRevenues.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadRevenues.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadRevenues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadRevenues.HorizontalScrollBarHeight = 13;
            this.fpSpreadRevenues.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadRevenues.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadRevenues.Name = "fpSpreadRevenues";
            this.fpSpreadRevenues.RetainSelectionBlock = false;
            this.fpSpreadRevenues.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadRevenues.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadRevenues.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadRevenues_Sheet1});
            this.fpSpreadRevenues.Size = new System.Drawing.Size(363, 74);
            this.fpSpreadRevenues.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadRevenues.TextTipAppearance = tipAppearance1;
            this.fpSpreadRevenues.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadRevenues.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadRevenues_Sheet1
            // 
            this.fpSpreadRevenues_Sheet1.Reset();
            this.fpSpreadRevenues_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadRevenues_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadRevenues_Sheet1.ColumnCount = 7;
            this.fpSpreadRevenues_Sheet1.RowCount = 3;
            this.fpSpreadRevenues_Sheet1.AutoCalculation = false;
            this.fpSpreadRevenues_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).Value = "Revenues";
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 3).Border = complexBorder4;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 4).Border = complexBorder5;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).Border = complexBorder6;
            textCellType1.WordWrap = true;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).CellType = textCellType1;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).ColumnSpan = 2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).RowSpan = 2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).Value = "5 Year Hist. Growth";
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(0, 6).Border = complexBorder7;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).Border = complexBorder8;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).Border = complexBorder9;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).CellType = generalCellType2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).Value = "Sales - Quarterly ($mil)";
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).Border = complexBorder10;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).CellType = generalCellType3;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).Border = complexBorder11;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).CellType = generalCellType4;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).Border = complexBorder12;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).CellType = generalCellType5;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).Border = complexBorder13;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).CellType = generalCellType6;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).Value = "5 Yr Gr.";
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).Border = complexBorder14;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).CellType = generalCellType7;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).Border = complexBorder15;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).CellType = generalCellType8;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).Border = complexBorder16;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).Value = "Sales - 12 months ($mil)";
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 2).Border = complexBorder17;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 3).Border = complexBorder18;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 4).Border = complexBorder19;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 5).Border = complexBorder20;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 6).Border = complexBorder21;
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.White;
            this.fpSpreadRevenues_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadRevenues_Sheet1.Columns.Default.Width = 50F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(0).Border = complexBorder22;
            this.fpSpreadRevenues_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(1).Width = 66F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(2).Width = 90F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(3).Width = 60F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(4).Width = 60F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(5).Width = 60F;
            this.fpSpreadRevenues_Sheet1.Columns.Get(6).Border = complexBorder23;
            this.fpSpreadRevenues_Sheet1.Columns.Get(6).Width = 11F;
            this.fpSpreadRevenues_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadRevenues_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadRevenues_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadRevenues_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadRevenues_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadRevenues_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadRevenues_Sheet1.RestrictRows = true;
            this.fpSpreadRevenues_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadRevenues_Sheet1.RowHeader.Visible = false;
            this.fpSpreadRevenues_Sheet1.Rows.Default.Height = 15F;
            this.fpSpreadRevenues_Sheet1.Rows.Get(0).Height = 21F;
            this.fpSpreadRevenues_Sheet1.Rows.Get(1).Border = complexBorder24;
            this.fpSpreadRevenues_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadRevenues_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadRevenues_Sheet1.Rows.Get(1).Height = 23F;
            this.fpSpreadRevenues_Sheet1.Rows.Get(2).Border = complexBorder25;
            this.fpSpreadRevenues_Sheet1.Rows.Get(2).Height = 23F;
            this.fpSpreadRevenues_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadRevenues_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadRevenues_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // Revenues
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "Revenues";
            this.Size = new System.Drawing.Size(363, 74);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRevenues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadRevenues_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region Themes and colors
        /// <summary>
        /// Recolours every cell of sheet 0 from the shared palette, which replaces the yellow and
        /// white fore colours set in InitializeComponent. For example, cell (1, 5), which holds "5
        /// Yr Gr.", is in neither row 0 nor column 1, so it takes the body colour, while cell (1,
        /// 1) takes the label colour.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color backColor, spreadLabelsColor, spreadBodyForeColor;


            // The screen palette is read first and stays in use unless the control is part of a
            // report.
            backColor = CommonFunctions.commonPalete.backColor;
            spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            // A report uses its own palette in place of the screen one.
            if (whoI == BaseHolderControl.whoIam.partOfReport)
            {

                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }
            int i, j;
            // The gray area is the space outside the cells, so it is coloured to match them.
            fpSpreadRevenues.Sheets[0].GrayAreaBackColor = backColor;

            for (i = 0; i < fpSpreadRevenues.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpreadRevenues.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 and column 1 hold labels and take the label colour.
                    if (i == 0 || j == 1)
                        fpSpreadRevenues.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    else
                        fpSpreadRevenues.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;

                    fpSpreadRevenues.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }


            // panelLeft shows around the spread when the resize handler centres a smaller spread,
            // so it gets the same background.
            panelLeft.BackColor = backColor;
        }
        #endregion
        #region Export to Excel
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            // Without a shared writer, the panel writes its own CSV under Temp and opens it. The
            // tick count keeps file names distinct.
            if (exportWriterCollector == null)
            {
                // no collector for export
                string exportPath = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
    ConstantsHolder.userRootDir,
    action.initStateKey,
    context.ticker,
    context.compareCode,
    context.compareTicker,
    DateTime.Now.Ticks.ToString());
                // create/clear our file
                Encoding asciiEncoding = new ASCIIEncoding();
                StringBuilder stringBuilder = new StringBuilder();
                // Spaces are removed from the file name only, not from the root directory.
                exportPath = Path.Combine(Path.GetDirectoryName(exportPath), Path.GetFileName(exportPath).Replace(" ", ""));

                // The file opens in append mode with ASCII, so non-ASCII characters become '?'. It
                // is closed before being handed on so that all data is flushed.
                using (StreamWriter sw = new StreamWriter(exportPath, true, asciiEncoding))
                {
                    AddDataToExcel(sw);
                }

                // This is called after the using block has closed the file, so the handler
                // receives the complete file.
                CallExcelWithExportData(exportPath);
                // Without this return, the code would go on to pass the null collector to
                // AddDataToExcel.
                return;
            }
            // With a shared writer, the data is appended and the caller opens the result.
            AddDataToExcel(exportWriterCollector);
        }

        /// <summary>
        /// Both export paths end here, so a standalone file and a shared export carry the same
        /// content: the base helper writes the data from fpSpreadRevenues.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            this.ExportTableDataToExcel(exportWriter,
                                      null,
                                      fpSpreadRevenues,
                                      false,
                                      false);
        }
        #endregion
        //
        #region initial method
        //---------------------------------------------------------------------------
        public override void InitState(ActionDescription ad)
        {
        }
        //---------------------------------------------------------------------------
        private void InitRequests()
        {
            // The previous manager is dropped, so responses from an earlier display can no longer
            // be reached.
            requestManagerMain = null;
            requestManagerMain = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            // mainForm is handed to the manager before any request is added or sent.
            requestManagerMain.mainForm = mainForm;

            Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            // This name must match the namespace, folder and file of the embedded resource.
            // Otherwise the stream is null and Load fails.
            Stream stream = a.GetManifestResourceStream("DorteRo.CustomViewParts.Revenues.Revenues.xml");

            XmlDocument xDoc = new XmlDocument();
            // No try block surrounds this, so a load failure propagates out of DoDisplay to
            // Display or RefreshByContext.
            xDoc.Load(stream);

            // The whole document, root included, is turned back into text because
            // AddRequestFromXML takes XML as a string.
            string mainReq = xDoc.OuterXml;
            requestManagerMain.AddRequestFromXML(mainReq);
        }
        //---------------------------------------------------------------------------
        public override void Display(ActionDescription ad)
        {
            // action must be stored before DoDisplay, because the export file name and the history
            // entry in RefreshByContext read it later.
            action = ad;
            DoDisplay();
        }
        //---------------------------------------------------------------------------
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance stepPerformance = null;
            // stepPerformance exists only when putToHistory is true, so the closing block below
            // must test the same flag.
            if (putToHistory)
            {
                // History is recorded with the current action and context before the data is
                // fetched.
                mainForm.executeManager.AddHistory(action, context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                // The step is added to the action named on the previous line, so
                // SetActionPrformance must come first.
                stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory)
            {
                // The step is finished before its action.
                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
        //---------------------------------------------------------------------------
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");

            return;
        }
        //---------------------------------------------------------------------------
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // Any printing error is swallowed, leaving the area unprinted.
            try
            {
                // A fresh PrintInfo is built on every call, so no print settings carry over from
                // one call to the next.
                FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                // Printing uses the on-screen zoom, so the output matches the resized panel.
                pi.ZoomFactor = fpSpreadRevenues.ZoomFactor;
                // The settings apply to sheet 0, the only sheet.
                this.fpSpreadRevenues.SetPrintInfo(pi, 0);

                // The sheet is drawn into the caller's rectangle on the caller's Graphics, so the
                // caller decides where it lands and how large it is.
                this.fpSpreadRevenues.OwnerPrintDraw(graphics, place, 0, 1);
            }
            catch (Exception)
            {
            }
        }
        //---------------------------------------------------------------------------
        public override void CopyToClipBoard()
        {
            IntPtr wnd;

            // The image is taken from panelLeft's window at its full size, so it includes the
            // background around a centred spread.
            wnd = this.panelLeft.Handle;
            CommonFunctions.CopyToClipboard(wnd, panelLeft.Width, panelLeft.Height, true);
        }
        //---------------------------------------------------------------------------
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr wnd = IntPtr.Zero;

            // Only the top-left corner copies anything, and the other flags do nothing.
            if (topLeft)
            {
                wnd = this.panelLeft.Handle;
                // This takes the same window and size as the parameterless overload.
                CommonFunctions.CopyToClipboard(this.panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }
        //---------------------------------------------------------------------------
        public override void DoDisplay()
        {
            // The request manager and its XML request are rebuilt on every display.
            InitRequests();
            // If the request fails, nothing is cleared, and the sheet keeps the previous ticker's
            // figures.
            if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "Revenues", null))
                FillDataByKeys();
        }
        //---------------------------------------------------------------------------
        private void ClearSpreads()
        {
            string NoData = string.Empty;
            int ic, ir;

            // Only row 2 is cleared, in columns 2, 4, 5 and 6. Row 0 and row 1 keep their headings
            // such as "5 Yr Gr.", and column 3 keeps its value.
            for (ir = 1; ir < fpSpreadRevenues.Sheets[0].RowCount; ir++)
            {
                for (ic = 2; ic < fpSpreadRevenues.Sheets[0].ColumnCount; ic++)
                {
                    if (ic != 3 && ir != 1)
                        fpSpreadRevenues.Sheets[0].Cells[ir, ic].Value = NoData;
                }
            }

        }

        private void FillDataByKeys()
        {
            // Layout is suspended while cells are cleared and filled, then resumed with a forced
            // layout at the end.
            fpSpreadRevenues.SuspendLayout();
            // The sheet is Normal while cells are written, then goes back to ReadOnly so users
            // cannot edit the figures.
            fpSpreadRevenues.Sheets[0].OperationMode = OperationMode.Normal;
            // Clearing first means the cleared cells show blank unless this response writes them
            // again.
            ClearSpreads();

            DataRow[] response;
            // The rows under the Revenues key come from the response just received and are written
            // in the order returned.
            response = requestManagerMain.GetResponseByKey("Revenues", null, null, null, null);
            FillSpread(response, this.fpSpreadRevenues);

            fpSpreadRevenues.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpreadRevenues.ResumeLayout(true);
        }

        /// <summary>
        /// Each response row names its own target cell, so rows may arrive in any order. A later
        /// row for the same cell overwrites an earlier one.
        /// </summary>
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            string cellValue = null;
            string frm = null;
            string scrFrm = null;

            // These locals are reassigned for each row. row and col start at -1 but are always set
            // before they are used.
            int row = -1;
            int col = -1;
            string tkrCell = string.Empty;
            string trnsf = string.Empty;
            for (int i = 0; i < response.Length; i++)
            {
                // Each of these casts needs the field to hold a string, and a DBNull field would
                // throw InvalidCastException.
                tkrCell = (string)response[i]["tkrCell"];
                // A row with an empty key has no target cell and is skipped.
                if (tkrCell == "")
                    continue;

                // These four fields drive the chain below: a blank or error value is handled
                // first, then a server code if frm is blank, then the transform or the format.
                cellValue = (string)response[i]["value"];
                scrFrm = (string)response[i]["srvFrm"];
                frm = (string)response[i]["frm"];
                trnsf = (string)response[i]["trnsf"];

                // An empty value, or any text holding "ERROR" in any case, becomes "N/A" with no
                // format.
                if (cellValue.Length == 0 || cellValue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                {
                    frm = "";
                    cellValue = "N/A";
                }
                else
                {
                    if (frm == "" || frm == null)
                    {
                        // The server code picks a format only when none came back: "1" gives whole
                        // numbers, "2" one decimal and "3" none. Other codes leave frm as it was.
                        switch (scrFrm)
                        {
                            case "1":
                                frm = "#0";//ok
                                break;

                            case "2":
                                frm = "#0.0";//ok
                                break;

                            case ("3"):
                                frm = "";//date
                                break;
                        }
                    }
                    // "Aw" means the text is shown as received.
                    if (frm == "Aw") frm = "";
                }

                // The key is an A1-style address: the letter picks the sheet column and the digits
                // the sheet row. "D2" gives col 1 and row 3, so it lands in Cells[1, 3]. Only
                // uppercase A to Z are found.
                col = Convert.ToInt32(tkrCell.Substring(1));
                col--;

                row = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCell[0]);

                string formatedValue = null;
                // A '%' format multiplies by 100, and the source is already in percent. For
                // example, "12.5" with "0.0%" becomes 0.125 and shows as "12.5%".
                bool persentage = frm.IndexOf('%') != -1;



                // Values holding "N/A" leave formatedValue null, so those cells end up empty.
                if (cellValue.IndexOf("N/A") == -1)
                {
                    // A transform key takes precedence over any format.
                    if (trnsf != string.Empty)
                    {
                        // The transformed text is written as it is, with no format applied after
                        // it.
                        formatedValue = Transform(col, row, cellValue, trnsf);
                    }
                    else if (frm.Length != 0)
                    {
                        // Values that fail ValidateValue are shown unformatted.
                        if (CommonFunctions.ValidateValue(cellValue))
                        {
                            // Parsing and formatting use the current culture. For example,
                            // "1234.56" with "#0" shows "1235", and with "#0.0" shows "1234.6".
                            if (!persentage)
                                formatedValue = (Convert.ToDouble(cellValue)).ToString(frm);
                            else
                                formatedValue = (Convert.ToDouble(cellValue) / 100).ToString(frm);
                        }
                        else
                            formatedValue = cellValue;
                    }
                    else
                        formatedValue = cellValue;
                }

                // When formatedValue is null the cell is emptied, so an N/A row clears its cell.
                spread.Sheets[0].Cells[col, row].Value = formatedValue;
            }
        }

        /// <summary>
        /// Turns raw text into display text by key. The date keys reshape a yyyyMM or date string,
        /// the Diff keys subtract the value from a PriceEPS field and format the difference, and
        /// any other key returns the text unchanged.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime d = DateTime.Now;
            DataRow[] response = null;
            double delta = 0;
            string value = null;
            string year = null;
            switch (transformKey)
            {
                case "FYE":
                    // Blank input leaves value null, and the end of the method turns it into an
                    // empty string.
                    if (svalue.Trim().Length == 0)
                        break;
                    // FYE and YYYY expect the text to start with yyyyMM and to contain a '.'. For
                    // example, "201906.00" becomes "06/01/2019", then "Jun-2019", or "2019" for
                    // YYYY. The invariant culture parses it in month-first order.
                    year = svalue.Substring(0, svalue.IndexOf('.'));
                    d = Convert.ToDateTime(year.Substring(4, 2) + "/01/" + year.Substring(0, 4), CultureInfo.InvariantCulture);
                    value = d.ToString("MMM-yyyy");
                    break;
                case "YYYY":
                    if (svalue.Trim().Length == 0)
                        break;
                    year = svalue.Substring(0, svalue.IndexOf('.'));
                    d = Convert.ToDateTime(year.Substring(4, 2) + "/01/" + year.Substring(0, 4), CultureInfo.InvariantCulture);
                    value = d.ToString("yyyy");
                    break;
                case "YYYYONLY":
                    if (svalue.Trim().Length == 0)
                        break;
                    // Unlike FYE and YYYY, this parses the whole text with the current culture, so
                    // the accepted date order follows the machine's settings.
                    d = Convert.ToDateTime(svalue);
                    // Three leading spaces pad the year within the cell.
                    value = "   " + d.ToString("yyyy");
                    break;
                case "Diff":
                    // The Diff keys subtract this value from a PriceEPS field, and the response
                    // must have a row. For example, 10.5 minus 8.25 gives a delta of 2.25.
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                    string valueF = (string)response[0]["value"];
                    // If either side fails validation, value stays null and comes back as "".
                    if (!CommonFunctions.ValidateValue(valueF) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    // double.Parse uses the current culture here.
                    delta = double.Parse(valueF) - double.Parse(svalue);
                    // The format comes from the PriceEPS row, not from the Revenues row being
                    // filled.
                    value = FormatDiff(response, ref delta);
                    break;
                // Diff1 through DiffYTD repeat the Diff steps and differ only in the PriceEPS
                // field they read: Year1V, Year2V, ChgIntraDay, Chg1Week, Chg4Week, ChgQTD and
                // ChgYTD.
                case "Diff1":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                    string valueF1 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF1) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF1) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "Diff2":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                    string valueF2 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF2) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF2) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "DiffDay":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                    string valueF3 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF3) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF3) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "Diff1Week":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                    string valueF4 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF4) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF4) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "Diff4Week":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                    string valueF5 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF5) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF5) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "DiffQTD":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                    string valueF6 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF6) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF6) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;
                case "DiffYTD":
                    response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                    string valueF7 = (string)response[0]["value"];
                    if (!CommonFunctions.ValidateValue(valueF7) || !CommonFunctions.ValidateValue(svalue))
                        break;

                    delta = double.Parse(valueF7) - double.Parse(svalue);
                    value = FormatDiff(response, ref delta);
                    break;

                // Unknown keys pass the text through unchanged.
                default:
                    value = svalue;
                    break;
            }

            // Callers always get a string.
            if (value == null)
                value = string.Empty;

            return value;
        }

        /// <summary>
        /// Only the first response row's format is used. A percent format divides by 100 first, so
        /// a delta of 3 with "0.0%" shows "3.0%". An empty format uses "#.00", so 2.25 shows "2.25"
        /// and 0.5 shows ".50". Any other format yields null.
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double del)
        {
            string value = null;
            string frm = null;

            frm = (string)response[0]["frm"];
            bool persentage = frm.IndexOf('%') != -1;
            if (frm.Length != 0)
            {
                if (persentage)
                {
                    // del is passed by reference, so this division also changes the caller's
                    // delta.
                    del = del / 100;
                    value = del.ToString(frm);
                }
                else
                    value = del.ToString(frm);
            }
            else
                value = del.ToString("#.00");
            return value;
        }
        //---------------------------------------------------------------------------
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            int resCol = 0;
            int resRow = 0;

            // The column widths are 11+66+90+60+60+60+11 = 358, and the 5 added below makes 363,
            // the designed width.
            for (int i = 0; i < fpSpreadRevenues.Sheets[0].ColumnCount; i++)
            {
                resCol += (int)fpSpreadRevenues.Sheets[0].Columns[i].Width;
            }
            resCol += 5; // for the left border

            // Each row counts with its real height, so the three rows give 21+23+23 = 67.
            for (int i = 0; i < fpSpreadRevenues.Sheets[0].RowCount; i++)
            {
                resRow += (int)fpSpreadRevenues.Sheets[0].Rows[i].Height;
            }

            // Only the size of this rectangle is used, and the centring below replaces its
            // position.
            Rectangle spreadRectangle = this.fpSpreadRevenues.Bounds;
            Rectangle clR = this.panelLeft.ClientRectangle;

            double zoomF = 1.0;
            double lr = 0;
            double hr = 0;

            // lr and hr are the growth of the client height over 74 and of the width over resCol.
            // For example, 726x148 gives 1 and 1, so zoom is 2. 726x111 gives 0.5 and 1, so zoom
            // is 1.5. If either ratio is exactly 0, no branch applies and zoom stays 1.
            lr = (clR.Height - startH) / startH;
            // Width is compared with the summed column widths, while height is compared with the
            // fixed 74 rather than with resRow.
            hr = ((double)clR.Width - (double)resCol) / resCol;

            // When one side grows and the other shrinks, the shrinking ratio wins. For example,
            // 300x148 gives an lr of 1 and an hr of about -0.17, so zoom is about 0.83.
            if (lr > 0 && hr > 0)
                zoomF = zoomF + Math.Min(lr, hr);
            else if (lr > 0 && hr < 0)
                zoomF = zoomF + hr;
            else if (lr < 0 && hr > 0)
                zoomF = zoomF + lr;
            else if (lr < 0 && hr < 0)
                zoomF = zoomF - Math.Max(Math.Abs(lr), Math.Abs(hr));

            // The zoom is kept between 0.1 and 3.99.
            if (zoomF > 4)
                zoomF = 3.99;
            if (zoomF < 0.1)
                zoomF = 0.1;


            // The designed sizes are scaled by the zoom, so at zoom 2, 363x67 becomes 726x134.
            resCol = (int)(resCol * zoomF);
            resRow = (int)(resRow * zoomF);

            // The spread never exceeds the client area. The zoom still applies, so a sheet that is
            // too large is cut off.
            if (clR.Width < resCol)
                spreadRectangle.Width = clR.Width;

            else
                spreadRectangle.Width = resCol;

            if (clR.Height < resRow)
                spreadRectangle.Height = clR.Height;

            else
                spreadRectangle.Height = resRow;
            // The spread is sized before the zoom factor is applied to it.
            this.fpSpreadRevenues.Bounds = spreadRectangle;


            // User zoom is turned on only while the factor is set, so users still cannot zoom.
            fpSpreadRevenues.AllowUserZoom = true;
            fpSpreadRevenues.ZoomFactor = (float)zoomF;
            fpSpreadRevenues.AllowUserZoom = false;

            // This centres the spread, and the offsets are 0 when it fills the client.
            this.fpSpreadRevenues.Left = (clR.Width - this.fpSpreadRevenues.Width) / 2;
            // At 726x148 with zoom 2 the spread is 726x134, so Left is 0 and Top is (148 - 134) /
            // 2 = 7.
            this.fpSpreadRevenues.Top = (clR.Height - this.fpSpreadRevenues.Height) / 2;


            return;
        }
        //---------------------------------------------------------------------------
        #endregion
    }
}
