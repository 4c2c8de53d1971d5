using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

using System.Diagnostics;

using System.Reflection;

using System.Data;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Export;
using Steema.TeeChart.Drawing;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using commonFunct = DorteRo.commonManagement.CommonFunctions;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.CustomViewParts.DorveraValuationModel;

namespace DorteRo.BaseControls
{
    /// <summary>
    /// Most virtual members have empty bodies here, and RefreshByContext only forwards to
    /// DoDisplay, so what a holder shows and saves comes from the subclass that overrides them; the
    /// non-virtual helpers below carry the shared table, label and export work.
    /// </summary>
    public class BaseHolderControl : UserControl
    {
        #region Variables:

        // internal elements:
        //-------------------------------------------------
        public Palette paletteForExternalRequest = null;

        /// <summary>
        /// Role of a series within a chart: the main line, or the first or second
        /// comparison/additional line; SetPaletteToSeries takes it together with GroupOfCharts.
        /// </summary>
        public enum TypeOfLine
        {
            main,
            oneCompareOrAdditional,
            twoCompareOrAdditional
        }

        /// <summary>
        /// Dispose releases this container only when it is non-null; InitializeComponent never
        /// assigns it.
        /// </summary>
        protected System.ComponentModel.Container components = null;

        /// <summary>
        /// Scale of one chart panel. The scale code only ever tests against isLinear, so every
        /// other value counts as log, and in SetScale only isLogarithmic10 selects base 10;
        /// isLogarithmicE and anything else use base e.
        /// </summary>
        public enum TypeOfScale
        {
            isLinear,
            isLogarithmicE,
            isLogarithmic10,
            // Other names the views use for the same scales: isNormal is passed where a view turns
            // its chart back to linear, isLinear2 where it turns it to log (TechnicalLevelHolder,
            // TechnicalAnalisisHolder toggles).
            isNormal = isLinear,
            isLinear2 = isLogarithmicE
        }

        /// <summary>
        /// Backing store of the virtual Active property.
        /// </summary>
        protected bool active = false;

        /// <summary>
        /// Scale of panel one (Left and Right axes). SetScale stores its value argument here for
        /// panel 1, and chart_BeforeDrawAxes and ExportSeriesDataToExcel read it to decide whether
        /// labels and exported values must be corrected for the log shift.
        /// </summary>
        public TypeOfScale typeOfScale = TypeOfScale.isLinear;

        /// <summary>
        /// Scales of panels two to four, which SetScale maps to custom axes 0, 1 and 2. They start
        /// linear; ExportSeriesDataToExcel reads them when it removes the log shift from exported
        /// values.
        /// </summary>
        protected TypeOfScale panel2_TypeOfScale = TypeOfScale.isLinear;
        protected TypeOfScale panel3_TypeOfScale = TypeOfScale.isLinear;
        protected TypeOfScale panel4_TypeOfScale = TypeOfScale.isLinear;

        // external elements:
        //--------------------------------------------------


        public enum whoIam
        {
            /// <summary>
            /// regular has value 0, and every alias further down that is set to regular also equals
            /// 0, so at run time they cannot be told apart: a test such as whoI == whoIam.regular
            /// matches all of them.
            /// </summary>
            regular,
            customView,
            customViewOnDesignTime,
            partOfCustomView,
            partOfView,
            partOfCustomViewOnDesignTime,
            independetHolder,
            detailsViewAbsolute,
            detailsViewPerformance,
            partOfReport,
            partOfReportOnEditTime,
            // Holders that keep the last interactive chart settings file (title, auto-save, clear);
            // nothing sets them.
            master,
            /// <summary>
            /// The implicit numbering continues after partOfReportOnEditTime (10): master is 11,
            /// programmer 12 and interactiveChartHolder 13.
            /// </summary>
            programmer,
            interactiveChartHolder,
            // Other names the views use for a holder that the main window opened from its navigation
            // (ExecuteManager leaves whoI at regular): in each view's DoLocalRequest a link from it
            // goes to MainForm.DisplayContext, where BrokerRecommendations tests whoI == 0.
            standAlone = regular,
            partOfMainFormHolder = regular,
            partOfMainForm = regular,
            partOfMain = regular,
            partOfMainApplication = regular,
            partOfMainMenu = regular,
            partOfApplication = regular,
            partOfPage = regular,
            partOfBigPage = regular,
            separatePage = regular,
            partOfTheStock = regular,
            partOfStockIntelligence = regular,
            partOfKeyView = regular,
            partOfPersonalWorkspace = regular,
            notPartOfCustomView = regular,
            fromNavigationTree = regular,
            nonSpecific = regular,
            notBusy = regular,
            realone = regular,
            NONE = regular
        }

        /// <summary>
        /// Context of the holder; SetHistoryPeriod writes its HistoryPeriod, so it must be set
        /// before that call. Clear sets it back to null.
        /// </summary>
        public ContextBase context = null;

        /// <summary>
        /// Main window. ProcessKey, Print, PreperePrintContext and GetCrossRefMainGuid dereference
        /// it without a check, so they need it set; DoLocalRequest tests it for null and does
        /// nothing without it. Clear sets it to null.
        /// </summary>
        public MainForm mainForm = null;

        /// <summary>
        /// Description of the view this holder shows. Its mainGUID keys every layout, presentation
        /// and drawings row and names the saved files, and most persistence methods return at once
        /// while it is null.
        /// </summary>
        public ActionDescription action = null;

        /// <summary>
        /// Backing store of the Orientation property; assigning through the property also calls
        /// CorrectView.
        /// </summary>
        public Orientation generalOrientation = Orientation.Horizontal;

        /// <summary>
        /// Splitter positions as fractions of the container's height or width, so 0.5 puts a
        /// splitter in the middle; UpdateCurrentSplitersLayout turns them into two-decimal strings
        /// for SplitersPosition.
        /// </summary>
        protected double spliter1RelativePosition = 0.5;
        protected double spliter2RelativePosition = 0.5;
        protected double spliter3RelativePosition = 0.5;

        /// <summary>
        /// Elements built by PreperePrintContext and read by PrintPage strictly by position: header
        /// text, optional company image, chart image, footer text. Adding or reordering elements
        /// means changing both methods together.
        /// </summary>
        protected System.Collections.ArrayList printContext = new System.Collections.ArrayList();
        /// <summary>
        /// Starts at -1; PrintPage only compares it with the element count, so with a non-empty
        /// printContext its test always passes.
        /// </summary>
        protected int currentPrintContextIndex = -1;

        // layout in designer
        public DataSet dataSetLayout;
        /// <summary>
        /// SplitersPosition columns have no DataType, so every value in this table is a string,
        /// including the three splitter fractions (default "0.5"). LoadCurrentSplitersLayout and
        /// UpLoadCurrentSplitersLayout rely on that when they cast each item to string.
        /// </summary>
        public DataTable SplitersPosition;
        private DataColumn parentMainGUID;
        private DataColumn mainGuid;
        private DataColumn Spliter1RelativePosition;
        private DataColumn Spliter2RelativePosition;
        private DataColumn Spliter3RelativePosition;

        public string holderVersion = "1";

        /// <summary>
        /// Role of this holder. SetPaletteToChart and ShowHideGradient compare it with the report
        /// states to decide whether charts get gradients; SetWhoIState assigns it.
        /// </summary>
        public whoIam whoI = whoIam.regular;

        /// <summary>
        /// Which quarters of a four-panel holder are shown; this class only stores the flags.
        /// </summary>
        public bool topLeftVisible = true;
        public bool topRightVisible = true;
        public bool bottomLeftVisible = true;
        public bool bottomRightVisible = true;

        /// <summary>
        /// Quarter of a four-panel layout that this holder occupies.
        /// </summary>
        public enum whereIam
        {
            topLeft,
            topRight,
            bottomLeft,
            bottomRight
        }

        public whereIam whereI = whereIam.topLeft;

        public bool canBeResized = true;
        public bool canBeEdited = true;

        public int minimumToolBarSize = -1;

        /// <summary>
        /// Only isNormal (0) and isFullScreen (1) are tested as states. The implicit numbering
        /// resumes after the aliases, so full and its aliases are 2, and original and its aliases
        /// are 3.
        /// </summary>
        public enum ViewState
        {
            isNormal,
            isFullScreen,
            // The names the views' Zoom tool tips test where others test isNormal ("View full
            // screen") ...
            compact = isNormal,
            Compact = isNormal,
            compactPassive = isNormal,
            viNormal = isNormal,
            partOfViewWithFourPanels = isNormal,
            // ... and isFullScreen ("Switch to compact mode").
            forCustomView = isFullScreen,
            // Names that no code shows to be one of the two states; nothing sets them.
            full,
            fullScreen = full,
            isMaximized = full,
            original,
            Stoped = original,
            fullScreenState = original
        }

        /// <summary>
        /// View states under the names some views use, as ViewState values.
        /// </summary>
        public static class PanelViewState
        {
            /// <summary>
            /// Full maps to ViewState.full, value 2, which is neither isNormal nor isFullScreen.
            /// </summary>
            public const ViewState Full = ViewState.full;
        }

        public static class ViewControlsForHolderEnum
        {
            public const ViewState compactToSmall = ViewState.isNormal;
        }

        public static class HolderViewState
        {
            public const ViewState compact = ViewState.isNormal;
        }

        public static class viewStates
        {
            public const ViewState compact = ViewState.isNormal;
        }

        public static class displayMode
        {
            public const ViewState compact = ViewState.isNormal;
        }

        public static class viewType
        {
            public const ViewState shortView = ViewState.isNormal;
            public const ViewState compact = ViewState.isNormal;
        }

        public static class FourPanelViewStateInCell
        {
            public const ViewState asOnSmallScreen = ViewState.isNormal;
        }

        public static class State
        {
            public const ViewState isIn = ViewState.isNormal;
        }

        public static class ceViewingState
        {
            /// <summary>
            /// viewing maps to ViewState.original, value 3.
            /// </summary>
            public const ViewState viewing = ViewState.original;
        }

        public static class CustomViewMetaData
        {
            public static class ViewState
            {
                public const BaseHolderControl.ViewState compact = BaseHolderControl.ViewState.isNormal;
            }
        }

        /// <summary>
        /// whoIam values under the names some views use: in each view, the holder that its title
        /// code tests (programmer, interactiveChartHolder) also clears the settings file.
        /// </summary>
        public static class enWhoI
        {
            public const whoIam enCommonChart = whoIam.programmer;
        }

        public static class Who
        {
            public const whoIam Real = whoIam.interactiveChartHolder;
        }

        /// <summary>
        /// Scale and magnify values under the names some views use.
        /// </summary>
        public static class ChartScale
        {
            public const TypeOfScale Unscaled = TypeOfScale.isLinear;
        }

        public static class MagnifyStateKey
        {
            /// <summary>
            /// minimized has the same value as Magnify.Default, the no-zoom mode that
            /// InitAllHolderZoomState restores.
            /// </summary>
            public const Magnify minimized = Magnify.Default;
        }
        /// <summary>
        /// Starts normal; this class only stores the value.
        /// </summary>
        public ViewState viewState = ViewState.isNormal;

        /// <summary>
        /// Containing custom view. ShowHideGradient reads its whoI when this holder is
        /// partOfCustomView, and UpLoadCurrentPresentationLayout and UpLoadCurrentDrawings build
        /// collector keys from its action's mainGUID, so it must be set for those paths. Clear sets
        /// it to null.
        /// </summary>
        public CustomViewHolderControl customHolder = null;

        protected Font printFont;
        protected StreamReader streamToPrint;

        /// <summary>
        /// Serialized view state. SaveCurrentViewStateToFile writes it only when it is not null and
        /// needs it to be well-formed XML; LoadSavedViewStateFromFile first sets it to null and
        /// then to the file's XML when a file exists.
        /// </summary>
        public string internalStateXml = null;

        /// <summary>
        /// Zoom mode of the magnify tool: In and Out pick a magnifier cursor in SetZoomDirection
        /// and make chart clicks compute a region; Freeze is tested only in
        /// PrepareClearIntervalPriceData.
        /// </summary>
        public enum Magnify
        {
            Default,
            In,
            Out,
            Freeze
        }
        /// <summary>
        /// Current zoom mode; SetZoomDirection sets it and InitAllHolderZoomState resets it to
        /// Default.
        /// </summary>
        public Magnify magnifyState = Magnify.Default;

        /// <summary>
        /// Third of the visible bottom-axis range that the last zoom click fell in; all marks a
        /// zoom-in click on a span too narrow to split again.
        /// </summary>
        public enum ClickedRegion
        {
            none,
            left,
            center,
            right,
            all
        }
        public ClickedRegion currentRegion = ClickedRegion.none;

        /// <summary>
        /// Magnifier cursor loaded from an embedded resource. It is disposed before a new one is
        /// loaded and in InitAllHolderZoomState, so at most one exists at a time.
        /// </summary>
        public Cursor magnifyCursor = null;

        /// <summary>
        /// Zoom range on the bottom axis as TeeChart date numbers (doubles), 0 when no range is
        /// set. CalculateCurrentRegion sets begin and end together, and
        /// PrepareClearIntervalPriceData converts them back to DateTime.
        /// </summary>
        public double magnifyBeginDate = 0;

        /// <summary>
        /// Presentation table: two untyped (string) key columns followed by fourteen bool switches
        /// with defaults. LoadCurrentPresentationLayout and UpLoadCurrentPresentationLayout copy by
        /// position and treat indices 0–1 as strings and every later one as bool, so column order
        /// matters.
        /// </summary>
        public DataTable dataTablePresentation;
        private DataColumn dataColumnRelative;
        private DataColumn dataColumnAbsolute;
        private DataColumn dataColumnBar;
        private DataColumn dataColumnLine;
        private DataColumn dataColumnDollar;
        private DataColumn dataColumnPerformance;
        private DataColumn dataColumnQ_Prc;
        private DataColumn dataColumnTTM_Dollar;
        private DataColumn dataColumnTTM_Prc;
        private DataColumn dataColumnParentMainGUID;
        private DataColumn dataColumnMainGUID;

        /// <summary>
        /// Upper end of the zoom range; see magnifyBeginDate.
        /// </summary>
        public double magnifyEndDate = 0;

        // layout in designer
        private DataTable dataTableLimits;
        /// <summary>
        /// Limits table columns: parentMainGUID (always stored empty), MainGUID (the
        /// cross-referenced GUID), Ticker, MainChartMin and MainChartMax (double), PanelNumber
        /// (int, default 1).
        /// </summary>
        private DataColumn dataColumnTicker;
        private DataColumn dataColumnMainChartMin;
        private DataColumn dataColumnMainChartMax;
        private DataColumn dataColumnLimitsParentMainGUID;
        private DataColumn dataColumnLimitsMainGUID;
        private DataColumn dataColumnPanelNumber;

        // Limits On Four Panels, when chart is common  
        public double panel1_mainChartMin;
        public double panel1_mainChartMax;
        public double panel2_mainChartMin;
        public double panel2_mainChartMax;
        public double panel3_mainChartMin;
        public double panel3_mainChartMax;
        public double panel4_mainChartMin;
        public double panel4_mainChartMax;

        private DataColumn dataColumnFree1;
        private DataColumn dataColumnFree2;


        //-------------

        // spreadsheet Drawings collector:
        public DataTable dataTableDrawings;
        /// <summary>
        /// Drawings table columns: parentMainGUID, MainGUID, Drawings (an XML fragment), Ticker (a
        /// real ticker, or "NOTHING" for the row shared by all tickers) and PanelNumber (int,
        /// default 1). The first four are strings, which the drawings copy methods rely on.
        /// </summary>
        private DataColumn dataColumnDrawingsparentMainGUID;
        private DataColumn dataColumnDrawingsMainGUID;
        private DataColumn dataColumnDrawings;
        private DataColumn dataColumnDrawingsTicker;
        private DataColumn dataColumnDrawingsPanelNumber;

        /// <summary>
        /// When true, the label-format methods finish with a fixed two-decimal format ("0.00%" or
        /// "#,##0.00"), overriding the choice they made from the range.
        /// </summary>
        public bool logFormatTwoDigits = false;

        // Triplecharts and lansaroFourLine custom view drawing object
        //---------------------------------------
        public ZrsDrawings lansaroDrawings = null;
        /// <summary>
        /// Second name for lansaroDrawings; reading or writing either name uses the same field.
        /// </summary>
        public ZrsDrawings zrsDrawings { get { return lansaroDrawings; } set { lansaroDrawings = value; } }

        public bool pitchBookDrawMedian = false;
        public bool pitchBookDrawMean = false;
        public bool pitchBookDrawRegression = false;
        //---------------------------------------

        public bool itIsInitiatorOfUpdateHistoryInterval = false;

        public bool itIsInitiatorOfUpdateDataIsDisplayed = false;

        public bool itIsInitiatorOfUpdateCursor = false;

        private DataColumn dataColumnFree3;
        private DataColumn dataColumnFree4;
        private DataColumn dataColumnFree5;

        /// <summary>
        /// When true, DoCorrectTopAndBottomScaling numbers quarters and years from
        /// CommonFunctions.GetEndOfFiscalYear with a fiscal year ending in month 12, instead of
        /// from the calendar date.
        /// </summary>
        public bool bottomAxisByFiscalTime = false;

        /// <summary>
        /// Set by Print from its argument and cleared by PreperePrintContext when no company image
        /// is available, so PrintPage knows whether element 1 of printContext is that image or the
        /// chart.
        /// </summary>
        private bool addCompanyInfo = false;

        /// <summary>
        /// Static, so these financial statement settings are shared by every holder instance in the
        /// process rather than kept per holder.
        /// </summary>
        public static bool financialStatementsHaveCommonSettings = false;
        public static bool financiAlannual = true;
        public static bool financialChange = true;
        public static bool financialDescending = true;
        public static double financialindexHistory = 10;

        public static bool financialCommon = false;

        public static bool financialChange4 = false;

        public static bool financialHide = false;

        public static bool financialTausands = false;

        public static bool financialChartVal = true;

        public static string financialTicker = string.Empty;
        public static string financialDrawings = string.Empty;

        public static bool financialShow = true;
        public static bool financialPerShare = false;

        public static bool financialShowEstimate = false;
        #endregion

        /// <summary>
        /// InitializeComponent creates dataSetLayout and its four empty tables with their columns
        /// and defaults; nothing else is initialised here.
        /// </summary>
        public BaseHolderControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// components is released only on explicit disposal (disposing true); the layout DataSet is
        /// emptied and disposed in Clear instead.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        // Required by the Component Designer

        private void InitializeComponent()
        {
            this.dataSetLayout = new System.Data.DataSet();
            this.SplitersPosition = new System.Data.DataTable();
            this.parentMainGUID = new System.Data.DataColumn();
            this.mainGuid = new System.Data.DataColumn();
            this.Spliter1RelativePosition = new System.Data.DataColumn();
            this.Spliter2RelativePosition = new System.Data.DataColumn();
            this.Spliter3RelativePosition = new System.Data.DataColumn();

            this.dataTablePresentation = new System.Data.DataTable();
            this.dataColumnParentMainGUID = new System.Data.DataColumn();
            this.dataColumnMainGUID = new System.Data.DataColumn();
            this.dataColumnRelative = new System.Data.DataColumn();
            this.dataColumnAbsolute = new System.Data.DataColumn();
            this.dataColumnBar = new System.Data.DataColumn();
            this.dataColumnLine = new System.Data.DataColumn();
            this.dataColumnDollar = new System.Data.DataColumn();
            this.dataColumnPerformance = new System.Data.DataColumn();
            this.dataColumnQ_Prc = new System.Data.DataColumn();
            this.dataColumnTTM_Dollar = new System.Data.DataColumn();
            this.dataColumnTTM_Prc = new System.Data.DataColumn();
            this.dataColumnFree1 = new System.Data.DataColumn();
            this.dataColumnFree2 = new System.Data.DataColumn();

            this.dataTableLimits = new System.Data.DataTable();
            this.dataColumnLimitsParentMainGUID = new System.Data.DataColumn();
            this.dataColumnLimitsMainGUID = new System.Data.DataColumn();
            this.dataColumnTicker = new System.Data.DataColumn();
            this.dataColumnMainChartMin = new System.Data.DataColumn();
            this.dataColumnMainChartMax = new System.Data.DataColumn();
            this.dataColumnPanelNumber = new System.Data.DataColumn();

            this.dataTableDrawings = new System.Data.DataTable();
            this.dataColumnDrawingsparentMainGUID = new System.Data.DataColumn();
            this.dataColumnDrawingsMainGUID = new System.Data.DataColumn();
            this.dataColumnDrawings = new System.Data.DataColumn();
            this.dataColumnDrawingsTicker = new System.Data.DataColumn();
            this.dataColumnDrawingsPanelNumber = new System.Data.DataColumn();

            this.dataColumnFree3 = new System.Data.DataColumn();
            this.dataColumnFree4 = new System.Data.DataColumn();
            this.dataColumnFree5 = new System.Data.DataColumn();

            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLimits)).BeginInit();

            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSetLayout
            // 
            this.dataSetLayout.DataSetName = "dataSetLayout";
            this.dataSetLayout.Tables.AddRange(new System.Data.DataTable[] {
            this.SplitersPosition
            ,this.dataTablePresentation
            ,this.dataTableLimits
            ,this.dataTableDrawings});
            // 
            // SplitersPosition
            // 

            this.SplitersPosition.Columns.AddRange(new System.Data.DataColumn[] {
            this.parentMainGUID,
            this.mainGuid,
            this.Spliter1RelativePosition,
            this.Spliter2RelativePosition,
            this.Spliter3RelativePosition});
            this.SplitersPosition.TableName = "SplitersPosition";
            // 
            // parentMainGUID
            // 
            this.parentMainGUID.Caption = "parentMainGUID";
            this.parentMainGUID.ColumnName = "parentMainGUID";
            this.parentMainGUID.DefaultValue = "";
            // 
            // mainGuid
            // 
            this.mainGuid.Caption = "mainGUID";
            this.mainGuid.ColumnName = "mainGUID";
            this.mainGuid.DefaultValue = "";
            // 
            // Spliter1RelativePosition
            // 
            this.Spliter1RelativePosition.Caption = "Spliter1RelativePosition";
            this.Spliter1RelativePosition.ColumnName = "Spliter1RelativePosition";
            this.Spliter1RelativePosition.DefaultValue = "0.5";
            // 
            // Spliter2RelativePosition
            // 
            this.Spliter2RelativePosition.Caption = "Spliter2RelativePosition";
            this.Spliter2RelativePosition.ColumnName = "Spliter2RelativePosition";
            this.Spliter2RelativePosition.DefaultValue = "0.5";
            // 
            // Spliter3RelativePosition
            // 
            this.Spliter3RelativePosition.Caption = "Spliter3RelativePosition";
            this.Spliter3RelativePosition.ColumnName = "Spliter3RelativePosition";
            this.Spliter3RelativePosition.DefaultValue = "0.5";

