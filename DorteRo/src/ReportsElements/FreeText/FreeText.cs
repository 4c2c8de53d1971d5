/*
 * A user control that shows one multiline text cell in a spreadsheet grid, with a toolbar holding
 * a single Font button. The cell's text, font and colour are saved by
 * CreateDescriptionOfCurrentViewState as a small XML string under an OutRequest element, and
 * RestoreCurrentViewStateFromDescription reads them back. StartEdit unlocks the cell, records the
 * grandparent's height, grows it by 30 and shows the toolbar. EndEdit locks the cell again, hides
 * the toolbar and puts the height back. Display and RefreshByContext both go through DoDisplay,
 * which keeps the sheet read-only. Colours come from SetThemesAndColorPalette, and printing and
 * clipboard copies render the sheet or the left panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using System.Text;
using System.Globalization;
using FarPoint.Win.Spread;

namespace DorteRo.ReportsElements.FreeText
{
    /// <summary>
    /// Summary description for FreeText.
    /// </summary>
    public class FreeText : BaseHolderControl
    {

        // -------- Members ------------------------------------------------------------------------------------------------------

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Outer fill panel with a fixed light gray background that holds panelLeft;
        /// SetThemesAndColorPalette does not recolour it.
        /// </summary>
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        /// <summary>
        /// Its Resize event resizes the single cell to fill the panel, and its window is the one
        /// copied to the clipboard.
        /// </summary>
        private System.Windows.Forms.Panel panelLeft;
        /// <summary>
        /// Grid with one sheet whose cell (0,0) holds the text, font and fore colour that the
        /// description methods save and restore.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpreadPriceFreeText;
        private FarPoint.Win.Spread.SheetView fpSpreadPriceFreeText_Sheet1;
        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
        /// <summary>
        /// Docks within this control and raises ToolClick for the Font button; it is shown only
        /// between StartEdit and EndEdit.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        /// <summary>
        /// Set up to require an existing font and to offer a colour choice, so one dialog sets both
        /// the cell's font and its fore colour.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog;

        // -- constructor functions ---------------------------------------------------------------------------------

        int heightSave = 0;


        /// <summary>
        /// Builds the designer controls first, then calls the base InitState with null, then
        /// applies the palette.
        /// </summary>
        public FreeText()
        {
            
            // The controls must exist before SetThemesAndColorPalette recolours the sheet cells
            // and toolbar tools.
            InitializeComponent();
            InitState(null);
            SetThemesAndColorPalette();

        }

        // --------- Clean up any resources being used. ----------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {

            // components owns imageListHelper and ToolbarsManager, which were created with it, so
            // they are released here. Child controls are disposed by base.Dispose through the
            // Controls collection.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);

        }

        // --------- Component Designer generated code. ----------------------------------------------------------------

        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FreeText));
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Action");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Font");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadPriceFreeText = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadPriceFreeText_Sheet1 = new FarPoint.Win.Spread.SheetView();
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
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceFreeText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceFreeText_Sheet1)).BeginInit();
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
            this.panelPad.Size = new System.Drawing.Size(230, 56);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadPriceFreeText);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(230, 56);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadPriceFreeText
            // 
            this.fpSpreadPriceFreeText.About = "2.5.2010.2005";
            this.fpSpreadPriceFreeText.AccessibleDescription = "fpSpreadPriceFreeText, Sheet1, Row 0, Column 0, ";
            this.fpSpreadPriceFreeText.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadPriceFreeText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadPriceFreeText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadPriceFreeText.EditModePermanent = true;
            this.fpSpreadPriceFreeText.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpSpreadPriceFreeText.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadPriceFreeText.Name = "fpSpreadPriceFreeText";
            this.fpSpreadPriceFreeText.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadPriceFreeText_Sheet1});
            this.fpSpreadPriceFreeText.Size = new System.Drawing.Size(230, 56);
            this.fpSpreadPriceFreeText.TabIndex = 0;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadPriceFreeText.TextTipAppearance = tipAppearance1;
            this.fpSpreadPriceFreeText.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            // 
            // fpSpreadPriceFreeText_Sheet1
            // 
            this.fpSpreadPriceFreeText_Sheet1.Reset();
            this.fpSpreadPriceFreeText_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadPriceFreeText_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpreadPriceFreeText_Sheet1.ColumnCount = 1;
            this.fpSpreadPriceFreeText_Sheet1.RowCount = 1;
            this.fpSpreadPriceFreeText_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            textCellType1.MaxLength = 10000;
            textCellType1.Multiline = true;
            textCellType1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textCellType1.WordWrap = true;
            this.fpSpreadPriceFreeText_Sheet1.Cells.Get(0, 0).CellType = textCellType1;
            this.fpSpreadPriceFreeText_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.fpSpreadPriceFreeText_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpreadPriceFreeText_Sheet1.Cells.Get(0, 0).Value = "[Free Text]";
            this.fpSpreadPriceFreeText_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadPriceFreeText_Sheet1.Columns.Get(0).Width = 225F;
            this.fpSpreadPriceFreeText_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadPriceFreeText_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadPriceFreeText_Sheet1.RowHeader.Visible = false;
            this.fpSpreadPriceFreeText_Sheet1.Rows.Get(0).Height = 16F;
            this.fpSpreadPriceFreeText_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadPriceFreeText_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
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
            this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(230, 56);
            this.BaseHolderControl_Fill_Panel.TabIndex = 0;
            // 
            // ToolbarsManager
            // 
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ToolbarsManager.Appearance = appearance7;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListHelper;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFontNamesInFont = false;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7});
            ultraToolbar2.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar2.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar2.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            ultraToolbar2.Settings.ToolAppearance = appearance9;
            ultraToolbar2.Text = "Action";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.Image = 0;
            buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool8.SharedPropsInternal.Caption = "Font";
            buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool8.SharedPropsInternal.ToolTipText = "Font";
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8});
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
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 56);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(230, 27);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 56);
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
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(230, 27);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 83);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(230, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // fontDialog
            // 
            this.fontDialog.Font = new System.Drawing.Font("Arial", 8.25F);
            this.fontDialog.FontMustExist = true;
            this.fontDialog.ShowColor = true;
            // 
            // FreeText
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "FreeText";
            this.Size = new System.Drawing.Size(230, 83);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceFreeText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadPriceFreeText_Sheet1)).EndInit();
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Recolours the sheet, the toolbar tools and the left panel from the common palette, or
        /// from the report palette when this control is part of a report. It also overwrites the
        /// cell's fore colour, so a colour restored from a description is lost if this runs
        /// afterwards.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {

            // The common palette gives the defaults, and a control that is part of a report swaps
            // all three colours below.
            System.Drawing.Color backColor = CommonFunctions.commonPalete.backColor;
            System.Drawing.Color foreColor = CommonFunctions.commonPalete.spreadLabelsColor;
            System.Drawing.Color foreColor1 = CommonFunctions.commonPalete.spreadBodyForeColor;

            // whoI comes from the base class, so this choice depends on how the holder was set up
            // before this method runs.
            if (this.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                foreColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                foreColor1 = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            int i = 0;
            int j = 0;
            int k = 0;

            // Gray area is the part of the sheet outside any cell, so it matches the panel when
            // the cell does not fill it.
            fpSpreadPriceFreeText.Sheets[0].GrayAreaBackColor = backColor;

            // Visits every cell, although the sheet built in InitializeComponent has only one row
            // and one column.
            for (i = 0; i < this.fpSpreadPriceFreeText.Sheets[0].RowCount; i++)
            {
                for (j = 0; j < this.fpSpreadPriceFreeText.Sheets[0].ColumnCount; j++)
                {

                    // With the one-row, one-column sheet built in InitializeComponent, cell (0,0)
                    // always takes the labels colour. foreColor1 is used only if more rows are
                    // added.
                    if (i == 0 || j == 1)
                    {
                        this.fpSpreadPriceFreeText.Sheets[0].Cells[i, j].ForeColor = foreColor;
                    }
                    else
                    {
                        this.fpSpreadPriceFreeText.Sheets[0].Cells[i, j].ForeColor = foreColor1;
                    }

                    // Every cell gets the same background, whichever fore colour it took above.
                    this.fpSpreadPriceFreeText.Sheets[0].Cells[i, j].BackColor = backColor;

                }
            }

            // Tools holds only the Font button defined in InitializeComponent, so this loop runs
            // once unless tools are added.
            for (k = 0; k < this.ToolbarsManager.Tools.Count; k++)
            {
                // SharedProps appearance applies to every instance of the tool on any toolbar.
                this.ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                this.ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                // Only tools that have instance properties get those recoloured as well.
                if (this.ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    this.ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    this.ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }

            // The manager's own background and panelLeft follow the palette as well. The dock
            // areas keep the colour set in InitializeComponent.
            ToolbarsManager.Appearance.BackColor = backColor;
            panelLeft.BackColor = backColor;
        }

        /// <summary>
        /// RestoreCurrentViewStateFromDescription()
        /// </summary>
        /// <param name="description"></param>
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {

            // A null description leaves the current text, font and colour untouched.
            if (description == null)
            {
                // Returns before the cell is unlocked, so the ReadOnly and Static flags also stay
                // as they were.
                return;
            }

            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).ReadOnly = false;
            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).Static = false;

            // The cell was unlocked just above so the value and style can be written. It is locked
            // again at the end, so a restore always leaves the text read-only and static, even if
            // it was being edited.
            String sQt = string.Empty;
            XmlNode qt = null;
            // The path is relative to description, so description must be the parent of
            // OutRequest, for example an XmlDocument loaded from the string that
            // CreateDescriptionOfCurrentViewState returns.
            qt = description.SelectSingleNode("OutRequest/value");
            // An empty or missing value keeps the existing text, such as the initial "[Free
            // Text]".
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                // Trim removes leading and trailing spaces and line breaks, so such whitespace in
                // the typed text is not restored.
                sQt = qt.InnerText.Trim();
                // Saving writes every & in the text as the word "ampersand", so a raw & never
                // reaches the XML text. Here the word is turned back into &, which applies to
                // every occurrence of it in the stored value.
                this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Value = sQt.Replace("ampersand", "&");
            }

            // These defaults hold for any node that is missing: no name, no size, and every style
            // flag false.
            string fontName = null;
            string fontSize = null;
            bool fontBold = false;
            bool fontItalic = false;
            bool fontStrikeout = false;
            bool fontUnderline = false;
            float size = 0;
            // The name is taken as written. Only empty or whitespace text counts as missing.
            qt = description.SelectSingleNode("OutRequest/fontName");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                fontName = qt.InnerText.Trim();
            }
            qt = description.SelectSingleNode("OutRequest/fontSize");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                fontSize = qt.InnerText.Trim();
                // A size that does not parse, or parses as 0, falls back to 8.25. Either "." or
                // "," is read as the decimal separator, so "8.25" and "8,25" both load on any
                // machine.
                float.TryParse(fontSize.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out size);
                if (size == 0)
                {
                    size = 8.25F;
                }
            }
            qt = description.SelectSingleNode("OutRequest/fontBold");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                // bool.TryParse accepts "True" and "False" in any case, which matches what the
                // save writes. Any other text sets the flag to false.
                bool.TryParse(qt.InnerText.Trim(), out fontBold);
            }
            qt = description.SelectSingleNode("OutRequest/fontItalic");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                bool.TryParse(qt.InnerText.Trim(), out fontItalic);
            }
            qt = description.SelectSingleNode("OutRequest/fontStrikeout");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                bool.TryParse(qt.InnerText.Trim(), out fontStrikeout);
            }
            qt = description.SelectSingleNode("OutRequest/fontUnderline");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                bool.TryParse(qt.InnerText.Trim(), out fontUnderline);
            }
            // The font is replaced only when both a name and a size node were present. If fontSize
            // is missing, size stays 0 and the cell keeps its current font, whatever the style
            // flags say.
            if (fontName != null && size != 0)
            {
                // Example: fontBold and fontUnderline true, with the other two flags false, give
                // Bold | Underline.
                FontStyle fs = FontStyle.Regular;
                if (fontBold)
                {
                    // fs starts as Regular, which is zero, so assigning Bold here is the same as
                    // OR-ing it. The later flags must be OR-ed so Bold is kept.
                    fs = FontStyle.Bold;
                }
                if (fontItalic)
                {
                    fs |= System.Drawing.FontStyle.Italic;
                }
                if (fontStrikeout)
                {
                    fs |= System.Drawing.FontStyle.Strikeout;
                }
                if (fontUnderline)
                {
                    fs |= System.Drawing.FontStyle.Underline;
                }
                // A fresh Font is built from the parsed parts rather than reusing any font stored
                // elsewhere.
                Font ft = new Font(fontName, size, fs);
                this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font = ft;
            }

            // The colour is read after the font and independently of it, so a description with a
            // colour but no size still sets the colour.
            qt = description.SelectSingleNode("OutRequest/foreColor");
            if (qt != null && qt.InnerText.Trim() != string.Empty)
            {
                int colorInt = 0;
                if (int.TryParse(qt.InnerText.Trim(), out colorInt))
                {
                    // The value is the signed ARGB integer written by ToArgb in
                    // CreateDescriptionOfCurrentViewState. For example, -16777216 gives opaque
                    // black. Text that is not an integer leaves the colour unchanged.
                    this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].ForeColor = System.Drawing.Color.FromArgb(colorInt);
                }
            }

            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).ReadOnly = true;
            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).Static = true;

        }

        /// <summary>
        /// CreateDescriptionOfCurrentViewState()
        /// </summary>
        /// <returns></returns>
        public override string CreateDescriptionOfCurrentViewState()
        {

            // The XML is built as plain text. Only the value element is escaped; font name and
            // other fields are inserted as they stand.
            StringBuilder description = new System.Text.StringBuilder();

            // In the value below, & is swapped first. If < were turned into &lt; first, the later
            // & swap would rewrite it as "ampersandlt;".
            description.Append("<OutRequest>");
            // The & swap keeps the description loadable as XML, and
            // RestoreCurrentViewStateFromDescription reverses it. Angle brackets are written as
            // XML entities, and other characters are written as they stand.
            description.AppendFormat("<value>{0}</value>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Text.Replace("&", "ampersand").Replace("<", "&lt;").Replace(">", "&gt;"));
            // Font.Name is the family name only. Style and size go into their own elements below.
            description.AppendFormat("<fontName>{0}</fontName>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Name);
            // The invariant culture always writes a dot, for example 8.25, whatever the machine's
            // locale.
            description.AppendFormat("<fontSize>{0}</fontSize>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Size.ToString(CultureInfo.InvariantCulture));
            // A bool formats as "True" or "False", which the restore's bool.TryParse reads back.
            description.AppendFormat("<fontBold>{0}</fontBold>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Bold);
            description.AppendFormat("<fontItalic>{0}</fontItalic>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Italic);
            description.AppendFormat("<fontStrikeout>{0}</fontStrikeout>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Strikeout);
            description.AppendFormat("<fontUnderline>{0}</fontUnderline>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font.Underline);
            // ToArgb packs alpha, red, green and blue into one signed int. Any opaque colour has
            // alpha 255 and so is written as a negative number.
            description.AppendFormat("<foreColor>{0}</foreColor>", this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].ForeColor.ToArgb());
            description.Append("</OutRequest>");

            // The result has no XML declaration and OutRequest is its root. It is wrapped in a
            // document, or another parent node, before restoring.
            return description.ToString();

        }

        public override void StartEdit()
        {

            // Needs a parent and a grandparent. The grandparent's height is recorded and then
            // grown by 30 so the toolbar fits. Calling StartEdit twice without EndEdit records the
            // already grown height.
            heightSave = this.Parent.Parent.Height;

            // Normal mode lets the cell be typed into. EndEdit and DoDisplay put the sheet back to
            // ReadOnly.
            this.fpSpreadPriceFreeText.Sheets[0].OperationMode = OperationMode.Normal;
            // With the sheet in Normal mode, edit mode lets the active cell's editor take
            // keystrokes.
            this.fpSpreadPriceFreeText.EditMode = true;

            // (0,0) is the only cell, so typing always goes into the saved text.
            this.fpSpreadPriceFreeText.Sheets[0].SetActiveCell(0, 0);

            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).ReadOnly = false;
            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).Static = false;

            // Done after the height was recorded, so EndEdit can return the grandparent to its
            // size before editing.
            this.Parent.Parent.Height = this.Parent.Parent.Height + 30;
            this.ToolbarsManager.Visible = true;

            // Focus goes to the grid so the user can type at once without clicking.
            this.fpSpreadPriceFreeText.Focus();
        }

        /// <summary>
        /// Reverses StartEdit in roughly the opposite order: lock the cell, leave edit mode, hide
        /// the toolbar, restore the height, and make the sheet read-only.
        /// </summary>
        public override void EndEdit()
        {

            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).ReadOnly = true;
            ((FarPoint.Win.Spread.CellType.TextCellType)this.fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].CellType).Static = true;

            // Leaving edit mode ends the cell editor, so the typed text becomes the cell's Text
            // that the description later saves.
            this.fpSpreadPriceFreeText.EditMode = false;
            this.ToolbarsManager.Visible = false;

            // Restores the height only if StartEdit recorded one. Resetting it to 0 stops a second
            // EndEdit from changing the height again.
            if (heightSave > 0)
            {
                this.Parent.Parent.Height = heightSave;
            }

            heightSave = 0;

            // The sheet ends in the same ReadOnly mode that DoDisplay sets.
            this.fpSpreadPriceFreeText.Sheets[0].OperationMode = OperationMode.ReadOnly;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ad"></param>
        public override void Display(ActionDescription ad)
        {

            // The action is kept in the inherited field. DoDisplay itself does not read it, so the
            // shown text and font are not changed by a display.
            action = ad;
            DoDisplay();

        }

        /// <summary>
        /// RefreshByContext()
        /// </summary>
        public override void RefreshByContext(Boolean putToHistory)
        {

            // Behaves like Display without storing an action. Text, font and colour stay as they
            // are.
            DoDisplay();

        }

        /// <summary>
        /// InitClipboardSelection()
        /// </summary>
        /// <param name="clipboardSelection"></param>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {

            // The holder is assigned before Init and InitView run, so both calls run with this
            // control already attached.
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");

        }

        /// <summary>
        /// PrintTo()
        /// </summary>
        /// <param name="graphics"></param>
        /// <param name="place"></param>
        /// <param name="topLeft"></param>
        /// <param name="topRight"></param>
        /// <param name="bottomLeft"></param>
        /// <param name="bottomRight"></param>
        public override void PrintTo(Graphics graphics,
                                     Rectangle place,
                                     Boolean topLeft,
                                     Boolean topRight,
                                     Boolean bottomLeft,
                                     Boolean bottomRight
        )
        {
            // The four corner flags are not read, so every combination prints the sheet the same
            // way.
            try
            {
                // Prints sheet 0 into place with no headers or border. Any exception is swallowed,
                // so the caller gets no error and the area may stay blank.
                FarPoint.Win.Spread.PrintInfo pi = new PrintInfo();
                // do not print column headers
                pi.ShowColumnHeaders = false;
                // do not print row headers
                pi.ShowRowHeaders = false;
                // do not print border
                pi.ShowBorder = false;
         	                 
                // apply print settings
                this.fpSpreadPriceFreeText.SetPrintInfo(pi, 0);
                // draw 
                this.fpSpreadPriceFreeText.OwnerPrintDraw(graphics, place, 0, 1);

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// CopyToClipBoard()
        /// </summary>
        public override void CopyToClipBoard()
        {
            // Copies the image of the left panel only, so the toolbar is never included.
            IntPtr handle = this.panelLeft.Handle;
            // Reading Handle creates the panel's window if it does not yet exist. The copy uses
            // the panel's current width and height.
            CommonFunctions.CopyToClipboard(handle, panelLeft.Width, panelLeft.Height, true);
        }

        /// <summary>
        /// CopyToClipBoard()
        /// </summary>
        /// <param name="topLeft"></param>
        /// <param name="topRight"></param>
        /// <param name="bottomLeft"></param>
        /// <param name="bottomRight"></param>
        public override void CopyToClipBoard(
                                      Boolean topLeft,
                                      Boolean topRight,
                                      Boolean bottomLeft,
                                      Boolean bottomRight
        )
        {
            // The handle stays Zero unless topLeft is set. The copy reads panelLeft.Handle
            // directly rather than this local.
            IntPtr handle = System.IntPtr.Zero;
            // Only the topLeft flag produces a copy. The other corner flags have no effect.
            if (topLeft)
            {
                handle = this.panelLeft.Handle;
                CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
            }
        }

        /// <summary>
        /// Called by Display and RefreshByContext. It sets only modes and never changes the cell's
        /// contents or style.
        /// </summary>
        public override void DoDisplay()
        {

            // The cell stays in edit mode so its scroll bars show, but the ReadOnly operation mode
            // blocks changes until StartEdit.
            this.fpSpreadPriceFreeText.EditMode = true;
            // ReadOnly operation mode is what EndEdit also leaves, so the two paths agree after
            // editing ends.
            this.fpSpreadPriceFreeText.Sheets[0].OperationMode = OperationMode.ReadOnly;

        }

        // ------------------------------------- Event Handlers -----------------------------------------------------------

        private void panelLeft_Resize(object sender, EventArgs e)
        {
            // Keeps the single cell filling the panel, because the sheet's own scroll bars are
            // turned off. For example, a 230 x 56 panel gives a column 228 wide and a row 53 high.
            this.fpSpreadPriceFreeText.Sheets[0].Rows[0].Height = panelLeft.Height - 3;
            // The cell width follows the panel width, so word wrap reflows the text to the new
            // width.
            this.fpSpreadPriceFreeText.Sheets[0].Columns[0].Width = panelLeft.Width - 2;
        }

        /// <summary>
        /// Turns on edit mode for the view that raised the click, leaving the operation mode as it
        /// is.
        /// </summary>
        private void fpSpreadPriceFreeText_CellClick(object sender, CellClickEventArgs e)
        {
            e.View.EditMode = true;
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {

            // The key is "Font", the name given to both button tool objects in
            // InitializeComponent.
            string key = e.Tool.Key;

            //font
            if (key == "Font")
            {
                // The dialog is seeded with the cell's current font and colour. Cancel changes
                // nothing, and OK applies both together.
                fontDialog.Font = fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font;
                fontDialog.Color = fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].ForeColor;
                // ShowDialog blocks until the dialog closes, and any result other than OK leaves
                // the cell untouched.
                if (fontDialog.ShowDialog() == DialogResult.OK)
                {
                    // The new font and colour are kept only in the cell, and are saved the next
                    // time CreateDescriptionOfCurrentViewState runs.
                    fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].Font = fontDialog.Font;
                    fpSpreadPriceFreeText.Sheets[0].Cells[0, 0].ForeColor = fontDialog.Color;
                }
            }

        }
    }
}
