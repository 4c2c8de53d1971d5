/*
 * Defines a Windows Forms control, derived from BaseHolderControl, that lays out a spreadsheet
 * grid, a title grid, radio-button options, a history combo box and a draggable floating chart
 * with its own context menu. The fields hold this UI together with request, data, date, paging,
 * print and row-index state. The constructor runs the designer setup first, then picks a default
 * history entry inside a guard flag. It then routes every history menu item to a single click
 * handler and leaves both chart series switched off. Dispose releases the designer's component
 * container before handing off to the base class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.CalcEngine;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;

namespace DorteRo.Financials.Statements.FinancialRatioStatements
{
    public partial class FinancialRatioStatements : BaseHolderControl
    {
        #region Fields
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private IContainer components;
        private KeyStatsCommonRequest requestManager;
        private StatmentDocumentDataContainer dataContainer;
        /// <summary>
        /// Starts as annual, matching the annual/quarterly choice the constructor reads from
        /// rbAnnual.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.annual;
        /// <summary>
        /// The current base date
        /// </summary>
        private DateTime baseDate = System.DateTime.Now;
        /// <summary>
        /// minDate and maxDate, like baseDate, start at the moment the control is constructed until
        /// something assigns them.
        /// </summary>
        private DateTime minDate = System.DateTime.Now;
        private DateTime maxDate = System.DateTime.Now;    

        /// <summary>
        /// The last fiscal month
        /// </summary>
        private int lastFiscalMonth = 12;
        /// <summary>
        /// Years and months of fiscal year ends 
        /// </summary>
        private Dictionary<int, int> fiscalYearsEnd = new Dictionary<int, int>();
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private Panel mainPadPanel;
        private Panel rightPanel;
        private Panel imagePanel;
        private FpSpread fpSpread1;
        private SheetView fpSpread1_Sheet1;
        private Panel panelManagement;
        private Panel panelTitlePad;
        private GroupBox groupBoxManage;
        private Panel panelDirect;
        private RadioButton rbAscendingDates;
        private RadioButton rbDescendingDate;
        private Panel panelCalc;
        private RadioButton rbCommonSize;
        private RadioButton rbChange;
        private Panel panelAQ;
        private RadioButton rbQuarterly;
        private ComboBox comboBoxHistory;
        private Label labelHistory;
        private RadioButton rbAnnual;

        /// <summary>
        /// Filled in the constructor from the grid's normal cursor, once the grid exists.
        /// </summary>
        private Cursor defaultCursor;

        //FLOAT CHART
        private Panel panelFloatChart;
        /// <summary>
        /// Drag bookkeeping for the floating chart panel; all three points start at the origin.
        /// </summary>
        private Point dragPositionStart = new Point(0, 0);
        private Point cursorPositionStart = new Point(0, 0);
        private Point cursorPositionEnd = new Point(0, 0);
        private Button buttonClose;
        private TChart topChart;
        private bool floatChartIsDisplayed;
        private bool dragingPanel;
        private Line line1;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem barToolStripMenuItem;
        private Bar bar1;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;

        /// <summary>
        /// Paging starts at one page, page one.
        /// </summary>
        private int pageNumber = 1;
        private int countOfPages = 1;
        /// <summary>
        /// Both print areas start as Rectangle.Empty until they are measured.
        /// </summary>
        private Rectangle placeTitle = Rectangle.Empty;
        private Rectangle placeBody = Rectangle.Empty;

        private bool printAll = false;
        private PrintInfo pi;
        private bool restore = false;
        /// <summary>
        /// Set true only while the constructor makes its own history selection, then cleared, so
        /// that selection is bracketed by the flag.
        /// </summary>
        private bool notChangePiriods = false;
        private bool defaultFlowIsBar = false;

        /// <summary>
        /// A value of -1 here means the index has not been set.
        /// </summary>
        private int firstValidIndex = -1;
        private int payoutRateRow = -1;
        private int indexOfBase = -1;

        private string currentSubTitle;

        private FpSpread fpSpreadTitle;
        private SheetView fpSpreadTitle_Sheet1;

        private bool calculateChangeAsDiff = false;
        private bool itIsADR;

        #endregion

        /// <summary>
        /// A light grey-blue, RGB 235, 235, 241.
        /// </summary>
        private Color pushColor = Color.FromArgb(235, 235, 241);
        private ToolStripMenuItem exportDataToExelToolStripMenuItem;
        private CheckBox checkBoxShowDiff;
        private Panel panelButtons;
        private Button buttonValuation;
        private Button buttonFinancial;
        private Button buttonCach;
        private Button buttonBalance;
        private Button buttonIncome;
        private Panel panel3;
        private RadioButton rbChartDiff;
        private RadioButton rbChartValue;
        private Button buttonEPSReconciliation;
        private bool timeOfInitRequest;

        public FinancialRatioStatements()
        {
            // Must run first: every following line uses controls that InitializeComponent creates,
            // and they would be null before it.
            InitializeComponent();
            notChangePiriods = true;
            // Chooses history entry 5 when annual is checked and entry 3 otherwise, with
            // notChangePiriods held true around the change.
            if (rbAnnual.Checked)
                comboBoxHistory.SelectedIndex = 5;
            else
                comboBoxHistory.SelectedIndex = 3;
            notChangePiriods = false;

            defaultCursor = fpSpread1.GetCursor(CursorType.Normal);
            // All history menu items share one handler, so it receives each clicked item as the
            // sender.
            year1ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years2ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years3ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years5ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years10ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years15ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            // Visibility of the 20 and 25 year items comes from application settings. Those items
            // are still wired at the lines below, so showing them later needs no further wiring.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;

            years20ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years25ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            maxToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            topChart.Click += topChart_Click;

            // Both series start inactive, so the chart draws neither a bar nor a line until one is
            // turned on.
            bar1.Active = false;
            line1.Active = false;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call and only if it was created.
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
