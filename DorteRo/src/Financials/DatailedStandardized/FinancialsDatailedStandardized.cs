/*
 * Holds the fields, constructor and disposal of a Windows Forms control, derived from
 * BaseHolderControl, that shows a financial statement in a FarPoint spreadsheet alongside a
 * floating TeeChart chart with its own context menu. The constructor builds the designer controls
 * first and then adjusts them. It picks a default history length from the annual/quarterly choice
 * while the notChangePiriods flag is raised, and records the spread's normal cursor. It sends
 * every history menu item to one shared click handler and starts the chart with both its line and
 * bar series off. Dispose releases the designer's component container before handing off to the
 * base control.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using Newtonsoft.Json;

namespace DorteRo.Financials.DatailedStandardized
{
	public partial class FinancialsDatailedStandardized : BaseHolderControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
		DatailedStandardizedStatmentDocumentDataContainer dataContainer;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		private System.Windows.Forms.Panel mainPadPanel;
		private System.Windows.Forms.Panel rightPanel;
		private System.Windows.Forms.Panel imagePanel;
		private FarPoint.Win.Spread.FpSpread fpSpread1;
		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
		private System.Windows.Forms.Panel panelManagement;
		private System.Windows.Forms.Panel panelTitlePad;
		private System.Windows.Forms.GroupBox groupBoxManage;
		private System.Windows.Forms.Panel panelDirect;
		private System.Windows.Forms.RadioButton rbAscendingDates;
		private System.Windows.Forms.RadioButton rbDescendingDate;
		private System.Windows.Forms.Panel panelCalc;
		private System.Windows.Forms.Panel panelAQ;
		private System.Windows.Forms.RadioButton rbQuarterly;
		private System.Windows.Forms.ComboBox comboBoxHistory;
		private System.Windows.Forms.Label labelHistory;
		private System.Windows.Forms.RadioButton rbAnnual;
		/// <summary>
		/// Filled in the constructor from the spread's Normal cursor type, which can only happen
		/// after InitializeComponent has created fpSpread1.
		/// </summary>
		private System.Windows.Forms.Cursor defaultCursor;
		private System.Windows.Forms.Panel panelFloatChart;
		private System.Windows.Forms.Button buttonClose;
		private Steema.TeeChart.TChart topChart;
		private bool floatChartIsDisplayed;
		private bool dragingPanel;
		private Steema.TeeChart.Styles.Line line1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
		private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripMenuItem barToolStripMenuItem;
		private Steema.TeeChart.Styles.Bar bar1;
		private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exportDataToExelToolStripMenuItem;
		private FarPoint.Win.Spread.FpSpread fpSpreadTitle;
		private FarPoint.Win.Spread.SheetView fpSpreadTitle_Sheet1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rbMillions;
		private System.Windows.Forms.RadioButton rbThousands;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton rbChartDiff;
		private System.Windows.Forms.RadioButton rbChartValue;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rbPerShare;
		private System.Windows.Forms.RadioButton rbAggregate;
		private System.Windows.Forms.RadioButton rbChangeQ4;
		private System.Windows.Forms.RadioButton rbNoneChange;
		private System.Windows.Forms.RadioButton rbCommonSize;
		private System.Windows.Forms.RadioButton rbChange;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rbFakeThousands;
		private System.Windows.Forms.RadioButton rbFakeMillions;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonCach;
		private System.Windows.Forms.Button buttonBalance;
		private System.Windows.Forms.Button buttonIncome;
		private System.Windows.Forms.CheckBox checkBoxEst;
		private bool printAll;
		private FarPoint.Win.Spread.PrintInfo pi;
		private bool restore;
		/// <summary>
		/// The constructor raises this flag only while it sets comboBoxHistory.SelectedIndex and
		/// lowers it straight afterwards, so it stays false for any selection made after
		/// construction.
		/// </summary>
		private bool notChangePiriods;
		private bool defaultFlowIsBar;
		private System.Data.DataRow[] perShareDateQ;
		private System.Data.DataRow[] perShareValueQ;
		private System.Data.DataRow[] perShareDateA;
		private System.Data.DataRow[] perShareValueA;
		private string currentSubTitle;
		private int countOfEstCol;
		private int countOfEstColA;
		private bool calculateChangeAsDiff;
		private bool itIsADR;
		private bool timeOfInitRequest;
		private System.Collections.Specialized.StringCollection dataCol;
		private System.Collections.Specialized.StringCollection dataColEst;

		public string pathQ;
		public string pathA;
		public string pathQEst;
		public string pathAEst;
		/// <summary>
		/// Created with the field, so it is never null from construction on.
		/// </summary>
		private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
		/// <summary>
		/// Starts as annual until something changes it.
		/// </summary>
		private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.annual;
		/// <summary>
		/// These three dates take the time of construction, including the time of day, unlike the
		/// DateTime.Today fields below, whose time is midnight.
		/// </summary>
		private DateTime baseDate = DateTime.Now;
		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;
		/// <summary>
		/// Defaults to 12, the last month of a calendar year.
		/// </summary>
		private int lastFiscalMonth = 12;
		/// <summary>
		/// Starts empty and maps one int to another.
		/// </summary>
		private Dictionary<int, int> fiscalYearsEnd = new System.Collections.Generic.Dictionary<int, int>();
		private Point dragPositionStart = new System.Drawing.Point(0, 0);
		private Point cursorPositionStart = new System.Drawing.Point(0, 0);
		private Point cursorPositionEnd = new System.Drawing.Point(0, 0);
		private int pageNumber = 1;
		private int countOfPages = 1;
		private Rectangle placeTitle = Rectangle.Empty;
		private Rectangle placeBody = Rectangle.Empty;
		/// <summary>
		/// These three indexes start at -1, which no real row or column index can take, so the
		/// value marks "not yet set".
		/// </summary>
		private int firstValidIndex = -1;
		private int payoutRateRow = -1;
		private int indexOfBase = -1;
		/// <summary>
		/// Four start/end pairs, with and without the Est and A suffixes, all begin at today's date
		/// with a zero time.
		/// </summary>
		DateTime start = DateTime.Today;
		DateTime end = DateTime.Today;
		DateTime startEst = DateTime.Today;
		DateTime endEst = DateTime.Today;
		DateTime startA = DateTime.Today;
		DateTime endA = DateTime.Today;
		DateTime startAEst = DateTime.Today;
		DateTime endAEst = DateTime.Today;

		private Color pushColor = Color.FromArgb(235, 235, 241);

		public FinancialsDatailedStandardized()
		{
			// Must run first, because the lines below read rbAnnual, comboBoxHistory, fpSpread1
			// and the menu items it creates; run later, they would throw NullReferenceException.
			InitializeComponent();
			// Raised before the index is set, because assigning a new SelectedIndex raises the
			// combo box's SelectedIndexChanged event.
			notChangePiriods = true;
			// If rbAnnual is checked after InitializeComponent, index 5 is selected; otherwise
			// index 3 is.
			if (rbAnnual.Checked)
			{
				comboBoxHistory.SelectedIndex = 5;
			}
			else
			{
				comboBoxHistory.SelectedIndex = 3;
			}
			notChangePiriods = false;
			defaultCursor = fpSpread1.GetCursor(FarPoint.Win.Spread.CursorType.Normal);
			// Every history item, including Max, goes to the same handler, so that handler has to
			// tell the items apart by the sender argument.
			this.year1ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years2ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years3ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years5ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years10ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years15ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			// Visibility of the 20- and 25-year items comes from the Years20 and Years25
			// application settings. Their handlers are attached either way, so showing them later
			// needs no further wiring.
			years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
			years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
			this.years20ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years25ToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			this.maxToolStripMenuItem.Click += new System.EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
			// Attached in code rather than in InitializeComponent, alongside the menu handlers.
			this.topChart.Click += new System.EventHandler(this.topChart_Click);

			// Both series start inactive, so the chart shows neither until one of them is switched
			// on.
			this.bar1.Active = false;
			this.line1.Active = false;

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			// components stays null when the designer created no container, so the check avoids a
			// NullReferenceException. The base Dispose runs in every case, including when
			// disposing is false.
			if( disposing && ( components != null ) ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
