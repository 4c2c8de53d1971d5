/*
 * A WinForms holder control that charts Treasury yields on two TeeChart charts, a top and a bottom
 * one, placed in the two halves of a split container. The constructor picks the base date for the
 * monthly frequency, sets the bottom chart's time step and the panel colours, and places the
 * splitter and toolbar. It then routes every history-range menu item to one shared handler, seeds
 * the maturity label points and applies the theme. FillColorsList builds a map from series names
 * to colours, read from a per-user XML palette or from built-in defaults. A resize handler
 * re-applies a logarithmic scale to the bottom chart.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Xml;
using System.IO;
using System.Data;
using Steema.TeeChart.Tools;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.PriceActions;
using DorteRo.commonManagement;

namespace DorteRo.IndustryAnalysis.TreasuryYieldCurve {
    public partial class TreasuryYieldCurve : BaseHolderControl {

        private Panel topPanel;
		private TChart bottomChart;
        private Line line1;
        private Line line2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private KeyStatsCommonRequest requestManager;
        private Panel bottomPanel;
        private Line line3;

        private Rectangle rectSpreadsDefault = System.Drawing.Rectangle.Empty;
        string keyFirstPart;

        private SplitContainer splitContainer1;
        private Line line4;
        private Line line5;
        private Panel BaseHolderControl_Fill_Panel;
        private UltraToolbarsManager ToolbarsManager;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ImageList imageListTools;
                
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private CursorTool cursorTool1;

        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        private ToolStripMenuItem historyToolStripMenuItem;
        private ToolStripMenuItem defaultToolStripMenuItem;
        private ToolStripMenuItem year1ToolStripMenuItem;
        private ToolStripMenuItem years2ToolStripMenuItem;
       
        private ToolStripMenuItem years3ToolStripMenuItem;
        private ToolStripMenuItem years5ToolStripMenuItem;
        private ToolStripMenuItem years10ToolStripMenuItem;
        private ToolStripMenuItem years15ToolStripMenuItem;
        private ToolStripMenuItem customToolStripMenuItem;
        private Line line6;
        private ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Starts at monthly; the constructor's switch reads this value to pick baseDate, so
        /// changing the default here changes the starting history range.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.monthly;
        /// <summary>
        /// All three dates start at the construction time; the constructor replaces baseDate before
        /// any handler runs.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;
        private ToolStripMenuItem moreToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private bool dataIsDisplayed = true;

        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private Splitter splitterStatistic;
        private SeriesStatistics seriesStatistics;
        private ToolStripMenuItem years20ToolStripMenuItem;
        private ToolStripMenuItem years25ToolStripMenuItem;
        private ToolStripMenuItem years30ToolStripMenuItem;
        private ToolStripMenuItem maxToolStripMenuItem;
        private TChart topChart;
        private Line line7;
        private bool setCursorOnResent = true;
        private Line line8;
        private Line line9;
        private Line line10;
        private Line line11;
        private Line line12;
        private DataSet dataSetCurve;
        private DataTable dataTable3Month;
        private DataTable dataTable1Year;
        private DataTable dataTable5Year;
        private DataTable dataTable10Year;
        private DataTable dataTable30Year;
        private DataColumn dataColumn1;
        private DataColumn dataColumn3MOYIELDDATE;
        private DataColumn dataColumn1YRYIELD;
        private DataColumn dataColumn1YRYIELDDATE;
        private DataColumn dataColumn5YRYIELD;
        private DataColumn dataColumn5YRYIELDDATE;
        private DataColumn dataColumn10YRYIELD;
        private DataColumn dataColumn10YRYIELDDATE;
        private DataColumn dataColumn30YRYIELD;
        private DataColumn dataColumn30YRYIELDDATE;
        private Points points1;
        private Line line13;

        /// <summary>
        /// Keys are "Line8" through "Line13"; FillColorsList rebuilds the dictionary from scratch
        /// on every call.
        /// </summary>
        Dictionary<string, Color> collorsList;

        private bool MO = false;
        private bool YR1 = false;
        private bool YR5 = false;
        private bool YR10 = false;
        private bool YR30 = false;

        private bool mouseIsDown;
        private CursorChangeEventArgs lastEvent;
        private Point locationOfMouseInChart;
        private MouseEventArgs efromMove;

        /// <summary>
        /// Each snapshot array has five slots, the same count as the maturity points added to
        /// points1 in the constructor.
        /// </summary>
        private double[] current = new double[5];
        private double[] weekAgo = new double[5];
        private double[] month1Ago = new double[5];
        private double[] month3Ago = new double[5];
        private double[] month6Ago = new double[5];
        private double[] month12Ago = new double[5];
        private double[] month24Ago = new double[5];
        #region  Constructors
        private bool leftAxesIsPercent = true;

        public TreasuryYieldCurve() {            
            InitializeComponent();
            // Both branches assign the same value, so every frequency currently starts from the
            // standard monthly base date.
            switch (frequency) {
                case KeyStatsCommonRequest.Frequency.monthly:
                    baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
                default:
                    baseDate = ConstantsHolder.standardMonthlyBaseDate;
                    break;
            }
            // Must run after baseDate and frequency are set, because it takes the frequency to set
            // the bottom chart's time increment.
            CommonFunctions.SetTimeIncrement(bottomChart, frequency);
            this.topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            this.bottomPanel.BackColor = Properties.Settings.Default.GeneralBackColor;
            // Gives the top panel 55% of the current height, truncated by the cast; for example, a
            // height of 401 gives 220.55, which becomes 220.
            this.splitContainer1.SplitterDistance = (int)(this.splitContainer1.Height * 0.55);
            // Both panels may shrink to 10 pixels, so dragging the splitter can never hide either
            // chart completely.
            splitContainer1.Panel1MinSize = 10;
            splitContainer1.Panel2MinSize = 10;
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();
           
            // Every history item shares one handler, so that handler must tell the ranges apart by
            // its sender; a new range item needs only the same subscription.
            year1ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // The 20, 25 and 30 year items are shown or hidden from user settings, but their Click
            // handlers are attached either way.
            years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;
            years20ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            customToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // A resize of the bottom chart runs the handler named for the top chart; that handler
            // acts only on bottomChart.
            bottomChart.SizeChanged += new System.EventHandler(this.topChart_SizeChanged);            

            topChart.Click += new System.EventHandler(this.topChart_Click);

            // Clearing first keeps the label series at exactly five points if this code runs
            // again. All five share y = .05, so they sit on one horizontal row, and their x values
            // of 3, 100, 200, 400 and 900 set where each maturity label appears.
            points1.Clear();
            points1.Add(3, .05, "3 Month");
            points1.Add(100, .05, "1 Year");
            points1.Add(200, .05, "5 Year");
            points1.Add(400, .05, "10 Year");
            points1.Add(900, .05, " 30 Year");
            // Runs after the label points exist, so the theme applies to a series that already
            // holds its data.
            SetThemesAndColorPalette();

            setCursorOnResent = true;                      
        }

        /// <summary>
        /// Requires whoI and the common palette to be set already, because both decide whether the
        /// light or dark colours are used.
        /// </summary>
        private void FillColorsList() {

            collorsList = new Dictionary<string, Color>();
            // The palette file is looked up in the user command directory; if it is absent, the
            // hard-coded colours in the else branch are used.
            string pathToFileXml = ConstantsHolder.userCommandDir + "\\InteractiveChartLinePlotColor.xml";
            if (File.Exists(pathToFileXml)) {
                string xmlFileContent = File.ReadAllText(pathToFileXml);
                XmlDocument collorsPalete = new XmlDocument();
                collorsPalete.LoadXml(xmlFileContent);
                XmlNode node = null;
                XmlNodeList listOfColors = null;
                // A report always gets the light palette, whatever the screen palette is;
                // otherwise only the "lightDefault" palette name selects light.
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                    listOfColors = collorsPalete.SelectNodes("root/lightPallete/color");
                } else {
                    listOfColors = collorsPalete.SelectNodes("root/darkPallete/color");
                }

                // Maps an index in the chosen color node list to a series key. The indices differ
                // per palette; for example, Line9 takes node 5 in light mode but node 1 in dark
                // mode.
                Dictionary<int, string> numbColor = new Dictionary<int, string>();
                numbColor.Add(0, "Line8");
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                    numbColor.Add(5, "Line9");
                    numbColor.Add(2, "Line10");
                    numbColor.Add(12, "Line11");
                    numbColor.Add(13, "Line12");
                    numbColor.Add(15, "Line13");
                } else {
                    numbColor.Add(1, "Line9");
                    numbColor.Add(2, "Line10");
                    numbColor.Add(7, "Line11");
                    numbColor.Add(8, "Line12");
                    numbColor.Add(10, "Line13");
                }

                // Each chosen node's text must be "r,g,b". For example, "255,165,74" splits into
                // three parts and gives Color.FromArgb(255, 165, 74). The light list therefore
                // needs at least 16 nodes (index 15) and the dark list at least 11 (index 10).
                // Non-numeric parts make Convert.ToInt32 throw, and values outside 0–255 make
                // FromArgb throw.
                foreach (var color in numbColor) {
                    node = listOfColors[color.Key];
                    string[] color3_c = node.InnerText.Split(',');
                    int red = Convert.ToInt32(color3_c[0]);
                    int green = Convert.ToInt32(color3_c[1]);
                    int blue = Convert.ToInt32(color3_c[2]);
                    Color recoveredColor = Color.FromArgb(red, green, blue);
                    collorsList.Add(color.Value, recoveredColor);
                }
            } else {
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                    collorsList.Add("Line8", Color.FromArgb(255, 165, 74));
                } else {
                    collorsList.Add("Line8", Color.FromArgb(206, 206, 0));
                }
                collorsList.Add("Line9", Color.Yellow);
                collorsList.Add("Line10", Color.Firebrick);
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                    collorsList.Add("Line11", Color.DarkViolet);
                } else {
                    collorsList.Add("Line11", Color.Thistle);
                }
                collorsList.Add("Line12", Color.Fuchsia);
                collorsList.Add("Line13", Color.Gold);
            }
        }

        /// <summary>
        /// Acts only when the scale is natural-log. It switches the bottom chart to linear and
        /// straight back to log, forcing the log axis to be recomputed for the new size; linear
        /// scales are left untouched.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e) {
            if (GetScale() == TypeOfScale.isLogarithmicE)
                {
                    SetScale(bottomChart, TypeOfScale.isLinear, true, true, false, false, 1);
                    SetScale(bottomChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                }
            }

        #endregion
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer; the base class is disposed in both cases.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
	}
}
