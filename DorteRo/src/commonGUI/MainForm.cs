/*
 * Builds the research system's main window and wires up its background file handling. The
 * constructor creates the designer controls, the execute and navigation managers and both database
 * managers, each given a back-reference to the form, and it adds an application-wide message
 * filter. CompliteInitilisation runs next. It publishes the form and OS version in
 * ConstantsHolder, creates the file-system watchers and attaches their handlers. Before the
 * custom-variables watchers raise events again, the per-user DBM, CCFG and VAR.csv files are
 * created from the userVAR templates and pointed at the sharing area when that folder exists, or
 * at the root directory otherwise. Rename events from the external-request watcher go into a queue
 * guarded by the static export flag, and the answer is run on the UI thread.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Text;
using System.Collections.Generic;

using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;

using Microsoft.Win32;

using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;

using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDock;
using Infragistics.Shared.Serialization;
using Newtonsoft.Json;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Dorvera Research System main window.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
    {
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _MainFormUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _MainFormAutoHideControl;
		private UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _MainForm_Toolbars_Dock_Area_Bottom;


		private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar leftNavigatorUltraExplorerBar;
		private Infragistics.Win.UltraWinDock.WindowDockingArea windowDockingArea1;
		private Infragistics.Win.UltraWinDock.DockableWindow dockableWindow1;
		private Panel padPanel;
		public Panel managementPanel;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The constructor creates this and executeManager and sets each one's parent to this form,
		/// which gives both managers a way back into MainForm.
		/// </summary>
		public NavigationManagement navigationManagerForStockTickers;
		public ExecuteManager executeManager;
		public ChartBookDBManager chartBookDBManager;
		public Infragistics.Win.UltraWinDock.UltraDockManager mainUltraDockManager;
		public UltraToolbarsManager mainUltraToolbarsManager;
		public UltraStatusBar mainUltraStatusBar;
		public Panel holdersPadPanel;
		private Infragistics.Win.UltraWinTree.UltraTreeNode nodeUnderMouse;
		private Button stopGuideButton;

		private OpenFileDialog openFileDialogTL;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl keyStatsContextControl1;
		private ImageList imageList1;
		private ToolTip toolTip1;
		public System.Data.DataSet dataSetMainDB;
		public System.Data.DataTable dataTableFull;
		private SaveFileDialog saveFileDialog;
		public CustomVariablesWatcher customVariablesWatcher;
		public CustomVariablesDBWatcher customVariablesDBWatcher;
		public CustomViewsWatcher customViewsWatcher;
		public SharedCustomViewsWatcher sharedCustomViewsWatcher;
		public RWAlertForCompanyAnalysisWatcher rwAlertForCompanyAnalysisWatcher;
		public AlertForExternalRequestsWatcher alertForExternalRequestsWatcher;
		public ExternalPrintRequestWatcher externalPrintRequestWatcher;
		public ExternalEditReporttRequestWatcher externalEditReportRequestWatcher;
		public ExternalPortfolioMonitorRequestWatcher externalPortfolioMonitorRequestWatcher;
		System.Data.DataColumn dataColumn1;
		System.Data.DataColumn dataColumn2;
		System.Data.DataColumn dataColumn3;
		System.Data.DataColumn dataColumn4;
		System.Data.DataColumn dataColumn5;
		System.Data.DataColumn dataColumn6;
		public System.Data.DataTable IndexesDescription;
		private System.Data.DataColumn dataColumnLevel;
		private System.Data.DataColumn dataColumnDB;
		private System.Data.DataColumn dataColumnItem;
		private System.Data.DataColumn dataColumnTicker;
		private System.Data.DataColumn dataColumnName;
		private System.Data.DataColumn dataColumnDescription;
		private System.Data.DataColumn dataColumnID;
		public System.Data.DataTable EconomicOvl;
		private System.Data.DataColumn dataColumnCategory;
		private System.Data.DataColumn dataColumnDorveraTicker;
		private System.Data.DataColumn dataColumnFrequency;
		private System.Data.DataColumn dataColumnDisplayName;
		private System.Data.DataColumn dataColumnToolTip;
		private UltraExplorerBarContainerControl ultraExplorerBarContainerControl1;
		private string screeningMainTicker;
		private string screeningPathToTickersList;
		/// <summary>
		/// Starts as an empty collection rather than null.
		/// </summary>
		private StringCollection screeningTickersList = new StringCollection();
		public bool OnlyImitation;
		public System.Data.DataTable dataTableMF;
		private System.Data.DataColumn dataColumnMFTicker;
		private System.Data.DataColumn dataColumnMFCompany;
		private ImageList imageListCustomToolBarLarge;
		private ImageList imageListCustomToolBarSmall;
		private Label labelMagnify;
		private System.Windows.Forms.Timer timerMagnif;
		public System.Data.DataTable dataTableETF;
		private System.Data.DataColumn dataColumnETFTicker;
		private System.Data.DataColumn dataColumnETFCompany;
		private ICAmap icaMap;
		public System.Data.DataTable dataTablePeer;
		private System.Data.DataColumn dataColumnPeerCode;
		private System.Data.DataColumn dataColumnPeerDescription;
		private System.Data.DataColumn dataColumnETFCategory;
		public System.Data.DataTable dataTableComposites;
		private System.Data.DataColumn dataColumnCompositesName;
		private System.Data.DataColumn dataColumnCompositesID;
		private System.Data.DataColumn dataColumnTickersList;
		private System.Data.DataColumn dataColumnStandard;
		private System.Data.DataColumn dataColumnStandardTicker;
		private System.Data.DataColumn dataColumnCustomTicker;
		private System.Data.DataColumn dataColumnPeerAnchor;
		public System.Data.DataTable dataTableExpandedMF;
		private System.Data.DataColumn dataColumnExpandedTicker;
		private System.Data.DataColumn dataColumnExpandedCompany;
		private System.Data.DataColumn dataColumnObjective;
		private System.Data.DataColumn dataColumnExpandedPeerCode;
		private System.Data.DataColumn dataColumnYTD;
		private System.Data.DataColumn dataColumnRank;
		private System.Data.DataColumn dataColumnMethod;
		private System.Data.DataColumn dataColumnStrategyRepresent;
		private System.Data.DataColumn dataColumnMFStrategyRepresent;
		private System.Data.DataColumn dataColumnPortfolioID;


		public NavigationMode navigationMode;
		private System.Windows.Forms.FormWindowState lastStateBeforeMinimize = FormWindowState.Maximized;

		private Panel panelReportsPreview;
		private System.Windows.Forms.Timer timerReportPreview;
		private System.Data.DataColumn dataColumnGSector;
		public PrintDialog printDialog1;
		private ReportDesigner commonReportDesigner;
		private System.Data.DataColumn dataColumnCompositesType;
		public System.Data.DataSet dataSetLocalChartBooks;
		public System.Data.DataTable dataTableLocalListOfChartBooks;
		private System.Data.DataColumn dataColumnLocalIndexCB;
		private System.Data.DataColumn dataColumnLocalTitle;
		private System.Data.DataColumn dataColumnLocalDescrip;
		private System.Data.DataColumn dataColumnLocalOrientation;
		private System.Data.DataColumn dataColumnLocalChartPerPage;
		public System.Data.DataTable dataTableLocalContextPattern;
		private System.Data.DataColumn dataColumnLocalIndex;
		private System.Data.DataColumn dataColumnLocalAction;
		private System.Data.DataColumn dataColumnLocalContext;
		private System.Data.DataColumn dataColumnLocalView;
		private System.Data.DataColumn dataColumnLocalOutRequest;
		private System.Data.DataTable dataTableLocalSubGroup;
		private System.Data.DataColumn dataColumnLocalSubGroup;
		private System.Data.DataColumn dataColumnLocalSubGroupName;
		private System.Data.DataColumn dataColumnLocalSubIndex;
		public System.Data.DataSet dataSetDorveraChartBooks;
		public System.Data.DataTable dataTableDorveraListOfChartBooks;
		private System.Data.DataColumn dataColumnDorveraIndexCB;
		private System.Data.DataColumn dataColumnDorveraTitle;
		private System.Data.DataColumn dataColumnDorveraDescrip;
		private System.Data.DataColumn dataColumnDorveraOrientation;
		private System.Data.DataColumn dataColumnDorveraChartPerPage;
		private System.Data.DataColumn dataColumnDorveraSubIndex;
		public System.Data.DataTable dataTableDorveraContextPattern;
		private System.Data.DataColumn dataColumnDorveraIndex;
		private System.Data.DataColumn dataColumnDorveraAction;
		private System.Data.DataColumn dataColumnDorveraContext;
		private System.Data.DataColumn dataColumnDorveraView;
		private System.Data.DataColumn dataColumnDorveraOutRequest;
		private System.Data.DataTable dataTableDorveraSubGroup;
		private System.Data.DataColumn dataColumnDorveraSubGroup;
		private System.Data.DataColumn dataColumnDorveraSubGroupName;
		public System.Data.DataSet dataSetSharedChartBooks;
		public System.Data.DataTable dataTableSharedListOfChartBooks;
		private System.Data.DataColumn dataColumnSharedIndexCB;
		private System.Data.DataColumn dataColumnSharedTitle;
		private System.Data.DataColumn dataColumnSharedDescrip;
		private System.Data.DataColumn dataColumnSharedOrientation;
		private System.Data.DataColumn dataColumnSharedChartPerPage;
		private System.Data.DataColumn dataColumnSharedSubIndex;
		public System.Data.DataTable dataTableSharedContextPattern;
		private System.Data.DataColumn dataColumnSharedIndex;
		private System.Data.DataColumn dataColumnSharedAction;
		private System.Data.DataColumn dataColumnSharedContext;
		private System.Data.DataColumn dataColumnSharedView;
		private System.Data.DataColumn dataColumnSharedOutRequest;
		private System.Data.DataTable dataTableSharedSubGroup;
		private System.Data.DataColumn dataColumnSharedSubGroup;
		private System.Data.DataColumn dataColumnSharedSubGroupName;
		private System.Data.DataColumn dataColumnCompanyL;
		public System.Data.DataTable dataTablePSComposites;
		private System.Data.DataColumn dataColumnPSAccount;
		private System.Data.DataColumn dataColumnPSAccountTicker;
		public System.Data.DataTable dataTableAggComposites;
		private System.Data.DataColumn dataColumnAggStandardTicker;
		private System.Data.DataColumn dataColumnAggCompositesName;
		private System.Data.DataColumn dataColumnAggCustomTicker;
		private System.Data.DataColumn dataColumnAggTickersList;
		private System.Data.DataColumn dataColumnAggCode;
		private System.Data.DataColumn dataColumnPSTickersList;
		public System.Drawing.Printing.PrinterSettings printerSettings;
		private ToolStripMenuItem hideWhenMinimizedToolStripMenuItem;
		private ToolStripMenuItem openDorveraResearchSystemToolStripMenuItem;
		private ContextMenuStrip contextMenuStripNotify;
		private Label labelWait;
		public System.Data.DataSet dataSetSharedPortfolioLibrary;
		public BELRIVEXPortfoliosDatabaseManager belrivexPortfoliosDatabaseManager;
		private System.Data.DataColumn dataColumnAsComposite;
		private System.Data.DataColumn dataColumnLocalPrint;
		private System.Data.DataColumn dataColumnDorveraPrint;
		private System.Data.DataColumn dataColumSharedPrint;
		private System.Data.DataTable TableHistory;
		private System.Data.DataColumn dataColumnHistoryTicker;
		private System.Data.DataColumn dataColumnHistoryCompany;
		private System.Data.DataColumn dataColumnSharedMedian;
		private System.Data.DataColumn dataColumnSharedMean;
		private System.Data.DataColumn dataColumnSharedRegression;
		private System.Data.DataColumn dataColumnLocalMedian;
		private System.Data.DataColumn dataColumnLocalMean;
		private System.Data.DataColumn dataColumnLocalRegression;
		private System.Data.DataColumn dataColumnDorveraMedian;
		private System.Data.DataColumn dataColumnDorveraMean;
		private System.Data.DataColumn dataColumnDorveraRegression;
		private System.Data.DataColumn dataColumnRussellSector;
		public NotifyIcon notifyIconLANSARO;
		private System.Data.DataSet dataSetSearch;
		public System.Data.DataTable TableSearch;
		private System.Data.DataColumn dataColumnKey;
		private System.Data.DataColumn dataColumnMainGuid;
		private System.Data.DataColumn dataColumnTitle;
		private System.Data.DataColumn dataColumnSource;
		public System.Data.DataTable dataTableFullCND;
		private System.Data.DataColumn dataColumn1CND;
		private System.Data.DataColumn dataColumn2CND;
		private System.Data.DataColumn dataColumn3CND;
		private System.Data.DataColumn dataColumn4CND;
		private System.Data.DataColumn dataColumn5CND;
		private System.Data.DataColumn dataColumn6CND;
		private System.Data.DataColumn dataColumn7CND;
		private System.Data.DataColumn dataColumn8CND;
		private System.Data.DataColumn dataColumn9CND;
		private Label labelSupport;
		private LinkLabel linkLabelEmailAddress;
        public bool switchModeMain = false;
        /// <summary>
        /// The constructor adds this with Application.AddMessageFilter, so it sees messages for the
        /// whole application thread, not only those for this form.
        /// </summary>
        public MessageFilter filter;

		#region контроль запуска методов из других потоков
        public bool customViewsWillBeRefreshed = false;
        public static bool updateCustVarStart = false;
        private bool customVariablesDBIsReady = false;
		public SetVisible setVisible;
		public GoToHomePage goToHomePage;
		private bool redirectStart = false;
		public RunScript runScript;
		public UploadDB uploadDB;
		/// <summary>
		/// Watcher_Renamed binds this to AnswerForExternalRequest the first time it starts an
		/// answer. Its null check keeps a second copy of the same target from being added.
		/// </summary>
		public BuildAnswerForExternalRequest buildAnswerForExternalRequest;
		public ExternalPrintRequest doExternalPrintRequest;
		private bool externalPrintStart = false;
		public ExternalPrintRequest doExternalEditReportRequest;
		private bool externalEditReportStart = false;
		public ExternalPrintRequest doExternalBELRIVEXRequest;
		private bool externalBELRIVEXRequestStart = false;
		#endregion

		/// <summary>
		/// Static, so every MainForm shares it. While it is set, Watcher_Renamed only queues
		/// incoming request paths instead of starting a new answer.
		/// </summary>
		public static bool export;
		private string defaultPrinterName;
		public bool combineToOnePdf;
		private Dictionary<string, List<string>> searchEngine;
		private bool doStress;
		public static object dataManager;
		private bool onStart = true;
		public bool onFirstInit = true;
		public Dictionary<string, string> requestCache = new Dictionary<string, string>();
		public bool showProgress = true;
		public bool showOnSplashClose = true;

		/// <summary>
		/// The optional splash is advanced once, and only when it is not null.
		/// </summary>
		public MainForm(Splash progress)
		{
			// Outer timing step. It is finished last, so its time includes the inner
			// InitializeComponent step and the manager set-up that follows.
			StepPerformance mainForm = StatisticsManager.currentAction.AddStep("Create Main Form");
		  //
		  // Required for Windows Form Designer support
		  //
			StepPerformance compForm = StatisticsManager.currentAction.AddStep("Initialize Component in Main Form");
		  InitializeComponent();
			compForm.FinishStep();

		  // The shared navigation toolbar starts hidden. SetToolDisplayStyle later styles its
		  // tools.
		  mainUltraToolbarsManager.Toolbars["CommonToolbar"].Visible = false;
		  this.Text = "Dorvera Research System";
		  this.executeManager = new ExecuteManager();
		  // Back-references are set right after creation. Both managers receive the form through
		  // parent rather than through their constructors.
		  this.executeManager.parent = this;
		  this.navigationManagerForStockTickers = new NavigationManagement();
		  this.navigationManagerForStockTickers.parent = this;	

		  this.chartBookDBManager = new ChartBookDBManager(this) ;
		  this.belrivexPortfoliosDatabaseManager = new BELRIVEXPortfoliosDatabaseManager(this);
		  if (progress != null)
		  {
			  progress.IncriseProgress();
		  }
		  mainForm.FinishStep();
		  filter = new MessageFilter(this);
		  Application.AddMessageFilter(filter);
		}

		/// <summary>
		/// Second start-up stage. When a splash is given, it is advanced after navigation is built
		/// and again after the shared constants are set. A null splash is skipped.
		/// </summary>
		private void CompliteInitilisation(Splash progress)
		{
			this.InitNavigation(progress);
			if (progress != null)
			{
				progress.IncriseProgress();
			}
			// Processes queued window messages, paints included, before the longer set-up below.
			System.Windows.Forms.Application.DoEvents();
			#region set constant
			// Publishes this form and the OS version as statics in ConstantsHolder. Code that
			// reads them there depends on this method having run.
			ConstantsHolder.mainForm = this;
			ConstantsHolder.OS = System.Environment.OSVersion;
			#endregion
			managementPanel.BackColor = System.Drawing.Color.FromArgb(0, 0, 0);

			if (progress != null)
			{
				progress.IncriseProgress();
			}

			// All watchers are created before any handler is attached. CompliteInitCustomVars
			// needs the two custom-variables watchers to exist because it turns their
			// EnableRaisingEvents off and on.
			this.customVariablesWatcher = new CustomVariablesWatcher();
			this.customVariablesDBWatcher = new CustomVariablesDBWatcher();
			this.customViewsWatcher = new CustomViewsWatcher();
			this.sharedCustomViewsWatcher = new SharedCustomViewsWatcher();
			this.rwAlertForCompanyAnalysisWatcher = new RWAlertForCompanyAnalysisWatcher();
			this.alertForExternalRequestsWatcher = new AlertForExternalRequestsWatcher();
			this.externalPrintRequestWatcher = new ExternalPrintRequestWatcher();
			this.externalEditReportRequestWatcher = new ExternalEditReporttRequestWatcher();
			this.externalPortfolioMonitorRequestWatcher = new ExternalPortfolioMonitorRequestWatcher();

			// Runs before the views, alert and request watchers are enabled, so the per-user
			// custom-variable files are in place first.
			this.CompliteInitCustomVars();

			// The local and shared custom-view watchers use the same three handlers. A handler can
			// tell them apart only by the sender or by the event's path.
			customViewsWatcher.watcher.Created += new FileSystemEventHandler(OnCustomViewsChanged);
			customViewsWatcher.watcher.Deleted += new FileSystemEventHandler(OnCustomViewsDeleted);
			customViewsWatcher.watcher.Renamed += new RenamedEventHandler(OnCustomViewsRenamed);
			// Events start only after all three handlers are attached, so no event arrives while
			// the handler set is incomplete.
			customViewsWatcher.watcher.EnableRaisingEvents = true;

			sharedCustomViewsWatcher.watcher.Created += new FileSystemEventHandler(OnCustomViewsChanged);
			sharedCustomViewsWatcher.watcher.Deleted += new FileSystemEventHandler(OnCustomViewsDeleted);
			sharedCustomViewsWatcher.watcher.Renamed += new RenamedEventHandler(OnCustomViewsRenamed);
			// The shared watcher raises events only when a sharing-area directory is configured.
			// Like the path checks in the file helpers, this also tests that the folder exists.
			sharedCustomViewsWatcher.watcher.EnableRaisingEvents = Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Properties.Settings.Default.DirectotyOfSharingArea);

			// Created and Changed go to one handler. A single file write can raise Changed more
			// than once, so the handler may run several times for one file.
			rwAlertForCompanyAnalysisWatcher.watcher.Created += new FileSystemEventHandler(OnRWAlertChanged);
			rwAlertForCompanyAnalysisWatcher.watcher.Changed += new FileSystemEventHandler(OnRWAlertChanged);
			rwAlertForCompanyAnalysisWatcher.watcher.EnableRaisingEvents = true;

			// The print, edit-report and portfolio-monitor request watchers each send Created and
			// Changed to their own handler and start raising events as soon as those handlers are
			// attached.
			externalPrintRequestWatcher.watcher.Created += new FileSystemEventHandler(OnExternalPrintRequestChanged);
			externalPrintRequestWatcher.watcher.Changed += new FileSystemEventHandler(OnExternalPrintRequestChanged);
			externalPrintRequestWatcher.watcher.EnableRaisingEvents = true;

			externalEditReportRequestWatcher.watcher.Created += new FileSystemEventHandler(OnExternalEditReportRequestChanged);
			externalEditReportRequestWatcher.watcher.Changed += new FileSystemEventHandler(OnExternalEditReportRequestChanged);
			externalEditReportRequestWatcher.watcher.EnableRaisingEvents = true;

			externalPortfolioMonitorRequestWatcher.watcher.Created += new FileSystemEventHandler(OnExternalPortfolioMonitorRequestChanged);
			externalPortfolioMonitorRequestWatcher.watcher.Changed += new FileSystemEventHandler(OnExternalPortfolioMonitorRequestChanged);
			externalPortfolioMonitorRequestWatcher.watcher.EnableRaisingEvents = true;

			alertForExternalRequestsWatcher.watcher.Created += new FileSystemEventHandler(OnAlertExternalRequestChanged);
			alertForExternalRequestsWatcher.watcher.Changed += new FileSystemEventHandler(OnAlertExternalRequestChanged);
			// Unlike the other request watchers, this one also handles Renamed, which goes to
			// Watcher_Renamed instead of to OnAlertExternalRequestChanged.
			alertForExternalRequestsWatcher.watcher.Renamed += Watcher_Renamed;
			alertForExternalRequestsWatcher.watcher.EnableRaisingEvents = true;

			// The industry and sector lookups are filled last, after every watcher has been
			// enabled.
			CommonFunctions.FillMIndustry();
			CommonFunctions.FillXIndustry();
			CommonFunctions.FillXSector();
			CommonFunctions.FillGSector();
		}

		/// <summary>
		/// If export is already set, an answer is running, so the path is only queued, and a path
		/// already in the queue is not added again. Otherwise the method sets the flag, queues the
		/// path and starts AnswerForExternalRequest. Example: a rename of A.req with export false
		/// sets the flag, queues A and answers it. A rename of B.req during that answer only queues
		/// B, and a repeat event for B is dropped by the Contains check.
		/// </summary>
		private void Watcher_Renamed(object sender, RenamedEventArgs e)
		{
			CommonFunctions.TraceReport("Watcher_Renamed", e.FullPath);

			if (export)
			{
				if (!this.alertForExternalRequestsWatcher.requestQueue.Contains(e.FullPath))
				{
					this.alertForExternalRequestsWatcher.requestQueue.Enqueue(e.FullPath);
				}
			}
			else
			{
				// The flag is set before queueing and dispatch, so a rename that arrives meanwhile
				// takes the queue-only branch.
				export = true;
				this.alertForExternalRequestsWatcher.requestQueue.Enqueue(e.FullPath);
				if (this.buildAnswerForExternalRequest == null)
				{
					this.buildAnswerForExternalRequest += new BuildAnswerForExternalRequest(AnswerForExternalRequest);
				}

				// BeginInvoke posts the call to the control's UI thread and returns at once, so
				// the watcher callback does not wait for the answer to finish.
				if (this.keyStatsContextControl1.InvokeRequired)
				{
					this.keyStatsContextControl1.BeginInvoke(this.buildAnswerForExternalRequest);
				}
				else
				{
					AnswerForExternalRequest();
				}
			}
		}

		public void CompliteInitCustomVars()
		{
			// Both custom-variables watchers stay off while UpdateCustomDBMFile and
			// PrepareAndCorrectPlaceForCustomInform write their files. They raise events again
			// only after their handlers have been reattached.
			this.customVariablesWatcher.watcher.EnableRaisingEvents = false;
			this.customVariablesDBWatcher.watcher.EnableRaisingEvents = false;

			this.UpdateCustomDBMFile();
			this.PrepareAndCorrectPlaceForCustomInform();
			// Removing before adding leaves exactly one subscription when this public method runs
			// more than once. Removing a handler that is not attached does nothing, and delegates
			// for the same method and target compare equal.
			this.customVariablesWatcher.watcher.Changed -= new FileSystemEventHandler(OnCustomVariablesChanged);
			this.customVariablesWatcher.watcher.Changed += new FileSystemEventHandler(OnCustomVariablesChanged);
			this.customVariablesWatcher.watcher.EnableRaisingEvents = true;
			this.customVariablesDBWatcher.watcher.Created -= new FileSystemEventHandler(OnCustomVariablesDBChanged);
			this.customVariablesDBWatcher.watcher.Changed -= new FileSystemEventHandler(OnCustomVariablesDBChanged);
			this.customVariablesDBWatcher.watcher.Created += new FileSystemEventHandler(OnCustomVariablesDBChanged);
			this.customVariablesDBWatcher.watcher.Changed += new FileSystemEventHandler(OnCustomVariablesDBChanged);
			this.customVariablesDBWatcher.watcher.EnableRaisingEvents = true;

			// Called after event raising is back on for both custom-variables watchers.
			CheckAndUpdateCustomVars();
		}

		/// <summary>
		/// Rewrites the per-user DBM command file so that its TargetDb, SourceDb and ImportFile
		/// lines point at the current data location. It reads the per-user file if it exists and
		/// the userVAR.DBM template otherwise. Either way the result is written under the per-user
		/// name, so the first run creates that file. Any exception, such as a missing template, is
		/// reported and nothing is written.
		/// </summary>
		private void UpdateCustomDBMFile()
		{
			try
			{
				StringCollection dbmFile = new StringCollection();
				string dbmLine = null;
				string[] arr = null;
				string fileName = $"{ConstantsHolder.commandDir}\\{Properties.Settings.Default.UserName}VAR.DBM";
				if (!File.Exists(fileName))
				{
					fileName = $"{ConstantsHolder.commandDir}\\userVAR.DBM";
				}
				
					foreach (string line in File.ReadAllLines(fileName))
					{
						dbmLine = line;
						// Matched case-insensitively anywhere in the line. Each check tests the
						// line as already rewritten by the checks before it.
						if (dbmLine.IndexOf("Set TargetDb=", StringComparison.OrdinalIgnoreCase) != -1)
						{
							// The sharing area is used only when the setting is non-empty and the
							// folder exists; otherwise rootDir is used. TargetDb and SourceDb both
							// end up pointing at the same Ports\<user>VAR.dbs file.
							if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Properties.Settings.Default.DirectotyOfSharingArea))
							{
								dbmLine = "Set TargetDb=" + Properties.Settings.Default.DirectotyOfSharingArea + "\\Ports\\" + Properties.Settings.Default.UserName + "VAR.dbs";
							}
							else
							{
								dbmLine = "Set TargetDb=" + ConstantsHolder.rootDir + "\\Ports\\" + Properties.Settings.Default.UserName + "VAR.dbs";
							}
						}
						if (dbmLine.IndexOf("Set SourceDb=", StringComparison.OrdinalIgnoreCase) != -1)
						{
							if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Properties.Settings.Default.DirectotyOfSharingArea))
							{
								dbmLine = "Set SourceDb=" + Properties.Settings.Default.DirectotyOfSharingArea + "\\Ports\\" + Properties.Settings.Default.UserName + "VAR.dbs";
							}
							else
							{
								dbmLine = "Set SourceDb=" + ConstantsHolder.rootDir + "\\Ports\\" + Properties.Settings.Default.UserName + "VAR.dbs";
							}
						}
						if (dbmLine.IndexOf("Set ImportFile=", StringComparison.OrdinalIgnoreCase) != -1)
						{
							int iPos = dbmLine.IndexOf(',');
							string importFileTail = dbmLine.Substring(iPos);
							if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Properties.Settings.Default.DirectotyOfSharingArea))
							{
								dbmLine = "Set ImportFile=" + Properties.Settings.Default.DirectotyOfSharingArea + "\\Inputs\\" + Properties.Settings.Default.UserName + "VAR.csv" + importFileTail;
							}
							else
							{
								dbmLine = "Set ImportFile=" + ConstantsHolder.rootDir + "\\Inputs\\" + Properties.Settings.Default.UserName + "VAR.csv" + importFileTail;
							}
						}
						dbmFile.Add(dbmLine);
					}
					// Copied into an array because StringCollection is not a generic string
					// sequence, and File.WriteAllLines needs one.
					arr = new string[dbmFile.Count];
					dbmFile.CopyTo(arr, 0);

					// Always written under the per-user name, even when the template was the file
					// that was read.
					fileName = $"{ConstantsHolder.commandDir}\\{Properties.Settings.Default.UserName}VAR.DBM";
					File.WriteAllLines(fileName, arr);
				
			}
			catch (Exception exc)
			{
				CommonFunctions.ExceptionReport(exc, "Update Custom DBM File");
			}
		}

		/// <summary>
		/// Returns the UNC form of a path on a mapped network drive and returns any other path
		/// unchanged. A path is tried only if it is longer than two characters, has a colon as its
		/// second character and an ASCII letter as its first, so Z: alone or a relative path comes
		/// back as given. Example: Z:\Data\a.csv with Z mapped to \\srv\share has root Z:\ (3
		/// chars) and remainder Data\a.csv, giving \\srv\share\Data\a.csv.
		/// </summary>
		public string GetUNCPath(string originalPath)
		{
			StringBuilder sb = new StringBuilder(512);
			// size passes the buffer capacity in characters by reference, and WNetGetConnection
			// may update it.
			int size = sb.Capacity;

			// A null path throws at this Length check.
			if (originalPath.Length > 2 && originalPath[1] == ':')
			{
				char c = originalPath[0];
				if (c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z')
				{
					int error =  ZBaseWrapper.PlatformInvokeUSER32.WNetGetConnection(originalPath.Substring(0, 2), sb, ref size);
					// WNetGetConnection returns 0 only when it has written the drive's remote name
					// into sb. For a local drive or any other error, the method falls through and
					// returns the original path.
					if (error == 0)
					{
						DirectoryInfo dir = new DirectoryInfo(originalPath);
						// GetFullPath normalises the path before the root is cut off, so the
						// remainder holds no drive part.
						string networkPath = Path.GetFullPath(originalPath).Substring(Path.GetPathRoot(originalPath).Length);
						// TrimEnd removes trailing whitespace from the remote name before the two
						// parts are joined.
						return Path.Combine(sb.ToString().TrimEnd(), networkPath);
					}
				}
			}
			return originalPath;
		}


		/// <summary>
		/// Makes sure the per-user CCFG and VAR.csv files exist, copying each from its userVAR
		/// template when it is missing; existing files are left untouched. The CSV goes to the
		/// sharing area's Inputs folder when that folder is configured and exists, and to
		/// rootDir\Inputs otherwise, but its template is always read from rootDir\Inputs. Both
		/// steps share one try, so a failure on the CCFG skips the CSV step; any exception is
		/// reported.
		/// </summary>
		private void PrepareAndCorrectPlaceForCustomInform()
		{
			try
			{
				string[] arr = null;
				string fileName = $"{ConstantsHolder.commandDir}\\{Properties.Settings.Default.UserName}VAR.CCFG";

				if (!File.Exists(fileName))
				{
					fileName = $"{ConstantsHolder.commandDir}\\userVAR.CCFG";
					arr = File.ReadAllLines(fileName);
					fileName = $"{ConstantsHolder.commandDir}\\{Properties.Settings.Default.UserName}VAR.CCFG";
					File.WriteAllLines(fileName, arr);
				}

				string varFile = null;

				if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 && Directory.Exists(Properties.Settings.Default.DirectotyOfSharingArea))
				{
					varFile = Properties.Settings.Default.DirectotyOfSharingArea + "\\Inputs\\" + Properties.Settings.Default.UserName + "VAR.csv";
				}
				else
				{
					varFile = ConstantsHolder.rootDir + "\\Inputs\\" + Properties.Settings.Default.UserName + "VAR.csv";
				}

				if (!File.Exists(varFile))
				{
					string varFile1 = ConstantsHolder.rootDir + "\\Inputs\\userVAR.csv";
					// Copied byte for byte. The CCFG, by contrast, passes through ReadAllLines and
					// WriteAllLines, which can change its encoding or line endings.
					byte[] bytes = File.ReadAllBytes(varFile1);
					File.WriteAllBytes(varFile, bytes);
				}
			}
			catch (Exception exc)
			{
				CommonFunctions.ExceptionReport(exc, "Prepare And Correct Place For Custom Information");
			}
		}

		/// <summary>
		/// Applies the NavigationToolBarShowImages setting to every tool on CommonToolbar: image
		/// and text when the setting is on, text only when it is off. InstanceProps changes only
		/// how each tool looks on this toolbar, not the tool's shared definition.
		/// </summary>
		public void SetToolDisplayStyle()
		{
			for (int i = 0; i < mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools.Count; i++)
			{
				ToolBase tool = mainUltraToolbarsManager.Toolbars["CommonToolbar"].Tools[i];
				if (Properties.Settings.Default.NavigationToolBarShowImages)
				{
					tool.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
				}
				else
				{
					tool.InstanceProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
				}
			}
		}
	}
}
