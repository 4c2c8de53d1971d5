/*
 * A WinForms user control shows a five-row capitalization table in a FarPoint Spread grid and
 * fills it from a web-server request. Display and RefreshByContext both run DoDisplay. DoDisplay
 * rebuilds the request manager from an embedded XML resource and sends a request for the context
 * ticker. When that request succeeds, the value columns are cleared and each response row is
 * written into the cell named by its tkrCell address. FillSpread formats each value by its server
 * format code, its percent format or a Transform key, and the Diff keys read PriceEPS rows from
 * the same manager. Palette colouring, CSV export, printing, clipboard copy and the resize zoom
 * act on the grid or on the panel that holds it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

using ZBaseWrapper;
namespace DorteRo.CustomViewParts.Capitalization
{
	/// <summary>
	/// The constructor turns off resizing and editing for the control, and the panel's resize
	/// handler sizes and zooms the grid inside it.
	/// </summary>
	public class Capitalization : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// System metrics 2 and 3 are the vertical scroll bar width and the horizontal scroll bar
		/// height.
		/// </summary>
		private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
		private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);
		// Required designer variable.
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// DoDisplay replaces this with a fresh instance through InitRequests on every call.
		/// FillDataByKeys and Transform read responses from whichever instance the last request
		/// filled.
		/// </summary>
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
		private System.Windows.Forms.Panel panelPad;
		/// <summary>
		/// These values must match the designer's control height of 113 and the default row height
		/// of 15, because the resize zoom is measured against them.
		/// </summary>
		private double startH = 113; private double startRowH = 15.0;
		public const char c = '\u0394';
		private System.Windows.Forms.ImageList imageListHelper;
		private System.Windows.Forms.Panel panelLeft;
		private FarPoint.Win.Spread.FpSpread fpSpreadCapitalization;
		private FarPoint.Win.Spread.SheetView fpSpreadCapitalization_Sheet1;
		
		/// <summary>
		/// InitializeComponent must run before SetThemesAndColorPalette, because the recolouring
		/// loop walks the cells that InitializeComponent creates. InitState has an empty body here.
		/// </summary>
		public Capitalization()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			canBeResized = false;
			canBeEdited = false;
			InitState(null);
			SetThemesAndColorPalette();
			
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Capitalization));
			FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
			FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
			FarPoint.Win.ComplexBorder complexBorder23 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
			this.panelPad = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.fpSpreadCapitalization = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadCapitalization_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			this.panelPad.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCapitalization)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCapitalization_Sheet1)).BeginInit();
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
			this.panelPad.Size = new System.Drawing.Size(261, 113);
			this.panelPad.TabIndex = 2;
			// 
			// panelLeft
			// 
			this.panelLeft.AutoScroll = true;
			this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.panelLeft.Controls.Add(this.fpSpreadCapitalization);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(261, 113);
			this.panelLeft.TabIndex = 6;
			this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
			// 
			// fpSpreadCapitalization
			// 
			this.fpSpreadCapitalization.About = "2.5.2010.2005";
			this.fpSpreadCapitalization.AccessibleDescription = "fpSpreadCapitalization, Sheet1, Row 0, Column 0, ";
			this.fpSpreadCapitalization.AllowUserZoom = false;
			this.fpSpreadCapitalization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadCapitalization.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadCapitalization.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadCapitalization.HorizontalScrollBarHeight = 13;
			this.fpSpreadCapitalization.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadCapitalization.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadCapitalization.Name = "fpSpreadCapitalization";
			this.fpSpreadCapitalization.RetainSelectionBlock = false;
			this.fpSpreadCapitalization.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadCapitalization.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadCapitalization.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadCapitalization_Sheet1});
			this.fpSpreadCapitalization.Size = new System.Drawing.Size(261, 113);
			this.fpSpreadCapitalization.TabIndex = 20;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.fpSpreadCapitalization.TextTipAppearance = tipAppearance1;
			this.fpSpreadCapitalization.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadCapitalization.VerticalScrollBarWidth = 13;
			this.fpSpreadCapitalization_Sheet1.Reset();
			this.fpSpreadCapitalization_Sheet1.SheetName = "Sheet1";
			this.fpSpreadCapitalization_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadCapitalization_Sheet1.ColumnCount = 5;
			this.fpSpreadCapitalization_Sheet1.RowCount = 5;
			this.fpSpreadCapitalization_Sheet1.AutoCalculation = false;
			this.fpSpreadCapitalization_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).ColumnSpan = 3;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).Value = "Capitalization";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).Border = complexBorder3;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).CellType = generalCellType1;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).Border = complexBorder4;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).CellType = generalCellType2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).Locked = true;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).Border = complexBorder5;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).CellType = generalCellType3;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).ColumnSpan = 2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).Value = "LT Debt/Total Capital";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).Border = complexBorder6;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).CellType = generalCellType4;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 3).Border = complexBorder7;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).Border = complexBorder8;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).CellType = generalCellType5;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).Border = complexBorder9;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).CellType = generalCellType6;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).Locked = true;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).Value = "   Intraday";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).CellType = generalCellType7;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).Value = "Held by Institutions";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			generalCellType8.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType8.FormatString = "#.00";
			generalCellType8.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType8.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType8.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType8.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType8.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType8.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType8.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType8.NumberFormat.CurrencySymbol = "$";
			generalCellType8.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType8.NumberFormat.NaNSymbol = "NaN";
			generalCellType8.NumberFormat.NativeDigits = new string[] {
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
			generalCellType8.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType8.NumberFormat.NegativeSign = "-";
			generalCellType8.NumberFormat.NumberDecimalDigits = 2;
			generalCellType8.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType8.NumberFormat.NumberGroupSeparator = ",";
			generalCellType8.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType8.NumberFormat.NumberNegativePattern = 1;
			generalCellType8.NumberFormat.PercentDecimalDigits = 2;
			generalCellType8.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType8.NumberFormat.PercentGroupSeparator = ",";
			generalCellType8.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType8.NumberFormat.PercentNegativePattern = 0;
			generalCellType8.NumberFormat.PercentPositivePattern = 0;
			generalCellType8.NumberFormat.PercentSymbol = "%";
			generalCellType8.NumberFormat.PerMilleSymbol = "‰";
			generalCellType8.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType8.NumberFormat.PositiveSign = "+";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).CellType = generalCellType8;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 3).Border = complexBorder10;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).Border = complexBorder11;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).CellType = generalCellType9;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).Border = complexBorder12;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).CellType = generalCellType10;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).Locked = true;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).CellType = generalCellType11;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).ColumnSpan = 2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).Value = "Market Val($mil)";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			generalCellType12.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType12.FormatString = "#.00";
			generalCellType12.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType12.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType12.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType12.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType12.NumberFormat.CurrencyGroupSizes = new int[] {
        3};
			generalCellType12.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType12.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType12.NumberFormat.CurrencySymbol = "$";
			generalCellType12.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType12.NumberFormat.NaNSymbol = "NaN";
			generalCellType12.NumberFormat.NativeDigits = new string[] {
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
			generalCellType12.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType12.NumberFormat.NegativeSign = "-";
			generalCellType12.NumberFormat.NumberDecimalDigits = 2;
			generalCellType12.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType12.NumberFormat.NumberGroupSeparator = ",";
			generalCellType12.NumberFormat.NumberGroupSizes = new int[] {
        3};
			generalCellType12.NumberFormat.NumberNegativePattern = 1;
			generalCellType12.NumberFormat.PercentDecimalDigits = 2;
			generalCellType12.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType12.NumberFormat.PercentGroupSeparator = ",";
			generalCellType12.NumberFormat.PercentGroupSizes = new int[] {
        3};
			generalCellType12.NumberFormat.PercentNegativePattern = 0;
			generalCellType12.NumberFormat.PercentPositivePattern = 0;
			generalCellType12.NumberFormat.PercentSymbol = "%";
			generalCellType12.NumberFormat.PerMilleSymbol = "‰";
			generalCellType12.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType12.NumberFormat.PositiveSign = "+";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).CellType = generalCellType12;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 3).Border = complexBorder13;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).Border = complexBorder14;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).CellType = generalCellType13;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).Border = complexBorder15;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).CellType = generalCellType14;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).Border = complexBorder16;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).ColumnSpan = 2;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).Value = "Vol. 20 days (000s)";
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 2).Border = complexBorder17;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 3).Border = complexBorder18;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 3).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).Border = complexBorder19;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).CellType = generalCellType15;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCapitalization_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadCapitalization_Sheet1.Columns.Default.Width = 50F;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(0).Border = complexBorder20;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(0).Width = 11F;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(1).Width = 66F;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(2).Width = 90F;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(3).Width = 60F;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(4).Border = complexBorder21;
			this.fpSpreadCapitalization_Sheet1.Columns.Get(4).Width = 12F;
			this.fpSpreadCapitalization_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadCapitalization_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadCapitalization_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.DefaultStyle.Locked = false;
			this.fpSpreadCapitalization_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadCapitalization_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadCapitalization_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadCapitalization_Sheet1.RestrictRows = true;
			this.fpSpreadCapitalization_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadCapitalization_Sheet1.RowHeader.Visible = false;
			this.fpSpreadCapitalization_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(0).Height = 19F;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(1).Border = complexBorder22;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fpSpreadCapitalization_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(1).Height = 23F;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(2).Height = 23F;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(3).Height = 23F;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(4).Border = complexBorder23;
			this.fpSpreadCapitalization_Sheet1.Rows.Get(4).Height = 23F;
			this.fpSpreadCapitalization_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadCapitalization_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadCapitalization_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// imageListHelper
			// 
			this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
			this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHelper.Images.SetKeyName(0, "New.ico");
			// 
			// Capitalization
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelPad);
			this.Name = "Capitalization";
			this.Size = new System.Drawing.Size(261, 113);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			this.panelPad.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCapitalization)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCapitalization_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Recolours every cell of sheet 0 and the holding panel from one palette. Running it again
		/// applies a changed palette or a changed whoI value.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			Color bC = CommonFunctions.commonPalete.backColor;
			Color lC = CommonFunctions.commonPalete.spreadLabelsColor;
			Color dC = CommonFunctions.commonPalete.spreadBodyForeColor;
			// Inside a report, the report palette replaces the screen palette.
			if (whoI == whoIam.partOfReport)
			{
				bC = CommonFunctions.commonReportPalete.backColor;
				lC = CommonFunctions.commonReportPalete.spreadLabelsColor;
				dC = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}
			int i = 0; int j = 0;
			fpSpreadCapitalization.Sheets[0].GrayAreaBackColor = bC;
			// The loops take RowCount and ColumnCount from the sheet, so rows or columns added
			// later are coloured too.
			for (i = 0; i < fpSpreadCapitalization.Sheets[0].RowCount; i++)
			{
				for (j = 0; j < fpSpreadCapitalization.Sheets[0].ColumnCount; j++)
				{
					// Row 0 (the title) and column 1 (the labels) take the label colour, and every
					// other cell takes the body colour.
					if (i == 0 || j == 1)
						fpSpreadCapitalization.Sheets[0].Cells[i, j].ForeColor = lC;
					else
						fpSpreadCapitalization.Sheets[0].Cells[i, j].ForeColor = dC;
					fpSpreadCapitalization.Sheets[0].Cells[i, j].BackColor = bC;
				}
			}

			panelLeft.BackColor = bC;
		}
		/// <summary>
		/// When a writer is supplied, the grid rows are only appended to it and no file is opened.
		/// When the writer is null, a standalone file is written and then opened.
		/// </summary>
		public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				// With no shared writer, the method writes its own CSV under the user's Temp
				// folder. The tick count keeps repeated exports from reusing a name.
				string exportFilePath = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
					ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks.ToString());
				// ASCII encoding writes '?' in place of any non-ASCII character in the cell text.
				System.Text.Encoding enc = new System.Text.ASCIIEncoding();
				System.Text.StringBuilder sb = new System.Text.StringBuilder();

				// Spaces are stripped from the file name, including any that come from the ticker
				// or compare fields.
				exportFilePath = Path.Combine(Path.GetDirectoryName(exportFilePath), Path.GetFileName(exportFilePath).Replace(" ", ""));

				// The using block closes the file before the spreadsheet application opens it.
				using (System.IO.StreamWriter writer = new StreamWriter(exportFilePath, true, enc))
				{
					// The writer was opened with append set, so if a file of the same name already
					// exists, the rows are added to its end.
					AddDataToExcel(writer);
				}

				CallExcelWithExportData(exportFilePath);

			}
			else
				AddDataToExcel(exportWriterCollector);
		}
		private void AddDataToExcel(System.IO.StreamWriter exportWriter)
		{
			// The whole grid is exported through the shared base helper, with the remaining
			// arguments passed as they stand.
			ExportTableDataToExcel(exportWriter, null, fpSpreadCapitalization, false, false);
		}
		public override void InitState(ActionDescription ad)
		{
		}
		/// <summary>
		/// Any previous manager and its request list are dropped, so each display starts from the
		/// XML definition alone.
		/// </summary>
		private void InitRequests()
		{
			requestManagerMain = null;
			requestManagerMain = new KeyStatsCommonRequest();
			// mainForm is handed to the manager before DoDisplay sends the request.
			requestManagerMain.mainForm = this.mainForm;

			Assembly assembly = Assembly.GetExecutingAssembly();
			// The name must match the embedded resource's namespace and file name. A wrong name
			// returns a null stream, and Load then throws.
			Stream xmlReader = assembly.GetManifestResourceStream("DorteRo.CustomViewParts.Capitalization.Capitalization.xml");
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.Load(xmlReader);
			string xmlStr = xmldoc.OuterXml;

			// The request definition is passed to the manager as serialized XML text rather than
			// as the loaded document.
			requestManagerMain.AddRequestFromXML(xmlStr);
		}
		/// <summary>
		/// The action is stored before display because later code reads it: the export path uses
		/// action.initStateKey and RefreshByContext records it in history.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			this.action = ad;
			DoDisplay();
		}
		/// <summary>
		/// The grid is redisplayed either way. History and timing statistics are recorded only when
		/// putToHistory is true.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance step = null;
			if (putToHistory)
			{
				//set history
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				// A step is created only when putToHistory is set, and it is finished under that
				// same condition below.
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			DoDisplay();
			if (putToHistory)
			{
				step.FinishStep();
				DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
			}
		}
		/// <summary>
		/// The control offers a single "Table" view to the clipboard selection. The holder is set
		/// before Init and InitView run.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Table", string.Empty, string.Empty, string.Empty);
		}
		/// <summary>
		/// The corner flags are not read. Headers and the border are turned off so that only the
		/// cells are printed.
		/// </summary>
		public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				PrintInfo pI = new PrintInfo();
				pI.ShowColumnHeaders = false;
				pI.ShowRowHeaders = false;
				pI.ShowBorder = false;
				// Copying the grid's current zoom makes the printout match the size produced by
				// the last resize.
				pI.ZoomFactor = fpSpreadCapitalization.ZoomFactor;
				fpSpreadCapitalization.SetPrintInfo(pI, 0);
				// The first page of sheet 0 is drawn at the grid's current zoom. Any exception
				// leaves that page undrawn.
				fpSpreadCapitalization.OwnerPrintDraw(graphics, place, 0, 1);
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// The copy uses panelLeft's handle and its full width and height, so it covers the whole
		/// panel rather than just the grid's bounds.
		/// </summary>
		public override void CopyToClipBoard()
		{
			IntPtr handle = panelLeft.Handle;
			CommonFunctions.CopyToClipboard(handle, panelLeft.Width, panelLeft.Height, true);
		}
		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr handle = IntPtr.Zero;
			// Only the top-left pane exists in this view, so the other flags are ignored.
			if (topLeft)
			{
				handle = panelLeft.Handle;
				CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
			}
		}
		/// <summary>
		/// The request uses type zlrMix and the key "Capitalization", and FillDataByKeys uses the
		/// same key to read the returned rows.
		/// </summary>
		public override void DoDisplay()
		{
			InitRequests();
			// Cells are refilled only when the request succeeds. Otherwise the grid keeps its
			// previous values.
			if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "Capitalization", null))
				FillDataByKeys();
		}
		/// <summary>
		/// On the 5x5 sheet this empties columns 2, 3 and 4 of every row, row 0 included. Values
		/// are set to empty strings, not null.
		/// </summary>
		private void ClearSpreads()
		{
			string value = string.Empty;
			int j = 0; int i = 0;
			for (i = 0; i < fpSpreadCapitalization.Sheets[0].RowCount; i++)
			{
				// Columns 0 and 1 hold the labels and the title, so clearing starts at column 2.
				for (j = 2; j < fpSpreadCapitalization.Sheets[0].ColumnCount; j++)
				{
					fpSpreadCapitalization.Sheets[0].Cells[i, j].Value = value;
				}
			}
		}
		/// <summary>
		/// SuspendLayout and ResumeLayout(true) wrap all the cell writes, so the grid lays out once
		/// after filling.
		/// </summary>
		private void FillDataByKeys()
		{
			fpSpreadCapitalization.SuspendLayout();

			// The sheet is switched to Normal while values are written and back to ReadOnly
			// afterwards, so users cannot edit the figures.
			fpSpreadCapitalization.Sheets[0].OperationMode = OperationMode.Normal;
			// Clearing first means that any value cell the response does not address ends up blank
			// rather than keeping an old value.
			ClearSpreads();

			// Every row stored under the key that DoDisplay requested is returned, and each row
			// addresses its own cell.
			DataRow[] response = requestManagerMain.GetResponseByKey("Capitalization", null, null, null, null);
			FillSpread(response, fpSpreadCapitalization);

			fpSpreadCapitalization.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpreadCapitalization.ResumeLayout(true);
		}
		/// <summary>
		/// Each response row supplies the tkrCell, value, srvFrm, frm and trnsf columns as strings.
		/// Rows are written in order, so a later row with the same tkrCell overwrites an earlier
		/// one.
		/// </summary>
		private void FillSpread(DataRow[] response, FpSpread spread)
		{

			string value = null;
			string format = null;
			string srvFormat = null;
			int column = -1;
			int row = -1;
			string coords = string.Empty;
			string transferFactor = string.Empty;
			for (int i = 0; i < response.Length; i++)
			{
				coords = (string)response[i]["tkrCell"];
				// A row with an empty cell address is skipped and leaves its cell as ClearSpreads
				// left it.
				if (coords == "") continue;
				value = (string)response[i]["value"];
				srvFormat = (string)response[i]["srvFrm"];
				format = (string)response[i]["frm"];
				transferFactor = (string)response[i]["trnsf"];
				// An empty value or any value containing "ERROR" (in any case) is shown as N/A
				// with no format.
				if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
				{
					format = "";
					value = "N/A";
				}
				else
				{
					if (format == "" || format == null)
					{
						// When no display format is sent, the server format code picks one: "1"
						// for whole numbers, "2" for one decimal, and "3" for the value as sent.
						switch (srvFormat)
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
						}
					}
					else if (format == "Aw")
					{
						format = "";
					}
				}
				// The tkrCell address has a column letter followed by a 1-based row number, so
				// "C3" gives row 2 and column 2. Only the first character is read as the column.
				row = Convert.ToInt32(coords.Substring(1));
				row--;
				// The column letter is looked up case-sensitively, so a lowercase or non-letter
				// first character gives -1.
				column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(coords[0]);
				string transformedValue = null;
				// The .NET "%" format multiplies by 100, so percent values are divided by 100
				// first. For example, 12.5 with "0.0%" shows "12.5%".
				bool isPercentFormat = !(format.IndexOf('%') == -1);
				if (value.IndexOf("N/A") == -1)
				{
					// A transfer key takes priority over any format, so the Transform result is
					// written even when frm is set.
					if (transferFactor != string.Empty)
					{
						transformedValue = Transform(row, column, value, transferFactor);
					}
					else if (format.Length != 0)
					{

						// A value that fails ValidateValue is written as sent instead of being
						// formatted.
						if (CommonFunctions.ValidateValue(value))
						{
							// For srvFrm "2" and value "3.456", format "#0.0" gives "3.5",
							// provided the current culture uses '.' as its decimal separator.
							if (!isPercentFormat)
								transformedValue = Convert.ToDouble(value).ToString(format);
							else
								transformedValue = (Convert.ToDouble(value) / 100).ToString(format);
						}
						else
							transformedValue = value;

					}
					else
					{
						transformedValue = value;
					}
				}
				// The value goes into the grid passed in, which FillDataByKeys sets to the
				// capitalization grid.
				spread.Sheets[0].Cells[row, column].Value = transformedValue;
			}
		}
		/// <summary>
		/// The conversion is chosen by transformKey. An unknown key returns the value unchanged,
		/// and any case that leaves result null returns an empty string.
		/// </summary>
		private string Transform(int row, int col, string svalue, string transformKey)
		{
			DateTime d = DateTime.Now;
			DataRow[] response = null;
			double db = 0;
			string result = null;
			string stringValue = null;
			switch (transformKey)
			{
				case "FYE":
					if (svalue.Trim().Length > 0)
					{
						// The text before the first '.' is read as yyyyMM. For example, "201203.0"
						// becomes "03/01/2012" and shows "Mar-2012". The value must contain a '.'.
						// The month/day order is parsed with the invariant culture.
						stringValue = svalue.Substring(0, svalue.IndexOf('.'));
						d = System.Convert.ToDateTime(stringValue.Substring(4, 2) + "/01/" + stringValue.Substring(0, 4), CultureInfo.InvariantCulture);
						result = d.ToString("MMM-yyyy");
					}
					break;
				// Parses the value the same way as FYE but keeps only the year, so "201203.0"
				// gives "2012".
				case "YYYY":
					if (svalue.Trim().Length > 0)
					{
						stringValue = svalue.Substring(0, svalue.IndexOf('.'));
						d = System.Convert.ToDateTime(stringValue.Substring(4, 2) + "/01/" + stringValue.Substring(0, 4), CultureInfo.InvariantCulture);
						result = d.ToString("yyyy");
					}
					break;
				case "YYYYONLY":
					if (svalue.Trim().Length > 0)
					{
						// Unlike FYE and YYYY, this parses the whole value with the current
						// culture and needs no '.'. Three spaces are put before the year.
						d = System.Convert.ToDateTime(svalue);
						result = "   " + d.ToString("yyyy");
					}
					break;
				case "Diff":
					// Each Diff key subtracts this cell's value from a PriceEPS reference value.
					// The result is formatted with the reference row's format, and the first
					// matching row is used.
					response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
					// Only the first matching PriceEPS row is read.
					string val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						// For a reference value "10.5" and a cell value "8", db is 2.5, and
						// FormatDiff then formats it.
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "Diff1":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "Diff2":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "DiffDay":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "Diff1Week":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "Diff4Week":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "DiffQTD":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				case "DiffYTD":
					response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
					val1 = (string)response[0]["value"];
					if (CommonFunctions.ValidateValue(val1) && CommonFunctions.ValidateValue(svalue))
					{
						db = (double.Parse(val1) - double.Parse(svalue));
						result = FormatDiff(response, ref db);
					}
					break;
				default:
					result = svalue;
					break;
			}
			if (result == null)
				result = string.Empty;
			return result;
		}

		/// <summary>
		/// Formats the difference with the frm of the first PriceEPS row. Because del is passed by
		/// ref, the caller's db also holds the value after any percent division.
		/// </summary>
		private static string FormatDiff(DataRow[] response, ref double del)
		{
			string result = null;
			string format = null;
			format = (string)response[0]["frm"];
			bool isPercentFormat = !(format.IndexOf('%') == -1);
			if (format.Length != 0)
			{
				if (isPercentFormat)
				{
					// With "0.0%", a difference of 2.5 becomes 0.025 and is shown as "2.5%".
					del = del / 100;
					result = del.ToString(format);
				}
				else
				{
					result = del.ToString(format);
				}
			}
			else
			{
				// "#.00" drops the leading zero, so 0.5 shows ".50".
				result = del.ToString("#.00");
			}
			return result;
		}

		/// <summary>
		/// Runs on every resize of the holding panel and recomputes the grid's size, zoom and
		/// position.
		/// </summary>
		private void panelLeft_Resize(object sender, EventArgs e)
		{
			int width = 0;
			int height = 0;
			int j = 0;
			for (j = 0; j < fpSpreadCapitalization.Sheets[0].ColumnCount; j++)
			{
				width += (int)(fpSpreadCapitalization.Sheets[0].Columns[j].Width);
			}
			// At the designed column widths this gives 239 + 5 = 244, the width that the zoom
			// ratio is measured against.
			width = width + 5;
			// Height is estimated as 15 per row (5 rows give 75), not from the designed row
			// heights of 19 and 23.
			for (j = 0; j < fpSpreadCapitalization.Sheets[0].RowCount; j++)
			{
				height += (int)(startRowH);
			}
			// The grid's current bounds are the starting point, and only their width and height
			// change before Left and Top are set below.
			Rectangle r = fpSpreadCapitalization.Bounds;
			Rectangle rC = panelLeft.ClientRectangle;
			double zoomFactor = 1;
			double struktVal = 0;
			double heightVal = 0;
			// The grid is designed at 113 high and 244 wide (columns 11+66+90+60+12 plus 5), so
			// these are the relative growth of height and width. A 488x226 panel gives 1 and 1, so
			// the zoom is 2.
			struktVal = (rC.Height - startH) / startH;
			heightVal = (double)((double)rC.Width - (double)width) / width;
			// Growth in both directions takes the smaller one, shrinkage takes the larger, so the
			// whole grid always fits the panel. If either ratio is exactly 0, no branch matches
			// and the zoom stays 1.
			if (struktVal > 0 && heightVal > 0)
				zoomFactor += System.Math.Min(struktVal, heightVal);
			else if (struktVal > 0 && heightVal < 0)
				zoomFactor += heightVal;
			else if (struktVal < 0 && heightVal > 0)
				zoomFactor += struktVal;
			else if (struktVal < 0 && heightVal < 0)
				zoomFactor -= System.Math.Max(System.Math.Abs(struktVal), System.Math.Abs(heightVal));
			// The zoom is kept between 0.1 and 3.99.
			if (zoomFactor > 4)
				zoomFactor = 3.99;
			else if (zoomFactor < 0.1)
				zoomFactor = 0.1;
			// The designed width and estimated height are scaled by the zoom. At zoom 2 they
			// become 488 and 150, since the height estimate is 75.
			width = (int)(width * zoomFactor);
			height = (int)(height * zoomFactor);
			// Each dimension is capped at the panel's client size, so the grid never extends past
			// the panel.
			if (rC.Width < width)
				r.Width = rC.Width;
			else
				r.Width = width;
			if (rC.Height < height)
				r.Height = rC.Height;
			else
				r.Height = height;
			fpSpreadCapitalization.Bounds = r;
			// User zoom stays off except for this one assignment, matching the designer setting.
			fpSpreadCapitalization.AllowUserZoom = true;
			// The zoom is applied after the bounds, so the cells are scaled within the bounds set
			// above.
			fpSpreadCapitalization.ZoomFactor = (float)zoomFactor;
			fpSpreadCapitalization.AllowUserZoom = false;

			// This centres the grid in the panel. When the grid fills a dimension, that offset is
			// 0.
			fpSpreadCapitalization.Left = (rC.Width - fpSpreadCapitalization.Width) / 2;
			// For a 488x226 panel the grid is 488x150, so Left is 0 and Top is (226 - 150) / 2 =
			// 38.
			fpSpreadCapitalization.Top = (rC.Height - fpSpreadCapitalization.Height) / 2;
		}
	}
}
