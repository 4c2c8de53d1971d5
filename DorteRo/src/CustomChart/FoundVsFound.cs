/*
 * A Windows Forms chart-holder control that, on construction, sets up its request manager, per-key
 * dictionaries of request managers, contexts, action descriptions and series, and a monthly base
 * date. It then loads a series-description DataSet from embedded schema and XML resources and
 * wires menu, chart and toolbar events. Before returning, it sets starting combo selections, hides
 * the extra axes and panels, applies the chart palette, and precomputes ten year-end dates with
 * their short string forms. Afterwards, a resize handler re-applies a logarithmic scale and a
 * helper builds the ordered list of line colours, two of which depend on the background.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using ToolTip = System.Windows.Forms.ToolTip;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using FarPoint.CalcEngine;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo.MFKeyCenter;
using ZBaseWrapper;
using Path = System.IO.Path;

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound : BaseCustomChartHolderControl
    {
        public event ChartWasChangedEventHandler ChartWasChanged;

        public FoundVsFound()
        {
            requestManager = new KeyStatsCommonRequest();
            rectSpreadsDefault = Rectangle.Empty;
            overlaysWrapper = new CustomOverlaysWrapper();
            // Frequency is set before InitializeComponent because the base date choice and the
            // chart time increment below both read it.
            frequency = KeyStatsCommonRequest.Frequency.monthly;
            baseDate = DateTime.Now;
            endDate = DateTime.Today;
            minDate = DateTime.Now;
            maxDate = DateTime.Now;
            // Whether data values are shown starts from the application-wide default rather than
            // from a per-control setting.
            dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
            internalState = ContextBase.InternalState.stockTicker;
            saveLastUsedTickers = new ContextBase();
            // The dictionaries below are all keyed by string and start empty; each holds one kind
            // of per-key state, such as request managers, contexts, main series or price info.
            dictOfRequestManagers = new Dictionary<string, KeyStatsCommonRequest>();
            dictOfRequestManagersDPforTchIndAndOvr = new Dictionary<string, KeyStatsCommonRequest>();
            dictOfMainActionDescription = new Dictionary<string, ActionDescription>();
            dictOfMainContextBase = new Dictionary<string, ContextBase>();
            dictOfMainSeries = new Dictionary<string, Series>();
            dictOfMainConsensusSeries = new Dictionary<string, Series>();
            dictOfMainSeriesSelected = new Dictionary<string, Series>();
            dictOfPriceInfoForMore = new Dictionary<string, PriceInfo>();
            seriesDescription = new DataSet();
            indexOfColor = -1;
            itIsLoadTime = true;
            cursorRectNext = Rectangle.Empty;
            cursorRectPrev = Rectangle.Empty;
            // NaN compares unequal to every value, itself included, so any equality or ordering
            // test against currentXvalue fails until a real x value is stored.
            currentXvalue = double.NaN;
            lastSelectedColor = Color.White;
            localContext = new ContextBase();
            configContext = new ContextBase();
            indexOfUpdated = -1;
            // A fixed ten-slot array; it is public, so outside code can read or replace it.
            indexReturn = new double[10];
            // Each dateN is 31 December of the year N+1 years back: in year Y, date0 is 31 Dec of
            // Y-1 and date9 is 31 Dec of Y-10. They are computed once from the clock here, so a
            // control that stays alive into a new year keeps the old set.
            date0 = new DateTime(DateTime.Now.Year - 1, 12, 31);
            date1 = new DateTime(DateTime.Now.Year - 2, 12, 31);
            date2 = new DateTime(DateTime.Now.Year - 3, 12, 31);
            date3 = new DateTime(DateTime.Now.Year - 4, 12, 31);
            date4 = new DateTime(DateTime.Now.Year - 5, 12, 31);
            date5 = new DateTime(DateTime.Now.Year - 6, 12, 31);
            date6 = new DateTime(DateTime.Now.Year - 7, 12, 31);
            date7 = new DateTime(DateTime.Now.Year - 8, 12, 31);
            date8 = new DateTime(DateTime.Now.Year - 9, 12, 31);
            date9 = new DateTime(DateTime.Now.Year - 10, 12, 31);

            // The designer controls touched below (topChart, the menu items, combos, axes,
            // toolbar) are only used after this call, which is why the event wiring and combo
            // setup follow it.
            InitializeComponent();

            if (frequency == KeyStatsCommonRequest.Frequency.monthly)
            {
                // Replaces the provisional DateTime.Now base date assigned above with the shared
                // standard monthly base date.
                baseDate = ConstantsHolder.standardMonthlyBaseDate;
            }
            else
            {
                baseDate = ConstantsHolder.standardMonthlyBaseDate;
            }

            CommonFunctions.SetTimeIncrement(topChart, frequency);
            topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
            monthlyToolStripMenuItem.Click += monthlyToolStripMenuItem_Clicked;
            displayDataToolStripMenuItem.Click += displayDataToolStripMenuItem_Clicked;
            // All eight history items share one handler, so that handler has to tell the choices
            // apart by its sender.
            year1ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years2ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years3ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years5ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years10ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            years15ToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            customToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            defaultToolStripMenuItem.Click += setHistoryBaseDateToolStripMenuItem_Clicked;
            scaleToolStripMenuItem.Click += scaleToolStripMenuItem_Click;
            topChart.SizeChanged += topChart_SizeChanged;
            topChart.Click += topChart_Click;

            // The schema is read first so that ReadXml with IgnoreSchema loads rows into the
            // tables it defines instead of inferring new ones. Resource names must match the
            // default namespace, folder and file name exactly, or GetManifestResourceStream
            // returns null.
            Assembly thisExe = System.Reflection.Assembly.GetExecutingAssembly();
            System.IO.Stream fileDescription = thisExe.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xsd");
            seriesDescription.ReadXmlSchema(fileDescription);
            System.IO.Stream fileDescription2 = thisExe.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xml");
            seriesDescription.ReadXml(fileDescription2, XmlReadMode.IgnoreSchema);

            topChart.Legend.ColumnWidthAuto = true;
            // The local context is reset once the description data is loaded, before any combo or
            // toolbar selection is made below.
            ClearContext(localContext);

            // Runs after InitializeComponent because the palette name and whoI decide two of the
            // colours.
            FillColorsList();
            // Setting SelectedIndex throws ArgumentOutOfRangeException unless the designer has
            // already filled each combo with enough items (at least 2, 3 and 1 here).
            comboBoxDisplay.SelectedIndex = 1;
            comboBoxPriceAs.SelectedIndex = 2;
            comboBoxSelectMF.SelectedIndex = 0;
            CorrectSelectCombo();
            // The four extra axes start hidden and line15 starts empty until series are added.
            axis1.Visible = false;
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;
            line15.Clear();
            // EndPosition is a percentage of the chart area, so both vertical axes extend over its
            // full height.
            topChart.Axes.Right.EndPosition = 100;
            topChart.Axes.Left.EndPosition = 100;
            panelAddLine.BringToFront();
            // The tool is looked up by key in the first toolbar and cast directly, so it must
            // exist and be a ComboBoxTool or the constructor throws.
            UltraToolbar chartToolbar = ToolbarsManager.Toolbars[0];
            ComboBoxTool comboEtf = (ComboBoxTool) chartToolbar.Tools["MainMFTimeSeries"];
            comboEtf.SelectedIndex = 5;
            HidePanels();
            ColorPalettes.ApplyPalette(topChart.Chart, Theme.ModernPalette);

            // In a custom format "/" becomes the current culture's date separator, so these
            // strings follow the user's locale rather than always using a slash.
            sd0 = date0.ToString("MM/dd/yy");
            sd1 = date1.ToString("MM/dd/yy");
            sd2 = date2.ToString("MM/dd/yy");
            sd3 = date3.ToString("MM/dd/yy");
            sd4 = date4.ToString("MM/dd/yy");
            sd5 = date5.ToString("MM/dd/yy");
            sd6 = date6.ToString("MM/dd/yy");
            sd7 = date7.ToString("MM/dd/yy");
            sd8 = date8.ToString("MM/dd/yy");
            sd9 = date9.ToString("MM/dd/yy");
        }

        /// <summary>
        /// Only a logarithmic scale is touched: switching to linear and back to logarithmic makes
        /// SetScale run its log setup again for the new size, while a linear scale is left as it
        /// is.
        /// </summary>
        void topChart_SizeChanged(object sender, EventArgs e)
        {
            bool scaleIsLogarifmic = GetScale() == TypeOfScale.isLogarithmicE;
            if (scaleIsLogarifmic)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true);
            }
        }

        /// <summary>
        /// Rebuilds the list from scratch with 18 colours on every call. Entries 0 and 13 depend on
        /// the condition: inside a report or with the light palette they are orange and
        /// DeepSkyBlue, otherwise yellow and GhostWhite. Lime appears twice, at positions 8 and 15.
        /// </summary>
        private void FillColorsList() //список цветов, которыми можно нарисовать линию
        {
            collorsList = new List<Color>();
            if (whoI == whoIam.partOfReport || commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                collorsList.Add(Color.FromArgb(255, 165, 74));
            }
            else
            {
                collorsList.Add(Color.FromArgb(236, 236, 0));
            }
            collorsList.Add(Color.GreenYellow);
            collorsList.Add(Color.Cyan);
            collorsList.Add(Color.DeepPink);
            collorsList.Add(Color.Firebrick);
            collorsList.Add(Color.DarkViolet);
            collorsList.Add(Color.Fuchsia);
            collorsList.Add(Color.Gold);
            collorsList.Add(Color.Lime);
            collorsList.Add(Color.Red);
            collorsList.Add(Color.Purple);
            collorsList.Add(Color.LightSteelBlue);
            collorsList.Add(Color.DarkTurquoise);
            if (whoI == whoIam.partOfReport || commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                collorsList.Add(Color.DeepSkyBlue);
            }
            else
            {
                collorsList.Add(Color.GhostWhite);
            }
            collorsList.Add(Color.Peru);
            collorsList.Add(Color.Lime);
            collorsList.Add(Color.OrangeRed);
            collorsList.Add(Color.MediumBlue);
        }

        /// <summary>
        /// Releases the designer-created components only on an explicit dispose, then lets the base
        /// class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private IContainer components;
        private string keyFirstPart;
        /// <summary>
        /// Fixed name string, held as a constant so every use of it stays identical.
        /// </summary>
        private const string consensusName = "Consensus";
        /// <summary>
        /// Starts as Rectangle.Empty from the constructor until a real bounds value is stored.
        /// </summary>
        private Rectangle rectSpreadsDefault;
        private Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsManager ToolbarsManager;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private CustomOverlaysWrapper overlaysWrapper;
        private bool customEndDate;
        private DateTime minDate;
        private DateTime maxDate;
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem scaleToolStripMenuItem;
        private ChartPresentation chartPresentation;
        public bool needDPforTchIndAndOvr;
        private GroupBox categoryGroupBox;
        private GroupBox timeSeriesGroupBox;
        /// <summary>
        /// Declared with new, so it hides a base-class member of the same name; code that goes
        /// through the base type reaches the base member instead.
        /// </summary>
        public new TextBox TimeSeriesNameTextBox;
        private GroupBox colorGroupBox;
        private RadioButton customColorRadioButton;
        private RadioButton autoColorRadioButton;
        private Panel panelColor;
        private Label colorLabel;
        private Color customColor;
        private ColorDialog colorDialog;
        /// <summary>
        /// Also hides a same-named base member via new, with the same base-type caveat as the text
        /// box above.
        /// </summary>
        public new TextBox nameOfDisplayTextBox;
        private Button choiseCategoryButton;
        private Button clearAllButton;
        private Label label1;
        private DataSet seriesDescription;
        /// <summary>
        /// Filled by FillColorsList; order matters because entries are taken by position.
        /// </summary>
        private List<Color> collorsList;
        private int indexOfColor;
        private GroupBox displayAsGroupBox;
        private RadioButton displayAsValueRadioButton;
        private bool fromLeft;
        private Axis axis1;
        private Axis axis2;
        private Axis axis3;
        private bool itIsLoadTime;
        private bool chartChanged;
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
        private Bar3D bar3D1;
        private Bar3D bar3D2;
        private Axis axis4;
        private Rectangle cursorRectNext;
        private Panel panel4;
        private Button buttonHideOptionsFromAddPanel;
        private Button buttonSaveFormAddPanel;
        private Button buttonOpenFormAddPanel;
        private OpenFileDialog openFileDialog;
        private Rectangle cursorRectPrev;
        private Line line15;
        private bool itIsReturnsPerformance;
        private string externalInputPath;
        private ComboBox comboBoxMFTimeSeries;
        private Button choiseCategoryButtonOuter;
        private Label forLabelOuter;
        private Button addButtonOuter;
        private Button ClearSelectedButtonOuter;
        private int indexOfUpdated;
        private Button buttonDefaultOuter;
        /// <summary>
        /// Created with ten slots in the constructor; as a public field, callers can overwrite the
        /// array reference itself.
        /// </summary>
        public double[] indexReturn;
        public string indexName;
        public bool indexExist;
        public string currentTSName;
        public FpSpread spreadReturns;
        private RadioButton MFTickerRadioButtonOuter;
        public FpSpread spreadRecentReturns;
        public FpSpread fpSpreadFundObjectives;
        public FpSpread fpSpreadHoldingsOverview;
        public FpSpread fpSpreadRiskAnalysisOverview;
        public FpSpread fpSpreadStyleAnalysisOverview;
        public FpSpread fpSpreadSnapShotAndRatings;
        public TabControl tabControlOverview;
        /// <summary>
        /// The ten year-end dates set in the constructor, date0 being the most recent.
        /// </summary>
        private DateTime date0;
        private DateTime date1;
        private DateTime date2;
        private DateTime date3;
        private DateTime date4;
        private DateTime date5;
        private DateTime date6;
        private DateTime date7;
        private DateTime date8;
        private DateTime date9;
        /// <summary>
        /// Short string forms of date0 to date9, built once in the constructor from the matching
        /// dates; sd9 is declared further down.
        /// </summary>
        private string sd0;
        private string sd1;
        private string sd2;
        private string sd3;
        private string sd4;
        private string sd5;
        private string sd6;
        private string sd7;
        private string sd8;
        private Button buttonRecentReturn;
        private PictureBox pictureBox1;
        private string sd9;
        private Button buttonOverview;
        private Panel panel1;
        private RadioButton radioButtonOverview;
        private RadioButton radioButtonRecentReturns;
        private RadioButton radioButtonAnualReturns;
        private bool itIsCommonUpdate;
        private ComboBox comboBoxSelectMF;
        private ToolTip toolTip2;
        private string tempHoldings;
        private int CountOfActive;
        private bool MainItIsEquity;
        private bool MainItIsBund;
        private bool clearAllIndexes;
        private string lastCode;
        private string mainObjective;
        private string mainPeer;
        private string mainRank;
        private bool itIsTimeForCorrectList;

        #endregion
    }
}
