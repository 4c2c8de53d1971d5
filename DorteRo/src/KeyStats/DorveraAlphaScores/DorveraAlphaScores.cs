/*
 * Shows a fixed-layout spreadsheet of scores, ranks and indicators for the current ticker, and
 * keeps it scaled and centred as the control is resized. InitState or RefreshByContext builds a
 * KeyStatsCommonRequest from an embedded XML request description, with report-relative dates
 * written into it. DoDisplay then sends that request to the server, and FillSpread writes each
 * response row into the cell its row names. FillIndicatorsAndScores puts gradient, rank and score
 * cell types into fixed cells before the rows are written, so a row addressing the same cell
 * overrides it. Mouse handlers turn a narrow strip at the right edge of six heading cells into
 * clickable links.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Reflection;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.CellType;

using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;

namespace DorteRo.KeyStats.DorveraAlphaScores
{
    /// <summary>
    /// requestManager is null until InitRequests runs, so InitState or RefreshByContext must come
    /// before Display or DoDisplay, or DoDisplay will dereference null.
    /// </summary>
    public class DorveraAlphaScores : BaseHolderControl
    {
        int leftRightMinMargin = 10;
        /// <summary>
        /// Used only by FormatLocalRawTSRequest to build a raw time-series request string.
        /// </summary>
        OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

        /// <summary>
        /// Holds the request built by InitRequests and the server response that FillSpread,
        /// FillIndicatorsAndScores and the subtitle lookup read with GetResponseByKey; it is
        /// replaced on every InitRequests call.
        /// </summary>
        KeyStatsCommonRequest requestManager = null;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        private System.ComponentModel.IContainer components;
        private Panel rightPanel;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        private const string consensusName = "Consensus";
        /// <summary>
        /// Captured once in the constructor so that fpSpread1_MouseMove can switch back from the
        /// hand cursor to the spread's own normal cursor.
        /// </summary>
        private Cursor defaultCursor;

        /// <summary>
        /// Reference height and width for scaling. They equal the size the panel and control are
        /// given in InitializeComponent, so a panel of exactly this size gives a zoom of 1.
        /// </summary>
        private double startH = 730;
        private double startW = 1453;

        public DorveraAlphaScores()
        {
            InitializeComponent();            
            // Read after InitializeComponent because fpSpread1 does not exist before it.
            defaultCursor = fpSpread1.GetCursor(CursorType.Normal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 35-row, 23-column sheet. Columns 0 and 22 are single cells spanning all 35
        /// rows and act as side margins. Row 33 holds the rank footnote, and each section's label
        /// cells are merged by ColumnSpan. The cell coordinates set here are the same ones that
        /// FillIndicatorsAndScores, FillSpread and the mouse handlers address, so moving a cell
        /// here means updating them too. The values shown at design time are overwritten when data
        /// arrives. The sheet is left without headers, scroll bars, user zoom or split boxes, so
        /// the resize handler alone controls how it is shown.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
            System.Globalization.CultureInfo cultureInfo1 = new System.Globalization.CultureInfo("en-US", false);
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Groove, System.Drawing.Color.White));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DorveraAlphaScores));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder12 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.Spread.CellType.TextCellType textCellType2 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder13 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.ComplexBorder complexBorder14 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.Spread.CellType.TextCellType textCellType4 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder15 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide((FarPoint.Win.ComplexBorderSideStyle)11));
            FarPoint.Win.Spread.CellType.TextCellType textCellType5 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.ComplexBorder complexBorder21 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Groove), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.ComplexBorder complexBorder22 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            rightPanel = new System.Windows.Forms.Panel();
            fpSpread1 = new FarPoint.Win.Spread.FpSpread();
            fpSpread1_Sheet1 = new FarPoint.Win.Spread.SheetView();
            ((System.ComponentModel.ISupportInitialize)(dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableDrawings)).BeginInit();
            rightPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(fpSpread1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(fpSpread1_Sheet1)).BeginInit();
            SuspendLayout();
            // 
            // frequencyToolStripMenuItem
            // 
            frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            monthlyToolStripMenuItem});
            frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            frequencyToolStripMenuItem.Text = "Frequency";
            frequencyToolStripMenuItem.Visible = false;
            // 
            // monthlyToolStripMenuItem
            // 
            monthlyToolStripMenuItem.Checked = true;
            monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            monthlyToolStripMenuItem.Size = new System.Drawing.Size(138, 26);
            monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // rightPanel
            // 
            rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            rightPanel.BackColor = System.Drawing.Color.White;
            rightPanel.Controls.Add(fpSpread1);
            rightPanel.Location = new System.Drawing.Point(0, 0);
            rightPanel.Name = "rightPanel";
            rightPanel.Size = new System.Drawing.Size(1453, 730);
            rightPanel.TabIndex = 25;
            rightPanel.Resize += new System.EventHandler(rightPanel_Resize);
            // 
            // fpSpread1
            // 
            fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, ";
            fpSpread1.AllowUserZoom = false;
            fpSpread1.BackColor = System.Drawing.Color.White;
            fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            fpSpread1.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread1.HorizontalScrollBarHeight = 13;
            fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread1.Location = new System.Drawing.Point(0, 0);
            fpSpread1.Name = "fpSpread1";
            fpSpread1.RetainSelectionBlock = false;
            fpSpread1.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            fpSpread1_Sheet1});
            fpSpread1.Size = new System.Drawing.Size(1452, 729);
            fpSpread1.TabIndex = 20;
            fpSpread1.TabStripRatio = 0.40835707502374179D;
            tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
            tipAppearance1.Font = new System.Drawing.Font("Arial", 8.25F);
            tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
            fpSpread1.TextTipAppearance = tipAppearance1;
            fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            fpSpread1.VerticalScrollBarWidth = 13;
            fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            // 
            // fpSpread1_Sheet1
            // 
            fpSpread1_Sheet1.Reset();
            fpSpread1_Sheet1.SheetName = "Sheet1";
            fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            fpSpread1_Sheet1.ColumnCount = 23;
            fpSpread1_Sheet1.RowCount = 35;
            fpSpread1_Sheet1.AutoCalculation = false;
            fpSpread1_Sheet1.AutoGenerateColumns = false;
            fpSpread1_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            fpSpread1_Sheet1.Cells.Get(0, 0).RowSpan = 35;
            fpSpread1_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
            fpSpread1_Sheet1.Cells.Get(0, 1).ColumnSpan = 17;
            fpSpread1_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1.Cells.Get(0, 11).Font = new System.Drawing.Font("Arial", 9F);
            fpSpread1_Sheet1.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(0, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1.Cells.Get(0, 12).Font = new System.Drawing.Font("Arial", 9F);
            fpSpread1_Sheet1.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(0, 12).Value = "Fiscal Year End: ";
            fpSpread1_Sheet1.Cells.Get(0, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(0, 14).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            fpSpread1_Sheet1.Cells.Get(0, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(0, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1.Cells.Get(0, 18).Border = complexBorder3;
            fpSpread1_Sheet1.Cells.Get(0, 18).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(0, 22).Border = complexBorder4;
            fpSpread1_Sheet1.Cells.Get(0, 22).RowSpan = 35;
            fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 1).CellType = generalCellType1;
            fpSpread1_Sheet1.Cells.Get(1, 1).ColumnSpan = 7;
            fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(1, 1).Value = "3/5/2010 EST - 33.1";
            fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 2).CellType = generalCellType2;
            fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(1, 2).Value = "3/5/2010 EST - 33.1";
            fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 3).CellType = generalCellType3;
            fpSpread1_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 4).CellType = generalCellType4;
            fpSpread1_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 5).CellType = generalCellType5;
            fpSpread1_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 6).CellType = generalCellType6;
            fpSpread1_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 7).CellType = generalCellType7;
            fpSpread1_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 7).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 8).Border = complexBorder5;
            fpSpread1_Sheet1.Cells.Get(1, 8).CellType = generalCellType8;
            fpSpread1_Sheet1.Cells.Get(1, 8).ColumnSpan = 7;
            fpSpread1_Sheet1.Cells.Get(1, 8).Font = new System.Drawing.Font("Arial", 14F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            fpSpread1_Sheet1.Cells.Get(1, 8).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 8).RowSpan = 2;
            fpSpread1_Sheet1.Cells.Get(1, 8).Value = "Dorvera Alpha Scores";
            fpSpread1_Sheet1.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpread1_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 9).CellType = generalCellType11;
            fpSpread1_Sheet1.Cells.Get(1, 9).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 9).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 10).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 10).CellType = generalCellType12;
            fpSpread1_Sheet1.Cells.Get(1, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 10).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 12).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 12).CellType = generalCellType13;
            fpSpread1_Sheet1.Cells.Get(1, 12).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 12).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 13).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 13).CellType = generalCellType14;
            fpSpread1_Sheet1.Cells.Get(1, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            fpSpread1_Sheet1.Cells.Get(1, 13).ForeColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 14).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(1, 14).CellType = generalCellType15;
            fpSpread1_Sheet1.Cells.Get(1, 14).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular);
            fpSpread1_Sheet1.Cells.Get(1, 14).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(1, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(1, 14).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.DateTimeFormat.Clone()));
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(1, 14).ParseFormatInfo)).FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(1, 14).ParseFormatInfo)).LongDatePattern = "dddd, MMMM dd, yyyy";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(1, 14).ParseFormatInfo)).YearMonthPattern = "MMMM, yyyy";
            fpSpread1_Sheet1.Cells.Get(1, 14).ParseFormatString = "M/d/yyyy";
            fpSpread1_Sheet1.Cells.Get(1, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 16).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(1, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(1, 16).Value = "Dorvera Rank:       ";
            fpSpread1_Sheet1.Cells.Get(1, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(1, 17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(1, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(1, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(1, 19).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(1, 19).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(2, 1).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(2, 1).Value = "Next Expected Report Date:";
            fpSpread1_Sheet1.Cells.Get(2, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(2, 3).CellType = generalCellType16;
            fpSpread1_Sheet1.Cells.Get(2, 3).Font = new System.Drawing.Font("Arial", 9F);
            fpSpread1_Sheet1.Cells.Get(2, 3).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(2, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(2, 3).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.DateTimeFormat.Clone()));
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).LongDatePattern = "dddd, MMMM dd, yyyy";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 3).ParseFormatInfo)).YearMonthPattern = "MMMM, yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 3).ParseFormatString = "M/d/yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(2, 4).CellType = generalCellType17;
            fpSpread1_Sheet1.Cells.Get(2, 4).Font = new System.Drawing.Font("Arial", 9F);
            fpSpread1_Sheet1.Cells.Get(2, 4).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(2, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(2, 4).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.DateTimeFormat.Clone()));
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 4).ParseFormatInfo)).FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 4).ParseFormatInfo)).LongDatePattern = "dddd, MMMM dd, yyyy";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 4).ParseFormatInfo)).YearMonthPattern = "MMMM, yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 4).ParseFormatString = "M/d/yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 4).Value = new System.DateTime(2010, 5, 11, 0, 0, 0, 0);
            fpSpread1_Sheet1.Cells.Get(2, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.Cells.Get(2, 5).CellType = generalCellType18;
            fpSpread1_Sheet1.Cells.Get(2, 5).Font = new System.Drawing.Font("Arial", 9F);
            fpSpread1_Sheet1.Cells.Get(2, 5).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(2, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(2, 5).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.DateTimeFormat.Clone()));
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 5).ParseFormatInfo)).FullDateTimePattern = "dddd, MMMM dd, yyyy h:mm:ss tt";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 5).ParseFormatInfo)).LongDatePattern = "dddd, MMMM dd, yyyy";
            ((System.Globalization.DateTimeFormatInfo)(fpSpread1_Sheet1.Cells.Get(2, 5).ParseFormatInfo)).YearMonthPattern = "MMMM, yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 5).ParseFormatString = "M/d/yyyy";
            fpSpread1_Sheet1.Cells.Get(2, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            generalCellType20.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("generalCellType17.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            fpSpread1_Sheet1.Cells.Get(2, 15).CellType = generalCellType20;
            fpSpread1_Sheet1.Cells.Get(2, 15).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(2, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            fpSpread1_Sheet1.Cells.Get(2, 15).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(2, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(2, 15).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(2, 15).Value = "Style Scores:       ";
            fpSpread1_Sheet1.Cells.Get(2, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 17).Value = "Growth:";
            fpSpread1_Sheet1.Cells.Get(2, 17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 18).Value = "Value";
            fpSpread1_Sheet1.Cells.Get(2, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 19).Value = "Momentum:";
            fpSpread1_Sheet1.Cells.Get(2, 19).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 20).Value = "CGM:";
            fpSpread1_Sheet1.Cells.Get(2, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(2, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(2, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(3, 1).Border = complexBorder6;
            fpSpread1_Sheet1.Cells.Get(3, 1).ColumnSpan = 21;
            textCellType1.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("textCellType1.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            textCellType1.Static = true;
            fpSpread1_Sheet1.Cells.Get(4, 1).CellType = textCellType1;
            fpSpread1_Sheet1.Cells.Get(4, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(4, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 1).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(4, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(4, 1).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(4, 1).Value = "Dorvera Indicator*         ";
            fpSpread1_Sheet1.Cells.Get(4, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(4, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(4, 6).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(4, 7).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 2).CellType = generalCellType21;
            fpSpread1_Sheet1.Cells.Get(5, 2).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(5, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 2).ForeColor = System.Drawing.Color.Black;
            fpSpread1_Sheet1.Cells.Get(5, 2).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(5, 2).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(5, 2).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(5, 2).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(5, 8).Border = complexBorder9;
            fpSpread1_Sheet1.Cells.Get(5, 8).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(5, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 8).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(5, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 8).Value = "Growth Score";
            fpSpread1_Sheet1.Cells.Get(5, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 10).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 11).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 12).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 13).Border = complexBorder10;
            fpSpread1_Sheet1.Cells.Get(5, 13).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(5, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 13).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(5, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 13).Value = "Value Score";
            fpSpread1_Sheet1.Cells.Get(5, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 14).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 16).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 17).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 18).Border = complexBorder11;
            fpSpread1_Sheet1.Cells.Get(5, 18).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(5, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(5, 18).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(5, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 18).Value = "Momentum Score";
            fpSpread1_Sheet1.Cells.Get(5, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(5, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(6, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(6, 1).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(6, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 1).Value = "              Ranked 2 out 99";
            fpSpread1_Sheet1.Cells.Get(6, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(6, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(6, 8).Value = "Proj. EPS Growth (F1/F0)";
            fpSpread1_Sheet1.Cells.Get(6, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(6, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(6, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(6, 11).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(6, 11).Value = -0.47749999999999998D;
            fpSpread1_Sheet1.Cells.Get(6, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(6, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(6, 13).Value = "P/E (F1)";
            fpSpread1_Sheet1.Cells.Get(6, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(6, 16).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(6, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(6, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(6, 18).Value = "1 Week Volume Change";
            fpSpread1_Sheet1.Cells.Get(6, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(6, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(6, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(6, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(6, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(7, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(7, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(7, 8).Value = "Hist. EPS Growth (Q0/Q-1)";
            fpSpread1_Sheet1.Cells.Get(7, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(7, 11).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(7, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(7, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(7, 13).Value = "P/E (F1) Rel to Industry";
            fpSpread1_Sheet1.Cells.Get(7, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(7, 16).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(7, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(7, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(7, 18).Value = "1 Week Price Chg Rel to Industry";
            fpSpread1_Sheet1.Cells.Get(7, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(7, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(7, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(7, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(7, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 1).Border = complexBorder12;
            fpSpread1_Sheet1.Cells.Get(8, 1).ColumnSpan = 6;
            fpSpread1_Sheet1.Cells.Get(8, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(8, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(8, 1).Value = "Dorvera Rank & Indicator";
            fpSpread1_Sheet1.Cells.Get(8, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(8, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(8, 8).Value = "Qtr CFO Growth";
            fpSpread1_Sheet1.Cells.Get(8, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(8, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(8, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(8, 11).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(8, 11).Value = 0.27729999999999999D;
            fpSpread1_Sheet1.Cells.Get(8, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(8, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(8, 13).Value = "PEG Ratio";
            fpSpread1_Sheet1.Cells.Get(8, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(8, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(8, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(8, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(8, 16).Value = 37.890000000000001D;
            fpSpread1_Sheet1.Cells.Get(8, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(8, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(8, 18).Value = "(F1) EPS Est 1 Week Change";
            fpSpread1_Sheet1.Cells.Get(8, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(8, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(8, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(8, 20).ParseFormatInfo)).NumberDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(8, 20).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(8, 20).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(8, 20).Value = 7.7999999999999998D;
            fpSpread1_Sheet1.Cells.Get(8, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(8, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(9, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(9, 1).Value = "Agreement: F1 Estimate Revisions (#Up - #Dn 4 Wks)";
            fpSpread1_Sheet1.Cells.Get(9, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(9, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(9, 6).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(9, 6).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(9, 6).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(9, 6).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(9, 6).Value = 0D;
            fpSpread1_Sheet1.Cells.Get(9, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(9, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(9, 8).Value = "2 Yr CFO Growth";
            fpSpread1_Sheet1.Cells.Get(9, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(9, 11).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(9, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(9, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(9, 13).Value = "P/S (F1)";
            fpSpread1_Sheet1.Cells.Get(9, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(9, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(9, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(9, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(9, 16).Value = 18.059999999999999D;
            fpSpread1_Sheet1.Cells.Get(9, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(9, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(9, 18).Value = "(F1) EPS Est 4 Week Change";
            fpSpread1_Sheet1.Cells.Get(9, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(9, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(9, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(9, 20).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(9, 20).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(9, 20).Value = 11.390000000000001D;
            fpSpread1_Sheet1.Cells.Get(9, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(9, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(10, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(10, 1).Value = "Magnitude: F1 Consensus Estimate Trend (12 Week Rev)";
            fpSpread1_Sheet1.Cells.Get(10, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(10, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(10, 6).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(10, 6).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(10, 6).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(10, 6).Value = -0.2993D;
            fpSpread1_Sheet1.Cells.Get(10, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(10, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(10, 8).Value = "Return on Equity (ROE)";
            fpSpread1_Sheet1.Cells.Get(10, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(10, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(10, 11).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(10, 11).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(10, 11).Value = 1.1200000000000001D;
            fpSpread1_Sheet1.Cells.Get(10, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(10, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(10, 13).Value = "P/S (TTM)";
            fpSpread1_Sheet1.Cells.Get(10, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(10, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(10, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(10, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(10, 16).Value = 43.340000000000003D;
            fpSpread1_Sheet1.Cells.Get(10, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(10, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(10, 18).Value = "(F1) EPS Est 12 Week Change";
            fpSpread1_Sheet1.Cells.Get(10, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(10, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(10, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(10, 20).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(10, 20).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(10, 20).Value = 40.009999999999998D;
            fpSpread1_Sheet1.Cells.Get(10, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(10, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(11, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(11, 1).Value = "Upside: F1 Dorvera Consensus vs Most Accurate";
            fpSpread1_Sheet1.Cells.Get(11, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(11, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(11, 6).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(11, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(11, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(11, 8).Value = "(NI – CFO) / Total Assets";
            fpSpread1_Sheet1.Cells.Get(11, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(11, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(11, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(11, 11).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(11, 11).Value = 0.43159999999999998D;
            fpSpread1_Sheet1.Cells.Get(11, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(11, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(11, 13).Value = "P/CFO";
            fpSpread1_Sheet1.Cells.Get(11, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(11, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(11, 16).ParseFormatInfo)).NumberDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(11, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(11, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(11, 16).Value = 1267.8D;
            fpSpread1_Sheet1.Cells.Get(11, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(11, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(11, 18).Value = "(Q1) EPS Est 1 Week Change";
            fpSpread1_Sheet1.Cells.Get(11, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(11, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(11, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(11, 20).ParseFormatInfo)).NumberDecimalDigits = 0;
            fpSpread1_Sheet1.Cells.Get(11, 20).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(11, 20).Value = 3985743D;
            fpSpread1_Sheet1.Cells.Get(11, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(11, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(12, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(12, 1).Value = "Last EPS Surprise";
            fpSpread1_Sheet1.Cells.Get(12, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(12, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(12, 6).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(12, 6).ParseFormatInfo)).NumberDecimalDigits = 9;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(12, 6).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(12, 6).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(12, 6).Value = -0.119999997D;
            fpSpread1_Sheet1.Cells.Get(12, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(12, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(12, 8).Value = "Asset  Turnover";
            fpSpread1_Sheet1.Cells.Get(12, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(12, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(12, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(12, 11).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(12, 11).Value = -0.0044000000000000003D;
            fpSpread1_Sheet1.Cells.Get(12, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(12, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(12, 13).Value = "P/CFO Rel to Industry";
            fpSpread1_Sheet1.Cells.Get(12, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(12, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(12, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(12, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(12, 16).Value = 2.1400000000000001D;
            fpSpread1_Sheet1.Cells.Get(12, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(12, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(12, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(12, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(12, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(12, 20).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(12, 20).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(12, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(12, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(13, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(13, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(13, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(13, 11).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(13, 11).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(13, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(13, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(13, 13).Value = "EV/EBITDA Annual";
            fpSpread1_Sheet1.Cells.Get(13, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(13, 16).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(13, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(13, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(13, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(13, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(13, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(13, 20).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(13, 20).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(13, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(13, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(14, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(14, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(14, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(14, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(14, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(14, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(14, 16).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(14, 16).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(14, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(14, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(14, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(14, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(14, 20).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(14, 20).ParseFormatInfo)).PercentDecimalDigits = 1;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(14, 20).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(14, 20).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(14, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(14, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType2.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("textCellType2.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            textCellType2.Static = true;
            fpSpread1_Sheet1.Cells.Get(17, 1).CellType = textCellType2;
            fpSpread1_Sheet1.Cells.Get(17, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(17, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 1).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(17, 1).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(17, 1).Value = "Earnings Quality Score       ";
            fpSpread1_Sheet1.Cells.Get(17, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 2).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 3).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 3).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 4).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 4).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 5).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 6).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 6).ForeColor = System.Drawing.Color.Green;
            generalCellType23.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("generalCellType19.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            fpSpread1_Sheet1.Cells.Get(17, 7).CellType = generalCellType23;
            fpSpread1_Sheet1.Cells.Get(17, 7).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(17, 7).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 7).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 7).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(17, 7).Value = "      Earnings & Dividend Quality Score";
            fpSpread1_Sheet1.Cells.Get(17, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 8).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 9).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 10).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 11).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 12).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            generalCellType24.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("generalCellType20.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            fpSpread1_Sheet1.Cells.Get(17, 13).CellType = generalCellType24;
            fpSpread1_Sheet1.Cells.Get(17, 13).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(17, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 13).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            fpSpread1_Sheet1.Cells.Get(17, 13).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(17, 13).Value = "Price Response Indicator";
            fpSpread1_Sheet1.Cells.Get(17, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 14).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 15).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 16).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 17).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            generalCellType25.BackgroundImage = new FarPoint.Win.Picture(((System.Drawing.Image)(resources.GetObject("generalCellType21.BackgroundImage"))), FarPoint.Win.RenderStyle.Fit, System.Drawing.Color.Empty, 0, FarPoint.Win.HorizontalAlignment.Center, FarPoint.Win.VerticalAlignment.Top);
            fpSpread1_Sheet1.Cells.Get(17, 18).CellType = generalCellType25;
            fpSpread1_Sheet1.Cells.Get(17, 18).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(17, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 18).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 18).Tag = "Link";
            fpSpread1_Sheet1.Cells.Get(17, 18).Value = "  Dorvera Insider Rank";
            fpSpread1_Sheet1.Cells.Get(17, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(17, 19).Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 19).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(17, 20).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(17, 20).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(18, 2).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(18, 2).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(18, 2).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 2).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 2).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(18, 2).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(18, 8).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(18, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(18, 8).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 8).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 8).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(18, 8).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(18, 13).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(18, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(18, 18).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(18, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(18, 18).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 18).ParseFormatInfo)).NumberDecimalDigits = 0;
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(18, 18).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(18, 18).ParseFormatString = "n";
            fpSpread1_Sheet1.Cells.Get(19, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(19, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(19, 1).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(19, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 1).Value = "              Ranked 2 out 10";
            fpSpread1_Sheet1.Cells.Get(19, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 8).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(19, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(19, 8).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(19, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 8).Value = "Ranked 2 out 10";
            fpSpread1_Sheet1.Cells.Get(19, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 13).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(19, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(19, 13).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(19, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 13).Value = "Ranked A  through E";
            fpSpread1_Sheet1.Cells.Get(19, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 18).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(19, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(19, 18).ForeColor = System.Drawing.Color.Green;
            fpSpread1_Sheet1.Cells.Get(19, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(19, 18).Value = "Ranked 2 out 6";
            fpSpread1_Sheet1.Cells.Get(19, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(21, 1).Border = complexBorder7;
            fpSpread1_Sheet1.Cells.Get(21, 1).ColumnSpan = 6;
            fpSpread1_Sheet1.Cells.Get(21, 1).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(21, 1).Value = "Earnings Score";
            fpSpread1_Sheet1.Cells.Get(21, 8).Border = complexBorder8;
            fpSpread1_Sheet1.Cells.Get(21, 8).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(21, 8).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(21, 8).Value = "Earnings & Dividend Score";
            fpSpread1_Sheet1.Cells.Get(21, 13).Border = complexBorder13;
            fpSpread1_Sheet1.Cells.Get(21, 13).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(21, 13).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(21, 13).Value = "Price Response Indicator";
            fpSpread1_Sheet1.Cells.Get(21, 18).Border = complexBorder14;
            fpSpread1_Sheet1.Cells.Get(21, 18).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(21, 18).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(21, 18).Value = "Dorvera Insider Rank";
            fpSpread1_Sheet1.Cells.Get(22, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(22, 1).Value = "EPS Increases: 5 Years";
            fpSpread1_Sheet1.Cells.Get(22, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(22, 6).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(22, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(22, 8).Value = "R² EPS: 10 Year";
            fpSpread1_Sheet1.Cells.Get(22, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(22, 11).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(22, 11).ParseFormatInfo)).NumberGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(22, 11).ParseFormatString = "N";
            fpSpread1_Sheet1.Cells.Get(22, 11).Value = 0.03D;
            fpSpread1_Sheet1.Cells.Get(22, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(22, 13).Value = "Surprise %:";
            fpSpread1_Sheet1.Cells.Get(22, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(22, 16).ParseFormatInfo = ((System.IFormatProvider)(cultureInfo1.NumberFormat.Clone()));
            ((System.Globalization.NumberFormatInfo)(fpSpread1_Sheet1.Cells.Get(22, 16).ParseFormatInfo)).PercentGroupSizes = new int[] {
        0};
            fpSpread1_Sheet1.Cells.Get(22, 16).ParseFormatString = "P";
            fpSpread1_Sheet1.Cells.Get(22, 16).Value = 0.076899999999999996D;
            fpSpread1_Sheet1.Cells.Get(22, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(22, 18).Value = "Insider Held %:";
            fpSpread1_Sheet1.Cells.Get(22, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(22, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(22, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(22, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(22, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(23, 1).Value = "Growth Increases: 3 Years";
            fpSpread1_Sheet1.Cells.Get(23, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(23, 6).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(23, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(23, 8).Value = "R² Dividend: 10 Year";
            fpSpread1_Sheet1.Cells.Get(23, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(23, 11).Value = FarPoint.CalcEngine.CalcError.NotAvailable;
            fpSpread1_Sheet1.Cells.Get(23, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(23, 13).Value = "Price Response: 5 Days Prior";
            fpSpread1_Sheet1.Cells.Get(23, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(23, 16).Value = "Calculated";
            fpSpread1_Sheet1.Cells.Get(23, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(23, 18).Value = "# of Buyers: 12 Weeks";
            fpSpread1_Sheet1.Cells.Get(23, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(23, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(23, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(23, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(23, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 1).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(24, 1).Value = "Breakout: SUE using Actuals";
            fpSpread1_Sheet1.Cells.Get(24, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(24, 6).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(24, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 8).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(24, 8).Value = "Dividend Increases: 5 Years";
            fpSpread1_Sheet1.Cells.Get(24, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(24, 11).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(24, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(24, 13).Value = "Price Response: 5 Days After";
            fpSpread1_Sheet1.Cells.Get(24, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(24, 16).Value = "Calculated";
            fpSpread1_Sheet1.Cells.Get(24, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(24, 18).Value = "# of Sellers: 12 Weeks";
            fpSpread1_Sheet1.Cells.Get(24, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(24, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(24, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(24, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(24, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(25, 13).ColumnSpan = 3;
            fpSpread1_Sheet1.Cells.Get(25, 13).Value = "Last EPS Report Date";
            fpSpread1_Sheet1.Cells.Get(25, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(25, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(25, 16).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(25, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            textCellType4.ReadOnly = true;
            fpSpread1_Sheet1.Cells.Get(25, 18).CellType = textCellType4;
            fpSpread1_Sheet1.Cells.Get(25, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(25, 18).Value = "% Chg in shares of insiders";
            fpSpread1_Sheet1.Cells.Get(25, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(25, 20).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(25, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(25, 20).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(25, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(26, 5).Border = complexBorder15;
            fpSpread1_Sheet1.Cells.Get(26, 5).ColumnSpan = 5;
            fpSpread1_Sheet1.Cells.Get(26, 5).Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            fpSpread1_Sheet1.Cells.Get(26, 5).Value = "Quality Score";
            textCellType5.ReadOnly = true;
            fpSpread1_Sheet1.Cells.Get(26, 18).CellType = textCellType5;
            fpSpread1_Sheet1.Cells.Get(26, 18).ColumnSpan = 2;
            fpSpread1_Sheet1.Cells.Get(26, 18).Value = "   trading: 12 Weeks";
            fpSpread1_Sheet1.Cells.Get(26, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            fpSpread1_Sheet1.Cells.Get(26, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(27, 5).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(27, 5).Value = "Cash Flow Earnings Growth";
            fpSpread1_Sheet1.Cells.Get(27, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(27, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(27, 9).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(27, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(28, 5).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(28, 5).Value = "Cash Flow Earnings Greater than Accrued Earnings";
            fpSpread1_Sheet1.Cells.Get(28, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(28, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(28, 9).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(28, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(29, 5).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(29, 5).Value = "ROE Increases: 3 Years";
            fpSpread1_Sheet1.Cells.Get(29, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(29, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(29, 9).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(29, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(30, 5).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(30, 5).Value = "ROA Increases: 3 Years";
            fpSpread1_Sheet1.Cells.Get(30, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(30, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(30, 9).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(30, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(30, 16).Value = " ";
            fpSpread1_Sheet1.Cells.Get(31, 5).ColumnSpan = 4;
            fpSpread1_Sheet1.Cells.Get(31, 5).Value = "Cash Flow Increases: 3 Years";
            fpSpread1_Sheet1.Cells.Get(31, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(31, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1_Sheet1.Cells.Get(31, 9).Value = FarPoint.CalcEngine.CalcError.Name;
            fpSpread1_Sheet1.Cells.Get(31, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            fpSpread1_Sheet1.Cells.Get(33, 1).Border = complexBorder21;
            fpSpread1_Sheet1.Cells.Get(33, 1).ColumnSpan = 14;
            fpSpread1_Sheet1.Cells.Get(33, 1).Value = "* Dorvera Rank = 1 when Indicator <= 5, ZR = 2 when Indicator 5 < I <= 20, ZR = 3 when Indicator 20 < I <= 79, ZR = 4 when Indicator 79 < I <= 94, ZR = 5 when Indicator 94 < I <= 99";
            fpSpread1_Sheet1.Cells.Get(34, 1).Border = complexBorder22;
            fpSpread1_Sheet1.Cells.Get(34, 1).ColumnSpan = 21;
            fpSpread1_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
            fpSpread1_Sheet1.ColumnHeader.Visible = false;
            fpSpread1_Sheet1.Columns.Default.Width = 50F;
            fpSpread1_Sheet1.Columns.Get(0).Width = 15F;
            fpSpread1_Sheet1.Columns.Get(1).Width = 30F;
            fpSpread1_Sheet1.Columns.Get(3).Width = 60F;
            fpSpread1_Sheet1.Columns.Get(4).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(5).Width = 90F;
            fpSpread1_Sheet1.Columns.Get(6).Width = 80F;
            fpSpread1_Sheet1.Columns.Get(7).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(8).Width = 90F;
            fpSpread1_Sheet1.Columns.Get(9).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(10).Width = 90F;
            fpSpread1_Sheet1.Columns.Get(11).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(12).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(13).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(14).Width = 35F;
            fpSpread1_Sheet1.Columns.Get(15).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(16).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(17).Width = 70F;
            fpSpread1_Sheet1.Columns.Get(18).Width = 76F;
            fpSpread1_Sheet1.Columns.Get(19).Width = 90F;
            fpSpread1_Sheet1.Columns.Get(20).Width = 77F;
            fpSpread1_Sheet1.Columns.Get(21).Width = 25F;
            fpSpread1_Sheet1.Columns.Get(22).Width = 18F;
            fpSpread1_Sheet1.DataAutoCellTypes = false;
            fpSpread1_Sheet1.DataAutoSizeColumns = false;
            fpSpread1_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
            fpSpread1_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            fpSpread1_Sheet1.RowHeader.Columns.Default.Resizable = false;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.BackColor = System.Drawing.Color.Lavender;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.Locked = false;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            fpSpread1_Sheet1.RowHeader.DefaultStyle.Parent = "HeaderDefault";
            fpSpread1_Sheet1.RowHeader.Visible = false;
            fpSpread1_Sheet1.Rows.Default.Height = 15F;
            fpSpread1_Sheet1.Rows.Get(0).Height = 30F;
            fpSpread1_Sheet1.Rows.Get(1).Height = 25F;
            fpSpread1_Sheet1.Rows.Get(2).Height = 25F;
            fpSpread1_Sheet1.Rows.Get(4).Height = 30F;
            fpSpread1_Sheet1.Rows.Get(5).Height = 30F;
            fpSpread1_Sheet1.Rows.Get(6).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(7).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(8).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(9).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(10).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(11).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(12).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(13).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(14).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(15).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(16).Height = 10F;
            fpSpread1_Sheet1.Rows.Get(17).Height = 30F;
            fpSpread1_Sheet1.Rows.Get(18).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(19).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(20).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(21).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(22).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(23).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(24).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(25).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(26).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(27).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(28).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(29).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(30).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(31).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(32).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(33).Height = 20F;
            fpSpread1_Sheet1.Rows.Get(34).Height = 20F;
            fpSpread1_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpread1_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
            fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // DorveraAlphaScores
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.White;
            Controls.Add(rightPanel);
            Name = "DorveraAlphaScores";
            Size = new System.Drawing.Size(1453, 730);
            Resize += new System.EventHandler(DorveraAlphaScores_Resize);
            ((System.ComponentModel.ISupportInitialize)(dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableDrawings)).EndInit();
            rightPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(fpSpread1_Sheet1)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Entry point when the view is opened for an action. It rebuilds the request for the
        /// action's key but does not send it; the server call happens in DoDisplay.
        /// </summary>
        public override void InitState(ActionDescription ad)
        {
            string initStateKey = ad.initStateKey;
            ClearSpread();
            InitRequests(initStateKey);
        }

        /// <summary>
        /// Derives three trading-day dates around the context's last report date, writes them and
        /// the raw date into the embedded request XML, and stores the result as a fresh
        /// requestManager.
        /// </summary>
        private void InitRequests(string initStateKey)
        {
            BaseContextControl cc = mainForm.executeManager.GetContextControl();            
            string le = cc.LastReportDate;
            string lastEpsRepDateM1d = "";
            string lastEpsRepDateM6d = "";
            string lastEpsRepDateP5d = "";

            DateTime lastEpsRepDate = DateTime.Today.AddDays(-7);
            // If LastReportDate does not parse, the three derived date strings stay empty. Their
            // placeholders are then replaced with nothing, while LastEpsRepDate still receives the
            // raw string.
            if (DateTime.TryParse(le, out lastEpsRepDate))
            {
                // One weekday before the report: Saturday moves back to Friday and Sunday moves
                // back two days to Friday. For a Monday report, the day before is Sunday, so M1d
                // becomes the previous Friday.
                DateTime cDate = lastEpsRepDate.AddDays(-1);
                if (cDate.DayOfWeek == DayOfWeek.Saturday)
                {
                    cDate = cDate.AddDays(-1);
                }
                else if (cDate.DayOfWeek == DayOfWeek.Sunday)
                {
                    cDate = cDate.AddDays(-2);
                }
                lastEpsRepDateM1d = cDate.ToString("MM/dd/yyyy");

                // Steps back five more weekdays from M1d, skipping weekends the same way. From
                // that Friday the steps are Thursday, Wednesday, Tuesday, Monday and then Sunday,
                // which becomes Friday, so M6d is the Friday one week earlier.
                for (int i = 1; i < 6; i++)
                {
                    cDate = cDate.AddDays(-1);
                    if (cDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        cDate = cDate.AddDays(-1);
                    }
                    else if (cDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        cDate = cDate.AddDays(-2);
                    }
                }

                lastEpsRepDateM6d = cDate.ToString("MM/dd/yyyy");

                // Starts again from the report date itself and walks forward five weekdays:
                // Saturday jumps to Monday (+2) and Sunday to Monday (+1). A Monday report goes
                // Tuesday through Friday, then Saturday becomes the next Monday.
                cDate = lastEpsRepDate;
                for (int i = 1; i < 6; i++)
                {
                    cDate = cDate.AddDays(1);
                    if (cDate.DayOfWeek == DayOfWeek.Saturday)
                    {
                        cDate = cDate.AddDays(2);
                    }
                    else if (cDate.DayOfWeek == DayOfWeek.Sunday)
                    {
                        cDate = cDate.AddDays(1);
                    }
                }

                lastEpsRepDateP5d = cDate.ToString("MM/dd/yyyy");
            }

            // A new request object is created each time, so no response from the previous ticker
            // or action survives into GetResponseByKey.
            requestManager = null;
            requestManager = new KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;

            Stream stream = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The resource name must match the embedded XML's namespace path exactly, or
            // GetManifestResourceStream returns no stream and xdoc.Load fails.
            stream = assembly.GetManifestResourceStream("DorteRo.KeyStats.DorveraAlphaScores.DorveraAlphaScoresDataDescription.xml");

            //сформируем xml файл
            XmlDocument xdoc = new XmlDocument();
            // The suffixed placeholders are replaced before the bare LastEpsRepDate because the
            // bare name is a prefix of all three. Replacing it first would turn
            // "LastEpsRepDateM6d" into the raw date followed by "M6d".
            xdoc.Load(stream);

            //дадим реальные даты
            StringBuilder sb = new StringBuilder(
                xdoc.OuterXml.Replace("LastEpsRepDateM6d", lastEpsRepDateM6d)
                             .Replace("LastEpsRepDateM1d", lastEpsRepDateM1d)
                             .Replace("LastEpsRepDateP5d", lastEpsRepDateP5d)
                             .Replace("LastEpsRepDate", le));

            requestManager.AddRequestFromXML(sb.ToString());
        }

        /// <summary>
        /// Offers only the table view in the clipboard dialog, which matches the single top-left
        /// pane reported by GetCurrentViewLayout.
        /// </summary>
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        { 
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
        }

        /// <summary>
        /// Only the top-left pane exists, so PrintTo and DoCopyToClipBoard act only when topLeft is
        /// set.
        /// </summary>
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }


        /// <summary>
        /// Prints the sheet at 95% of its current zoom without headers or border. The spread is
        /// centred horizontally when it is narrower than the target rectangle, then shifted right
        /// by a margin. Any failure during printing is swallowed.
        /// </summary>
        public override void PrintTo(Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            try
            {
                StringFormat drawFormat = new StringFormat();
                drawFormat.Alignment = StringAlignment.Center;
                drawFormat.FormatFlags = StringFormatFlags.LineLimit;
                PrintInfo pi = new PrintInfo();
                pi.ShowColumnHeaders = false;
                pi.ShowRowHeaders = false;
                pi.ShowBorder = false;
                pi.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(pi, 0);

                int w = 0;
                // Horizontal centring: with place.Width 1200 and a spread 1000 wide, w is 100, so
                // X moves right by 100 and the width shrinks to 1000.
                if (fpSpread1.Width < place.Width)
                {
                    w = (place.Width - fpSpread1.Width) / 2;
                    place.X = place.Left + w;
                    place.Width = fpSpread1.Width;
                }

                int h = 0;
                // Vertically, only the top moves down by half the spare height and the height
                // shrinks by that same half, so the bottom edge stays where it was.
                if (fpSpread1.Height < place.Height)
                {
                    h = (place.Height - fpSpread1.Height) / 2;
                    place.Y = place.Top + h;
                    place.Height = place.Height - h;
                }

                if (topLeft)
                {
                    // The left margin is 5 pixels plus 2.5% of the width, rounded up; a width of
                    // 1000 gives 5 + 25 = 30 pixels.
                    double ld = ((double)5) + place.Width * 0.05 / 2;
                    place.X = place.X + (int)Math.Ceiling(ld);
                    fpSpread1.OwnerPrintDraw(graphics, place, 0, 1);
                }

            }
            catch (Exception e){}
        }        

        /// <summary>
        /// With no writer supplied, writes the sheet to a new CSV file under the user's Temp folder
        /// and opens it. With a writer, appends the sheet to that writer so the caller can collect
        /// several views into one file. Errors are swallowed in both cases.
        /// </summary>
        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            try
            {
                //создадим поток вывода
                if (exportWriterCollector == null)
                {
                    // The file name combines the action key, ticker, compare code, compare ticker
                    // and the current tick count; the tick count keeps repeated exports of the
                    // same view from sharing a file.
                    string csvFileName = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Temp\\exportDataToExcel_" +
                         action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" +
                         DateTime.Now.Ticks.ToString() + ".csv";

                    System.Text.Encoding ascii = new System.Text.ASCIIEncoding();
                    StringBuilder sb = new StringBuilder();
                    // Spaces are removed from the file-name part only, and the directory part is
                    // kept as it is.
                    csvFileName = Path.Combine(Path.GetDirectoryName(csvFileName), Path.GetFileName(csvFileName).Replace(" ", ""));                    
                    // Written as ASCII in append mode. The using block closes the file before
                    // CallExcelWithExportData opens it.
                    using (var csvStream = new StreamWriter(csvFileName, true /*append*/, ascii))                    
                    {
                        CollectDataToExcel(csvStream);
                    }
                    CallExcelWithExportData(csvFileName);
                }
                else
                {
                    CollectDataToExcel(exportWriterCollector);
                }
            }
            catch {}
            return;
        }

        /// <summary>
        /// Exports the whole spread without row or column headers through the base class's table
        /// exporter.
        /// </summary>
        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            ExportTableDataToExcel(exportWriter, null, fpSpread1, false, false);
        }

        /// <summary>
        /// Opens the clipboard dialog for this view without a header row, and disposes it once the
        /// modal dialog returns.
        /// </summary>
        public override void CopyToClipBoard()
        {
            DorteRo.commonGUI.ClipBoard clipBoard = new DorteRo.commonGUI.ClipBoard(action);
            InitClipboardSelection(clipBoard.clipboardSelection);
            clipBoard.WithHeader = false;
            clipBoard.ShowDialog();
            clipBoard.Dispose();            
       }

        /// <summary>
        /// Copies a screen image of rightPanel. The scroll-bar policies are set to Never and the
        /// spread is refreshed first, so no bars appear in the captured image.
        /// </summary>
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            if (topLeft)
            {
                IntPtr handle = this.rightPanel.Handle;

                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
                fpSpread1.Refresh();
                CommonFunctions.CopyToClipboard(handle, rightPanel.Width, rightPanel.Height, true);
                // After the copy, both policies are set to AsNeeded, which is not the Never that
                // InitializeComponent set.
                fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
                fpSpread1.Refresh();
            }
        }

        /// <summary>
        /// Sets the action but reuses the existing requestManager, so it displays whatever request
        /// InitState or RefreshByContext last built.
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            action = ad;
            DoDisplay();
        }

        /// <summary>
        /// Rebuilds the request for the current context and redisplays it. When putToHistory is
        /// set, the step is also recorded in history and timed.
        /// </summary>
        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance stepper = null;
            // stepper is created only inside this branch, and the matching FinishStep below is
            // guarded by the same flag.
            if (putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                stepper = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            InitRequests(action.initStateKey);
            DoDisplay();
            if (putToHistory)
            {
                stepper.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        /// <summary>
        /// Sends the prepared request for context.ticker with compare code "NONE" and no raw
        /// time-series part. The spread is filled only if the request reports success; otherwise it
        /// keeps its previous contents.
        /// </summary>
        public override void DoDisplay()
        {
            ClearSpread();
            this.BringToFront();

            // The wait cursor is reset only after the request and fill finish; an exception in
            // between leaves it showing.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;            

            string compareCode = "NONE";
            string rawTimeSeriesRequest = string.Empty;

            if (requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, compareCode, rawTimeSeriesRequest, "DorveraAlphaScores", null))
            {
                FillDataByKeys();                               
            }

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void FillDataByKeys() 
        {
            correctTopView("tkrFakeCell");
        }

        private void correctTopView(string cellName)
        {
            // Fetches every response row under the "DorveraAlphaScores" key, with no further
            // filters, for FillSpread.
            DataRow[] rows = requestManager.GetResponseByKey("DorveraAlphaScores", null, null, null, null);
            FillSpread(rows);
        }        
        
        private void ClearSpread()
        {
        }

        /// <summary>
        /// Writes each response row into the sheet cell named in its tkrCell column, such as "G7",
        /// applying the row's format or transform. Then it sets the title in cell (0,1) and the
        /// price subtitle in cell (1,1).
        /// </summary>
        private void FillSpread(DataRow[] response) 
        {
            ClearSpread();

            //додадим индикаторы и оценки, так чтоб потом могли переопределить
            FillIndicatorsAndScores();
            
            // Layout is suspended while the cells are written and resumed below with a forced
            // layout, so the sheet redraws once.
            fpSpread1.SuspendLayout();
            
            string value = null;
            string valueFormat = null;
            string valueTransformationType = null;            
            
            int r = -1;
            int c = -1;
            string cellName = string.Empty;
            string transformKey = string.Empty;
            for (int i = 0; i < response.Length; i++)
            {
                cellName = (string)response[i]["tkrCell"];
                // Rows with an empty cell name carry no position and are skipped.
                if (cellName == "") continue;

                value = (string)response[i]["value"];
                valueTransformationType = (string)response[i]["srvFrm"];
                valueFormat = (string)response[i]["frm"];
                transformKey = (string)response[i]["trnsf"];

                // An empty value, or one containing "ERROR" in any letter case, becomes "N/A" with
                // no format. Further down, such a cell is blanked rather than showing the text.
                if (value.Length == 0 || (value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
                {
                    valueFormat = "";
                    value = "N/A";
                }
                else
                {
                    // With no client format, the server format code picks one: "1" means whole
                    // numbers ("#0") and "2" means one decimal ("#0.0"). "3" means the value is
                    // used as text.
                    if (valueFormat == "" || valueFormat == null)
                    {
                        switch (valueTransformationType)
                        {
                            case "1":
                                valueFormat = "#0";
                                break;
                            case "2":
                                valueFormat = "#0.0";
                                break;
                            case "3":
                                valueFormat = "";
                                break;
                        }
                    }
                    else                    
                        if(valueFormat == "Aw")
                        {
                            // The format "Aw" also means the value is used as received.
                            valueFormat = "";
                        }
                }

                try
                {
                    // The digits after the letter are the 1-based row, so "G7" gives 7 and then
                    // row 6. Note that c holds the row here and r holds the column.
                    c = System.Convert.ToInt32(cellName.Substring(1));
                }
                catch (Exception e) { }
                c = c - 1;
                // The letter gives the 0-based column, so "G" gives 6 and "G7" addresses Cells[6,
                // 6]. Only a single letter is read, which limits this to columns A–Z (0–25).
                r = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(cellName[0]);

                string sValue = "";
                // With "#0.0%", .NET multiplies by 100 when it formats, so the value is divided by
                // 100 first. A server value of "12.5" becomes 0.125, which prints as "12.5%".
                Boolean excVal = string.CompareOrdinal(valueFormat, "#0.0%") == 0;

                if (value.IndexOf("N/A") == -1)
                {
                    // A transform key replaces all formatting. Transform receives the row in its
                    // row parameter and the column in its col parameter.
                    if (transformKey != string.Empty)
                    {
                        sValue = Transform(c, r, value, transformKey);
                        if (sValue != null) fpSpread1.Sheets[0].Cells[c, r].Value = sValue;
                    }
                    else
                    {
                        if (valueFormat.Length != 0)
                        {
                            if (CommonFunctions.ValidateValue(value))
                            {
                                if (!excVal)
                                {
                                    sValue = System.Convert.ToDouble(value).ToString(valueFormat);
                                }
                                else
                                {
                                    sValue = (System.Convert.ToDouble((value)) / 100).ToString(valueFormat);
                                }
                            }
                            else
                            {
                                sValue = value;
                            }
                        }
                        else
                        {
                            sValue = value;
                        }                        
                        fpSpread1.Sheets[0].Cells[c, r].Value = sValue;
                    }
                }
                else
                {
                    // Values containing "N/A" clear any formula and store the still-empty sValue,
                    // so the cell shows blank.
                    fpSpread1.Sheets[0].Cells[c, r].Formula = "";
                    fpSpread1.Sheets[0].Cells[c, r].Value = sValue;
                }
            }
           
            //заголовок
            string titleVal = string.Empty; ;
            // Composite tickers take their full composite name, and all others show as company
            // name followed by the ticker in parentheses.
            if (mainForm.navigationMode == MainForm.NavigationMode.Composites)
            {
                titleVal = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
            }
            else
            {
                titleVal = CommonFunctions.GetCompanyName(context.ticker, false) + " (" + context.ticker + ")";
            }
            
            fpSpread1.Sheets[0].Cells[0, 1].Value = titleVal;

            //субтитр
            string subTitle = null;
            string lastUpdateTime = null;            
            string lastTrade = null;
            // Both subtitle parts are looked up under the "SubTitle" key with the fake-cell and
            // "V" filters. A missing row leaves that part null.
            DataRow[] subTitleResponse = requestManager.GetResponseByKey("SubTitle", "LastUpdateTime", null, "tkrFakeCell", "V");
            if (subTitleResponse.Length != 0)
                lastUpdateTime = (string)subTitleResponse[0]["value"];

            subTitleResponse = requestManager.GetResponseByKey("SubTitle", "LastTrade", null, "tkrFakeCell", "V");
            if (subTitleResponse.Length != 0)
                lastTrade = (string)subTitleResponse[0]["value"];

            // The price is shown only when both parts exist and the trade passes ValidateValue. It
            // is printed with two decimals, so "33.1" shows as "$33.10".
            if (lastUpdateTime != null && lastTrade != null && CommonFunctions.ValidateValue(lastTrade))
            {
                // An update time of "N/A" drops the time and "EST" but keeps today's date and the
                // price.
                if (lastUpdateTime != "N/A") /* No update */
                    subTitle = String.Format("{0} {1} EST  ${2}", DateTime.Now.ToShortDateString(), lastUpdateTime, double.Parse(lastTrade).ToString("#0.00"));
                else
                    subTitle = String.Format("{0} ${1}", DateTime.Now.ToShortDateString(), double.Parse(lastTrade).ToString("#0.00"));
            }
            else
            {
                subTitle = String.Format("{0}", DateTime.Now.ToShortDateString());
            }

            fpSpread1.Sheets[0].Cells[1, 1].Value = subTitle;

            fpSpread1.ResumeLayout(true);
            // Set after filling so the user cannot edit any cell.
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }

        /// <summary>
        /// Fills the rank and indicator section before the response rows are written. Each
        /// indicator gets a text label and a gradient bar whose active part comes from the value.
        /// Values missing from the response show as "Not Ranked" with part 0.
        /// </summary>
        private void FillIndicatorsAndScores() 
        {
            // Zackss indicator    
            double val = double.NaN;
            string valStr = null;            
            DataRow[] indicatorsResponseRow = requestManager.GetResponseByKey("Indicators", "DorveraIndicator", null, "tkrFakeCell", "V");
            // The leading spaces are part of the layout; they shift the text inside the merged
            // five-column cell.
            string fullTitle = "              Ranked: {0} out of 99";
            int val_int = 0;
            if (indicatorsResponseRow != null && indicatorsResponseRow.Length != 0)
            {
                valStr = (string)indicatorsResponseRow[0]["value"];
                // If the value passes ValidateValue but is not an integer, no label is written and
                // the cell keeps its earlier text; val_int is then 0 from the failed TryParse.
                if (CommonFunctions.ValidateValue(valStr))
                {
                    if (Int32.TryParse(valStr, out val_int))
                    {                        
                        // Only 1–99 prints the number, and any other integer prints "N/A". The
                        // gradient below still receives the integer as it is.
                        if (val_int >= 1 && val_int <= 99)
                        {
                            fpSpread1.Sheets[0].Cells[6, 1].Value = String.Format(fullTitle, val_int);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[6, 1].Value = String.Format(fullTitle, "N/A");
                        }
                    }
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[6, 1].Value = "              Not Ranked";
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[6, 1].Value = "              Not Ranked";
            }


            // One bar out of 99 parts, with val_int as the active part; 0 leaves no part active.
            GradientCellType grC = new GradientCellType();
            grC.MaxParts = 99;
            grC.ActivePart = val_int;
            fpSpread1.Sheets[0].Cells[5, 2].CellType = grC;
            fpSpread1.Sheets[0].Cells[5, 2].VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1.Sheets[0].Cells[5, 2].Value = val_int;

            //Earnings QS
            indicatorsResponseRow = requestManager.GetResponseByKey("Indicators", "EarningsQS", null, "tkrFakeCell", "V");
            fullTitle = "              Ranked: {0} out of 10";
            // val is reset so that a missing row gives part 0 rather than the previous indicator's
            // value.
            val = 0;
            if (indicatorsResponseRow != null && indicatorsResponseRow.Length != 0)
            {
                valStr = (string)indicatorsResponseRow[0]["value"];
                if (CommonFunctions.ValidateValue(valStr))
                {
                    // The value is parsed as a double and truncated for both the label and the
                    // bar, so "7.8" shows as rank 7 and part 7.
                    if (Double.TryParse(valStr, out val))
                    {                                            
                        if (val >= 1 && val <= 10)
                        {
                            fpSpread1.Sheets[0].Cells[19, 1].Value = String.Format(fullTitle, (int)val);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[19, 1].Value = String.Format(fullTitle, "N/A");
                        }
                    }
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[19, 1].Value = "              Not Ranked";
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[19, 1].Value = "              Not Ranked";
            }

            GradientCellType grEQS = new GradientCellType();
            grEQS.MaxParts = 10;
            grEQS.ActivePart = (int)val;
            fpSpread1.Sheets[0].Cells[18, 2].CellType = grEQS;
            fpSpread1.Sheets[0].Cells[18, 2].VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1.Sheets[0].Cells[18, 2].Value = (int)val;

            //EarningsAndDividendQS
            indicatorsResponseRow = requestManager.GetResponseByKey("Indicators", "EarningsAndDividendQS", null, "tkrFakeCell", "V");
            fullTitle = "Ranked: {0} out of 10";
            val = 0;
            if (indicatorsResponseRow != null && indicatorsResponseRow.Length != 0)
            {
                valStr = (string)indicatorsResponseRow[0]["value"];
                if (CommonFunctions.ValidateValue(valStr))
                {
                    if (Double.TryParse(valStr, out val))
                    {
                        if (val >= 1 && val <= 10)
                        {
                            fpSpread1.Sheets[0].Cells[19, 8].Value = String.Format(fullTitle, (int)val);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[19, 8].Value = String.Format(fullTitle, "N/A");
                        }
                    }
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[19, 8].Value = "Not Ranked";
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[19, 8].Value = "Not Ranked";
            }

            GradientCellType grEDQS = new GradientCellType();
            grEDQS.MaxParts = 10;
            grEDQS.ActivePart = (int)val;
            fpSpread1.Sheets[0].Cells[18, 8].CellType = grEDQS;
            fpSpread1.Sheets[0].Cells[18, 8].VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1.Sheets[0].Cells[18, 8].Value = (int)val;

            //PriceResponseIndicator
            indicatorsResponseRow = requestManager.GetResponseByKey("Indicators", "PriceResponseIndicator", null, "tkrFakeCell", "V");
            string lbl = null;
            fullTitle = "Ranked: {0} out of E";
            valStr = string.Empty;
            if (indicatorsResponseRow != null && indicatorsResponseRow.Length != 0)
            {
                valStr = (string)indicatorsResponseRow[0]["value"];
            }

            // The price response indicator is a letter rather than a number: A–E map to parts 1–5
            // of a five-part bar, and anything else, including an empty or missing value, is "Not
            // Ranked" with part 0.
            GradientCellType grPRI = new GradientCellType();
            grPRI.MaxParts = 5;
            switch (valStr)
            {
                case "A":
                    grPRI.ActivePart = 1;
                    lbl = String.Format(fullTitle, "A");
                    break;
                case "B":
                    lbl = String.Format(fullTitle, "B");
                    grPRI.ActivePart = 2;
                    break;
                case "C":
                    lbl = String.Format(fullTitle, "C");
                    grPRI.ActivePart = 3;
                    break;
                case "D":
                    lbl = String.Format(fullTitle, "D");
                    grPRI.ActivePart = 4;
                    break;
                case "E":
                    lbl = String.Format(fullTitle, "E");
                    grPRI.ActivePart = 5;
                    break;
                default:
                    lbl = "Not Ranked";
                    grPRI.ActivePart = 0;
                    break;
            }
            fpSpread1.Sheets[0].Cells[18, 13].CellType = grPRI;
            fpSpread1.Sheets[0].Cells[18, 13].VerticalAlignment = CellVerticalAlignment.Center;
            // This cell stores the letter itself, while the bar position comes from ActivePart.
            fpSpread1.Sheets[0].Cells[18, 13].Value = valStr;
            fpSpread1.Sheets[0].Cells[19, 13].Value = lbl;

            //DorveraInsiderRank
            indicatorsResponseRow = requestManager.GetResponseByKey("Indicators", "DorveraInsiderRank", null, "tkrFakeCell", "V"); 
            fullTitle = "Ranked: {0} out of 6";
            // Same parsing and truncation as the earnings scores, drawn on a six-part bar.
            val = 0;
            if (indicatorsResponseRow != null && indicatorsResponseRow.Length != 0)
            {
                valStr = (string)indicatorsResponseRow[0]["value"];
                if (CommonFunctions.ValidateValue(valStr))
                {
                    if (Double.TryParse(valStr, out val))
                    {
                        if (val >= 1 && val <= 10)
                        {
                            fpSpread1.Sheets[0].Cells[19, 18].Value = String.Format(fullTitle, (int)val);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[19, 18].Value = String.Format(fullTitle, "N/A");
                        }
                    }
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[19, 18].Value = "Not Ranked";
                }
            }
            else
            {
                fpSpread1.Sheets[0].Cells[19, 18].Value = "Not Ranked";
            }

            GradientCellType grIR = new GradientCellType();
            grIR.MaxParts = 6;
            grIR.ActivePart = (int)val;
            fpSpread1.Sheets[0].Cells[18, 18].CellType = grIR;
            fpSpread1.Sheets[0].Cells[18, 18].VerticalAlignment = CellVerticalAlignment.Center;
            fpSpread1.Sheets[0].Cells[18, 18].Value = (int)val;

            //ZackRank            
            RankCellType rankCell = new RankCellType();
            // The rank cell starts at 0 so that it shows a neutral state when no valid rank
            // arrives.
            fpSpread1.Sheets[0].Cells[1, 19].CellType = rankCell;
            fpSpread1.Sheets[0].Cells[1, 19].Value = 0;
            string itemValue = "N/A";
            val_int = 0;
            Color foreColor = Color.Black;

            DataRow[] valueRow = requestManager.GetResponseByKey("DorveraRank", "ZRank", null, "tkrFakeCell", "V");
            if (valueRow != null && valueRow.Length != 0)
            {
                valStr = (string)valueRow[0]["value"];
                // Ranks 1–5 map to a label and colour from strong buy in lime green to strong sell
                // in red. Other integers show "   N/A" in black, and a missing or invalid value
                // keeps "N/A" with the rank cell at 0.
                if (CommonFunctions.ValidateValue(valStr) && Int32.TryParse(valStr, out val_int))
                {
                    fpSpread1.Sheets[0].Cells[1, 19].Value = val_int;
                    itemValue = "";
                    switch (val_int)
                    {
                        case 1:
                            itemValue += "   S.BUY"; foreColor = Color.LimeGreen;
                            break;
                        case 2:
                            itemValue += "   BUY"; foreColor = Color.DarkGreen;
                            break;
                        case 3:
                            itemValue += "   HOLD"; foreColor = Color.DarkOrange;
                            break;
                        case 4:
                            itemValue += "   SELL"; foreColor = Color.DarkRed;
                            break;
                        case 5:
                            itemValue += "   S.SELL"; foreColor = Color.Red;
                            break;
                        default:
                            itemValue += "   N/A";
                            break;
                    }
                }
            }

            fpSpread1.Sheets[0].Cells[1, 18].Value = itemValue;
            fpSpread1.Sheets[0].Cells[1, 18].ForeColor = foreColor;

            // Style Scores
            valStr = "";
            // Style scores are single letters. Any longer value is discarded to empty, so the
            // score cell shows nothing rather than an error text.
            valueRow = requestManager.GetResponseByKey("Scores", "StyleScoreGrowth", null, "tkrFakeCell", "V");
            if (valueRow != null && valueRow.Length != 0)
            {
                valStr = (string)valueRow[0]["value"];
                if (valStr.Length > 1) valStr = "";
            }

            // Each score is written twice: a long-title cell in the score section on row 5 and a
            // short-title cell in the header strip on row 2, both with the same value.
            ScoreCellType scoreCell = new ScoreCellType();
            scoreCell.LongTitle = "Growth Score";
            scoreCell.ShortTitle = "Growth:";
            scoreCell.ItIsLongTitle = true;
            fpSpread1.Sheets[0].Cells[5, 8].CellType = scoreCell;
            fpSpread1.Sheets[0].Cells[5, 8].Value = valStr;

            ScoreCellType shortScoreCell = new ScoreCellType();
            shortScoreCell.LongTitle = "Growth Score";
            shortScoreCell.ShortTitle = "Growth:";
            shortScoreCell.ItIsLongTitle = false;
            fpSpread1.Sheets[0].Cells[2, 17].CellType = shortScoreCell;
            fpSpread1.Sheets[0].Cells[2, 17].Value = valStr;

            valStr = "";
            valueRow = requestManager.GetResponseByKey("Scores", "StyleScoreValue", null, "tkrFakeCell", "V");
            if (valueRow != null && valueRow.Length != 0)
            {
                valStr = (string)valueRow[0]["value"];
                if (valStr.Length > 1) valStr = "";
            }

            scoreCell = new ScoreCellType();
            scoreCell.LongTitle = "Value Score";
            scoreCell.ShortTitle = "Value:";
            scoreCell.ItIsLongTitle = true;
            fpSpread1.Sheets[0].Cells[5, 13].CellType = scoreCell;
            fpSpread1.Sheets[0].Cells[5, 13].Value = valStr;

            shortScoreCell = new ScoreCellType();
            shortScoreCell.LongTitle = "Value Score";
            shortScoreCell.ShortTitle = "Value:";
            shortScoreCell.ItIsLongTitle = false;
            fpSpread1.Sheets[0].Cells[2, 18].CellType = shortScoreCell;
            fpSpread1.Sheets[0].Cells[2, 18].Value = valStr;

            valStr = "";
            valueRow = requestManager.GetResponseByKey("Scores", "StyleScoreMomentum", null, "tkrFakeCell", "V");
            if (valueRow != null && valueRow.Length != 0)
            {
                valStr = (string)valueRow[0]["value"];
                if (valStr.Length > 1) valStr = "";
            }

            scoreCell = new ScoreCellType();
            scoreCell.LongTitle = "Momentum Score";
            scoreCell.ShortTitle = "Momentum:";
            scoreCell.ItIsLongTitle = true;
            fpSpread1.Sheets[0].Cells[5, 18].CellType = scoreCell;
            fpSpread1.Sheets[0].Cells[5, 18].Value = valStr;

            shortScoreCell = new ScoreCellType();
            shortScoreCell.LongTitle = "Momentum Score";
            shortScoreCell.ShortTitle = "Momentum:";
            shortScoreCell.ItIsLongTitle = false;
            fpSpread1.Sheets[0].Cells[2, 19].CellType = shortScoreCell;
            fpSpread1.Sheets[0].Cells[2, 19].Value = valStr;

            valStr = "";
            valueRow = requestManager.GetResponseByKey("Scores", "StyleScoreVGM", null, "tkrFakeCell", "V");
            if (valueRow != null && valueRow.Length != 0)
            {
                valStr = (string)valueRow[0]["value"];
                if (valStr.Length > 1) valStr = "";
            }


            // This score has only the short header cell on row 2, column 20; it has no long-title
            // cell.
            shortScoreCell = new ScoreCellType();
            shortScoreCell.LongTitle = "VGM Score";
            shortScoreCell.ShortTitle = "VGM:";
            shortScoreCell.ItIsLongTitle = false;
            fpSpread1.Sheets[0].Cells[2, 20].CellType = shortScoreCell;
            fpSpread1.Sheets[0].Cells[2, 20].Value = valStr;
        }

        /// <summary>
        /// Converts a raw server value according to its transform key. It never returns null: an
        /// unhandled or failed conversion yields an empty string, and unknown keys pass the value
        /// through unchanged.
        /// </summary>
        private string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime now = DateTime.Now;
            string ret = null;
            double dval = 0;
            // Clears any formula in the target cell so that the returned value is what the cell
            // shows.
            fpSpread1.Sheets[0].Cells[row, col].Formula = "";

            switch (transformKey)
            {
                case "YESNO":
                    {
                        ret = "NO";
                        if (double.TryParse(svalue, out dval) == true)
                        {
                            // The value is truncated to an integer before the comparison, so both
                            // "1" and "1.9" give "YES". Any other number, or text that does not
                            // parse, gives "NO".
                            if ((int)dval == 1)
                            {
                                ret = "YES";
                            }
                        }
                        break;
                    }
                case "MMddyyyy":
                    {
                        // The value is read as yyyyMMdd and reordered, so "20100511" becomes
                        // "05/11/2010". A value shorter than eight characters after trimming gives
                        // an empty string.
                        if (svalue.Trim().Length < 8) break;
                        ret = (svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0,4));
                        break;
                    }
                // Same naming rule as the sheet title: composites use the full composite name, and
                // otherwise the received value is followed by the ticker in parentheses.
                case "NameTicker":
                    {
                        if (mainForm.navigationMode == MainForm.NavigationMode.Composites)
                        {
                            ret = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                        }
                        else
                        {
                            ret = svalue + " (" + context.ticker + ")";
                        }
                        break;
                    }
                default:
                    {
                        ret = svalue;
                        break;
                    }
            }
            if (ret == null) ret = string.Empty;
            return ret;
        }

        /// <summary>
        /// Builds a raw time-series request for a cloned context with compare code "NONE". Only the
        /// "GrowthAndMargin" key adds a finance series (id "755", name "REV"); any other key passes
        /// null arrays.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] financeIDs = null;
            string[] financeNames = null;
            string rawTimeSeriesRequest = null;

            if (initStateKey == "GrowthAndMargin")
            {
                financeIDs = new string[] { "755" };
                financeNames = new string[] { "REV" };
            }


            ContextBase rawTimeSeriesContext = context.Clone();
            rawTimeSeriesContext.compareCode = "NONE";
            rawTimeSeriesRequest = overlaysWrapper.PrepareRawTSRequest(
                    financeIDs,
                    financeNames,
                    initStateKey,
                    rawTimeSeriesContext, null);

            return rawTimeSeriesRequest;
        }

        /// <summary>
        /// Scales the spread's zoom to the panel relative to the design size, then centres it.
        /// Growth uses the smaller of the two growth ratios, shrinking uses the larger deficit, and
        /// mixed cases follow the shrinking side. The zoom is clamped to 0.1–3.99.
        /// </summary>
        private void rightPanel_Resize(object sender, EventArgs e)
        {
            int newWidth = 0, newHeight = 0;            
            Rectangle place = fpSpread1.ClientRectangle;
            Rectangle outter = rightPanel.ClientRectangle;
            double rate = 1; 
            double hrate = 0;
            double wrate = 0;           
            
            // Each ratio is the fractional change from the design size: a panel 1095 high gives
            // (1095 − 730) / 730 = 0.5.
            hrate = (double)(outter.Height - startH) / startH;
            wrate = (double)(outter.Width - startW) / startW;
            
            // Example: hrate 0.5 and wrate 1.0 both grow, so rate = 1 + 0.5 = 1.5 and the sheet
            // becomes 2179 × 1095. If either ratio is exactly 0, no branch matches and rate stays
            // 1.
            if (hrate > 0 && wrate > 0)
            {
                rate = rate + Math.Min(hrate, wrate);
            }
            else if (hrate > 0 && wrate < 0)
            {
                rate = rate + wrate;
            }
            else if (hrate < 0 && wrate > 0)
            {
                rate = rate + hrate;
            }
            else if (hrate < 0 && wrate < 0)
            {
                // Both dimensions smaller: hrate −0.2 and wrate −0.4 give 1 − 0.4 = 0.6, so the
                // sheet fits the tighter width.
                rate = rate - Math.Max(Math.Abs(hrate), Math.Abs(wrate));
            }
           
            // Keeps the zoom strictly below 4 and no smaller than 0.1.
            if (rate > 4) rate = 3.99;
            else if (rate < 0.1) rate = 0.1;

            newWidth = (int)((double)startW * rate);
            newHeight = (int)((double)startH * rate);
            
            // The scaled size is capped at the panel's client size so the spread never extends
            // past the panel.
            if (outter.Width < newWidth)
                place.Width = outter.Width;
            else
                place.Width = newWidth;

            if (outter.Height < newHeight)
                place.Height = outter.Height;
            else
                place.Height = newHeight;

            fpSpread1.Bounds = place;
            // User zoom is switched on only for the moment ZoomFactor is set, and then switched
            // off again so the mouse wheel cannot change it.
            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)rate;
            fpSpread1.AllowUserZoom = false;
            // Centres the spread inside the panel using the size just assigned.
            fpSpread1.Left = (outter.Width - fpSpread1.Width) / 2;
            fpSpread1.Top = (outter.Height - fpSpread1.Height) / 2;
        }

        /// <summary>
        /// Resizing the control itself runs the same scaling, so a size change is handled whether
        /// it reaches the control or the panel.
        /// </summary>
        private void DorveraAlphaScores_Resize(object sender, EventArgs e)
        {
            rightPanel_Resize(sender, e);
        }

        /// <summary>
        /// Shows a hand cursor over the link strip of the six heading cells and the normal cursor
        /// everywhere else. The coordinate list must match the one in fpSpread1_CellClick.
        /// </summary>
        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {                        
            int col = 0, row = 0;
            // Maps the mouse position in the first viewport to a cell, so the row and column
            // checks below use sheet coordinates.
            CellRange range = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            col = range.Column;
            row = range.Row;
            if (((row == 4) && (col == 5)) 
                || ((row == 17) && (col == 5))
                || ((row == 17) && (col == 11))
                || ((row == 17) && (col == 16))
                || ((row == 17) && (col == 20))
                || ((row == 2) && (col == 16))
            )
            {
                Rectangle rect = fpSpread1.GetCellRectangle(0, 0, row, col);
                // The link strip lies between 26 and 8 pixels left of the cell's right edge,
                // scaled by zoom. At zoom 1 with the right edge at x = 500, only 474 < x < 492
                // counts.
                if (e.X > rect.X + rect.Width - (int)(26 * fpSpread1.ZoomFactor) && e.X < rect.X + rect.Width - (int)(8 * fpSpread1.ZoomFactor))
                {
                    fpSpread1.SetCursor(CursorType.Normal, Cursors.Hand);
                }
                else
                {
                    fpSpread1.SetCursor(CursorType.Normal, defaultCursor); 
                }
            }
            else
            {
                fpSpread1.SetCursor(CursorType.Normal, defaultCursor); ;
            }            
        }

        /// <summary>
        /// Opens one of six configured links when a click lands in the same hot strip used by
        /// fpSpread1_MouseMove. Clicks elsewhere in those cells do nothing.
        /// </summary>
        private void fpSpread1_CellClick(object sender, CellClickEventArgs e)
        {
            int col = 0, row = 0;
            CellRange range = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            col = range.Column;
            row = range.Row;
            if (((row == 4) && (col == 5))
                || ((row == 17) && (col == 5))
                || ((row == 17) && (col == 11))
                || ((row == 17) && (col == 16))
                || ((row == 17) && (col == 20))
                || ((row == 2) && (col == 16))
            )
            {
                Rectangle rect = fpSpread1.GetCellRectangle(0, 0, row, col);
                if (e.X > rect.X + rect.Width - (int)(26 * fpSpread1.ZoomFactor) && e.X < rect.X + rect.Width - (int)(8 * fpSpread1.ZoomFactor))
                {
                    // Each hot cell selects its own setting, numbered 0 for the style-scores
                    // header through 5 for the insider-rank heading.
                    string dorveraALaLink = null;                    
                    if ((row == 2) && (col == 16))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink0;
                    }
                    if ((row == 4) && (col == 5))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink1;
                    }
                    if ((row == 17) && (col == 5))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink2;
                    }
                    if ((row == 17) && (col == 11))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink3;
                    }
                    if ((row == 17) && (col == 16))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink4;
                    }
                    if ((row == 17) && (col == 20))
                    {
                        dorveraALaLink = SettingsURLs.Default.DorveraAlphaScoresLink5;
                    }

                    if (dorveraALaLink != null)
                    {
                        // The configured link is a format string; placeholders {0} and {1} are
                        // filled with the user name and password from the application settings.
                        dorveraALaLink = String.Format(dorveraALaLink,
                            DorteRo.Properties.Settings.Default.UserName,
                            DorteRo.Properties.Settings.Default.Password);
                        OpenIExplore(dorveraALaLink);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the string to Process.Start, so the shell opens it with whatever program is
        /// registered for it.
        /// </summary>
        public void OpenIExplore(string url)
        {
            System.Diagnostics.Process.Start(url);
        }
    }

}