            // 
            // dataTablePresentation
            // 
            this.dataTablePresentation.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnParentMainGUID,
            this.dataColumnMainGUID,
            this.dataColumnRelative,
            this.dataColumnAbsolute,
            this.dataColumnBar,
            this.dataColumnLine,
            this.dataColumnDollar,
            this.dataColumnPerformance,
            this.dataColumnQ_Prc,
            this.dataColumnTTM_Dollar,
            this.dataColumnTTM_Prc,
            this.dataColumnFree1,
            this.dataColumnFree2,
            this.dataColumnFree3,
            this.dataColumnFree4,
            this.dataColumnFree5});
            this.dataTablePresentation.TableName = "Presentation";

            // 
            // dataColumnParentMainGUID
            // 
            this.dataColumnParentMainGUID.ColumnName = "parentMainGUID";
            // 
            // dataColumnMainGUID
            // 
            this.dataColumnMainGUID.ColumnName = "MainGUID";
            // 
            // dataColumnRelative
            // 
            this.dataColumnRelative.ColumnName = "Relative";
            this.dataColumnRelative.DataType = typeof(bool);
            this.dataColumnRelative.DefaultValue = false;
            // 
            // dataColumnAbsolute
            // 
            this.dataColumnAbsolute.ColumnName = "Absolute";
            this.dataColumnAbsolute.DataType = typeof(bool);
            this.dataColumnAbsolute.DefaultValue = true;
            // 
            // dataColumnBar
            // 
            this.dataColumnBar.ColumnName = "Bar";
            this.dataColumnBar.DataType = typeof(bool);
            this.dataColumnBar.DefaultValue = false;
            // 
            // dataColumnLine
            // 
            this.dataColumnLine.ColumnName = "Line";
            this.dataColumnLine.DataType = typeof(bool);
            this.dataColumnLine.DefaultValue = true;
            // 
            // dataColumnDollar
            // 
            this.dataColumnDollar.ColumnName = "Dollar";
            this.dataColumnDollar.DataType = typeof(bool);
            this.dataColumnDollar.DefaultValue = false;
            // 
            // dataColumnPerformance
            // 
            this.dataColumnPerformance.ColumnName = "Performance";
            this.dataColumnPerformance.DataType = typeof(bool);
            this.dataColumnPerformance.DefaultValue = true;
            // 
            // dataColumnQ_Prc
            // 
            this.dataColumnQ_Prc.ColumnName = "Q_Prc";
            this.dataColumnQ_Prc.DataType = typeof(bool);
            this.dataColumnQ_Prc.DefaultValue = false;
            // 
            // dataColumnTTM_Dollar
            // 
            this.dataColumnTTM_Dollar.ColumnName = "TTM_Dollar";
            this.dataColumnTTM_Dollar.DataType = typeof(bool);
            this.dataColumnTTM_Dollar.DefaultValue = true;
            // 
            // dataColumnTTM_Prc
            // 
            this.dataColumnTTM_Prc.ColumnName = "TTM_Prc";
            this.dataColumnTTM_Prc.DataType = typeof(bool);
            this.dataColumnTTM_Prc.DefaultValue = false;

            this.dataColumnFree1.ColumnName = "Free1";
            this.dataColumnFree1.DataType = typeof(bool);
            this.dataColumnFree1.DefaultValue = false;

            this.dataColumnFree2.ColumnName = "Free2";
            this.dataColumnFree2.DataType = typeof(bool);
            this.dataColumnFree2.DefaultValue = false;

            // 
            // dataTableLimits
            // 
            this.dataTableLimits.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnLimitsParentMainGUID,
            this.dataColumnLimitsMainGUID,
            this.dataColumnTicker,
            this.dataColumnMainChartMin,
            this.dataColumnMainChartMax,
            this.dataColumnPanelNumber});
            this.dataTableLimits.TableName = "Limits";

            // 
            // dataColumnLimitsParentMainGUID
            // 
            this.dataColumnLimitsParentMainGUID.ColumnName = "parentMainGUID";
            // 
            // dataColumnLimitsMainGUID
            // 
            this.dataColumnLimitsMainGUID.ColumnName = "MainGUID";
            // 
            // dataColumnTicker
            // 
            this.dataColumnTicker.ColumnName = "Ticker";
            // 
            // dataColumnMainChartMin
            // 
            this.dataColumnMainChartMin.ColumnName = "MainChartMin";
            this.dataColumnMainChartMin.DataType = typeof(double);
            // 
            // dataColumnMainChartMax
            // 
            this.dataColumnMainChartMax.ColumnName = "MainChartMax";
            this.dataColumnMainChartMax.DataType = typeof(double);

            this.dataColumnPanelNumber.ColumnName = "PanelNumber";
            this.dataColumnPanelNumber.DataType = typeof(int);
            this.dataColumnPanelNumber.DefaultValue = 1;

            this.dataTableDrawings.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnDrawingsparentMainGUID,
            this.dataColumnDrawingsMainGUID,
            this.dataColumnDrawings,
            this.dataColumnDrawingsTicker,
            this.dataColumnDrawingsPanelNumber});
            this.dataTableDrawings.TableName = "Drawings";

            // 
            // dataColumnDrawingsparentMainGUID
            // 
            this.dataColumnDrawingsparentMainGUID.ColumnName = "parentMainGUID";
            // 
            // dataColumnDrawingsMainGUID
            // 
            this.dataColumnDrawingsMainGUID.ColumnName = "MainGUID";

            this.dataColumnDrawings.ColumnName = "Drawings";
            this.dataColumnDrawingsTicker.ColumnName = "Ticker";

            this.dataColumnDrawingsPanelNumber.ColumnName = "PanelNumber";
            this.dataColumnDrawingsPanelNumber.DataType = typeof(int);
            this.dataColumnDrawingsPanelNumber.DefaultValue = 1;

            this.dataColumnFree3.ColumnName = "Free3";
            this.dataColumnFree3.DataType = typeof(bool);
            this.dataColumnFree3.DefaultValue = false;

            this.dataColumnFree4.ColumnName = "Free4";
            this.dataColumnFree4.DataType = typeof(bool);
            this.dataColumnFree4.DefaultValue = false;

            this.dataColumnFree5.ColumnName = "Free5";
            this.dataColumnFree5.DataType = typeof(bool);
            this.dataColumnFree5.DefaultValue = false;

            // 
            // BaseHolderControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Name = "BaseHolderControl";
            this.Size = new System.Drawing.Size(731, 665);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableLimits)).EndInit();

            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Opens the view bound to a hot-key slot. Keys of 20 characters or fewer are ignored, so
        /// an empty slot or a null key does nothing; longer keys go to
        /// mainForm.DisplayContextByGuid as GUIDs.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            if (mainForm != null)
            {
                if (key != null)
                {
                    if (key.Length > 20)
                    {
                        mainForm.DisplayContextByGuid(key);
                    }
                }
            }
        }

        /// <summary>
        /// Empties every F1–F12 slot that already holds newMainGUID, compared ignoring case.
        /// ProcessKey calls it just before storing the GUID in the new slot, so a view stays bound
        /// to one key at most. The settings are not saved here; ProcessKey saves after the
        /// assignment.
        /// </summary>
        public void ClearOld(string newMainGUID)
        {
            if (String.Compare(AdditionalServices.Default.HotButtonF1, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF1 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF2, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF2 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF3, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF3 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF4, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF4 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF5, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF5 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF6, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF6 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF7, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF7 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF8, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF8 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF9, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF9 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF10, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF10 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF11, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF11 = string.Empty;
            }
            if (String.Compare(AdditionalServices.Default.HotButtonF12, newMainGUID, true) == 0)
            {
                AdditionalServices.Default.HotButtonF12 = string.Empty;
            }
        }

        /// <summary>
        /// Win32 key-down message code and the virtual-key codes of F1 to F12, which run
        /// consecutively from 0x70 to 0x7B.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_KEY_F1 = 0x70;
        private const int VK_KEY_F2 = 0x71;
        private const int VK_KEY_F3 = 0x72;
        private const int VK_KEY_F4 = 0x73;
        private const int VK_KEY_F5 = 0x74;
        private const int VK_KEY_F6 = 0x75;
        private const int VK_KEY_F7 = 0x76;
        private const int VK_KEY_F8 = 0x77;
        private const int VK_KEY_F9 = 0x78;
        private const int VK_KEY_F10 = 0x79;
        private const int VK_KEY_F11 = 0x7A;
        private const int VK_KEY_F12 = 0x7B;

        /// <summary>
        /// Handles F1–F12 key-down messages. With Ctrl held it binds the action currently shown by
        /// the execute manager to that key and saves the settings; without Ctrl it opens the view
        /// bound to the key. A handled key sets m.Result to 1 and returns true so the caller stops
        /// routing the message. Other messages, and any exception (for example a null mainForm),
        /// return false.
        /// </summary>
        public bool ProcessKey(ref Message m, Microsoft.VisualBasic.Devices.Keyboard kt)
        {
            try
            {
                if ((int)m.Msg == WM_KEYDOWN)
                {
                    if (m.WParam == (IntPtr)VK_KEY_F1 || m.WParam == (IntPtr)VK_KEY_F2 ||
                        m.WParam == (IntPtr)VK_KEY_F3 || m.WParam == (IntPtr)VK_KEY_F4 || m.WParam == (IntPtr)VK_KEY_F5 ||
                        m.WParam == (IntPtr)VK_KEY_F6 || m.WParam == (IntPtr)VK_KEY_F7 ||
                        m.WParam == (IntPtr)VK_KEY_F8 || m.WParam == (IntPtr)VK_KEY_F9 || m.WParam == (IntPtr)VK_KEY_F10 ||
                        m.WParam == (IntPtr)VK_KEY_F11 || m.WParam == (IntPtr)VK_KEY_F12)
                    {
                        if (kt.CtrlKeyDown)
                        {
                            // Index of the element the execute manager shows now; the mainGUID of
                            // that action is what gets bound to the key.
                            ActionDescription actionDesc = mainForm.executeManager.GetActionByKey(mainForm.executeManager.currentExecuteElementInd);
                            // Removing the GUID from every slot first moves a binding instead of
                            // copying it: Ctrl+F1 and then Ctrl+F3 on the same view leaves F1
                            // empty and F3 bound.
                            ClearOld(actionDesc.mainGUID);

                            if (m.WParam == (IntPtr)VK_KEY_F1)
                            {
                                AdditionalServices.Default.HotButtonF1 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F2)
                            {
                                AdditionalServices.Default.HotButtonF2 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F3)
                            {
                                AdditionalServices.Default.HotButtonF3 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F4)
                            {
                                AdditionalServices.Default.HotButtonF4 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F5)
                            {
                                AdditionalServices.Default.HotButtonF5 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F6)
                            {
                                AdditionalServices.Default.HotButtonF6 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F7)
                            {
                                AdditionalServices.Default.HotButtonF7 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F8)
                            {
                                AdditionalServices.Default.HotButtonF8 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F9)
                            {
                                AdditionalServices.Default.HotButtonF9 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F10)
                            {
                                AdditionalServices.Default.HotButtonF10 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F11)
                            {
                                AdditionalServices.Default.HotButtonF11 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr)VK_KEY_F12)
                            {
                                AdditionalServices.Default.HotButtonF12 = actionDesc.mainGUID;
                                AdditionalServices.Default.Save();
                                m.Result = new IntPtr(1);
                                return true;
                            }
                        }
                        else
                        {
                            // Without Ctrl the slot's GUID is opened. An empty slot is passed too;
                            // DoLocalRequest ignores it, but the key is still reported as handled.
                            if (m.WParam == (IntPtr) VK_KEY_F1)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF1);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F2)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF2);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F3)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF3);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F4)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF4);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F5)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF5);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F6)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF6);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F7)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF7);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F8)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF8);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F9)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF9);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F10)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF10);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F11)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF11);
                            }
                            else if (m.WParam == (IntPtr) VK_KEY_F12)
                            {
                                DoLocalRequest(AdditionalServices.Default.HotButtonF12);
                                m.Result = new IntPtr(1);
                                return true;
                            }
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }
            return false;
        }

        public virtual void SetDisplayData(bool value, BaseHolderControl holder)
        {

        }

        #region Cursor related functions

        public virtual void CursorChange(object sender, CursorChangeEventArgs e)
        {
            // do nothing for default baseholder
        }
        #endregion

        #region chart tools

        /// <summary>
        /// Hook for limiting a panel's vertical range; the base class does nothing with it.
        /// </summary>
        public virtual void SetCliping(double minimum, double maxomum, int panelNumber)
        {
        }

        #endregion

        /// <summary>
        /// Chart family that SetPaletteToSeries receives together with the line role.
        /// </summary>
        public enum GroupOfCharts
        {
            topView,
            performance,
            valuation,
            technical,
            fundamental,
            relative
        }

        public enum ShortMenu
        {
            Frequency,
            History,
            Data,
            Scale,
            Delta,
            ChartZoom,
            Drawings
        }

        public enum ActionbuttonsOnPage
        {
            onTop,
            onRight
        }

        /// <summary>
        /// Palette hooks for screen and print; the base versions do nothing.
        /// </summary>
        public virtual void SetViewPalette(string name)
        {
        }


        public virtual void SetPrintPalette(string name)
        {
        }

        /// <summary>
        /// Applies a palette to one chart's axes, headers, legend and panel, then decides the panel
        /// gradient. Axes whose title contains "Indicators" keep their own colours.
        /// chartBorderIsVisible draws a one-pixel panel frame in the palette's border colour;
        /// otherwise the frame is hidden.
        /// </summary>
        public void SetPaletteToChart(Steema.TeeChart.TChart topChart, Palette palette, bool chartBorderIsVisible = false)
        {

            // left axis:
            for (int i = 0; i < topChart.Axes.Count; i++)
            {
                // The test ignores case and matches anywhere in the title, so a title such as "RSI
                // indicators" is also skipped.
                if (topChart.Axes[i].Title.Text.IndexOf("Indicators", StringComparison.OrdinalIgnoreCase) == -1)
                {
                    topChart.Axes[i].AxisPen.Color = palette.mainTicks;
                    topChart.Axes[i].Labels.Font.Brush.Color = palette.labels;
                    topChart.Axes[i].Grid.Color = palette.grid;
                    topChart.Axes[i].MinorTicks.Color = palette.mainTicks;
                    topChart.Axes[i].Ticks.Color = palette.mainTicks;

                    topChart.Axes[i].Ticks.Color = palette.mainTicks;
                }
            }
            topChart.BackColor = palette.backColor;

            // depth:
            topChart.Axes.Depth.Labels.Font.Brush.Color = palette.labels;


            // title
            topChart.Header.Brush.Color = palette.backColor;
            topChart.Header.Font.Brush.Color = palette.header;
            topChart.SubHeader.Brush.Color = palette.backColor;
            topChart.SubHeader.Font.Brush.Color = palette.header;

            // legend
            topChart.Legend.Brush.Color = palette.backColor;
            topChart.Axes.Bottom.Labels.Font.Brush.Color = palette.labels;

            // trick for better presentation on printer
            topChart.Legend.Font.Brush.Color = palette.backColor;


            // panel:
            topChart.Panel.Brush.Color = palette.backColor;
            topChart.Panel.Color = palette.backColor;

            if (chartBorderIsVisible)
            {
                topChart.Panel.Pen.Visible = true;
                topChart.Panel.Pen.Width = 1;
                topChart.Panel.Pen.Color = palette.border;
            }
            else
            {
                topChart.Panel.Pen.Visible = false;
            }

            // The ConstantsHolder.ignoreGradientForChartExport switch turns gradients off for
            // every holder, whatever its role.
            if (!ConstantsHolder.ignoreGradientForChartExport)
            {
                // Holders whose whoI is partOfReport or partOfReportOnEditTime take the else
                // branch and lose their gradients; every other holder goes on to ShowHideGradient
                // with CommonFunctions.commonPalete rather than the palette argument, so the
                // gradient follows the shared palette.
                if (((whoI != whoIam.partOfReport) && (whoI != whoIam.partOfReportOnEditTime))
                    ||
                    ((whoI == whoIam.partOfCustomView) && (customHolder.whoI != whoIam.partOfReport) && (customHolder.whoI != whoIam.partOfReportOnEditTime)))
                {
                    ShowHideGradient(topChart, CommonFunctions.commonPalete);
                }
                else
                {
                    topChart.Panel.Brush.Gradient.Visible = false;
                    topChart.Legend.Brush.Gradient.Visible = false;
                }
            }
            else
            {
                topChart.Panel.Brush.Gradient.Visible = false;
                topChart.Legend.Brush.Gradient.Visible = false;
            }
        }

        /// <summary>
        /// Sets or clears the panel and legend gradients. A gradient needs the ShowChartsGradient
        /// setting and a holder outside a report: a partOfCustomView holder is judged by its
        /// container's whoI, any other holder by its own whoI against partOfReport. The palette
        /// name "darkDefault" gets the dark panel gradient plus a legend gradient; every other name
        /// gets the light panel gradient with gamma correction and transparency 12, and no legend
        /// gradient.
        /// </summary>
        public void ShowHideGradient(Steema.TeeChart.TChart topChart, Palette palette)
        {
            if (DorteRo.AdditionalServices.Default.ShowChartsGradient)
            {
                // A partOfCustomView holder reads customHolder.whoI here, so customHolder must be
                // set for it. A holder that is itself partOfReportOnEditTime passes the second
                // test, which excludes only partOfReport.
                if (((whoI == whoIam.partOfCustomView) && (customHolder.whoI != whoIam.partOfReport) && (customHolder.whoI != whoIam.partOfReportOnEditTime))
                    ||
                    ((whoI != whoIam.partOfCustomView) && (whoI != whoIam.partOfReport))
                    )
                {
                    topChart.Panel.Brush.Gradient.Visible = true;
                    topChart.Panel.Brush.Gradient.UseMiddle = true;
                    if (palette.paletteName == "darkDefault")
                    {
                        topChart.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 0, 0);
                        topChart.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 0, 166);
                        topChart.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(0, 0, 0);

                        topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(0, 0, 107);
                        topChart.Legend.Brush.Gradient.Visible = true;
                        topChart.Legend.Brush.Gradient.UseMiddle = false;
                        topChart.Legend.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 0, 23);
                        topChart.Legend.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(0, 0, 15);

                        topChart.Panel.Brush.Gradient.GammaCorrection = false;
                        topChart.Panel.Brush.Gradient.Transparency = 0;

                    }
                    else
                    {
                        topChart.Panel.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(168, 168, 168);
                        topChart.Panel.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(255, 255, 255);
                        topChart.Panel.Brush.Gradient.EndColor = System.Drawing.Color.FromArgb(255, 255, 255);


                        topChart.Panel.Brush.Gradient.GammaCorrection = true;
                        topChart.Panel.Brush.Gradient.Transparency = 12;

                        topChart.Legend.Brush.Gradient.Visible = false;
                    }
                }
                else
                {
                    topChart.Panel.Brush.Gradient.Visible = false;
                    topChart.Legend.Brush.Gradient.Visible = false;
                }
            }
            else
            {
                topChart.Panel.Brush.Gradient.Visible = false;
                topChart.Legend.Brush.Gradient.Visible = false;
            }
        }

        public void SetPaletteToSeries(Series series, GroupOfCharts group, TypeOfLine type, Palette palette)
        {
        }

        /// <summary>
        /// Default smallest dimension a holder reports: 40. Subclasses can return their own value.
        /// </summary>
        public virtual int GetMinimumDimention()
        {
            return 40;
        }

        /// <summary>
        /// Hooks for saving and restoring a view's state as XML; the base create method returns
        /// null.
        /// </summary>
        public virtual void RestoreCurrentViewStateFromDescription(System.Xml.XmlNode description)
        {
        }

        public virtual string CreateDescriptionOfCurrentViewState()
        {
            return null;
        }

        public virtual void AfterDoDisplayAction()
        {
        }

        public virtual void SetThemesAndColorPalette()
        {
        }

        public virtual void CheckIfItWasChanged()
        {
        }

        /// <summary>
        /// Virtual so subclasses can react to a role change; the base only stores the value.
        /// </summary>
        public virtual void SetWhoIState(whoIam value)
        {
            whoI = value;
        }

        public virtual void StartEdit()
        {
        }

        public virtual void EndEdit()
        {
        }

        public virtual void InitState(ActionDescription ad)
        {
        }

        public virtual void Display(ActionDescription ad)
        {
        }

        /// <summary>
        /// Default refresh ignores putToHistory and just redraws through DoDisplay.
        /// </summary>
        public virtual void RefreshByContext(bool putToHistory)
        {
            DoDisplay();
        }

        public virtual void DoDisplay()
        {
        }

        public virtual void SetHistoryInterval(bool setBaseDate)
        {
        }

        /// <summary>
        /// Turns a day count into one of the context's history period keys: whole months are
        /// countOfDays / 30 (integer division), and the first bound they fit decides the key.
        /// Examples: 45 days → 1 month → "MONTH1"; 200 → 6 → "MONTH6"; 400 → 13 → "YEAR2"; 8000 →
        /// 266 → "MORETHENYEAR15". Zero or negative counts give "MONTH1". context must be set.
        /// </summary>
        protected void SetHistoryPeriod(int countOfDays)
        {
            string hp = null;
            int months = countOfDays / 30;
            if (months <= 1)
            {
                hp = "MONTH1";
            }
            else if (months <= 3)
            {
                hp = "MONTH3";
            }
            else if (months <= 6)
            {
                hp = "MONTH6";
            }
            else if (months <= 12)
            {
                hp = "YEAR1";
            }
            else if (months <= 24)
            {
                hp = "YEAR2";
            }
            else if (months <= 36)
            {
                hp = "YEAR3";
            }
            else if (months <= 60)
            {
                hp = "YEAR5";
            }
            else if (months <= 120)
            {
                hp = "YEAR10";
            }
            else if (months <= 240)
            {
                hp = "YEAR15";
            }
            else
            {
                hp = "MORETHENYEAR15";
            }

            context.HistoryPeriod = hp;
        }

        // common methods for All printing
        public virtual void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // The base version only frames the target rectangle with a black pen; subclasses draw
            // their panels into place.
            graphics.DrawRectangle(new System.Drawing.Pen(Brushes.Black), place);
        }


        /// <summary>
        /// Prints the holder as one page. The order is: wait cursor, open the Options helper and
        /// call SaveColorsBeforePrint, capture the page elements with PreperePrintContext, call
        /// RestoreColorsAfterPrint, then print a PrintDocument whose PrintPage handler draws the
        /// captured elements. Errors are reported and shown in a message box, and the cursor is
        /// reset afterwards in both cases.
        /// </summary>
        public virtual void Print(bool in_addCompanyInfo)
        {
            // Kept in a field because PreperePrintContext and PrintPage both read it, and
            // PreperePrintContext may clear it.
            addCompanyInfo = in_addCompanyInfo;

            Options opts = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                opts = new Options();
                opts.parent = mainForm;
                opts.InitOptions();
                opts.SaveColorsBeforePrint(false);

                PreperePrintContext();

                opts.RestoreColorsAfterPrint(false);

                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(PrintPage);

                if (mainForm.printerSettings != null)
                {
                    // A clone, so changes this print job makes to the settings do not reach the
                    // settings stored on the main form.
                    pd.PrinterSettings = (PrinterSettings)mainForm.printerSettings.Clone();
                }
                else
                {
                    // With no stored settings the default printer is used, in landscape.
                    pd.DefaultPageSettings.Landscape = true;
                }


                // When mainForm.combineToOnePdf is set every job gets the fixed name "document";
                // otherwise the action's title names it.
                pd.DocumentName = (!mainForm.combineToOnePdf) ? action.title : "document";
                pd.Print();
                // PrintDocument.Print returns only after the job is spooled, so the handler can be
                // detached right away.
                pd.PrintPage -= new PrintPageEventHandler(PrintPage);
                pd.Dispose();
                pd = null;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Print");
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            this.Cursor = Cursors.Default;
        }

        public virtual void PreperePrintContext()
        {
            printContext.Clear();

            // header
            //---------------------------------
            DorteRo.Properties.Settings.Default.Reload();


            // The context control comes from the execute manager, so mainForm and its
            // executeManager must be set; its holder's action decides the header title below.
            BaseContextControl control = mainForm.executeManager.GetContextControl();
            Bitmap image = null;

            string HeaderTitle = (DorteRo.Properties.Settings.Default.StandardHeaderAndFooter) ?
                action.title : DorteRo.Properties.Settings.Default.HeaderTitle;

            // An executeElementInd that contains '-' prints an empty header title; PrintPage still
            // draws the date on the right.
            if (control.holder.action.executeElementInd.IndexOf('-') != -1)
            {
                HeaderTitle = string.Empty;
            }

            PrintContextElement element = new PrintContextElement(HeaderTitle);
            element.elementFont = DorteRo.Properties.Settings.Default.HeaderFont;
            printContext.Add(element);

            // compamy info:
            //---------------------------------
            if (addCompanyInfo)
            {
                image = control.GetValueToPrint();
                if (image != null)
                {
                    element = new PrintContextElement(image);
                    printContext.Add(element);
                }
                else
                {
                    // Without an image the flag is cleared, so PrintPage does not treat element 1
                    // as the company image and takes the chart from index 1.
                    addCompanyInfo = false;
                }
            }


            // Captures the control at its current on-screen size from its window handle; reading
            // Handle creates the window handle if it does not exist yet.
            IntPtr ptr = this.Handle;
            ZBaseWrapper.SIZE s;
            s.cx = this.Width;
            s.cy = this.Height;

            // charts:
            //---------------------------------

            image = CommonFunctions.GetImageFromHandle(ptr, s);
            element = new PrintContextElement(image);
            printContext.Add(element);

            string FooterTitle = (DorteRo.Properties.Settings.Default.StandardHeaderAndFooter) ?
                "Copyright © 2007-2025 Northwind Analytics, Inc. All Rights reserved." : DorteRo.Properties.Settings.Default.FooterTitle;


            element = new PrintContextElement(FooterTitle);
            element.elementFont = DorteRo.Properties.Settings.Default.FooterFont;
            printContext.Add(element);
        }

        /// <summary>
        /// Draws the single page from printContext by position: the header at the top left with
        /// today's date right-aligned in the same font, the optional company image below it, the
        /// chart filling most of the margin box, the footer at the bottom with an optional "Page
        /// 1", and a frame around the margins. HasMorePages is always set to false.
        /// </summary>
        public virtual void PrintPage(object sender, PrintPageEventArgs ev)
        {
            float yPos = 0;
            float leftMargin = ev.MarginBounds.Left + 1;
            float topMargin = ev.MarginBounds.Top + 1;
            // Replaced by the header font's line height, which then drives every vertical offset
            // on the page.
            float textHeight = 8;


            PrintContextElement element = null;
            if ((currentPrintContextIndex < printContext.Count) && (printContext.Count > 0))
            {
                int i = 0;
                StringFormat sf = new StringFormat();
                // header
                //-------------------------------
                sf.Alignment = StringAlignment.Near;
                element = (PrintContextElement)printContext[i];
                textHeight = element.elementFont.GetHeight(ev.Graphics);
                ev.Graphics.DrawString((string)element.value, element.elementFont, System.Drawing.Brushes.Black, leftMargin, topMargin, sf);

                sf.Alignment = StringAlignment.Far;
                Font font = new Font(element.elementFont.FontFamily, element.elementFont.Size);
                ev.Graphics.DrawString(DateTime.Now.ToString("MMM dd, yyyy"), font, System.Drawing.Brushes.Black, leftMargin + ev.MarginBounds.Width, topMargin, sf);

                RectangleF r;
                r = new RectangleF();

                i++;

                // The chart starts two text lines below the top, or five when the three-line
                // company image sits in between. Example: MarginBounds.Top 100 gives topMargin
                // 101; with textHeight 15 the chart starts at 131 without the image and at 178
                // with it.
                yPos = topMargin + (textHeight * 2);

                if (addCompanyInfo)
                {
                    // Company header info
                    //-------------------------------
                    element = (PrintContextElement)printContext[i];
                    r = new RectangleF(
                         leftMargin,
                         yPos,
                         ev.MarginBounds.Width,
                         textHeight * 3);
                    ev.Graphics.DrawImage((Image)element.value, r);
                    i++;

                    yPos = topMargin + 2 + (textHeight * 5);
                }

                // chart
                //-------------------------------
                element = (PrintContextElement)printContext[i];
                // The chart height leaves seven text lines for header, image and footer: a
                // 700-pixel margin box with textHeight 15 gives 700 − 3 − 105 = 592. The captured
                // image is stretched to this rectangle.
                r = new RectangleF(
                    leftMargin,
                    yPos,
                    ev.MarginBounds.Width - 2,
                    ev.MarginBounds.Height - 3 - textHeight * 7);
                ev.Graphics.DrawImage((Image)element.value, r);
                i++;

                // footer
                //--------------
                element = (PrintContextElement)printContext[i];
                sf.Alignment = StringAlignment.Near;
                // The footer sits one text line, plus 2 pixels, above the bottom of the margin
                // box; the optional page number is right-aligned on the same line.
                ev.Graphics.DrawString((string)element.value, element.elementFont, System.Drawing.Brushes.Black, leftMargin, topMargin + ev.MarginBounds.Height - textHeight - 2, sf);

                sf.Alignment = StringAlignment.Far;

                if (DorteRo.AdditionalServices.Default.PrintPageNumbers)
                {
                    ev.Graphics.DrawString("Page 1", element.elementFont, System.Drawing.Brushes.Black, leftMargin + ev.MarginBounds.Width - 2, topMargin + ev.MarginBounds.Height - textHeight - 2, sf);
                }

                //Draw Frame around the printable Area
                //----------------------------------------
                Pen pen = new Pen(Color.Black);
                // The frame lies 10 pixels outside the margins on each side when the left or top
                // margin is over 10; otherwise it follows the margin box exactly.
                Rectangle rec = new Rectangle(
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Left - 10 : ev.MarginBounds.Left,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Top - 10 : ev.MarginBounds.Top,
                ev.MarginBounds.Left > 10 ? ev.MarginBounds.Width + 20 : ev.MarginBounds.Width,
                ev.MarginBounds.Top > 10 ? ev.MarginBounds.Height + 20 : ev.MarginBounds.Height);

                ev.Graphics.DrawRectangle(pen, rec);
                pen.Dispose();
            }

            ev.HasMorePages = false;
        }

        public virtual void CorrectTitlesAndContext(string title, ActionDescription actionDesc, bool addToHistory)
        {
        }

        /// <summary>
        /// Releases what the holder holds: empties and disposes the layout DataSet, drops the main
        /// form, container and context references, and clears and drops the drawings object.
        /// Methods that dereference mainForm, such as GetCrossRefMainGuid, need it set again
        /// afterwards.
        /// </summary>
        public virtual void Clear()
        {
            dataSetLayout.Clear();
            dataSetLayout.Dispose();
            mainForm = null;
            customHolder = null;
            context = null;
            if (lansaroDrawings != null)
            {
                lansaroDrawings.ClearDrawings();
                lansaroDrawings = null;
            }
        }

        public virtual void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {

        }

        /// <summary>
        /// Default layout for a one-panel holder: only the top-left quarter is reported as shown.
        /// </summary>
        public virtual void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }

        /// <summary>
        /// Copies the holder with light colours and no gradient. If the options show another theme
        /// or a gradient, it switches them, saves the options, re-applies theme and palette,
        /// redraws and pumps messages before DoCopyToClipBoard runs. The finally block switches
        /// back to the dark option and/or the gradient and redraws again, also when the copy
        /// throws.
        /// </summary>
        public virtual void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            bool resetCotorsOption = false;
            bool resetGradientOption = false;

            Options opts = null;

            try
            {
                opts = new Options();
                opts.parent = mainForm;
                opts.InitOptions();

                // resetCotorsOption records that the light option had to be forced; the finally
                // block restores the colours by checking radioButtonDark.
                if (!opts.radioButtonLight.Checked)
                {
                    opts.radioButtonLight.Checked = true;
                    resetCotorsOption = true;
                }

                if (opts.checkBoxGradient.Checked)
                {
                    opts.checkBoxGradient.Checked = false;
                    resetGradientOption = true;
                }


                if (resetCotorsOption || resetGradientOption)
                {
                    opts.SaveOptions(false);
                    SetThemesAndColorPalette();
                    DoDisplay();

                    // DoEvents processes pending paint messages, so the redraw in light colours
                    // has reached the screen before the copy starts.
                    System.Windows.Forms.Application.DoEvents();
                }

                DoCopyToClipBoard(topLeft, topRight, bottomLeft, bottomRight);
            }
            finally
            {
                if (opts != null)
                {
                    if (resetCotorsOption || resetGradientOption)
                    {
                        if (resetCotorsOption)
                        {
                            opts.radioButtonDark.Checked = true;
                        }
                        if (resetGradientOption)
                        {
                            opts.checkBoxGradient.Checked = true;
                        }

                        opts.SaveOptions(false);
                        SetThemesAndColorPalette();
                        DoDisplay();
                        System.Windows.Forms.Application.DoEvents();
                    }

                }
            }
        }

        /// <summary>
        /// Override to place the chart image on the clipboard; the base does nothing.
        /// </summary>
        public virtual void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            /*do nothing*/
        }

        public virtual void CopyToClipBoard()
        {

        }

        public virtual void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
        }

        /// <summary>
        /// Appends one series to a comma-separated export: a blank line, the title (the series
        /// title unless one is given, with "&amp;&amp;" turned into "&amp;"), a blank line, then a
        /// row of dates and a row of values for each value list other than the date list. Inactive
        /// or empty series write nothing. The date list is the first list named "X" or "Date" in
        /// any case; without one nothing follows the title.
        /// </summary>
        protected void ExportSeriesDataToExcel(System.IO.StreamWriter exportWriter, Series series, string title = null, bool itEstimate = false, int panelNumber = 1)
        {
            if (series.XValues.Count == 0)
            {
                return;
            }

            int i = 0;

            if (!series.Active)
            {
                return;
            }

            System.Text.StringBuilder datesSb = new System.Text.StringBuilder();
            System.Text.StringBuilder dataSb = new System.Text.StringBuilder();

            exportWriter.WriteLine();
            if (title == null)
            {
                exportWriter.WriteLine(series.Title.Replace("&&", "&"));
            }
            else
            {
                exportWriter.WriteLine(title.Replace("&&", "&"));
            }
            exportWriter.WriteLine();

            string valListName = null;

            ValueList dateValueList = null;
            for (int j = 0; j < series.ValuesLists.Count; j++)
            {
                valListName = series.ValuesLists[j].Name;

                if (String.Compare(valListName, "X", true) == 0 || String.Compare(valListName, "Date", true) == 0)
                {
                    dateValueList = series.ValuesLists[j];
                    break;
                }
            }

            if (dateValueList != null)
            {
                // Estimate series skip their first point (offSet 1).
                int offSet = (itEstimate) ? 1 : 0;
                // The vertical axis's label format decides the output: a format containing "%"
                // writes each value times 100 followed by a percent sign.
                bool isPercentageScaling = (-1 != series.GetVertAxis.Labels.ValueFormat.IndexOf("%")) ? true : false;

                for (int j = 0; j < series.ValuesLists.Count; j++)
                {
                    valListName = series.ValuesLists[j].Name;
                    if (String.Compare(valListName, "X", true) != 0 && String.Compare(valListName, "Date", true) != 0)
                    {
                        datesSb = new System.Text.StringBuilder();
                        dataSb = new System.Text.StringBuilder();

                        ValueList currentValueList = series.ValuesLists[j];

                        // Every value list is indexed up to the date list's count, so each list
                        // must hold at least that many points.
                        for (i = offSet; i < dateValueList.Count; i++)
                        {
                            double yValue = currentValueList[i];

                            // On a log-scaled panel the stored values carry the panel's common
                            // delta plus standardDelta; subtracting them writes the original
                            // numbers. Example: panel 1 on log, commonDeltaPanelOne 0.3,
                            // standardDelta 1, stored 1.45 → 0.15, written "15.00000%" on a
                            // percent axis or ".15000" otherwise. Panel numbers outside 1–4 are
                            // written unchanged.
                            switch (panelNumber)
                            {
                                case 1:
                                    if (typeOfScale != TypeOfScale.isLinear)
                                    {
                                        yValue -= commonDeltaPanelOne + standardDelta;
                                    }
                                    break;

                                case 2:
                                    if (panel2_TypeOfScale != TypeOfScale.isLinear)
                                    {
                                        yValue -= commonDeltaPanelTwo + standardDelta;
                                    }
                                    break;

                                case 3:
                                    if (panel3_TypeOfScale != TypeOfScale.isLinear)
                                    {
                                        yValue -= commonDeltaPanelThree + standardDelta;
                                    }
                                    break;

                                case 4:
                                    if (panel4_TypeOfScale != TypeOfScale.isLinear)
                                    {
                                        yValue -= commonDeltaPanelFour + standardDelta;
                                    }
                                    break;
                            }

                            // Dates use MM/dd/yyyy. Each date and each value is followed by a
                            // comma, so both rows end with a trailing comma.
                            datesSb.AppendFormat("{0}{1}", dateValueList.AsDateTime(i).ToString("MM/dd/yyyy"), ',');
                            if (isPercentageScaling)
                            {
                                dataSb.AppendFormat("{0}%{1}", (yValue * 100).ToString("#0.00000"), ',');
                            }
                            else
                            {
                                dataSb.AppendFormat("{0}{1}", yValue.ToString("#.00000"), ',');
                            }
                        }

                        // A line with the value list's name is written only when the series has
                        // more than two value lists, so the pairs of rows can be told apart.
                        if (series.ValuesLists.Count > 2)
                        {
                            exportWriter.WriteLine(currentValueList.Name);
                        }
                        exportWriter.WriteLine(datesSb.ToString());
                        exportWriter.WriteLine(dataSb.ToString());
                    }
                }
            }
        }


        /// <summary>
        /// Writes the first sheet of a spread as comma-separated lines, one per visible row. Hidden
        /// or zero-height rows are always skipped; hidden or zero-width columns only when
        /// onlyFromVisibleCol is set. Percent cells are written through their cell type's
        /// formatting, image cells as "O" on DorveraValuationModelHolder and as an empty field
        /// elsewhere, empty cells as an empty field.
        /// </summary>
        protected void ExportTableDataToExcel(StreamWriter exportWriter, string title, FarPoint.Win.Spread.FpSpread spread, bool onlyFromVisibleCol = false,
            bool itIsSurpriseActivity = false)
        {
            bool onlyFromVisibleRows = true;
            int i = 0;
            int j = 0;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (title != null)
            {
                exportWriter.WriteLine();
                exportWriter.WriteLine(title);
                exportWriter.WriteLine();
            }

            for (j = 0; j < spread.Sheets[0].RowCount; j++)
            {
                bool currentRowIsVisible = spread.Sheets[0].Rows[j].Visible;
                int currentRowHeight = (int)spread.Sheets[0].Rows[j].Height;
                if ((onlyFromVisibleRows) && ((currentRowIsVisible == false) || (currentRowHeight == 0)))
                {
                    continue;
                }

                sb.Remove(0, sb.Length);
                for (i = 0; i < spread.Sheets[0].ColumnCount; i++)
                {
                    bool currentColumnIsVisible = spread.Sheets[0].Columns[i].Visible;
                    int currentColumnWidth = (int)spread.Sheets[0].Columns[i].Width;
                    if ((onlyFromVisibleCol) && ((currentColumnIsVisible == false) || (currentColumnWidth == 0)))
                    {
                        continue;
                    }
                    object cellObj = spread.Sheets[0].GetValue(j, i);

                    if (cellObj is string)
                    {
                        // A string containing a comma is wrapped in double quotes so that it stays
                        // one field.
                        if (((string)cellObj).IndexOf(',') != -1)
                        {
                            cellObj = "\"" + (string)cellObj + "\"";
                        }
                        // Only strings in the last column are written without a trailing comma;
                        // every other cell kind always ends with one.
                        if (i < spread.Sheets[0].ColumnCount - 1)
                        {
                            if (cellObj != null)
                            {
                                sb.AppendFormat("{0}{1}", cellObj.ToString(), ',');
                            }
                            else
                            {
                                sb.AppendFormat("{0}", ',');
                            }
                        }
                        else
                        {
                            if (cellObj != null)
                            {
                                sb.AppendFormat("{0}", cellObj.ToString());
                            }
                        }
                    }
                    else if (cellObj == null)
                    {
                        sb.AppendFormat("{0}", ',');
                    }
                    else if (spread.Sheets[0].Cells[j, i].CellType is PercentCellType)
                    {
                        string val = ((PercentCellType)spread.Sheets[0].Cells[j, i].CellType).Format(cellObj);
                        sb.AppendFormat("{0}{1}", (val), ',');
                    }
                    else if ((cellObj != null) && !(spread.Sheets[0].Cells[j, i].CellType is ImageCellType))
                    {
                        sb.AppendFormat("{0}{1}", cellObj, ',');
                    }
                    else if ((cellObj != null) && (spread.Sheets[0].Cells[j, i].CellType is ImageCellType)
                        && (this is DorveraValuationModelHolder))
                    {
                        // Image cells become "O" only on DorveraValuationModelHolder. Elsewhere
                        // they give an empty field.
                        sb.AppendFormat("{0}{1}", "O", ',');
                    }
                    else
                    {
                        sb.AppendFormat("{0}", ',');
                    }

                    // A merged cell spanning n columns adds n − 1 empty fields and skips the
                    // columns it covers, so later fields keep their column positions. Example:
                    // span 3 at column 2 adds two commas, i becomes 4 and the loop resumes at
                    // column 5.
                    if (spread.Sheets[0].Cells[j, i].ColumnSpan > 1)
                    {
                        for (int k = 0; k < spread.Sheets[0].Cells[j, i].ColumnSpan - 1; k++)
                        {
                            sb.AppendFormat("{0}", ',');
                        }
                        i += spread.Sheets[0].Cells[j, i].ColumnSpan - 1;
                    }
                }

                // process Surprise format:
                // we need to skip next column - actuals
                if (itIsSurpriseActivity)
                {
                    // Surprise layout: row 3 gets a tab and "ADJUSTMENTS" appended. From row 4 on,
                    // the next row's column-1 value is appended to the current line, and when that
                    // value is a string the next row is skipped, because j is advanced.
                    if (j == 3)
                    {
                        sb.Append("\tADJUSTMENTS");
                    }
                    if (j > 3)
                    {
                        object cellObj = spread.Sheets[0].GetValue(j + 1, 1);

                        if (cellObj is string)
                        {
                            if (((string)cellObj).IndexOf(',') != -1)
                            {
                                cellObj = "\"" + (string)cellObj + "\"";
                            }
                            sb.AppendFormat("{0}", cellObj);
                            j = j + 1;
                        }
                    }
                }

                exportWriter.WriteLine(sb.ToString());
            }
        }




        /// <summary>
        /// Same row and cell rules as ExportTableDataToExcel. For the Surprise layout it appends
        /// the next row's column-1 string to the current line but does not advance j, so that row
        /// is also written as a line of its own.
        /// </summary>
        protected void ExportNFMTableDataToExcel(StreamWriter exportWriter, string title, FarPoint.Win.Spread.FpSpread spread, bool onlyFromVisibleCol,
            bool itIsSurpriseActivity)
        {
            bool onlyFromVisibleRows = true;
            int i = 0;
            int j = 0;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (title != null)
            {
                exportWriter.WriteLine();
                exportWriter.WriteLine(title);
                exportWriter.WriteLine();
            }

            for (j = 0; j < spread.Sheets[0].RowCount; j++)
            {
                bool currentRowIsVisible = spread.Sheets[0].Rows[j].Visible;
                int currentRowHeight = (int)spread.Sheets[0].Rows[j].Height;
                if ((onlyFromVisibleRows) && ((currentRowIsVisible == false) || (currentRowHeight == 0)))
                {
                    continue;
                }

                sb.Remove(0, sb.Length);
                for (i = 0; i < spread.Sheets[0].ColumnCount; i++)
                {
                    bool currentColumnIsVisible = spread.Sheets[0].Columns[i].Visible;
                    int currentColumnWidth = (int)spread.Sheets[0].Columns[i].Width;
                    if ((onlyFromVisibleCol) && ((currentColumnIsVisible == false) || (currentColumnWidth == 0)))
                    {
                        continue;
                    }
                    object cellObj = spread.Sheets[0].GetValue(j, i);

                    if (cellObj is string)
                    {
                        if (((string)cellObj).IndexOf(',') != -1)
                        {
                            cellObj = "\"" + (string)cellObj + "\"";
                        }
                        if (i < spread.Sheets[0].ColumnCount - 1)
                        {
                            if (cellObj != null)
                            {
                                sb.AppendFormat("{0}{1}", cellObj.ToString(), ',');
                            }
                            else
                            {
                                sb.AppendFormat("{0}", ',');
                            }
                        }
                        else
                        {
                            if (cellObj != null)
                            {
                                sb.AppendFormat("{0}", cellObj.ToString());
                            }
                        }
                    }
                    else if (cellObj == null)
                    {
                        sb.AppendFormat("{0}", ',');
                    }
                    else if (spread.Sheets[0].Cells[j, i].CellType is PercentCellType)
                    {
                        string val = ((PercentCellType)spread.Sheets[0].Cells[j, i].CellType).Format(cellObj);
                        sb.AppendFormat("{0}{1}", (val), ',');
                    }
                    else if ((cellObj != null) && !(spread.Sheets[0].Cells[j, i].CellType is ImageCellType))
                    {
                        sb.AppendFormat("{0}{1}", cellObj, ',');
                    }
                    else if ((cellObj != null) && (spread.Sheets[0].Cells[j, i].CellType is ImageCellType)
                        && (this is DorveraValuationModelHolder))
                    {
                        sb.AppendFormat("{0}{1}", "O", ',');
                    }
                    else
                    {
                        sb.AppendFormat("{0}", ',');
                    }

                    if (spread.Sheets[0].Cells[j, i].ColumnSpan > 1)
                    {
                        for (int k = 0; k < spread.Sheets[0].Cells[j, i].ColumnSpan - 1; k++)
                        {
                            sb.AppendFormat("{0}", ',');
                        }
                        i += spread.Sheets[0].Cells[j, i].ColumnSpan - 1;
                    }
                }

                // process Surprise format:
                // we need to skip next column - actuals
                if (itIsSurpriseActivity)
                {
                    if (j == 3)
                    {
                        sb.Append("\tADJUSTMENTS");
                    }
                    if (j > 3)
                    {
                        object cellObj = spread.Sheets[0].GetValue(j + 1, 1);

                        if (cellObj is string)
                        {
                            if (((string)cellObj).IndexOf(',') != -1)
                            {
                                cellObj = "\"" + (string)cellObj + "\"";
                            }
                            sb.AppendFormat("{0}", cellObj);
                        }
                    }
                }

                exportWriter.WriteLine(sb.ToString());
            }
        }



        /// <summary>
        /// Hook for exporting a chart as an image on an external request; the base does nothing.
        /// </summary>
        public virtual void ExportChartToFile(ActionDescription ad, System.Xml.XmlDocument description)
        {
        }

        /// <summary>
        /// Saves a chart as PNG for an external request, sized by the request description. It
        /// writes to a "__"-prefixed file in the output directory first, then deletes any old file
        /// with the target name and renames the new one onto it, so a failed save leaves the old
        /// image untouched. Errors are reported and logged as a statistics step instead of being
        /// thrown.
        /// </summary>
        public void DoExportChartToFile(ActionDescription ad, string fileName, Steema.TeeChart.TChart chart, System.Xml.XmlDocument description)
        {

            try
            {
                // These margin and offset changes are made on the chart object itself and are not
                // undone after the export.
                if (ad.keyOfHolder == "TechnicalAnalisisHolder")
                {
                    chart.Panel.MarginRight = 50;
                }
                else if (ad.keyOfHolder == "IATechnicalAnalisisHolder")
                {
                    chart.Panel.MarginRight = 7;
                }
                else
                {
                    chart.Panel.MarginRight = 5;
                }

                chart.Axes.Bottom.MaximumOffset = 50;

                if (chart.Axes.Custom.Count > 0)
                {
                    for (int i = 0; i < chart.Axes.Custom.Count; i++)
                    {
                        if (chart.Axes.Custom[i].Horizontal)
                        {
                            chart.Axes.Custom[i].MaximumOffset = 50;
                        }
                    }
                }

                string destinationPngName = String.Format("{0}\\{1}\\{2}.png", ConstantsHolder.userRootDir, Properties.Settings.Default.OutputExternalRequestDirectory, fileName);
                string temporarayPngName = String.Format("{0}\\{1}\\{2}.png", ConstantsHolder.userRootDir, Properties.Settings.Default.OutputExternalRequestDirectory, "__" + fileName);

                int curHeight = 0;
                int curWidth = 0;
                System.Xml.XmlNode curNode;
                // Height and Width come from OutRequest/Height and OutRequest/Width; a missing
                // node or text that does not parse leaves 0.
                curNode = description.SelectSingleNode("OutRequest/Height");
                if (curNode != null && curNode.InnerText.Length > 0)
                {
                    int.TryParse(curNode.InnerText.Trim(), out curHeight);
                }
                curNode = description.SelectSingleNode("OutRequest/Width");
                if (curNode != null && curNode.InnerText.Length > 0)
                {
                    int.TryParse(curNode.InnerText.Trim(), out curWidth);
                }
                // Sizes under 300 wide or 200 high fall back to the ManufacturerChartWidth and
                // ManufacturerChartHeight settings. Example: Width 250 and Height 400 in the
                // request give the configured width and a height of 400.
                if (curWidth < 300)
                {
                    curWidth = DorteRo.Properties.Settings.Default.ManufacturerChartWidth;
                }
                if (curHeight < 200)
                {
                    curHeight = DorteRo.Properties.Settings.Default.ManufacturerChartHeight;
                }
                chart.Export.Image.PNG.Height = curHeight;
                chart.Export.Image.PNG.Width = curWidth;

                chart.Export.Image.PNG.Save(temporarayPngName);

                if (File.Exists(temporarayPngName))
                {
                    // delete old file if it exist
                    if (File.Exists(destinationPngName))
                    {
                        try
                        {
                            // A failed delete is only logged; the rename then finds the existing
                            // file, and its error goes to the outer catch.
                            File.Delete(destinationPngName);
                        }
                        catch (Exception exDelete)
                        {
                            CommonFunctions.ExceptionReport(exDelete, "Try Delete Old File in Do Export Chart To File");

                            StepPerformance sp = null;
                            sp = StatisticsManager.currentAction.AddStep(exDelete.Message);
                            sp.FinishStep();
                        }
                    }

                    // RenameFile takes a bare file name, not a path, hence GetFileName.
                    Microsoft.VisualBasic.FileIO.FileSystem.RenameFile(temporarayPngName, Path.GetFileName(destinationPngName));
                }
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Try Do Export Chart To File");

                StepPerformance sp = null;
                sp = StatisticsManager.currentAction.AddStep(ex.Message);
                sp.FinishStep();
            }
        }

        /// <summary>
        /// Appends every cell of the first sheet to the builder of its row, with commas removed and
        /// each value followed by a comma. linesToFile needs one builder per sheet row, and cells
        /// must hold strings or null because of the string cast. startLine is a column index: with
        /// addTitles false the first two columns are left out.
        /// </summary>
        protected void AccomulateTableData(FarPoint.Win.Spread.FpSpread spread, System.Text.StringBuilder[] linesToFile, bool addTitles)
        {
            int i = 0;
            int j = 0;
            int startLine = (addTitles) ? 0 : 2;

            for (j = 0; j < spread.Sheets[0].RowCount; j++)
            {
                for (i = startLine; i < spread.Sheets[0].ColumnCount; i++)
                {
                    if (((string)(object)spread.Sheets[0].GetValue(j, i)) != null)
                    {
                        linesToFile[j].AppendFormat("{0}{1}",
                            ((string)(object)spread.Sheets[0].GetValue(j, i)).Replace(",", ""), ",");
                    }
                    else
                    {
                        linesToFile[j].AppendFormat("{0}{1}", "", ",");
                    }
                }
            }
        }

        /// <summary>
        /// Starts the spreadsheet program named in errorInfo with the exported file as its
        /// argument; failures are reported and shown in an error box instead of being thrown.
        /// </summary>
        protected void CallExcelWithExportData(string path)
        {
            try
            {
                string errorInfo = "EXCEL.EXE";

                ProcessStartInfo psi = null;
                // Quoted, as SolbeTix starts Excel, so the path reaches it whole (Mono splits unquoted arguments like a shell, dropping the backslashes).
                psi = new ProcessStartInfo(@errorInfo, "\"" + path + "\"");
                System.Diagnostics.Process proc = new Process();
                psi.Verb = "open";
                proc.StartInfo = psi;
                proc.Start();
            }
            catch (Exception exc)
            {
                CommonFunctions.ExceptionReport(exc, "Try Open Excel With Exported Data");
                System.Windows.Forms.MessageBox.Show(exc.Message, "Execute request", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Switches one panel between linear and log scale. Panel 1 is the Left axis, with the
        /// Right axis and, on request, the other left-side custom axes. Panels 2, 3 and 4 are
        /// custom axes 0, 1 and 2, so those panels need that many custom axes to exist.
        /// Without the flags it sets both axes of panel 1.
        /// </summary>
        public virtual void SetScale(Steema.TeeChart.TChart chart, TypeOfScale value, bool onTheLeftAxes = true, bool onTheRightAxes = true, bool onTheAllLeftAxes = false, bool onTheAllRightAxes = false, int setScaleOnPanelNumber = 1)
        {
            // fromSetScale makes chart_BeforeDrawAxes rebuild labels only for activePanelNumber;
            // it is cleared at the end, so only draws raised while this method runs are limited
            // that way.
            fromSetScale = true;

            activePanelNumber = setScaleOnPanelNumber;
            // Log base: 10 for isLogarithmic10, e for every other value.
            double _logarithmicBase = Math.E;

            switch (value)
            {
                case TypeOfScale.isLogarithmicE:
                    _logarithmicBase = Math.E;
                    break;
                case TypeOfScale.isLogarithmic10:
                    _logarithmicBase = 10;
                    break;
                default: _logarithmicBase = Math.E;
                    break;
            }

            // The label position lists start empty for the new scale.
            leftListPanelOne.Clear();
            rightListPanelOne.Clear();
            leftListPanelTwo.Clear();
            leftListPanelThree.Clear();
            leftListPanelFour.Clear();
            // Any active series anywhere on the chart clears the flag; with none, every label
            // handler hides its labels.
            allSeriesIsInactivePanelOne = true;

            SeriesCollection c = chart.Series;
            for (int i = 0; i < c.Count; i++)
            {
                if (c[i].Active)
                {
                    allSeriesIsInactivePanelOne = false;
                    break;
                }
            }

            // Removing before adding keeps exactly one subscription of chart_BeforeDrawAxes
            // however often SetScale runs.
            chart.BeforeDrawAxes -= new PaintChartEventHandler(chart_BeforeDrawAxes);
            chart.BeforeDrawAxes += new PaintChartEventHandler(chart_BeforeDrawAxes);

            // The branch follows the panel's stored scale, not value: a panel stored as linear is
            // switched to log, after CalculateCommonDeltaAndShiftAllUp lets the subclass lift its
            // data, and a panel stored as log is switched to linear. value then only picks the log
            // base and becomes the panel's stored scale.
            if (((typeOfScale == TypeOfScale.isLinear) && (setScaleOnPanelNumber == 1))
                || ((panel2_TypeOfScale == TypeOfScale.isLinear) && (setScaleOnPanelNumber == 2))
                || ((panel3_TypeOfScale == TypeOfScale.isLinear) && (setScaleOnPanelNumber == 3))
                || ((panel4_TypeOfScale == TypeOfScale.isLinear) && (setScaleOnPanelNumber == 4))
                )
            {
                // set log scale

                CalculateCommonDeltaAndShiftAllUp();

                if (onTheLeftAxes)
                {
                    // labelHeight takes the font height of the axis being changed; when both sides
                    // are changed the Right axis's value is kept.
                    labelHeight = chart.Axes.Left.Labels.Font.DrawingFont.Height;

                    if (setScaleOnPanelNumber == 1)
                    {
                        ApplayLogScaleToAxes(chart.Axes.Left, true, _logarithmicBase);
                        chart.Axes.Left.GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(LeftGetAxisDrawLabel);
                        // With onTheAllLeftAxes, every vertical custom axis on the left side
                        // (OtherSide false) also turns log and gets panel one's label handler.
                        if (onTheAllLeftAxes)
                        {
                            for (int i = 0; i < chart.Axes.Custom.Count; i++)
                            {
                                if (!chart.Axes.Custom[i].Horizontal && !chart.Axes.Custom[i].OtherSide)
                                {
                                    ApplayLogScaleToAxes(chart.Axes.Custom[i], true, _logarithmicBase);
                                    chart.Axes.Custom[i].GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(LeftGetAxisDrawLabel);
                                }
                            }
                        }
                    }
                    if (setScaleOnPanelNumber == 2)
                    {
                        // Clearing the fixed label items first lets the label handlers and
                        // BeforeDrawAxes build them again for the new scale.
                        chart.Axes.Custom[0].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[0], true, _logarithmicBase);
                        chart.Axes.Custom[0].GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(LeftPanelTwoGetAxisDrawLabel);
                    }
                    if (setScaleOnPanelNumber == 3)
                    {
                        chart.Axes.Custom[1].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[1], true, _logarithmicBase);
                        chart.Axes.Custom[1].GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(LeftPanelThreeGetAxisDrawLabel);
                    }
                    if (setScaleOnPanelNumber == 4)
                    {
                        chart.Axes.Custom[2].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[2], true, _logarithmicBase);
                        chart.Axes.Custom[2].GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(LeftPanelFourGetAxisDrawLabel);
                    }
                }
                // The Right axis always gets panel one's label handler, whichever panel number is
                // passed.
                if (onTheRightAxes)
                {
                    labelHeight = chart.Axes.Right.Labels.Font.DrawingFont.Height;

                    ApplayLogScaleToAxes(chart.Axes.Right, true, _logarithmicBase);
                    chart.Axes.Right.GetAxisDrawLabel += new GetAxisDrawLabelEventHandler(RightGetAxisDrawLabel);
                }
            }
            else if (((typeOfScale != TypeOfScale.isLinear) && (setScaleOnPanelNumber == 1))
                || ((panel2_TypeOfScale != TypeOfScale.isLinear) && (setScaleOnPanelNumber == 2))
                || ((panel3_TypeOfScale != TypeOfScale.isLinear) && (setScaleOnPanelNumber == 3))
                || ((panel4_TypeOfScale != TypeOfScale.isLinear) && (setScaleOnPanelNumber == 4))
                )
            {
                // set linear scale

                if (onTheLeftAxes)
                {
                    if (setScaleOnPanelNumber == 1)
                    {
                        // Clearing the fixed labels lets the linear code build new ones on the
                        // next draw.
                        chart.Axes.Left.Labels.Items.Clear();
                        chart.Axes.Left.Logarithmic = false;
                        chart.Axes.Left.GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(LeftGetAxisDrawLabel);
                        if (onTheAllLeftAxes)
                        {
                            for (int i = 0; i < chart.Axes.Custom.Count; i++)
                            {
                                if (!chart.Axes.Custom[i].Horizontal && !chart.Axes.Custom[i].OtherSide)
                                {
                                    chart.Axes.Custom[i].Logarithmic = false;
                                    chart.Axes.Custom[i].GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(LeftGetAxisDrawLabel);
                                }
                            }
                        }
                    }
                    if (setScaleOnPanelNumber == 2)
                    {
                        chart.Axes.Custom[0].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[0], false, _logarithmicBase);
                        chart.Axes.Custom[0].GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(LeftPanelTwoGetAxisDrawLabel);
                    }
                    if (setScaleOnPanelNumber == 3)
                    {
                        chart.Axes.Custom[1].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[1], false, _logarithmicBase);
                        chart.Axes.Custom[1].GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(LeftPanelThreeGetAxisDrawLabel);
                    }
                    if (setScaleOnPanelNumber == 4)
                    {
                        chart.Axes.Custom[2].Labels.Items.Clear();
                        ApplayLogScaleToAxes(chart.Axes.Custom[2], false, _logarithmicBase);
                        chart.Axes.Custom[2].GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(LeftPanelFourGetAxisDrawLabel);
                    }
                }

                if (onTheRightAxes)
                {
                    chart.Axes.Right.Labels.Items.Clear();
                    chart.Axes.Right.Logarithmic = false;
                    chart.Axes.Right.GetAxisDrawLabel -= new GetAxisDrawLabelEventHandler(RightGetAxisDrawLabel);
                }

                // Runs after the axes are linear so the subclass can remove the delta it added
                // when log was switched on.
                ShiftAllDownByCommonDelta();
            }

            // Panel numbers outside 1–4 change no stored scale.
            switch (setScaleOnPanelNumber)
            {
                case 1:
                    typeOfScale = value;
                    break;
                case 2:
                    panel2_TypeOfScale = value;
                    break;
                case 3:
                    panel3_TypeOfScale = value;
                    break;
                case 4:
                    panel4_TypeOfScale = value;
                    break;
            }

            fromSetScale = false;
        }

        /// <summary>
        /// Makes an axis logarithmic with the given base only when the series values on it
        /// (MinYValue and MaxYValue) are both at least 0; otherwise, or when applay is false, the
        /// axis becomes linear. The increment depends on the spread: within a factor of ten, or in
        /// base 10, it is a hundredth of the value range; wider ranges in base e get 1.2, or 0.012
        /// on a percent-formatted axis.
        /// </summary>
        public void ApplayLogScaleToAxes(Steema.TeeChart.Axis axis, bool applay, double logarithmicBase)
        {
            if (applay)
            {
                if ((axis.MaxYValue >= 0) && (axis.MinYValue >= 0))
                {
                    axis.Logarithmic = true;
                    axis.LogarithmicBase = logarithmicBase;

                    if (!DeltaMoreThanTenTimes(axis) || (logarithmicBase == 10))
                    {
                        // Example: values from 5 to 45 give an increment of 0.4.
                        axis.Increment = (axis.MaxYValue - axis.MinYValue) / 100;
                    }
                    else
                    {
                        if (axis.Labels.ValueFormat.IndexOf('%') == -1)
                        {
                            if (logarithmicBase != 10)
                            {
                                axis.Increment = (1.2);
                            }
                            else
                            {
                                axis.Increment = (1.2);
                            }
                        }
                        else
                        {
                            if (logarithmicBase != 10)
                            {
                                axis.Increment = (0.012);
                            }
                            else
                            {
                                axis.Increment = (0.012);
                            }
                        }
                    }
                }
                else
                {
                    axis.Logarithmic = false;
                }
            }
            else
            {
                axis.Logarithmic = false;
            }
        }

        /// <summary>
        /// Counts the halvings (positive result) or doublings (negative result) that take |Value|
        /// across 1: 5 → 3 (2.5, 1.25, 0.625), 0.3 → −2 (0.6, 1.2), 1 → 1. Zero never reaches 1 by
        /// doubling, so it must not be passed.
        /// </summary>
        private int GetCounts(double Value)
        {
            double fVal = Math.Abs(Value);
            int count = 0;
            if (fVal >= 1)
            {
                while (fVal >= 1)
                {
                    fVal /= 2;
                    count++;
                }
            }
            else
            {
                while (fVal < 1)
                {
                    fVal *= 2;
                    count--;
                }
            }
            return count;
        }

        /// <summary>
        /// Always sets OnAxis, then builds labels unless every series is inactive or both Minimum
        /// and Maximum of the axis are 0.
        /// </summary>
        private void GenerateLogLabels(Steema.TeeChart.Axis ax, double[] majorlabels)
        {
            ax.Labels.OnAxis = true;

            if (allSeriesIsInactivePanelOne)
            {
                return;
            }

            if ((ax.Minimum == 0) && (ax.Maximum == 0))
            {
                return;
            }

            DoGenerateLogLabels(ax);
        }

        /// <summary>
        /// Builds fixed labels evenly spaced in log space, from just under the maximum down to the
        /// minimum, so they look evenly spaced on a log axis. Worked example, base 10, range 10 to
        /// 1000, 300-pixel axis: logs 1 to 3, six ticks, step 2/7 ≈ 0.286, seven labels from
        /// 10^2.99999 ≈ 1000 down to 10^1.286 ≈ 19.3.
        /// </summary>
        private void DoGenerateLogLabels(Steema.TeeChart.Axis ax)
        {
            ax.Labels.Items.Clear();
            AxisLabelItem label = null;

            double min = ax.Minimum;
            // A log of zero or of tiny values cannot be used, so a minimum under 0.0001 is raised
            // to 0.001, or to 0.0001 under the maximum when the maximum itself is 0.001 or less.
            if (min < 0.0001)
            {
                if (ax.Maximum > 0.001)
                {
                    min = 0.001;
                }
                else
                {
                    min = ax.Maximum - 0.0001;
                }
            }

            double range_begin = Math.Log10(min);
            double range_end = Math.Log10(ax.Maximum);

            // LogarithmicBase is compared with Math.E exactly; any other base, not only 10, is
            // labelled with base-10 logs.
            if (ax.LogarithmicBase == Math.E)
            {
                range_begin = Math.Log(min);
                range_end = Math.Log(ax.Maximum);
            }
            // A range of zero width gets two labels, at the axis maximum and minimum, through
            // GenerateLogLabelsSimple.
            if (range_end == range_begin)
            {
                double labelValue = 0;
                double val = range_end - 0.001;

                // decide how to draw minimum and maximum lables together:
                if (ax.LogarithmicBase == Math.E)
                {
                    labelValue = Math.Pow(Math.E, val);
                }
                else
                {
                    labelValue = Math.Pow(10, val);
                }
                GenerateLogLabelsSimple(ax, labelValue);
                return;
            }

            double expline = range_end - range_begin;
            double numoflabels = Math.Round(expline);
            double tick_count = 6;


            if (tick_count <= 0) tick_count = 6;

            // Fewer ticks on short axes: 3 up to 100 pixels, 5 up to 200, 6 beyond.
            if (ax.IAxisSize <= 100)
            {
                tick_count = 3;
            }
            else if ((ax.IAxisSize > 100) && (ax.IAxisSize <= 200))
            {
                tick_count = 5;
            }
            else if ((ax.IAxisSize > 200) && (ax.IAxisSize <= 400))
            {
                tick_count = 6;
            }

            double step = expline / (tick_count + 1);
            // With a step this small, only one label at the maximum is added.
            if (step < 0.00001)
            {
                // decide how to draw minimum and maximum lables together:
                double labelValue = 0;
                if (ax.LogarithmicBase == Math.E)
                {
                    labelValue = Math.Pow(Math.E, range_end);
                }
                else
                {
                    labelValue = Math.Pow(10, range_end);
                }

                label = ax.Labels.Items.Add(labelValue, labelValue.ToString("0.0"));
                label.Font.Color = ax.Labels.Font.Brush.Color;
                return;
            }

            double label_text = 0;

            // decide how to draw minimum and maximum lables together:
            double range_end_ = 0;
            double range_begin_ = 0;
            if (ax.LogarithmicBase == Math.E)
            {
                range_end_ = Math.Pow(Math.E, range_end);
                range_begin_ = Math.Pow(Math.E, range_begin);
            }
            else
            {
                range_end_ = Math.Pow(10, range_end);
                range_begin_ = Math.Pow(10, range_begin);
            }
            // The label format is chosen from the range in real units, not in log units.
            SetLeneanLabelsValueFormat(ax, range_end_, range_begin_);

            // Labels start 0.00001 below the maximum's log, and the loop stops once the value
            // falls below the minimum's log, so the minimum itself gets a label only when it falls
            // exactly on a step.
            label_text = range_end - 0.00001;

            while (label_text >= range_begin)
            {
                double labelValue = 0;
                if (ax.LogarithmicBase == Math.E)
                {
                    labelValue = Math.Pow(Math.E, label_text);
                }
                else
                {
                    labelValue = Math.Pow(10, label_text);
                }

                label = ax.Labels.Items.Add(labelValue, labelValue.ToString(ax.Labels.ValueFormat));
                label.Font.Color = ax.Labels.Font.Brush.Color;

                label_text -= step;
            }
        }

        /// <summary>
        /// Picks a label format from one sample value, lab. Percent axes: under 0.1 → "0.00%",
        /// under 5 → "0.0%", otherwise "#,##0%". Plain axes: up to 10 → "0.00", up to 100 → "0.0",
        /// up to 500 → "#0", otherwise "#,##0". The axis's current format decides which family is
        /// used. Example: lab 50 on a plain axis → "0.0".
        /// </summary>
        private void CorrectLabelsValueFormat(Steema.TeeChart.Axis ax, double lab)
        {
            if (ax.Labels.ValueFormat.IndexOf("%") != -1)
            {

                if (lab < 0.1)
                {
                    ax.Labels.ValueFormat = "0.00%";
                }
                else if (lab < 5)
                {
                    ax.Labels.ValueFormat = "0.0%";
                }
                else if (lab < 10)
                {
                    ax.Labels.ValueFormat = "#,##0%";
                }
                else
                {
                    ax.Labels.ValueFormat = "#,##0%";
                }

                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "0.00%";
                }
            }
            else
            {
                if (lab <= 0.5)
                {
                    ax.Labels.ValueFormat = "0.00";
                }
                else if (lab <= 10)
                {
                    ax.Labels.ValueFormat = "0.00";
                }
                else if (lab <= 100)
                {
                    ax.Labels.ValueFormat = "0.0";
                }
                else if (lab <= 500)
                {
                    ax.Labels.ValueFormat = "#0";
                }
                else
                {
                    ax.Labels.ValueFormat = "#,##0";
                }

                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "#,##0.00";
                }
            }
        }
        /// <summary>
        /// Two labels, at the axis maximum and minimum, in a format chosen from lab; used when the
        /// label range has no width.
        /// </summary>
        private void GenerateLogLabelsSimple(Steema.TeeChart.Axis ax, double lab)
        {
            AxisLabelItem label = null;

            CorrectLabelsValueFormat(ax, lab);

            label = ax.Labels.Items.Add(ax.Maximum, ax.Maximum.ToString(ax.Labels.ValueFormat));
            label.Font.Color = ax.Labels.Font.Brush.Color;

            label = ax.Labels.Items.Add(ax.Minimum, ax.Minimum.ToString(ax.Labels.ValueFormat));
            label.Font.Color = ax.Labels.Font.Brush.Color;
        }


        /// <summary>
        /// Rebuilds linear labels for the Left and Right axes; visible vertical custom axes are
        /// included only when the holder is a FourLineChartEx. A null chart is ignored, which lets
        /// Charts_BeforeDrawAxes pass its sender straight through.
        /// </summary>
        public void GenerateLabelsLinear(Steema.TeeChart.TChart chart)
        {
            if (chart == null) return;

            GenerateLinearLabels(chart.Axes.Left);
            GenerateLinearLabels(chart.Axes.Right);

            if (this is CustomViewParts.FourLineChartEx.FourLineChartEx)
            {
                for (int i = 0; i < chart.Axes.Custom.Count; i++)
                {
                    if (!chart.Axes.Custom[i].Horizontal && chart.Axes.Custom[i].Visible)
                    {
                        GenerateLinearLabels(chart.Axes.Custom[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Log axes are left to the log code. OnAxis is set before the visibility test, so hidden
        /// axes get it too, but no labels.
        /// </summary>
        public void GenerateLinearLabels(Steema.TeeChart.Axis ax)
        {
            if (ax.Logarithmic) return;

            ax.Labels.OnAxis = true;
            if (!ax.Visible)
            {
                return;
            }

            DoGenerateLinearLabelsEx(ax);
        }
        /// <summary>
        /// Builds evenly spaced fixed labels over the axis range. When Minimum and Maximum are both
        /// 0, the range comes from the active series drawn on this axis. If none qualifies, min and
        /// max stay NaN, every comparison below fails and the axis gets no labels.
        /// </summary>
        private void DoGenerateLinearLabelsEx(Steema.TeeChart.Axis ax)
        {
            ax.Labels.Items.Clear();

            Chart chart = ax.Chart;
            SeriesCollection sc = chart.Series;

            double min=double.NaN;
            double max=double.NaN;

            if ((ax.Minimum == 0) && (ax.Maximum == 0))
            {
                for (int i = 0; i < sc.Count; i++)
                {
                    if (sc[i].Active && sc[i].GetVertAxis == ax)
                    {
                        if (double.IsNaN(min) && double.IsNaN(max))
                        {
                            min = sc[i].MinYValue();
                            max = sc[i].MaxYValue();
                        }
                        else
                        {
                            min = Math.Min(min, sc[i].MinYValue());
                            max = Math.Max(max, sc[i].MaxYValue());
                        }
                    }
                }
            }
            else
            {
                min = ax.Minimum;
                max = ax.Maximum;
            }

            AxisLabelItem label =null;

            double range_begin = min;
            double range_end = max;

            // A range of zero width gets two labels, at the axis maximum and minimum, in a format
            // chosen from a value just below them.
            if (range_end == range_begin)
            {
                double labelValue = 0;
                double val = range_end - 0.001;
                labelValue = val;

                GenerateLogLabelsSimple(ax, labelValue);
                return;
            }

            double expline = range_end - range_begin;
            double tick_count = 7;


            if (tick_count <= 0) tick_count = 7;

            // Tick counts by axis length: 3 up to 100 pixels, 5 up to 200, 7 beyond.
            if (ax.IAxisSize <= 100)
            {
                tick_count = 3;
            }
            else if ((ax.IAxisSize > 100) && (ax.IAxisSize <= 200))
            {
                tick_count = 5;
            }
            else if ((ax.IAxisSize > 200) && (ax.IAxisSize <= 400))
            {
                tick_count = 7;
            }

            // Worked example: range 0 to 100 on a 300-pixel axis gives step 100 / 8 = 12.5; labels
            // run from 99.99999 down while the value is at least −12.5, nine labels in all,
            // formatted "#0".
            double step = expline / (tick_count + 1);
            if (step < 0.00001)
            {
                double label_b = 0;
                label_b = range_end;

                label = ax.Labels.Items.Add(label_b, label_b.ToString("0.0"));
                label.Font.Color = ax.Labels.Font.Brush.Color;
                return;
            }

            double label_text = 0;

            SetLeneanLabelsValueFormat(ax, range_end, range_begin);

            label_text = range_end - 0.00001;

            while (label_text >= range_begin - step)
            {
                double labelValue = label_text;

                // The first label is placed 0.00001 below the maximum but shows the maximum's own
                // value as text.
                if (ax.Labels.Items.Count == 0)
                {
                    label = ax.Labels.Items.Add(labelValue, range_end.ToString(ax.Labels.ValueFormat));
                }
                else
                {
                    label = ax.Labels.Items.Add(labelValue, labelValue.ToString(ax.Labels.ValueFormat));
                }

                label.Font.Color = ax.Labels.Font.Brush.Color;

                label_text -= step;
            }
        }


        /// <summary>
        /// Chooses the label decimals from the range width max − min. Percent axes: under 0.01 →
        /// "0.000%", under 0.1 → "0.00%", under 5 → "0.0%", otherwise "#,##0%". Plain axes: up to
        /// 0.05 → "0.000", up to 1 → "0.00", up to 10 → "0.0", up to 500 → "#0", otherwise "#,##0".
        /// Example: a range of 0.3 gives "0.00". A "%" in the current format keeps a percent axis
        /// in percent.
        /// </summary>
        private void SetLeneanLabelsValueFormat(Steema.TeeChart.Axis ax, double max, double min)
        {
            double fark = max - min;
            if (ax.Labels.ValueFormat.IndexOf("%") != -1)
            {

                if (fark < 0.01)
                {
                    ax.Labels.ValueFormat = "0.000%";
                }
                else if (fark < 0.1)
                {
                    ax.Labels.ValueFormat = "0.00%";
                }
                else if (fark < 5)
                {
                    ax.Labels.ValueFormat = "0.0%";
                }
                else if (fark < 10)
                {
                    ax.Labels.ValueFormat = "#,##0%";
                }
                else
                {
                    ax.Labels.ValueFormat = "#,##0%";
                }

                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "0.00%";
                }
            }
            else
            {
                if (fark <= 0.05)
                {
                    ax.Labels.ValueFormat = "0.000";
                }
                else if (fark <= 0.5)
                {
                    ax.Labels.ValueFormat = "0.00";
                }
                else if (fark <= 1)
                {
                    ax.Labels.ValueFormat = "0.00";
                }
                else if (fark <= 10)
                {
                    ax.Labels.ValueFormat = "0.0";
                }
                else if (fark <= 100)
                {
                    ax.Labels.ValueFormat = "#0";
                }
                else if (fark <= 500)
                {
                    ax.Labels.ValueFormat = "#0";
                }
                else
                {
                    ax.Labels.ValueFormat = "#,##0";
                }

                if (logFormatTwoDigits)
                {
                    ax.Labels.ValueFormat = "#,##0.00";
                }
            }
        }

        /// <summary>
        /// True when the larger absolute end of the axis range is at least ten times the smaller:
        /// 10 to 200 → ratio 20 → true; 40 to 200 → 5 → false. A zero end gives an infinite or NaN
        /// ratio, and both count as true, since NaN &lt; 10 is false.
        /// </summary>
        private bool DeltaMoreThanTenTimes(Steema.TeeChart.Axis ax)
        {
            double max = Math.Max(Math.Abs(ax.Maximum), Math.Abs(ax.Minimum));
            double min = Math.Min(Math.Abs(ax.Maximum), Math.Abs(ax.Minimum));
            if (max / min < 10) return false;
            return true;
        }

        /// <summary>
        /// Panel (1–4) whose labels chart_BeforeDrawAxes rebuilds while fromSetScale is set.
        /// </summary>
        public int activePanelNumber = 0;

        /// <summary>
        /// Scale of panel one only; the other panels keep theirs in panel2_TypeOfScale to
        /// panel4_TypeOfScale.
        /// </summary>
        public TypeOfScale GetScale()
        {
            return typeOfScale;
        }

        private bool fromSetScale = false;

        /// <summary>
        /// Rebuilds fixed axis labels before each draw. During SetScale only the active panel is
        /// done; on any other draw all four are. Panel one is log when typeOfScale is not linear;
        /// panels two to four (custom axes 0–2) are labelled as log when their common delta is a
        /// number and as linear when it is NaN. On a DorveraValuationModelHolder, custom axis 0 is
        /// labelled together with panel one, and a full redraw ends there.
        /// </summary>
        public void chart_BeforeDrawAxes(Object sender, Graphics3D g)
        {
            Steema.TeeChart.TChart chart = sender as Steema.TeeChart.TChart;
            if (chart != null)
            {
                if (fromSetScale)
                {
                    // InitArrays refills the major-label arrays before each panel is labelled.
                    InitArrays();

                    // update worked panel
                    if (activePanelNumber == 1)
                    {
                        if (typeOfScale != TypeOfScale.isLinear)
                        {
                            GenerateLogLabels(chart.Axes.Left, ((chart.Axes.Left.Logarithmic &&
                                (chart.Axes.Left.LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));

                            // The Right axis gets log labels only when it is visible.
                            if (chart.Axes.Right.Visible)
                            {
                                GenerateLogLabels(chart.Axes.Right, ((chart.Axes.Right.Logarithmic &&
                                    (chart.Axes.Right.LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                            }

                            // On DorveraValuationModelHolder, custom axis 0 goes with panel one.
                            if (this is DorveraValuationModelHolder && (chart.Axes.Custom.Count > 0))
                            {
                                GenerateLogLabels(chart.Axes.Custom[0], ((chart.Axes.Custom[0].Logarithmic &&
                                    (chart.Axes.Custom[0].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                            }

                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Left);
                            GenerateLinearLabels(chart.Axes.Right);

                            if (this is DorveraValuationModelHolder && (chart.Axes.Custom.Count > 0))
                            {
                                GenerateLinearLabels(chart.Axes.Custom[0]);
                            }
                        }
                    }


                    InitArrays();
                    // Each custom-axis panel is guarded by the axis count, so a chart with fewer
                    // custom axes skips the panels it lacks.
                    if (activePanelNumber == 2 && chart.Axes.Custom.Count > 0)
                    {
                        if (!double.IsNaN(commonDeltaPanelTwo))
                        {
                            GenerateLogLabels(chart.Axes.Custom[0], ((chart.Axes.Custom[0].Logarithmic &&
                                (chart.Axes.Custom[0].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[0]);
                        }
                    }

                    InitArrays();
                    if (activePanelNumber == 3 && chart.Axes.Custom.Count > 1)
                    {
                        if (!double.IsNaN(commonDeltaPanelThree))
                        {
                            GenerateLogLabels(chart.Axes.Custom[1], ((chart.Axes.Custom[1].Logarithmic &&
                                (chart.Axes.Custom[1].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[1]);
                        }
                    }

                    InitArrays();
                    if (activePanelNumber == 4 && chart.Axes.Custom.Count > 2)
                    {
                        if (!double.IsNaN(commonDeltaPanelFour))
                        {
                            GenerateLogLabels(chart.Axes.Custom[2], ((chart.Axes.Custom[2].Logarithmic &&
                                (chart.Axes.Custom[2].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[2]);
                        }
                    }
                }
                else
                {
                    // update all 4
                    InitArrays();
                    if (typeOfScale != TypeOfScale.isLinear)
                    {
                        GenerateLogLabels(chart.Axes.Left, ((chart.Axes.Left.Logarithmic &&
                            (chart.Axes.Left.LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));

                        if (chart.Axes.Right.Visible)
                        {
                            GenerateLogLabels(chart.Axes.Right, ((chart.Axes.Right.Logarithmic &&
                                (chart.Axes.Right.LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        if (this is DorveraValuationModelHolder && (chart.Axes.Custom.Count > 0))
                        {
                            GenerateLogLabels(chart.Axes.Custom[0], ((chart.Axes.Custom[0].Logarithmic &&
                                (chart.Axes.Custom[0].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                            // A DorveraValuationModelHolder has no panels two to four, so the
                            // method stops here.
                            return;
                        }
                    }
                    else
                    {
                        GenerateLinearLabels(chart.Axes.Left);
                        GenerateLinearLabels(chart.Axes.Right);
                        if (this is DorveraValuationModelHolder && (chart.Axes.Custom.Count > 0))
                        {
                            GenerateLinearLabels(chart.Axes.Custom[0]);
                            return;
                        }
                    }

                    InitArrays();
                    if (chart.Axes.Custom.Count > 0)
                    {
                        if (!double.IsNaN(commonDeltaPanelTwo))
                        {
                            GenerateLogLabels(chart.Axes.Custom[0], ((chart.Axes.Custom[0].Logarithmic &&
                                (chart.Axes.Custom[0].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[0]);
                        }
                    }
                    InitArrays();
                    if (chart.Axes.Custom.Count > 1)
                    {
                        if (!double.IsNaN(commonDeltaPanelThree))
                        {
                            GenerateLogLabels(chart.Axes.Custom[1], ((chart.Axes.Custom[1].Logarithmic &&
                                (chart.Axes.Custom[1].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[1]);
                        }
                    }
                    InitArrays();
                    if (chart.Axes.Custom.Count > 2)
                    {
                        if (!double.IsNaN(commonDeltaPanelFour))
                        {
                            GenerateLogLabels(chart.Axes.Custom[2], ((chart.Axes.Custom[2].Logarithmic &&
                                (chart.Axes.Custom[2].LogarithmicBase == 10)) ? majorsLog10 : majorsLogE));
                        }
                        else
                        {
                            GenerateLinearLabels(chart.Axes.Custom[2]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Major-label fractions for base 10 and base e; the label calls pick one by the axis base,
        /// and InitArrays refills both.
        /// </summary>
        protected double[] majorsLog10 = new double[5];

        protected double[] majorsLogE = new double[4];
        

        protected const int majorcount = 4;
        /// <summary>
        /// Amount a subclass added to panel one's data before going log. Panel one starts at 0,
        /// panels two to four at NaN; chart_BeforeDrawAxes labels a NaN panel as linear, and
        /// ReFormatLabel leaves its labels unchanged.
        /// </summary>
        public double commonDeltaPanelOne = 0;
        public double commonDeltaPanelTwo = double.NaN;
        public double commonDeltaPanelThree = double.NaN;
        public double commonDeltaPanelFour = double.NaN;
        /// <summary>
        /// True when no series on the chart is active; set in SetScale and used by the label
        /// handlers of every panel.
        /// </summary>
        public bool allSeriesIsInactivePanelOne = false;


        /// <summary>
        /// Extra offset that ReFormatLabel and ExportSeriesDataToExcel subtract together with the
        /// common delta; 1 by default.
        /// </summary>
        public double standardDelta = 1;

        /// <summary>
        /// Font height of the last axis SetScale switched to log.
        /// </summary>
        protected int labelHeight = 5;

        private void InitArrays()
        {
            this.majorsLogE[0] = (0.1);
            this.majorsLogE[1] = (0.2);
            this.majorsLogE[2] = (0.5);
            this.majorsLogE[3] = (1);

            this.majorsLog10[0] = (0.1);
            this.majorsLog10[1] = (0.3);
            this.majorsLog10[2] = (0.5);
            this.majorsLog10[3] = (0.7);
            this.majorsLog10[4] = (0.9);
        }

        // this are services:
        //------------------------
        public virtual void ShiftAllDownByCommonDelta()
        {
        }

        /// <summary>
        /// Subclass hooks around log scaling: SetScale calls CalculateCommonDeltaAndShiftAllUp
        /// before an axis turns log and ShiftAllDownByCommonDelta after it turns linear. Both are
        /// empty here, so a holder that shifts its data must override them as a pair.
        /// </summary>
        public virtual void CalculateCommonDeltaAndShiftAllUp()
        {
        }

        /// <summary>
        /// Y positions of the labels drawn in the current pass, one list per axis group;
        /// GetAxisDrawLabel restarts a list when a position repeats.
        /// </summary>
        public System.Collections.Generic.SortedList<int, int> leftListPanelOne = new System.Collections.Generic.SortedList<int, int>();
        public System.Collections.Generic.SortedList<int, int> rightListPanelOne = new System.Collections.Generic.SortedList<int, int>();
        public System.Collections.Generic.SortedList<int, int> leftListPanelTwo = new System.Collections.Generic.SortedList<int, int>();
        public System.Collections.Generic.SortedList<int, int> leftListPanelThree = new System.Collections.Generic.SortedList<int, int>();
        public System.Collections.Generic.SortedList<int, int> leftListPanelFour = new System.Collections.Generic.SortedList<int, int>();

     

        #region GetAxisDrawLabel

        /// <summary>
        /// Label handlers that SetScale attaches per axis: each passes its panel's position list
        /// and common delta to GetAxisDrawLabel, and all of them use the chart-wide
        /// allSeriesIsInactivePanelOne flag.
        /// </summary>
        protected void RightGetAxisDrawLabel(object sender, Steema.TeeChart.GetAxisDrawLabelEventArgs e)
        {
            GetAxisDrawLabel(e, rightListPanelOne, allSeriesIsInactivePanelOne, commonDeltaPanelOne);
        }

        protected void LeftGetAxisDrawLabel(object sender, Steema.TeeChart.GetAxisDrawLabelEventArgs e)
        {
            GetAxisDrawLabel(e, leftListPanelOne, allSeriesIsInactivePanelOne, commonDeltaPanelOne);
        }

        protected void LeftPanelTwoGetAxisDrawLabel(object sender, Steema.TeeChart.GetAxisDrawLabelEventArgs e)
        {
            GetAxisDrawLabel(e, leftListPanelTwo, allSeriesIsInactivePanelOne, commonDeltaPanelTwo);
        }

        protected void LeftPanelThreeGetAxisDrawLabel(object sender, Steema.TeeChart.GetAxisDrawLabelEventArgs e)
        {
            GetAxisDrawLabel(e, leftListPanelThree, allSeriesIsInactivePanelOne, commonDeltaPanelThree);
        }

        protected void LeftPanelFourGetAxisDrawLabel(object sender, Steema.TeeChart.GetAxisDrawLabelEventArgs e)
        {
            GetAxisDrawLabel(e, leftListPanelFour, allSeriesIsInactivePanelOne, commonDeltaPanelFour);
        }

        /// <summary>
        /// Hides every label while no series is active; otherwise records the label's Y position
        /// and rewrites its text through ReFormatLabel. A Y already in the list means a new drawing
        /// pass has begun, so the list restarts with that position.
        /// </summary>
        private void GetAxisDrawLabel(Steema.TeeChart.GetAxisDrawLabelEventArgs e, System.Collections.Generic.SortedList<int, int> ListPanel,
             bool allSeriesIsInactive, double commonDelta)
        {
            if (allSeriesIsInactive)
            {
                e.DrawLabel = false;
                e.Text = string.Empty;
                return;
            }

            if (!ListPanel.ContainsKey(e.Y))
            {
                ListPanel.Add(e.Y, e.Y);
            }
            else
            {
                ListPanel.Clear();
                ListPanel.Add(e.Y, e.Y);
            }

            ReFormatLabel(e, commonDelta);
        }

        /// <summary>
        /// Turns a label of shifted data back into the real value: it parses the text, subtracts
        /// commonDelta + standardDelta (standardDelta alone when commonDelta is 0) and prints the
        /// result with the same decimals. Percent labels are divided by 100 first and multiplied
        /// back afterwards. Example: "125.50%" with commonDelta 0 and standardDelta 1 → 1.255 − 1 =
        /// 0.255 → "25.50%"; "3.5" with commonDelta 2 → 3.5 − 3 = 0.5 → "0.5".
        /// </summary>
        public virtual void ReFormatLabel(Steema.TeeChart.GetAxisDrawLabelEventArgs e, double commonDelta)
        {
            string sTest = e.Text;
            // A NaN delta means the panel is not shifted, so the label keeps its drawn text.
            if (double.IsNaN(commonDelta))
                return;

            // Empty labels and the titles "Value" and "Performance" are not numbers and are left
            // as they are.
            if (sTest.Length == 0 || sTest == "Value" || sTest == "Performance")
            {
                return;
            }

            int len = sTest.Length;
            int prcPos = sTest.IndexOf('%');
            int point = sTest.IndexOf('.');
            string format = "#,##0";

            // Digits after the point, counted up to the % sign if there is one: 1 to 4 keep that
            // many decimals; any other count falls back to "#,##0".
            if (point != -1)
            {
                int beginPos = (prcPos == -1) ? len : prcPos;
                int frac = beginPos - point - 1;
                switch (frac)
                {
                    case 1: format = "#0.0";
                        break;

                    case 2: format = "#0.00";
                        break;

                    case 3: format = "#0.000";
                        break;

                    case 4: format = "#0.0000";
                        break;

                    default: format = "#,##0";
                        break;
                }

            }

            double realVal = 0;

            if (prcPos != -1)
            {
                sTest = sTest.Substring(0, prcPos);
                bool isParsed = double.TryParse(sTest, out realVal);
                if (isParsed)
                {
                    if (commonDelta != 0)
                    {
                        realVal = (System.Convert.ToDouble(sTest) / 100) - (commonDelta + standardDelta);
                    }
                    else
                    {
                        realVal = (System.Convert.ToDouble(sTest) / 100) - standardDelta;
                    }
                }
                else
                {
                    // Text that does not parse is kept, but a percent label loses its % sign.
                    e.Text = sTest;
                    return;
                }
            }
            else
            {
                bool isParsed = double.TryParse(sTest, out realVal);
                if (isParsed)
                {
                    if (commonDelta != 0)
                    {
                        realVal = (System.Convert.ToDouble(sTest) - (commonDelta + standardDelta));
                    }
                    else
                    {
                        realVal = (System.Convert.ToDouble(sTest) - standardDelta);
                    }
                }
                else
                {
                    e.Text = sTest;
                    return;
                }
            }

            if (prcPos != -1)
            {
                e.Text = string.Format("{0}%", (realVal * 100).ToString(format));
            }
            else
            {
                e.Text = realVal.ToString(format);
            }
        }

        #endregion GetAxisDrawLabel

        /// <summary>
        /// Returns how far an active, non-empty series dips below zero: |min| when min &lt; 0, else
        /// 0. Example: min −0.35 → 0.35; adding it through UpdateLineByDelta with an extra 1 lifts
        /// that point to 1.0, which a log axis can show.
        /// </summary>
        protected double CalculateDeltaFromLine(Steema.TeeChart.Styles.Series line)
        {
            if ((line != null) && (line.YValues.Count > 0) && line.Active)
            {
                double minValueLine = line.MinYValue();

                if (minValueLine < 0)
                {
                    return Math.Abs(minValueLine);
                }
                else
                {
                    return 0;
                }
            }
            return 0;
        }

        /// <summary>
        /// Adds lineDelta + additionalDelta to every Y value of an active, non-empty series in
        /// place; inactive series keep their values.
        /// </summary>
        protected void UpdateLineByDelta(Steema.TeeChart.Styles.Series line, double lineDelta, double additionalDelta)
        {
            if ((line != null) && (line.YValues.Count > 0) && line.Active)
            {
                for (int i = 0; i < line.YValues.Count; i++)
                {
                    line.YValues[i] = line.YValues[i] + lineDelta + additionalDelta;
                }
            }
        }

        /// <summary>
        /// Shifts all four price lists of a candle series by the same amount; unlike the line
        /// version it does not check Active.
        /// </summary>
        protected void UpdateCandleByDelta(Steema.TeeChart.Styles.Candle candle, double lineDelta, double additionalDelta)
        {
            if ((candle != null) && (candle.CloseValues.Count > 0))
            {
                for (int i = 0; i < candle.CloseValues.Count; i++)
                {
                    candle.CloseValues[i] = candle.CloseValues[i] + lineDelta + additionalDelta;
                }
                for (int i = 0; i < candle.OpenValues.Count; i++)
                {
                    candle.OpenValues[i] = candle.OpenValues[i] + lineDelta + additionalDelta;
                }
                for (int i = 0; i < candle.LowValues.Count; i++)
                {
                    candle.LowValues[i] = candle.LowValues[i] + lineDelta + additionalDelta;
                }
                for (int i = 0; i < candle.HighValues.Count; i++)
                {
                    candle.HighValues[i] = candle.HighValues[i] + lineDelta + additionalDelta;
                }
            }
        }

        /// <summary>
        /// Same shift for a points series; it does not check Active either.
        /// </summary>
        protected void UpdatePointsByDelta(Steema.TeeChart.Styles.Points points, double lineDelta, double additionalDelta)
        {
            if ((points != null) && (points.YValues.Count > 0))
            {
                for (int i = 0; i < points.YValues.Count; i++)
                {
                    points.YValues[i] = points.YValues[i] + lineDelta + additionalDelta;
                }
            }
        }

        /// <summary>
        /// Virtual so a holder can react to being activated or deactivated; the base only stores
        /// the value.
        /// </summary>
        public virtual bool Active
        {
            set
            {
                active = value;
            }
            get
            {
                return active;
            }
        }

        public virtual void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
        }

        public virtual void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
        }
        /// <summary>
        /// Hooks for subclasses with their own splitters and presentation switches; the base does
        /// nothing, and the helper methods below do the table work.
        /// </summary>
        public virtual void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
        {
        }

        public virtual void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, System.Data.DataTable commonCollector)
        {
        }

        public virtual void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
        {
        }


        public virtual void RestorePresentation(string parentGUID, bool holderIsMainContainer, System.Data.DataTable commonCollector, bool onlyDrawings)
        {
        }

        /// <summary>
        /// Called by the Orientation setter after the new value is stored; empty here.
        /// </summary>
        protected virtual void CorrectView()
        {
        }

        public Orientation Orientation
        {
            get
            {
                return generalOrientation;
            }
            set
            {
                generalOrientation = value;
                CorrectView();
            }
        }

        /// <summary>
        /// Writes the current splitter fractions into the SplitersPosition row keyed by parentGUID
        /// and the action's mainGUID, creating the row when there is none. Only the containers
        /// passed in are written. A plain Splitter is used only when no SplitContainer is passed;
        /// its position goes into the first column as a fraction of its parent's height.
        /// </summary>
        public void UpdateCurrentSplitersLayout(string parentGUID, SplitContainer container1, SplitContainer container2 = null, SplitContainer container3 = null, Splitter statisticSpliter = null)
        {
            if (action == null) return;

            // The GUIDs are placed in the filter between single quotes, so they must not contain a
            // quote character.
            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
            DataRow[] rows = SplitersPosition.Select(filter);

            DataRow dr = null;

            if (rows.Length != 0)
            {
                dr = rows[0];
            }
            else
            {
                dr = SplitersPosition.NewRow();
                dr["parentMainGUID"] = String.Copy(parentGUID);
                dr["mainGUID"] = String.Copy(action.mainGUID);
                SplitersPosition.Rows.Add(dr);
            }

            if (container1 != null)
            {
                // Stored as strings with two decimals and no leading zero: 0.5 becomes ".50" and
                // 0.333 becomes ".33".
                dr["Spliter1RelativePosition"] = spliter1RelativePosition.ToString("#.00");
            }

            if (container2 != null)
            {
                dr["Spliter2RelativePosition"] = spliter2RelativePosition.ToString("#.00");
            }

            if (container3 != null)
            {
                dr["Spliter3RelativePosition"] = spliter3RelativePosition.ToString("#.00");
            }

            if ((container1 == null) && (container2 == null) && (container3 == null) && (statisticSpliter != null))
            {
                // Example: SplitPosition 150 in a 600-pixel-high parent gives 0.25, stored as
                // ".25".
                dr["Spliter1RelativePosition"] = ((double)statisticSpliter.SplitPosition / (double)statisticSpliter.Parent.Height).ToString("#.00");
            }
        }

        /// <summary>
        /// Sets splitter distances from the stored row: the fraction times the container's height
        /// when it is horizontal, times its width otherwise. Example: ".40" in a 500-pixel-high
        /// horizontal container gives 200. If any value cannot be converted, all three fall back to
        /// 0.5, and any other error is swallowed so a bad row never stops the view from opening.
        /// </summary>
        public void RestoreCurrentSplitersLayout(string parentGUID, SplitContainer container1, SplitContainer container2 = null, SplitContainer container3 = null, Splitter statisticSpliter = null)
        {
            try
            {
                if (action == null) return;

                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
                DataRow[] rows = SplitersPosition.Select(filter);

                if (rows.Length != 0)
                {
                    double sp1 = 0.5;
                    double sp2 = 0.5;
                    double sp3 = 0.5;

                    try
                    {
                        sp1 = Convert.ToDouble(rows[0]["Spliter1RelativePosition"]);
                        sp2 = Convert.ToDouble(rows[0]["Spliter2RelativePosition"]);
                        sp3 = Convert.ToDouble(rows[0]["Spliter3RelativePosition"]);
                    }
                    catch (System.Exception)
                    {
                        sp1 = 0.5;
                        sp2 = 0.5;
                        sp3 = 0.5;
                    }

                    if (container1 != null)
                    {
                        container1.SplitterDistance = (int)((container1.Orientation == Orientation.Horizontal) ? container1.Height * sp1 : container1.Width * sp1);
                    }

                    if (container2 != null)
                    {
                        container2.SplitterDistance = (int)((container2.Orientation == Orientation.Horizontal) ? container2.Height * sp2 : container2.Width * sp2);
                    }

                    if (container3 != null)
                    {
                        container3.SplitterDistance = (int)((container3.Orientation == Orientation.Horizontal) ? container3.Height * sp3 : container3.Width * sp3);
                    }

                    if ((container1 == null) && (container2 == null) && (container3 == null) && (statisticSpliter != null))
                    {
                        statisticSpliter.SplitPosition = (int)(statisticSpliter.Parent.Height * sp1);
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Writes the whole SplitersPosition table, schema included, to
        /// ViewsSavedLayout\&lt;mainGUID&gt; under the user root; an existing file is emptied
        /// first.
        /// </summary>
        public void SaveCurrentSplitersLayout()
        {
            if (action == null) return;

            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, action.mainGUID);

            if (File.Exists(path))
            {
                File.WriteAllText(path, "");
            }
            SplitersPosition.WriteXml(path, true);
        }

        /// <summary>
        /// Replaces the table's rows with the saved file's contents. A file that fails to read is
        /// deleted, which leaves the table empty; a failed delete is ignored.
        /// </summary>
        public void LoadSavedSplitersLayout()
        {
            if (action == null) return;

            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, action.mainGUID);
            if (File.Exists(path))
            {
                SplitersPosition.Rows.Clear();
                try
                {
                    SplitersPosition.ReadXml(path);
                }
                catch (System.Exception)
                {
                    try
                    {
                        File.Delete(path);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Copies this holder's row from a container's collector into SplitersPosition, overwriting
        /// a local row with the same keys or adding one. Every collector value must be a string,
        /// because each item is cast to string.
        /// </summary>
        public void LoadCurrentSplitersLayout(string parentGUID, System.Data.DataTable collector)
        {
            if (collector == null) return;
            if (action == null) return;

            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
            DataRow[] rows = collector.Select(filter);

            DataRow[] rowsLocal = SplitersPosition.Select(filter);

            if (rows.Length != 0)
            {
                object[] items = new object[rows[0].ItemArray.Length];

                int i = 0;
                for (i = 0; i < rows[0].ItemArray.Length; i++)
                {
                    items[i] = String.Copy((string)rows[0].ItemArray[i]);
                }

                if (rowsLocal.Length != 0)
                {
                    rowsLocal[0].ItemArray = items;
                }
                else
                {
                    DataRow localRow = SplitersPosition.NewRow();
                    localRow.ItemArray = items;
                    SplitersPosition.Rows.Add(localRow);
                }
            }
        }

        /// <summary>
        /// Pushes every local SplitersPosition row into the collector: a collector row with the
        /// same parent and main GUID is overwritten, otherwise a new row is added. The collector
        /// must have the same string columns in the same order, since items are copied by position.
        /// </summary>
        public void UpLoadCurrentSplitersLayout(System.Data.DataTable collector)
        {
            if (collector == null) return;

            int i = 0;


            for (i = 0; i < SplitersPosition.Rows.Count; i++)
            {
                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'",
                    SplitersPosition.Rows[i]["parentMainGUID"], SplitersPosition.Rows[i]["mainGUID"]);

                DataRow[] rows = collector.Select(filter);
                DataRow dr = null;

                if (rows.Length != 0)
                {
                    dr = rows[0];
                }
                else
                {
                    // The new row is added to the collector before it is filled; its values are
                    // set through ItemArray below.
                    dr = collector.NewRow();
                    collector.Rows.Add(dr);
                }

                object[] items = new object[dr.ItemArray.Length];

                for (int j = 0; j < dr.ItemArray.Length; j++)
                {
                    items[j] = String.Copy((string)this.SplitersPosition.Rows[i].ItemArray[j]);
                }

                dr.ItemArray = items;
            }
        }

        // sub view state
        //===============

        public virtual void SaveCurrentViewStateToFile()
        {
            // Saves internalStateXml to ViewsSavedState\<mainGUID>; nothing is written while it is
            // null. The old file is emptied before LoadXml runs, so malformed XML throws with the
            // old file already empty.
            if (action == null) return;

            if (internalStateXml == null)
                return;

            string path = String.Format("{0}\\ViewsSavedState\\{1}", ConstantsHolder.userRootDir, action.mainGUID);

            if (File.Exists(path))
            {
                File.WriteAllText(path, "");
            }

            XmlDocument viewStateDescription = new XmlDocument();
            viewStateDescription.LoadXml(internalStateXml);
            viewStateDescription.Save(path);
        }

        public virtual void LoadSavedViewStateFromFile()
        {
            if (action == null) return;

            // Cleared first, so a view without a saved file ends up with no state.
            internalStateXml = null;
            string path = String.Format("{0}\\ViewsSavedState\\{1}", ConstantsHolder.userRootDir, action.mainGUID);

            if (File.Exists(path))
            {
                XmlDocument viewStateDescription = new XmlDocument();
                viewStateDescription.Load(path);
                internalStateXml = viewStateDescription.OuterXml;
            }
        }

        //===========

        public void UpdateCurrentPresentationLayout(string parentGUID, bool relative, bool absolute, bool bar, bool line,	bool dollar, bool performance,	bool q_prc,
            bool ttm_dollar, bool ttm_prc, string ticker, double mainChartMin, double mainChartMax, int panelNumber, bool free1, bool free2, bool free3, bool free4, bool free5,
            string drawings, bool noLimits)
        {
            // Writes the presentation switches into the Presentation row for parentGUID and the
            // action's GUID (a null parentGUID is stored as "Empty"), then updates the limits
            // unless noLimits is set, and always updates the drawings. Ticker, limits, panel
            // number and drawings go to their own tables, not to the Presentation row.
            if (action == null) return;

            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'",
                (parentGUID != null) ? parentGUID : "Empty",
                (action != null) ? String.Copy(action.mainGUID) : "Empty");
            DataRow[] rows = dataTablePresentation.Select(filter);

            DataRow dr = null;

            if (rows.Length != 0)
            {
                dr = rows[0];
            }
            else
            {
                dr = dataTablePresentation.NewRow();
                dr["parentMainGUID"] = (parentGUID != null) ? String.Copy(parentGUID) : "Empty";
                dr["mainGUID"] = (action != null) ? String.Copy(action.mainGUID) : "Empty";
                dataTablePresentation.Rows.Add(dr);
            }

            dr["Relative"] = relative;
            dr["Absolute"] = absolute;
            dr["Bar"] = bar;
            dr["Line"] = line;
            dr["Dollar"] = dollar;
            dr["Performance"] = performance;
            dr["Q_Prc"] = q_prc;
            dr["TTM_Dollar"] = ttm_dollar;
            dr["TTM_Prc"] = ttm_prc;

            dr["Free1"] = free1;
            dr["Free2"] = free2;
            dr["Free3"] = free3;
            dr["Free4"] = free4;
            dr["Free5"] = free5;

            dataTablePresentation.AcceptChanges();

            if (!noLimits)
            {
                UpdateCurrentLimits(parentGUID, ticker, mainChartMin, mainChartMax, panelNumber, action);
            }
            UpdateCurrentDrawings(parentGUID, ticker, panelNumber, drawings, action);
        }

        /// <summary>
        /// Keeps a Limits row only while the axis range differs from the action's defaults: a
        /// changed range is stored in a new or existing row, and a range equal to
        /// mainChartMin/mainChartMax deletes the row. Rows use an empty parent key and the
        /// cross-referenced GUID, so views that GetCrossRefMainGuid maps together share one range
        /// per ticker and panel. A null ticker does nothing.
        /// </summary>
        public void UpdateCurrentLimits(string parentGUID, string ticker, double mainChartMin, double mainChartMax, int panelNumber, ActionDescription in_action)
        {
            if (in_action == null) return;

            if (ticker != null)
            {
                string crossRefMainGuid = GetCrossRefMainGuid(in_action);

                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='{2}' AND PanelNumber='{3}' ",
                    string.Empty, crossRefMainGuid, ticker, panelNumber);

                DataRow[] rows = dataTableLimits.Select(filter);

                if ((in_action.mainChartMin != mainChartMin) || (in_action.mainChartMax != mainChartMax))
                {
                    DataRow dr = null;

                    if (rows.Length != 0)
                    {
                        dr = rows[0];
                        dr["MainChartMin"] = mainChartMin;
                        dr["MainChartMax"] = mainChartMax;
                    }
                    else
                    {
                        dr = dataTableLimits.NewRow();
                        dr["parentMainGUID"] = string.Empty;
                        dr["mainGUID"] = String.Copy(crossRefMainGuid);
                        dr["Ticker"] = String.Copy(ticker);
                        dr["MainChartMin"] = mainChartMin;
                        dr["MainChartMax"] = mainChartMax;
                        dr["PanelNumber"] = panelNumber;
                        dataTableLimits.Rows.Add(dr);
                    }
                    dataTableLimits.AcceptChanges();
                }
                else
                {
                    if (rows.Length != 0)
                    {
                        rows[0].Delete();
                        dataTableLimits.AcceptChanges();
                    }
                }
            }
        }


        /// <summary>
        /// Splits one drawings XML document into two rows: LineRegression, mean, mean2 and median
        /// nodes go to the row whose Ticker is "NOTHING", shared by every ticker of the view, while
        /// LineFree and allFreeLinesIsHided go to the row of this ticker. Nodes with empty content
        /// are left out, and an empty part deletes its row. XML that does not parse leaves both
        /// parts empty, so both rows are removed.
        /// </summary>
        public void UpdateCurrentDrawings(string parentGUID, string ticker, int panelNumber, string drawings, ActionDescription in_action)
        {
            if (in_action == null) return;

            if (ticker != null)
            {
                string drawingsNothing = string.Empty;
                string drawingsTicker = string.Empty;

                if ((drawings != null) && (drawings.Trim().Length > 0))
                {
                    try
                    {
                        XmlDocument localDoc = new XmlDocument();
                        localDoc.LoadXml(drawings);

                        XmlNode node1 = localDoc.SelectSingleNode("LansaroDrawings/LineRegression");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsNothing += node1.OuterXml;
                        }

                        node1 = localDoc.SelectSingleNode("LansaroDrawings/mean");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsNothing += node1.OuterXml;
                        }

                        node1 = localDoc.SelectSingleNode("LansaroDrawings/mean2");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsNothing += node1.OuterXml;
                        }

                        node1 = localDoc.SelectSingleNode("LansaroDrawings/median");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsNothing += node1.OuterXml;
                        }

                        node1 = localDoc.SelectSingleNode("LansaroDrawings/LineFree");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsTicker += node1.OuterXml;
                        }

                        node1 = localDoc.SelectSingleNode("LansaroDrawings/allFreeLinesIsHided");
                        if ((node1 != null) && (node1.InnerXml.Trim().Length > 0))
                        {
                            drawingsTicker += node1.OuterXml;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }

                // Drawings rows use the action's own mainGUID, not the cross-referenced one the
                // limits use.
                string mainGUID = in_action.mainGUID;
                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='{2}'  ", parentGUID, mainGUID, ticker);

                DataRow[] rows = dataTableDrawings.Select(filter);

                if ((drawingsTicker != null) && (drawingsTicker.Trim().Length > 0))
                {
                    DataRow dr = null;

                    if (rows.Length != 0)
                    {
                        dr = rows[0];
                        dr["Drawings"] = drawingsTicker;
                    }
                    else
                    {
                        dr = dataTableDrawings.NewRow();
                        dr["parentMainGUID"] = String.Copy(parentGUID);
                        dr["mainGUID"] = String.Copy(in_action.mainGUID);
                        dr["Ticker"] = String.Copy(ticker);
                        dr["Drawings"] = String.Copy(drawingsTicker);
                        dr["PanelNumber"] = panelNumber;
                        dataTableDrawings.Rows.Add(dr);
                    }
                    dataTableDrawings.AcceptChanges();
                }
                else
                {
                    if (rows.Length != 0)
                    {
                        rows[0].Delete();
                        dataTableDrawings.AcceptChanges();
                    }
                }

                filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='NOTHING'  ", parentGUID, mainGUID);
                rows = dataTableDrawings.Select(filter);

                if ((drawingsNothing != null) && (drawingsNothing.Trim().Length > 0))
                {
                    DataRow dr = null;

                    if (rows.Length != 0)
                    {
                        dr = rows[0];
                        dr["Drawings"] = drawingsNothing;
                    }
                    else
                    {
                        dr = dataTableDrawings.NewRow();
                        dr["parentMainGUID"] = String.Copy(parentGUID);
                        dr["mainGUID"] = String.Copy(in_action.mainGUID);
                        dr["Ticker"] = String.Copy("NOTHING");
                        dr["Drawings"] = String.Copy(drawingsNothing);
                        dr["PanelNumber"] = panelNumber;
                        dataTableDrawings.Rows.Add(dr);
                    }
                    dataTableDrawings.AcceptChanges();
                }
                else
                {
                    if (rows.Length != 0)
                    {
                        rows[0].Delete();
                        dataTableDrawings.AcceptChanges();
                    }
                }
            }
        }

        /// <summary>
        /// Reads the switches back from the Presentation row, with missing Free values counted as
        /// false, and then restores limits and drawings. Without a matching row the ref switches
        /// keep the values the caller passed in.
        /// </summary>
        public void RestoreCurrentPresentationLayout(string parentGUID, ref bool relative, ref bool absolute, ref bool bar, ref bool line,	ref bool dollar, ref bool performance,
            ref bool q_prc, ref bool ttm_dollar, ref bool ttm_prc, string ticker, ref double in_mainChartMin, ref double in_mainChartMax, int panelNumber,
            bool itIsFinancialStatments, ref bool free1, ref bool free2, ref bool free3, ref bool free4, ref bool free5, ref string drawings)
        {
            if (action == null) return;

            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
            DataRow[] rows = dataTablePresentation.Select(filter);

            if (rows.Length != 0)
            {
                relative = (bool)rows[0]["Relative"];
                absolute = (bool)rows[0]["Absolute"];
                bar = (bool)rows[0]["Bar"];
                line = (bool)rows[0]["Line"];
                dollar = (bool)rows[0]["Dollar"];
                performance = (bool)rows[0]["Performance"];
                q_prc = (bool)rows[0]["Q_Prc"];
                ttm_dollar = (bool)rows[0]["TTM_Dollar"];
                ttm_prc = (bool)rows[0]["TTM_Prc"];
                free1 = (rows[0]["Free1"] is System.DBNull) ? false : (bool)rows[0]["Free1"];
                free2 = (rows[0]["Free2"] is System.DBNull) ? false : (bool)rows[0]["Free2"];
                free3 = (rows[0]["Free3"] is System.DBNull) ? false : (bool)rows[0]["Free3"];
                free4 = (rows[0]["Free4"] is System.DBNull) ? false : (bool)rows[0]["Free4"];
                free5 = (rows[0]["Free5"] is System.DBNull) ? false : (bool)rows[0]["Free5"];
            }

            // Limits and drawings are restored even when there is no Presentation row.
            RestoreCurrentLimits(parentGUID, ticker, ref in_mainChartMin, ref in_mainChartMax, panelNumber, action, itIsFinancialStatments);
            RestoreCurrentDrawings(parentGUID, ticker, ref drawings, panelNumber, action);
        }

        /// <summary>
        /// A stored Limits row wins. Without one, the action's default range is returned, except
        /// for financial statements, whose values stay as passed in. A null ticker or action leaves
        /// both values unchanged.
        /// </summary>
        public void RestoreCurrentLimits(string parentGUID, string ticker, ref double in_mainChartMin, ref double in_mainChartMax, int panelNumber,
            ActionDescription in_action, bool itIsFinancialStatments)
        {

            if ((ticker != null) && (in_action != null))
            {

                string crossRefMainGuid = GetCrossRefMainGuid(in_action);

                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='{2}' AND PanelNumber='{3}'  ",
                    string.Empty, crossRefMainGuid, ticker, panelNumber);

                DataRow[] rows = dataTableLimits.Select(filter);

                if (rows.Length != 0)
                {
                    in_mainChartMin = (double)rows[0]["MainChartMin"];
                    in_mainChartMax = (double)rows[0]["MainChartMax"];
                }
                else
                {
                    if (!itIsFinancialStatments)
                    {
                        in_mainChartMin = in_action.mainChartMin;
                        in_mainChartMax = in_action.mainChartMax;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds one LansaroDrawings document from the ticker row and the shared row. With
        /// neither row, the result is an empty root element.
        /// </summary>
        public void RestoreCurrentDrawings(string parentGUID, string ticker, ref string drawings, int panelNumber, ActionDescription in_action)
        {
            if ((ticker != null) && (in_action != null))
            {
                string mainGUID = in_action.mainGUID;
                string drawingsTicker = string.Empty;
                string drawingsNothing = string.Empty;

                string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='{2}'  ", parentGUID, mainGUID, ticker);
                DataRow[] rows = dataTableDrawings.Select(filter);

                if (rows.Length != 0)
                {
                    drawingsTicker = (string)rows[0]["Drawings"];
                }
                else
                {
                    drawingsTicker = string.Empty;
                }

                filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='NOTHING'  ", parentGUID, mainGUID);
                rows = dataTableDrawings.Select(filter);

                if (rows.Length != 0)
                {
                    drawingsNothing = (string)rows[0]["Drawings"];
                }
                else
                {
                    drawingsNothing = string.Empty;
                }

                // A ticker row that already holds a complete <LansaroDrawings> document is
                // returned as is, and the shared row is then ignored. Otherwise the ticker part
                // comes first: "<LineFree>…</LineFree>" and "<median>…</median>" become
                // "<LansaroDrawings><LineFree>…</LineFree><median>…</median></LansaroDrawings>".
                if (drawingsTicker.IndexOf("<LansaroDrawings>") != -1)
                {
                    drawings = drawingsTicker;
                    return;
                }
                drawings = "<LansaroDrawings>" + drawingsTicker + drawingsNothing + "</LansaroDrawings>";
            }
        }

        /// <summary>
        /// Maps six init-state keys to the mainGUID of one fixed action each, looked up by GUID
        /// through the execute manager, so those views share Limits rows and the limits file; any
        /// other key returns the action's own GUID. Returns null for a null action; mainForm must
        /// be set for the mapped keys.
        /// </summary>
        public string GetCrossRefMainGuid(ActionDescription in_action)
        {
            if (in_action == null) return null;

            ActionDescription crossRefAD = null;

            switch (in_action.initStateKey)
            {
                case "PEActual":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a");
                    break;
                case "PEEstimateF1":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Nameb2bb2d84676845a785f956fda3036262");
                    break;
                case "PriceCash":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Name1169395b69684860a7ceb7a71921a3ac");
                    break;
                case "PriceToBook":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Name3ca8dc53f61949e8b40137e3bb7f2505");
                    break;
                case "PriceSales":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Nameb3e518a60ff041858eb708b98050adaf");
                    break;
                case "EV_EBITDA":
                    crossRefAD = mainForm.executeManager.GetActionByGUID("Nameb0a84eb3d4e54289bea65d85f4a467a9");
                    break;
                default:
                    crossRefAD = in_action;
                    break;
            }

            return crossRefAD.mainGUID;
        }

        /// <summary>
        /// Saves the Presentation table to &lt;mainGUID&gt;_Pres, then the limits under the
        /// cross-referenced GUID and the drawings under the action's own GUID; each file is emptied
        /// first and written with its schema.
        /// </summary>
        public void SaveCurrentPresentationLayout()
        {
            if (action == null) return;

            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, action.mainGUID + "_Pres");

            if (File.Exists(path))
            {
                File.WriteAllText(path, "");
            }

            dataTablePresentation.WriteXml(path, true);

            SaveCurrentLimits(action);
            SaveCurrentDrawings(action);
        }

        public void SaveCurrentLimits(ActionDescription in_action)
        {
            if (in_action == null) return;

            string crossRefMainGuid = GetCrossRefMainGuid(in_action);
            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, crossRefMainGuid + "_Limits");

            if (File.Exists(path))
            {
                File.WriteAllText(path, "");
            }

            dataTableLimits.WriteXml(path, true);
        }

        public void SaveCurrentDrawings(ActionDescription in_action)
        {
            if (in_action == null) return;

            string crossRefMainGuid = in_action.mainGUID;
            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, crossRefMainGuid + "_Drawings");

            if (File.Exists(path))
            {
                File.WriteAllText(path, "");
            }

            dataTableDrawings.WriteXml(path, true);
        }

        /// <summary>
        /// Reverse of SaveCurrentPresentationLayout. Each table is replaced only when its file
        /// exists, so a missing file keeps the rows already in memory; read errors are not caught
        /// here.
        /// </summary>
        public void LoadSavedPresentationLayout()
        {
            if (action == null) return;

            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, action.mainGUID + "_Pres");
            if (File.Exists(path))
            {
                dataTablePresentation.Rows.Clear();
                dataTablePresentation.ReadXml(path);
            }

            LoadSavedLimits(action);
            LoadSavedDrawings(action);
        }

        public void LoadSavedLimits(ActionDescription in_action)
        {
            if (in_action == null) return;

            string crossRefMainGuid = GetCrossRefMainGuid(in_action);
            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, crossRefMainGuid + "_Limits");


            if (File.Exists(path))
            {
                dataTableLimits.Rows.Clear();
                dataTableLimits.ReadXml(path);
            }
        }

        public void LoadSavedDrawings(ActionDescription in_action)
        {
            if (in_action == null) return;

            string mainGUID = in_action.mainGUID;
            string path = String.Format("{0}\\ViewsSavedLayout\\{1}", ConstantsHolder.userRootDir, mainGUID + "_Drawings");


            if (File.Exists(path))
            {
                dataTableDrawings.Rows.Clear();
                dataTableDrawings.ReadXml(path);
            }
        }

        /// <summary>
        /// Copies this holder's Presentation row from a collector: the two key columns as strings
        /// and every later column as bool, with DBNull read as false. A local row with the same
        /// keys is overwritten, otherwise one is added.
        /// </summary>
        public void LoadCurrentPresentationLayout(string parentGUID, System.Data.DataTable collector)
        {
            if (collector == null) return;
            if (action == null) return;

            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
            DataRow[] rows = collector.Select(filter);

            DataRow[] rowsLocal = dataTablePresentation.Select(filter);

            if (rows.Length != 0)
            {
                object[] items = new object[rows[0].ItemArray.Length];

                int i = 0;
                for (i = 0; i < rows[0].ItemArray.Length; i++)
                {
                    if (i < 2)
                    {
                        items[i] = String.Copy((string)rows[0].ItemArray[i]);
                    }
                    else
                    {
                        items[i] = ((rows[0].ItemArray[i] is System.DBNull) ? false : (bool)rows[0].ItemArray[i]);
                    }
                }

                if (rowsLocal.Length != 0)
                {
                    rowsLocal[0].ItemArray = items;
                }
                else
                {
                    DataRow localRow = dataTablePresentation.NewRow();
                    localRow.ItemArray = items;
                    dataTablePresentation.Rows.Add(localRow);
                }
            }

        }

        /// <summary>
        /// Replaces the local drawings with all collector rows for this parent and action: the
        /// first four columns as strings, PanelNumber as int with DBNull read as 1.
        /// </summary>
        public void LoadCurrentDrawings(string parentGUID, System.Data.DataTable collector)
        {
            if (collector == null) return;
            if (action == null) return;

            string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'", parentGUID, action.mainGUID);
            DataRow[] rows = collector.Select(filter);

            // The table is cleared before copying, so a collector without matching rows leaves no
            // drawings at all.
            dataTableDrawings.Clear();

            for (int k = 0; k < rows.Length; k++)
            {
                object[] items = new object[rows[k].ItemArray.Length];

                for (int i = 0; i < rows[k].ItemArray.Length; i++)
                {
                    if (i < 4)
                    {
                        items[i] = String.Copy((string)rows[k].ItemArray[i]);
                    }
                    else
                    {
                        items[i] = ((rows[k].ItemArray[i] is System.DBNull) ? 1 : (int)rows[k].ItemArray[i]);
                    }
                }

                DataRow localRow = dataTableDrawings.NewRow();
                localRow.ItemArray = items;
                dataTableDrawings.Rows.Add(localRow);
            }

            dataTableDrawings.AcceptChanges();
        }


        /// <summary>
        /// Pushes the local Presentation rows into the collector, matched by their two GUIDs. With
        /// no local rows it instead deletes the collector row whose parent key is ";" followed by
        /// the container's action GUID; that path needs action, customHolder and
        /// customHolder.action to be set.
        /// </summary>
        public void UpLoadCurrentPresentationLayout(System.Data.DataTable collector)
        {
            if (collector == null) return;

            if (dataTablePresentation.Rows.Count > 0)
            {
                for (int i = 0; i < dataTablePresentation.Rows.Count; i++)
                {
                    string filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}'",
                        dataTablePresentation.Rows[i]["parentMainGUID"], dataTablePresentation.Rows[i]["mainGUID"]);

                    DataRow[] rows = collector.Select(filter);
                    DataRow dr = null;

                    if (rows.Length != 0)
                    {
                        dr = rows[0];
                    }
                    else
                    {
                        dr = collector.NewRow();
                        collector.Rows.Add(dr);
                    }

                    object[] items = new object[dr.ItemArray.Length];

                    for (int j = 0; j < dr.ItemArray.Length; j++)
                    {
                        if (j < 2)
                        {
                            items[j] = String.Copy((string)this.dataTablePresentation.Rows[i].ItemArray[j]);
                        }
                        else
                        {
                            items[j] = ((this.dataTablePresentation.Rows[i].ItemArray[j] is System.DBNull) ? false : (bool)this.dataTablePresentation.Rows[i].ItemArray[j]);
                        }
                    }

                    dr.ItemArray = items;
                }
            }
            else
            {
                if (action == null) return;
                if (customHolder == null) return;
                if (customHolder.action == null) return;

                string filter = String.Format("parentMainGUID=';{0}' AND mainGUID='{1}'",
                    customHolder.action.mainGUID, action.mainGUID);

                DataRow[] rows = collector.Select(filter);

                if (rows.Length != 0)
                {
                    rows[0].Delete();
                    collector.AcceptChanges();
                }
            }
        }


        /// <summary>
        /// With local rows, it first deletes every collector row keyed by ";" plus the container's
        /// action GUID and this action's GUID, then inserts or overwrites each local row matched by
        /// parent, main GUID and ticker. Without local rows it only deletes. The first branch uses
        /// customHolder and action without checks, so both must be set.
        /// </summary>
        public void UpLoadCurrentDrawings(System.Data.DataTable collector)
        {
            if (collector == null) return;

            string filter = null;
            DataRow[] rows = null;

            if (dataTableDrawings.Rows.Count > 0)
            {
                filter = String.Format("parentMainGUID=';{0}' AND mainGUID='{1}'", customHolder.action.mainGUID, action.mainGUID);
                rows = collector.Select(filter);


                if (rows.Length != 0)
                {
                    for (int k = rows.Length - 1; k >= 0; k--)
                    {
                        rows[k].Delete();
                    }
                    collector.AcceptChanges();
                }

                for (int i = 0; i < dataTableDrawings.Rows.Count; i++)
                {
                    filter = String.Format("parentMainGUID='{0}' AND mainGUID='{1}' AND Ticker='{2}' ",
                        dataTableDrawings.Rows[i]["parentMainGUID"], dataTableDrawings.Rows[i]["mainGUID"], dataTableDrawings.Rows[i]["Ticker"]);

                    rows = collector.Select(filter);
                    DataRow dr = null;

                    if (rows.Length != 0)
                    {
                        dr = rows[0];
                    }
                    else
                    {
                        dr = collector.NewRow();
                        collector.Rows.Add(dr);
                    }

                    object[] items = new object[dr.ItemArray.Length];

                    for (int j = 0; j < dr.ItemArray.Length; j++)
                    {
                        if (j < 4)
                        {
                            items[j] = String.Copy((string)this.dataTableDrawings.Rows[i].ItemArray[j]);
                        }
                        else
                        {
                            // PanelNumber must hold an int here; the cast does not accept DBNull.
                            items[j] = (int)this.dataTableDrawings.Rows[i].ItemArray[j];
                        }
                    }

                    dr.ItemArray = items;
                }
            }
            else
            {
                if (action == null) return;
                if (customHolder == null) return;
                if (customHolder.action == null) return;

                filter = String.Format("parentMainGUID=';{0}' AND mainGUID='{1}'",
                    customHolder.action.mainGUID, action.mainGUID);

                rows = collector.Select(filter);

                if (rows.Length != 0)
                {
                    for (int k = rows.Length - 1; k >= 0; k--)
                    {
                        rows[k].Delete();
                    }
                    collector.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Returns to no zoom: mode Default, no region, cursor released and zoom range 0 to 0.
        /// </summary>
        public void InitAllHolderZoomState()
        {
            magnifyState = Magnify.Default;
            currentRegion = ClickedRegion.none;

            if (magnifyCursor != null)
            {
                magnifyCursor.Dispose();
                magnifyCursor = null;
            }

            magnifyBeginDate = 0;
            magnifyEndDate = 0;
        }

        /// <summary>
        /// Switches the zoom mode and the chart cursor: In and Out load the embedded magnifier
        /// cursors, any other mode restores the default cursor. The previous magnifier cursor is
        /// disposed first, so only one is alive at a time.
        /// </summary>
        protected void SetZoomDirection(Magnify magnify, Steema.TeeChart.TChart topChart)
        {
            System.Reflection.Assembly a;
            a = System.Reflection.Assembly.GetExecutingAssembly();
            Stream curFile = null;

            if (magnifyCursor != null)
            {
                magnifyCursor.Dispose();
                magnifyCursor = null;
            }

            switch (magnify)
            {
                case Magnify.In:
                    // The cursor files are read by fixed resource names, so they must be embedded
                    // in the executing assembly under these names.
                    curFile = a.GetManifestResourceStream("DorteRo.Cursors.magnifyIn.cur");
                    magnifyCursor = new Cursor(curFile);
                    topChart.Cursor = magnifyCursor;
                    break;

                case Magnify.Out:
                    curFile = a.GetManifestResourceStream("DorteRo.Cursors.magnifyOut.cur");
                    magnifyCursor = new Cursor(curFile);
                    topChart.Cursor = magnifyCursor;
                    break;

                default:
                    topChart.Cursor = Cursors.Default;
                    break;
            }

            magnifyState = magnify;
        }

        /// <summary>
        /// Maps a chart click to a third of the visible bottom-axis range and sets the zoom range
        /// from it. Zooming in selects that third: with the axis from 0 to 90, a click at 40 is in
        /// the centre and gives 30 to 60. Zooming out ignores the third and widens the whole range
        /// by 20 increments on each side. A span under four increments ends zoom-in with region all
        /// and mode Default.
        /// </summary>
        protected void CalculateCurrentRegion(System.EventArgs e, Steema.TeeChart.TChart topChart)
        {
            // e must be a MouseEventArgs, as it is cast without a check.
            double ptTime = topChart.Axes.Bottom.CalcPosPoint(((MouseEventArgs)e).X);
            double delta = topChart.Axes.Bottom.MaxXValue - topChart.Axes.Bottom.MinXValue;
            double deltaRound = delta / 3;

            if (magnifyState == Magnify.In)
            {
                if ((delta < topChart.Axes.Bottom.Increment * 4) || (delta == 0))
                {
                    currentRegion = ClickedRegion.all;
                    SetZoomDirection(Magnify.Default, topChart);
                    return;
                }

                if (ptTime <= (topChart.Axes.Bottom.MinXValue + deltaRound))
                {
                    currentRegion = ClickedRegion.left;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue;
                    magnifyEndDate = topChart.Axes.Bottom.MinXValue + deltaRound;
                }
                else if (ptTime <= (topChart.Axes.Bottom.MinXValue + deltaRound * 2))
                {
                    currentRegion = ClickedRegion.center;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue + deltaRound;
                    magnifyEndDate = topChart.Axes.Bottom.MinXValue + deltaRound * 2;
                }
                else
                {
                    currentRegion = ClickedRegion.right;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue + deltaRound * 2;
                    magnifyEndDate = topChart.Axes.Bottom.MaxXValue;
                }
            }
            else if (magnifyState == Magnify.Out)
            {
                if (ptTime <= (topChart.Axes.Bottom.MinXValue + deltaRound))
                {
                    currentRegion = ClickedRegion.left;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue - topChart.Axes.Bottom.Increment * 20;
                    magnifyEndDate = topChart.Axes.Bottom.MaxXValue + topChart.Axes.Bottom.Increment * 20;
                }
                else if (ptTime <= (topChart.Axes.Bottom.MinXValue + deltaRound * 2))
                {
                    currentRegion = ClickedRegion.center;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue - topChart.Axes.Bottom.Increment * 20;
                    magnifyEndDate = topChart.Axes.Bottom.MaxXValue + topChart.Axes.Bottom.Increment * 20;
                }
                else
                {
                    currentRegion = ClickedRegion.right;
                    magnifyBeginDate = topChart.Axes.Bottom.MinXValue - topChart.Axes.Bottom.Increment * 20;
                    magnifyEndDate = topChart.Axes.Bottom.MaxXValue + topChart.Axes.Bottom.Increment * 20;
                }
            }

            DateTime dt1 = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
            DateTime dt2 = Steema.TeeChart.Utils.DateTime(magnifyEndDate);

            // A zoom range that ends on or before ConstantsHolder.standardCustomMinimumDate is
            // replaced by the range from standardMinimumDate to now.
            if (DateTime.Compare(dt2, ConstantsHolder.standardCustomMinimumDate) <= 0)
            {
                magnifyBeginDate = Steema.TeeChart.Utils.DateTime(ConstantsHolder.standardMinimumDate);
                magnifyEndDate = Steema.TeeChart.Utils.DateTime(DateTime.Now);
            }
        }

        /// <summary>
        /// Hook that topChart_Click calls in the In and Out modes; empty here.
        /// </summary>
        protected virtual void UpdateCurrentRegion(System.EventArgs e)
        {
            /*do nothing*/
        }

        /// <summary>
        /// In any other mode a click only clears the region.
        /// </summary>
        public void topChart_Click(object sender, System.EventArgs e)
        {
            switch (magnifyState)
            {
                case Magnify.In:
                    UpdateCurrentRegion(e);
                    break;

                case Magnify.Out:
                    UpdateCurrentRegion(e);
                    break;

                default:
                    currentRegion = ClickedRegion.none;
                    break;
            }
        }

        /// <summary>
        /// Fits a straight line through all Y values of a line series with the TicTacTec TA
        /// library: A gets the regression intercept and B the slope, each taken from the first
        /// output element. A call that does not succeed leaves its value at NaN.
        /// </summary>
        public void CalculateParamsLinearRegression(Steema.TeeChart.Styles.Line line, out double A, out double B)
        {
            A = double.NaN;
            B = double.NaN;

            int begIdx = 0;
            int endIdx = line.YValues.Count - 1;
            double[] inReal1 = line.YValues.Value;
            // The period passed equals the number of points, so one regression covers the whole
            // series.
            int InReal0_Position = line.YValues.Count;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outIdx = new double[line.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.LinearRegIntercept(begIdx, endIdx, inReal1, InReal0_Position, out outBegIdx, out outNBElement, outIdx);

            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                A = outIdx[0];
            }

            retCode = TicTacTec.TA.Library.Core.LinearRegSlope(begIdx, endIdx, inReal1, InReal0_Position, out outBegIdx, out outNBElement, outIdx);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                B = outIdx[0];
            }
        }

        public virtual void GetPriceAndDividends(out System.Data.DataRow[] priceD, out System.Data.DataRow[] priceV, out System.Data.DataRow[] priceAndDivD, out System.Data.DataRow[] priceAndV, string cellName)
        {
            priceD = null;
            priceV = null;
            priceAndDivD = null;
            priceAndV = null;
        }

        /// <summary>
        /// Sets the step and date format of the bottom and top axes from the data frequency,
        /// rebuilds the vertical labels, lays out the date labels, and hooks resize and
        /// BeforeDrawAxes so labels follow size changes. Handlers are removed before being added,
        /// so repeated calls keep one subscription each.
        /// </summary>
        public void CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(Steema.TeeChart.TChart chart, KeyStatsCommonRequest.Frequency freq)
        {
            double step = 365;
            string dateFomat = "M/yy";

            // The numeric DateTimeSteps values pick the TeeChart step per frequency; weekly and
            // daily also switch to day-level dates and intraday to times. An unknown frequency
            // gets the same step as monthly.
            switch (freq)
            {
                case KeyStatsCommonRequest.Frequency.annual:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)25);
                    break;

                case KeyStatsCommonRequest.Frequency.quarterly:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)23);
                    break;

                case KeyStatsCommonRequest.Frequency.monthly:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)21);
                    break;

                case KeyStatsCommonRequest.Frequency.weekly:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)19);
                    dateFomat = "M/d/yy";
                    break;

                case KeyStatsCommonRequest.Frequency.daily:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)16);
                    dateFomat = "M/d/yy";
                    break;

                case KeyStatsCommonRequest.Frequency.intraDay:
                    step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)11);
                    dateFomat = "h:mm";
                    break;

                default: step = Steema.TeeChart.Utils.GetDateTimeStep((Steema.TeeChart.DateTimeSteps)21);
                    break;
            }

            chart.Axes.Bottom.Increment = step;
            chart.Axes.Bottom.Labels.DateTimeFormat = dateFomat;
            chart.Axes.Bottom.Grid.Visible = true;
            chart.Axes.Bottom.MinorTicks.Visible = false;
            chart.Axes.Bottom.MinorGrid.Color = chart.Axes.Bottom.Grid.Color;
            chart.Axes.Bottom.MinorGrid.Visible = false;
            chart.Axes.Bottom.MinorTicks.Visible = false;
            chart.Axes.Bottom.MinorTickCount = 1;

            chart.Axes.Bottom.MaximumOffset = 10;
            chart.Axes.Bottom.MinimumOffset = 10;

            chart.Axes.Top.Increment = step;
            chart.Axes.Top.Labels.DateTimeFormat = dateFomat;
            chart.Axes.Top.MinorTicks.Visible = false;
            if (chart.Axes.Top.Visible)
            {
                chart.Axes.Top.MaximumOffset = 10;
                chart.Axes.Top.MinimumOffset = 10;
            }

            GenerateLinearLabels(chart.Axes.Left);
            GenerateLinearLabels(chart.Axes.Right);

            DoCorrectTopAndBottomScaling(chart);

            chart.Resize -= new EventHandler(chart_Resize);
            chart.Resize += new EventHandler(chart_Resize);

            chart.BeforeDrawAxes -= new PaintChartEventHandler(Charts_BeforeDrawAxes);
            chart.BeforeDrawAxes += new PaintChartEventHandler(Charts_BeforeDrawAxes);
        }

        public void CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(Steema.TeeChart.TChart chart)
        {
            GenerateLinearLabels(chart.Axes.Left);
            GenerateLinearLabels(chart.Axes.Right);

            chart.BeforeDrawAxes -= new PaintChartEventHandler(Charts_BeforeDrawAxes);
            chart.BeforeDrawAxes += new PaintChartEventHandler(Charts_BeforeDrawAxes);
        }

        private void Charts_BeforeDrawAxes(Object sender, Graphics3D g)
        {
            GenerateLabelsLinear(sender as Steema.TeeChart.TChart);
        }

        /// <summary>
        /// Replaces the bottom axis's automatic labels with fixed date labels chosen by the visible
        /// span, then copies them to the top axis when it is shown. Spans under 15 days get daily
        /// labels, up to 31 Fridays, up to 100 the 15th and month ends, up to 369 one per month, up
        /// to 1099 quarters, up to 7300 years, and beyond that years with every other label blanked
        /// when crowded. GetTypeOfBottomScaling uses the same thresholds.
        /// </summary>
        private void DoCorrectTopAndBottomScaling(Steema.TeeChart.TChart chart)
        {
            AxisLabelItem labItem = null;

            DateTime endDate = Steema.TeeChart.Utils.DateTime(chart.Axes.Bottom.MaxXValue);
            DateTime begDate = Steema.TeeChart.Utils.DateTime(chart.Axes.Bottom.MinXValue);

            TimeSpan timeDelta = endDate - begDate;

            // Quarter-end months; m2 (June) also places the yearly labels, and fiscalEndingMonth
            // is passed to CommonFunctions.GetEndOfFiscalYear.
            int m1 = 3;
            int m2 = 6;
            int m3 = 9;
            int m4 = 12;

            int fiscalEndingMonth = 12;

            DateTime lastFiscalBeginning = DateTime.MinValue;

            chart.Axes.Bottom.Labels.Items.Clear();

            chart.Axes.Bottom.Grid.Centered = false;
            chart.Axes.Bottom.Ticks.Visible = true;
            if (chart.Axes.Top.Visible)
            {
                chart.Axes.Top.Grid.Centered = false;
                chart.Axes.Top.Ticks.Visible = true;
            }

            DateTime currentDate = begDate;
            chart.Axes.Bottom.AutomaticMaximum = true;
            chart.Axes.Bottom.AutomaticMinimum = true;

            bool doSkip = false;
            int skipCount = 0;

            if (timeDelta.Days < 15)
            {
                chart.Axes.Bottom.Grid.Centered = true;
                chart.Axes.Bottom.Ticks.Visible = false;
                chart.Axes.Bottom.Grid.Visible = false;

                chart.Axes.Bottom.MinorGrid.Visible = true;
                chart.Axes.Bottom.MinorTicks.Visible = false;
                chart.Axes.Bottom.MinorTickCount = 1;

                if (chart.Axes.Top.Visible)
                {
                    chart.Axes.Top.Ticks.Visible = false;
                }

                // Daily labels start half a day back and show the following day's date. Example: a
                // range starting 1/1 00:00 puts the first label at 1/1 12:00 with the text for
                // 1/2.
                currentDate = currentDate.AddHours(-12);
                while (DateTime.Compare(currentDate, endDate.AddDays(-1)) < 0)
                {
                    currentDate = currentDate.AddDays(1);
                    labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), currentDate.AddDays(1).ToString("M/d/yy"));
                    labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                }
            }
            else if (timeDelta.Days <= 31)
            {
                while (DateTime.Compare(currentDate, endDate.AddDays(-1)) < 0)
                {
                    currentDate = currentDate.AddDays(1);
                    // Spans of 15 to 31 days label Fridays only.
                    if (currentDate.DayOfWeek == DayOfWeek.Friday)
                    {
                        labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), currentDate.ToString("M/d/yy"));
                        labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                    }
                }
            }
            else if (timeDelta.Days <= 100)
            {
                while (DateTime.Compare(currentDate, endDate.AddDays(-1)) < 0)
                {
                    currentDate = currentDate.AddDays(1);
                    // Two labels per month: on the 15th and on the month's last day.
                    if ((currentDate.Day == 15) || (currentDate.Day == DateTime.DaysInMonth(currentDate.Year, currentDate.Month)))
                    {
                        labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), currentDate.ToString("M/d/yy"));
                        labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                    }
                }
            }
            else if (timeDelta.Days <= 369)
            {
                chart.Axes.Bottom.Grid.Centered = true;
                chart.Axes.Bottom.Ticks.Visible = false;
                chart.Axes.Bottom.Grid.Visible = false;

                chart.Axes.Bottom.MinorGrid.Visible = true;
                chart.Axes.Bottom.MinorTicks.Visible = false;
                chart.Axes.Bottom.MinorTickCount = 1;

                if (chart.Axes.Top.Visible)
                {
                    chart.Axes.Top.Ticks.Visible = false;
                }

                skipCount = 0;
                while (DateTime.Compare(currentDate, endDate) <= 0)
                {
                    skipCount++;
                    currentDate = currentDate.AddDays(1);
                    if (currentDate.Day == DateTime.DaysInMonth(currentDate.Year, currentDate.Month))
                    {
                        // Each month is labelled 15 days before its last day, around mid-month, in
                        // M/yy form.
                        labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-15)), currentDate.AddDays(-15).ToString("M/yy"));
                        labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                        skipCount = 0;
                    }
                }

                // More than ten days after the last month end also get a label, halfway back
                // through those days.
                if (skipCount > 10)
                {
                    labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-skipCount / 2)),
                        currentDate.AddDays(-skipCount / 2).ToString("M/yy"));
                    labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                }
            }
            else if (timeDelta.Days <= 1099)
            {
                // quareterly
                chart.Axes.Bottom.Grid.Centered = true;
                chart.Axes.Bottom.Ticks.Visible = false;
                chart.Axes.Bottom.Grid.Visible = false;

                chart.Axes.Bottom.MinorGrid.Visible = true;
                chart.Axes.Bottom.MinorTicks.Visible = false;
                chart.Axes.Bottom.MinorTickCount = 1;

                if (chart.Axes.Top.Visible)
                {
                    chart.Axes.Top.Ticks.Visible = false;
                }

                // The axis minimum is set one month before the start of the data.
                DateTime begPlus = currentDate.AddMonths(-1);
                chart.Axes.Bottom.Minimum = Steema.TeeChart.Utils.DateTime(begPlus);

                int quoter = 1;
                int currentMonth = 1;
                skipCount = 0;


                while (DateTime.Compare(currentDate, endDate.AddDays(-1)) < 0)
                {
                    skipCount++;
                    currentDate = currentDate.AddDays(1);
                    currentMonth = currentDate.Month;
                    if (currentDate.Day == DateTime.DaysInMonth(currentDate.Year, currentDate.Month))
                    {
                        if ((currentDate.Month == m1) || (currentDate.Month == m2) || (currentDate.Month == m3) ||
                            (currentDate.Month == m4))
                        {
                            // Quarter number from the month: 3 → 1, 6 → 2, 9 → 3, 12 → 4. The
                            // label reads, for example, "Q3/21" for 30 Sep 2021 and is placed
                            // halfway back to the previous quarter end.
                            quoter = currentMonth / 3;

                            // By fiscal time the quarter is counted from the start of the fiscal
                            // year whose end CommonFunctions.GetEndOfFiscalYear returns, and the
                            // year in the label comes from that end date. When the date is not
                            // later than one year before that end, the calendar quarter stays.
                            if (bottomAxisByFiscalTime)
                            {
                                lastFiscalBeginning = CommonFunctions.GetEndOfFiscalYear(currentDate, fiscalEndingMonth);
                                if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1)) > 0)
                                {
                                    if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(3)) <= 0)
                                    {
                                        quoter = 1;
                                    }
                                    else if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(6)) <= 0)
                                    {
                                        quoter = 2;
                                    }
                                    else if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(9)) <= 0)
                                    {
                                        quoter = 3;
                                    }
                                    else if (DateTime.Compare(currentDate, lastFiscalBeginning) <= 0)
                                    {
                                        quoter = 4;
                                    }
                                }
                            }

                            if (bottomAxisByFiscalTime)
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-(skipCount / 2))), "Q" + quoter.ToString() + "/" + lastFiscalBeginning.ToString("yy"));
                            }
                            else
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-(skipCount / 2))), "Q" + quoter.ToString() + "/" + currentDate.ToString("yy"));
                            }
                            labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;

                            skipCount = 0;
                        }
                    }
                }

                // A tail of more than 30 days past the last quarter end gets a label for its own
                // quarter.
                if (skipCount > 30)
                {
                    currentMonth = currentDate.Month;
                    if (currentMonth <= m1)
                    {
                        quoter = 1;
                    }
                    else if (currentMonth <= m2)
                    {
                        quoter = 2;
                    }
                    else if (currentMonth <= m3)
                    {
                        quoter = 3;
                    }
                    else if (currentMonth <= m4)
                    {
                        quoter = 4;
                    }

                    if (bottomAxisByFiscalTime)
                    {
                        lastFiscalBeginning = CommonFunctions.GetEndOfFiscalYear(currentDate, fiscalEndingMonth);
                        if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1)) > 0)
                        {
                            if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(3)) <= 0)
                            {
                                quoter = 1;
                            }
                            else if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(6)) <= 0)
                            {
                                quoter = 2;
                            }
                            else if (DateTime.Compare(currentDate, lastFiscalBeginning.AddYears(-1).AddMonths(9)) <= 0)
                            {
                                quoter = 3;
                            }
                            else if (DateTime.Compare(currentDate, lastFiscalBeginning) <= 0)
                            {
                                quoter = 4;
                            }
                        }
                    }

                    if (bottomAxisByFiscalTime)
                    {
                        labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-(skipCount / 2))), "Q" + quoter.ToString() + "/" + lastFiscalBeginning.ToString("yy"));
                    }
                    else
                    {
                        labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(-(skipCount / 2))), "Q" + quoter.ToString() + "/" + currentDate.ToString("yy"));
                    }
                    labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                }
            }
            else if (timeDelta.Days <= 7300)
            {
                // YEARLY

                string dtFormat = "yyyy";
                doSkip = false;
                // Chart width decides the year labels: four digits above 800 pixels, two digits at
                // 800 or less, and at 530 or less every second label is blank.
                if (chart.Width <= 800)
                {
                    dtFormat = "yy";
                    if (chart.Width <= 530)
                    {
                        doSkip = true;
                    }
                }

                chart.Axes.Bottom.Grid.Centered = true;
                chart.Axes.Bottom.Ticks.Visible = false;
                chart.Axes.Bottom.Grid.Visible = false;

                chart.Axes.Bottom.MinorGrid.Visible = true;
                chart.Axes.Bottom.MinorTicks.Visible = false;
                chart.Axes.Bottom.MinorTickCount = 1;

                if (chart.Axes.Top.Visible)
                {
                    chart.Axes.Top.Ticks.Visible = false;
                }

                DateTime begPlus = currentDate.AddMonths(-1);
                chart.Axes.Bottom.Minimum = Steema.TeeChart.Utils.DateTime(begPlus);

                // Yearly labels sit on June 30: one in the year before the start, then each June
                // 30 through the end, and a last one in the year after the end.
                begPlus = new DateTime(currentDate.Year - 1, m2, DateTime.DaysInMonth(currentDate.Year - 1, m2));
                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(begPlus), begPlus.ToString(dtFormat));
                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                currentDate = begPlus;

                bool printYear = true;

                DateTime lastFiscalYear = currentDate;

                while (DateTime.Compare(currentDate, endDate) <= 0)
                {
                    currentDate = currentDate.AddDays(1);
                    if (currentDate.Day == DateTime.DaysInMonth(currentDate.Year, currentDate.Month) && currentDate.Month == m2)
                    {
                        lastFiscalYear = currentDate;

                        if (bottomAxisByFiscalTime)
                        {
                            lastFiscalYear = CommonFunctions.GetEndOfFiscalYear(currentDate, fiscalEndingMonth);
                        }

                        if (!doSkip)
                        {
                            labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), lastFiscalYear.ToString(dtFormat));
                            labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                        }
                        else
                        {
                            if (printYear)
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), lastFiscalYear.ToString(dtFormat));
                                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                                printYear = false;
                            }
                            else
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), "  ");
                                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                                printYear = true;
                            }
                        }
                    }
                }

                begPlus = new DateTime(endDate.Year + 1, m2, DateTime.DaysInMonth(currentDate.Year - 1, m2));
                lastFiscalYear = begPlus;

                if (bottomAxisByFiscalTime)
                {
                    lastFiscalYear = CommonFunctions.GetEndOfFiscalYear(begPlus, fiscalEndingMonth);
                }

                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(begPlus), lastFiscalYear.ToString(dtFormat));
                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
            }
            else if (timeDelta.Days > 7300)
            {
                // FIVEYEARLY

                doSkip = false;
                // Every second label is blank when the chart is 530 pixels wide or less, or the
                // span exceeds 30 years; these labels always use two-digit years.
                if ((chart.Width <= 530) || (timeDelta.Days / 365) > 30)
                {
                    doSkip = true;
                }

                chart.Axes.Bottom.Grid.Centered = true;
                chart.Axes.Bottom.Ticks.Visible = false;
                chart.Axes.Bottom.Grid.Visible = false;

                chart.Axes.Bottom.MinorGrid.Visible = true;
                chart.Axes.Bottom.MinorTicks.Visible = false;
                chart.Axes.Bottom.MinorTickCount = 1;

                if (chart.Axes.Top.Visible)
                {
                    chart.Axes.Top.Ticks.Visible = false;
                }

                DateTime begPlus = currentDate.AddMonths(-1);
                chart.Axes.Bottom.Minimum = Steema.TeeChart.Utils.DateTime(begPlus);

                begPlus = new DateTime(currentDate.Year - 1, m2, DateTime.DaysInMonth(currentDate.Year - 1, m2));
                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(begPlus), begPlus.ToString("yy"));
                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                currentDate = begPlus;

                bool printYear = true;

                DateTime curDate = currentDate.AddYears(-1);

                DateTime lastFiscalYear = currentDate;

                while (DateTime.Compare(currentDate, endDate) <= 0)
                {
                    currentDate = currentDate.AddDays(1);
                    if (currentDate.Day == DateTime.DaysInMonth(currentDate.Year, currentDate.Month) && currentDate.Month == m2)
                    {
                        lastFiscalYear = currentDate;

                        if (bottomAxisByFiscalTime)
                        {
                            lastFiscalYear = CommonFunctions.GetEndOfFiscalYear(currentDate, fiscalEndingMonth);
                        }

                        if (!doSkip)
                        {
                            labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), lastFiscalYear.ToString("yy"));
                            labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                        }
                        else
                        {
                            if (printYear)
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), lastFiscalYear.ToString("yy"));
                                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
                                printYear = false;
                            }
                            else
                            {
                                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), "  ");
                                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;

                                printYear = true;
                            }
                        }

                        curDate = currentDate;

                    }
                }

                begPlus = new DateTime(endDate.Year + 1, m2, DateTime.DaysInMonth(currentDate.Year - 1, m2));
                lastFiscalYear = begPlus;
                if (bottomAxisByFiscalTime)
                {
                    lastFiscalYear = CommonFunctions.GetEndOfFiscalYear(begPlus, fiscalEndingMonth);
                }

                labItem = chart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(begPlus), lastFiscalYear.ToString("yy"));
                labItem.Font.Color = chart.Axes.Bottom.Labels.Font.Brush.Color;
            }

            // copy labels from bottom to top
            if (chart.Axes.Top.Visible)
            {
                // The bottom items replace the top axis's labels, so both axes show the same
                // positions and texts.
                if (chart.Axes.Bottom.Labels.Items.Count > 0)
                {
                    AxisLabelItem[] items = new AxisLabelItem[chart.Axes.Bottom.Labels.Items.Count];
                    chart.Axes.Bottom.Labels.Items.CopyTo(items, 0);
                    chart.Axes.Top.Labels.Items.Clear();
                    for (int i = 0; i < items.Length; i++)
                    {
                        chart.Axes.Top.Labels.Items.Add(items[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Builds per-period candles and median points from date/value rows, with the period chosen
        /// from the span start to end by GetTypeOfBottomScaling: "Y" yearly, "Q" quarterly, and
        /// everything else ("M", "M2", "W", "D") monthly.
        /// </summary>
        public static void FillBar(DataRow[] linesDate, DataRow[] linesValue, Candle candleHigh, Candle candleLow, Points medianPoints, DateTime start, DateTime end)
        {
            string timeScaleType = GetTypeOfBottomScaling(start, end);

            switch (timeScaleType)
            {
                case "Y":
                    FillBarYearly(linesDate, linesValue, candleHigh, candleLow, medianPoints, start, end);
                    break;
                case "Q":
                    FillBarQuoterly(linesDate, linesValue, candleHigh, candleLow, medianPoints, start, end);
                    break;
                case "M":
                    FillBarMonthly(linesDate, linesValue, candleHigh, candleLow, medianPoints, start, end);
                    break;
                default: FillBarMonthly(linesDate, linesValue, candleHigh, candleLow, medianPoints, start, end);
                    break;
            }
        }

        /// <summary>
        /// Clears the three series and adds one pair of candles and a median point per calendar
        /// year from baseDate.Year to endDate.Year that has data. Dates are walked from the last
        /// index to the first. A year before baseDate only moves the start of the next range to its
        /// 31 December; a later year ends a range on its 31 December, and FillCandleAndMedian
        /// summarises the rows between the previous end and that date.
        /// </summary>
        public static void FillBarYearly(DataRow[] linesDate, DataRow[] linesValue, Candle candleHigh, Candle candleLow, Points medianPoints, DateTime baseDate, DateTime endDate)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();

            if ((linesValue == null) || (linesValue.Length == 0))
            {
                return;
            }

            DateTime curDTVal = DateTime.Now;

            // The caller's value rows get their dateOfValue set from linesDate before being
            // imported into a clone of their table, so the caller's rows are changed too. When
            // linesDate is not empty it must be at least as long as linesValue.
            DataTable dtClone = ((DataRow)linesValue[0]).Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtClone.ImportRow((DataRow)linesValue[i]);
            }

            DateTime rangeStart = new DateTime(1975, 1, 1);
            DateTime? rangeEnd = DateTime.Now;

            int count = 0;

            // The count comes from linesDate whenever it is not null, so an empty linesDate means
            // no iterations and no bars.
            if (linesDate != null)
            {
                count = linesDate.Length;
            }
            else
            {
                count = linesValue.Length;
            }

            for (int i = count - 1; i >= 0; i--)
            {
                string valDate;

                if ((linesDate != null) && (linesDate.Length != 0))
                {
                    valDate = (string)linesDate[i]["value"];
                }
                else
                {
                    valDate = (string)linesValue[i]["dateOfValue"];
                }

                // Dates that fail validation are skipped and do not end a range.
                bool isValid = CommonFunctions.ValidateDate(valDate);
                if (isValid)
                {
                    curDTVal = Convert.ToDateTime(valDate);

                    if (curDTVal.Year < baseDate.Year)
                    {
                        rangeStart = new DateTime(curDTVal.Year, 12, 31);
                    }
                    else if (curDTVal.Year <= endDate.Year)
                    {
                        rangeEnd = new DateTime(curDTVal.Year, 12, 31);
                        rangeStart = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dtClone, rangeStart, (DateTime)rangeEnd, "Y");
                    }
                }
            }
        }


        public static void FillBarMonthly(DataRow[] linesDate, DataRow[] linesValue, Candle candleHigh, Candle candleLow, Points medianPoints, DateTime baseDate, DateTime endDate)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();

            if ((linesValue == null) || (linesValue.Length == 0))
            {
                return;
            }

            DateTime curDTVal = DateTime.Now;

            DataTable dtClone = ((DataRow)linesValue[0]).Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtClone.ImportRow((DataRow)linesValue[i]);
            }

            // Monthly ranges end on each month's last day; a date on or before baseDate only moves
            // the start of the next range.
            DateTime rangeStart = new DateTime(1975, 1, 31);
            DateTime? rangeEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            int count = 0;

            if (linesDate != null)
            {
                count = linesDate.Length;
            }
            else
            {
                count = linesValue.Length;
            }

            for (int i = count - 1; i >= 0; i--)
            {
                string valDate;

                if ((linesDate != null) && (linesDate.Length != 0))
                {
                    valDate = (string)linesDate[i]["value"];
                }
                else
                {
                    valDate = (string)linesValue[i]["dateOfValue"];
                }

                bool isValid = CommonFunctions.ValidateDate(valDate);
                if (isValid)
                {
                    curDTVal = Convert.ToDateTime(valDate);

                    if (DateTime.Compare(curDTVal, baseDate) <= 0)
                    {
                        rangeStart = new DateTime(curDTVal.Year, curDTVal.Month, DateTime.DaysInMonth(curDTVal.Year, curDTVal.Month));
                    }
                    else if (DateTime.Compare(curDTVal, endDate) <= 0)
                    {
                        rangeEnd = new DateTime(curDTVal.Year, curDTVal.Month, DateTime.DaysInMonth(curDTVal.Year, curDTVal.Month));
                        rangeStart = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dtClone, rangeStart, (DateTime)rangeEnd, "M");
                    }
                }
            }
        }

        /// <summary>
        /// Orders two dates by year and then calendar quarter: 1 when currentDate's quarter is
        /// later, 0 when it is the same, −1 when it is earlier. Example: 10 Feb 2020 against 5 Nov
        /// 2020 → Q1 against Q4 → −1.
        /// </summary>
        public static int CompareQuoters(DateTime currentDate, DateTime previousDate)
        {
            int res = 0;

            if (currentDate.Year > previousDate.Year)
            {
                res = 1;
            }
            else if (currentDate.Year == previousDate.Year)
            {
                int curM = currentDate.Month;
                int preM = previousDate.Month;
                int curQ = currentDate.Month;
                int preQ = previousDate.Month;

                curQ = GetNumberOfQuoter(curM);
                preQ = GetNumberOfQuoter(preM);

                if (curQ > preQ)
                {
                    res = 1;
                }
                else if (curQ == preQ)
                {
                    res = 0;
                }
                if (curQ < preQ)
                {
                    res = -1;
                }
            }
            else
            {
                res = -1;
            }

            return res;
        }

        /// <summary>
        /// Calendar quarter of a month from 1 to 12; months outside that range give 1.
        /// </summary>
        private static int GetNumberOfQuoter(int curM)
        {
            int curQ = 1;

            if (curM <= 3)
            {
                curQ = 1;
            }
            else if (curM <= 6)
            {
                curQ = 2;
            }
            else if (curM <= 9)
            {
                curQ = 3;
            }
            else if (curM <= 12)
            {
                curQ = 4;
            }

            return curQ;
        }

        /// <summary>
        /// Last day of quarter 1 to 4 of a year: quarter 2 of 2021 gives 30 June 2021. Any other
        /// quarter number returns the current date and time.
        /// </summary>
        public static DateTime getEndOfQuoter(int numberOfQuoter, int Year)
        {
            DateTime end = DateTime.Now;

            switch (numberOfQuoter)
            {
                case 1:
                    end = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;

                case 2: end = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;

                case 3: end = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;

                case 4:
                    end = new DateTime(Year, numberOfQuoter * 3, DateTime.DaysInMonth(Year, numberOfQuoter * 3));
                    break;
            }

            return end;
        }

        /// <summary>
        /// Quarterly form of FillBarYearly: ranges end on quarter ends, dates in quarters before
        /// baseDate's quarter only move the start, and later ones up to endDate's year close a
        /// range.
        /// </summary>
        public static void FillBarQuoterly(DataRow[] linesDate, DataRow[] linesValue, Candle candleHigh, Candle candleLow, Points medianPoints, DateTime baseDate, DateTime endDate)
        {
            candleHigh.Clear();
            candleLow.Clear();
            medianPoints.Clear();

            if ((linesValue == null) || (linesValue.Length == 0))
            {
                return;
            }

            DateTime curDTVal = DateTime.Now;

            DataTable dtClone = ((DataRow)linesValue[0]).Table.Clone();
            for (int i = 0; i < linesValue.Length; i++)
            {
                if (linesDate != null && linesDate.Length != 0)
                {
                    linesValue[i]["dateOfValue"] = linesDate[i]["value"];
                }
                dtClone.ImportRow((DataRow)linesValue[i]);
            }

            DateTime rangeStart = getEndOfQuoter(1, 1975);

            DateTime? rangeEnd = getEndOfQuoter(GetNumberOfQuoter(DateTime.Now.Month), DateTime.Now.Year);

            int count = 0;
            if (linesDate != null)
            {
                count = linesDate.Length;
            }
            else
            {
                count = linesValue.Length;
            }

            for (int i = count - 1; i >= 0; i--)
            {
                string valDate;

                if ((linesDate != null) && (linesDate.Length != 0))
                {
                    valDate = (string)linesDate[i]["value"];
                }
                else
                {
                    valDate = (string)linesValue[i]["dateOfValue"];
                }

                bool isValid = CommonFunctions.ValidateDate(valDate);

                if (isValid)
                {
                    curDTVal = Convert.ToDateTime(valDate);

                    if (CompareQuoters(curDTVal, baseDate) < 0)
                    {
                        rangeStart = getEndOfQuoter(GetNumberOfQuoter(curDTVal.Month), curDTVal.Year);
                    }
                    else if (curDTVal.Year <= endDate.Year)
                    {
                        rangeEnd = getEndOfQuoter(GetNumberOfQuoter(curDTVal.Month), curDTVal.Year);
                        rangeStart = FillCandleAndMedian(candleHigh, candleLow, medianPoints, dtClone, rangeStart, (DateTime)rangeEnd, "Q");
                    }
                }
            }
        }

        /// <summary>
        /// Adds one pair of candles, and a median point when there is a median, for the range from
        /// previousEnd to currentEnd, and returns the start of the next range. Nothing happens when
        /// currentEnd is not after previousEnd, so several dates in one period give a single bar.
        /// Values come from CommonFunctions.GetOHLCByFiscalYear over every row sorted by
        /// dateOfValue; four values that sum to zero add nothing.
        /// </summary>
        private static DateTime FillCandleAndMedian(Candle candleHigh, Candle candleLow, Points medianPoints,
			         DataTable dt, DateTime previousEnd, DateTime currentEnd, string period)
        {
            if (DateTime.Compare(currentEnd, previousEnd) > 0)
            {
                double O = 0;
                double C = 0;
                double L = 0;
                double H = 0;
                double median = double.NaN;

                // The LIKE '%' filter keeps every row with a non-null dateOfValue.
                CommonFunctions.GetOHLCByFiscalYear(dt.Select("dateOfValue LIKE '%'", "dateOfValue ASC"),
                    previousEnd, currentEnd, ref O, ref C, ref L, ref H, ref median);

                if ((O + C + L + H) != 0)
                {
                    DateTime tmpend = currentEnd;

                    // Bars are placed inside their period: yearly ends move back six months (31
                    // Dec → 30 Jun), quarterly ends back 45 days (31 Mar 2021 → 14 Feb 2021),
                    // monthly ends to the 15th, and "W" stays at the end.
                    switch (period)
                    {
                        case "Y":
                            tmpend = currentEnd.AddMonths(-6);
                            break;

                        case "Q":
                            tmpend = currentEnd.AddDays(-45);
                            break;

                        case "M":
                            tmpend = new DateTime(currentEnd.Year, currentEnd.Month, 15);
                            break;

                        case "W":
                            break;
                    }

                    // Both candles are built only from L and C, rounded to two decimals; the low
                    // candle uses L in place of C as its last value.
                    candleHigh.Add(tmpend, System.Math.Round(L, 2), System.Math.Round(C, 2), System.Math.Round(L, 2), System.Math.Round(C, 2));
                    candleLow.Add(tmpend, System.Math.Round(L, 2), System.Math.Round(C, 2), System.Math.Round(L, 2), System.Math.Round(L, 2));
                    if (!double.IsNaN(median))
                        medianPoints.Add(tmpend, System.Math.Round(median, 2));
                }

                previousEnd = currentEnd;
            }


            return previousEnd;
        }

        /// <summary>
        /// Letter code of the time scale for a span: under 15 days "D", up to 31 "W", up to 100
        /// "M2", up to 369 "M", up to 1099 "Q", and "Y" beyond. An end before the start gives a
        /// negative span and therefore "D".
        /// </summary>
        public static string GetTypeOfBottomScaling(DateTime start, DateTime end)
        {
            //  d-daily, w-weekly, m- monthly, m2 - monthly2 q - quoterly, y yearly
            string result = "Y";

            TimeSpan timeDelta = end - start;
            if (timeDelta.Days < 15)
            {
                result = "D";
            }
            else if (timeDelta.Days <= 31)
            {
                result = "W";
            }
            else if (timeDelta.Days <= 100)
            {
                result = "M2";
            }
            else if (timeDelta.Days <= 369)
            {
                result = "M";
            }
            else if (timeDelta.Days <= 1099)
            {
                result = "Q";
            }
            else if (timeDelta.Days <= 7300)
            {
                result = "Y";
            }
            else if (timeDelta.Days > 7300)
            {
                result = "Y";
            }

            return result;
        }

        #region response on resize
        /// <summary>
        /// On resize the date labels are laid out again, because the chart width decides the year
        /// format and the blanking of every second year.
        /// </summary>
        private void chart_Resize(object sender, EventArgs e)
        {
            UpdateLabelsVisible(sender as Steema.TeeChart.TChart);
        }

        private void UpdateLabelsVisible(Steema.TeeChart.TChart chart)
        {
            // Only a bottom axis that already has fixed labels is laid out again.
            if (chart != null && chart.Axes.Bottom.Labels.Items.Count > 0)
            {
                // do correct Labels
                DoCorrectTopAndBottomScaling(chart);

            }
        }

        /// <summary>
        /// Sum of the widths of all visible bottom labels, each measured in its own font.
        /// </summary>
        private int GetNeededLength(Steema.TeeChart.TChart chart)
        {
            int result = 0;
            Graphics3D g = chart.Graphics3D;
            for (int i = 0; i < chart.Axes.Bottom.Labels.Items.Count; i++)
            {
                if (chart.Axes.Bottom.Labels.Items[i].Visible)
                {
                    g.Font = chart.Axes.Bottom.Labels.Items[i].Font;
                    int lines;
                    result += MultiLineTextWidth(chart, chart.Axes.Bottom.Labels.Items[i].Text, out lines);
                }
            }

            return result;
        }

        /// <summary>
        /// Width of the widest line of a label split at '\n', with the number of lines in numLines;
        /// text is measured with the chart's Graphics3D.
        /// </summary>
        protected int MultiLineTextWidth(Steema.TeeChart.TChart chart, string s, out int numLines)
        {
            int pos = s.IndexOf('\n');
            int maxWidth = 0;
            numLines = 0;

            while (pos > 0)
            {
                maxWidth = Steema.TeeChart.Utils.Round(Math.Max(maxWidth, chart.Graphics3D.TextWidth(s.Substring(1, pos - 1))));
                numLines++;
                s = s.Remove(1, pos);
                pos = s.IndexOf('\n');
            }

            if (s != "")
            {
                maxWidth = Steema.TeeChart.Utils.Round(Math.Max(maxWidth, chart.Graphics3D.TextWidth(s)));
                
                numLines++;
            }

            return maxWidth;
        }
        #endregion

        /// <summary>
        /// For the interval-change table of the price holders. Clears cached interval responses for the ticker ("tkrFakeCell") and comparison
        /// ("cmpFakeCell") keys, then fetches the response rows. Only the close series is cleared
        /// for the ticker key; open, high, low and volume are cleared for the comparison key only.
        /// </summary>
        protected void PrepareClearIntervalPriceData(KeyStatsCommonRequest requestIntervalChangeManager, DateTime baseDate, string keyFirstPart,
            out DataRow[] reqValueClose, out DataRow[] reqDateClose, out DataRow[] reqPriceOpenValue, out DataRow[] reqPriceHighValue,
            out DataRow[] reqPriceLowValue, out DataRow[] reqVolumeValue, out DataRow[] reqValueCloseSP500, out DataRow[] reqDateValueCloseSP500)
        {
            DateTime dt1 = System.DateTime.Now;

            // Cached rows for the base date are dropped first, then those inside the zoom range,
            // and only after that are responses fetched. The range clear runs in every mode but
            // Freeze, and in Freeze only when the region is all.
            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"PriceCloseInterval", @"tkrFakeCell");
            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"PriceCloseInterval", @"cmpFakeCell");

            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"PriceOpenInterval", @"cmpFakeCell");
            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"PriceHighInterval", @"cmpFakeCell");
            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"PriceLowInterval", @"cmpFakeCell");
            requestIntervalChangeManager.ClearDataByBaseDate(baseDate, keyFirstPart + @"IntervalChange", @"VolumeInterval", @"cmpFakeCell");

            try
            {
                if (magnifyState != Magnify.Freeze ||
                    currentRegion == ClickedRegion.all)
                {
                    DateTime x0 = Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
                    DateTime x1 = Steema.TeeChart.Utils.DateTime(magnifyEndDate);

                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"PriceCloseInterval", @"tkrFakeCell");
                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"PriceCloseInterval", @"cmpFakeCell");

                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"PriceOpenInterval", @"cmpFakeCell");
                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"PriceHighInterval", @"cmpFakeCell");
                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"PriceLowInterval", @"cmpFakeCell");
                    requestIntervalChangeManager.ClearDataByMinMaxDate(x0, x1, keyFirstPart + @"IntervalChange", @"VolumeInterval", @"cmpFakeCell");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            // For the comparison key only close values and dates are fetched; its open, high, low
            // and volume data are cleared but not returned.
            reqValueClose = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceCloseInterval", null, @"tkrFakeCell", @"V");
            reqDateClose = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceCloseInterval", null, @"tkrFakeCell", @"D");

            reqPriceOpenValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceOpenInterval", null, @"tkrFakeCell", @"V");
            reqPriceHighValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceHighInterval", null, @"tkrFakeCell", @"V");
            reqPriceLowValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceLowInterval", null, @"tkrFakeCell", @"V");
            reqVolumeValue = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"VolumeInterval", null, @"tkrFakeCell", @"V");

            reqValueCloseSP500 = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceCloseInterval", null, @"cmpFakeCell", @"V");
            reqDateValueCloseSP500 = requestIntervalChangeManager.GetResponseByKey(keyFirstPart + @"IntervalChange", @"PriceCloseInterval", null, @"cmpFakeCell", @"D");

            try
            {
                // Zero values in the fetched rows are then rewritten as "N/A" in place.
                ClearIntervalData(reqValueClose);
                ClearIntervalData(reqValueCloseSP500);
                ClearIntervalData(reqPriceOpenValue);
                ClearIntervalData(reqPriceHighValue);
                ClearIntervalData(reqPriceLowValue);
                ClearIntervalData(reqVolumeValue);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }

            DateTime dt2 = System.DateTime.Now;

            TimeSpan iDiff = dt2 - dt1;
        }

        /// <summary>
        /// Walks the rows from last to first; text that CommonFunctions.ValidateValue rejects is
        /// left as it is. value must not be null, and each row needs a string "value" column.
        /// </summary>
        private void ClearIntervalData(DataRow[] value)
        {
            int i = 0;
            if (value.Length > 0)
            {
                i = value.Length - 1;
                // вместо нуля - ставим N/A.
                while (i >= 0)
                {
                    if (commonFunct.ValidateValue((string)value[i][@"value"]))
                    {
                        if (Convert.ToDouble(value[i][@"value"]) == 0)
                        {
                            value[i][@"value"] = @"N/A";
                        }
                    }
                    i--;
                }
            }
        }

        /// <summary>
        /// Parses comma-separated text with quoted fields and trimmed whitespace and returns the
        /// fields of its last line. Example: a,"b, c", d gives "a", "b, c" and "d". Returns null
        /// for empty text and on any parse error.
        /// </summary>
        protected string[] GetCommaDelimiterFields(string NFMData)
        {
            string[] fields = null;
            try
            {
                // TextFieldParser reads the text back through a StreamReader over this memory
                // stream, so the writer is flushed and the stream rewound first.
                var stream = new MemoryStream();
                var sWriter = new StreamWriter(stream);
                sWriter.Write(NFMData);
                sWriter.Flush();
                sWriter.BaseStream.Seek(0, SeekOrigin.Begin);
                TextReader tReader = new System.IO.StreamReader(sWriter.BaseStream);
                using (var reader = new Microsoft.VisualBasic.FileIO.TextFieldParser(tReader))
                {
                    // Define how the fields are separated
                    reader.TrimWhiteSpace = true;
                    reader.Delimiters = new[] { "," };
                    reader.HasFieldsEnclosedInQuotes = true;
                    while (!reader.EndOfData)
                    {
                        fields = reader.ReadFields();
                    }
                }
                return fields;
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Caption for the selected comparison type code; any code not listed shows "Indices:".
        /// </summary>
        protected void SetLabelType(Label labelType, string selectedType)
        {
            switch (selectedType)
            {
                case "GSECT":
                    labelType.Text = "G Sector:";
                    break;
                case "SECT":
                    labelType.Text = "Sector:";
                    break;
                case "MIND":
                    labelType.Text = "Industry:";
                    break;
                case "XIND":
                    labelType.Text = "SubIndustry:";
                    break;
                case "ETFTKR":
                    labelType.Text = "ETF Ticker:";
                    break;
                case "MFTKR":
                    labelType.Text = "MF Ticker:";
                    break;
                case "TKR":
                    labelType.Text = "Ticker:";
                    break;
                case "Economic":
                    labelType.Text = "Economic:";
                    break;
                case "Composite":
                    labelType.Text = "Composite:";
                    break;
                default:
                    labelType.Text = "Indices:";
                    break;
            }
        }

        protected void SetMainCompareNameAndCode(TextBox industryName, string selectedName)
        {

            industryName.Text = selectedName;

        }

    }
}
