/*
 * Shows the shared comment stored for the current context ticker in a small read-only FarPoint
 * sheet, with an Infragistics toolbar that offers an Edit button and a "View Title" checkbox.
 * Display and RefreshByContext both end in DoDisplay. DoDisplay calls FillDataByKeys, which clears
 * the sheet, reads the stored comment record through SharedComments.ReadComments and passes it to
 * FillSpread, which puts one field of it into the comment cell. The Edit tool opens the
 * SharedComments dialog modally and then redisplays. The checkbox controls whether the title row
 * is visible, and its state is the only thing written to and read back from the view-state XML.
 * Resizing the panel stretches the comment row and the middle column, and export, print and
 * clipboard copy all work from the same sheet or panel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using System.Collections.Generic;
using System.Text;
using System.IO;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.commonGUI;

using ZBaseWrapper;

namespace DorteRo.CustomViewParts.ShareComments
{
	/// <summary>
	/// Dashboard panel showing the shared comment for the current ticker in a 2×3 sheet. Row 0
	/// holds the title and cell (1,1) holds the comment text.
	/// </summary>
	public class ShareComments : BaseHolderControl
	{

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;
        private FarPoint.Win.Spread.FpSpread fpSpreadShareComments;
        private FarPoint.Win.Spread.SheetView fpSpreadShareComments_Sheet1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageList1;
        private CheckBox cbViewHideTitle;

        /// <summary>
        /// Scroll bar width and height in pixels, read from the system once when the control is
        /// created.
        /// </summary>
        int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);


        public ShareComments()
		{
            // InitializeComponent must run first, because SetThemesAndColorPalette writes to sheet
            // cells and to panelLeft, which only exist after it.
            InitializeComponent();
            InitState(null);
			SetThemesAndColorPalette();
		}

        protected override void Dispose(bool disposing)
        {
            // The components container owns the two image lists and the toolbars manager, which
            // were all created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the sheet with column widths 11, 410 and 11 and row heights 19 and 142. The
        /// checkbox is hosted in the toolbar through ControlContainerTool entries whose ControlName
        /// is "cbViewHideTitle". The "Edit" tool key must match the case in
        /// ultraToolbarsManager_ToolClick. Checked is set before the CheckedChanged handler is
        /// attached, so that handler does not run during setup.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance textTipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))));
            System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(ShareComments));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1=new Infragistics.Win.UltraWinToolbars.UltraToolbar("ActionToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1=new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool viewHideTitle=new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ViewHideTitle");
            Infragistics.Win.Appearance appearance1=new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2=new Infragistics.Win.UltraWinToolbars.ButtonTool("Edit");
            Infragistics.Win.Appearance appearance2=new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool buttonTool3=new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ViewHideTitle");
            cbViewHideTitle = new System.Windows.Forms.CheckBox();
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadShareComments = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadShareComments_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            this.ultraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadShareComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadShareComments_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // cbViewHideTitle
            cbViewHideTitle.AutoSize = true;
            cbViewHideTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            cbViewHideTitle.Checked = true;
            cbViewHideTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            cbViewHideTitle.ForeColor = System.Drawing.Color.White;
            cbViewHideTitle.Location = new System.Drawing.Point(32, 5);
            cbViewHideTitle.Name = "cbViewHideTitle";
            cbViewHideTitle.Size = new System.Drawing.Size(72, 17);
            cbViewHideTitle.TabIndex = 21;
            cbViewHideTitle.Text = "View Title";
            cbViewHideTitle.UseVisualStyleBackColor = false;
            cbViewHideTitle.CheckedChanged += new System.EventHandler(this.cbViewHideTitle_CheckedChanged);
            // panelPad
            this.panelPad.AutoScroll = true;
            this.panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            this.panelPad.BackColor = System.Drawing.Color.LightGray;
            this.panelPad.Controls.Add(this.panelLeft);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 27);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(526, 204);
            this.panelPad.TabIndex = 2;
            // panelLeft
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadShareComments);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(526, 204);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // fpSpreadShareComments
            this.fpSpreadShareComments.About = "2.5.2010.2005";
            this.fpSpreadShareComments.AccessibleDescription = "fpSpreadShareComments, Sheet1, Row 0, Column 0, ";
            this.fpSpreadShareComments.AllowUserZoom = false;
            this.fpSpreadShareComments.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadShareComments.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadShareComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadShareComments.HorizontalScrollBarHeight = 13;
            this.fpSpreadShareComments.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadShareComments.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadShareComments.Name = "fpSpreadShareComments";
            this.fpSpreadShareComments.RetainSelectionBlock = false;
            this.fpSpreadShareComments.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadShareComments.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadShareComments.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadShareComments_Sheet1});
            this.fpSpreadShareComments.Size = new System.Drawing.Size(526, 204);
            this.fpSpreadShareComments.TabIndex = 20;
            textTipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            textTipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            textTipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadShareComments.TextTipAppearance = textTipAppearance1;
            this.fpSpreadShareComments.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadShareComments.VerticalScrollBarWidth = 13;
            // fpSpreadShareComments_Sheet1
            this.fpSpreadShareComments_Sheet1.Reset();
            this.fpSpreadShareComments_Sheet1.SheetName = "Sheet1";
            this.fpSpreadShareComments_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadShareComments_Sheet1.ColumnCount = 3;
            this.fpSpreadShareComments_Sheet1.RowCount = 2;
            this.fpSpreadShareComments_Sheet1.AutoCalculation = false;
            this.fpSpreadShareComments_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).Value = "Shared Comments";
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadShareComments_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).Border = complexBorder4;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).Border = complexBorder5;
            textCellType1.MaxLength = 100000;
            textCellType1.Multiline = true;
            textCellType1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textCellType1.WordWrap = true;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).CellType = textCellType1;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).Border = complexBorder6;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).CellType = generalCellType2;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadShareComments_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadShareComments_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadShareComments_Sheet1.Columns.Default.Width = 50F;
            this.fpSpreadShareComments_Sheet1.Columns.Get(0).Border = complexBorder7;
            this.fpSpreadShareComments_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadShareComments_Sheet1.Columns.Get(1).Width = 410F;
            this.fpSpreadShareComments_Sheet1.Columns.Get(2).Border = complexBorder8;
            this.fpSpreadShareComments_Sheet1.Columns.Get(2).Width = 11F;
            this.fpSpreadShareComments_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadShareComments_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadShareComments_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadShareComments_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadShareComments_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadShareComments_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadShareComments_Sheet1.RestrictRows = true;
            this.fpSpreadShareComments_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadShareComments_Sheet1.RowHeader.Visible = false;
            this.fpSpreadShareComments_Sheet1.Rows.Default.Height = 15F;
            this.fpSpreadShareComments_Sheet1.Rows.Get(0).Height = 19F;
            this.fpSpreadShareComments_Sheet1.Rows.Get(1).Border = complexBorder9;
            this.fpSpreadShareComments_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadShareComments_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadShareComments_Sheet1.Rows.Get(1).Height = 142F;
            this.fpSpreadShareComments_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadShareComments_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadShareComments_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // imageListHelper
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // ultraToolbarsManager
            this.ultraToolbarsManager.DesignerFlags = 1;
            this.ultraToolbarsManager.DockWithinContainer = this;
            this.ultraToolbarsManager.ImageListSmall = this.imageList1;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            viewHideTitle.ControlName = "cbViewHideTitle";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            viewHideTitle});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            ultraToolbar1.Settings.Appearance = appearance1;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "ActionToolbar";
            this.ultraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance2.Image = 0;
            buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            buttonTool2.SharedPropsInternal.Caption = "Edit";
            buttonTool3.ControlName = "cbViewHideTitle";
            this.ultraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3});
            this.ultraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager_ToolClick);
            // imageList1
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "edit ticker list.bmp");
            // _BaseHolderControl_Toolbars_Dock_Area_Left
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 204);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager;
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(526, 27);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 204);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager;
            // _BaseHolderControl_Toolbars_Dock_Area_Top
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(526, 27);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager;
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 231);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(526, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager;
            // ShareComments
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(cbViewHideTitle);
            this.Controls.Add(this.panelPad);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "ShareComments";
            this.Size = new System.Drawing.Size(526, 231);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadShareComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadShareComments_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Each call reads whoI again, so calling it while whoI is partOfReport applies the report
        /// palette. It overwrites the per-cell colours set in InitializeComponent.
        /// </summary>
        public override void SetThemesAndColorPalette()
		{
			
			Color backColor = CommonFunctions.commonPalete.backColor;
            Color labelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color bodyColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Inside a report, the report palette replaces the screen palette.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                labelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                bodyColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;

            // The gray area lies outside the three columns and two rows, and it is coloured to
            // match so the sheet has no visible edge.
            fpSpreadShareComments.Sheets[0].GrayAreaBackColor = backColor;
            for (i = 0; i < fpSpreadShareComments.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < fpSpreadShareComments.Sheets[0].ColumnCount; j++)
                {
                    // Row 0 and column 1, including the comment cell, get the label colour. The
                    // other cells get the body colour.
                    if (i == 0 || j == 1)
                    {
                        fpSpreadShareComments.Sheets[0].Cells[i, j].ForeColor = labelsColor;
                    }
                    else
                    {
                        fpSpreadShareComments.Sheets[0].Cells[i, j].ForeColor = bodyColor;
                    }
                    fpSpreadShareComments.Sheets[0].Cells[i, j].BackColor = backColor;
                }
            }

            // The panel shows around the sheet, so it gets the same background.
            panelLeft.BackColor = backColor;			
		}

        /// <summary>
        /// The result has the form
        /// &lt;OutRequest&gt;&lt;viewhide&gt;True&lt;/viewhide&gt;&lt;/OutRequest&gt;. Only the
        /// title checkbox is saved, not the ticker.
        /// </summary>
        public override string CreateDescriptionOfCurrentViewState()
        {
            System.Text.StringBuilder stringBldr = new System.Text.StringBuilder();

            stringBldr.Append("<OutRequest>");
            // bool.ToString() writes "True" or "False", which the restore method compares
            // case-insensitively.
            stringBldr.AppendFormat("<viewhide>{0}</viewhide>", cbViewHideTitle.Checked.ToString());
            stringBldr.Append("</OutRequest>");

            return stringBldr.ToString();
        }

        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            if (description == null)
                return;

            string stringValue = string.Empty;

            XmlNode current = null;

            DateTime returned;
            DateTime dateValue = System.DateTime.Now;
            returned = ConstantsHolder.standardMinimumDate;

            // The path is relative, so description must be the node that contains OutRequest, not
            // OutRequest itself.
            current = description.SelectSingleNode("OutRequest/viewhide");
            // A missing or blank node leaves the checkbox as it is. Any value other than "true" in
            // any case hides the title.
            if (current != null && current.InnerText.Trim() != System.String.Empty)
            {
                stringValue = current.InnerText.Trim();
                if (stringValue.ToLower() == "true")
                {
                    cbViewHideTitle.Checked = true;
                }
                else
                {
                    cbViewHideTitle.Checked = false;
                }
            }
        }

        /// <summary>
        /// Toolbars[0] is the single "ActionToolbar" added in InitializeComponent.
        /// </summary>
        public override int GetMinimumDimention()
        {
            // The panel must be at least as wide as the toolbar plus a 10-pixel margin.
            return (ultraToolbarsManager.Toolbars[0].Width + 10);
        }


        /// <summary>
        /// The toolbar is shown only while the panel is in edit mode.
        /// </summary>
        public override void StartEdit()
        {
            ultraToolbarsManager.Visible = true;

        }

        public override void EndEdit()
        {
            ultraToolbarsManager.Visible = false;
        }

        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            // With no collector, this exports to its own temp file and opens it. Otherwise rows go
            // into the caller's writer, which the caller closes.
            if (exportWriterCollector == null)
            {
                string exportFileName = string.Empty;
                // The tick count makes each temp file name unique, so the append-mode writer
                // starts a new file each time.
                exportFileName = string.Format(@"{0}\Temp\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey, context.ticker, context.compareCode, context.compareTicker, System.DateTime.Now.Ticks.ToString());

                // ASCIIEncoding writes any non-ASCII character in the comment as '?'.
                Encoding encoder = new ASCIIEncoding();
                StringBuilder line = new StringBuilder();
                // Spaces are removed because context values such as the ticker may contain them.
                exportFileName = Path.Combine(Path.GetDirectoryName(exportFileName), Path.GetFileName(exportFileName).Replace(" ", ""));
                // The writer is disposed before Excel is launched, so the file is flushed and
                // closed when Excel opens it.
                using (StreamWriter exportWriter = new StreamWriter(exportFileName, true, encoder))
                {
                    AddDataToExcel(exportWriter);
                }

                CallExcelWithExportData(exportFileName);
            }
            else
            {
                // In this case no temp file is created and Excel is not launched. The data becomes
                // part of the caller's export.
                AddDataToExcel(exportWriterCollector);
            }
        }

        /// <summary>
        /// Both export paths go through here, and it hands the panel's only spread to the
        /// base-class table exporter.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpreadShareComments, false, false);
        }

		/// <summary>
		/// Does nothing here, and the constructor calls it with null.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{


		}

		public override void Display(ActionDescription ad)
		{
			// FillDataByKeys reads the ticker from context, which must already be set.
			action=ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
            StepPerformance curStep = null;
            // Only in this case is the action and context added to history and a "Refresh By
            // Context" statistics step opened. That step is closed after DoDisplay returns.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                curStep = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

			DoDisplay();

            // curStep is set only when putToHistory is true, so this check must match the one
            // above.
            if (putToHistory)
            {
                curStep.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
		}

		/// <summary>
		/// The holder is assigned before Init. "Table" is the only non-empty caption passed to
		/// InitView.
		/// </summary>
		public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder=this;	
			clipboardSelection.Init();	
			clipboardSelection.InitView(true, false, false, false, "Table", "","", "" 	);
		}

		/// <summary>
		/// The four corner flags are not used, and the sheet is always drawn into place.
		/// </summary>
		public override void PrintTo( System.Drawing.Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight )
		{
			// Any printing exception is swallowed, which leaves the given area blank.
			try
			{
				FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
				printInfo.ShowColumnHeaders = false;
				printInfo.ShowRowHeaders = false;
				printInfo.ShowBorder = false;
				// These settings apply to sheet 0, which is the sheet then drawn.
				fpSpreadShareComments.SetPrintInfo(printInfo, 0);
				fpSpreadShareComments.OwnerPrintDraw(graphics, place, 0, 1);
			}
			catch(Exception)
			{

			}
		}

        /// <summary>
        /// Copies panelLeft, which holds the sheet but not the toolbar, using its window handle and
        /// current size.
        /// </summary>
        public override void CopyToClipBoard()
        {
            IntPtr hWnd = panelLeft.Handle;
            CommonFunctions.CopyToClipboard(hWnd, panelLeft.Width, panelLeft.Height, true);
        }

        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr hWnd = IntPtr.Zero;
            // Only the top-left position copies anything, and it copies the whole panel.
            if (topLeft)
            {
                hWnd = panelLeft.Handle;
                CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }

        /// <summary>
        /// Display, RefreshByContext and the Edit dialog all reload the view through here.
        /// </summary>
        public override void DoDisplay()
        {
            FillDataByKeys();
        }

        private void ClearSpreads()
        {
            string empty = String.Empty;

            int i = 0;
            int j = 0;

            // Loops start at 1 so row 0 keeps the "Shared Comments" title and column 0 is left
            // untouched.
            for (i = 1; i < fpSpreadShareComments.Sheets[0].RowCount; i++)
            {
                for (j = 1; j < fpSpreadShareComments.Sheets[0].ColumnCount; j++)
                {
                    fpSpreadShareComments.Sheets[0].Cells[i, j].Value = empty;
                }
            }

        }

        private void FillDataByKeys()
        {
            // Layout is suspended while the cells change and resumed with a layout pass at the
            // end, so the spread is laid out once.
            fpSpreadShareComments.SuspendLayout();

            // The sheet is switched to Normal only while values are written and is read-only
            // afterwards. Edits go through the Edit dialog, not the cell.
            fpSpreadShareComments.Sheets[0].OperationMode = OperationMode.Normal;
           
            ClearSpreads();

            // The record may be null or have fewer than three fields, and FillSpread leaves the
            // cell empty in both cases.
            string unStrippedComment=DorteRo.commonGUI.SharedComments.ReadComments(context.ticker); 

            FillSpread(unStrippedComment); 

            fpSpreadShareComments.Sheets[0].OperationMode = OperationMode.ReadOnly;

            fpSpreadShareComments.ResumeLayout(true);

        }


        /// <summary>
        /// Example: "a|b|Note" shows "Note". "a|b|x|y" shows only "x", so any '|' inside the
        /// comment text cuts off what follows it.
        /// </summary>
        private void FillSpread(string comments)
        {
            if (comments != null)
            {
                // The stored comment is '|'-separated, and only the third field is shown. With
                // fewer than three fields, the cell keeps the empty value set by ClearSpreads.
                string[] parts = comments.Split('|');
                if (parts.Length >= 3)
                {
                    fpSpreadShareComments.Sheets[0].Cells[1, 1].Value = parts[2];
                }
            }
        }


        private void panelLeft_Resize(object sender, EventArgs e)
        {
            // The comment row fills the panel below the title row, with 3 pixels to spare. With a
            // 204-pixel panel and the 19-pixel title row, that gives 182.
            fpSpreadShareComments.Sheets[0].Rows[1].Height = panelLeft.Height - fpSpreadShareComments.Sheets[0].Rows[0].Height - 3;
            // Column 1 takes the width left over by the two edge columns. Doubling column 0
            // assumes column 2 has the same width (both are 11). With a 526-pixel panel: 526 - 22
            // - 2 = 502.
            fpSpreadShareComments.Sheets[0].Columns[1].Width = panelLeft.Width - fpSpreadShareComments.Sheets[0].Columns[0].Width * 2 - 2;

        }

        private void ultraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the "Edit" key is handled. The ViewHideTitle tool hosts the checkbox, which
            // raises its own CheckedChanged event.
            switch (e.Tool.Key)
            {
                case "Edit":
                    DorteRo.commonGUI.SharedComments f = new DorteRo.commonGUI.SharedComments();
                    f.mainForm = mainForm;
                    // The dialog opens with the context ticker already entered.
                    f.textBoxTicker.Text = context.ticker;

                    // The view is reloaded after the modal dialog closes, whether or not the
                    // comment was changed.
                    f.ShowDialog();

                    DoDisplay();

                    break;
            }
        }

        private void cbViewHideTitle_CheckedChanged(object sender, EventArgs e)
        {
            // This runs only when the state changes, so restoring the value the checkbox already
            // has leaves the title row untouched.
            if (cbViewHideTitle.Checked)
            {
                fpSpreadShareComments.Sheets[0].Rows[0].Visible = true;
            }
            else
            {
                fpSpreadShareComments.Sheets[0].Rows[0].Visible = false;
            }
        }


    }
}
