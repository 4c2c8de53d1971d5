/*
 * Shows the last and next EPS report dates for the current ticker in a small two-row spread.
 * DoDisplay calls InitRequests to build a fresh request from an embedded XML template and sends it
 * for context.ticker. If the request succeeds, FillDataByKeys turns the two yyyyMMdd values into
 * readable dates in column 3. SetThemesAndColorPalette recolours every cell from the screen or
 * report palette, and panelPad_Resize scales the spread with ZoomFactor and centres it in the
 * panel. Export, print and clipboard copy all reuse the same spread or panel.
 */
using System;
using System.IO;
using System.Data;
using System.Xml;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Globalization;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.Constants;
using ZBaseWrapper;

namespace DorteRo.CustomViewParts.EPSReportDate
{   
    /// <summary>
    /// Holder control whose only visible content is one FarPoint spread placed inside panelPad.
    /// </summary>
    public class EPSReportDate : BaseHolderControl
    {
        #region Vars
        /// <summary>
        /// Designer container that owns imageListHelper. Dispose releases it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Stays null until the first DoDisplay. InitRequests replaces it each time, and
        /// FillDataByKeys reads the response from whichever instance was built last.
        /// </summary>
        private KeyStatsCommonRequest requestManagerMain = null;
        /// <summary>
        /// System scroll bar width and height in pixels, read once when the control is constructed.
        /// </summary>
        private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);

        /// <summary>
        /// Panel height, in pixels, that panelPad_Resize treats as zoom 1.0. It equals the 50-pixel
        /// designed height of the control.
        /// </summary>
        private double startH = 50.0;
        /// <summary>
        /// Per-row height that panelPad_Resize uses to build the unzoomed spread height.
        /// </summary>
        private double startRowH = 15.0;
        #endregion      
        
        /// <summary>
        /// InitializeComponent must run before SetThemesAndColorPalette, because that method reads
        /// the sheet and panel it creates.
        /// </summary>
        public EPSReportDate()
        {
            InitializeComponent();
            canBeResized = false;
            canBeEdited = false;

            InitState(null);
            
            SetThemesAndColorPalette();
        }

