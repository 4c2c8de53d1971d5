/*
 * Shows a one-page stock profile: a header spreadsheet, an embedded price chart and a figures
 * spreadsheet stacked inside panelLeft. Display and RefreshByContext both go through DoDisplay.
 * DoDisplay rebuilds the request manager from two embedded XML definitions, sets up the chart on a
 * cloned context and sends one web request. If that request succeeds, FillDataByKeys writes each
 * response row into the spread cell named by its tkrCell reference, passing some values through
 * Transform first. Resize handlers keep the page at a fixed aspect ratio and zoom each spread
 * against its design size, and PrintTo replays the same geometry on a print rectangle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.CustomChart;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using CommonFunctions = DorteRo.commonManagement.CommonFunctions;

namespace DorteRo.KeyStats.TearsheetHolder
{
	/// <summary>
	/// The page has three bands that are children of panelLeft: panelT holds the header spread,
	/// panelM the chart and panelB the figures spread.
	/// </summary>
	public class TearsheetHolder : BaseHolderControl
	{
		private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		/// <summary>
		/// Replaced by a new instance on every DoDisplay. FillDataByKeys and the CityState
		/// transform read responses from the instance created by the latest display.
		/// </summary>
		private KeyStatsCommonRequest requestManagerMain;

		private IContainer components;

		private ImageList imageListHelper;

		private Panel panelLeft;

		private FpSpread fpSpreadBottom;

		private SheetView fpSpreadBottom_Sheet1;

		private FpSpread fpSpreadTop;

		private SheetView fpSpreadTop_Sheet1;

		private CustomChartEmbededHolder customChartEmbededHolder1;

		private Panel panelT;

		private Panel panelM;

		private Panel panelB;

		/// <summary>
		/// Guard shared by the two spread resize handlers. It is true only while
		/// fpSpreadBottom_Resize is running.
		/// </summary>
		private bool fromBottom;

		/// <summary>
		/// System metrics 2 and 3 are the vertical scroll bar width and horizontal scroll bar
		/// height.
		/// </summary>
		private int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(2);

		private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(3);

		/// <summary>
		/// The order matters. The layout must exist before the chart title, colours and clearing
		/// touch its cells.
		/// </summary>
		public TearsheetHolder()
		{
			InitializeComponent();
			canBeResized = true;
			canBeEdited = false;
			// Only the first header line of the chart's top pane is replaced, so this needs the
			// chart that InitializeComponent creates.
			customChartEmbededHolder1.topChart.Header.Lines[0] = "Price, Volume and EPS * 10";
			// ClearSpreads removes the sample values placed in the designer layout.
			InitState(null);
			SetThemesAndColorPalette();
			ClearSpreads();
		}

		/// <summary>
		/// The designer container also owns imageListHelper, because the image list was created
		/// with it. Disposing the container therefore releases both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout: the three panels, both spreads with their label text, fonts,
		/// spans and number formats, and the 1418x875 page. Each numeric cell gets its own clone of
		/// the en-US number format, so changing one cell's digit settings leaves the others alone.
		/// panelT and panelB start at 1418x88 and 1418x352, the same sizes the spread resize
		/// handlers treat as zoom 1.0.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US", false);
			FarPoint.Win.Spread.CellType.TextCellType cellType = new FarPoint.Win.Spread.CellType.TextCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorteRo.KeyStats.TearsheetHolder.TearsheetHolder));
			this.panelLeft = new System.Windows.Forms.Panel();
			this.panelB = new System.Windows.Forms.Panel();
			this.fpSpreadBottom = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadBottom_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelM = new System.Windows.Forms.Panel();
			this.customChartEmbededHolder1 = new DorteRo.CustomChart.CustomChartEmbededHolder();
			this.panelT = new System.Windows.Forms.Panel();
			this.fpSpreadTop = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadTop_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
			this.panelLeft.SuspendLayout();
			this.panelB.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadBottom_Sheet1)).BeginInit();
			this.panelM.SuspendLayout();
			this.panelT.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTop)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTop_Sheet1)).BeginInit();
			base.SuspendLayout();
			this.panelLeft.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.panelLeft.BackColor = System.Drawing.Color.White;
			this.panelLeft.Controls.Add(this.panelB);
			this.panelLeft.Controls.Add(this.panelM);
			this.panelLeft.Controls.Add(this.panelT);
			this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(1418, 875);
			this.panelLeft.TabIndex = 6;
			this.panelLeft.Resize += new System.EventHandler(panelLeft_Resize);
			this.panelB.Controls.Add(this.fpSpreadBottom);
			this.panelB.Location = new System.Drawing.Point(0, 520);
			this.panelB.Name = "panelB";
			this.panelB.Size = new System.Drawing.Size(1418, 352);
			this.panelB.TabIndex = 25;
			this.panelB.Resize += new System.EventHandler(panelB_Resize);
			this.fpSpreadBottom.AccessibleDescription = "fpSpreadBottom, Sheet1, Row 0, Column 0, ";
			this.fpSpreadBottom.AllowUserZoom = false;
			this.fpSpreadBottom.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fpSpreadBottom.BackColor = System.Drawing.Color.White;
			this.fpSpreadBottom.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadBottom.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadBottom.HorizontalScrollBarHeight = 13;
			this.fpSpreadBottom.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadBottom.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadBottom.Name = "fpSpreadBottom";
			this.fpSpreadBottom.RetainSelectionBlock = false;
			this.fpSpreadBottom.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadBottom.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadBottom.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[1] { this.fpSpreadBottom_Sheet1 });
			this.fpSpreadBottom.Size = new System.Drawing.Size(1418, 352);
			this.fpSpreadBottom.TabIndex = 20;
			this.fpSpreadBottom.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadBottom.VerticalScrollBarWidth = 13;
			this.fpSpreadBottom.Resize += new System.EventHandler(fpSpreadBottom_Resize);
			this.fpSpreadBottom_Sheet1.Reset();
			this.fpSpreadBottom_Sheet1.SheetName = "Sheet1";
			this.fpSpreadBottom_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadBottom_Sheet1.ColumnCount = 16;
			this.fpSpreadBottom_Sheet1.RowCount = 20;
			this.fpSpreadBottom_Sheet1.AutoCalculation = false;
			this.fpSpreadBottom_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 1).Value = "Business Overview";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 4).Value = "Earnings";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 5).Value = "$";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 6).Value = "% Chg";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 8).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 8).Value = "Growth Rates";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 11).ColumnSpan = 5;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 11).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 11).Value = "5 Year Range";
			this.fpSpreadBottom_Sheet1.Cells.Get(1, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
			cellType.MaxLength = 1000;
			cellType.WordWrap = true;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).CellType = cellType;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).ColumnSpan = 2;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).RowSpan = 18;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 1).Value = "--------";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 8f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 2).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 8f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 4).Value = "Latest Quarter (12/2016)";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 5).Value = 0.83;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 6).Value = -0.02;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 8).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 8).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 8).Value = "5 Yr Historical";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 9).Font = new System.Drawing.Font("Arial", 8f);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 10).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 10).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 10).Value = "Key Ratios & Measures";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 11).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 11).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 11).Value = "Low";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 13).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 13).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 13).Value = "High";
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 15).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 15).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(2, 15).Value = "Current";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 4).Value = "Latest 12 Months";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 5).Value = 3.44;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 6).Value = 0.03;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 8).Value = -0.18;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 10).Value = "P/E TTM";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 11).Value = 8.9;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 13).Value = 28.5;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 14).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(3, 15).Value = 28.6;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 10).Value = "Price to Book";
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 11).Value = 2.4;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 12).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 13).Value = 5.7;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 14).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(4, 15).Value = 4.4;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 4).Value = "Dorvera Mean";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 8).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 8).Value = "LT Future";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 10).Value = "Price to Cash Flow";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).ParseFormatInfo).NumberDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).ParseFormatString = "n";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 11).Value = 6;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 12).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 13).Value = 15.7;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 14).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(5, 15).Value = 16.2;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 4).Value = "Current Quarter (03/2017)";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 5).Value = 0.54;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 6).Value = -0.35;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 7).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 8).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 10).Value = "Price to Sales";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 11).Value = 0.8;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 12).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 13).Value = 1.5;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 14).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(6, 15).Value = 1.5;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 4).Value = "Year End (12/2017)";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 5).Value = 3.06;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 6).Value = -0.11;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 7).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 8).Value = 0.09;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 10).Value = "Return on Equity";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 11).Value = 0.124;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 12).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 13).Value = 0.42100000000000004;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 14).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(7, 15).Value = 0.134;
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 4).Value = "Year End (12/2018)";
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 5).Value = 4.21;
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 6).Value = 0.38;
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 7).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(8, 8).Font = new System.Drawing.Font("Arial", 9f);
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 10).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 10).Value = "Beta vs S&P 500";
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(9, 11).Value = 1.26;
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 4).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 4).Value = "Revenues ($M)";
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 8).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(10, 8).Value = "5 Yr Historical";
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 4).Value = "Latest Quarter (12/2016)";
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).ParseFormatInfo).NumberDecimalDigits = 0;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).ParseFormatString = "n";
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 5).Value = 9574;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 6).Value = 0.05;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 7).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 8).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 10).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 10).Value = "Capitalization";
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 11).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 11).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(11, 11).Value = "Current";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 4).Value = "Latest 12 Months";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).ParseFormatInfo).NumberDecimalDigits = 0;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).ParseFormatString = "n";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 5).Value = 38537;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 6).Value = -0.04;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 7).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 8).Value = -0.1;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 10).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 10).Value = "% LT Debt to Total Cap";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).Value = 0.451;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 12).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 13).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 14).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(12, 15).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 10).Value = "Owned by Institutions";
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).Value = 0.71;
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 12).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 13).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 14).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(13, 15).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 4).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 4).Value = "Dividends";
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 8).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 8).Value = "5 Yr Historical";
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 10).Value = "Market Capitalization ($M)";
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).ParseFormatInfo).NumberDecimalDigits = 1;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).Value = 57629.7;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 12).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 13).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 14).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(14, 15).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 4).Value = "Indicated Rate & Yield";
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).ParseFormatString = "N";
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 5).Value = 3.08;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 6).Value = 1.2309999999999999;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 8).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 10).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 10).Value = "Avg Daily Vol (Last 20 Days)";
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).ParseFormatInfo).NumberDecimalDigits = 0;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).ParseFormatString = "n";
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).Value = 5120270;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 12).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 13).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 14).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(15, 15).Font = new System.Drawing.Font("Arial", 10f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 4).Value = "Increases Last 5 Years";
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).ParseFormatInfo).NumberDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).ParseFormatString = "n";
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 5).Value = 4;
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).ParseFormatInfo).PercentDecimalDigits = 0;
			((System.Globalization.NumberFormatInfo)this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).ParseFormatString = "P";
			this.fpSpreadBottom_Sheet1.Cells.Get(16, 8).Value = 0.13;
			this.fpSpreadBottom_Sheet1.ColumnFooter.Columns.Default.Width = 50f;
			this.fpSpreadBottom_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadBottom_Sheet1.Columns.Default.Width = 50f;
			this.fpSpreadBottom_Sheet1.Columns.Get(0).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(1).Width = 254f;
			this.fpSpreadBottom_Sheet1.Columns.Get(2).Width = 70f;
			this.fpSpreadBottom_Sheet1.Columns.Get(3).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(4).Width = 195f;
			this.fpSpreadBottom_Sheet1.Columns.Get(5).Width = 110f;
			this.fpSpreadBottom_Sheet1.Columns.Get(6).Width = 80f;
			this.fpSpreadBottom_Sheet1.Columns.Get(7).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(8).Width = 130f;
			this.fpSpreadBottom_Sheet1.Columns.Get(9).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(10).Width = 214f;
			this.fpSpreadBottom_Sheet1.Columns.Get(11).Width = 120f;
			this.fpSpreadBottom_Sheet1.Columns.Get(12).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(13).Width = 90f;
			this.fpSpreadBottom_Sheet1.Columns.Get(14).Width = 10f;
			this.fpSpreadBottom_Sheet1.Columns.Get(15).Width = 90f;
			this.fpSpreadBottom_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadBottom_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadBottom_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.fpSpreadBottom_Sheet1.DefaultStyle.Locked = false;
			this.fpSpreadBottom_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadBottom_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadBottom_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.fpSpreadBottom_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(255, 192, 128), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadBottom_Sheet1.RestrictRows = true;
			this.fpSpreadBottom_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadBottom_Sheet1.RowHeader.Visible = false;
			this.fpSpreadBottom_Sheet1.Rows.Default.Height = 15f;
			this.fpSpreadBottom_Sheet1.Rows.Get(0).Height = 7f;
			this.fpSpreadBottom_Sheet1.Rows.Get(1).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(2).Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.fpSpreadBottom_Sheet1.Rows.Get(2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadBottom_Sheet1.Rows.Get(2).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(3).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(4).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(5).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(6).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(7).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(8).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(9).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(10).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(11).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(12).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(13).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(14).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(15).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(16).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(17).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(18).Height = 18f;
			this.fpSpreadBottom_Sheet1.Rows.Get(19).Height = 18f;
			this.fpSpreadBottom_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadBottom_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 51, 102), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadBottom_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.panelM.Controls.Add(this.customChartEmbededHolder1);
			this.panelM.Location = new System.Drawing.Point(0, 88);
			this.panelM.Name = "panelM";
			this.panelM.Size = new System.Drawing.Size(1418, 428);
			this.panelM.TabIndex = 24;
			this.panelM.Resize += new System.EventHandler(panelM_Resize);
			this.customChartEmbededHolder1.Active = false;
			this.customChartEmbededHolder1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.customChartEmbededHolder1.BackColor = System.Drawing.SystemColors.Control;
			this.customChartEmbededHolder1.Location = new System.Drawing.Point(0, 0);
			this.customChartEmbededHolder1.Name = "customChartEmbededHolder1";
			this.customChartEmbededHolder1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.customChartEmbededHolder1.Size = new System.Drawing.Size(1418, 428);
			this.customChartEmbededHolder1.TabIndex = 22;
			this.panelT.Controls.Add(this.fpSpreadTop);
			this.panelT.Location = new System.Drawing.Point(0, 0);
			this.panelT.Name = "panelT";
			this.panelT.Size = new System.Drawing.Size(1418, 88);
			this.panelT.TabIndex = 23;
			this.panelT.Resize += new System.EventHandler(panelT_Resize);
			this.fpSpreadTop.AccessibleDescription = "fpSpreadTop, Sheet1, Row 0, Column 0, ";
			this.fpSpreadTop.AllowUserZoom = false;
			this.fpSpreadTop.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.fpSpreadTop.BackColor = System.Drawing.Color.White;
			this.fpSpreadTop.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadTop.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadTop.HorizontalScrollBarHeight = 13;
			this.fpSpreadTop.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadTop.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadTop.Name = "fpSpreadTop";
			this.fpSpreadTop.RetainSelectionBlock = false;
			this.fpSpreadTop.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadTop.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadTop.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[1] { this.fpSpreadTop_Sheet1 });
			this.fpSpreadTop.Size = new System.Drawing.Size(1609, 88);
			this.fpSpreadTop.TabIndex = 21;
			this.fpSpreadTop.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Always;
			this.fpSpreadTop.VerticalScrollBarWidth = 13;
			this.fpSpreadTop.Resize += new System.EventHandler(fpSpreadTop_Resize);
			this.fpSpreadTop_Sheet1.Reset();
			this.fpSpreadTop_Sheet1.SheetName = "Sheet1";
			this.fpSpreadTop_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadTop_Sheet1.ColumnCount = 8;
			this.fpSpreadTop_Sheet1.RowCount = 6;
			this.fpSpreadTop_Sheet1.AutoCalculation = false;
			this.fpSpreadTop_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 1).ColumnSpan = 3;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 16f, System.Drawing.FontStyle.Bold);
			this.fpSpreadTop_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 1).Value = "CATERPILLAR INC (CAT)";
			this.fpSpreadTop_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Justify;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 5).ColumnSpan = 2;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadTop_Sheet1.Cells.Get(1, 5).Value = "02/13/17";
			this.fpSpreadTop_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadTop_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold);
			this.fpSpreadTop_Sheet1.Cells.Get(1, 7).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(1, 7).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(1, 7).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadTop_Sheet1.Cells.Get(1, 7).ParseFormatString = "N";
			this.fpSpreadTop_Sheet1.Cells.Get(1, 7).Value = 98.5;
			this.fpSpreadTop_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 0).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 1).ColumnSpan = 3;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 1).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 1).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 1).Value = "100 NE ADAMS ST";
			this.fpSpreadTop_Sheet1.Cells.Get(2, 2).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 2).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 5).Value = "Price Change YTD";
			this.fpSpreadTop_Sheet1.Cells.Get(2, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 6).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(2, 7).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadTop_Sheet1.Cells.Get(2, 7).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(2, 7).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(2, 7).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadTop_Sheet1.Cells.Get(2, 7).ParseFormatString = "P";
			this.fpSpreadTop_Sheet1.Cells.Get(2, 7).Value = 0.062;
			this.fpSpreadTop_Sheet1.Cells.Get(3, 1).ColumnSpan = 3;
			this.fpSpreadTop_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 1).Value = "PEORIA, IL";
			this.fpSpreadTop_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 5).Value = "Dividend Yield";
			this.fpSpreadTop_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(3, 7).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(3, 7).ParseFormatInfo).PercentDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(3, 7).ParseFormatInfo).PercentGroupSizes = new int[1] { 0 };
			this.fpSpreadTop_Sheet1.Cells.Get(3, 7).ParseFormatString = "P";
			this.fpSpreadTop_Sheet1.Cells.Get(3, 7).Value = 0.031;
			this.fpSpreadTop_Sheet1.Cells.Get(4, 1).ColumnSpan = 3;
			this.fpSpreadTop_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 1).Value = "WWW.CATERPILLAR.COM";
			this.fpSpreadTop_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 5).Value = "P/E TTM";
			this.fpSpreadTop_Sheet1.Cells.Get(4, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(4, 7).ParseFormatInfo = (System.Globalization.NumberFormatInfo)cultureInfo.NumberFormat.Clone();
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(4, 7).ParseFormatInfo).NumberDecimalDigits = 1;
			((System.Globalization.NumberFormatInfo)this.fpSpreadTop_Sheet1.Cells.Get(4, 7).ParseFormatInfo).NumberGroupSizes = new int[1] { 0 };
			this.fpSpreadTop_Sheet1.Cells.Get(4, 7).ParseFormatString = "N";
			this.fpSpreadTop_Sheet1.Cells.Get(4, 7).Value = 28.6;
			this.fpSpreadTop_Sheet1.Cells.Get(5, 1).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 3).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 4).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 5).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 6).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.Cells.Get(5, 7).Font = new System.Drawing.Font("Arial", 12f);
			this.fpSpreadTop_Sheet1.ColumnFooter.Columns.Default.Width = 50f;
			this.fpSpreadTop_Sheet1.ColumnHeader.Visible = false;
			this.fpSpreadTop_Sheet1.Columns.Default.Width = 50f;
			this.fpSpreadTop_Sheet1.Columns.Get(0).Width = 16f;
			this.fpSpreadTop_Sheet1.Columns.Get(1).Width = 202f;
			this.fpSpreadTop_Sheet1.Columns.Get(2).Width = 100f;
			this.fpSpreadTop_Sheet1.Columns.Get(3).Width = 612f;
			this.fpSpreadTop_Sheet1.Columns.Get(4).Width = 120f;
			this.fpSpreadTop_Sheet1.Columns.Get(5).Width = 150f;
			this.fpSpreadTop_Sheet1.Columns.Get(6).Width = 29f;
			this.fpSpreadTop_Sheet1.Columns.Get(7).Width = 100f;
			this.fpSpreadTop_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadTop_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadTop_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.White;
			this.fpSpreadTop_Sheet1.DefaultStyle.Locked = false;
			this.fpSpreadTop_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadTop_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadTop_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
			this.fpSpreadTop_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(255, 192, 128), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadTop_Sheet1.RestrictRows = true;
			this.fpSpreadTop_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadTop_Sheet1.RowHeader.Visible = false;
			this.fpSpreadTop_Sheet1.Rows.Default.Height = 15f;
			this.fpSpreadTop_Sheet1.Rows.Get(0).Height = 5f;
			this.fpSpreadTop_Sheet1.Rows.Get(1).Height = 21f;
			this.fpSpreadTop_Sheet1.Rows.Get(2).Font = new System.Drawing.Font("Arial", 8.25f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
			this.fpSpreadTop_Sheet1.Rows.Get(2).ForeColor = System.Drawing.Color.Yellow;
			this.fpSpreadTop_Sheet1.Rows.Get(2).Height = 18f;
			this.fpSpreadTop_Sheet1.Rows.Get(3).Height = 18f;
			this.fpSpreadTop_Sheet1.Rows.Get(4).Height = 18f;
			this.fpSpreadTop_Sheet1.Rows.Get(5).Height = 2f;
			this.fpSpreadTop_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadTop_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(0, 51, 102), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadTop_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			this.imageListHelper.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("imageListHelper.ImageStream");
			this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHelper.Images.SetKeyName(0, "New.ico");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			base.Controls.Add(this.panelLeft);
			base.Name = "TearsheetHolder";
			base.Size = new System.Drawing.Size(1418, 875);
			base.Resize += new System.EventHandler(TearsheetHolder_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
			this.panelLeft.ResumeLayout(false);
			this.panelB.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadBottom_Sheet1)).EndInit();
			this.panelM.ResumeLayout(false);
			this.panelT.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTop)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTop_Sheet1)).EndInit();
			base.ResumeLayout(false);
		}

		/// <summary>
		/// Walks every cell of both sheets, so it must run after InitializeComponent. Each call
		/// repaints everything from the active palette.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			// Screen palette values are the defaults; the report branch below may replace all
			// three.
			Color backColor = CommonFunctions.commonPalete.backColor;
			Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
			// Embedded in a report, the report palette replaces the screen palette.
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				backColor = CommonFunctions.commonReportPalete.backColor;
				spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}
			int row = 0;
			int col = 0;
			// Every cell is painted with body colours first; the heading cells below are then
			// recoloured. Reversing the order would lose the label colour.
			fpSpreadTop.Sheets[0].GrayAreaBackColor = backColor;
			row = 0;
			while (row < fpSpreadTop.Sheets[0].RowCount)
			{
				col = 0;
				while (col < fpSpreadTop.Sheets[0].ColumnCount)
				{
					fpSpreadTop.Sheets[0].Cells[row, col].ForeColor = spreadBodyForeColor;
					fpSpreadTop.Sheets[0].Cells[row, col].BackColor = backColor;
					col++;
				}
				row++;
			}
			fpSpreadBottom.Sheets[0].GrayAreaBackColor = backColor;
			row = 0;
			while (row < fpSpreadBottom.Sheets[0].RowCount)
			{
				col = 0;
				while (col < fpSpreadBottom.Sheets[0].ColumnCount)
				{
					fpSpreadBottom.Sheets[0].Cells[row, col].ForeColor = spreadBodyForeColor;
					fpSpreadBottom.Sheets[0].Cells[row, col].BackColor = backColor;
					col++;
				}
				row++;
			}
			// Heading cells of the bottom sheet. A heading cell added to the layout must also be
			// listed here, or it keeps the body colour from the loop above.
			fpSpreadBottom.Sheets[0].Cells[1, 1].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[1, 4].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[1, 5].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[1, 6].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[11, 10].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[11, 11].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[1, 11].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[2, 10].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[2, 11].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[2, 13].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[2, 15].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[1, 8].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[2, 8].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[5, 4].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[5, 8].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[9, 10].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[10, 4].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[10, 8].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[14, 4].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[14, 8].ForeColor = spreadLabelsColor;
			fpSpreadBottom.Sheets[0].Cells[7, 1].ForeColor = spreadLabelsColor;
			// Header sheet cells in row 1 at columns 1, 5 and 7 take the label colour.
			fpSpreadTop.Sheets[0].Cells[1, 1].ForeColor = spreadLabelsColor;
			fpSpreadTop.Sheets[0].Cells[1, 5].ForeColor = spreadLabelsColor;
			fpSpreadTop.Sheets[0].Cells[1, 7].ForeColor = spreadLabelsColor;
			// Matches the panel to the cells, so the margin around the centred page takes the same
			// colour.
			panelLeft.BackColor = backColor;
		}

		/// <summary>
		/// With a non-null writer, the caller owns the stream. Nothing is opened or closed here,
		/// and no file is launched.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				// With no collector, the data goes to a uniquely named CSV under the user Temp
				// folder, with spaces removed from the file name, and that file is then opened.
				// Otherwise rows are appended to the caller's writer.
				string fileName = $"{Constants.ConstantsHolder.userRootDir}\\Temp\\exportDataToExcel_{action.initStateKey}_{context.ticker}_{context.compareCode}_{context.compareTicker}_{DateTime.Now.Ticks}.csv";
				// ASCII encoding writes any non-ASCII character as '?'.
				Encoding encoding = new ASCIIEncoding();
				StringBuilder stringBuilder = new StringBuilder();
				fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
				// The file name ends in the current tick count. Appending therefore normally
				// creates a new file rather than extending an old one.
				using (StreamWriter exportWriter = new StreamWriter(fileName, append: true, encoding))
				{
					AddDataToExcel(exportWriter);
				}
				// Runs only after the using block has closed the writer, so the file is complete
				// when it is opened.
				CallExcelWithExportData(fileName);
			}
			else
			{
				AddDataToExcel(exportWriterCollector);
			}
		}

		private void AddDataToExcel(StreamWriter exportWriter)
		{
			// Export order matches the page: header, chart data, then figures.
			ExportTableDataToExcel(exportWriter, null, fpSpreadTop, false, false);
			// The chart writes its own rows into the same writer, between the two spreads.
			customChartEmbededHolder1.ExportDataToExcel(exportWriter);
			ExportTableDataToExcel(exportWriter, null, fpSpreadBottom, false, false);
		}

		/// <summary>
		/// Holds no state to initialise, so the constructor's InitState(null) call has no effect.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
		}

		/// <summary>
		/// Adds nothing to the base description. The base also restores the view state with no
		/// extra steps below.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			return base.CreateDescriptionOfCurrentViewState();
		}

		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			base.RestoreCurrentViewStateFromDescription(description);
		}

		/// <summary>
		/// Each call creates a fresh manager and registers two request definitions from embedded
		/// XML: the company-info one first, then the company-data one. FillDataByKeys later reads
		/// their responses under the keys CompanyInfo and CompanyData.
		/// </summary>
		private void InitRequests()
		{
			requestManagerMain = null;
			requestManagerMain = new KeyStatsCommonRequest();
			requestManagerMain.mainForm = mainForm;
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// The resource name must match an embedded resource exactly, or no stream comes back
			// for XmlDocument to load.
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.KeyStats.Tearsheet.CompanyInfoAndShortDataTearsheet.xml");
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.Load(manifestResourceStream);
			string outerXml = xmlDocument.OuterXml;
			requestManagerMain.AddRequestFromXML(outerXml);
			manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.KeyStats.Tearsheet.CompanyDataTearsheet.xml");
			xmlDocument = new XmlDocument();
			xmlDocument.Load(manifestResourceStream);
			outerXml = xmlDocument.OuterXml;
			requestManagerMain.AddRequestFromXML(outerXml);
		}

		/// <summary>
		/// The stored action is used later for the export file name and for the history entry in
		/// RefreshByContext.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			action = ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance stepPerformance = null;
			// Performance steps are recorded only when the refresh goes into history; both checks
			// use the same flag so FinishStep always has a step.
			if (putToHistory)
			{
				// History records the current action and context before the redraw.
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				stepPerformance = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			DoDisplay();
			if (putToHistory)
			{
				stepPerformance.FinishStep();
				// Closes the statistics action that SetActionPrformance opened above.
				StatisticsManager.currentAction.FinishAction();
			}
		}

		/// <summary>
		/// Registers this holder with the selection and enables only the first of its four areas,
		/// captioned Chart.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
		}

		/// <summary>
		/// Draws the header spread, the chart and the figures spread into three stacked rectangles
		/// inside place. Failures are swallowed, and panelLeft gets its screen bounds back in every
		/// case.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			Rectangle bounds = panelLeft.Bounds;
			try
			{
				// The panel is moved to the print rectangle so the resize handlers lay it out at
				// print size. The original bounds are restored after the try even if printing
				// throws.
				panelLeft.Bounds = place;
				double pageRatio = 1.62057;
				double ratio = (double)panelLeft.Width / (double)panelLeft.Height;
				double pageWidth = panelLeft.Width;
				double pageHeight = panelLeft.Height;
				if (ratio > pageRatio)
				{
					pageWidth = (double)panelLeft.Height * pageRatio;
					ratio = pageWidth / (double)panelLeft.Height;
					if (ratio < pageRatio)
					{
						pageHeight = pageWidth / pageRatio;
					}
				}
				else if (ratio < pageRatio)
				{
					pageHeight = (double)panelLeft.Width / pageRatio;
					ratio = (double)panelLeft.Width / pageHeight;
					if (ratio > pageRatio)
					{
						pageWidth = pageHeight * pageRatio;
					}
				}
				Rectangle rect = Rectangle.Empty;
				int x = (panelLeft.Width > (int)pageWidth) ? ((panelLeft.Width - (int)pageWidth) / 2) : 0;
				int y = (panelLeft.Height > (int)pageHeight) ? ((panelLeft.Height - (int)pageHeight) / 2) : 0;
				// Same geometry as panelLeft_Resize, offset by the print rectangle's origin.
				rect = new Rectangle(x + place.Left, y + place.Top, (int)pageWidth, (int)(pageHeight * 0.1));
				Rectangle headerClip = rect;
				// The chart rectangle is shifted 10 pixels right, unlike panelM on screen. Its top
				// uses panelT.Height as left by the layout from the bounds change above.
				rect = new Rectangle(x + place.Left + 10, y + place.Top + panelT.Height, (int)pageWidth, (int)(pageHeight * 0.489143));
				Rectangle chartClip = rect;
				rect = new Rectangle(x + place.Left, y + place.Top + panelT.Height + (int)(pageHeight * 0.489143), (int)pageWidth, (int)pageHeight - panelT.Height - (int)(pageHeight * 0.489143));
				Rectangle figuresClip = rect;
				FarPoint.Win.Spread.PrintInfo topPrintInfo = new FarPoint.Win.Spread.PrintInfo();
				topPrintInfo.ShowColumnHeaders = false;
				topPrintInfo.ShowRowHeaders = false;
				topPrintInfo.ShowBorder = false;
				// Prints at 95% of the on-screen zoom.
				topPrintInfo.ZoomFactor = fpSpreadTop.ZoomFactor * 0.95f;
				fpSpreadTop.SetPrintInfo(topPrintInfo, 0);
				// Draws sheet 0 into the header rectangle.
				fpSpreadTop.OwnerPrintDraw(graphics, headerClip, 0, 1);
				bool printStatistic = DorteRo.Properties.Settings.Default.PrintStatistic;
				try
				{
					// Statistics printing is switched off just for the chart and restored in
					// finally, so the user setting survives a failed print.
					DorteRo.Properties.Settings.Default.PrintStatistic = false;
					// Only the chart's top-left area is printed.
					customChartEmbededHolder1.PrintTo(graphics, chartClip, topLeft: true, topRight: false, bottomLeft: false, bottomRight: false);
				}
				finally
				{
					DorteRo.Properties.Settings.Default.PrintStatistic = printStatistic;
				}
				FarPoint.Win.Spread.PrintInfo bottomPrintInfo = new FarPoint.Win.Spread.PrintInfo();
				bottomPrintInfo.ShowColumnHeaders = false;
				bottomPrintInfo.ShowRowHeaders = false;
				bottomPrintInfo.ShowBorder = false;
				// The figures spread also prints at 95% of its current zoom, so the print scale
				// follows the on-screen resize zoom.
				bottomPrintInfo.ZoomFactor = fpSpreadBottom.ZoomFactor * 0.95f;
				fpSpreadBottom.SetPrintInfo(bottomPrintInfo, 0);
				fpSpreadBottom.OwnerPrintDraw(graphics, figuresClip, 0, 1);
			}
			catch (Exception)
			{
			}
			panelLeft.Bounds = bounds;
		}

		/// <summary>
		/// Passes the page panel's window handle and its current size to the shared clipboard
		/// helper.
		/// </summary>
		public override void CopyToClipBoard()
		{
			CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
		}

		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr draw = IntPtr.Zero;
			// Only the top-left selection copies anything; it copies the whole page.
			if (topLeft)
			{
				draw = panelLeft.Handle;
				CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
			}
		}

		public override void DoDisplay()
		{
			// Both request definitions are reloaded from embedded XML on every display, replacing
			// the previous request manager.
			InitRequests();
			// The chart's statistics series and splitter are hidden and disabled, so the chart
			// area is not split for statistics.
			customChartEmbededHolder1.mainForm = mainForm;
			customChartEmbededHolder1.seriesStatistics.Visible = false;
			customChartEmbededHolder1.splitterStatistic.Enabled = false;
			customChartEmbededHolder1.splitterStatistic.Visible = false;
			// The chart works on a clone so its changes do not alter this holder's context.
			customChartEmbededHolder1.context = context.Clone();
			// Only 5, 10, 15 and 20 year histories are kept; anything else becomes 10 years.
			customChartEmbededHolder1.context.HistoryPeriod = customChartEmbededHolder1.context.HistoryPeriod switch
			{
				"year5" => "year5", 
				"year10" => "year10", 
				"year15" => "year15", 
				"year20" => "year20", 
				_ => "year10", 
			};
			// Old series are dropped first. The history interval and the tearsheet setup then
			// apply to the cloned context set above.
			customChartEmbededHolder1.ClearAll(false);
			customChartEmbededHolder1.configRelativeContext = new ContextBase();
			customChartEmbededHolder1.SetHistoryInterval(true);
			// This static flag is shared by every CustomChartEmbededHolder. EPS alone is shown
			// unless the EPS*10 setting is on.
			CustomChartEmbededHolder.displayOnlyEPS = !AdditionalServices.Default.CompanyOverviewDisplayEPS10;
			customChartEmbededHolder1.InitTearshet();
			// Spreads are filled only when the web request reports success; otherwise the cleared
			// cells stay empty.
			if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, "TearsheetHolder" + context.ticker, null))
			{
				FillDataByKeys();
			}
		}

		/// <summary>
		/// Clears the chart before the base holder state.
		/// </summary>
		public override void Clear()
		{
			customChartEmbededHolder1.Clear();
			base.Clear();
		}

		private void ClearSpreads()
		{
			// Cleared cells get an empty string, not null.
			string va = string.Empty;
			// Only data cells are blanked; heading and label cells keep their text.
			for (int i = 2; i < fpSpreadBottom.Sheets[0].RowCount; i++)
			{
				for (int j = 2; j < fpSpreadBottom.Sheets[0].ColumnCount; j++)
				{
					// Rows and columns are matched one by one. Column 4 in rows 2, 6, 7, 8 and 11
					// holds a period caption of the kind Transform builds, so it is blanked with
					// the data. In row 3, columns 2, 5, 6, 8, 11, 13 and 15 are blanked, while the
					// P/E TTM label in column 10 stays.
					if (i == 2 && (j == 4 || j == 2 || j == 5 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 3 && (j == 2 || j == 5 || j == 6 || j == 8 || j == 11 || j == 13 || j == 15))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 4 && (j == 2 || j == 11 || j == 13 || j == 15))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 5 && (j == 2 || j == 5 || j == 11 || j == 13 || j == 15))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 6 && (j == 4 || j == 2 || j == 5 || j == 6 || j == 11 || j == 13 || j == 15))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 7 && (j == 4 || j == 5 || j == 6 || j == 8 || j == 11 || j == 13 || j == 15))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 8 && (j == 4 || j == 5 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 9 && j == 11)
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 11 && (j == 4 || j == 5 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 12 && (j == 8 || j == 5 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 15 && (j == 5 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
					else if (i == 16 && (j == 5 || j == 8 || j == 6))
					{
						fpSpreadBottom.Sheets[0].Cells[i, j].Value = va;
					}
				}
			}
			// Both loops start at 1: row 0 and column 0 of the header sheet are thin spacer cells
			// and are never cleared.
			for (int k = 1; k < fpSpreadTop.Sheets[0].RowCount; k++)
			{
				for (int l = 1; l < fpSpreadTop.Sheets[0].ColumnCount; l++)
				{
					if (k == 1 && (l == 1 || l == 5 || l == 7))
					{
						fpSpreadTop.Sheets[0].Cells[k, l].Value = va;
					}
					else if (k == 2 && (l == 1 || l == 7))
					{
						fpSpreadTop.Sheets[0].Cells[k, l].Value = va;
					}
					else if (k == 3 && (l == 1 || l == 7))
					{
						fpSpreadTop.Sheets[0].Cells[k, l].Value = va;
					}
					else if (k == 4 && (l == 1 || l == 7))
					{
						fpSpreadTop.Sheets[0].Cells[k, l].Value = va;
					}
					else if (k == 5 && l == 1)
					{
						fpSpreadTop.Sheets[0].Cells[k, l].Value = va;
					}
				}
			}
			// These are the capitalization values in column 11, rows 12 to 16.
			for (int m = 12; m < 17; m++)
			{
				fpSpreadBottom.Sheets[0].Cells[m, 11].Value = va;
			}
		}

		private void FillDataByKeys()
		{
			// Clearing first ensures a key missing from this response does not leave the previous
			// ticker's value on screen.
			ClearSpreads();
			// Layout is suspended on both spreads while cells are written. It resumes with a
			// forced layout at the end.
			fpSpreadTop.SuspendLayout();
			fpSpreadBottom.SuspendLayout();
			DataRow[] response = requestManagerMain.GetResponseByKey("CompanyInfo");
			FillSpread(response, fpSpreadTop);
			response = requestManagerMain.GetResponseByKey("CompanyData");
			// The BusinessOverview row of CompanyData is read here only to choose the font. Its
			// text is written by the FillSpread call along with the other CompanyData rows.
			DataRow[] responseBusinessOverview = requestManagerMain.GetResponseByKey("CompanyData", "BusinessOverview");
			if (responseBusinessOverview.Length != 0)
			{
				// A business overview over 700 characters uses a 9pt font, otherwise 10pt. This is
				// set before filling so the spanning cell lays out once.
				if (((string)responseBusinessOverview[0]["value"]).Length > 700)
				{
					fpSpreadBottom_Sheet1.Cells.Get(2, 1).Font = new Font("Arial", 9f);
				}
				else
				{
					fpSpreadBottom_Sheet1.Cells.Get(2, 1).Font = new Font("Arial", 10f);
				}
			}
			FillSpread(response, fpSpreadBottom);
			// Cells are made read-only only after filling.
			fpSpreadBottom.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpreadBottom.ResumeLayout(performLayout: true);
			fpSpreadTop.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpreadTop.ResumeLayout(performLayout: true);
		}

		/// <summary>
		/// Walks the response rows in order and skips any row with an empty tkrCell. Every other
		/// row writes exactly one cell, so a later row naming the same cell overwrites an earlier
		/// one. The format comes from frm, or from srvFrm when frm is blank, and a transform key
		/// overrides both.
		/// </summary>
		private void FillSpread(DataRow[] response, FpSpread spread)
		{
			string value = null;
			string formatstring = null;
			string forserver = null;
			int column = -1;
			int row = -1;
			string tkrCell = string.Empty;
			string ts = string.Empty;
			for (int i = 0; i < response.Length; i++)
			{
				// Each of the five columns read here is cast to string, so every response row must
				// carry them as text.
				tkrCell = (string)response[i]["tkrCell"];
				if (!(tkrCell == ""))
				{
					value = (string)response[i]["value"];
					forserver = (string)response[i]["srvFrm"];
					formatstring = (string)response[i]["frm"];
					ts = (string)response[i]["trnsf"];
					// An empty value, or one containing "ERROR" in any case, becomes "N/A". Any
					// value containing "N/A" leaves formatedValue null, so that cell is written as null.
					if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
					{
						formatstring = "";
						value = "N/A";
					}
					else if (formatstring == "" || formatstring == null)
					{
						// With no explicit format, srvFrm picks one: "1" gives whole numbers, "2"
						// one decimal, and "3" leaves the value unformatted.
						switch (forserver)
						{
						case "1":
							formatstring = "#0";
							break;
						case "2":
							formatstring = "#0.0";
							break;
						case "3":
							formatstring = "";
							break;
						}
					}
					else if (formatstring == "Aw")
					{
						formatstring = "";
					}
					// tkrCell is a cell reference such as "B3": the digits give the 1-based row
					// and the single leading letter gives the column. So "B3" becomes row 2,
					// column 1. A two-letter column is not supported.
					row = Convert.ToInt32(tkrCell.Substring(1));
					row--;
					column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCell[0]);
					string formatedValue = null;
					// A '%' anywhere in the format marks the value as a percentage.
					bool isPercent = formatstring.IndexOf('%') != -1;
					if (value.IndexOf("N/A") == -1)
					{
						// A transform key takes priority over any number format.
						if (ts != string.Empty)
						{
							formatedValue = Transform(row, column, value, ts);
						}
						else if (formatstring.Length != 0)
						{
							// Values that fail ValidateValue are shown as received, so text in a
							// numeric slot is never parsed.
							if (CommonFunctions.ValidateValue(value))
							{
								if (!isPercent)
								{
									formatedValue = Convert.ToDouble(value).ToString(formatstring);
								}
								else
								{
									// The .NET '%' specifier multiplies by 100, so the incoming
									// percentage is divided first. For example, 12.5 with "#0.0%"
									// becomes 0.125 and prints as 12.5%.
									double fraction = Convert.ToDouble(value) / 100.0;
									formatedValue = fraction.ToString(formatstring);
								}
							}
							else
							{
								formatedValue = value;
							}
						}
						else
						{
							formatedValue = value;
						}
					}
					spread.Sheets[0].Cells[row, column].Value = formatedValue;
				}
			}
		}

		/// <summary>
		/// Converts raw response values into display text by transform key; unknown keys return the
		/// value unchanged. CityState reads a second response from requestManagerMain, so it only
		/// works after a successful request.
		/// </summary>
		private string Transform(int row, int col, string svalue, string transformKey)
		{
			DateTime date = DateTime.Now;
			DataRow[] response;
			string part;
			switch (transformKey)
			{
			// The name is looked up in turn as a company, a mutual fund, an ETF, then a composite.
			// The first non-empty result is shown as "Name (TICKER)"; if none matches, the bare
			// ticker is shown.
			case "CoName":
			{
				string companyName = CommonFunctions.GetCompanyName(svalue, false);
				if (companyName.Length == 0)
				{
					companyName = CommonFunctions.GetMFName(svalue);
				}
				if (companyName.Length == 0)
				{
					companyName = CommonFunctions.GetEtfName(svalue);
				}
				if (companyName.Length == 0)
				{
					companyName = CommonFunctions.GetCompositeNameByTicker(svalue);
				}
				if (companyName.Length > 0)
				{
					string nameWithTicker = $"{companyName} ({svalue})";
					return nameWithTicker;
				}
				return svalue;
			}
			case "CityState":
				// Reads row 0 of the BusState response without a length check, so that key must be
				// present.
				response = requestManagerMain.GetResponseByKey("CompanyInfo", "BusState", null, null, "V");
				part = (string)response[0]["value"];
				// Joins the incoming city value and the looked-up state with a comma and a space.
				return svalue + ", " + part;
			case "CurrentDate":
				if (CommonFunctions.ValidateDate(svalue))
				{
					date = Convert.ToDateTime(svalue);
					return date.ToString("MMM dd, yyyy");
				}
				break;
			case "LastQuarterEPSDate":
			case "CurrentQuarterDate":
			case "CurrentYearDate":
			case "NextYearDate":
				// Period values look like "201612.00": the text before the '.' is yyyyMM. That one
				// becomes "12/01/2016" and is shown as "Latest Quarter (12/2016)". A non-blank
				// value must contain a '.'.
				if (svalue.Trim().Length == 0)
				{
					break;
				}
				part = svalue.Substring(0, svalue.IndexOf('.'));
				// The "MM/01/yyyy" string is parsed with the invariant culture, so the month-first
				// order holds in any user locale.
				date = Convert.ToDateTime(part.Substring(4, 2) + "/01/" + part.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
				switch (transformKey)
				{
				case "LastQuarterEPSDate":
					return "Latest Quarter (" + date.ToString("MM/yyyy") + ")";
				case "CurrentQuarterDate":
					return "Current Quarter (" + date.ToString("MM/yyyy") + ")";
				// CurrentYearDate and NextYearDate share the Year End caption.
				default:
					return "Year End (" + date.ToString("MM/yyyy") + ")";
				}
			case "LastQuarterDate":
				if (CommonFunctions.ValidateDate(svalue))
				{
					date = Convert.ToDateTime(svalue);
					return "Latest Quarter (" + date.ToString("MM/yyyy") + ")";
				}
				break;
			default:
				return svalue;
			}
			// An invalid or blank date yields an empty cell text rather than the raw value.
			return string.Empty;
		}

		private void panelLeft_Resize(object sender, EventArgs e)
		{
			// The page keeps a fixed 1.62057 width/height ratio, the ratio of the 1418x875 design
			// size. The largest such rectangle that fits is centred. For 2000x875, width =
			// 875*1.62057 ≈ 1418 and x = (2000-1418)/2 = 291.
			double pageRatio = 1.62057;
			double ratio = (double)panelLeft.Width / (double)panelLeft.Height;
			double pageWidth = panelLeft.Width;
			double pageHeight = panelLeft.Height;
			if (ratio > pageRatio)
			{
				pageWidth = (double)panelLeft.Height * pageRatio;
				ratio = pageWidth / (double)panelLeft.Height;
				if (ratio < pageRatio)
				{
					pageHeight = pageWidth / pageRatio;
				}
			}
			else if (ratio < pageRatio)
			{
				// Taller than the ratio: the height shrinks instead. For 1000x1000, the page
				// height is 1000/1.62057 ≈ 617 and y = (1000-617)/2 = 191, which leaves bands
				// above and below.
				pageHeight = (double)panelLeft.Width / pageRatio;
				ratio = (double)panelLeft.Width / pageHeight;
				if (ratio > pageRatio)
				{
					pageWidth = pageHeight * pageRatio;
				}
			}
			Rectangle rect = Rectangle.Empty;
			int x = (panelLeft.Width > (int)pageWidth) ? ((panelLeft.Width - (int)pageWidth) / 2) : 0;
			int y = (panelLeft.Height > (int)pageHeight) ? ((panelLeft.Height - (int)pageHeight) / 2) : 0;
			// Vertical split: 10% for the header, 48.9143% for the chart, the rest for the
			// figures. For a height of 875 that gives 87, 428 and 360.
			rect = new Rectangle(x, y, (int)pageWidth, (int)(pageHeight * 0.1));
			// Giving panelT and panelB a new size fires their Resize handlers, which rezoom the
			// spreads. panelM's handler does nothing because the chart is anchored on all sides.
			panelT.Bounds = rect;
			// This uses the real panelT.Height after assignment, so the chart starts exactly under
			// the header.
			rect = new Rectangle(x, y + panelT.Height, (int)pageWidth, (int)(pageHeight * 0.489143));
			panelM.Bounds = rect;
			// panelB takes whatever height remains after the header and chart, so it absorbs the
			// integer truncation of the other two bands.
			rect = new Rectangle(x, y + panelT.Height + (int)(pageHeight * 0.489143), (int)pageWidth, (int)pageHeight - panelT.Height - (int)(pageHeight * 0.489143));
			panelB.Bounds = rect;
		}

		/// <summary>
		/// Runs from the spread's own Resize and from panelB_Resize. It zooms the bottom spread
		/// against its 1418x352 design size, sizes it to the zoomed size but no larger than panelB,
		/// and centres it. A nested Resize from the Bounds assignment computes the same size from
		/// the unchanged panel.
		/// </summary>
		private void fpSpreadBottom_Resize(object sender, EventArgs e)
		{
			// While set, fpSpreadTop_Resize returns immediately. It is cleared at the end of this
			// method.
			fromBottom = true;
			// With AutoScroll off, the zoomed spread cannot make panelLeft show scroll bars.
			panelLeft.AutoScroll = false;
			int spreadWidth = 1418;
			int spreadHeight = 352;
			Rectangle boundaries = fpSpreadBottom.Bounds;
			Rectangle clientRectangle = panelB.ClientRectangle;
			double zoomFactor = 1.0;
			double zoomH = 0.0;
			double zoomW = 0.0;
			// Zoom follows the 1418x352 design size. zoomH and zoomW are the relative height and
			// width changes. For example, 2127x528 gives 0.5 and 0.5, so the zoom is 1.5. If both
			// shrink, by 10% and 30%, the larger shrink wins and the zoom is 0.7.
			zoomH = ((double)clientRectangle.Height - (double)spreadHeight) / (double)spreadHeight;
			zoomW = ((double)clientRectangle.Width - (double)spreadWidth) / (double)spreadWidth;
			// If either change is exactly zero, no branch matches and the zoom stays 1.0. A panel
			// exactly 352 high but 2000 wide is one such case.
			if (zoomH > 0.0 && zoomW > 0.0)
			{
				zoomFactor += Math.Min(zoomH, zoomW);
			}
			else if (zoomH > 0.0 && zoomW < 0.0)
			{
				// Taller but narrower: only the width change counts. At the design page, panelB is
				// 1417x360, so zoomH ≈ 0.023, zoomW ≈ -0.0007 and the zoom is about 0.999.
				zoomFactor += zoomW;
			}
			else if (zoomH < 0.0 && zoomW > 0.0)
			{
				zoomFactor += zoomH;
			}
			else if (zoomH < 0.0 && zoomW < 0.0)
			{
				zoomFactor -= Math.Max(Math.Abs(zoomH), Math.Abs(zoomW));
			}
			// The zoom is kept within 0.1 to 3.99.
			if (zoomFactor > 4.0)
			{
				zoomFactor = 3.99;
			}
			else if (zoomFactor < 0.1)
			{
				zoomFactor = 0.1;
			}
			// The zoomed design size is the most the spread may take. The checks below cap it at
			// the panel's client size.
			spreadWidth = (int)((double)spreadWidth * zoomFactor);
			spreadHeight = (int)((double)spreadHeight * zoomFactor);
			if (clientRectangle.Width < spreadWidth)
			{
				boundaries.Width = clientRectangle.Width;
			}
			else
			{
				boundaries.Width = spreadWidth;
			}
			if (clientRectangle.Height < spreadHeight)
			{
				boundaries.Height = clientRectangle.Height;
			}
			else
			{
				boundaries.Height = spreadHeight;
			}
			fpSpreadBottom.Bounds = boundaries;
			// User zoom is re-disabled right after the programmatic zoom, so only resizing changes
			// it.
			fpSpreadBottom.AllowUserZoom = true;
			fpSpreadBottom.ZoomFactor = (float)zoomFactor;
			fpSpreadBottom.AllowUserZoom = false;
			// A spread smaller than its panel is centred in it.
			if (clientRectangle.Width > fpSpreadBottom.Width)
			{
				// For example, a 2000-wide panel at zoom 1.0 holds a 1418-wide spread with Left =
				// (2000-1418)/2 = 291.
				fpSpreadBottom.Left = (clientRectangle.Width - fpSpreadBottom.Width) / 2;
			}
			if (clientRectangle.Height > fpSpreadBottom.Height)
			{
				fpSpreadBottom.Top = (clientRectangle.Height - fpSpreadBottom.Height) / 2;
			}
			fromBottom = false;
		}

		/// <summary>
		/// Runs from the spread's own Resize and from panelT_Resize. It repeats the bottom
		/// handler's steps for the header spread in panelT but leaves fromBottom unchanged.
		/// </summary>
		private void fpSpreadTop_Resize(object sender, EventArgs e)
		{
			if (fromBottom)
			{
				return;
			}
			panelLeft.AutoScroll = false;
			int spreadWidth = 1418;
			int spreadHeight = 88;
			Rectangle boundaries = fpSpreadTop.Bounds;
			Rectangle clientRectangle = panelT.ClientRectangle;
			double zoomFactor = 1.0;
			double zoomH = 0.0;
			double zoomW = 0.0;
			// Same zoom rule as the bottom spread, using the 1418x88 header design size.
			zoomH = ((double)clientRectangle.Height - (double)spreadHeight) / (double)spreadHeight;
			zoomW = ((double)clientRectangle.Width - (double)spreadWidth) / (double)spreadWidth;
			// At the 1418x875 page, panelT comes out 1417x87, because 875*1.62057 truncates to
			// 1417. That gives zoomH ≈ -0.011 and zoomW ≈ -0.0007, so the larger shrink wins and
			// the header zoom is about 0.989.
			if (zoomH > 0.0 && zoomW > 0.0)
			{
				zoomFactor += Math.Min(zoomH, zoomW);
			}
			else if (zoomH > 0.0 && zoomW < 0.0)
			{
				zoomFactor += zoomW;
			}
			else if (zoomH < 0.0 && zoomW > 0.0)
			{
				zoomFactor += zoomH;
			}
			else if (zoomH < 0.0 && zoomW < 0.0)
			{
				zoomFactor -= Math.Max(Math.Abs(zoomH), Math.Abs(zoomW));
			}
			if (zoomFactor > 4.0)
			{
				zoomFactor = 3.99;
			}
			else if (zoomFactor < 0.1)
			{
				zoomFactor = 0.1;
			}
			spreadWidth = (int)((double)spreadWidth * zoomFactor);
			spreadHeight = (int)((double)spreadHeight * zoomFactor);
			if (clientRectangle.Width < spreadWidth)
			{
				boundaries.Width = clientRectangle.Width;
			}
			else
			{
				boundaries.Width = spreadWidth;
			}
			if (clientRectangle.Height < spreadHeight)
			{
				boundaries.Height = clientRectangle.Height;
			}
			else
			{
				boundaries.Height = spreadHeight;
			}
			fpSpreadTop.Bounds = boundaries;
			fpSpreadTop.AllowUserZoom = true;
			fpSpreadTop.ZoomFactor = (float)zoomFactor;
			fpSpreadTop.AllowUserZoom = false;
			if (clientRectangle.Width > fpSpreadTop.Width)
			{
				fpSpreadTop.Left = (clientRectangle.Width - fpSpreadTop.Width) / 2;
			}
			if (clientRectangle.Height > fpSpreadTop.Height)
			{
				fpSpreadTop.Top = (clientRectangle.Height - fpSpreadTop.Height) / 2;
			}
		}

		/// <summary>
		/// Rezooms the bottom spread whenever panelB changes size.
		/// </summary>
		private void panelB_Resize(object sender, EventArgs e)
		{
			fpSpreadBottom_Resize(sender, e);
		}

		/// <summary>
		/// Nothing to do: the chart fills panelM through its anchors.
		/// </summary>
		private void panelM_Resize(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Rezooms the header spread whenever panelT changes size.
		/// </summary>
		private void panelT_Resize(object sender, EventArgs e)
		{
			fpSpreadTop_Resize(sender, e);
		}

		private void TearsheetHolder_Resize(object sender, EventArgs e)
		{
			// Every branch sets panelLeft.Bounds. A size change there runs panelLeft_Resize, which
			// resizes panelT and panelB and so rezooms both spreads.
			Rectangle clientRectangle = ClientRectangle;
			// Wider than 1418: the page stays 1418 wide and is centred horizontally. An exact 1418
			// or 875 falls through to the last branch, which fills the whole client area.
			if (clientRectangle.Width > 1418 && clientRectangle.Height > 875)
			{
				// For example, a 1618x900 client gives a 1418x899 page at x = 100, y = 1.
				Rectangle bounds = new Rectangle((clientRectangle.Width - 1418) / 2, 1, 1418, clientRectangle.Height - 1);
				panelLeft.Bounds = bounds;
			}
			else if (clientRectangle.Width < 1418 && clientRectangle.Height > 875)
			{
				Rectangle bounds = new Rectangle(0, 1, clientRectangle.Width, clientRectangle.Height - 1);
				panelLeft.Bounds = bounds;
			}
			else if (clientRectangle.Width > 1418 && clientRectangle.Height < 875)
			{
				Rectangle bounds = new Rectangle((clientRectangle.Width - 1418) / 2, 1, 1418, clientRectangle.Height - 1);
				panelLeft.Bounds = bounds;
			}
			else
			{
				panelLeft.Bounds = clientRectangle;
			}
		}
	}
}
