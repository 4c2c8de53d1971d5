/*
 * A WinForms control showing a one-row, three-column spread: cell (0,0) holds the report title,
 * column 1 is a narrow spacer, and cell (0,2) shows today's date. StartEdit unlocks the title
 * cell, grows the grandparent container by 30 pixels and shows a toolbar whose Font button opens a
 * font dialog. EndEdit locks the cell again, restores the height and raises headerChanged if the
 * text differs from the text captured at StartEdit. CreateDescriptionOfCurrentViewState writes the
 * title text, font and colour as an OutRequest XML fragment, and
 * RestoreCurrentViewStateFromDescription reads the same element names back. The editTime flag
 * links editing and resizing: while it is set, size changes are not reported.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Dynamic;
using System.Globalization;

using Infragistics.Win.UltraWinToolbars;


using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using ZBaseWrapper;

namespace DorteRo.ReportsElements.Header
{
	/// <summary>
	/// Uses the action, context and whoI members of BaseHolderControl, and begins and ends
	/// initialisation of dataSetLayout, SplitersPosition and dataTablePresentation alongside its
	/// own components.
	/// </summary>
	public class Header : DorteRo.BaseControls.BaseHolderControl
	{

		#region  Fields

		/// <summary>
		/// Owns imageListHelper and ToolbarsManager, so Dispose releases both through this
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Light grey, auto-scrolling panel that fills BaseHolderControl_Fill_Panel and hosts
		/// panelLeft.
		/// </summary>
		private System.Windows.Forms.Panel panelPad;
		#endregion

		/// <summary>
		/// SetThemesAndColorPalette must run after InitializeComponent because it reads the
		/// spread's cells and the toolbar's tools. InitState is called with null and does nothing
		/// here.
		/// </summary>
		public Header()
		{
			InitializeComponent();
			InitState(null);
			SetThemesAndColorPalette();
		}
		/// <summary>
		/// Supplies image 0, which the Font button shows in place of its caption.
		/// </summary>
		private System.Windows.Forms.ImageList imageListHelper;
		/// <summary>
		/// Its Resize handler sizes the title column and the row height, and can raise sizeChanged.
		/// </summary>
		private System.Windows.Forms.Panel panelLeft;
		/// <summary>
		/// Cell (0,0) holds the title, cell (0,1) is a 4-wide spacer and cell (0,2) holds the date
		/// that DoDisplay writes.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpSpreadPriceHeader;
		private FarPoint.Win.Spread.SheetView fpSpreadPriceHeader_Sheet1;
		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		/// <summary>
		/// Hosts the single "Action" toolbar with its Font button. StartEdit makes it visible and
		/// EndEdit hides it.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        /// <summary>
        /// These are the four dock areas the manager can use. The toolbar may dock only at the top,
        /// which is why only the top area has height (27) in the layout.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		/// <summary>
		/// Reused for every Font click. Colour selection is shown, and only fonts that exist can be
		/// chosen.
		/// </summary>
		private System.Windows.Forms.FontDialog fontDialog;
        #region Dispose

        /// <summary>
        /// Освобождает ресурсы, занятые элементом.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // удаляем ресурсы 
            if (disposing && (!(components == null)))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Declaration of events
        /// <summary>
        /// The argument says which of textChanged, sizeChanged, fontChanged or colorChanged
        /// applies, and its header field points back to this control.
        /// </summary>
        public delegate void HeaderChanged(object sender, CommonReportElementEventArg e);
        /// <summary>
        /// Raised only through DeclareChanges. With no subscribers it stays null and nothing is
        /// sent.
        /// </summary>
        public event HeaderChanged headerChanged;
        #endregion
        /// <summary>
        /// 2 and 3 are the Win32 GetSystemMetrics indices for the vertical scroll bar width and the
        /// horizontal scroll bar height. They are read once, when the control is constructed.
        /// </summary>
        private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
		private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);
        #region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
			FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
			FarPoint.Win.Spread.CellType.TextCellType textCellType3 = new FarPoint.Win.Spread.CellType.TextCellType();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorteRo.ReportsElements.Header.Header));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Action");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			this.panelPad = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.fpSpreadPriceHeader = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadPriceHeader_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
			this.BaseHolderControl_Fill_Panel = new System.Windows.Forms.Panel();
			this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
			this.panelPad.SuspendLayout();
			this.panelLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceHeader)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceHeader_Sheet1)).BeginInit();
			this.BaseHolderControl_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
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
			this.panelPad.Size = new System.Drawing.Size(461, 16);
			this.panelPad.TabIndex = 2;
			// 
			// panelLeft
			// 
			this.panelLeft.AutoScroll = true;
			this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.panelLeft.Controls.Add(this.fpSpreadPriceHeader);
			this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelLeft.Location = new System.Drawing.Point(0, 0);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(461, 16);
			this.panelLeft.TabIndex = 6;
			this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
			// 
			// fpSpreadPriceHeader
			// 
			this.fpSpreadPriceHeader.AccessibleDescription = "fpSpreadPriceHeader, Sheet1, Row 0, Column 0, ";
			this.fpSpreadPriceHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.fpSpreadPriceHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadPriceHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpreadPriceHeader.EditModePermanent = true;
			this.fpSpreadPriceHeader.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceHeader.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadPriceHeader.Name = "fpSpreadPriceHeader";
			this.fpSpreadPriceHeader.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
			this.fpSpreadPriceHeader.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadPriceHeader_Sheet1});
			this.fpSpreadPriceHeader.Size = new System.Drawing.Size(461, 16);
			this.fpSpreadPriceHeader.TabIndex = 0;
			this.fpSpreadPriceHeader.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadPriceHeader.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadPriceHeader_CellClick);
			this.fpSpreadPriceHeader.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadPriceHeader_CellDoubleClick);
			this.fpSpreadPriceHeader.Click += new System.EventHandler(this.fpSpreadPriceHeader_Click);
			// 
			// fpSpreadPriceHeader_Sheet1
			// 
            this.fpSpreadPriceHeader_Sheet1.Reset();
			this.fpSpreadPriceHeader_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadPriceHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadPriceHeader_Sheet1.ColumnCount = 3;
            this.fpSpreadPriceHeader_Sheet1.RowCount = 1;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            textCellType1.MaxLength = 10000;
            textCellType1.Multiline = true;
            textCellType1.ReadOnly = true;
            textCellType1.Static = true;
            textCellType1.WordWrap = true;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).Value = "[ REPORT TITLE ]";
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 0).VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            textCellType2.AcceptsArrowKeys = FarPoint.Win.SuperEdit.AcceptsArrowKeys.Disable;
            textCellType2.ReadOnly = true;
            textCellType2.Static = true;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 1).CellType = textCellType2;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            textCellType3.ReadOnly = true;
            textCellType3.Static = true;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 2).CellType = textCellType3;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 9F);
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadPriceHeader_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadPriceHeader_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Lowered, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadPriceHeader_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadPriceHeader_Sheet1.Columns.Default.CanFocus = true;
			this.fpSpreadPriceHeader_Sheet1.Columns.Default.NoteIndicatorColor = System.Drawing.Color.WhiteSmoke;
			this.fpSpreadPriceHeader_Sheet1.Columns.Get(0).Width = 368F;
			this.fpSpreadPriceHeader_Sheet1.Columns.Get(1).Width = 4F;
			this.fpSpreadPriceHeader_Sheet1.Columns.Get(2).Width = 103F;
			this.fpSpreadPriceHeader_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.WhiteSmoke;
			this.fpSpreadPriceHeader_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
			this.fpSpreadPriceHeader_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadPriceHeader_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadPriceHeader_Sheet1.RowHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpreadPriceHeader_Sheet1.RowHeader.Visible = false;
            this.fpSpreadPriceHeader_Sheet1.Rows.Default.CanFocus = true;
			this.fpSpreadPriceHeader_Sheet1.Rows.Default.NoteIndicatorColor = System.Drawing.Color.WhiteSmoke;
			this.fpSpreadPriceHeader_Sheet1.Rows.Get(0).Height = 19F;
			this.fpSpreadPriceHeader_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadPriceHeader_Sheet1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.fpSpreadPriceHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// imageListHelper
			// 
			this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
			this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListHelper.Images.SetKeyName(0, "absolute-blue.bmp");
			// 
			// BaseHolderControl_Fill_Panel
			// 
			this.BaseHolderControl_Fill_Panel.Controls.Add(this.panelPad);
			this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 27);
			this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
			this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(461, 16);
			this.BaseHolderControl_Fill_Panel.TabIndex = 0;
			// 
			// ToolbarsManager
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.ToolbarsManager.Appearance = appearance1;
			this.ToolbarsManager.DesignerFlags = 1;
			this.ToolbarsManager.DockWithinContainer = this;
			this.ToolbarsManager.ImageListSmall = this.imageListHelper;
			this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ToolbarsManager.ShowFontNamesInFont = false;
			this.ToolbarsManager.ShowFullMenusDelay = 5;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			appearance3.BackColor = System.Drawing.SystemColors.Control;
			appearance3.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			ultraToolbar1.Settings.ToolAppearance = appearance3;
			ultraToolbar1.Text = "Action";
			this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance4.Image = 0;
			buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool2.SharedPropsInternal.Caption = "Font";
			buttonTool2.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool2.SharedPropsInternal.ToolTipText = "Font";
			this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2});
			this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Left
			// 
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 16);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Right
			// 
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(461, 27);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 16);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Top
			// 
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(461, 27);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Bottom
			// 
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 43);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(461, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
			// 
			// fontDialog
			// 
			this.fontDialog.AllowScriptChange = false;
			this.fontDialog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.fontDialog.FontMustExist = true;
			this.fontDialog.ShowColor = true;
			// 
			// Header
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "Header";
            this.Size = new System.Drawing.Size(461, 43);
            this.Enter += new System.EventHandler(this.Header_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceHeader_Sheet1)).EndInit();
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion
		#region colors
		/// <summary>
		/// Paints the gray area, every cell's fore and back colour, each tool's appearance, the
		/// toolbar manager and panelLeft. Because it sets the ForeColor of every cell, including
		/// the title, any title colour applied earlier by the font dialog or by a restore is
		/// replaced.
		/// </summary>
		public override void SetThemesAndColorPalette( )
		{
            // The general palette is the default. It is swapped for the report palette below when
            // whoI is partOfReport.
            Color backColor = CommonFunctions.commonPalete.backColor;
			Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
			// Inside a report the report palette replaces the general one.
			if ( whoI == whoIam.partOfReport )
			{
				backColor = CommonFunctions.commonReportPalete.backColor;
				spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}//if ( whoI == whoIam.partOfReport )...

			int i = 0, j = 0, k = 0;
			fpSpreadPriceHeader.Sheets[0].GrayAreaBackColor = backColor;
			for ( i=0; i<fpSpreadPriceHeader.Sheets[0].RowCount; i++ )
				for ( j=0; j<fpSpreadPriceHeader.Sheets[0].ColumnCount; j++ )
				{
					// With the single-row sheet, every cell takes the labels colour. The body
					// colour applies only to rows after the first, outside column 1.
					if ( i == 0 || j == 1 )
					{
						fpSpreadPriceHeader.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
					}
					else
					{
						fpSpreadPriceHeader.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
					}
					fpSpreadPriceHeader.Sheets[0].Cells[i, j].BackColor = backColor;
				}

			// Each tool gets the same background in its enabled and disabled states, so a disabled
			// button does not stand out.
			for ( k=0; k<ToolbarsManager.Tools.Count; k++ )
			{
				ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
				ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				// Instance appearances exist only for tools placed on a toolbar. Shared ones
				// always exist.
				if ( ToolbarsManager.Tools[k].InstanceProps != null )
				{
					ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
					ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				}
			}
			// The manager and panelLeft are set last, so the toolbar strip and the area around the
			// spread match the cells.
			ToolbarsManager.Appearance.BackColor = backColor;
			panelLeft.BackColor = backColor;
		}

		public override void ExportDataToExcel( System.IO.StreamWriter exportWriterCollector )
		{
			// With no shared writer, the data goes to its own CSV file, which is then opened.
			// Otherwise it is appended to the caller's writer.
			if ( exportWriterCollector == null )
			{
				// The name joins the init key, ticker, compare code and compare ticker with "_"
				// and ends in Ticks. The Temp folder under userRootDir must already exist, because
				// StreamWriter does not create directories.
				string resultPath = ConstantsHolder.userRootDir + "\\Temp\\exportDataToExcel_" +
					action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" +
					context.compareTicker + "_" + System.DateTime.Now.Ticks.ToString() + ".csv";
				// ASCIIEncoding writes any non-ASCII character as '?'.
				System.Text.Encoding encoding = new System.Text.ASCIIEncoding();
				System.Text.StringBuilder resultStr = new System.Text.StringBuilder();
				// Spaces are removed from the file name. Ticks keep each file name distinct.
				resultPath = System.IO.Path.Combine( System.IO.Path.GetDirectoryName( resultPath ), System.IO.Path.GetFileName( resultPath ).Replace( " ", "" ) );
				// The using block closes and flushes the file before it is handed to Excel.
				using( System.IO.StreamWriter exportWriter = new System.IO.StreamWriter( resultPath, true, encoding ) )
				{
					AddDataToExcel( exportWriter );
				}//using ...
				CallExcelWithExportData( resultPath );
			}//if ( exportWriterCollector == null )...
			else
			{
				AddDataToExcel( exportWriterCollector );
			}//else ...
		}

		/// <summary>
		/// Both export branches use this method. It hands the spread to ExportTableDataToExcel with
		/// a null second argument and both flags false.
		/// </summary>
		private void AddDataToExcel( System.IO.StreamWriter exportWriter )
		{
			ExportTableDataToExcel( exportWriter, null, fpSpreadPriceHeader, false, false );
		}
		#endregion

		#region Properties
		/// <summary>
		/// Has an empty body. The constructor calls it with null.
		/// </summary>
		public override void InitState( ActionDescription ad )
		{
		}

		/// <summary>
		/// Setting the title raises no headerChanged event. Only EndEdit reports text changes.
		/// </summary>
		public string HeaderText
		{
			// Returns the cell's displayed Text, while the setter assigns Value. Reading after
			// writing gives the text as the cell formats it.
			get
			{
				return fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Text;
			}
			set
			{
				fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Value = value;

			}
		}
		/// <summary>
		/// Changing the font raises no event. SetThemesAndColorPalette changes only colours, so a
		/// font set here survives it.
		/// </summary>
		public System.Drawing.Font HeaderFont
		{
			get
			{
				return fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Font;
			}
			set
			{
				fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Font = value;

			}
		}
		/// <summary>
		/// Raises no event. A later call to SetThemesAndColorPalette overwrites this colour with
		/// the palette's labels colour.
		/// </summary>
		public System.Drawing.Color HeaderForeColor
		{
			get
			{
				return fpSpreadPriceHeader.Sheets[0].Cells[0, 0].ForeColor;
			}
			set
			{
				fpSpreadPriceHeader.Sheets[0].Cells[0, 0].ForeColor = value;

			}
		}
		#endregion

		#region saving/restoring state
		/// <summary>
		/// Each element is optional. A missing or blank node leaves that setting as it is, and the
		/// style flags matter only when both fontName and fontSize are present.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription( XmlNode description )
		{
			if ( description == null )
				return;
			// The title cell is made writable while the stored values are applied, then set back
			// to ReadOnly and Static at the end.
			string compoundKey = String.Empty;
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).ReadOnly = false;
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).Static = false;
			XmlNode node = null;
			node = description.SelectSingleNode( "OutRequest/value" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
			{
				compoundKey = node.InnerText.Trim();
				// "EMPTY" is the stored marker for a blank title. An empty node leaves the current
				// title unchanged.
				if ( compoundKey == "EMPTY" )
					  compoundKey = string.Empty;
				// Reverses the escaping done in CreateDescriptionOfCurrentViewState. For example,
				// "Q1 ampersand Q2" becomes "Q1 & Q2".
				fpSpreadPriceHeader.Sheets[0].Cells[0,0].Value = compoundKey.Replace( "ampersand", "&" );
			}
			// The flags default to false, so a missing or unparsable flag means that style is off.
			string fontName = null;
			string fontSizeStr = null;
			string fontColorStr = null;
			bool fontBold = false;
			bool fontItalic = false;
			bool fontStrikeOut = false;
			bool fontUnderline = false;
			float fontSize = 0;


			// The name is taken as stored and is passed directly to the Font constructor below.
			node = description.SelectSingleNode( "OutRequest/fontName" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
				fontName = node.InnerText.Trim();

			node = description.SelectSingleNode( "OutRequest/fontSize" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
			{
				fontSizeStr = node.InnerText.Trim();
				// Either "." or "," is read as the decimal separator, so a size saved on any
				// machine loads. An unparsable value or "0" falls back to 8.25.
				Single.TryParse( fontSizeStr.Replace( ',', '.' ), NumberStyles.Float, CultureInfo.InvariantCulture, out fontSize );
				if ( fontSize == 0 )
					fontSize = 8.25F;
			}

			// Boolean.TryParse accepts "True" or "False" in any case, which matches what bool
			// formatting writes in CreateDescriptionOfCurrentViewState. Any other text leaves the
			// flag false.
			node = description.SelectSingleNode( "OutRequest/fontBold" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
				Boolean.TryParse( node.InnerText.Trim(), out fontBold );

			node = description.SelectSingleNode( "OutRequest/fontItalic" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
				Boolean.TryParse( node.InnerText.Trim(), out fontItalic );

			node = description.SelectSingleNode( "OutRequest/fontStrikeout" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
				Boolean.TryParse( node.InnerText.Trim(), out fontStrikeOut );

			node = description.SelectSingleNode( "OutRequest/fontUnderline" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
				Boolean.TryParse( node.InnerText.Trim(), out fontUnderline );

			// The font is rebuilt only when both name and size were stored. Otherwise the cell
			// keeps its current font.
			if ( fontName != null && fontSize != 0 )
			{
				System.Drawing.FontStyle fS = FontStyle.Regular;
				// Bold sets the base style and the other flags are OR'd on. For example, bold plus
				// underline gives Bold | Underline.
				if ( fontBold )
					fS = FontStyle.Bold;
				if ( fontItalic )
					fS = fS | FontStyle.Italic;
				if ( fontStrikeOut )
					fS = fS | FontStyle.Strikeout;
				if ( fontUnderline )
					fS = fS | FontStyle.Underline;

				// A new Font object replaces the cell's font. Size is in points, as the Font
				// constructor's default unit.
				System.Drawing.Font f = new System.Drawing.Font( fontName, fontSize, fS );
				fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font = f;
			}
			node = description.SelectSingleNode( "OutRequest/foreColor" );
			if ( node != null && node.InnerText.Trim() != string.Empty )
			{
				int colorI = 0;
				// The value is the signed ARGB integer from Color.ToArgb. For example, opaque
				// black is stored as -16777216.
				if ( Int32.TryParse( node.InnerText.Trim(), out colorI ) )
					fpSpreadPriceHeader.Sheets[0].Cells[0,0].ForeColor = Color.FromArgb( colorI );
			}
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).ReadOnly = true;
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).Static = true;

		}//RestoreCurrentViewStateFromDescription( XmlNode description )...

		/// <summary>
		/// Builds a single-line fragment with elements in a fixed order: value, fontName, fontSize,
		/// the four style flags, then foreColor. RestoreCurrentViewStateFromDescription looks up
		/// each element by these exact names.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			System.Text.StringBuilder resStr = new System.Text.StringBuilder();
			resStr.Append( "<OutRequest>" );
			// "&" is written as the word "ampersand" so it is not read as XML markup.
			// RestoreCurrentViewStateFromDescription turns it back. Angle brackets are written as
			// XML entities.
			resStr.AppendFormat( "<value>{0}</value>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Text.Replace( "&", "ampersand" ).Replace( "<", "&lt;" ).Replace( ">", "&gt;" ) );
			// The font name is written without escaping, unlike the title text.
			resStr.AppendFormat( "<fontName>{0}</fontName>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Name );
			// Written with "." as the decimal separator, whatever the machine's culture.
			resStr.AppendFormat( "<fontSize>{0}</fontSize>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Size.ToString( CultureInfo.InvariantCulture ) );
			resStr.AppendFormat( "<fontBold>{0}</fontBold>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Bold );
			resStr.AppendFormat( "<fontItalic>{0}</fontItalic>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Italic );
			resStr.AppendFormat( "<fontStrikeout>{0}</fontStrikeout>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Strikeout );
			resStr.AppendFormat( "<fontUnderline>{0}</fontUnderline>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].Font.Underline );
			resStr.AppendFormat( "<foreColor>{0}</foreColor>", fpSpreadPriceHeader.Sheets[0].Cells[0,0].ForeColor.ToArgb() );
			resStr.Append( "</OutRequest>" );
			return resStr.ToString();
		}//CreateDescriptionOfCurrentViewState ...
		#endregion

		#region  editing

		/// <summary>
		/// While true, resizing raises no sizeChanged event, because StartEdit itself grows the
		/// container.
		/// </summary>
		private bool editTime = false;
		/// <summary>
		/// The title as it was when StartEdit ran. EndEdit compares against it.
		/// </summary>
		private string oldText;
		/// <summary>
		/// Holds the grandparent's height from before StartEdit grew it. It is 25 until a StartEdit
		/// runs while the control has a parent.
		/// </summary>
		private int heightSave = 25;

		/// <summary>
		/// Sets editTime first, so any resize caused by the height change below raises no
		/// sizeChanged. It then unlocks the title cell, focuses the spread, grows the container and
		/// shows the toolbar.
		/// </summary>
		public override void StartEdit()
		{
			editTime = true;
			fpSpreadPriceHeader.EditMode = true;
			// Normal mode and the active cell (0,0) let typing go straight into the title. EndEdit
			// sets ReadOnly mode again.
			fpSpreadPriceHeader.Sheets[0].OperationMode = OperationMode.Normal;
			fpSpreadPriceHeader.Sheets[0].SetActiveCell( 0,0 );
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).ReadOnly = false;
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).Static = false;
			fpSpreadPriceHeader.Focus();
			if ( this.Parent != null )
			{
				// A grandparent must exist whenever a parent does. The grandparent grows by 30
				// pixels to make room for the toolbar, and the old height is kept for EndEdit.
				heightSave = this.Parent.Parent.Height;
				this.Parent.Parent.Height += 30;
			}
			// Showing the toolbar makes the Font button available only during editing.
			ToolbarsManager.Visible = true;


			// Captured so EndEdit can tell whether the title really changed.
			oldText = fpSpreadPriceHeader.Sheets[0].Cells[0,0].Text;
		}//StartEdit()...

		/// <summary>
		/// Locks the cell, hides the toolbar and restores the container height before comparing
		/// texts. editTime is cleared only at the end, so the resize from restoring the height is
		/// still not reported.
		/// </summary>
		public override void EndEdit()
		{
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).ReadOnly = true;
			((TextCellType)fpSpreadPriceHeader.Sheets[0].Cells[0,0].CellType).Static = true;
			fpSpreadPriceHeader.EditMode = false;
			ToolbarsManager.Visible = false;	
		
			if ( this.Parent != null )
			{
				// For example, if the grandparent was 40, StartEdit saved 40 and set 70. This line
				// sets it back to 40 and the next line saves 40 again.
				this.Parent.Parent.Height = heightSave;
				heightSave = this.Parent.Parent.Height;
			}
			// The comparison is case-sensitive, so "abc" to "Abc" counts as a change. No event is
			// raised unless StartEdit ran first.
			if ( editTime && string.Compare( oldText, fpSpreadPriceHeader.Sheets[0].Cells[0,0].Text, false ) != 0 )
			{
				CommonReportElementEventArg e = new CommonReportElementEventArg();
				e.header = this;
				e.textChanged = true;
				DeclareChanges( e );
			}

			// Puts the sheet back in the read-only mode that StartEdit switched away from.
			fpSpreadPriceHeader.Sheets[0].OperationMode = OperationMode.ReadOnly;
			editTime = false;

		}//EndEdit()...

		/// <summary>
		/// The single path to headerChanged, used by EndEdit, panelLeft_Resize and the Font tool.
		/// </summary>
		private void DeclareChanges( CommonReportElementEventArg e )
		{
			if ( headerChanged != null )
				headerChanged( this, e );
		}//DeclareChanges()...

		#endregion

		#region Redisplay
		/// <summary>
		/// Stores ad in action, whose initStateKey later names the export file, then refreshes the
		/// date.
		/// </summary>
		public override void Display( ActionDescription ad )
		{
			action = ad;
			DoDisplay();
		}

		/// <summary>
		/// putToHistory is ignored. The only thing refreshed is the date cell.
		/// </summary>
		public override void RefreshByContext( bool putToHistory )
		{
			DoDisplay();
		}
		#endregion

		#region Clipboard Selection
		/// <summary>
		/// Registers this control as the selection holder and initialises it before setting up the
		/// view. The order matters because InitView runs after Init.
		/// </summary>
		public override void InitClipboardSelection( ClipboardSelection clipboardSelection )
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			clipboardSelection.InitView( true, false, false, false, "Table", "", "", "" );
		}//InitClipboardSelection( ClipboardSelection clipboardSelection )...
		#endregion

		#region Printing
		/// <summary>
		/// Prints only the first page of sheet 0, without headers or border.
		/// </summary>
		public override void PrintTo( System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight )
		{
			try
			{
				FarPoint.Win.Spread.PrintInfo pI = new PrintInfo();
				pI.ShowColumnHeaders = false;
				pI.ShowRowHeaders = false;
				pI.ShowBorder = false;
				fpSpreadPriceHeader.SetPrintInfo( pI, 0 );
				// Draws page 1 of sheet 0 into place on the given Graphics. Any exception is
				// swallowed, so a failed print leaves the area blank.
				fpSpreadPriceHeader.OwnerPrintDraw( graphics, place, 0, 1 );
			}
			catch( Exception )
			{
			}
		}//PrintTo( System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight )...

		/// <summary>
		/// Copies the visible panelLeft area, which contains the spread, using its window handle
		/// and current size.
		/// </summary>
		public override void CopyToClipBoard()
		{
			System.IntPtr handle;
			handle = panelLeft.Handle;
			CommonFunctions.CopyToClipboard( handle, panelLeft.Width, panelLeft.Height, true );
		}

		/// <summary>
		/// Only the top-left flag copies anything.
		/// </summary>
		public override void CopyToClipBoard( bool topLeft, bool topRight, bool bottomLeft, bool bottomRight )
		{
			System.IntPtr handle;
			handle = System.IntPtr.Zero;
			// The other three corner flags are ignored, so a call without topLeft copies nothing.
			if ( topLeft )
			{
				handle = panelLeft.Handle;
				CommonFunctions.CopyToClipboard( panelLeft.Handle, panelLeft.Width, panelLeft.Height, true );
			}
		}

		#endregion

		#region DoDisplay
		public override void DoDisplay()
		{
			// Requires the control to sit five parent levels deep. The date uses the current
			// culture's abbreviated month name, e.g. "MMM dd, yyyy".
			int indexView = this.Parent.Parent.Parent.Parent.Parent.Controls.IndexOf( this.Parent.Parent.Parent.Parent ) + 1;
			fpSpreadPriceHeader.Sheets[0].Cells[0, 2].Value = System.DateTime.Now.ToString( "MMM dd, yyyy" );
		}
		#endregion

		private void panelLeft_Resize( object sender, System.EventArgs e )
		{
			// Column 0 takes the width left over. For example, a panel 461 wide minus columns 4 +
			// 103 minus 2 gives 352.
			int dataHeaderWidth = (int)fpSpreadPriceHeader.Sheets[0].Columns[1].Width +
				(int)fpSpreadPriceHeader.Sheets[0].Columns[2].Width;
			// The row height follows the panel minus 3, but only while the panel is taller than 3,
			// so the height never goes to zero or below.
			if ( panelLeft.Height > 3 )
				fpSpreadPriceHeader.Sheets[0].Rows[0].Height = panelLeft.Height - 3;
			fpSpreadPriceHeader.Sheets[0].Columns[0].Width = panelLeft.Width - dataHeaderWidth - 2;
			// Outside editing, every resize, including those from normal layout, raises
			// sizeChanged.
			if ( !editTime )
			{
				CommonReportElementEventArg ee = new CommonReportElementEventArg();
				ee.header = this;
				ee.sizeChanged = true;
				DeclareChanges( ee );
			}
		}

		private void fpSpreadPriceHeader_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			// Only the title cell may enter edit mode. Clicks on the date cells are cancelled.
			if ( e.Column == 0 && e.Row == 0 )
				e.View.EditMode = true;
			else
				e.Cancel = true;		
		}

		/// <summary>
		/// "Font" is the only tool key handled. Any other key does nothing.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick( object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e )
		{
			string key = e.Tool.Key;
			if ( key == "Font" )
			{
				// The dialog opens on the title's current font and colour. On OK, both change
				// flags are raised even if only one changed.
				fontDialog.Font = fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Font;
				fontDialog.Color = fpSpreadPriceHeader.Sheets[0].Cells[0, 0].ForeColor;
				// The dialog is modal. Cancel leaves the font and colour unchanged and raises no
				// event.
				if ( fontDialog.ShowDialog() == DialogResult.OK )
				{
					fpSpreadPriceHeader.Sheets[0].Cells[0, 0].Font = fontDialog.Font;
					fpSpreadPriceHeader.Sheets[0].Cells[0, 0].ForeColor = fontDialog.Color;
					CommonReportElementEventArg ee = new CommonReportElementEventArg();
					ee.fontChanged = true;
					ee.colorChanged = true;
					ee.header = this;
					DeclareChanges( ee );
				}//if ( fontDialog.ShowDialog() == DialogResult.OK )...
			}//if ( key == "Font" )...
		}

		/// <summary>
		/// Wired to the spread's Click event. It does nothing.
		/// </summary>
		private void fpSpreadPriceHeader_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Wired to this control's Enter event. It does nothing.
		/// </summary>
		private void Header_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Wired to CellDoubleClick. It does nothing, so a double-click acts only through
		/// CellClick.
		/// </summary>
		private void fpSpreadPriceHeader_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
		
		}
	}//Class Header...
}//DorteRo.ReportsElements.Header ...