        #region Component      
        /// <summary>
        /// Disposes the component container, and with it the image list, before the base control is
        /// disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        
        #region drawing
        /// <summary>
        /// Builds a 4-column, 2-row sheet with column widths 6, 66, 110 and 90. The labels sit in
        /// columns 1–2 through ColumnSpan = 2, and the dates go in column 3. The colours set here
        /// are overwritten when the constructor calls SetThemesAndColorPalette.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EPSReportDate));
            this.panelPad = new System.Windows.Forms.Panel();
            this.fpSpreadEPSReportDate = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadEPSReportDate_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSReportDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSReportDate_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelPad
            // 
            this.panelPad.AutoScroll = true;
            this.panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            this.panelPad.BackColor = System.Drawing.Color.LightGray;
            this.panelPad.Controls.Add(this.fpSpreadEPSReportDate);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(275, 50);
            this.panelPad.TabIndex = 2;
            this.panelPad.Resize += new System.EventHandler(this.panelPad_Resize);
            // 
            // fpSpreadEPSReportDate
            // 
            this.fpSpreadEPSReportDate.About = "2.5.2010.2005";
            this.fpSpreadEPSReportDate.AccessibleDescription = "fpSpreadEPSReportDate, Sheet1, Row 0, Column 0, ";
            this.fpSpreadEPSReportDate.AllowUserZoom = false;
            this.fpSpreadEPSReportDate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadEPSReportDate.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEPSReportDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadEPSReportDate.HorizontalScrollBarHeight = 13;
            this.fpSpreadEPSReportDate.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEPSReportDate.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadEPSReportDate.Name = "fpSpreadEPSReportDate";
            this.fpSpreadEPSReportDate.RetainSelectionBlock = false;
            this.fpSpreadEPSReportDate.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadEPSReportDate.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadEPSReportDate.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadEPSReportDate_Sheet1});
            this.fpSpreadEPSReportDate.Size = new System.Drawing.Size(275, 50);
            this.fpSpreadEPSReportDate.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadEPSReportDate.TextTipAppearance = tipAppearance1;
            this.fpSpreadEPSReportDate.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadEPSReportDate.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadEPSReportDate_Sheet1
            // 
            this.fpSpreadEPSReportDate_Sheet1.Reset();
            this.fpSpreadEPSReportDate_Sheet1.SheetName = "Sheet1";
            this.fpSpreadEPSReportDate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadEPSReportDate_Sheet1.ColumnCount = 4;
            this.fpSpreadEPSReportDate_Sheet1.RowCount = 2;
            this.fpSpreadEPSReportDate_Sheet1.AutoCalculation = false;
            this.fpSpreadEPSReportDate_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).CellType = generalCellType1;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).CellType = generalCellType2;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).Value = "Last EPS Report Date:";
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).CellType = generalCellType3;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).Border = complexBorder4;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).CellType = generalCellType4;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).Border = complexBorder5;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).CellType = generalCellType5;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).Border = complexBorder6;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).Value = "Next Expected EPS Report Date:";
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 2).Border = complexBorder7;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 3).Border = complexBorder8;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadEPSReportDate_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Default.Width = 50F;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Get(0).Border = complexBorder9;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Get(0).Width = 6F;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Get(1).Width = 66F;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Get(2).Width = 110F;
            this.fpSpreadEPSReportDate_Sheet1.Columns.Get(3).Width = 90F;
            this.fpSpreadEPSReportDate_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadEPSReportDate_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadEPSReportDate_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadEPSReportDate_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadEPSReportDate_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadEPSReportDate_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEPSReportDate_Sheet1.RestrictRows = true;
            this.fpSpreadEPSReportDate_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadEPSReportDate_Sheet1.RowHeader.Visible = false;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Default.Height = 15F;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(0).Border = complexBorder10;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(0).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(0).Height = 23F;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(1).Border = complexBorder11;
            this.fpSpreadEPSReportDate_Sheet1.Rows.Get(1).Height = 23F;
            this.fpSpreadEPSReportDate_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadEPSReportDate_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadEPSReportDate_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // EPSReportDate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "EPSReportDate";
            this.Size = new System.Drawing.Size(275, 50);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSReportDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadEPSReportDate_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }


        /// <summary>
        /// Recolours every cell, the sheet's gray area and the panel, so a palette change shows on
        /// the whole control.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Inside a report, the report palette replaces the screen palette.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            //spreads
            fpSpreadEPSReportDate.Sheets[0].GrayAreaBackColor = backColor;
            for (i = 0; i < fpSpreadEPSReportDate.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpreadEPSReportDate.Sheets[0].ColumnCount; j++)
                {
                    // Every cell in row 0 and in column 1 takes the label colour. All other cells
                    // take the body colour.
                    if (i == 0 || j == 1)
                    {
                        fpSpreadEPSReportDate.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpreadEPSReportDate.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }

                    fpSpreadEPSReportDate.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }
            panelPad.BackColor = backColor;

        }

        #endregion
        #region Export
        /// <summary>
        /// Both branches write the same rows through AddDataToExcel. Only the destination differs.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            // With no collector, this export writes its own CSV and opens it. Otherwise the rows
            // are appended to the shared writer.
            if (exportWriterCollector == null)
            {                
                // The tick count keeps each export file name distinct. Spaces are stripped
                // afterwards so the path has none.
                string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                    ConstantsHolder.userRootDir,
                    action.initStateKey,
                    context.ticker,
                    context.compareCode,
                    context.compareTicker,
                    DateTime.Now.Ticks.ToString());


                // ASCII encoding turns any non-ASCII character into '?'.
                Encoding ec = new ASCIIEncoding();
                StringBuilder sb = new StringBuilder();
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                // The using block closes the file before the export call opens it.
                using (StreamWriter exportWriter = new StreamWriter(fileName, true, ec))
                {                   
                    AddDataToExcel(exportWriter);
                }

                CallExcelWithExportData(fileName);
            }
            else
            {
                AddDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Both export paths pass through here, so a standalone CSV and a collected export hold the
        /// same spread content.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, this.fpSpreadEPSReportDate, false, false);
        }
        #endregion
                
        /// <summary>
        /// Intentionally empty. The constructor calls it with null and no state is restored.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
        }
        /// <summary>
        /// Must run before each RequestToWebServer call, since DoDisplay relies on a manager that
        /// holds only this control's request.
        /// </summary>
        private void InitRequests()
        {   
            // A new request manager is built on every display, so responses from an earlier ticker
            // are never read back.
            requestManagerMain = null;
            requestManagerMain = new KeyStatsCommonRequest();
            requestManagerMain.mainForm = mainForm;
            
            Assembly execAssem = Assembly.GetExecutingAssembly();            
            // The resource name must match the namespace plus file name of the embedded XML
            // template.
            System.IO.Stream templatePag = execAssem.GetManifestResourceStream("DorteRo.CustomViewParts.EPSReportDate.EPSReportDate.xml");
            System.Xml.XmlDocument xmldocRequest = new XmlDocument();

            // The template is parsed and then reserialised, so the manager receives the XML as a
            // string.
            xmldocRequest.Load(templatePag);
            string request = xmldocRequest.OuterXml;

            requestManagerMain.AddRequestFromXML(request);        
        }

        #region Display
        /// <summary>
        /// The action is stored before display because RefreshByContext and the export file name
        /// read it later.
        /// </summary>
        public override void Display(DorteRo.ActionDescription ad)
        {
            action = ad;
            DoDisplay();
        }        
        /// <summary>
        /// With putToHistory false, the view is only redisplayed and nothing is recorded in history
        /// or statistics.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {   
            StepPerformance sp = null;
            if (putToHistory)
            {
                // History is recorded before the new data is fetched, using the current action and
                // context.
                mainForm.executeManager.AddHistory(action, context);

                //Debug info
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            DoDisplay();

            // sp is set only when putToHistory is true, so this check must mirror the one above.
            if (putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
        

        /// <summary>
        /// Registers this holder with the selection and opens the view labelled "Table".
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();

            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }
      
        #region Print
        /// <summary>
        /// The corner flags are not used. The zoom set by panelPad_Resize is copied so the print
        /// matches the on-screen scale.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                PrintInfo pi = new PrintInfo();                
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                pi.ZoomFactor = this.fpSpreadEPSReportDate.ZoomFactor;
                
                this.fpSpreadEPSReportDate.SetPrintInfo(pi, 0);
                // Sheet 0, page 1 is drawn into the given rectangle. Any printing exception is
                // swallowed.
                this.fpSpreadEPSReportDate.OwnerPrintDraw(graphics, place, 0, 1);           
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Copies the panel area by window handle, including the margin around the centred spread.
        /// </summary>
        public override void CopyToClipBoard()
        {            
            IntPtr hWndCopy = this.panelPad.Handle;
            CommonFunctions.CopyToClipboard(hWndCopy, this.panelPad.Width, this.panelPad.Height, true);
        }
        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr hWndCopy = IntPtr.Zero;
            // Only the top-left corner flag triggers a copy. The other corners copy nothing.
            if (topLeft)
            {
                hWndCopy = this.panelPad.Handle;
                CommonFunctions.CopyToClipboard(this.panelPad.Handle, this.panelPad.Width, this.panelPad.Height, true);
            }            
        }
        #endregion

        #region for displaying
        /// <summary>
        /// The request name "EPSReportDate" must match the first argument that FillDataByKeys
        /// passes to GetResponseByKey.
        /// </summary>
        public override void DoDisplay()
        {
            InitRequests();
            // The table is cleared and refilled only when the request succeeds. On failure, the
            // previously shown dates remain.
            if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, 
                context.ticker, "NONE", string.Empty, "EPSReportDate", null))
            {   
                FillDataByKeys();
            }   

        }
        /// <summary>
        /// Blanks only the value column, so the label text set in InitializeComponent survives each
        /// refresh.
        /// </summary>
        private void ClearSpreads()
        {
            string noData = string.Empty;
            // Column 3 holds the dates. Columns 1–2 are the spanned labels and keep their text.
            int col = 3;
            
            // Iterates over RowCount, so both rows are blanked.
            for (int row = 0; row < this.fpSpreadEPSReportDate.Sheets[0].RowCount; row++)
            {
                this.fpSpreadEPSReportDate.Sheets[0].Cells[row, col].Value = noData;
            }
        }

        //EPSReportDate
        private void FillDataByKeys()
        {   
            // Paired with ResumeLayout(true) at the end, so the spread lays out once after both
            // cells are written.
            this.fpSpreadEPSReportDate.SuspendLayout();
            // The sheet is set to Normal only while values are written and is returned to ReadOnly
            // at the end.
            this.fpSpreadEPSReportDate.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            // Blank the value column before filling so a date from the previous ticker does not
            // stay visible when the new response lacks that key.
            ClearSpreads();

            DateTime dt = DateTime.Now;
            string reportDate = null;
            // Each key is looked up separately. Only the first returned row for each is read, and
            // an empty array leaves that row blank.
            DataRow[] rowsFound = requestManagerMain.GetResponseByKey("EPSReportDate", "LastEPS_ReportDate", null, null, null);
            DataRow[] rowsFound2 = requestManagerMain.GetResponseByKey("EPSReportDate", "NextEPS_ReportDate", null, null, null);

            if (rowsFound.Length > 0)
            {
                // A value must be exactly 8 characters to be shown. Anything else leaves the cell
                // empty, because ClearSpreads already blanked it.
                if (((string)rowsFound[0]["value"]).Length == 8)
                {
                    //Last EPS Report Date
                    reportDate = (string)rowsFound[0]["value"];
                    // The service sends the date as yyyyMMdd, and it is rebuilt as MM/dd/yyyy for
                    // the invariant culture. For example, "20240131" becomes "01/31/2024" and is
                    // shown as "Jan 31, 2024".
                    dt = Convert.ToDateTime(reportDate.Substring(4, 2) + "/" + reportDate.Substring(6, 2) + "/" + reportDate.Substring(0, 4), CultureInfo.InvariantCulture);
                    // No culture is passed to ToString, so the month abbreviation follows the
                    // current culture.
                    this.fpSpreadEPSReportDate.Sheets[0].Cells[0, 3].Value = dt.ToString("MMM dd, yyyy");
                }
            }
            if (rowsFound2.Length > 0)
            {
                if (((string)rowsFound2[0]["value"]).Length == 8)
                {
                    //Next EPS Report Date
                    reportDate = (string)rowsFound2[0]["value"];
                    // Same yyyyMMdd to MM/dd/yyyy rebuild as for the last date, written to row 1.
                    dt = Convert.ToDateTime(reportDate.Substring(4, 2) + "/" + reportDate.Substring(6, 2) + "/" + reportDate.Substring(0, 4), CultureInfo.InvariantCulture);
                    this.fpSpreadEPSReportDate.Sheets[0].Cells[1, 3].Value = dt.ToString("MMM dd, yyyy");
                }
            }
            this.fpSpreadEPSReportDate.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            this.fpSpreadEPSReportDate.ResumeLayout(true);
        }

        #endregion
        #endregion
                        
        #region Resize        
        /// <summary>
        /// Hooked to panelPad.Resize in InitializeComponent. The spread's size and position come
        /// only from this handler.
        /// </summary>
        private void panelPad_Resize(object sender, EventArgs e)
        {   
            int W = 0;
            int H = 0;

            for (int i = 0; i < this.fpSpreadEPSReportDate.Sheets[0].ColumnCount; i++)
            {
                // Adds up the designed column widths, not the zoomed ones, so repeated resizes do
                // not compound the zoom.
                W += (int)this.fpSpreadEPSReportDate.Sheets[0].Columns[i].Width;
            }
            // Adds 5 pixels of slack to the summed width. The zoom reference width below includes
            // it.
            W += 5;

            for (int i = 0; i < this.fpSpreadEPSReportDate.Sheets[0].RowCount; i++)
            {
                // Height uses startRowH (15) per row, not the sheet's 23-point rows, so two rows
                // give H = 30 before zoom.
                H += (int)(startRowH);
            }
            
            // Starts from the current bounds so only Width and Height are replaced. The position
            // is set separately at the end.
            Rectangle bounds = this.fpSpreadEPSReportDate.Bounds;
            Rectangle panelClientRect = panelPad.ClientRectangle;

            double zoom = 1.0;
            double _dH = 0.0, _dW = 0.0;
            // Zoom is measured against a design size of startH (50) tall and W wide. With four
            // columns, W is 6+66+110+90+5 = 277. A 554x100 panel gives _dH = 1 and _dW = 1, so
            // zoom is 2.0.
            _dH = (panelClientRect.Height - startH) / startH;
            _dW = (panelClientRect.Width - (double)W) / (double)W;

            // If the panel grows on one axis and shrinks on the other, only the shrinking ratio
            // applies. If both shrink, the larger shrink applies. If either ratio is exactly 0, no
            // branch matches and zoom stays 1.0.
            if (_dH > 0.0 && _dW > 0.0)
            {
                // When both axes grow, the smaller growth is taken so the whole table still fits.
                // For example, a 554x80 panel gives _dH = 0.6 and _dW = 1.0, so zoom is 1.6.
                zoom += Math.Min(_dH, _dW);
            }
            else if (_dH > 0.0 && _dW < 0.0)
            {
                zoom += _dW;
            }
            else if (_dH < 0.0 && _dW > 0.0)
            {
                zoom += _dH;
            }
            else if (_dH < 0.0 && _dW < 0.0)
            {
                // When both axes shrink, the stronger shrink wins. For example, a 277x25 panel
                // gives _dH = -0.5 and _dW = 0, which falls through with zoom 1.0. A 138x25 panel
                // gives _dW of about -0.5, so zoom is 0.5.
                zoom -= Math.Max(Math.Abs(_dH), Math.Abs(_dW));
            }

            // Zoom is kept between 0.1 and 3.99.
            if (zoom > 4.0)
            {
                zoom = 3.99;
            }
            else if (zoom < 0.1)
            {
                zoom = 0.1;
            }

            // Continuing the 554x100 example at zoom 2.0, W becomes 554 and H becomes 60.
            W = (int)((double)W * zoom);
            H = (int)((double)H * zoom);

            

            // The spread is capped at the panel's client size, so the centring offsets below are
            // never negative.
            if (panelClientRect.Width < W)
            {
                // If the zoomed width is wider than the panel, the spread is clipped to the panel
                // width.
                bounds.Width = panelClientRect.Width;
            }
            else
            {
                bounds.Width = W;
            }
            
            if (panelClientRect.Height < H)
            {
                bounds.Height = panelClientRect.Height;
            }
            else
            {
                bounds.Height = H;
            }                        

            this.fpSpreadEPSReportDate.Bounds = bounds;
            // User zoom is turned on only around this assignment and stays disabled otherwise.
            this.fpSpreadEPSReportDate.AllowUserZoom = true;
            this.fpSpreadEPSReportDate.ZoomFactor = (float)zoom;
            this.fpSpreadEPSReportDate.AllowUserZoom = false;            
            // Uses the final Width after the bounds change. In the 554x100 example, Left is 0 and
            // Top is (100 - 60) / 2 = 20.
            this.fpSpreadEPSReportDate.Left = (panelClientRect.Width - this.fpSpreadEPSReportDate.Width) / 2;

            this.fpSpreadEPSReportDate.Top = (panelClientRect.Height - this.fpSpreadEPSReportDate.Height) / 2;
            
        }   
        #endregion

        /// <summary>
        /// These four fields are created in InitializeComponent and live for the life of the
        /// control.
        /// </summary>
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private FarPoint.Win.Spread.FpSpread fpSpreadEPSReportDate;
        private FarPoint.Win.Spread.SheetView fpSpreadEPSReportDate_Sheet1;
    }
}
