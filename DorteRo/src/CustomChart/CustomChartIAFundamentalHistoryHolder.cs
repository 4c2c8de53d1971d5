/*
 * Builds a WinForms chart holder that derives from BaseCustomChartHolderControl and draws
 * fundamental history on the designer-made topChart. The constructor runs the designer setup, sets
 * a monthly base date and the chart's time increment, and wires the menu events, with all
 * history-length items sharing one handler. It then loads series descriptions from embedded XML
 * resources into a DataSet, resets the combo boxes, axes and one line series, and applies themes.
 * Finally it builds three lookup tables for display options (absolute, company absolute and
 * relative), and binds only the absolute one to comboBoxDisplay here. The order matters, since
 * every step after InitializeComponent touches controls that only exist once it has run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using FarPoint.Win.Spread;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Newtonsoft.Json;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using TicTacTec.TA.Library;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using ZBaseWrapper.CommonParts.ZRSTextBox;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Summary description for CustomChartIAFundamentalHistoryHolder.
	/// </summary>
	public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
	{

		#region props

		/// <summary>
		/// Name constant used to label consensus data; it cannot change at run time.
		/// </summary>
		private const string consensusName = "Consensus";
		#region service variables
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListTools;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		/// <summary>
		/// Each holder instance creates its own request helper for relative key stats, so requests
		/// are not shared between open charts.
		/// </summary>
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestRelativeManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
		private bool customEndDate;
		private Rectangle rectSpreadsDefault = Rectangle.Empty;
		private CustomOverlaysWrapper overlaysWrapper = new CustomOverlaysWrapper();
		#region dataServices
		#region time & frequency
		#endregion
		#endregion	// data services
		#endregion // service variables
		#region new params
		/// <summary>
		/// Both date bounds start at the moment the control is constructed, so min and max are
		/// equal until data sets them.
		/// </summary>
		private DateTime minDate = DateTime.Now;
		private DateTime maxDate = DateTime.Now;
		private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
		private ChartPresentation chartPresentation;
		#region data storing variables
		public bool needDPforTchIndAndOvr;
		#endregion
		#region main series dictionaries
		#endregion
		/// <summary>
		/// Filled in the constructor: the schema is read from SeriesDescription.xsd first, then
		/// rows from SeriesDescription.xml are read into that schema.
		/// </summary>
		private DataSet seriesDescription = new DataSet();
		#region Add line panel
		private System.Windows.Forms.GroupBox categoryGroupBox;
		private System.Windows.Forms.GroupBox timeSeriesGroupBox;
		private System.Windows.Forms.GroupBox colorGroupBox;
		private System.Windows.Forms.RadioButton customColorRadioButton;
		private System.Windows.Forms.RadioButton autoColorRadioButton;
		private System.Windows.Forms.Panel panelColor;
		private System.Windows.Forms.Label colorLabel;
		private System.Drawing.Color customColor;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Button choiseCategoryButton;
		private System.Windows.Forms.Button clearAllButton;
		private System.Windows.Forms.Label label1;
		#endregion
		#region Overlays & Indicators, Colors & other property
		#region Indicators
		/// <summary>
		/// Starts at -1 and is set to -1 again at the end of the constructor.
		/// </summary>
		private int indexOfColor = -1;
		private List<Color> collorsList;
		private Series mainBaseSeries;
		private string keyFirstPart;
		private string keyRelativeFirstPart;
		private Line mainLine;
		private Line line1;
		private Line line2;
		private Line line3;
		private Line line4;
		private Line line5;
		private Line line6;
		private Line line7;
		private Line line8;
		private Line line11;
		private Line line14;
		private Volume volume1;
		private Points points1;
		private Points points2;
		/// <summary>
		/// Starts true when the control is constructed.
		/// </summary>
		private bool itIsLoadTime = true;
		private System.Windows.Forms.GroupBox displayAsGroupBox;
		private System.Windows.Forms.RadioButton displayAsValueRadioButton;
		Point dragPositionStart = new Point(0, 0);
		private Bar3D bar3D1;
		private Bar3D bar3D2;
		#endregion
		private Steema.TeeChart.Axis axis1;
		private Steema.TeeChart.Axis axis2;
		private Steema.TeeChart.Axis axis3;
		private bool itIsFromButtonAddUpdateTime = false;
		private Point cursorPositionStart = new Point(0, 0);
		private Point cursorPositionEnd = new Point(0, 0);
		private Rectangle cursorRectNext = Rectangle.Empty;
		private Rectangle cursorRectPrev = Rectangle.Empty;
		private bool mainHasTechnical = false;
		private bool autoSaveChartDefinitiondAfterCorrectProblem;
		#region Relative presentation
		#endregion
		#region Aliases



		#endregion
		#region
		#endregion
		#region

		#endregion
		#region Show components dragable panels
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private bool dragingPanel = false;
		#endregion
		#region Technical Panels
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.GroupBox groupBoxInd;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBoxDisplay;
		private System.Windows.Forms.GroupBox groupBoxOverlays;
		private System.Windows.Forms.Button buttonMore;
		private System.Windows.Forms.GroupBox groupBoxPriceSeries;
		private Steema.TeeChart.Axis axis4;
		#endregion
		private bool itIsReturnsPerformance = false;
		private System.Windows.Forms.Button ClearAllButtonFromTech;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button buttonHideOptionsFromAddPanel;
		private System.Windows.Forms.Button buttonHideFromTechPanel;
		private System.Windows.Forms.Button buttonSaveFormAddPanel;
		private System.Windows.Forms.Button buttonSaveFromTechPanel;
		private System.Windows.Forms.Button buttonOpenFormAddPanel;
		private System.Windows.Forms.Button buttonOpenFromTechPanel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private Line line15;
		private string externalInputPath;
		private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;


		#endregion

		#region Price Key Presentation

		#endregion
		#region state variables
		#endregion
		#region Designer stuff
		private Bar bar1;
		private Bar bar2;
		private Bar bar3;
		private Bar bar4;
		private Bar bar5;
		private Bar bar6;
		private Bar bar7;
		private Bar bar8;
		private Steema.TeeChart.Axis axis5;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button choiseRelativeButton;
		private System.Windows.Forms.ToolTip toolTipRelative;
		private System.Windows.Forms.Splitter splitterStatistic;
		private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
		private Points points3;
		private Points points4;
		private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem invertLeftToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem invertRightToolStripMenuItem;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Xml.XmlNode chartReportDescription;
		/// <summary>
		/// Built in the constructor with the same rows as the absolute table, but not bound to any
		/// control there.
		/// </summary>
		private System.Data.DataTable dataTransfForCompanyAbsoluteTable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox3;
		#endregion

		#region Progress Bar
		public System.Windows.Forms.Label label3;
		public System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label labelPage;
		#endregion
		#region IntevalChange as utility in the topChart
		private System.Windows.Forms.Button buttonClose;
		#endregion

		/// <summary>
		/// Defaults to false when the control is created.
		/// </summary>
		bool ShowEstimates;
		#endregion
		#region delete

		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
		#endregion

		#region pointing it is a part of the navigation event
		private bool itIsPartOfNavigation = false;
		#endregion
		#region relative restore
		#endregion
		#region time restore
		#endregion

		private string nameForCustomView;
		#region EST events
		private bool openEconomic = false;
		#endregion
		private ToolStripMenuItem toolStripMenuItemSubtitle;
		private bool eventIsAdded;
		private bool mouseSet;
		private readonly object consencusDictionary;
		private string currentTextTickerForAddSeries = string.Empty;



		#endregion // props
		#region constructors
		/// <summary>
		/// Builds the control in a fixed order: designer controls first, then time settings and
		/// event wiring, then resource data, then control defaults and the display-option tables.
		/// </summary>
		public CustomChartIAFundamentalHistoryHolder()
		{
			// Must run before anything else here, because every later step uses fields such as
			// topChart, the combo boxes and the axes that this call creates; touching them earlier
			// would throw a NullReferenceException.
			InitializeComponent();
			#region set actions on time

			#region work code
			// The base date is taken from the shared monthly constant before the time increment is
			// set, so the chart starts on the monthly base.
			baseDate = DorteRo.Constants.ConstantsHolder.standardMonthlyBaseDate;

			// Applies the current frequency to topChart's time axis right after the base date is
			// set.
			CommonFunctions.SetTimeIncrement(topChart, frequency);
			#endregion
			topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;
			#endregion
			SetToolbarOnPlace();
			#region text names correction
			CorrectButtonsCaptionsOnToolBar();
			#endregion
			#region menu events
			this.monthlyToolStripMenuItem.Click += new System.EventHandler(this.monthlyToolStripMenuItem_Clicked);
			this.displayDataToolStripMenuItem.Click += new System.EventHandler(this.displayDataToolStripMenuItem_Clicked);
			// Every history-length item, including max, custom and default, is routed to one
			// handler, so that handler has to tell the items apart by the sender it receives.
			this.year1ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years2ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years3ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years5ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years10ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.years15ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			// The 20, 25 and 30 year items are shown only when the matching application settings
			// are true. Their click handlers are attached either way, so a hidden item is wired
			// but cannot be clicked.
			this.years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            this.years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            this.years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
			this.years20ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years25ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years30ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.maxToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.customToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.defaultToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			this.scaleToolStripMenuItem.Click += new System.EventHandler(this.scaleToolStripMenuItem_Click);
			// Resize and click events on the chart are hooked here rather than in the designer
			// file.
			this.topChart.SizeChanged += new System.EventHandler(topChart_SizeChanged);
			this.topChart.Click += new System.EventHandler(topChart_Click);
			#endregion

			#region data Transf
			// Resource names are the default namespace plus folder plus file name.
			// GetManifestResourceStream returns null when a name does not match, and the read that
			// follows then fails, so renaming or moving these files breaks construction.
			System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream schemaStream = assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xsd");
			seriesDescription.ReadXmlSchema(schemaStream);
			System.IO.Stream xmlStream1 = assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xml");
			// IgnoreSchema skips any inline schema in the XML and loads rows into the schema read
			// above. Data that does not fit that schema is dropped, so both files must be changed
			// together.
			seriesDescription.ReadXml(xmlStream1, XmlReadMode.IgnoreSchema);
			#endregion
			#region new time increment
			topChart.Legend.ColumnWidthAuto = true;
			#endregion

			ClearContext(localContext);
			// This index is set before comboBoxDisplay gets its DataSource below and is
			// overwritten there. The final selection is index 1, which is the "Raw Value" row with
			// ID 1 in the absolute table.
			comboBoxDisplay.SelectedIndex = 0;
			// Sets the price-as combo to its third entry, index 2, and enables its group so the
			// user can change it.
			comboBoxPriceAs.SelectedIndex = 2;
			groupBoxPriceAs.Enabled = true;
			secondOverlayCB.SelectedIndex = 0;
			firstOverlayCB.SelectedIndex = 0;
			secondIndCB.SelectedIndex = 0;
			firstIndCB.SelectedIndex = 0;
			// Both indicator drop-downs are sized from the font height. For example, a 13-pixel
			// font gives a 260-pixel-wide list, so long indicator names stay readable without
			// widening the combo itself.
			secondIndCB.DropDownWidth = secondIndCB.Font.Height * 20;
			firstIndCB.DropDownWidth = firstIndCB.Font.Height * 20;
			#region horisontal axises outside the region of the chart
			// The four extra axes start hidden so they do not take space outside the plot until a
			// series that needs them is shown.
			axis1.Visible = false;
			axis2.Visible = false;
			axis3.Visible = false;
			axis4.Visible = false;
			#endregion

			// Empties line15 so any designer-time sample points are not drawn when the chart first
			// appears.
			line15.Clear();
		
			// TeeChart axis positions are percentages of the chart area, so 100 makes the left and
			// right vertical axes run to the bottom edge of the plot.
			topChart.Axes.Right.EndPosition = 100;
			topChart.Axes.Left.EndPosition = 100;
			#region Dragable chart components
			// Keeps the add-line panel above the chart and the other panels that share its area.
			panelAddLine.BringToFront();
			#endregion

			#region to test
			this.SetThemesAndColorPalette();

			#endregion

			#region Display as combo Data Structures

			// Each table is filled by its Complite method right after it is created. Only the
			// absolute table becomes the display combo's source here; the relative and company
			// tables are kept for swapping in later.
			this.dataTransfAbsoluteTable = new System.Data.DataTable();
			this.CompliteAbsTable(this.dataTransfAbsoluteTable);

			this.dataTransfForCompanyAbsoluteTable = new System.Data.DataTable();
			this.CompliteForCompanyAbsTable(this.dataTransfForCompanyAbsoluteTable);

			this.dataTransfRelativeTable = new System.Data.DataTable();
			this.CompliteRelativeTable(this.dataTransfRelativeTable);

			// DisplayMember shows Name and ValueMember returns ID, so SelectedValue gives the ID
			// code while SelectedIndex gives the row position. Setting DataSource first is what
			// makes SelectedIndex = 1 valid.
			this.comboBoxDisplay.DataSource = this.dataTransfAbsoluteTable;
			this.comboBoxDisplay.DisplayMember = "Name";
			this.comboBoxDisplay.ValueMember = "ID";
			this.comboBoxDisplay.SelectedIndex = 1;




			#endregion





			// Resetting after SetThemesAndColorPalette and the combo setup undoes any change those
			// calls may have made, so color assignment starts from the same point for every new
			// holder.
			indexOfColor = -1;

		}

		#endregion
		#region Display as methods
		/// <summary>
		/// Fills the table bound to the display combo for relative presentation: ID is the value
		/// returned to callers, Index is the row position (0 to 9) and Name is the caption. IDs are
		/// not in row order; for example "Relative % Difference" has ID 19 at Index 2, so code must
		/// compare SelectedValue with ID, not with Index.
		/// </summary>
		private void CompliteRelativeTable(System.Data.DataTable dataTransfRelativeTable)
		{
			dataTransfRelativeTable.Columns.Add("ID", typeof(Int32));
			dataTransfRelativeTable.Columns.Add("Index", typeof(Int32));
			dataTransfRelativeTable.Columns.Add("Name", typeof(String));
			dataTransfRelativeTable.Rows.Add(new object[] { 7, 0, "Relative Ratio" });					
			dataTransfRelativeTable.Rows.Add(new object[] { 8, 1, "Relative Difference" });
			dataTransfRelativeTable.Rows.Add(new object[] { 19, 2, "Relative % Difference" });			
			dataTransfRelativeTable.Rows.Add(new object[] { 9, 3, "Relative Performance" });
			dataTransfRelativeTable.Rows.Add(new object[] { 10, 4, "Relative 3-Mo % Change" });
			dataTransfRelativeTable.Rows.Add(new object[] { 11, 5, "Relative 3-Mo Diff" });			
			dataTransfRelativeTable.Rows.Add(new object[] { 12, 6, "Relative Excess 3-Mo % Change" });
			dataTransfRelativeTable.Rows.Add(new object[] { 14, 7, "Relative 1-Yr Diff" });
			dataTransfRelativeTable.Rows.Add(new object[] { 13, 8, "Relative 1-Yr % Change" });
			dataTransfRelativeTable.Rows.Add(new object[] { 15, 9, "Relative Excess 1-Yr % Change" });
		}
		/// <summary>
		/// Fills the absolute display table with eight rows. Index runs from 0 to 7 in row order
		/// while the IDs are 0, 1, 4, 2, 16, 5, 3, 17. So "3-Mo % Chg" sits at Index 3 but carries
		/// ID 2, and the two must not be mixed up.
		/// </summary>
		private void CompliteAbsTable(System.Data.DataTable dataTransfAbsoluteTable)
		{
			dataTransfAbsoluteTable.Columns.Add("ID", typeof(Int32));
			dataTransfAbsoluteTable.Columns.Add("Index", typeof(Int32));
			dataTransfAbsoluteTable.Columns.Add("Name", typeof(String));
			dataTransfAbsoluteTable.Rows.Add(new object[] { 0, 0, "Performance" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 1, 1, "Raw Value" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 4, 2, "3-Mo Diff" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 2, 3, "3-Mo % Chg" });			
			dataTransfAbsoluteTable.Rows.Add(new object[] { 16, 4, "Excess 3-Mo % Change" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 5, 5, "1-Yr Diff" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 3, 6, "1-Yr % Chg" });
			dataTransfAbsoluteTable.Rows.Add(new object[] { 17, 7, "Excess 1-Yr % Change" });
		}
		/// <summary>
		/// Adds the same columns and the same eight rows as CompliteAbsTable, but into a separate
		/// DataTable instance. The company table can therefore be bound or edited without changing
		/// the general absolute list.
		/// </summary>
		private void CompliteForCompanyAbsTable(System.Data.DataTable dataTransfForCompanyAbsoluteTable)
		{
			dataTransfForCompanyAbsoluteTable.Columns.Add("ID", typeof(Int32));
			dataTransfForCompanyAbsoluteTable.Columns.Add("Index", typeof(Int32));
			dataTransfForCompanyAbsoluteTable.Columns.Add("Name", typeof(String));
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 0, 0, "Performance" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 1, 1, "Raw Value" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 4, 2, "3-Mo Diff" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 2, 3, "3-Mo % Chg" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 16, 4, "Excess 3-Mo % Change" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 5, 5, "1-Yr Diff" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 3, 6, "1-Yr % Chg" });
			dataTransfForCompanyAbsoluteTable.Rows.Add(new object[] { 17, 7, "Excess 1-Yr % Change" });
		}
		#endregion
	}
}
