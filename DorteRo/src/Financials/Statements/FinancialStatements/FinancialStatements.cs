/*
 * A Windows Forms control, derived from BaseHolderControl, that combines a FarPoint spreadsheet
 * grid, a title grid, a floating TeeChart panel, groups of radio buttons, a history combo box and
 * a chart context menu. The constructor builds the designer controls first and only then adjusts
 * them: it picks a starting history selection with notChangePiriods raised around it, saves the
 * grid's normal cursor, points every history menu item at one shared handler, hides the 20- and
 * 25-year items according to application settings and switches off both chart series. Dispose
 * releases the designer's component container before the base control is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Drawing;
using DorteRo.KeyStats;

namespace DorteRo.Financials.Statements.FinancialStatements {
	public partial class FinancialStatements : BaseHolderControl {
		#region Fields

		private KeyStatsCommonRequest requestManager;

		/// <summary>
		/// Starts as annual, matching a view in which the annual radio button is checked.
		/// </summary>
		private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.annual;

		private DateTime baseDate = DateTime.Now;

		private DateTime minDate = DateTime.Now;

		private DateTime maxDate = DateTime.Now;

		/// <summary>
		/// Starts at 12, with month numbering running from 1 to 12.
		/// </summary>
		private int lastFiscalMonth = 12;

		private Dictionary<int, int> fiscalYearsEnd = new Dictionary<int, int>();

		private StatmentDocumentDataContainer dataContainer;

		private Point dragPositionStart = new Point(0, 0);

		private Point cursorPositionStart = new Point(0, 0);

		private Point cursorPositionEnd = new Point(0, 0);

		/// <summary>
		/// Starts at page 1 of 1, so a print or page count is valid before any data is loaded.
		/// </summary>
		private int pageNumber = 1;

		private int countOfPages = 1;

		private Rectangle placeTitle = Rectangle.Empty;

		private Rectangle placeBody = Rectangle.Empty;

		/// <summary>
		/// -1 means no index has been set yet; the same sentinel is used for payoutRateRow and
		/// indexOfBase.
		/// </summary>
		private int firstValidIndex = -1;

		private int payoutRateRow = -1;

		private int indexOfBase = -1;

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

		private Panel panelAQ;

		private RadioButton rbQuarterly;

		private ComboBox comboBoxHistory;

		private Label labelHistory;

		private RadioButton rbAnnual;

		/// <summary>
		/// Filled in by the constructor from fpSpread1's Normal cursor, so the grid's starting
		/// cursor can be put back later.
		/// </summary>
		private Cursor defaultCursor;

		private Panel panelFloatChart;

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

		private ToolStripMenuItem exportDataToExelToolStripMenuItem;

		private FpSpread fpSpreadTitle;

		private SheetView fpSpreadTitle_Sheet1;

		private Panel panel2;

		private RadioButton rbMillions;

		private RadioButton rbThousands;

		private Panel panel3;

		private RadioButton rbChartDiff;

		private RadioButton rbChartValue;

		private Panel panel1;

		private RadioButton rbPerShare;

		private RadioButton rbAggregate;

		private RadioButton rbChangeQ4;

		private RadioButton rbNoneChange;

		private RadioButton rbCommonSize;

		private RadioButton rbChange;

		private Label label5;

		private Label label6;

		private Label label4;

		private Label label2;

		private Label label3;

		private Label label1;

		private bool printAll;

		private FarPoint.Win.Spread.PrintInfo pi;

		private bool restore;

		/// <summary>
		/// The constructor sets this to true only while it assigns the initial history selection,
		/// and sets it back to false straight after.
		/// </summary>
		private bool notChangePiriods;

		private bool defaultFlowIsBar;

		private DataRow[] perShareDateQ;

		private DataRow[] perShareValueQ;

		private DataRow[] perShareDateA;

		private DataRow[] perShareValueA;

		private RadioButton rbFakeThousands;

		private RadioButton rbFakeMillions;

		private Panel panelButtons;

		private Button buttonValuation;

		private Button buttonFinancial;

		private Button buttonCach;

		private Button buttonBalance;

		private Button buttonIncome;

		private Button buttonEPSReconciliation;

		private string currentSubTitle;

		private bool calculateChangeAsDiff;

		/// <summary>
		/// Created together with the control, so it is never null.
		/// </summary>
		private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();

		private bool itIsADR;

        private Color pushColor = Color.FromArgb(0xEB, 0xEB, 0xF1);

		private IContainer components;

		/// <summary>
		/// Stays at the default false unless other code sets it.
		/// </summary>
		private bool timeOfInitRequest;

		#endregion

		public FinancialStatements () {
			// Must run first, because every control used below is created here and is null until
			// it has run.
			InitializeComponent ();
			notChangePiriods = true;
			// The annual radio button's state comes from the designer setup. Annual selects combo
			// item 5 and any other state selects item 3, both counted by position in the combo
			// box's item list.
			if (this.rbAnnual.Checked) {
				this.comboBoxHistory.SelectedIndex = 0x5;
			} else {
				this.comboBoxHistory.SelectedIndex = 0x3;
			}
			notChangePiriods = false;
			// Read after InitializeComponent, because fpSpread1 exists only from that point on.
			defaultCursor = fpSpread1.GetCursor (CursorType.Normal);
			// All history menu items share one handler, which therefore gets the clicked item as
			// its sender.
			this.year1ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years2ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years3ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years5ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years10ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years15ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			// Only visibility depends on the settings. Both items still get the click handler
			// below, so showing them later needs no rewiring.
			this.years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
			this.years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
			this.years20ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years25ToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			this.maxToolStripMenuItem.Click += new EventHandler (setHistoryBaseDateToolStripMenuItem_Clicked);
			((Control)topChart).Click += new EventHandler (topChart_Click);
			((Series)bar1).Active = false;
			((Series)line1).Active = false;
		}

		protected override void Dispose (bool disposing) {
			// components may be null when the designer added no container-owned components. It is
			// disposed only on an explicit Dispose call and not from a finalizer.
			if (disposing && (components != null)) {
				components.Dispose ();
			}
			// Runs in every case, so the base control releases its own resources and those of its
			// child controls.
			base.Dispose (disposing);
		}
	}
}
