// $Rev: 8983 $

using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using System.Drawing.Printing;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using DorteRo.Constants;

using System.Reflection;
using System.Resources;

using System.IO;
using System.Xml.Serialization;
using System.Xml;
using ZBaseWrapper;


namespace DorteRo.CustomViewParts.BusinessOverview
{
    /// <summary>
    /// Summary description for BusinessOverview.
    /// </summary>
    public class BusinessOverview : BaseHolderControl
    {
        /// <summary>
        /// Owns imageListHelper, which is created with this container, and is disposed in Dispose
        /// when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Replaced by InitRequests on every DoDisplay. FillDataByKeys and Transform read responses
        /// from it, so they only give data after RequestToWebServer has succeeded on the current
        /// instance.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain = null;


        /// <summary>
        /// Outer panel that fills the control and hosts panelLeft; it scrolls when its content is
        /// larger than it.
        /// </summary>
        private Panel panelPad;

        /// <summary>
        /// System metrics 2 and 3 give the width of a vertical scroll bar and the height of a
        /// horizontal scroll bar, in pixels.
        /// </summary>
        int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
        /// <summary>
        /// Field initializers run before the constructor body, so both values are fixed when the
        /// control is created and do not follow later changes to system metrics.
        /// </summary>
        int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);


        /// <summary>
        /// Its images come from the embedded resource stream read in InitializeComponent.
        /// </summary>
        private ImageList imageListHelper;
        /// <summary>
        /// Its Resize handler stretches the text row and column, its background follows the
        /// palette, and its window handle is what the clipboard copies capture.
        /// </summary>
        private Panel panelLeft;
        /// <summary>
        /// One sheet of 2 rows and 3 columns. Row 0 holds the title and row 1 the body, with column
        /// 1 as the wide text column between two 11-pixel border columns.
        /// </summary>
        private FpSpread fpSpreadBusinessOverview;

        /// <summary>
        /// The same object as Sheets[0], which the rest of the class uses to reach it.
        /// </summary>
        private SheetView fpSpreadBusinessOverview_Sheet1;



		/// <summary>
		/// The order matters: controls are built first, editing is switched off, state is
		/// initialised, and colours are applied last.
		/// </summary>
		public BusinessOverview()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // This control sets canBeEdited to false, and no shown code sets it back.
            this.canBeEdited = false;

            // InitState has an empty body in this class, so the null argument has no effect here.
            InitState(null);

