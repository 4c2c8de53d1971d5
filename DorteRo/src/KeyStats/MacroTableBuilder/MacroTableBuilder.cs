/*
 * Declares the state and lifecycle of a WinForms holder control that combines a FarPoint
 * spreadsheet, a TeeChart chart with a line and a bar series, chart context menus and two public
 * filter tables. The constructor builds the designer controls, records the spreadsheet's normal
 * cursor, and loads an embedded XSD into dataSetFRED_TS so that data set has its table structure
 * before any data reaches it. Dispose releases the designer component container and then the base
 * control. Sorting, paging, date-range and selection state sit in fields with the starting values
 * shown here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo.PriceActions;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.MacroTableBuilder {
    public partial class MacroTableBuilder : BaseHolderControl {
        private IContainer components;

        private int indexOfLastSelected;
        private KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private Panel imagePanel;
        private Cursor defaultCursor;

        private DataSet dataSet;
        private DataTable dataSort;
        private DataColumn dataColumn1;
        private DataColumn dataColumn2;
        private DataColumn dataColumn3;
        private ToolTip toolTip1;
        private bool floatChartIsDisplayed = false;
        private bool dragingPanel = false;
        public DataTable TableFilters;

        private DataColumn dataColumnNameOfFilter;
        private DataColumn dataColumnFileOfMembers;
        private DataColumn dataColumnCode;

        public DataTable TableFiltersEx;

        private DataColumn dataColumnNameOfFilterEx;
        private DataColumn dataColumnFileOfMembersEx;
        private DataColumn dataColumnCodeEx;

        private Dictionary<string, List<string>> futureActivity;
        private OpenFileDialog openFileDialogTL;
        private List<string> listDatesOfFutureActivity;
        private SheetView fpSpread_MacroTable_Sheet1;
        private FpSpread fpSpread_MacroTable;
        private Panel panelTitlePad;
        private Label labelFilter;
        private Panel panelFiltersPad;
        public ComboBox comboBoxAggFilter;
        private Panel rightPanel;
        private Panel panelFloatChart;
        private TChart topChart;
        private Button buttonClose;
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
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripMenuItem exportDataToExelToolStripMenuItem;

        private Line line1;
        private Bar bar1;
        private System.Windows.Forms.RichTextBox richTextBoxDescription;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Tools.MarksTip marksTip1;
        private bool printAll;
        private PrintInfo pi;
        private bool restore = false;

        private string economicsData;
        private string selectedCategory;
        private int selectedCategoryIndex;
        private string[] selectedEconomics = null;
        private bool byClick = false;

        /// <summary>
        /// Field initializers run before the constructor body, so this wrapper exists before any
        /// code of the control can use it.
        /// </summary>
        private PriceActions.OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual;

        /// <summary>
        /// Each of these three initializers reads the clock separately, so the values can differ by
        /// a few ticks and all keep the time of day.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;

        private Dictionary<int, int> fiscalYearsEnd = new Dictionary<int, int>();

        private Point cursorPositionEnd = new Point(0, 0);
        private bool itIsBNRISurprise = true;
        private Point dragPositionStart = new Point(0, 0);
        private Point cursorPositionStart = new Point(0, 0);

        private CommonFunctions.ViewMode viewMode = CommonFunctions.ViewMode.vmConsolidated;
        /// <summary>
        /// Created empty under the name FRED_TS; the constructor gives it tables and columns from
        /// the embedded schema.
        /// </summary>
        private DataSet dataSetFRED_TS = new DataSet("FRED_TS");

        private int pageNumber = 1;
        private int countOfPages = 1;
        private Rectangle placeBody = Rectangle.Empty;
        private XmlDocument docInformation = new XmlDocument();
        private XmlDocument docStructure = new XmlDocument();
        private Dictionary<string, XmlNode> selectedEconomicsInfo = new Dictionary<string, XmlNode>();
        private Dictionary<string, Dictionary<string, System.Data.DataRow[]>> dataDic = new Dictionary<string, Dictionary<string, System.Data.DataRow[]>>();
        private Dictionary<string, Line> economicsCollection = new Dictionary<string, Line>();
        /// <summary>
        /// Today is midnight with no time part, unlike the date fields above; MinValue leaves the
        /// lower bound as wide as DateTime allows.
        /// </summary>
        private DateTime maxEnabledDate = DateTime.Today;
        private DateTime minEnabledDate = DateTime.MinValue;

        /// <summary>
        /// Each arrow carries a leading space so it can be appended directly to existing text.
        /// </summary>
        private string up = " ▲";
        private string down = " ▼";

        /// <summary>
        /// Sorting starts on column index 13; prevSortByColumn starts at -1, which no zero-based
        /// column index can equal.
        /// </summary>
        private int sortByColumn = 13;
        private int prevSortByColumn = -1;

        /// <summary>
        /// The spaces on both sides let this value be joined between other text without adding
        /// separators.
        /// </summary>
        private string direction = " DESC ";

        /// <summary>
        /// Runs InitializeComponent first because the next line reads fpSpread_MacroTable, which
        /// nothing in this class assigns before that call.
        /// </summary>
        public MacroTableBuilder() {
            InitializeComponent();
            // Keeps the cursor the spreadsheet reports as normal right after setup, so it stays
            // available if the spreadsheet's cursor is changed later.
            defaultCursor = fpSpread_MacroTable.GetCursor(CursorType.Normal);
            Assembly assembly = Assembly.GetExecutingAssembly();
            // The name must match the embedded resource exactly, namespace prefix included;
            // GetManifestResourceStream returns null when no such resource exists.
            Stream schemaStream = assembly.GetManifestResourceStream("DorteRo.PriceActions.OverlayDataDescription.xsd");
            // Only the schema is read, so the data set gains tables, columns and constraints but
            // no rows.
            dataSetFRED_TS.ReadXmlSchema(schemaStream);
        }

        protected override void Dispose(bool disposing) {
            // disposing is true for an explicit Dispose call and false from a finalizer;
            // components is checked for null because it may never have been created.
            if(disposing && (components != null)) {
                components.Dispose();
            }

            // Called in both cases so the base control releases its own resources.
            base.Dispose(disposing);
        }
    }
}
