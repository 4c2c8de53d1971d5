/*
 * Shows one row of a caller-supplied grid, fpSpreadForTest, as the first 17 columns turned into
 * rows of a three-column grid, with labels built from the source's two top rows. The caller must
 * set parent, fpSpreadForTest and reqManager before calling Init, which picks the source sheet and
 * does the first fill. Edits made through the dialogs stay in the local grid until Save, or a Yes
 * in CheckModifying, writes them back into the source row through SaveData. hasBeenModifying and
 * the Save tool's enabled state track those pending edits. Query tools send a row's pattern and
 * query through reqManager and put the answer in the third column, which FillData clears each time
 * it runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Controler
{
	/// <summary>
	/// Shows one definition row of the parent's sheet transposed into 17 labelled rows, and edits,
	/// queries and exports it.
	/// </summary>
	public class Tester : System.Windows.Forms.Form
	{
		/// <summary>
		/// Chooses which pattern and query rows RunQuery reads; the values are used only inside
		/// this class.
		/// </summary>
		private enum QueryType
		{
			qtCurrent = 0,
			qtDaily = 1,
			qtWeekly = 2,
			qtMonthly = 3
		}

		private System.Windows.Forms.Button cancelButton;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Source grid owned by the caller; sheet sheetNumber holds one definition per row, and
		/// sheet 0 also supplies the second half of each label.
		/// </summary>
		public FarPoint.Win.Spread.FpSpread fpSpreadForTest;
		private FarPoint.Win.Spread.FpSpread fpSpreadTest;
		private FarPoint.Win.Spread.SheetView fpSpreadTest_Sheet;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager testerUltraToolbarsManager;
		private System.Windows.Forms.Panel Tester_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Tester_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Tester_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Tester_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Tester_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Used by RunQuery to prepare, send and read back a request, so it must be assigned before
		/// any Run tool is clicked.
		/// </summary>
		public KeyStatsCommonRequest reqManager;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox TickerText;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Index of the source row on display; Init overwrites it with the source sheet's active
		/// row.
		/// </summary>
		private int currentRowIndex = 2;
		private int oldFormHeight;
		private System.Windows.Forms.ImageList imageListSmall;
		private int oldSpreadHeight;
		/// <summary>
		/// Set by Init: 0 for original data, 1 for internal data.
		/// </summary>
		private int sheetNumber;
		/// <summary>
		/// True from an accepted edit dialog until Save or CheckModifying clears it.
		/// </summary>
		private bool hasBeenModifying = false;
		/// <summary>
		/// Supplies currentTypeOfData and dataSetExport, and receives its own hasBeenModifying flag
		/// whenever edits are written back.
		/// </summary>
		public Controler parent;

		public Tester()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType6 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType7 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType8 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType9 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType10 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType11 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType12 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType13 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType14 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType15 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType16 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.Spread.CellType.TextCellType textCellType17 = new FarPoint.Win.Spread.CellType.TextCellType();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarTester");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Current");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Daily");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Weekly");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Monthly");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Validate Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To Peer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To Price");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To KeyStats");
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Previous");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Next");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Current");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Daily");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Weekly");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Run Hist. Monthly");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Validate Data");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To Peer");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To Price");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Add To KeyStats");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("View");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Peer");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Price");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Key Stats");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Peer");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Price");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Key Stats");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Tester));
			this.cancelButton = new System.Windows.Forms.Button();
			this.fpSpreadTest = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadTest_Sheet = new FarPoint.Win.Spread.SheetView();
			this.testerUltraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.imageListSmall = new System.Windows.Forms.ImageList(this.components);
			this.Tester_Fill_Panel = new System.Windows.Forms.Panel();
			this.TickerText = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.label1 = new System.Windows.Forms.Label();
			this._Tester_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Tester_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Tester_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._Tester_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTest)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTest_Sheet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.testerUltraToolbarsManager)).BeginInit();
			this.Tester_Fill_Panel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.BackColor = System.Drawing.SystemColors.Control;
			this.cancelButton.Location = new System.Drawing.Point(944, 462);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(56, 20);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Close";
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// fpSpreadTest
			// 
			this.fpSpreadTest.AccessibleDescription = "";
			this.fpSpreadTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.fpSpreadTest.BackColor = System.Drawing.Color.Navy;
			this.fpSpreadTest.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadTest.Location = new System.Drawing.Point(11, 48);
			this.fpSpreadTest.Name = "fpSpreadTest";
			this.fpSpreadTest.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadTest_Sheet});
			this.fpSpreadTest.Size = new System.Drawing.Size(987, 405);
			this.fpSpreadTest.TabIndex = 5;
			this.fpSpreadTest.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadTest.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadTest_CellDoubleClick);
			this.fpSpreadTest.SetViewportLeftColumn(0, 0, 1);
			this.fpSpreadTest.SetViewportTopRow(0, 0, 1);
			this.fpSpreadTest.SetActiveViewport(0, -1, -1);
			// 
			// fpSpreadTest_Sheet
			// 
			this.fpSpreadTest_Sheet.Reset();
			this.fpSpreadTest_Sheet.SheetName = "Sheet1";
			// Formulas and custom names must be loaded with R1C1 reference style
			this.fpSpreadTest_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadTest_Sheet.ColumnCount = 3;
			this.fpSpreadTest_Sheet.RowCount = 18;
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).BackColor = System.Drawing.Color.Gray;
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).ParseFormatString = "G";
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).Value = "Name";
			this.fpSpreadTest_Sheet.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).BackColor = System.Drawing.Color.Gray;
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).ParseFormatString = "G";
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).Value = "Data";
			this.fpSpreadTest_Sheet.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).BackColor = System.Drawing.Color.Gray;
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).ParseFormatString = "G";
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).Value = "Query result";
			this.fpSpreadTest_Sheet.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(1, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType1.Multiline = true;
			textCellType1.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(1, 1).CellType = textCellType1;
			this.fpSpreadTest_Sheet.Cells.Get(1, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(2, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(2, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(2, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(2, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType2.Multiline = true;
			textCellType2.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(2, 1).CellType = textCellType2;
			this.fpSpreadTest_Sheet.Cells.Get(2, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(2, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(2, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(2, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(3, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType3.Multiline = true;
			textCellType3.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(3, 1).CellType = textCellType3;
			this.fpSpreadTest_Sheet.Cells.Get(3, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(4, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(4, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(4, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(4, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType4.Multiline = true;
			textCellType4.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(4, 1).CellType = textCellType4;
			this.fpSpreadTest_Sheet.Cells.Get(4, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(4, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(4, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(5, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(5, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(5, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(5, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType5.Multiline = true;
			textCellType5.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(5, 1).CellType = textCellType5;
			this.fpSpreadTest_Sheet.Cells.Get(5, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(5, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(5, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(6, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(6, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(6, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(6, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType6.Multiline = true;
			textCellType6.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(6, 1).CellType = textCellType6;
			this.fpSpreadTest_Sheet.Cells.Get(6, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(6, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(6, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(7, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(7, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(7, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(7, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType7.Multiline = true;
			textCellType7.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(7, 1).CellType = textCellType7;
			this.fpSpreadTest_Sheet.Cells.Get(7, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(7, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(7, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(8, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(8, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(8, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(8, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType8.Multiline = true;
			textCellType8.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(8, 1).CellType = textCellType8;
			this.fpSpreadTest_Sheet.Cells.Get(8, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(8, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(8, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(9, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(9, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(9, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(9, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType9.Multiline = true;
			textCellType9.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(9, 1).CellType = textCellType9;
			this.fpSpreadTest_Sheet.Cells.Get(9, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(9, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(10, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(10, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(10, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(10, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType10.Multiline = true;
			textCellType10.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(10, 1).CellType = textCellType10;
			this.fpSpreadTest_Sheet.Cells.Get(10, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(10, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(10, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(10, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(11, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(11, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(11, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(11, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType11.Multiline = true;
			textCellType11.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(11, 1).CellType = textCellType11;
			this.fpSpreadTest_Sheet.Cells.Get(11, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(11, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(11, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(11, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(11, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(12, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(12, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(12, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(12, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType12.Multiline = true;
			textCellType12.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(12, 1).CellType = textCellType12;
			this.fpSpreadTest_Sheet.Cells.Get(12, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(12, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(12, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(12, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(12, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(13, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(13, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(13, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(13, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType13.Multiline = true;
			textCellType13.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(13, 1).CellType = textCellType13;
			this.fpSpreadTest_Sheet.Cells.Get(13, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(13, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(13, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(13, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(13, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(14, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(14, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(14, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(14, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType14.Multiline = true;
			textCellType14.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(14, 1).CellType = textCellType14;
			this.fpSpreadTest_Sheet.Cells.Get(14, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(14, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(14, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(14, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(14, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(15, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(15, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(15, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(15, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType15.Multiline = true;
			textCellType15.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(15, 1).CellType = textCellType15;
			this.fpSpreadTest_Sheet.Cells.Get(15, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(15, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(15, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(15, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(15, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(16, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(16, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(16, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(16, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType16.Multiline = true;
			textCellType16.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(16, 1).CellType = textCellType16;
			this.fpSpreadTest_Sheet.Cells.Get(16, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(16, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(16, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(16, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(16, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(17, 0).BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.Cells.Get(17, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fpSpreadTest_Sheet.Cells.Get(17, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(17, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			textCellType17.Multiline = true;
			textCellType17.WordWrap = true;
			this.fpSpreadTest_Sheet.Cells.Get(17, 1).CellType = textCellType17;
			this.fpSpreadTest_Sheet.Cells.Get(17, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.fpSpreadTest_Sheet.Cells.Get(17, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(17, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.Cells.Get(17, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadTest_Sheet.Cells.Get(17, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadTest_Sheet.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.fpSpreadTest_Sheet.ColumnHeader.DefaultStyle.Locked = false;
			this.fpSpreadTest_Sheet.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadTest_Sheet.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadTest_Sheet.Columns.Get(0).Width = 136F;
			this.fpSpreadTest_Sheet.Columns.Get(1).Width = 680F;
			this.fpSpreadTest_Sheet.Columns.Get(2).Width = 163F;
			this.fpSpreadTest_Sheet.FrozenColumnCount = 1;
			this.fpSpreadTest_Sheet.FrozenRowCount = 1;
			this.fpSpreadTest_Sheet.GrayAreaBackColor = System.Drawing.SystemColors.ControlLightLight;
			this.fpSpreadTest_Sheet.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadTest_Sheet.RowHeader.Visible = false;
			this.fpSpreadTest_Sheet.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// testerUltraToolbarsManager
			// 
			this.testerUltraToolbarsManager.DesignerFlags = 1;
			this.testerUltraToolbarsManager.DockWithinContainer = this;
			this.testerUltraToolbarsManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.testerUltraToolbarsManager.ImageListSmall = this.imageListSmall;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            popupMenuTool2});
			ultraToolbar1.Text = "UltraToolbarTester";
			this.testerUltraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance2.Image = 0;
			buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			buttonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool13.SharedPropsInternal.ToolTipText = "Previous";
			appearance3.Image = 1;
			buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			buttonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool14.SharedPropsInternal.ToolTipText = "Next";
			appearance4.Image = 3;
			buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool15.SharedPropsInternal.Caption = "Current";
			buttonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool15.SharedPropsInternal.ToolTipText = "Run Current";
			appearance5.Image = 4;
			buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			buttonTool16.SharedPropsInternal.Caption = "Daily";
			buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool16.SharedPropsInternal.ToolTipText = "Run Hist. Daily";
			appearance6.Image = 5;
			buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			buttonTool17.SharedPropsInternal.Caption = "Weekly";
			buttonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool17.SharedPropsInternal.ToolTipText = "Run Hist. Weekly";
			appearance7.Image = 5;
			buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			buttonTool18.SharedPropsInternal.Caption = "Monthly";
			buttonTool18.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool18.SharedPropsInternal.ToolTipText = "Run Hist. Monthly";
			appearance8.Image = 7;
			buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			buttonTool19.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool19.SharedPropsInternal.Enabled = false;
			buttonTool19.SharedPropsInternal.ToolTipText = "Save";
			appearance9.Image = 8;
			buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			buttonTool20.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool20.SharedPropsInternal.ToolTipText = "Validate Data";
			appearance10.Image = 6;
			buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			buttonTool21.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool21.SharedPropsInternal.ToolTipText = "Edit";
			appearance11.Image = 9;
			buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			buttonTool22.SharedPropsInternal.Caption = "To Peer";
			buttonTool22.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool22.SharedPropsInternal.ToolTipText = "Add To Peer Analysis";
			appearance12.Image = 10;
			buttonTool23.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			buttonTool23.SharedPropsInternal.Caption = "To Price";
			buttonTool23.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool23.SharedPropsInternal.ToolTipText = "Add To Price Actions";
			appearance13.Image = 11;
			buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonTool24.SharedPropsInternal.Caption = "To KeyStats";
			buttonTool24.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool24.SharedPropsInternal.ToolTipText = "Add To Key Stats";
			appearance14.Image = 12;
			popupMenuTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
			popupMenuTool5.SharedPropsInternal.Caption = "View";
			popupMenuTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance15.Image = 14;
			buttonTool25.InstanceProps.AppearancesSmall.Appearance = appearance15;
			buttonTool25.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool25,
            buttonTool26,
            buttonTool27});
			buttonTool28.SharedPropsInternal.Caption = "Peer";
			buttonTool28.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance16.Image = 13;
			buttonTool29.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
			buttonTool29.SharedPropsInternal.Caption = "Price";
			buttonTool29.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance17.Image = 15;
			buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance17;
			buttonTool30.SharedPropsInternal.Caption = "Key Stats";
			buttonTool30.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			this.testerUltraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22,
            buttonTool23,
            buttonTool24,
            popupMenuTool5,
            buttonTool28,
            buttonTool29,
            buttonTool30});
			this.testerUltraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.testerUltraToolbarsManager_ToolClick);
			// 
			// imageListSmall
			// 
			this.imageListSmall.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListSmall.ImageStream")));
			this.imageListSmall.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListSmall.Images.SetKeyName(0, "");
			this.imageListSmall.Images.SetKeyName(1, "");
			this.imageListSmall.Images.SetKeyName(2, "");
			this.imageListSmall.Images.SetKeyName(3, "");
			this.imageListSmall.Images.SetKeyName(4, "");
			this.imageListSmall.Images.SetKeyName(5, "");
			this.imageListSmall.Images.SetKeyName(6, "");
			this.imageListSmall.Images.SetKeyName(7, "");
			this.imageListSmall.Images.SetKeyName(8, "");
			this.imageListSmall.Images.SetKeyName(9, "");
			this.imageListSmall.Images.SetKeyName(10, "");
			this.imageListSmall.Images.SetKeyName(11, "");
			this.imageListSmall.Images.SetKeyName(12, "");
			this.imageListSmall.Images.SetKeyName(13, "");
			this.imageListSmall.Images.SetKeyName(14, "");
			this.imageListSmall.Images.SetKeyName(15, "");
			// 
			// Tester_Fill_Panel
			// 
			this.Tester_Fill_Panel.BackColor = System.Drawing.Color.LightSteelBlue;
			this.Tester_Fill_Panel.Controls.Add(this.TickerText);
			this.Tester_Fill_Panel.Controls.Add(this.label1);
			this.Tester_Fill_Panel.Controls.Add(this.fpSpreadTest);
			this.Tester_Fill_Panel.Controls.Add(this.cancelButton);
			this.Tester_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.Tester_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Tester_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.Tester_Fill_Panel.Name = "Tester_Fill_Panel";
			this.Tester_Fill_Panel.Size = new System.Drawing.Size(1008, 491);
			this.Tester_Fill_Panel.TabIndex = 0;
			// 
			// TickerText
			// 
			this.TickerText.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TickerText.Location = new System.Drawing.Point(64, 16);
			this.TickerText.Name = "TickerText";
			this.TickerText.Size = new System.Drawing.Size(100, 20);
			this.TickerText.TabIndex = 14;
			this.TickerText.Text = "MRK";
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.label1.Location = new System.Drawing.Point(16, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 15);
			this.label1.TabIndex = 13;
			this.label1.Text = "Ticker:";
			// 
			// _Tester_Toolbars_Dock_Area_Left
			// 
			this._Tester_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Tester_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._Tester_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._Tester_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Tester_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._Tester_Toolbars_Dock_Area_Left.Name = "_Tester_Toolbars_Dock_Area_Left";
			this._Tester_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 491);
			this._Tester_Toolbars_Dock_Area_Left.ToolbarsManager = this.testerUltraToolbarsManager;
			// 
			// _Tester_Toolbars_Dock_Area_Right
			// 
			this._Tester_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Tester_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._Tester_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._Tester_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Tester_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1008, 27);
			this._Tester_Toolbars_Dock_Area_Right.Name = "_Tester_Toolbars_Dock_Area_Right";
			this._Tester_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 491);
			this._Tester_Toolbars_Dock_Area_Right.ToolbarsManager = this.testerUltraToolbarsManager;
			// 
			// _Tester_Toolbars_Dock_Area_Top
			// 
			this._Tester_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Tester_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._Tester_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._Tester_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Tester_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._Tester_Toolbars_Dock_Area_Top.Name = "_Tester_Toolbars_Dock_Area_Top";
			this._Tester_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1008, 27);
			this._Tester_Toolbars_Dock_Area_Top.ToolbarsManager = this.testerUltraToolbarsManager;
			// 
			// _Tester_Toolbars_Dock_Area_Bottom
			// 
			this._Tester_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._Tester_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._Tester_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._Tester_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._Tester_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 518);
			this._Tester_Toolbars_Dock_Area_Bottom.Name = "_Tester_Toolbars_Dock_Area_Bottom";
			this._Tester_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1008, 0);
			this._Tester_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.testerUltraToolbarsManager;
			// 
			// Tester
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1008, 518);
			this.Controls.Add(this.Tester_Fill_Panel);
			this.Controls.Add(this._Tester_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._Tester_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._Tester_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._Tester_Toolbars_Dock_Area_Top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Tester";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Tester";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Tester_Closing);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTest)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadTest_Sheet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.testerUltraToolbarsManager)).EndInit();
			this.Tester_Fill_Panel.ResumeLayout(false);
			this.Tester_Fill_Panel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		public void Init()
		{
			// Any other data type leaves sheetNumber at 0.
			switch (parent.currentTypeOfData)
			{
				case Controler.typeOfData.tdOriginal:
					sheetNumber = 0;
					break;
				case Controler.typeOfData.tdInternal:
					sheetNumber = 1;
					break;
			}

			int col = 0;
			int row = 0;
			string label = null;

			// This loop runs once, with col 0, so labels always come from source row 0 and row 1.
			for (col = 0; col < 1; col ++)
			{
				for (row = 0; row < 18-1; row ++)
				{
					// Source columns become rows here: each label joins the text of column "row"
					// in row 0 of the chosen sheet and in row 1 of sheet 0.
					label = string.Format("{0} {1}",fpSpreadForTest.Sheets[sheetNumber].GetText(col,row),
						fpSpreadForTest.Sheets[0].GetText(col+1,row));

					// Label row n+1 holds source column n, so the grid's 17 data rows match source
					// columns 0 to 16.
					fpSpreadTest.Sheets[0].Cells[row+1,0].Value = label;
				}
			}

			// Nothing here raises this to 2. If the source's active row is 0 or 1, the label rows
			// themselves are shown as data.
			currentRowIndex = fpSpreadForTest.Sheets[sheetNumber].ActiveRowIndex;
			oldFormHeight = this.Height;
			oldSpreadHeight = fpSpreadTest.Height;
			FillData();

			// The test sheet stays read-only, so cells change only through the edit dialogs.
			fpSpreadTest.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
		}
		/// <summary>
		/// Copies source row currentRowIndex into the Data column and highlights that row in the
		/// source grid. Every tool that moves between rows calls this after changing
		/// currentRowIndex.
		/// </summary>
		private void FillData()
		{
			string cellText = null;
			int row = 0;
			int colWidth = (int)fpSpreadTest.Sheets[0].Columns[1].Width;
			// The header row's height serves as the height of one text line in the resizing below.
			int rowHeight = (int)fpSpreadTest.Sheets[0].Rows[0].Height;

			fpSpreadForTest.Sheets[sheetNumber].ActiveRowIndex = currentRowIndex;
			// Selects the shown row from column 1 onward, across as many columns as sheet 0 has.
			fpSpreadForTest.Sheets[sheetNumber].AddSelection(currentRowIndex,1,1,fpSpreadForTest.Sheets[0].ColumnCount);

			for (row = 0; row < 17; row ++)
			{
				// Test row r+1 always maps to column r of the current source row; SaveData writes
				// back through the same mapping.
				cellText = string.Format("{0}",fpSpreadForTest.Sheets[sheetNumber].GetText(currentRowIndex,row));

				// Only test rows 16 and 17 grow with their text. Their heights are set again on
				// every fill, so they also shrink for a shorter row.
				if (row == 15 || row == 16)
				{
					int lineCount = 1; 
					int fontSize = (int)fpSpreadTest.Sheets[0].Cells[row+1,1].Font.Size;

					int textRowHeight = rowHeight;

					// Lines needed = characters / (column width / integer point size) + 1.
					// Example: width 680, size 8.25 gives 8, so 85 characters per line; 200
					// characters give 200 / 85 + 1 = 3 lines, three times the header row height.
					lineCount = (cellText.Length / (colWidth / fontSize)) + 1;
					textRowHeight = textRowHeight * lineCount;

					fpSpreadTest.Sheets[0].Rows[row+1].Height = textRowHeight;
				}

				fpSpreadTest.Sheets[0].Cells[row+1,1].Value = cellText;
				// Query results belong to the previously shown row, so they are cleared on every
				// fill.
				fpSpreadTest.Sheets[0].Cells[row+1,2].Value = string.Empty;
			}
		}
		/// <summary>
		/// Writes Data-column rows 1 to 17 back into columns 0 to 16 of the current source row, the
		/// reverse of FillData's mapping. Both callers switch the source sheet to Normal around
		/// this call.
		/// </summary>
		private void SaveData()
		{
			string cellText = null;
			int row = 0;

			for (row = 0; row < 17; row ++)
			{
				cellText = fpSpreadTest.Sheets[0].GetText(row+1,1);
				fpSpreadForTest.Sheets[sheetNumber].Cells[currentRowIndex,row].Value = cellText;
			}
		}

		/// <summary>
		/// Dispatches toolbar clicks by tool key. The Previous and Next keys are shared between
		/// toolbar buttons that carry the same keys.
		/// </summary>
		private void testerUltraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch(e.Tool.Key)
			{
				case "Previous":
					// Pending edits are offered for saving before the index moves, so SaveData
					// writes them to the row they were made on.
					CheckModifying();
					// Rows 0 and 1 of the source sheet supply the labels, so paging stops at row
					// 2.
					if (currentRowIndex > 2)
						currentRowIndex = currentRowIndex - 1;
					FillData();
					break;
				case "Next":
					CheckModifying();
					// No upper bound is checked here.
					currentRowIndex = currentRowIndex + 1;
					FillData();
					break;
				case "Run Current":
					RunQuery(QueryType.qtCurrent,parent.currentTypeOfData);
					break;
				case "Run Hist. Daily":
					RunQuery(QueryType.qtDaily,parent.currentTypeOfData);
					break;
				case "Run Hist. Weekly":
					RunQuery(QueryType.qtWeekly,parent.currentTypeOfData);
					break;
				case "Run Hist. Monthly":
					RunQuery(QueryType.qtMonthly,parent.currentTypeOfData);
					break;
				// Writes pending edits back without asking, unlike CheckModifying.
				case "Save":
					// The source sheet is always left ReadOnly afterwards, whatever mode it had
					// before.
					fpSpreadForTest.Sheets[sheetNumber].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
					SaveData();
					fpSpreadForTest.Sheets[sheetNumber].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
					hasBeenModifying = false;

					testerUltraToolbarsManager.Toolbars["UltraToolbarTester"].Tools["Save"].SharedProps.Enabled =
						false;

					// Tells the parent that its source sheet has been changed.
					parent.hasBeenModifying = true;
					break;
				case "Edit":
					// Edits apply only to the Data column; rows 11 and 13 to 15 open the formula
					// editor, other rows the description editor, and header row 0 neither.
					if (fpSpreadTest.ActiveSheet.ActiveColumnIndex == 1)
					{
						switch(fpSpreadTest.ActiveSheet.ActiveRowIndex)
						{
							case 11:
								EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
								break;
							case 13:
								EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
								break;
							case 14:
								EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
								break;
							case 15:
								EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
								break;
							default:
								if (fpSpreadTest.ActiveSheet.ActiveRowIndex > 0)
									EditDescription(fpSpreadTest.ActiveSheet.ActiveRowIndex);
								break;
						}
					}
					break;
				case "Add To Peer":
					AddToPeer();
					break;
				case "Add To Price":
					break;
				case "Add To KeyStats":
					break;
				// Fills an ExportToPeer dialog from every row the Peer export table holds, which
				// AddToPeer builds up.
				case "Peer":
					this.Cursor = Cursors.WaitCursor;
					ExportToPeer expPeer = new ExportToPeer();
					DataTable allPeerFormulas = parent.dataSetExport.Tables["Peer"];
					// All rows, sorted by Group; each column is cast to string, so every row must
					// hold strings in all seven columns, as AddToPeer writes them.
					DataRow[] allPeerFormulasDr = allPeerFormulas.Select("","Group ASC");

					for (int n = 0; n < allPeerFormulasDr.Length; n ++)
					{
						expPeer.AddLine((string)allPeerFormulasDr[n]["Group"],
										(string)allPeerFormulasDr[n]["RatoID"],
										(string)allPeerFormulasDr[n]["RatioName"],
										(string)allPeerFormulasDr[n]["CurrentDB"],
										(string)allPeerFormulasDr[n]["CurrentData"],
										(string)allPeerFormulasDr[n]["HistoricDB"],
										(string)allPeerFormulasDr[n]["HistoricData"]);
					}
					// The wait cursor is reset before the modal dialog opens.
					this.Cursor = Cursors.Default;
					expPeer.ShowDialog();
					break;
				case "Price":
					break;
				case "Key Stats":
					break;
			}
		}

		/// <summary>
		/// Opens EditFormulas with the cell text and the row's label. On OK it writes the text
		/// back, marks the row modified and enables Save. On cancel nothing changes.
		/// </summary>
		private void EditCalculationFormula(int rowIndex)
		{
				string formula = fpSpreadTest.Sheets[0].GetText(rowIndex,1);
				string name = fpSpreadTest.Sheets[0].GetText(rowIndex,0);

				EditFormulas eForm = new EditFormulas();
				eForm.formulaTextBox.Text = formula;
				eForm.groupBox1.Text = name;

				if (eForm.ShowDialog() == DialogResult.OK)
				{
					// The grid is read-only from Init on, so it is switched to Normal just for
					// this write.
					fpSpreadTest.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
					fpSpreadTest.Sheets[0].Cells[rowIndex,1].Value = eForm.formulaTextBox.Text;
					fpSpreadTest.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
					hasBeenModifying = true;

					testerUltraToolbarsManager.Toolbars["UltraToolbarTester"].Tools["Save"].SharedProps.Enabled =
						true;
				}
		}

		/// <summary>
		/// Same flow as EditCalculationFormula, using the plain description dialog.
		/// </summary>
		private void EditDescription(int rowIndex)
		{
			string description = fpSpreadTest.Sheets[0].GetText(rowIndex,1);
			string name = fpSpreadTest.Sheets[0].GetText(rowIndex,0);

			EditDescription eForm = new EditDescription();
			eForm.descriptionTextBox.Text = description;
			eForm.groupBox1.Text = name;

			if (eForm.ShowDialog() == DialogResult.OK)
			{
				fpSpreadTest.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
				fpSpreadTest.Sheets[0].Cells[rowIndex,1].Value = eForm.descriptionTextBox.Text;
				fpSpreadTest.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
				hasBeenModifying = true;

				testerUltraToolbarsManager.Toolbars["UltraToolbarTester"].Tools["Save"].SharedProps.Enabled =
					true;
			}
		}


		/// <summary>
		/// Sends the pattern and query of the shown definition for the ticker in TickerText, then
		/// puts the first "Validate" answer in the result column of the query row.
		/// </summary>
		private void RunQuery(QueryType qType, Controler.typeOfData type)
		{
			int rowQuery = 0;
			int rowPattern = 0;
			bool isCurrentRun = false;

			// Row layout per data type: original data keeps the current pattern in row 10 and its
			// query in 11, and the historic pattern in 12 with daily, weekly and monthly queries
			// in 13 to 15; internal data keeps one pattern in row 2, the current query in 3 and a
			// single historic query in 4.
			switch (type)
			{
				// Any data type not handled here leaves both rows at 0, so the header texts are
				// sent.
				case Controler.typeOfData.tdOriginal:
					switch(qType)
					{
						case QueryType.qtCurrent:
							rowPattern = 10;
							rowQuery = 11;
							break;
						case QueryType.qtDaily:
							rowPattern = 12;
							rowQuery = 13;
							break;
						case QueryType.qtWeekly:
							rowPattern = 12;
							rowQuery = 14;
							break;
						case QueryType.qtMonthly:
							rowPattern = 12;
							rowQuery = 15;
							break;
					}
					break;
				// For internal data, daily, weekly and monthly all use the same rows; only the
				// current run differs.
				case Controler.typeOfData.tdInternal:
					switch(qType)
					{
						case QueryType.qtCurrent:
							isCurrentRun = true;
							rowPattern = 2;
							rowQuery = 3;
							break;
						case QueryType.qtDaily:
							rowPattern = 2;
							rowQuery = 4;
							break;
						case QueryType.qtWeekly:
							rowPattern = 2;
							rowQuery = 4;
							break;
						case QueryType.qtMonthly:
							rowPattern = 2;
							rowQuery = 4;
							break;
					}
					break;
			}

			string strQuery = null;
			string ratioID = null;
			string patern = null;
			DataRow[] response = null;

			// Spaces are stripped so the same ratio ID is sent with the request and used as the
			// lookup key for the response.
			ratioID = fpSpreadTest.Sheets[0].GetText(8,1);
			ratioID = ratioID.Replace(" ","");
			patern = fpSpreadTest.Sheets[0].GetText(rowPattern,1);
			strQuery = fpSpreadTest.Sheets[0].GetText(rowQuery,1);
			strQuery = strQuery.Replace(" ","");

			// A current run passes the query in place of the "0" argument and leaves the third
			// argument empty.
			if (isCurrentRun == false)
				reqManager.PreparePaternRequest(patern,"0",strQuery,
									"#1",TickerText.Text,"V","",ratioID);
			else
				reqManager.PreparePaternRequest(patern,strQuery,"",
									"#1",TickerText.Text,"V","",ratioID);

			// Sends the prepared request, tagged "ControlerTester", for the ticker in the box.
			reqManager.RequestToWebServerNoCach(TickerText.Text,"","","ControlerTester");

			// Looks up the answer by the same space-stripped ratio ID that went into the request.
			// Only the first matching row's "value" is shown.
			response = reqManager.GetResponseByKey("Validate",ratioID,null,null,null);

			// With no response row, the result cell keeps whatever it held before.
			if (response.Length != 0)
			{
				fpSpreadTest.Sheets[0].Cells[rowQuery,2].Value = (string)response[0]["value"];
			}
		}
		/// <summary>
		/// Prompts about pending edits and then closes. Tester_Closing runs CheckModifying again,
		/// but by then the flag is clear, so no second prompt appears.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			CheckModifying();
			this.Close();
		}
		/// <summary>
		/// Works like the Edit tool, but it branches on the clicked row while passing the active
		/// row index to the dialog.
		/// </summary>
		private void fpSpreadTest_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Column == 1)
			{
				switch(e.Row)
				{
					case 11:
						EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
						break;
					case 13:
						EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
						break;
					case 14:
						EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
						break;
					case 15:
						EditCalculationFormula(fpSpreadTest.ActiveSheet.ActiveRowIndex);
						break;
					default:
						if (fpSpreadTest.ActiveSheet.ActiveRowIndex > 0)
							EditDescription(fpSpreadTest.ActiveSheet.ActiveRowIndex);
						break;
				}
			}
		}

		/// <summary>
		/// With pending edits, asks Yes/No. Yes writes the grid back to the source row and flags
		/// the parent as changed.
		/// </summary>
		private void CheckModifying()
		{
			if (hasBeenModifying == true)
			{
				DialogResult resDialog = MessageBox.Show("Do you want to save the changes?","",MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
				if (resDialog == DialogResult.Yes)
				{
					fpSpreadForTest.Sheets[sheetNumber].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
					SaveData();
					fpSpreadForTest.Sheets[sheetNumber].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

					parent.hasBeenModifying = true;
				}
			}
			// The flag is cleared and Save disabled even when the user answers No, so unsaved
			// edits are dropped from tracking and lost at the next fill.
			hasBeenModifying = false;

			testerUltraToolbarsManager.Toolbars["UltraToolbarTester"].Tools["Save"].SharedProps.Enabled =
				false;
		}

		/// <summary>
		/// Covers closing from the window frame, so pending edits are offered for saving on every
		/// way out.
		/// </summary>
		private void Tester_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			CheckModifying();
		}
		/// <summary>
		/// Appends one Peer row per ID listed in Data row 1. All rows added in one call share the
		/// name, database and data texts from rows 8, 10, 11, 12 and 14.
		/// </summary>
		private void AddToPeer()
		{
			// The Peer table must already exist in parent.dataSetExport with the seven columns
			// written below.
			DataTable allPeerFormulas = parent.dataSetExport.Tables["Peer"];
			DataRow newRow = null;

			string stringIDs = fpSpreadTest.Sheets[0].GetText(1,1);
			// Row 1 holds a comma-separated ID list; "A12, B7" adds two rows, with groups "A" and
			// "B". Blank entries are skipped; repeated IDs add repeated rows.
			string[] ids = stringIDs.Split(new char[] {(',')});

			for (int n = 0; n < ids.Length; n ++)
			{
				if (ids[n].Trim().Length != 0)
				{
					newRow = allPeerFormulas.NewRow();
					// The group is the first character of the trimmed ID.
					newRow["Group"] = ids[n].Trim().Substring(0,1);
					newRow["RatoID"] = ids[n].Trim();
					newRow["RatioName"] = fpSpreadTest.Sheets[0].GetText(8,1);
					newRow["CurrentDB"] = fpSpreadTest.Sheets[0].GetText(10,1);
					newRow["CurrentData"] = fpSpreadTest.Sheets[0].GetText(11,1);
					newRow["HistoricDB"] = fpSpreadTest.Sheets[0].GetText(12,1);
					newRow["HistoricData"] = fpSpreadTest.Sheets[0].GetText(14,1);

					allPeerFormulas.Rows.Add(newRow);
				}
			}
		}
	}
}
