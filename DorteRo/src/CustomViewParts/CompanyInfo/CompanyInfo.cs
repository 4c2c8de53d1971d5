/*
 * Shows one ticker's company data in a five-row, six-column grid inside a scaling panel. Display
 * and RefreshByContext both end in DoDisplay, which rebuilds the request manager from an embedded
 * XML resource and requests data for the context ticker. On success it blanks the grid and writes
 * each response row into the cell its address names, after format codes or a named transform are
 * applied. SetThemesAndColorPalette recolours every cell from the common or report palette.
 * Resizing the inner panel recomputes a zoom factor against the design size and centres the grid.
 * Export writes the grid as CSV rows, into a caller's writer or a new temporary file.
 */
using System; 
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Data;
using System.Reflection;
using System.Xml;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.BaseControls;
using ZBaseWrapper;

namespace DorteRo.CustomViewParts.CompanyInfo
{
	public class CompanyInfo : DorteRo.BaseControls.BaseHolderControl
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Replaced with a new instance on every DoDisplay by InitRequests; FillDataByKeys reads
		/// the response from whichever instance made the latest request.
		/// </summary>
		KeyStatsCommonRequest requestManagerMain;		
		private System.Windows.Forms.Panel panelPad;  

		int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);//WIN API- Vertical scroll width
		int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);//WIN API- Horizontal Slide Height 

		//===========Export Variables  ================//
        public const char c = 'Δ';
		//===========Export Variables  ================//
		private System.Windows.Forms.ImageList imageListHelper;

		/// <summary>
		/// 118 matches the designed height of the control and its panels; the resize scaling
		/// measures against it.
		/// </summary>
		double startH = 118;
		double startRowH = 15; 

		private System.Windows.Forms.Panel panelLeft;
		private FarPoint.Win.Spread.FpSpread fpSpreadCompanyInfo;
		/// <summary>
		/// This is the spread's only sheet; the rest of the class reaches it as Sheets[0].
		/// </summary>
		private FarPoint.Win.Spread.SheetView fpSpreadCompanyInfo_Sheet1;

		

		public CompanyInfo()
		{
			// InitializeComponent must run first, because SetThemesAndColorPalette below walks the
			// sheet's cells and needs the spread to exist.
			this.InitializeComponent();
			canBeResized = false;			
			canBeEdited = false;
			// InitState has an empty body here, so passing null has no effect.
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
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyInfo));
			FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder16 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder17 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder18 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder19 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.ComplexBorder complexBorder20 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))));
			FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)))));
			this.panelPad = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.fpSpreadCompanyInfo = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadCompanyInfo_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			this.panelPad.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCompanyInfo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCompanyInfo_Sheet1)).BeginInit();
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
			this.panelPad.Size = new System.Drawing.Size(376, 118);
			this.panelPad.TabIndex = 2;
			// 
			// panelLeft
			// 
			this.panelLeft.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right));
			this.panelLeft.AutoScroll = true;
			this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.panelLeft.Controls.Add(this.fpSpreadCompanyInfo);
			this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F);
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(376, 118);
			this.panelLeft.TabIndex = 6;
			this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
			// 
			// fpSpreadCompanyInfo
			// 
			this.fpSpreadCompanyInfo.About = "2.5.2010.2005";
			this.fpSpreadCompanyInfo.AccessibleDescription = "fpSpreadCompanyInfo, Sheet1, Row 0, Column 0, ";
			this.fpSpreadCompanyInfo.AllowUserZoom = false;
			this.fpSpreadCompanyInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadCompanyInfo.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadCompanyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadCompanyInfo.HorizontalScrollBarHeight = 13;
			this.fpSpreadCompanyInfo.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadCompanyInfo.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadCompanyInfo.Name = "fpSpreadCompanyInfo";
			this.fpSpreadCompanyInfo.RetainSelectionBlock = false;
			this.fpSpreadCompanyInfo.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadCompanyInfo.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadCompanyInfo.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
																							 this.fpSpreadCompanyInfo_Sheet1});
			this.fpSpreadCompanyInfo.Size = new System.Drawing.Size(376, 118);
			this.fpSpreadCompanyInfo.TabIndex = 20;
			tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
			tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.fpSpreadCompanyInfo.TextTipAppearance = tipAppearance1;
			this.fpSpreadCompanyInfo.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadCompanyInfo.VerticalScrollBarWidth = 13;
			// 
			// fpSpreadCompanyInfo_Sheet1
			// 
			this.fpSpreadCompanyInfo_Sheet1.Reset();
			this.fpSpreadCompanyInfo_Sheet1.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadCompanyInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadCompanyInfo_Sheet1.ColumnCount = 6;
			this.fpSpreadCompanyInfo_Sheet1.RowCount = 5;
			this.fpSpreadCompanyInfo_Sheet1.AutoCalculation = false;
			this.fpSpreadCompanyInfo_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).CellType = generalCellType1;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).Locked = true;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).CellType = generalCellType2;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).ColumnSpan = 3;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).CellType = generalCellType3;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).Border = complexBorder3;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).CellType = generalCellType4;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 4).Border = complexBorder4;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).Border = complexBorder5;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).CellType = generalCellType5;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).Border = complexBorder6;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).CellType = generalCellType6;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).Locked = true;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).Value = "   Intraday";
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).CellType = generalCellType7;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).ColumnSpan = 4;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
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
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).CellType = generalCellType8;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).Border = complexBorder7;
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
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).CellType = generalCellType9;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).Border = complexBorder8;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).CellType = generalCellType10;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).Locked = true;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).Value = "   1 - Week";
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).CellType = generalCellType11;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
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
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).CellType = generalCellType12;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).CellType = generalCellType13;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).CellType = generalCellType14;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).Border = complexBorder9;
			generalCellType15.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType15.FormatString = "#.00";
			generalCellType15.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType15.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType15.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType15.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType15.NumberFormat.CurrencyGroupSizes = new int[] {
																			 3};
			generalCellType15.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType15.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType15.NumberFormat.CurrencySymbol = "$";
			generalCellType15.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType15.NumberFormat.NaNSymbol = "NaN";
			generalCellType15.NumberFormat.NativeDigits = new string[] {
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
			generalCellType15.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType15.NumberFormat.NegativeSign = "-";
			generalCellType15.NumberFormat.NumberDecimalDigits = 2;
			generalCellType15.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType15.NumberFormat.NumberGroupSeparator = ",";
			generalCellType15.NumberFormat.NumberGroupSizes = new int[] {
																			3};
			generalCellType15.NumberFormat.NumberNegativePattern = 1;
			generalCellType15.NumberFormat.PercentDecimalDigits = 2;
			generalCellType15.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType15.NumberFormat.PercentGroupSeparator = ",";
			generalCellType15.NumberFormat.PercentGroupSizes = new int[] {
																			 3};
			generalCellType15.NumberFormat.PercentNegativePattern = 0;
			generalCellType15.NumberFormat.PercentPositivePattern = 0;
			generalCellType15.NumberFormat.PercentSymbol = "%";
			generalCellType15.NumberFormat.PerMilleSymbol = "‰";
			generalCellType15.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType15.NumberFormat.PositiveSign = "+";
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).CellType = generalCellType15;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).Border = complexBorder10;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).CellType = generalCellType16;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).Locked = true;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).Value = "   4 - Weeks";
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).CellType = generalCellType17;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).ColumnSpan = 4;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).CellType = generalCellType18;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).Border = complexBorder11;
			generalCellType19.DateTimeFormat = ((System.Globalization.DateTimeFormatInfo)(new System.Globalization.CultureInfo("en-US", false).DateTimeFormat.Clone()));
			generalCellType19.FormatString = "#.00";
			generalCellType19.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
			generalCellType19.NumberFormat.CurrencyDecimalDigits = 2;
			generalCellType19.NumberFormat.CurrencyDecimalSeparator = ".";
			generalCellType19.NumberFormat.CurrencyGroupSeparator = ",";
			generalCellType19.NumberFormat.CurrencyGroupSizes = new int[] {
																			 3};
			generalCellType19.NumberFormat.CurrencyNegativePattern = 0;
			generalCellType19.NumberFormat.CurrencyPositivePattern = 0;
			generalCellType19.NumberFormat.CurrencySymbol = "$";
			generalCellType19.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
			generalCellType19.NumberFormat.NaNSymbol = "NaN";
			generalCellType19.NumberFormat.NativeDigits = new string[] {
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
			generalCellType19.NumberFormat.NegativeInfinitySymbol = "-Infinity";
			generalCellType19.NumberFormat.NegativeSign = "-";
			generalCellType19.NumberFormat.NumberDecimalDigits = 2;
			generalCellType19.NumberFormat.NumberDecimalSeparator = ".";
			generalCellType19.NumberFormat.NumberGroupSeparator = ",";
			generalCellType19.NumberFormat.NumberGroupSizes = new int[] {
																			3};
			generalCellType19.NumberFormat.NumberNegativePattern = 1;
			generalCellType19.NumberFormat.PercentDecimalDigits = 2;
			generalCellType19.NumberFormat.PercentDecimalSeparator = ".";
			generalCellType19.NumberFormat.PercentGroupSeparator = ",";
			generalCellType19.NumberFormat.PercentGroupSizes = new int[] {
																			 3};
			generalCellType19.NumberFormat.PercentNegativePattern = 0;
			generalCellType19.NumberFormat.PercentPositivePattern = 0;
			generalCellType19.NumberFormat.PercentSymbol = "%";
			generalCellType19.NumberFormat.PerMilleSymbol = "‰";
			generalCellType19.NumberFormat.PositiveInfinitySymbol = "Infinity";
			generalCellType19.NumberFormat.PositiveSign = "+";
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).CellType = generalCellType19;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).Border = complexBorder12;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).CellType = generalCellType20;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 1).Border = complexBorder13;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 2).Border = complexBorder14;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 2).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 3).Border = complexBorder15;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 3).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 4).Border = complexBorder16;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 4).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 5).Border = complexBorder17;
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadCompanyInfo_Sheet1.Cells.Get(4, 5).ForeColor = System.Drawing.Color.White;
			this.fpSpreadCompanyInfo_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Default.Width = 50F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(0).Border = complexBorder18;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(0).Width = 12F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(1).Width = 81F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(2).Width = 102F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(3).Width = 91F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(4).Width = 72F;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(5).Border = complexBorder19;
			this.fpSpreadCompanyInfo_Sheet1.Columns.Get(5).Width = 12F;
			this.fpSpreadCompanyInfo_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadCompanyInfo_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadCompanyInfo_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.DefaultStyle.Locked = false;
			this.fpSpreadCompanyInfo_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadCompanyInfo_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.fpSpreadCompanyInfo_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadCompanyInfo_Sheet1.RestrictRows = true;
			this.fpSpreadCompanyInfo_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadCompanyInfo_Sheet1.RowHeader.Visible = false;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(0).Border = complexBorder20;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(0).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(0).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(0).Height = 45F;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(1).Height = 20F;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(2).Height = 20F;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(3).Height = 20F;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(4).Border = complexBorder21;
			this.fpSpreadCompanyInfo_Sheet1.Rows.Get(4).Height = 9F;
			this.fpSpreadCompanyInfo_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadCompanyInfo_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadCompanyInfo_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// imageListHelper
			// 
			this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
			this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHelper.Images.SetKeyName(0, "New.ico");
			// 
			// CompanyInfo
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.panelPad);
			this.Name = "CompanyInfo";
			this.Size = new System.Drawing.Size(376, 118);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			this.panelPad.ResumeLayout(false);
			this.panelLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCompanyInfo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadCompanyInfo_Sheet1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void SetThemesAndColorPalette()
		{
			Color currBackColor = CommonFunctions.commonPalete.backColor;
			Color currLabelColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color currBodyColor = CommonFunctions.commonPalete.spreadBodyForeColor;

			// Any other value of whoI keeps the common palette chosen above.
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				currBackColor = CommonFunctions.commonReportPalete.backColor;
				currLabelColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				currBodyColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}

			int row = 0;
			int col = 0;

			
			fpSpreadCompanyInfo.Sheets[0].GrayAreaBackColor = currBackColor;
			
			// Visits all 5 x 6 = 30 cells, so the Yellow and White fore colours set in
			// InitializeComponent are replaced by the palette colours.
			for(row=0; row < fpSpreadCompanyInfo.Sheets[0].RowCount; row++)
			{
				for(col=0; col < fpSpreadCompanyInfo.Sheets[0].ColumnCount; col++)
				{
					// Row 0 and column 1 take the label colour; every other cell takes the body
					// colour.
					if((row == 0)||(col == 1))
						fpSpreadCompanyInfo.Sheets[0].Cells[row, col].ForeColor = currLabelColor;
					else
						fpSpreadCompanyInfo.Sheets[0].Cells[row, col].ForeColor = currBodyColor;
					
					
					fpSpreadCompanyInfo.Sheets[0].Cells[row, col].BackColor = currBackColor;
					
				}
			}
			
			// The panel behind the spread takes the same back colour, so any margin left around a
			// zoomed grid blends in.
			panelLeft.BackColor = currBackColor;
		}

		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)  // This is outside call
			{
				// Building the name from DateTime.Now.Ticks gives each export its own file. Spaces
				// are removed from the file name afterwards.
				string path = System.String.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, DateTime.Now.Ticks);

				// With ASCII encoding, any non-ASCII characters are written as '?'.
				System.Text.ASCIIEncoding enc = new System.Text.ASCIIEncoding();
				
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// Only the file-name part loses its spaces; the user root directory is kept as it
				// is.
				path = Path.Combine(Path.GetDirectoryName(path), Path.GetFileName(path).Replace(" ", ""));

				// The writer is closed before the file is handed on to be opened.
				using (StreamWriter sw = new StreamWriter(path, true, enc)) 
				{
					this.AddDataToExcel(sw);
				}
				this.CallExcelWithExportData(path);
			}
			else  // Some control is calling this control to get data in order to build one overall csv
			{
				// The caller owns this writer; the rows are only appended to it.
				this.AddDataToExcel(exportWriterCollector);
			}
		}

		/// <summary>
		/// The one place both export paths write rows, so the standalone file and a caller's
		/// combined CSV hold the same rows.
		/// </summary>
		private void AddDataToExcel(StreamWriter exportWriter)
		{
            ExportTableDataToExcel(exportWriter, null, this.fpSpreadCompanyInfo, false, false);
		}

		/// <summary>
		/// Left empty; the constructor calls it with null.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{

		}

		private void InitRequests()
		{
            // The request manager is rebuilt on every display from the embedded XML. The resource
            // name must match this namespace and file name.
            this.requestManagerMain = null;
			// A fresh manager starts with no earlier requests or responses, so each display starts
			// from an empty request list.
			this.requestManagerMain = new KeyStatsCommonRequest();
			this.requestManagerMain.mainForm = this.mainForm;
			
			Assembly a1 = Assembly.GetExecutingAssembly();
			Stream stream = a1.GetManifestResourceStream("DorteRo.CustomViewParts.CompanyInfo.CompanyInfo.xml");

			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.Load(stream);
			
			// Loading into an XmlDocument first means malformed XML fails at Load, before anything
			// is added to the manager; OuterXml then hands the parsed document back as one string.
			string xmlDocStr = xmlDoc.OuterXml;

			this.requestManagerMain.AddRequestFromXML(xmlDocStr);
		}


		public override void Display(ActionDescription ad)
		{
			// The action is stored before DoDisplay because later export and history calls read it
			// from this field.
			this.action = ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance sp = null;
			// sp is set only when putToHistory is true, so the second block must use the same
			// condition.
			if (putToHistory)
			{
				// History is recorded before the display runs, and the timing step wraps only
				// DoDisplay.
				this.mainForm.executeManager.AddHistory(this.action, this.context);
				StatisticsManager.SetActionPrformance(this.mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(this.action));
				sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			
			DoDisplay();

			if (putToHistory)
			{
				sp.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}
	
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			// The holder is set before Init so the selection is tied to this control.
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
		}


		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Any exception while printing is swallowed, so a failure draws nothing rather than
			// stopping the caller; the four corner flags are not used.
			try
			{
				FarPoint.Win.Spread.PrintInfo pI = new FarPoint.Win.Spread.PrintInfo();
				pI.ShowColumnHeaders = false;
				pI.ShowRowHeaders = false;
				pI.ShowBorder = false;
				// The print zoom follows the on-screen zoom, so the printout matches the scaled
				// view.
				pI.ZoomFactor = this.fpSpreadCompanyInfo.ZoomFactor;
				this.fpSpreadCompanyInfo.SetPrintInfo(pI, 0);
				// Draws sheet 0, page 1, into the given rectangle.
				this.fpSpreadCompanyInfo.OwnerPrintDraw(graphics, place, 0, 1);
			}
			catch(Exception) {}
		}

		public override void CopyToClipBoard()
		{
			IntPtr ptr = panelLeft.Handle;
			// Copies the panel at its current on-screen size, so the grid's zoom and centring
			// appear as shown.
			CommonFunctions.CopyToClipboard(ptr, panelLeft.Width, panelLeft.Height, true);
		}

		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr ptr = System.IntPtr.Zero;
			// Only the top-left position copies anything.
			if(topLeft)
			{

				ptr = panelLeft.Handle;
				CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
			}
		}

        public override void DoDisplay()
        {
            // Must come first: it creates the manager that the request below uses.
            this.InitRequests();

            // When the request fails, the previous values stay on screen.
            if (this.requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, this.context.ticker, "NONE", string.Empty, "CompanyInfo", null))
                this.FillDataByKeys();
        }

		private void ClearSpread()
		{
			// Cells are set to an empty string, not null; cells the response does not name keep
			// this empty value.
			string emptyStr = string.Empty;
			int col = 0;
			int row = 0;

			for (row = 0; row < fpSpreadCompanyInfo.Sheets[0].RowCount; row++)
			{
				for (col = 0; col < fpSpreadCompanyInfo.Sheets[0].ColumnCount; col++)
				{
					fpSpreadCompanyInfo.Sheets[0].Cells[row, col].Value = emptyStr;
				}
			}
		}

		private void FillDataByKeys()
		{
			this.fpSpreadCompanyInfo.SuspendLayout();
			// Cells are written in Normal mode, and the sheet is switched back to ReadOnly
			// afterwards.
			this.fpSpreadCompanyInfo.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;


			// This also blanks the label text set in InitializeComponent, so every label shown
			// must come from the response.
			this.ClearSpread();
		
			// The key "CompanyInfo" is the same name DoDisplay passes with the request.
			DataRow[] responseRows = this.requestManagerMain.GetResponseByKey("CompanyInfo", null, null, null, null);

			FillSpread(responseRows, fpSpreadCompanyInfo);

			this.fpSpreadCompanyInfo.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
			this.fpSpreadCompanyInfo.ResumeLayout(true);
		}

		private void FillSpread(DataRow[] response, FarPoint.Win.Spread.FpSpread spread)
		{
			string val = null;
			string frm = null;
			string srvFrm = null;
			string tik = null;
			int column = -1;
			int row = -1;
			string strColumnInfo = string.Empty;
			string trnsf = string.Empty;
		
			// Rows are applied in order, so when two rows name the same cell the later one wins.
			for (int i = 0; i < response.Length; i++)
			{
				strColumnInfo = (string)response[i]["tkrCell"];
				// Rows without a cell address are skipped entirely.
				if (strColumnInfo == ""){ continue; }
				
				val				= (string)response[i]["value"];
				srvFrm			= (string)response[i]["srvFrm"];
				frm				= (string)response[i]["frm"];
				trnsf			= (string)response[i]["trnsf"];
				tik				= (string)response[i]["ticker"];

				// Empty or error values show as "N/A". The formatting below skips them, so their
				// cell is set to null.
				if((val.Length == 0) || (val.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
				{
					frm = "";
					val = "N/A";
				}
				else
				{
					if((frm == "")||(frm == null))
					{
						// Server format codes: "1" means no decimals, "2" means one decimal, and
						// "3" means no format. Other codes leave frm unchanged.
						switch (srvFrm)
						{
							case "1":
								frm = "#0";
								break;
							case "2":
								frm = "#0.0";
								break;
							case "3":
								frm = "";
								break;
						}
					}
					else if(frm == "Aw")
						frm = "";
				}

				// tkrCell is a one-letter column plus a 1-based row, so "B3" maps to row 2, column
				// 1.
				row = Convert.ToInt32(strColumnInfo.Substring(1));
				// Converts the 1-based row to 0-based, so "A1" becomes row 0.
				row--;
				column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(strColumnInfo[0]);

				string value = null;

				// Percent handling is chosen from the format text alone: any '%' in it triggers
				// the division below.
				bool isPercent = !(frm.IndexOf('%') == -1);

				if (val.IndexOf("N/A") == -1)
				{
					// A transform takes precedence over any number format.
					if (trnsf != string.Empty)
						value = Transform(row, column, val, trnsf, tik);
					else if (frm.Length != 0)
					{
						// Values that fail ValidateValue are shown as the raw server text instead
						// of being formatted.
						if(CommonFunctions.ValidateValue(val))
						{
							if(!isPercent)
							{
								// Worked example: val "1234.56" gives "1235" with "#0" and
								// "1234.6" with "#0.0".
								value = Convert.ToDouble(val).ToString(frm);
							}
							else
							{
								// The "%" format multiplies by 100, so the server value is divided
								// first: "12.5" with "0.0%" prints as "12.5%".
								value = (Convert.ToDouble(val) / 100).ToString(frm);
							}
						}
						else
						{
							value = val;
						}
					}
					else
						value = val;
				}

				// Writes into the cell even when value is null, which blanks the cell for "N/A"
				// rows.
				spread.Sheets[0].Cells[row, column].Value = value;
			}
		}


		private string Transform(int row, int col, string svalue, string transformKey, string ticker)
		{	
			// row, col and dt are not used by any case below.
			DateTime dt = DateTime.Now;
			string retVal=null;
			
			switch(transformKey)
			{				
				case "CoName":
				{
					// When the composite-name lookup returns empty, the server text is kept;
					// otherwise the full composite name replaces it.
					if (CommonFunctions.GetCompositeNameByTicker(ticker) == string.Empty)
						retVal = svalue;
					else
						retVal = CommonFunctions.GetFullCompositeNameByTicker(ticker);
				}
					break;

				
				case "ZIP":
				{
					// A blank ZIP leaves retVal null, which the check after the switch turns into
					// an empty string.
					if (svalue.Trim().Length == 0)
						break;
					else if (svalue.IndexOf("99999") != -1)
					{
						retVal = string.Empty;
						break;
					}
					else
					{
						retVal = svalue;
						break;
					}
				}
				

				default:
				{
					retVal = svalue; 
				}
					break;
			}
			// Guarantees the result is never null, whichever branch ran.
			if(retVal == null)
				retVal = string.Empty;
			
			return retVal;
		}

		private void panelLeft_Resize(object sender, System.EventArgs e)
		{
			

			int startWidth = 0;
			int startHeight = 0;
			int i = 0;

			// Sums the design column widths (12+81+102+91+72+12 = 370) to measure against the
			// panel width.
			for(i=0; i < fpSpreadCompanyInfo.Sheets[0].ColumnCount; i++)
			{
				startWidth = startWidth + (int)(fpSpreadCompanyInfo.Sheets[0].Columns[i].Width);
			}
			// Adds a 5 px margin to the summed column widths.
			startWidth = startWidth + 5;

			// The row heights sum to 45+20+20+20+9 = 114; this total is what gets scaled, while
			// the height delta uses startH (118).
			for(i=0; i < fpSpreadCompanyInfo.Sheets[0].RowCount; i++)
			{
				startHeight = startHeight + (int)fpSpreadCompanyInfo.Sheets[0].Rows[i].Height;
			}


			// Keeps the spread's current position; only its width and height are changed below,
			// and Left and Top are set at the end.
			Rectangle trgRectOldC = fpSpreadCompanyInfo.Bounds;
			Rectangle thisRect = panelLeft.ClientRectangle;


			
			
			// 1 means the design scale; each branch below adjusts it by one of the deltas.
			double mCoeff = 1;

			double deltaHeight = 0;
			double deltaWidth  = 0;

			// Each delta is the relative change from the design size. Worked example: the columns
			// total 12+81+102+91+72+12 = 370, plus 5 gives 375; a 750x236 panel gives deltaWidth
			// (750-375)/375 = 1 and deltaHeight (236-118)/118 = 1, so mCoeff = 2.
			deltaHeight = ((thisRect.Height - startH) / startH);
			deltaWidth  = (((double)thisRect.Width - (double)startWidth) / (double)startWidth);
		
			// When both deltas point the same way, the more constraining one wins, so the grid
			// always fits the tighter dimension. If either delta is exactly 0, no branch applies
			// and mCoeff stays 1.
			if (deltaHeight > 0 && deltaWidth > 0)
				mCoeff = mCoeff + Math.Min(deltaHeight, deltaWidth);
			else if (deltaHeight > 0 && deltaWidth < 0)
				mCoeff = mCoeff + deltaWidth;
			else if (deltaHeight < 0 && deltaWidth > 0)
				mCoeff = mCoeff + deltaHeight;
			else if (deltaHeight < 0 && deltaWidth < 0)
				mCoeff = mCoeff - Math.Max(Math.Abs(deltaHeight), Math.Abs(deltaWidth));



			// The factor is kept between 0.1 and 3.99; anything above 4 becomes 3.99.
			if (mCoeff > 4d)
				mCoeff = 3.99d;
			else
				if (mCoeff < 0.1d)
				mCoeff = 0.1d;


			// Continuing the example, mCoeff 2 scales 375 x 114 to 750 x 228.
			startWidth = (int)(startWidth * mCoeff);
			startHeight = (int)(startHeight * mCoeff);
			
			// The spread's bounds never exceed the panel's client area, even when the scaled size
			// would.
			if (thisRect.Width < startWidth)
			{				
				trgRectOldC.Width = thisRect.Width;				
			}
			else
			{
				trgRectOldC.Width = startWidth;
			}

			if (thisRect.Height < startHeight)
			{				
				trgRectOldC.Height = thisRect.Height;				
			}
			else
			{
				trgRectOldC.Height = startHeight;
			}

			// Bounds are set before the zoom is applied, so the zoomed grid draws inside the
			// already clipped area.
			fpSpreadCompanyInfo.Bounds = trgRectOldC;

			// User zoom is switched back off right after the assignment, so the user still cannot
			// zoom.
			fpSpreadCompanyInfo.AllowUserZoom = true;
			fpSpreadCompanyInfo.ZoomFactor = (float)mCoeff;
			fpSpreadCompanyInfo.AllowUserZoom = false;


			// Centres the spread in the panel using its final, possibly clipped, size.
			fpSpreadCompanyInfo.Left = (int)((thisRect.Width - fpSpreadCompanyInfo.Width) / 2);
			// Continuing the example on a 750 x 236 panel: Left is (750-750)/2 = 0 and Top is
			// (236-228)/2 = 4.
			fpSpreadCompanyInfo.Top = (int)((thisRect.Height - fpSpreadCompanyInfo.Height) / 2);
			
		}
				
	}
}