            // This must run after InitializeComponent, because it recolours cells of the sheet
            // created there.
            this.SetThemesAndColorPalette();

        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is false, only the base class is disposed and the components
			// container is not touched.
			if( disposing )
			{
				if (this.components != null)
				{
                    this.components.Dispose();
				}
			}
			// Runs on both paths, so the base class always gets its cleanup.
			base.Dispose( disposing );
		}
		#endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessOverview));
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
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
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))))); this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.fpSpreadBusinessOverview = new FarPoint.Win.Spread.FpSpread();
            this.fpSpreadBusinessOverview_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBusinessOverview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBusinessOverview_Sheet1)).BeginInit();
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
            this.panelPad.Size = new System.Drawing.Size(526, 231);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelLeft.Controls.Add(this.fpSpreadBusinessOverview);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(526, 231);
            this.panelLeft.TabIndex = 6;
            this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
            // 
            // fpSpreadBusinessOverview
            // 
            this.fpSpreadBusinessOverview.About = "2.5.2010.2005";
            this.fpSpreadBusinessOverview.AccessibleDescription = "fpSpreadBusinessOverview, Sheet1, Row 0, Column 0, ";
            this.fpSpreadBusinessOverview.AllowUserZoom = false;
            this.fpSpreadBusinessOverview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpreadBusinessOverview.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadBusinessOverview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpSpreadBusinessOverview.HorizontalScrollBarHeight = 13;
            this.fpSpreadBusinessOverview.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadBusinessOverview.Location = new System.Drawing.Point(0, 0);
            this.fpSpreadBusinessOverview.Name = "fpSpreadBusinessOverview";
            this.fpSpreadBusinessOverview.RetainSelectionBlock = false;
            this.fpSpreadBusinessOverview.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.fpSpreadBusinessOverview.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpreadBusinessOverview.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpreadBusinessOverview_Sheet1});
            this.fpSpreadBusinessOverview.Size = new System.Drawing.Size(526, 231);
            this.fpSpreadBusinessOverview.TabIndex = 20;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            this.fpSpreadBusinessOverview.TextTipAppearance = tipAppearance1;
            this.fpSpreadBusinessOverview.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpreadBusinessOverview.VerticalScrollBarWidth = 13;
            // 
            // fpSpreadBusinessOverview_Sheet1
            // 
            this.fpSpreadBusinessOverview_Sheet1.Reset();
            this.fpSpreadBusinessOverview_Sheet1.SheetName = "Sheet1";
            this.fpSpreadBusinessOverview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpreadBusinessOverview_Sheet1.ColumnCount = 3;
            this.fpSpreadBusinessOverview_Sheet1.RowCount = 2;
            this.fpSpreadBusinessOverview_Sheet1.AutoCalculation = false;
            this.fpSpreadBusinessOverview_Sheet1.AutoGenerateColumns = false;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).Value = "Business Overview";
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(0, 2).Border = complexBorder3;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).Border = complexBorder4;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).CellType = generalCellType1;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).Border = complexBorder5;
            textCellType1.MaxLength = 100000;
            textCellType1.Multiline = true;
            textCellType1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            textCellType1.WordWrap = true;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).CellType = textCellType1;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.White;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).Border = complexBorder6;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).CellType = generalCellType2;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.White;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpreadBusinessOverview_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpreadBusinessOverview_Sheet1.ColumnHeader.Visible = false;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Default.Width = 50F;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Get(0).Border = complexBorder7;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Get(0).Width = 11F;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Get(1).Width = 410F;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Get(2).Border = complexBorder8;
            this.fpSpreadBusinessOverview_Sheet1.Columns.Get(2).Width = 11F;
            this.fpSpreadBusinessOverview_Sheet1.DataAutoCellTypes = false;
            this.fpSpreadBusinessOverview_Sheet1.DataAutoSizeColumns = false;
            this.fpSpreadBusinessOverview_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview_Sheet1.DefaultStyle.Locked = false;
            this.fpSpreadBusinessOverview_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.fpSpreadBusinessOverview_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpreadBusinessOverview_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadBusinessOverview_Sheet1.RestrictRows = true;
            this.fpSpreadBusinessOverview_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.fpSpreadBusinessOverview_Sheet1.RowHeader.Visible = false;
            this.fpSpreadBusinessOverview_Sheet1.Rows.Default.Height = 15F;
            this.fpSpreadBusinessOverview_Sheet1.Rows.Get(0).Height = 19F;
            this.fpSpreadBusinessOverview_Sheet1.Rows.Get(1).Border = complexBorder9;
            this.fpSpreadBusinessOverview_Sheet1.Rows.Get(1).Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpreadBusinessOverview_Sheet1.Rows.Get(1).ForeColor = System.Drawing.Color.Yellow;
            this.fpSpreadBusinessOverview_Sheet1.Rows.Get(1).Height = 142F;
            this.fpSpreadBusinessOverview_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.fpSpreadBusinessOverview_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102))))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            this.fpSpreadBusinessOverview_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");
            // 
            // BusinessOverview
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "BusinessOverview";
            this.Size = new System.Drawing.Size(526, 231);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBusinessOverview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadBusinessOverview_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// Chooses three colours, taking them from the report palette when the control is part of a
        /// report, then recolours every cell of sheet 0. On the 2×3 sheet, cells (0,0), (0,1),
        /// (0,2) and (1,1) get the label colour, while (1,0) and (1,2) get the body colour.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

            // When the control is part of a report, the report palette replaces the screen
            // palette.
            if (this.whoI == BaseHolderControl.whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }


            int row = 0;
            int col = 0;

            // The gray area is the space beyond the last row and column; giving it the background
            // colour keeps empty space the same colour as the cells.
            fpSpreadBusinessOverview.Sheets[0].GrayAreaBackColor = backColor;
            // The bounds are read from the sheet on each pass, so the loops cover whatever row and
            // column counts the sheet has at call time.
            for (row = 0; row < fpSpreadBusinessOverview.Sheets[0].RowCount; row++)
            {
                for (col = 0; col < fpSpreadBusinessOverview.Sheets[0].ColumnCount; col++)
                {
                    // The title row and the text column take the label colour, and every other
                    // cell takes the body colour. This overrides the colours set in
                    // InitializeComponent.
                    if (row == 0 || col == 1)
                    {
                        fpSpreadBusinessOverview.Sheets[0].Cells[row, col].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpreadBusinessOverview.Sheets[0].Cells[row, col].ForeColor = spreadBodyForeColor;
                    }

                    fpSpreadBusinessOverview.Sheets[0].Cells[row, col].BackColor = backColor;
                }
            }

            // The panel behind the spread shows through around it, so it gets the same background.
            this.panelLeft.BackColor = backColor;

        }



        /// <summary>
        /// Exports the sheet as CSV rows. With no writer, it creates a uniquely named file under
        /// the user's Temp folder and opens it. With a writer, it appends to the caller's output.
        /// </summary>
        public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
        {
            // A null writer means a standalone export to its own file and an Excel launch.
            // Otherwise the rows are added to a writer the caller is collecting into.
            if (exportWriterCollector == null)
            {
                // DateTime ticks keep repeated exports of the same ticker from colliding. Spaces
                // are stripped from the file name afterwards.
                string filePath = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", ConstantsHolder.userRootDir, action.initStateKey,
                                                                                                        context.ticker, context.compareCode, context.compareTicker,
                                                                                                        DateTime.Now.Ticks.ToString());

                // ASCII encoding writes any non-ASCII character as '?'.
                Encoding encoding = new ASCIIEncoding();
                StringBuilder csv = new StringBuilder();

                // Only the file-name part loses spaces, so a space in the directory path is kept.
                // A ticker of "AB C" gives "_ABC_" in the name.
                filePath = Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath).Replace(" ", ""));

                // The writer is closed before Excel is started so that the file is flushed and
                // released.
                using (StreamWriter writer = new StreamWriter(filePath, true, encoding))
                {
                    // The writer is opened in append mode, but the tick count in the name normally
                    // makes this a new file.
                    AddDataToExcel(writer);
                }

                // opens Excel file
                CallExcelWithExportData(filePath);
            }
            else
            {
                // The caller owns this writer; it is neither flushed nor closed here.
                AddDataToExcel(exportWriterCollector);
            }

        }


        /// <summary>
        /// Both export paths go through here, so the standalone file and the collected output get
        /// the same rows from the spread.
        /// </summary>
        private void AddDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpreadBusinessOverview, false, false);
        }



        /// <summary>
        /// Request setup happens in InitRequests on every display, so nothing is prepared here.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {

        }


        /// <summary>
        /// A new request manager is built on every display, so responses from a previous ticker are
        /// not reused.
        /// </summary>
        private void InitRequests()
        {
            this.requestManagerMain = null;

            this.requestManagerMain = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            // The main form is handed over before the XML requests are added.
            this.requestManagerMain.mainForm = mainForm;

            Assembly a = Assembly.GetExecutingAssembly();
            // The resource name must match the default namespace plus the file name. A null stream
            // makes Load throw.
            System.IO.Stream xmlstream = a.GetManifestResourceStream("DorteRo.CustomViewParts.BusinessOverview.BusinessOverview.xml");

            XmlDocument d = new XmlDocument();
            d.Load(xmlstream);
            // AddRequestFromXML takes the definitions as a string, so the loaded document is
            // serialised back to text.
            string data = d.OuterXml;

            // The requests added here are the ones that RequestToWebServer in DoDisplay later
            // sends.
            this.requestManagerMain.AddRequestFromXML(data);
        }

        /// <summary>
        /// The stored action is used later for the history entry in RefreshByContext and in the
        /// export file name.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            this.action = ad;

            DoDisplay();
        }


        /// <summary>
        /// Redisplays for the current context. When putToHistory is true, it also records the
        /// action in history and times the refresh as a statistics step.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;

            // A statistics step exists only when putToHistory is true. The second check keeps
            // FinishStep from running on a null step.
            if (putToHistory == true)
            {
                //add this action to executing history
                mainForm.executeManager.AddHistory(action, context);

                //here is Statistics? manager initialization
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                // The step is opened before DoDisplay so that its timing covers the request and
                // the fill.
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }


            // Runs whether or not history is recorded.
            DoDisplay();

            if (putToHistory == true)
            {
                step.FinishStep();
                // Closes the action that SetActionPrformance started, after its step has finished.
                StatisticsManager.currentAction.FinishAction();
            }
        }


        #region clipboard functionality
        /// <summary>
        /// The holder is set before Init runs. InitView is then given only its first flag as true
        /// and only its first label, "Table", as non-empty.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();

            clipboardSelection.InitView(true, false, false, false,
                                      "Table", "", "", "");
        }
        #endregion

        #region printing functionality


        /// <summary>
        /// Prints only the spread; the four corner flags do not change what is drawn.
        /// </summary>
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            
            
            // Any failure leaves the print area unpainted instead of propagating to the caller.
            try

            {
                PrintInfo pinfo = new PrintInfo();

                pinfo.ShowColumnHeaders = false;
                pinfo.ShowRowHeaders = false;
                pinfo.ShowBorder = false;
                // The print settings are reapplied to sheet 0 on every call, just before drawing.
                this.fpSpreadBusinessOverview.SetPrintInfo(pinfo, 0); // no headers and border

                // This draws sheet 0, page 1, into the given rectangle.
                this.fpSpreadBusinessOverview.OwnerPrintDraw(graphics, place, 0, 1);
            }
            catch (Exception)
            {
            }
        }



        /// <summary>
        /// Copies the on-screen area of panelLeft, found by its window handle, at its current width
        /// and height.
        /// </summary>
        public override void CopyToClipBoard()
        {
            IntPtr handle = this.panelLeft.Handle;
            CommonFunctions.CopyToClipboard(handle, this.panelLeft.Width, this.panelLeft.Height, true);
        }



        public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr handle = new IntPtr();
            // Only the top-left flag triggers a copy; the other corners are ignored.
            if (topLeft == true)
            {
                handle = this.panelLeft.Handle;
                CommonFunctions.CopyToClipboard(this.panelLeft.Handle, this.panelLeft.Width, this.panelLeft.Height, true);
            }
        }



        #endregion

        #region abstract method
        /// <summary>
        /// Each display rebuilds the requests and sends one zlrMix request for the context ticker
        /// under the "BusinessOverview" key.
        /// </summary>
        public override void DoDisplay()
        {
            InitRequests();

            // Cells are filled only when the request succeeds. Otherwise the previous content
            // stays on screen.
            if (this.requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix,
                                                           context.ticker, "NONE", String.Empty, "BusinessOverview", null))
            {
                // Fills the cells from the responses the request just stored in
                // requestManagerMain.
                this.FillDataByKeys();
            }
        }


        /// <summary>
        /// Resets cell values to an empty string and leaves formatting as it is.
        /// </summary>
        private void ClearSpreads()
        {
            string empty = String.Empty;
            int col;
            int row;

            // Row 0 holds the title and is never touched. Starting at column 2 means that, on this
            // three-column sheet, only cell (1,2) is reset.
            for (row = 1; row < this.fpSpreadBusinessOverview.Sheets[0].RowCount; row++)
            {
                for (col = 2; col < this.fpSpreadBusinessOverview.Sheets[0].ColumnCount; col++)
                {
                    this.fpSpreadBusinessOverview.Sheets[0].Cells[row, col].Value = empty;
                }
            }
        }


        /// <summary>
        /// Refreshes the sheet from the latest response. The sheet is briefly put in Normal mode so
        /// that cell values can be written.
        /// </summary>
        private void FillDataByKeys()
        {
            //suspend layout and display until fill will be done - to process clients attemts do scroll and
            //influence spread size
            this.fpSpreadBusinessOverview.SuspendLayout();
            // The sheet is put back to ReadOnly after filling so that the shown text cannot be
            // edited.
            this.fpSpreadBusinessOverview.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

            // This runs before FillSpread, so any cell it resets shows empty when the new response
            // has no row for it.
            this.ClearSpreads();

            //Business Summary
            DataRow[] responseBusinessOverview = this.requestManagerMain.GetResponseByKey("BusinessOverview", null, null, null, null);
            // The response is looked up by the "BusinessOverview" key alone, with every other
            // filter null.
            this.FillSpread(responseBusinessOverview, fpSpreadBusinessOverview);

            this.fpSpreadBusinessOverview.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            // Passing true makes the layout suspended above run at once.
            this.fpSpreadBusinessOverview.ResumeLayout(true);

        }


        /// <summary>
        /// Writes each response row into the cell named by its "tkrCell" address. Values are
        /// formatted by the "trnsf" transform when one is given, otherwise by "frm" or the "srvFrm"
        /// code. Rows run in order, so a later row with the same address overwrites an earlier one.
        /// </summary>
        private void FillSpread(DataRow[] response, FpSpread spread)
        {
            string value = null;
            string formatstring = null;
            string forserver = null;
            int col = -1;
            int row = -1;

            string tkrCell = string.Empty;
            string ts = string.Empty;//type of transformation

            // An empty response writes nothing, so cells keep whatever ClearSpreads left.
            for (int i = 0; i < response.Length; i++)
            {
                // The "tkrCell", "value", "srvFrm", "frm" and "trnsf" columns must hold strings,
                // because a DBNull fails these casts. Rows with an empty cell address are skipped.
                tkrCell = (string)response[i]["tkrCell"];

                if (tkrCell != "")
                {
                    value = (string)response[i]["value"];
                    forserver = (string)response[i]["srvFrm"];
                    formatstring = (string)response[i]["frm"];
                    ts = (string)response[i]["trnsf"];

                    // Empty values, or values containing "ERROR" in any case, become "N/A" and
                    // drop their format.
                    if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                    {
                        formatstring = "";
                        value = "N/A";

                    }
                    else
                    {
                        // When no explicit format is sent, the "srvFrm" code picks one: "1" is
                        // whole numbers, "2" is one decimal and "3" is none. Other codes leave
                        // formatstring as it came.
                        if (formatstring == "" || formatstring == null)
                        {
                            switch (forserver)
                            {
                                case "1":
                                    // "#0" rounds to a whole number, so "12.34" becomes "12".
                                    formatstring = "#0";
                                    break;
                                case "2":
                                    // "#0.0" keeps one decimal, so "12.34" becomes "12.3".
                                    formatstring = "#0.0";
                                    break;
                                case "3":
                                    formatstring = "";
                                    break;
                            }
                        }

                        // "Aw" is treated the same as having no format.
                        if (formatstring == "Aw")
                        {
                            formatstring = "";
                        }
                    }

                    // The cell address is one column letter followed by a 1-based row number, so
                    // "B2" gives row 1 and column 1. A second column letter would be read as part
                    // of the row number and fail to convert.
                    row = Convert.ToInt32(tkrCell.Substring(1));
                    row--;
                    col = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrCell[0]);


                    string formatedValue = null;
                    // Any '%' anywhere in the format string counts as a percent format.
                    bool isPercent = formatstring.IndexOf('%') == -1 ? false : true;

                    // Any value containing "N/A" leaves formatedValue null, so the cell is cleared
                    // rather than given text.
                    if (value.IndexOf("N/A") == -1)
                    {
                        if (ts != string.Empty)
                        {
                            // A transform replaces the format step completely, so "frm" is never
                            // applied to transformed values.
                            formatedValue = Transform(row, col, value, ts);
                        }
                        else
                        {
                            if (formatstring.Length != 0)
                            {
                                if (CommonFunctions.ValidateValue(value))
                                {
                                    if (!isPercent)
                                    {
                                        // "1234.56" with "#0.0" becomes "1234.6". Both the parsing
                                        // and the formatting use the current culture.
                                        formatedValue = Convert.ToDouble(value).ToString(formatstring);
                                    }
                                    else
                                    {
                                        // The "%" format multiplies by 100, so the value is
                                        // divided first: "12.5" with "0.0%" becomes 0.125 and then
                                        // "12.5%".
                                        formatedValue = (Convert.ToDouble(value) / 100.0).ToString(formatstring);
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
                    }

                    spread.Sheets[0].Cells[row, col].Value = formatedValue;



                }
            }
        }


        /// <summary>
        /// Turns a raw value into display text according to the transform key. Date keys reformat
        /// yyyyMM or date strings, while the Diff keys subtract the value from a PriceEPS response
        /// field. An unknown key returns the value unchanged.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime fyedate = DateTime.Now;
            DataRow[] response = null;

            double fDiff = 0;
            string value = null;

            string sfye = null;
            switch (transformKey)
            {

                case "FYE":
                    // Blank input leaves value null, which becomes an empty string at the end.
                    if (svalue.Trim().Length == 0)
                        break;

                    // The value must contain a '.', and the part before it must start with yyyyMM.
                    // For "200612.0" this builds "12/01/2006", which becomes "Dec-2006".
                    sfye = svalue.Substring(0, svalue.IndexOf('.'));

                    // The invariant culture fixes the month/day/year order, so the built string
                    // parses the same on every machine.
                    fyedate = Convert.ToDateTime(sfye.Substring(4, 2) + "/01/" + sfye.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);

                    value = fyedate.ToString("MMM-yyyy");
                    break;



                case "YYYY":
                    if (svalue.Trim().Length == 0)
                        break;

                    sfye = svalue.Substring(0, svalue.IndexOf('.'));

                    // This uses the same yyyyMM parsing as FYE but keeps only the year, so
                    // "200612.0" gives "2006".
                    fyedate = Convert.ToDateTime(sfye.Substring(4, 2) + "/01/" + sfye.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);

                    value = fyedate.ToString("yyyy");
                    break;

                case "YYYYONLY":
                    if (svalue.Trim().Length == 0)
                        break;
                    // This uses the current culture, unlike FYE and YYYY, so the accepted date
                    // formats depend on the machine's settings.
                    fyedate = Convert.ToDateTime(svalue);

                    // The year is returned with three leading spaces.
                    value = "   " + fyedate.ToString("yyyy");
                    break;



                case "Diff":
                    // The "YearV" field of the PriceEPS response is the value the incoming one is
                    // subtracted from.
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");

                    string v = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    // The result is the PriceEPS value minus the incoming one. For 25.40 and 24.10
                    // it is 1.3, formatted with the PriceEPS row's own "frm". The lookup must
                    // return at least one row.
                    fDiff = (double.Parse(v) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                // The cases from here on repeat the Diff pattern, each against its own PriceEPS
                // field.
                case "Diff1":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");

                    string v1 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v1) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v1) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "Diff2":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");

                    string v2 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v2) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v2) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "DiffDay":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");

                    string v3 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v3) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v3) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "Diff1Week":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");

                    string v4 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v4) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v4) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "Diff4Week":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");

                    string v5 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v5) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v5) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "DiffQTD":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");

                    string v6 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v6) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v6) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                case "DiffYTD":
                    response = this.requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");

                    string v7 = (string)response[0]["value"];
                    if (!(CommonFunctions.ValidateValue(v7) && CommonFunctions.ValidateValue(svalue)))
                        break;

                    fDiff = (double.Parse(v7) - double.Parse(svalue));
                    value = FormatDiff(response, ref fDiff);
                    break;

                // An unrecognised key leaves the value exactly as it came.
                default:
                    value = svalue;
                    break;
            }

            // Blank or non-numeric input leaves value null, so the caller writes an empty string
            // rather than null.
            if (value == null)
            {
                value = String.Empty;
            }

            return value;
        }


        /// <summary>
        /// Formats a difference with the "frm" of the first response row. A percent format scales
        /// the value by 1/100, and no format falls back to "#.00".
        /// </summary>
        private static string FormatDiff(DataRow[] response, ref double del)
        {
            string value = null;
            string formatstring = null;

            // The lookup must return at least one row, and "frm" must hold a string, or this line
            // throws.
            formatstring = (string)response[0]["frm"];
            bool isPercent = formatstring.IndexOf('%') == -1 ? false : true;

            if (formatstring.Length != 0)
            {
                if (isPercent)
                {
                    // The "%" format multiplies by 100, so the difference is scaled down first.
                    // Because del is passed by ref, the caller's value is scaled too.
                    del = del / 100;
                    // With "0.0%", 1.3 becomes 0.013 and prints as "1.3%".
                    value = del.ToString(formatstring);
                }
                else
                {
                    // With "#0.00", 1.3 prints as "1.30".
                    value = del.ToString(formatstring);
                }
            }
            else
            {
                // With no format, 1.3 prints as "1.30" and 0.5 as ".50", since "#" drops a leading
                // zero.
                value = del.ToString("#.00");
            }

            return value;
        }

        /// <summary>
        /// Wired to panelLeft.Resize in InitializeComponent, so it runs whenever docking changes
        /// the panel's size.
        /// </summary>
        private void panelLeft_Resize(object sender, EventArgs e)
        {
            // Row 1 fills the panel below the 19-pixel title row, less 3 pixels. Column 1 takes
            // the width left after the two 11-pixel side columns, less 2 pixels. A 526×231 panel
            // gives 209 high and 502 wide.
            fpSpreadBusinessOverview.Sheets[0].Rows[1].Height = panelLeft.Height - fpSpreadBusinessOverview.Sheets[0].Rows[0].Height - 3;
            //resize business summary
            fpSpreadBusinessOverview.Sheets[0].Columns[1].Width = panelLeft.Width - fpSpreadBusinessOverview.Sheets[0].Columns[0].Width * 2
                                                     - 2;
        }
        #endregion
    }
}
