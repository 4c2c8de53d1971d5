/*
 * A Windows Forms holder control that shows valuation-ratio statements in a spread grid, with a
 * floating chart and history, frequency and calculation options. The constructor builds the
 * designer layout first, then sets the starting history choice from the annual/quarterly radio
 * state while notChangePiriods is raised. It also caches the spread's normal cursor, points every
 * history-length menu item at one shared click handler and leaves the bar series off. Dispose
 * releases the component container before handing off to the base control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Steema.TeeChart;
using Infragistics.Win.UltraWinComboBoxAutoFilter;
using System.Runtime.ExceptionServices;
namespace DorteRo.Financials.Statements.FinancialStatements {
    public partial class ValuationRatioFinancialStatements : BaseHolderControl {
        /// <summary>
        /// Container for designer-created components. Dispose releases it when the control is
        /// disposed.
        /// </summary>
        private IContainer components;
        private KeyStatsCommonRequest requestManager;
        private StatmentDocumentDataContainer dataContainer; // данные для отображения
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
        private Cursor defaultCursor;
        private Panel panelFloatChart;
        private Button buttonClose;
        private TChart topChart;
        /// <summary>
        /// Both flags start false, so the floating chart starts hidden and no panel drag is in
        /// progress.
        /// </summary>
        private bool floatChartIsDisplayed = false;
        private bool dragingPanel = false;
        private Steema.TeeChart.Styles.Line line1;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem barToolStripMenuItem;
        /// <summary>
        /// Created when the field is initialised, so it exists before the constructor body runs.
        /// </summary>
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private Steema.TeeChart.Styles.Bar bar1;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripMenuItem exportDataToExelToolStripMenuItem;
        private FpSpread fpSpreadTitle;
        private SheetView fpSpreadTitle_Sheet1;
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
        /// <summary>
        /// The reporting frequency defaults to annual, which matches the annual branch of the
        /// history choice in the constructor.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.annual;
        /// <summary>
        /// All three dates start at construction time, so they are equal until other code sets
        /// them.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        /// <summary>
        /// Defaults to 12, the last month of the calendar year.
        /// </summary>
        private int lastFiscalMonth = 12;
        private bool printAll;
        /// <summary>
        /// Empty at construction. Keys and values are plain ints.
        /// </summary>
        private Dictionary<int, int> fiscalYearsEnd = new Dictionary<int, int>();
        /// <summary>
        /// All three drag points start at the origin until a drag records real positions.
        /// </summary>
        private Point dragPositionStart = new Point(0, 0);
        private Point cursorPositionStart = new Point(0, 0);
        private Point cursorPositionEnd = new Point(0, 0);
        /// <summary>
        /// Paging starts at one page, numbered 1.
        /// </summary>
        private int pageNumber = 1;
        private int countOfPages = 1;
        /// <summary>
        /// Empty rectangles until print layout sets the title and body areas.
        /// </summary>
        private Rectangle placeTitle = Rectangle.Empty;
        private Rectangle placeBody = Rectangle.Empty;
        private PrintInfo pi;
        private bool restore;
        /// <summary>
        /// Both indexes start at -1, which is outside any valid zero-based position.
        /// </summary>
        private int firstValidIndex = -1;
        private int indexOfBase = -1;
        private bool notChangePiriods;
        private Color pushColor = Color.FromArgb(235, 235, 241);
        private string currentSubTitle;
        private bool calculateChangeAsDiff;


        /// <summary>
        /// Builds the UI, picks an initial history choice and wires the chart and menu events.
        /// </summary>
        public ValuationRatioFinancialStatements() {
            this.InitializeComponent();
            // The flag is set only around the initial SelectedIndex assignment, so any code that
            // checks it can tell this index change came from the constructor.
            notChangePiriods = true;
            // rbAnnual's state is read after InitializeComponent, so it reflects the designer
            // setting. Annual selects index 5 and anything else selects index 3.
            if (this.rbAnnual.Checked)
                this.comboBoxHistory.SelectedIndex = 5;
            else
                this.comboBoxHistory.SelectedIndex = 3;
            notChangePiriods = false;
            // Keeps the spread's normal cursor in a field so it is available after the cursor
            // changes.
            this.defaultCursor = this.fpSpread1.GetCursor(CursorType.Normal);

            // Each history-length item uses the same handler, which receives the clicked item as
            // sender.
            this.year1ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years2ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years3ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years5ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years10ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years15ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20-year item's visibility comes from the Years20 setting. Its click handler is
            // still attached when the item is hidden.
            this.years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            this.years20ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.maxToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // The chart click handler is attached here in code.
            this.topChart.Click += new EventHandler(this.topChart_Click);
            // The bar series starts inactive.
            this.bar1.Active = false;
        }


        /// <summary>
        /// Standard dispose pattern: components are released only when disposing is true, not
        /// during finalization.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // The null-conditional call skips disposal when no component container exists.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
