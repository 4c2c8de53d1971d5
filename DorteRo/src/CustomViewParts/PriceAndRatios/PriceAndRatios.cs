/*
 * A WinForms panel shows a 4-row, 5-column grid of price and ratio figures for the current ticker.
 * Each display builds a new request manager from an embedded XML definition and queries the web
 * server for the ticker. On success, the value columns are cleared and each response row is
 * written into the cell its key names, after formatting or transformation. Transform reads
 * companion "PriceEPS" rows from the same request manager, so it depends on the request that has
 * just run. A resize handler recomputes the grid's zoom and centres it, and the remaining
 * overrides supply colours, export, print and clipboard for the base holder.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Reflection.Emit;
using System.Xml;

using DorteRo;
using DorteRo.Constants;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using ZBaseWrapper;


namespace DorteRo.CustomViewParts.PriceAndRatios
{
	/// <summary>
	/// Summary description for PriceAndRatios.
	/// </summary>
	public class PriceAndRatios : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Replaced on every DoDisplay by InitRequests, and null until the first display.
		/// FillDataByKeys and Transform both read from the instance built by the latest display.
		/// </summary>
		private KeyStatsCommonRequest requestManagerMain = null;

		private System.Windows.Forms.Panel panelPad;
		
		public const char     c  = 'Δ';

		/// <summary>
		/// These are the system vertical scroll bar width and horizontal scroll bar height, in
		/// pixels.
		/// </summary>
		int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
		int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);

		/// <summary>
		/// This is the reference panel height for a zoom of 1. startRowH is the per-row height used
		/// when fitting.
		/// </summary>
		private double startH = 92;
		/// <summary>
		/// startH is 92, the sum of the four 23-point designer rows, and is used for the height
		/// factor. startRowH is 15, the default row height, and is used for the fitted grid height.
		/// </summary>
		private double startRowH = 15;
		private System.Windows.Forms.ImageList imageListHelper;
		private System.Windows.Forms.Panel panelLeft;
		private FarPoint.Win.Spread.FpSpread fpSpreadPriceAndRatios;
		private FarPoint.Win.Spread.SheetView fpSpreadPriceAndRatios_Sheet1;
		
		
		/// <summary>
		/// InitializeComponent must run first, because SetThemesAndColorPalette walks the grid
		/// cells it creates. InitState does nothing in this class, so passing null here has no
		/// effect.
		/// </summary>
		public PriceAndRatios() 
		{
			InitializeComponent();
			this.canBeResized = false;
			this.canBeEdited = false;
			InitState(null);
			SetThemesAndColorPalette();
			
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer-built layout. Static labels sit in columns 0 and 1, and the value cells (1,2),
		/// (1,4), (2,2) and (2,4) get en-US "#.00" cell types. Column widths sum to 239
		/// (11+66+90+60+12), which panelLeft_Resize uses as the scale-1 width. Scroll bars, split
		/// boxes and user zoom are all switched off.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
			FarPoint.Win.ComplexBorder complexBorder38 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType92 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder39 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType93 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder40 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType94 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder41 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType95 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder42 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType96 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder43 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType97 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder44 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType98 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PriceAndRatios));
			FarPoint.Win.ComplexBorder complexBorder45 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder46 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType99 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder47 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType100 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder48 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType101 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder49 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType102 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder50 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder51 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType103 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder52 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType104 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder53 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType105 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder54 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder55 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder56 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder57 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder63 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder64 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder65 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))));
			FarPoint.Win.ComplexBorder complexBorder66 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))));
			this.panelPad = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.fpSpreadPriceAndRatios = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadPriceAndRatios_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			this.panelPad.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceAndRatios)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceAndRatios_Sheet1)).BeginInit();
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
			this.panelPad.Size = new System.Drawing.Size(244, 96);
			this.panelPad.TabIndex = 2;
			// 
			// panelLeft
			// 
			this.panelLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panelLeft.AutoScroll = true;
			this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.panelLeft.Controls.Add(this.fpSpreadPriceAndRatios);
			this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(244, 96);
			this.panelLeft.TabIndex = 6;
			this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
			// 
			// fpSpreadPriceAndRatios
			// 
			this.fpSpreadPriceAndRatios.About = "2.5.2010.2005";
			this.fpSpreadPriceAndRatios.AccessibleDescription = "fpSpreadPriceAndRatios, Sheet1, Row 0, Column 0, ";
			this.fpSpreadPriceAndRatios.AllowUserZoom = false;
			this.fpSpreadPriceAndRatios.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadPriceAndRatios.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadPriceAndRatios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadPriceAndRatios.HorizontalScrollBarHeight = 13;
			this.fpSpreadPriceAndRatios.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceAndRatios.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadPriceAndRatios.Name = "fpSpreadPriceAndRatios";
			this.fpSpreadPriceAndRatios.RetainSelectionBlock = false;
			this.fpSpreadPriceAndRatios.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadPriceAndRatios.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadPriceAndRatios.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadPriceAndRatios_Sheet1});
			this.fpSpreadPriceAndRatios.Size = new System.Drawing.Size(244, 96);
			this.fpSpreadPriceAndRatios.TabIndex = 20;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.fpSpreadPriceAndRatios.TextTipAppearance = tipAppearance1;
			this.fpSpreadPriceAndRatios.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceAndRatios.VerticalScrollBarWidth = 13;
			// 
			// fpSpreadPriceAndRatios_Sheet1
			// 
			this.fpSpreadPriceAndRatios_Sheet1.Reset();
			this.fpSpreadPriceAndRatios_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadPriceAndRatios_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadPriceAndRatios_Sheet1.ColumnCount = 5;
			this.fpSpreadPriceAndRatios_Sheet1.RowCount = 4;
			this.fpSpreadPriceAndRatios_Sheet1.AutoCalculation = false;
			this.fpSpreadPriceAndRatios_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).Border = complexBorder38;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).CellType = generalCellType92;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).Locked = true;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).Border = complexBorder39;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).CellType = generalCellType93;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).Value = "Price as of";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).Border = complexBorder40;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).CellType = generalCellType94;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).Border = complexBorder41;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).CellType = generalCellType95;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).Border = complexBorder42;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).CellType = generalCellType96;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).Border = complexBorder43;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).CellType = generalCellType97;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).Locked = true;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).Value = "   Intraday";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).Border = complexBorder44;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).CellType = generalCellType98;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).Value = "Change Price - 52 Weeks ";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).Border = complexBorder45;
			generalCellType99.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType99.FormatString = "#.00";
			generalCellType99.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType99.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType99.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType99.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType99.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType99.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType99.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType99.NumberFormat.CurrencySymbol = "$";
			generalCellType99.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType99.NumberFormat.NaNSymbol = "NaN";
			generalCellType99.NumberFormat.NativeDigits = new string[] {
        "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"};
			generalCellType99.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType99.NumberFormat.NegativeSign = "-";
			generalCellType99.NumberFormat.NumberDecimalDigits = 2;
			generalCellType99.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType99.NumberFormat.NumberGroupSeparator = ",";
			generalCellType99.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType99.NumberFormat.NumberNegativePattern = 1;
			generalCellType99.NumberFormat.PercentDecimalDigits = 2;
			generalCellType99.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType99.NumberFormat.PercentGroupSeparator = ",";
			generalCellType99.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType99.NumberFormat.PercentNegativePattern = 0;
			generalCellType99.NumberFormat.PercentPositivePattern = 0;
			generalCellType99.NumberFormat.PercentSymbol = "%";
			generalCellType99.NumberFormat.PerMilleSymbol = "‰";
			generalCellType99.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType99.NumberFormat.PositiveSign = "+";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).CellType = generalCellType99;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 3).Border = complexBorder46;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).Border = complexBorder47;
			generalCellType100.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType100.FormatString = "#.00";
			generalCellType100.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType100.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType100.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType100.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType100.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType100.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType100.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType100.NumberFormat.CurrencySymbol = "$";
			generalCellType100.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType100.NumberFormat.NaNSymbol = "NaN";
			generalCellType100.NumberFormat.NativeDigits = new string[] {
        "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"};
			generalCellType100.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType100.NumberFormat.NegativeSign = "-";
			generalCellType100.NumberFormat.NumberDecimalDigits = 2;
			generalCellType100.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType100.NumberFormat.NumberGroupSeparator = ",";
			generalCellType100.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType100.NumberFormat.NumberNegativePattern = 1;
			generalCellType100.NumberFormat.PercentDecimalDigits = 2;
			generalCellType100.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType100.NumberFormat.PercentGroupSeparator = ",";
			generalCellType100.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType100.NumberFormat.PercentNegativePattern = 0;
			generalCellType100.NumberFormat.PercentPositivePattern = 0;
			generalCellType100.NumberFormat.PercentSymbol = "%";
			generalCellType100.NumberFormat.PerMilleSymbol = "‰";
			generalCellType100.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType100.NumberFormat.PositiveSign = "+";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).CellType = generalCellType100;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).Border = complexBorder48;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).CellType = generalCellType101;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).Locked = true;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).Border = complexBorder49;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).CellType = generalCellType102;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).Value = "Current Dividend Yield";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).Border = complexBorder50;
			generalCellType103.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType103.FormatString = "#.00";
			generalCellType103.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType103.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType103.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType103.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType103.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType103.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType103.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType103.NumberFormat.CurrencySymbol = "$";
			generalCellType103.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType103.NumberFormat.NaNSymbol = "NaN";
			generalCellType103.NumberFormat.NativeDigits = new string[] {
        "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"};
			generalCellType103.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType103.NumberFormat.NegativeSign = "-";
			generalCellType103.NumberFormat.NumberDecimalDigits = 2;
			generalCellType103.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType103.NumberFormat.NumberGroupSeparator = ",";
			generalCellType103.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType103.NumberFormat.NumberNegativePattern = 1;
			generalCellType103.NumberFormat.PercentDecimalDigits = 2;
			generalCellType103.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType103.NumberFormat.PercentGroupSeparator = ",";
			generalCellType103.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType103.NumberFormat.PercentNegativePattern = 0;
			generalCellType103.NumberFormat.PercentPositivePattern = 0;
			generalCellType103.NumberFormat.PercentSymbol = "%";
			generalCellType103.NumberFormat.PerMilleSymbol = "‰";
			generalCellType103.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType103.NumberFormat.PositiveSign = "+";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).CellType = generalCellType103;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 3).Border = complexBorder51;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).Border = complexBorder52;
			generalCellType104.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType104.FormatString = "#.00";
			generalCellType104.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType104.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType104.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType104.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType104.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType104.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType104.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType104.NumberFormat.CurrencySymbol = "$";
			generalCellType104.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType104.NumberFormat.NaNSymbol = "NaN";
			generalCellType104.NumberFormat.NativeDigits = new string[] {
        "0", "1", "2", "3", "4", "5", "6", "7", "8", "9"};
			generalCellType104.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType104.NumberFormat.NegativeSign = "-";
			generalCellType104.NumberFormat.NumberDecimalDigits = 2;
			generalCellType104.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType104.NumberFormat.NumberGroupSeparator = ",";
			generalCellType104.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType104.NumberFormat.NumberNegativePattern = 1;
			generalCellType104.NumberFormat.PercentDecimalDigits = 2;
			generalCellType104.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType104.NumberFormat.PercentGroupSeparator = ",";
			generalCellType104.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType104.NumberFormat.PercentNegativePattern = 0;
			generalCellType104.NumberFormat.PercentPositivePattern = 0;
			generalCellType104.NumberFormat.PercentSymbol = "%";
			generalCellType104.NumberFormat.PerMilleSymbol = "‰";
			generalCellType104.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType104.NumberFormat.PositiveSign = "+";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).CellType = generalCellType104;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).Border = complexBorder53;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).CellType = generalCellType105;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).Border = complexBorder54;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).ColumnSpan = 2;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).Value = "P/E using 12 month EPS";
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 2).Border = complexBorder55;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 3).Border = complexBorder56;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 4).Border = complexBorder57;
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadPriceAndRatios_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Default.Width = 50F;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(0).Border = complexBorder63;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(0).Width = 11F;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(1).Width = 66F;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(2).Width = 90F;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(3).Width = 60F;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(4).Border = complexBorder64;
			this.fpSpreadPriceAndRatios_Sheet1.Columns.Get(4).Width = 12F;
			this.fpSpreadPriceAndRatios_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadPriceAndRatios_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadPriceAndRatios_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.DefaultStyle.Locked = false;
			this.fpSpreadPriceAndRatios_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadPriceAndRatios_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadPriceAndRatios_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadPriceAndRatios_Sheet1.RestrictRows = true;
			this.fpSpreadPriceAndRatios_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadPriceAndRatios_Sheet1.RowHeader.Visible = false;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(0).Border = complexBorder65;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(0).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(0).Height = 23F;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(1).Height = 23F;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(2).Height = 23F;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(3).Border = complexBorder66;
			this.fpSpreadPriceAndRatios_Sheet1.Rows.Get(3).Height = 23F;
			this.fpSpreadPriceAndRatios_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadPriceAndRatios_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadPriceAndRatios_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// imageListHelper
			// 
			this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
			this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHelper.Images.SetKeyName(0, "New.ico");
			// 
			// PriceAndRatios
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelPad);
			this.Name = "PriceAndRatios";
			this.Size = new System.Drawing.Size(244, 96);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			this.panelPad.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceAndRatios)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceAndRatios_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// Repaints every cell over the designer colours, so theme colours always win over per-cell
		/// designer settings.
		/// </summary>
		public override void SetThemesAndColorPalette() {
			Color backColor  = CommonFunctions.commonPalete.backColor;
			Color tinBaseClr = CommonFunctions.commonPalete.spreadLabelsColor;
			Color tinBodyClr = CommonFunctions.commonPalete.spreadBodyForeColor;

			// A panel embedded in a report uses the report palette instead of the screen palette.
			if(whoI == whoIam.partOfReport) {
				backColor  = CommonFunctions.commonReportPalete.backColor;
				tinBaseClr = CommonFunctions.commonReportPalete.spreadLabelsColor;
				tinBodyClr = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}

			// The local c hides the class constant c within this method.
			int r = 0, c = 0;

			fpSpreadPriceAndRatios.Sheets[0].GrayAreaBackColor = backColor;
			for(r = 0; r < fpSpreadPriceAndRatios.Sheets[0].RowCount; r++) {
				for(c = 0; c < fpSpreadPriceAndRatios.Sheets[0].ColumnCount; c++) {
					// Row 0 and column 1 hold labels and take the label colour. Every other cell
					// takes the body colour.
					if(r != 0 && c != 1) {
					  fpSpreadPriceAndRatios.Sheets[0].Cells[r,c].ForeColor = tinBodyClr;
					} else {
					  fpSpreadPriceAndRatios.Sheets[0].Cells[r,c].ForeColor = tinBaseClr;
					}
					fpSpreadPriceAndRatios.Sheets[0].Cells[r,c].BackColor = backColor;
				}
			}

			// The grid is centred inside panelLeft, so the panel's exposed margins take the same
			// background as the cells.
			panelLeft.BackColor = backColor;
			
		}

		public override void ExportDataToExcel(StreamWriter exportWriterCollector) {
			if(exportWriterCollector == null) {
				// Without a collector the panel writes its own CSV under the user's Temp folder
				// and then opens it. The tick count keeps file names unique, and spaces are
				// stripped from the name.
				String exportFileFullName = String.Format(@"{0}\Temp\exportDataToExcel_" + "{1}_{2}_{3}_{4}_{5}.csv",
					ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
				// ASCII encoding turns any non-ASCII character into '?'.
				Encoding enc = new ASCIIEncoding();
				StringBuilder nz = new StringBuilder();
				exportFileFullName = Path.Combine(Path.GetDirectoryName(exportFileFullName), Path.GetFileName(exportFileFullName).Replace(" ", ""));
				// The tick-stamped name makes the file new, so append mode simply creates it. The
				// using block closes and flushes the file before it is opened below.
				using(StreamWriter exportWriter = new StreamWriter(exportFileFullName, true, enc)) {
					AddDataToExcel(exportWriter);
				}

				// Runs only after the writer is disposed, so the opened file already holds the
				// full table.
				CallExcelWithExportData(exportFileFullName);
				
			} else {
				// With a collector the table is appended to a shared export, and no file is opened
				// here.
				AddDataToExcel(exportWriterCollector);
			}
		}

		private void AddDataToExcel(StreamWriter exportWriter) {
			// The whole grid is handed to the base-class table exporter, which writes to the given
			// writer.
			ExportTableDataToExcel(exportWriter, null, fpSpreadPriceAndRatios, false, false);
		}

		/// <summary>
		/// Empty, so the constructor's InitState(null) call changes nothing.
		/// </summary>
		public override void InitState(ActionDescription ad) {
		}
				
		private void InitRequests() {
			requestManagerMain = null;
			requestManagerMain = new KeyStatsCommonRequest();

			// mainForm must already be set on this control, because the reference is copied into
			// the new manager here.
			requestManagerMain.mainForm = mainForm;

			Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
			// The resource name must match the default namespace and the file path of the embedded
			// XML. Otherwise no stream is returned and Load fails.
			Stream file = thisExe.GetManifestResourceStream("DorteRo.CustomViewParts.PriceAndRatios.PriceAndRatios.xml");
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(file);
			// The loaded document is serialised back to a string, because AddRequestFromXML takes
			// XML text rather than a document.
			String pnsXML = xmlDoc.OuterXml;
			requestManagerMain.AddRequestFromXML(pnsXML);
		}

		/// <summary>
		/// action is stored before displaying, because the export file name and the history entry
		/// read it later.
		/// </summary>
		public override void Display(ActionDescription ad) {
			action = ad;
			DoDisplay();
		}
		
		public override void RefreshByContext(bool putToHistory) {
			StepPerformance step = null;
			if(putToHistory) {	
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				// step is set only when putToHistory is true. The finishing block below is therefore
				// guarded by the same flag.
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			
			DoDisplay();			
			
			if(putToHistory) {
				step.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		
		/// <summary>
		/// Init runs before InitView. The first flag passed to InitView is true and the others
		/// false, with the caption "Table".
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection) {
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}
		/// <summary>
		/// The four quadrant flags are ignored, and page 1 of sheet 0 is drawn into place. Any
		/// exception is caught and dropped, so a failed print draws nothing and reports nothing.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			try {
				FarPoint.Win.Spread.PrintInfo pi =  new PrintInfo();
				pi.ShowColumnHeaders = false;
				pi.ShowRowHeaders = false;
				pi.ShowBorder = false;
				// Printing uses the current screen zoom, so the printout has the same scale as the
				// panel.
				pi.ZoomFactor = fpSpreadPriceAndRatios.ZoomFactor;
				// The print settings must be attached to sheet 0 before OwnerPrintDraw renders
				// that sheet.
				fpSpreadPriceAndRatios.SetPrintInfo(pi, 0);
				fpSpreadPriceAndRatios.OwnerPrintDraw(graphics, place, 0, 1);
			} catch(Exception) {}
		}
		
		/// <summary>
		/// Captures panelLeft by window handle at its full size, so the copy includes the
		/// background margins around the centred grid.
		/// </summary>
		public override void CopyToClipBoard() {
			IntPtr hwnd = panelLeft.Handle; 
			CommonFunctions.CopyToClipboard(hwnd, panelLeft.Width, panelLeft.Height, true);
		}

		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight) {
			IntPtr hwnd = IntPtr.Zero; 
			// Only the top-left quadrant copies anything. The other flags are ignored.
			if(topLeft) { 
				hwnd = panelLeft.Handle; 
				CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
			} 

		}
				
		public override void DoDisplay() {
			// A fresh request manager is built for every display. Cells are refilled only when the
			// request succeeds, so a failed request leaves the previous values shown.
			InitRequests();
			// The request name "PriceAndRatios" matches the key that FillDataByKeys later reads
			// back. A false return skips the fill entirely.
			if(requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", "", "PriceAndRatios", null)) {
				FillDataByKeys();
			}
		}
		
		/// <summary>
		/// Runs before each fill, so a cell with no matching response row shows blank instead of a
		/// value from an earlier ticker.
		/// </summary>
		void ClearSpreads() {
			String emptyStr = "";
			int c = 0, r = 0;

			for(r = 0; r < fpSpreadPriceAndRatios.Sheets[0].RowCount; r++) {
				// Columns 0 and 1 hold the static labels and are kept. Only the value columns from
				// 2 on are cleared.
				for(c = 2; c < fpSpreadPriceAndRatios.Sheets[0].ColumnCount; c++) {
					fpSpreadPriceAndRatios.Sheets[0].Cells[r,c].Value = emptyStr;
				}
			}
		}
		
		void FillDataByKeys() {
			// Layout is suspended for the whole batch of cell writes and resumed with a forced
			// layout at the end.
			fpSpreadPriceAndRatios.SuspendLayout();
			// The sheet is writable only while values are filled in. Afterwards it goes back to
			// ReadOnly.
			fpSpreadPriceAndRatios.Sheets[0].OperationMode = OperationMode.Normal;
			ClearSpreads();
			
			DataRow[] response = requestManagerMain.GetResponseByKey("PriceAndRatios", null, null, null, null);
			FillSpread(response, fpSpreadPriceAndRatios);

			fpSpreadPriceAndRatios.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpreadPriceAndRatios.ResumeLayout(true);
		}

		/// <summary>
		/// Called whenever panelLeft changes size, including during designer setup. It derives one
		/// zoom factor from the client area, sizes the grid to match, and centres it.
		/// </summary>
		void panelLeft_Resize(object sender, EventArgs e) {
			
			int originalW = 0, originalH = 0;
			int colWidth = 0, rowHeight = 0;
			for(colWidth = 0; colWidth < fpSpreadPriceAndRatios.Sheets[0].ColumnCount; colWidth++) {
				originalW = originalW + (int) fpSpreadPriceAndRatios.Sheets[0].Columns[colWidth].Width;
			}
			// The 5-pixel margin brings the scale-1 width to 244, which equals the designer width
			// of the control.
			originalW = originalW + 5;
			for(rowHeight = 0; rowHeight < fpSpreadPriceAndRatios.Sheets[0].RowCount; rowHeight++) {
				// The height used for fitting is RowCount * startRowH, which is 60 at scale 1. It
				// is not the sum of the 23-point designer row heights.
				originalH = originalH + (int) startRowH;
			}


			Rectangle rect1L = fpSpreadPriceAndRatios.Bounds;
			Rectangle rect2L = panelLeft.ClientRectangle;
			
			double aViewScale = 1;

			double factorHeight = 0, factorWidth = 0;
			// Each factor is the relative growth against the scale-1 size: 92 high (startH) and
			// 244 wide (column widths 239 + 5). A 366 x 184 client gives a width factor of 0.5 and
			// a height factor of 1. Growing on both axes takes the smaller one, so the scale is
			// 1.5.
			factorHeight = ((double)rect2L.Height - (double)startH) / (double)startH;
			factorWidth =  ((double)rect2L.Width - (double)originalW) / (double)originalW;

			if(factorHeight > 0 && factorWidth > 0) {
				aViewScale += Math.Min(factorHeight, factorWidth);
			} else if(factorHeight > 0 && factorWidth < 0) {
				// Only the width shrinks, so the width factor alone sets the scale. A 200-wide
				// client gives (200 - 244) / 244 ≈ -0.18, so the scale is about 0.82.
				aViewScale += factorWidth;
			} else if(factorHeight < 0 && factorWidth > 0){
				aViewScale += factorHeight;
			} else if(factorHeight < 0 && factorWidth < 0){
				// When both axes shrink, the larger shrink wins, so the grid still fits. If either
				// factor is exactly 0, no branch matches and the scale stays 1.
				aViewScale -= Math.Max(Math.Abs(factorHeight), Math.Abs(factorWidth));
			}
			// The zoom is kept between 0.1 and 3.99.
			if(aViewScale > 4.0) {
					aViewScale = 3.99;
			} else if(aViewScale < 0.1) {
					aViewScale = 0.1;
			}

			// The scale-1 sizes are scaled to the zoomed grid size. At 1.5, the 244 width becomes
			// 366 and the 60 height becomes 90.
			originalW = (int) (originalW * aViewScale);
			originalH = (int) (originalH * aViewScale);

			// The grid is never made larger than the panel client area, so the centring offsets
			// below are never negative.
			if(rect2L.Width < originalW) {
				rect1L.Width = rect2L.Width;
			} else {
				rect1L.Width = originalW;
			}
			if(rect2L.Height < originalH) {
				rect1L.Height = rect2L.Height;
			} else {
				rect1L.Height = originalH;
			}
			
			// The size is set before the zoom, and Left and Top are computed afterwards from the
			// resulting Width and Height.
			fpSpreadPriceAndRatios.Bounds = rect1L;
			// Zoom is allowed only for this assignment. It is switched off again so the user
			// cannot override the computed scale.
			fpSpreadPriceAndRatios.AllowUserZoom = true;
			fpSpreadPriceAndRatios.ZoomFactor = (float) aViewScale;
			fpSpreadPriceAndRatios.AllowUserZoom = false;
			
			// In the 366 x 184 example, the grid is 366 x 90, so Left = 0 and Top = (184 - 90) / 2
			// = 47.
			fpSpreadPriceAndRatios.Left = (rect2L.Width - fpSpreadPriceAndRatios.Width) / 2;
			fpSpreadPriceAndRatios.Top = (rect2L.Height - fpSpreadPriceAndRatios.Height) / 2;
		}
		

		/// <summary>
		/// Each response row must carry tkrCell, value, srvFrm, frm and trnsf as strings. A DBNull
		/// in any of them makes the string cast throw.
		/// </summary>
		void FillSpread(DataRow[] response, FarPoint.Win.Spread.FpSpread spread) {
			string svalue = null, fmt = null;
			String servesFmt = null;
			int c = -1, r = -1;
			string scell = string.Empty;
			string transformKey = string.Empty;
				
			for(int iRowCount = 0; iRowCount < response.Length; iRowCount++) {
				scell = (string) response[iRowCount]["tkrCell"]; 
				// Rows without a cell key have no place in the grid and are skipped.
				if(scell == "") {
					continue;
				}
					
				svalue = (string) response[iRowCount]["value"];
				servesFmt = (string) response[iRowCount]["srvFrm"];
				fmt = (string) response[iRowCount]["frm"];  
				transformKey = (string) response[iRowCount]["trnsf"];
				// Empty values, and values containing "ERROR" in any case, become "N/A" with no
				// format.
				if(svalue.Length == 0 || svalue.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1) {
					fmt = ""; svalue = "N/A";
				} else {
					if(fmt == "" || fmt == null) {
						// Server format codes: "1" gives whole numbers, "2" gives one decimal and
						// "3" leaves the value unformatted.
						switch(servesFmt) {
							case "1": fmt = "#0"; break;
							case "2": fmt = "#0.0"; break;
							case "3": fmt = ""; break;
							default: break;
						}
					} else {
						// "Aw" is treated as no format, so the value passes through unformatted.
						if(fmt == "Aw") {
							fmt = "";
						}
					}
				}

				// The cell key is a column letter plus a 1-based row number, and here c takes the
				// row and r the column. For example "C2" gives c = 1 and r = 2, so the value lands
				// in Cells[1, 2].
				c = Convert.ToInt32(scell.Substring(1));
				c--;
				r = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(scell[0]);

				string formatedRes = null;
				bool isPercent = fmt.IndexOf('%') != -1;

				// Values set to "N/A" above, or any value containing "N/A", skip every branch.
				// formatedRes then stays null and the cell is written as null, so it shows blank.
				if(svalue.IndexOf("N/A") == -1) {
					if(transformKey != String.Empty) {
						// A transform key takes priority over any format. Transform receives the
						// row first and the column second, matching c and r here.
						formatedRes = Transform(c, r, svalue, transformKey);
					} else if(fmt.Length != 0) {
						if(CommonFunctions.ValidateValue(svalue)) {
							if(!isPercent) {
								// Parsing and formatting both use the current culture. For
								// example, "1234.567" with "#0.0" gives "1234.6".
								formatedRes =  Convert.ToDouble(svalue).ToString(fmt);
							} else {
								// Percent formats multiply by 100, so the value is divided first.
								// For example 12.5 becomes 0.125, which "#.00%" shows as "12.50%".
								formatedRes = (Convert.ToDouble(svalue) / 100f).ToString(fmt);
							}
							
						} else {
							// Text that fails ValidateValue is shown as received, without
							// formatting.
							formatedRes = svalue;
						}
					} else {
						formatedRes = svalue;

					}
				}
				// c is the row and r the column, as derived from the cell key.
				spread.Sheets[0].Cells[c, r].Value = formatedRes;
			}
		}

		/// <summary>
		/// Maps a raw value to display text by transform key: date keys reformat the value, and
		/// Diff keys subtract it from a PriceEPS companion value. Any break that leaves val unset
		/// produces an empty string, and unknown keys return the value unchanged.
		/// </summary>
		String Transform(int row, int col, string svalue, string transformKey) {
			DateTime dt = DateTime.Now;
			DataRow[] response = null;
			double dval = 0f;
			string val = null;

			switch(transformKey) {
				case"FYE":
					if(svalue.Trim().Length == 0) {
						break;
					}
					String yearMonth = svalue.Substring(0, svalue.IndexOf('.'));
					// The value is read as yyyyMM before the first '.'. For example "200312.0"
					// becomes 12/01/2003, which is shown as "Dec-2003".
					dt = Convert.ToDateTime(yearMonth.Substring(4, 2) + "/01/" + yearMonth.Substring(0, 4), CultureInfo.InvariantCulture);
					val = dt.ToString("MMM-yyyy");
				break;
				// Uses the same yyyyMM parsing as FYE but keeps only the year, so "200312.0" gives
				// "2003".
				case"YYYY":
					if(svalue.Trim().Length == 0) {
						break;
					}
					yearMonth = svalue.Substring(0, svalue.IndexOf('.'));
					dt = Convert.ToDateTime(yearMonth.Substring(4, 2) + "/01/" + yearMonth.Substring(0, 4), CultureInfo.InvariantCulture);
					val = dt.ToString("yyyy");
				break;
				case"YYYYONLY":
					if(svalue.Trim().Length == 0) {
						break;
					}
					// This key expects a full date string, parsed with the current culture. The
					// three leading spaces pad the year within the cell.
					dt = Convert.ToDateTime(svalue);
					val = "   " + dt.ToString("yyyy");
				break;
				case"Diff":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");

					// The lookup must return at least one row, because only the first row's value
					// is used.
					String svl = (String) response[0]["value"];

					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					
					// The result is the PriceEPS value minus this cell's value. For example 25.40
					// - 20.15 = 5.25.
					dval = double.Parse(svl) - double.Parse(svalue);

					// The format applied comes from the PriceEPS row's frm, not from this cell's
					// format.
					val = FormatDiff(response, ref dval);
				break;
				// This and the following Diff cases repeat Diff exactly and differ only in the
				// PriceEPS key: Year1V, Year2V, ChgIntraDay, Chg1Week, Chg4Week, ChgQTD and
				// ChgYTD.
				case"Diff1":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");

					svl = (string) response[0]["value"];

					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"Diff2":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"DiffDay":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"Diff1Week":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"Diff4Week":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"DiffQTD":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				case"DiffYTD":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");

					svl = (string) response[0]["value"];
 
					if(!(CommonFunctions.ValidateValue(svl) && CommonFunctions.ValidateValue(svalue))) {
						break;
					}
					dval = double.Parse(svl) - double.Parse(svalue);

					val = FormatDiff(response, ref dval);
				break;
				default:{ 
					val = svalue;
				} break;
				
			}

			// Empty input, or failed validation in a Diff case, leaves val null. It is turned into
			// an empty string so the caller writes "" to the cell.
			if(val == null) {
				val = string.Empty;
			}

			return val;
		}

		/// <summary>
		/// del is passed by reference, so a percent format also divides the caller's variable. None
		/// of the callers read it again afterwards.
		/// </summary>
		static String FormatDiff(DataRow[] response, ref double del) {
			string val = null, fmt = null;
			fmt = (string) response[0]["frm"];  
	
			bool isPercent =(fmt.IndexOf('%') != -1);
			if(fmt.Length != 0) {
				if(isPercent) {
					// Percent formats multiply by 100, so the difference is divided first.
					del = del / 100.0;
					// For example, a difference of 5.25 with "#0.00%" becomes 0.0525, which is
					// shown as "5.25%".
					val =  del.ToString(fmt);
				} else {
					val = del.ToString(fmt);
				}
			} else {
				// With no format the difference gets two decimals. For example 1.5 gives "1.50"
				// and 0.25 gives ".25".
				val = del.ToString("#.00");
			}

			return val;
		}		
	}
	
}
