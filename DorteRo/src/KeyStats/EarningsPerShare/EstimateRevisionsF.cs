/*
 * Charts how consensus estimates for one financial metric were revised, as percentage-change bars
 * over 13 monthly or weekly slots. InitState reads the metric key from the holder's action and the
 * period view (F1, F2, Q1, Q2) from the action passed in, then sets the fetch frequency. It then
 * rebuilds the request manager through InitRequests, whose request text comes from
 * FormatLocalRawTSRequest, which also lays out the metric buttons. Display and RefreshByContext
 * lead to DoDisplay, which sets colours, sends two server requests under the joined
 * view-and-metric key and, when both succeed, fills the chart through FillDataByKeys and
 * correctTopView. correctTopView leaves the latest and baseline figures in fields that InitTitles
 * turns into the header lines, and the Excel export later reads the bars and the first header
 * line. InitState must run before a display so the keys, view and frequency agree; the metric
 * buttons and toolbar keys switch the view or action and then redraw.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Runtime.InteropServices;
using System.Collections;
using System.IO;
using System.Resources;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Functions;

using DorteRo.BaseControls;


namespace DorteRo.KeyStats.EarningsPerShare
{
    /// <summary>
    /// Chart panel showing how consensus estimates for one metric changed over the 13 most recent
    /// months or weeks. Each bar is the percentage change from the oldest nonzero estimate in the
    /// window, and its mark shows the estimate itself.
    /// </summary>
    public class EstimateRevisionsF : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Container that the designer gives the context menu, image list and toolbar manager to;
        /// Dispose releases it and everything registered with it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Replaced as a whole by InitRequests. DoDisplay sends its requests, and correctTopView
        /// and InitTitles read the responses from it, so it must be built before the first display.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private EPSCalculatorManager calcManager;
        /// <summary>
        /// Turns the overlay and ruler lists chosen in FormatLocalRawTSRequest into the raw request
        /// text that InitRequests hands to the request manager.
        /// </summary>
        private PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        /// <summary>
        /// Fetch frequency passed to the time-series request. It starts as daily, InitState sets
        /// monthly for F views and weekly for Q views, and correctTopView can turn weekly into
        /// monthly after looking at the data. The fill path in correctTopView is chosen from it.
        /// </summary>
        private KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
        /// <summary>
        /// Current period view. It picks the response key, the header prefix and whether the metric
        /// buttons show, and it is the value CreateDescriptionOfCurrentViewState saves.
        /// </summary>
        private stateOfView viewOfState;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private System.DateTime baseDate = System.DateTime.Now;
        /// <summary>
        /// Metric key taken from the holder's action, such as "EPS" or "Revenue". It is appended to
        /// the view key in every request and response key, and it chooses the title, units,
        /// rounding, number format and overlay code.
        /// </summary>
        private string mainInitStateKey = String.Empty;
        /// <summary>
        /// Metric name shown in the first header line; InitState sets it only for the seven known
        /// metric keys and leaves it as it was for any other key.
        /// </summary>
        private string mainTitle = String.Empty;
        /// <summary>
        /// The weekly spacing test in correctTopView declares locals named minDate and maxDate,
        /// which hide this field and the next one inside that method.
        /// </summary>
        private System.DateTime minDate = System.DateTime.Now;
        private System.DateTime maxDate = System.DateTime.Now;
        private System.Windows.Forms.ImageList imageListTools;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
        private ContextMenuStrip contextMenuStripChart;
        private ToolStripMenuItem frequencyToolStripMenuItem;
        private ToolStripMenuItem monthlyToolStripMenuItem;
        private const string consensusName = "Consensus";

        /// <summary>
        /// Results of the last fill, read by InitTitles for the subtitle: the latest date and
        /// estimate, the baseline date and estimate, their change as a ratio (a percent once
        /// InitTitles has run), and the number of bar slots used.
        /// </summary>
        private DateTime currentDate = DateTime.MinValue;
        private double currentEST = 0;
        private DateTime startDate = DateTime.MinValue;
        private double startEST = 0;
        private double change = 0;
        private int countOfBars = 0;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem headerToolStripMenuItem;
        private ToolStripMenuItem legendToolStripMenuItem;
        private ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private Panel topPanel;
        private TChart topChart;
        private Points points1;
        private Bar bar1;
        private Panel panelButtons;
        private Button buttonCashFlowPerShare;
        private Button buttonPreTaxIncome;
        private Button buttonEBITDAMargin;
        private Button buttonEBITDA;
        private Button buttonEBIT;
        private Button buttonRevenue;
        private Button buttonEPS;
        private Line line1;

        /// <summary>
        /// The designer controls are built first, because everything after InitializeComponent
        /// touches topChart, topPanel or ToolbarsManager, which are still null before it.
        /// </summary>
        public EstimateRevisionsF()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency oldFrequency = frequency;
            // frequency still holds its daily starting value here, so the default branch runs;
            // both branches set the monthly base date.
            switch (frequency)
            {
                case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly: baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate; break;
                default: baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate; break;
            }


            calcManager = new EPSCalculatorManager();

            // Panning is switched off from code as well as in the designer, so a drag cannot shift
            // the axis away from the slots correctTopView lays out.
            topChart.Panning.Allow = ScrollModes.None;

            // Starts in the F1 view, the same view RestoreCurrentViewStateFromDescription falls
            // back to when no valid viewId is given.
            viewOfState = stateOfView.viewF1;

            // This colour lasts only until SetThemesAndColorPalette at the end of the constructor
            // sets topPanel.BackColor again from the palette.
            topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;

            // Toolbar placement reads whoI and the user setting as they stand during construction.
            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();

            // The size handler toggles staggered bottom labels at the 730-pixel width threshold
            // whenever the chart is resized.
            topChart.SizeChanged += new EventHandler(this.topChart_SizeChanged);
            topChart.Click += new System.EventHandler(this.topChart_Click);
            // The palette is applied last, after the controls exist and the toolbar has been
            // placed.
            SetThemesAndColorPalette();
        }

        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            // At 730 pixels or narrower, the 13 date labels are staggered so neighbouring labels
            // do not overlap.
            topChart.Axes.Bottom.Labels.Alternate = topChart.Width <= 730;
        }
        private void SetToolbarOnPlace()
        {
            // Reports always dock the action toolbar on top. Elsewhere the user setting decides,
            // and any value except onTop docks it on the right.
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars["toolBarActions"].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            }
            else
            {
                switch ((BaseHolderControl.ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case ActionbuttonsOnPage.onTop: ToolbarsManager.Toolbars["toolBarActions"].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top; break;
                    case ActionbuttonsOnPage.onRight: ToolbarsManager.Toolbars["toolBarActions"].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right; break;
                    default: ToolbarsManager.Toolbars["toolBarActions"].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right; break;
                }
            }
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Only an explicit Dispose call releases the designer container and the components
            // created with it; the base class then disposes the control itself.
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        enum direction
        {
            dirLeft = 0,
            dirRight = 1,
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EstimateRevisionsF));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("toolBarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("F1");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("F2");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool History = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
            Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
            Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
            Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool47 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Q1");
            Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool48 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Q2");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.headerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bottomLegend90ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.imageListTools = new System.Windows.Forms.ImageList(this.components);
            this.topPanel = new System.Windows.Forms.Panel();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonCashFlowPerShare = new System.Windows.Forms.Button();
            this.buttonPreTaxIncome = new System.Windows.Forms.Button();
            this.buttonEBITDAMargin = new System.Windows.Forms.Button();
            this.buttonEBITDA = new System.Windows.Forms.Button();
            this.buttonEBIT = new System.Windows.Forms.Button();
            this.buttonRevenue = new System.Windows.Forms.Button();
            this.buttonEPS = new System.Windows.Forms.Button();
            this.topChart = new Steema.TeeChart.TChart();
            this.bar1 = new Steema.TeeChart.Styles.Bar();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this._BaseHolderControl_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._BaseHolderControl_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._BaseHolderControl_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.DropShadowEnabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(153, 48);
            this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.viewToolStripMenuItem.Text = "View";
            this.viewToolStripMenuItem.Visible = false;
            // 
            // headerToolStripMenuItem
            // 
            this.headerToolStripMenuItem.Checked = true;
            this.headerToolStripMenuItem.CheckOnClick = true;
            this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
            this.headerToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.headerToolStripMenuItem.Text = "Header";
            this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Checked = true;
            this.legendToolStripMenuItem.CheckOnClick = true;
            this.legendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.legendToolStripMenuItem.Text = "Legend";
            this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
            // 
            // bottomLegend90ToolStripMenuItem
            // 
            this.bottomLegend90ToolStripMenuItem.CheckOnClick = true;
            this.bottomLegend90ToolStripMenuItem.Name = "bottomLegend90ToolStripMenuItem";
            this.bottomLegend90ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.bottomLegend90ToolStripMenuItem.Text = "Angle of Bottom Legend 90";
            this.bottomLegend90ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.bottomLegend90ToolStripMenuItem_CheckedChanged);
            // 
            // frequencyToolStripMenuItem
            // 
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            // 
            // monthlyToolStripMenuItem
            // 
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(1, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(2, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(3, "History1.bmp");
            // 
            // topPanel
            // 
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topPanel.Controls.Add(this.panelButtons);
            this.topPanel.Controls.Add(this.topChart);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.topPanel.Location = new System.Drawing.Point(0, 24);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1240, 403);
            this.topPanel.TabIndex = 25;
            // 
            // panelButtons
            // 
            this.panelButtons.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelButtons.Controls.Add(this.buttonCashFlowPerShare);
            this.panelButtons.Controls.Add(this.buttonPreTaxIncome);
            this.panelButtons.Controls.Add(this.buttonEBITDAMargin);
            this.panelButtons.Controls.Add(this.buttonEBITDA);
            this.panelButtons.Controls.Add(this.buttonEBIT);
            this.panelButtons.Controls.Add(this.buttonRevenue);
            this.panelButtons.Controls.Add(this.buttonEPS);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtons.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelButtons.Location = new System.Drawing.Point(0, 0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1240, 21);
            this.panelButtons.TabIndex = 28;
            // 
            // buttonCashFlowPerShare
            // 
            this.buttonCashFlowPerShare.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonCashFlowPerShare.FlatAppearance.BorderSize = 0;
            this.buttonCashFlowPerShare.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonCashFlowPerShare.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonCashFlowPerShare.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonCashFlowPerShare.Location = new System.Drawing.Point(780, 0);
            this.buttonCashFlowPerShare.Name = "buttonCashFlowPerShare";
            this.buttonCashFlowPerShare.Size = new System.Drawing.Size(130, 21);
            this.buttonCashFlowPerShare.TabIndex = 8;
            this.buttonCashFlowPerShare.Text = "Cash Flow PS";
            this.buttonCashFlowPerShare.UseVisualStyleBackColor = true;
            this.buttonCashFlowPerShare.Click += new System.EventHandler(this.buttonCashFlowPerShare_Click);
            // 
            // buttonPreTaxIncome
            // 
            this.buttonPreTaxIncome.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonPreTaxIncome.FlatAppearance.BorderSize = 0;
            this.buttonPreTaxIncome.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonPreTaxIncome.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonPreTaxIncome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonPreTaxIncome.Location = new System.Drawing.Point(650, 0);
            this.buttonPreTaxIncome.Name = "buttonPreTaxIncome";
            this.buttonPreTaxIncome.Size = new System.Drawing.Size(130, 21);
            this.buttonPreTaxIncome.TabIndex = 7;
            this.buttonPreTaxIncome.Text = "Pre Tax Income";
            this.buttonPreTaxIncome.UseVisualStyleBackColor = true;
            this.buttonPreTaxIncome.Click += new System.EventHandler(this.buttonPreTaxIncome_Click);
            // 
            // buttonEBITDAMargin
            // 
            this.buttonEBITDAMargin.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEBITDAMargin.FlatAppearance.BorderSize = 0;
            this.buttonEBITDAMargin.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBITDAMargin.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBITDAMargin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEBITDAMargin.Location = new System.Drawing.Point(520, 0);
            this.buttonEBITDAMargin.Name = "buttonEBITDAMargin";
            this.buttonEBITDAMargin.Size = new System.Drawing.Size(130, 21);
            this.buttonEBITDAMargin.TabIndex = 6;
            this.buttonEBITDAMargin.Text = "EBITDA Margin";
            this.buttonEBITDAMargin.UseVisualStyleBackColor = true;
            this.buttonEBITDAMargin.Click += new System.EventHandler(this.buttonEBITDAMargin_Click);
            // 
            // buttonEBITDA
            // 
            this.buttonEBITDA.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEBITDA.FlatAppearance.BorderSize = 0;
            this.buttonEBITDA.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBITDA.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBITDA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEBITDA.Location = new System.Drawing.Point(390, 0);
            this.buttonEBITDA.Name = "buttonEBITDA";
            this.buttonEBITDA.Size = new System.Drawing.Size(130, 21);
            this.buttonEBITDA.TabIndex = 3;
            this.buttonEBITDA.Text = "EBITDA";
            this.buttonEBITDA.UseVisualStyleBackColor = true;
            this.buttonEBITDA.Click += new System.EventHandler(this.buttonEBITDA_Click);
            // 
            // buttonEBIT
            // 
            this.buttonEBIT.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEBIT.FlatAppearance.BorderSize = 0;
            this.buttonEBIT.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBIT.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEBIT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEBIT.Location = new System.Drawing.Point(260, 0);
            this.buttonEBIT.Name = "buttonEBIT";
            this.buttonEBIT.Size = new System.Drawing.Size(130, 21);
            this.buttonEBIT.TabIndex = 2;
            this.buttonEBIT.Text = "EBIT";
            this.buttonEBIT.UseVisualStyleBackColor = true;
            this.buttonEBIT.Click += new System.EventHandler(this.buttonEBIT_Click);
            // 
            // buttonRevenue
            // 
            this.buttonRevenue.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonRevenue.FlatAppearance.BorderSize = 0;
            this.buttonRevenue.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonRevenue.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonRevenue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonRevenue.Location = new System.Drawing.Point(130, 0);
            this.buttonRevenue.Name = "buttonRevenue";
            this.buttonRevenue.Size = new System.Drawing.Size(130, 21);
            this.buttonRevenue.TabIndex = 1;
            this.buttonRevenue.Text = "Revenue";
            this.buttonRevenue.UseVisualStyleBackColor = true;
            this.buttonRevenue.Click += new System.EventHandler(this.buttonRevenue_Click);
            // 
            // buttonEPS
            // 
            this.buttonEPS.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonEPS.FlatAppearance.BorderSize = 0;
            this.buttonEPS.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEPS.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(185)))), ((int)(((byte)(211)))), ((int)(((byte)(217)))));
            this.buttonEPS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonEPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonEPS.Location = new System.Drawing.Point(0, 0);
            this.buttonEPS.Name = "buttonEPS";
            this.buttonEPS.Size = new System.Drawing.Size(130, 21);
            this.buttonEPS.TabIndex = 0;
            this.buttonEPS.Text = "EPS";
            this.buttonEPS.UseVisualStyleBackColor = true;
            this.buttonEPS.Click += new System.EventHandler(this.buttonEPS_Click);
            // 
            // topChart
            // 
            this.topChart.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 1;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "M/yyyy";
            this.topChart.Axes.Bottom.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.Labels.Style = Steema.TeeChart.AxisLabelStyle.Value;
            this.topChart.Axes.Bottom.MaximumOffset = 59;
            this.topChart.Axes.Bottom.MinimumOffset = 3;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.topChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.topChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.topChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Grid.Visible = false;
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.Labels.ValueFormat = "#,##0.#0";
            this.topChart.Axes.Left.MaximumOffset = 20;
            this.topChart.Axes.Left.MinimumOffset = 30;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(64)))));
            this.topChart.Axes.Right.Grid.Visible = false;
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.Green;
            this.topChart.Axes.Right.Labels.Font.Name = "Arial";
            this.topChart.Axes.Right.Labels.ValueFormat = "#,##0.#0";
            this.topChart.Axes.Right.MaximumOffset = 20;
            this.topChart.Axes.Right.MinimumOffset = 30;
            this.topChart.Axes.Right.MinorTicks.Visible = false;
            this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Visible = false;
            this.topChart.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topChart.ContextMenuStrip = this.contextMenuStripChart;
            this.topChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Footer.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Header.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Font.Bold = true;
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 11;
            this.topChart.Header.Font.SizeFloat = 11F;
            this.topChart.Header.Lines = new string[] {
        "",
        ""};
            this.topChart.Header.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Font.Name = "Arial";
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 10;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Title.Font.Name = "Arial";
            this.topChart.Legend.TopLeftPos = -40;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = 3;
            this.topChart.Location = new System.Drawing.Point(0, 21);
            this.topChart.Name = "topChart";
            this.topChart.Page.AutoScale = true;
            this.topChart.Page.MaxPointsPerPage = 13;
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.LightSteelBlue;
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 5;
            this.topChart.Panel.MarginTop = 0;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.bar1);
            this.topChart.Series.Add(this.points1);
            this.topChart.Series.Add(this.line1);
            this.topChart.Size = new System.Drawing.Size(1237, 364);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Font.Bold = true;
            this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.SubHeader.Font.Name = "Arial";
            this.topChart.TabIndex = 10;
            this.topChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Visible = false;
            this.topChart.Zoom.Allow = false;
            // 
            // bar1
            // 
            this.bar1.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
            this.bar1.BarWidthPercent = 50;
            this.bar1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.bar1.Brush.Gradient.Visible = true;
            this.bar1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.bar1.ColorEach = false;
            this.bar1.Marks.Arrow.Visible = false;
            this.bar1.Marks.ArrowLength = 13;
            this.bar1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Font.Name = "Arial";
            this.bar1.Marks.Font.Size = 9;
            this.bar1.Marks.Font.SizeFloat = 9F;
            this.bar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar1.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            this.bar1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(153)))), ((int)(((byte)(77)))));
            this.bar1.ShowInLegend = false;
            this.bar1.Title = "bar1";
            this.bar1.UseOrigin = false;
            this.bar1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.bar1.XValues.DataMember = "X";
            this.bar1.XValues.DateTime = true;
            this.bar1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar1.YValues.DataMember = "Bar";
            // 
            // points1
            // 
            this.points1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.points1.ColorEach = false;
            this.points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.points1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Bevel.StringColorTwo = "FF808080";
            this.points1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.points1.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.points1.Pointer.Dark3D = false;
            this.points1.Pointer.Draw3D = false;
            this.points1.Pointer.HorizSize = 1;
            this.points1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.points1.Pointer.Pen.Visible = false;
            this.points1.Pointer.Pen.Width = 0;
            this.points1.Pointer.VertSize = 1;
            this.points1.ShowInLegend = false;
            this.points1.Title = "points1";
            this.points1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.points1.XValues.DataMember = "X";
            this.points1.XValues.DateTime = true;
            this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points1.YValues.DataMember = "Y";
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.line1.ColorEach = false;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.HorizSize = 1;
            this.line1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line1.Pointer.VertSize = 1;
            this.line1.ShowInLegend = false;
            this.line1.Title = "line1";
            this.line1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Left
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 403);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            // 
            // ToolbarsManager
            // 
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ToolbarsManager.Appearance = appearance1;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.Enabled = false;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            appearance25.BackColor = System.Drawing.SystemColors.Control;
            appearance25.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance25.ForeColor = System.Drawing.Color.MidnightBlue;
            ultraToolbar1.Settings.ToolAppearance = appearance25;
            ultraToolbar1.Text = "toolBarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance27.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance27.Image = 1;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance27;
            buttonTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance30.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance30.Image = 2;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            appearance32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance32.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance32.Image = 0;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
            buttonTool5.SharedPropsInternal.Caption = "Local Explorer...";
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonTool5.SharedPropsInternal.ToolTipText = "Local Explorer...";
            buttonTool5.SharedPropsInternal.Visible = false;
            appearance34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance34.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance34.Image = 2;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance34;
            buttonTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance36.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance36.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance36.Image = 5;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance36;
            buttonTool7.SharedPropsInternal.Caption = "Frequency";
            appearance38.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance38.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance38.Image = 3;
            History.SharedPropsInternal.AppearancesSmall.Appearance = appearance38;
            History.SharedPropsInternal.Caption = "History";
            appearance40.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance40.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance40.Image = 7;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance40;
            buttonTool41.SharedPropsInternal.Caption = "Data";
            appearance45.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance45.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance45.Image = 8;
            buttonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance45;
            buttonTool42.SharedPropsInternal.Caption = "Scale";
            appearance47.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance47.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance47.Image = 9;
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance47;
            buttonTool43.SharedPropsInternal.Caption = "Zoom In";
            appearance49.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance49.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance49.Image = 10;
            buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance49;
            buttonTool44.SharedPropsInternal.Caption = "Zoom Out";
            appearance51.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance51.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance51.Image = 11;
            buttonTool45.SharedPropsInternal.AppearancesSmall.Appearance = appearance51;
            buttonTool45.SharedPropsInternal.Caption = "Zoom Default";
            appearance56.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance56.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance56.Image = 12;
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance56;
            buttonTool46.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            appearance58.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance58.Image = 3;
            buttonTool47.SharedPropsInternal.AppearancesSmall.Appearance = appearance58;
            buttonTool47.SharedPropsInternal.Caption = "ButtonTool1";
            appearance60.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance60.Image = 4;
            buttonTool48.SharedPropsInternal.AppearancesSmall.Appearance = appearance60;
            buttonTool48.SharedPropsInternal.Caption = "ButtonTool1";
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            History,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44,
            buttonTool45,
            buttonTool46,
            buttonTool47,
            buttonTool48});
            this.ToolbarsManager.Visible = false;
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1240, 24);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 403);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 427);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1267, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            // 
            // _BaseHolderControl_Toolbars_Dock_Area_Top
            // 
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1267, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            // 
            // EstimateRevisionsF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "EstimateRevisionsF";
            this.Size = new System.Drawing.Size(1267, 427);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The four period views. The view-state description maps them to "VIEWF1" through
        /// "VIEWQ2".
        /// </summary>
        enum stateOfView
        {
            viewF1 = 0,
            viewF2 = 1,
            viewQ1 = 2,
            viewQ2 = 3,
        }
        /// <summary>
        /// The palette is chosen from whoI at the time of the call; nothing here reacts to a later
        /// change of host, so the method must run again after such a change.
        /// </summary>
        public override void SetThemesAndColorPalette()
        {
            // The normal palette values are read first and replaced only when the panel is part of
            // a report.
            Color backColor = commonManagement.CommonFunctions.commonPalete.backColor;
            Color labelsColor = commonManagement.CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = commonManagement.CommonFunctions.commonPalete.spreadBodyForeColor;


            // Reports take the report palette for both the panel and the chart.
            if (whoI == whoIam.partOfReport)
            {
                backColor = commonManagement.CommonFunctions.commonReportPalete.backColor;
                labelsColor = commonManagement.CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = commonManagement.CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            topPanel.BackColor = backColor;
            SetPaletteToChart(topChart, whoI == whoIam.partOfReport ? commonManagement.CommonFunctions.commonReportPalete : commonManagement.CommonFunctions.commonPalete, false);
        }
        public override string CreateDescriptionOfCurrentViewState()
        {
            // The view ids written here are the ones RestoreCurrentViewStateFromDescription reads
            // back.
            StringBuilder sb = new StringBuilder();
            // The output is one OutRequest element, for example
            // <OutRequest><viewId>VIEWQ1</viewId><headerVisibleTop>True</headerVisibleTop><legendVisibleTop>False</legendVisibleTop></OutRequest>.
            sb.Append("<OutRequest>");
            // VIEWF1 is the starting value, and each of the four tests below overwrites it only
            // for its own member, so at most one of them applies.
            string _viewId = "VIEWF1";
            if (viewOfState == stateOfView.viewF1)
            {
                _viewId = "VIEWF1";
            }
            if (viewOfState == stateOfView.viewF2)
            {
                _viewId = "VIEWF2";
            }
            if (viewOfState == stateOfView.viewQ1)
            {
                _viewId = "VIEWQ1";
            }
            if (viewOfState == stateOfView.viewQ2)
            {
                _viewId = "VIEWQ2";
            }
            sb.AppendFormat("<viewId>{0}</viewId>", _viewId);
            // Boolean.ToString writes "True" or "False" with a capital first letter.
            sb.AppendFormat("<headerVisibleTop>{0}</headerVisibleTop>", topChart.Header.Visible.ToString());
            sb.AppendFormat("<legendVisibleTop>{0}</legendVisibleTop>", topChart.Legend.Visible.ToString());

            sb.Append("</OutRequest>");
            return sb.ToString();
        }
        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            // A null description leaves the view, the export palette, the header and the legend
            // untouched.
            if (description == null)
            {
                return;
            }

            string tmpStr = string.Empty;
            string descr = string.Empty;
            string _txt = string.Empty;
            string _viewId = string.Empty;
            XmlNode nd = null;

            // A missing or blank viewId, or an unknown one, falls back to VIEWF1. Matching ignores
            // case.
            nd = description.SelectSingleNode("OutRequest/viewId");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                _viewId = nd.InnerText.Trim();
            }
            else
            {
                _viewId = "VIEWF1";
            }

            switch (_viewId.ToUpper())
            {
                case "VIEWF1":
                    { viewOfState = stateOfView.viewF1; }; break;
                case "VIEWF2":
                    { viewOfState = stateOfView.viewF2; }; break;
                case "VIEWQ1":
                    { viewOfState = stateOfView.viewQ1; }; break;
                case "VIEWQ2":
                    { viewOfState = stateOfView.viewQ2; }; break;
                default:
                    viewOfState = stateOfView.viewF1;
                    break;
            }



            // A paletteName node switches later displays to that palette until ExportChartToFile
            // clears it.
            nd = description.SelectSingleNode("OutRequest/paletteName");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                string paletteName = nd.InnerText.Trim();
                // A new Palette object is built for each description that names a palette, so a
                // palette from an earlier export is not reused.
                paletteForExternalRequest = new commonManagement.Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
            }
            // Only the text "false" (in any case) changes anything, and only by hiding. No value
            // here makes the header or legend visible again.
            nd = description.SelectSingleNode("OutRequest/headerVisible");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                if (nd.InnerText.Trim().ToLower() == "false")
                {
                    topChart.Header.Visible = false;
                }

            }
            nd = description.SelectSingleNode("OutRequest/legendVisible");
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                if (nd.InnerText.Trim().ToLower() == "false")
                {
                    // A "false" legendVisible hides the header too, so a description that gives
                    // only legendVisible false still produces a chart with neither header nor
                    // legend.
                    topChart.Legend.Visible = false;

                    topChart.Header.Visible = false;
                }
            }
        }
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            if (description == null)
            {
                return;
            }
            // The parent of the root element is the document itself, so the "OutRequest/..." paths
            // resolve the same way inside the restore call. The view is restored before Display,
            // so data are fetched for the requested view.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);
            System.Xml.XmlNode nd = null;
            // The path is relative to the XmlDocument, so the document's root element must be
            // OutRequest for the file name to be found.
            nd = description.SelectSingleNode("OutRequest/outFile");
            // Without an outFile node, nothing is displayed or written.
            if (nd != null && nd.InnerText.Trim() != string.Empty)
            {
                string outFile = nd.InnerText.Trim();
                // Display stores ad as the current action before drawing, so DoDisplay builds its
                // keys from ad's view key together with the current metric key.
                Display(ad);
                // The base class writes topChart to outFile. paletteForExternalRequest is still
                // set at this point, so the file gets the export colours chosen in DoDisplay.
                base.DoExportChartToFile(ad, outFile, topChart, description);

                // Clearing the export palette returns later on-screen displays to the normal
                // colours.
                paletteForExternalRequest = null;
            }
        }

        public override void ExportDataToExcel(StreamWriter exportWriterCollector)
        {
            stateOfView oldViewOfState = viewOfState;

            // A supplied writer is filled as it is and stays owned by the caller.
            if (exportWriterCollector == null)
            {
                // The temp file name joins the key, ticker, compare code, compare ticker and
                // current ticks, and then all spaces are removed. The ticks keep repeated exports
                // out of one file even though the writer appends.
                string fileName = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv", DorteRo.Constants.ConstantsHolder.userRootDir, action.initStateKey + mainInitStateKey, context.ticker, context.compareCode, context.compareTicker, System.DateTime.Now.Ticks.ToString());
                // ASCIIEncoding writes any non-ASCII character, for example in a company name, as
                // '?'.
                Encoding encoding = new ASCIIEncoding();
                StringBuilder sb = new StringBuilder();
                // Spaces are removed from the file-name part only; the directory built from the
                // user root keeps any spaces of its own.
                fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));
                using (StreamWriter exportOutput = new StreamWriter(fileName, true, encoding))
                {
                    CollectDataToExcel(exportOutput);
                }
                // Excel is started only after the using block has flushed and closed the file.
                CallExcelWithExportData(fileName);
            }
            else
            {
                CollectDataToExcel(exportWriterCollector);
            }
        }

        private void CollectDataToExcel(StreamWriter exportWriter)
        {
            // Only the bar series is exported, titled with the first header line set by
            // InitTitles.
            ExportSeriesDataToExcel(exportWriter, this.bar1, this.topChart.Header.Lines[0], false, 1);
        }

        public override void InitState(ActionDescription ad)
        {
            // The metric (EPS, Revenue, ...) comes from the holder's action, and the period view
            // (F1, F2, Q1, Q2) comes from ad. Every request and response key joins the two. An
            // unlisted metric keeps the previous title.
            if (customHolder != null)
            {
                if (customHolder.action != null)
                {
                    // The holder's action, not ad, supplies the metric key. Without a holder or a
                    // holder action, mainInitStateKey keeps its earlier value, which is empty on a
                    // new panel.
                    mainInitStateKey = customHolder.action.initStateKey;
                    switch (mainInitStateKey)
                    {
                        case "EPS": mainTitle = "EPS"; break;
                        case "Revenue": mainTitle = "Revenue"; break;
                        case "EBIT": mainTitle = "EBIT"; break;
                        case "EBITDA": mainTitle = "EBITDA"; break;
                        case "EBITDAMargin": mainTitle = "EBITDA Margin"; break;
                        case "PreTaxIncome": mainTitle = "Pre Tax Income"; break;
                        case "CashFlowPerShare": mainTitle = "Cash Flow Per Share"; break;
                    }
                }
            }

            // ad.initStateKey is the view key, one of EstimateRevisionsF1, F2, Q1 or Q2; the same
            // key is handed to InitRequests at the end.
            string initStateKey = ad.initStateKey;
            // Custom labels are cleared before the view changes, so labels from the previous view
            // do not stay on the axis.
            topChart.Axes.Bottom.Labels.Items.Clear();
            switch (initStateKey)
            {

                case "EstimateRevisionsF1":
                    {
                        // F views are fetched monthly and Q views weekly, each with its own base
                        // date.
                        viewOfState = stateOfView.viewF1;
                        // F1 and F2 differ only in viewOfState; their frequency, base date and
                        // axis settings are identical.
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                        baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate;
                        // F views pass daily to SetTimeIncrement while their data are fetched
                        // monthly; correctTopView later adds its own dated label item for each
                        // bar.
                        commonManagement.CommonFunctions.SetTimeIncrement(topChart, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
                        // Offsets of 26 replace the designer's 3 and 59 on the bottom axis, so
                        // both ends of the axis get the same margin.
                        topChart.Axes.Bottom.MaximumOffset = 26;
                        topChart.Axes.Bottom.MinimumOffset = 26;
                        topChart.Axes.Top.MaximumOffset = 26;

                    }
                    break;
                case "EstimateRevisionsF2":
                    {
                        viewOfState = stateOfView.viewF2;
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                        baseDate = Constants.ConstantsHolder.standardMonthlyBaseDate;
                        commonManagement.CommonFunctions.SetTimeIncrement(topChart, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
                        topChart.Axes.Bottom.MaximumOffset = 26;
                        topChart.Axes.Bottom.MinimumOffset = 26;
                        topChart.Axes.Top.MaximumOffset = 26;

                    }
                    break;
                case "EstimateRevisionsQ1":
                    {
                        // Q1 and Q2 likewise differ only in viewOfState.
                        viewOfState = stateOfView.viewQ1;
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
                        baseDate = Constants.ConstantsHolder.standardWeeklyBaseDate;
                        // Weekly views start with plain numeric X values and the points series
                        // off. correctTopView turns DateTime back on if the data prove to be
                        // monthly.
                        bar1.XValues.DateTime = false;
                        // The points series stays off until a fill adds points to it;
                        // correctTopView switches it back on when it has any.
                        points1.XValues.DateTime = false;
                        points1.Active = false;
                        // Weekly views set the bottom increment to 0 and switch minor ticks off,
                        // so the axis no longer steps one unit at a time as with the designer's
                        // Increment of 1.
                        this.topChart.Axes.Bottom.Increment = 0;
                        topChart.Axes.Bottom.MinorTicks.Visible = false;
                        topChart.Axes.Bottom.MinimumOffset = 26;
                        topChart.Axes.Bottom.MaximumOffset = 26;
                        topChart.Axes.Top.MaximumOffset = 26;
                    }
                    break;
                case "EstimateRevisionsQ2":
                    {
                        viewOfState = stateOfView.viewQ2;
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly;
                        baseDate = Constants.ConstantsHolder.standardWeeklyBaseDate;
                        bar1.XValues.DateTime = false;
                        points1.XValues.DateTime = false;
                        points1.Active = false;
                        this.topChart.Axes.Bottom.Increment = 0;
                        topChart.Axes.Bottom.MinorTicks.Visible = false;
                        topChart.Axes.Bottom.MaximumOffset = 26;
                        topChart.Axes.Bottom.MinimumOffset = 26;
                        topChart.Axes.Top.MaximumOffset = 26;
                    }
                    break;

            }
            // An unlisted key changes no view settings, but the request is still rebuilt.
            InitRequests(initStateKey);
        }
        private void InitRequests(string initStateKey)
        {
            // A new request manager is built on every call, so responses fetched for an earlier
            // view or ticker are not read again.
            requestManager = null;
            requestManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;
            // Every new manager is loaded from the same request description before the raw request
            // for the view and metric is added to it.
            requestManager.AddRequest("DorteRo.KeyStats.EarningsPerShare.EstimateRevisionsRequestDescription.xml");
            string rawRequest = null;
            // FormatLocalRawTSRequest also runs InitTabsView, so each rebuild of the requests lays
            // out the metric buttons for the current view and metric.
            rawRequest = FormatLocalRawTSRequest(initStateKey);
            // A null or empty raw request means nothing is collected.
            if (rawRequest != null && rawRequest.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(rawRequest);
            }
        }
        public override void InitClipboardSelection(DorteRo.BaseControls.ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            bool _toprightVisible = topChart.Visible;
            bool _toprightGood = false;
            bool _bottomLeftVisible = false;
            bool _bottomLeftGood = false;


            // Only the first area follows the chart's visibility and gets the "Chart" caption; the
            // other three areas are reported hidden with empty captions.
            clipboardSelection.InitView(_toprightVisible, _toprightGood, _bottomLeftVisible, _bottomLeftGood, "Chart", string.Empty, string.Empty, string.Empty);
        }
        public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
        {
            // The panel has one chart, reported as the top-left area.
            topLeft = topChart.Visible;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;
        }
        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // The chart is drawn into the given rectangle whatever the area flags say. A drawing
            // failure ends the call with nothing drawn.
            try
            {
                topChart.Chart.Draw(graphics, place);
            }
            catch (Exception)
            {
                return;
            }
        }

        public override void CopyToClipBoard()
        {
            commonGUI.ClipBoard cb = new DorteRo.commonGUI.ClipBoard(action);
            InitClipboardSelection(cb.clipboardSelection);
            // Dispose runs only after ShowDialog returns; the dialog's selection was filled by
            // InitClipboardSelection just before.
            cb.ShowDialog();
            cb.Dispose();
        }
        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr chart1H = IntPtr.Zero;

            // Only the top-left flag counts, matching GetCurrentViewLayout, which reports the
            // chart as the top-left area.
            if (topLeft)
            {
                chart1H = topChart.Handle;
                // The chart's window handle and its current width and height in pixels are passed
                // to the shared copy routine.
                commonManagement.CommonFunctions.CopyToClipboard(this.topChart.Handle, this.topChart.Width, this.topChart.Height, true);
            }
        }
        /// <summary>
        /// stars edit
        /// </summary>
        public override void StartEdit()
        {
            // Edit mode enables the chart's context menu and attaches the click handler; EndEdit
            // undoes both.
            contextMenuStripChart.Enabled = true;
            topChart.Click += new System.EventHandler(this.topChart_Click);
        }
        /// <summary>
        /// ends edit
        /// </summary>
        public override void EndEdit()
        {
            // Disabling the menu here stops it from opening outside edit mode.
            contextMenuStripChart.Enabled = false;
            topChart.Click -= new System.EventHandler(this.topChart_Click);
        }
        /// <summary>
        /// Displays holder
        /// </summary>
        public override void Display(ActionDescription ad)
        {
            // action must be set before DoDisplay, because the request keys, the response keys and
            // the Excel file name are all built from action.initStateKey.
            action = ad;
            DoDisplay();
        }
        public override void RefreshByContext(bool putToHistory)
        {
            DorteRo.commonManagement.StepPerformance step = null;
            // History and statistics are recorded only when putToHistory is set. The step is
            // finished only in that case, because step is null otherwise.
            if (putToHistory)
            {
                // History gets the current action and context before the requests are rebuilt for
                // that context.
                mainForm.executeManager.AddHistory(action, context);
                DorteRo.commonManagement.StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = DorteRo.commonManagement.StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            // Requests are rebuilt so the new context's ticker is used.
            InitRequests(action.initStateKey);
            // DoDisplay runs with the request manager just rebuilt, so the chart is drawn for the
            // new context.
            DoDisplay();
            if (putToHistory)
            {
                step.FinishStep();
                DorteRo.commonManagement.StatisticsManager.currentAction.FinishAction();
            }
        }


        /// <summary>
        /// Displays chart depends on this.action 
        /// </summary>
        public override void DoDisplay()
        {
            // Layout stays suspended through the requests and the fill; both the normal end and
            // the catch block resume it.
            topChart.SuspendLayout();
            CorrectButtonsCaptionsOnToolBar();

            this.BringToFront();
            // The wait cursor is reset on both the success and the failure paths below.
            this.Cursor = Cursors.WaitCursor;
            // paletteForExternalRequest is set by RestoreCurrentViewStateFromDescription from a
            // paletteName node and cleared after ExportChartToFile writes its file, so the else
            // branch serves file export.
            if (paletteForExternalRequest == null)
            {

                // On screen, the value labels on both vertical axes take the user's main ticker
                // colour.
                topChart.Axes.Left.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.MainTickerActualColor;


                // Stand-alone panels use fixed greens, except under the light default palette,
                // where the user's main ticker colour is used. Report panels use the ticker colour
                // for the bars and green for the line.
                if ((whoI != whoIam.partOfReport && whoI != whoIam.partOfReportOnEditTime) ||
                    (whoI == whoIam.partOfCustomView && customHolder.whoI != whoIam.partOfReport && customHolder.whoI != whoIam.partOfReportOnEditTime))
                {
                    if (commonManagement.CommonFunctions.commonPalete.paletteName != "lightDefault")
                    {
                        bar1.Brush.Color = Color.FromArgb(128, 255, 128);
                        bar1.Marks.Font.Brush.Color = Color.Yellow;
                        bar1.Pen.Color = Color.FromArgb(77, 153, 77);
                        line1.Color = Color.FromArgb(128, 255, 128);
                    }
                    else
                    {
                        bar1.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                        bar1.Marks.Font.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                        line1.Color = Properties.Settings.Default.MainTickerActualColor;
                        bar1.Pen.Color = Properties.Settings.Default.MainTickerActualColor;
                    }

                }
                else
                {
                    // Report panels also keep the dark green bar outline whatever the palette is.
                    bar1.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                    bar1.Marks.Font.Brush.Color = Properties.Settings.Default.MainTickerActualColor;
                    line1.Color = Color.FromArgb(128, 255, 128);
                    bar1.Pen.Color = Color.FromArgb(77, 153, 77);
                }
            }
            else
            {

                // The export palette is applied to the whole chart first; then the bars get the
                // fixed green fill, yellow marks and dark green outline, and the axis labels take
                // the palette's tvMetricColor.
                SetPaletteToChart(topChart, paletteForExternalRequest, true);
                bar1.Brush.Color = Color.FromArgb(128, 255, 128);
                bar1.Marks.Font.Brush.Color = Color.Yellow;
                line1.Brush.Color = Color.FromArgb(128, 255, 128);
                bar1.Pen.Color = Color.FromArgb(77, 153, 77);

                topChart.Axes.Left.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricColor;
                topChart.Axes.Right.Labels.Font.Brush.Color = paletteForExternalRequest.tvMetricColor;


            }

            // With chart gradients on, the button strip turns grey (180, 180, 180) unless the
            // chart background is pure black. Otherwise it matches the chart background.
            panelButtons.BackColor = AdditionalServices.Default.ShowChartsGradient && !(topChart.BackColor.R == 0 && topChart.BackColor.G == 0 && topChart.BackColor.B == 0) ? Color.FromArgb(180, 180, 180) : topChart.BackColor;

            try
            {
                // Both requests below get the same type text "NONE" and an empty type key.
                string requestType1 = "NONE";
                string requestType1Key = "";
                // Both the plain request and the time-series request must succeed before the axes
                // switch to percent and the bars are filled. If either fails, only the titles are
                // set, reading "No History available". The key joins the view and metric keys:
                // "EstimateRevisionsF1" with "EPS" gives "EstimateRevisionsF1EPS", the same key
                // correctTopView reads back.
                if (requestManager.RequestToWebServer(KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, requestType1, requestType1Key, action.initStateKey + mainInitStateKey, null))
                {
                    // The time-series request goes out for the ticker with the "TKR" type and the
                    // same joined key, with the current frequency in all three frequency
                    // arguments.
                    if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", requestType1, requestType1Key, action.initStateKey + mainInitStateKey, frequency, frequency, frequency))
                    {

                        // The percent format is set before the fill, so the bar heights, which are
                        // ratios, are labelled as percentages from the first paint.
                        SetAxesFormat();
                        FillDataByKeys();
                    }
                    else
                    {
                        // After a failed request only the titles change: InitTitles(true) hides
                        // the date labels and writes "No History available", and series from an
                        // earlier fill are not cleared here.
                        InitTitles(true);
                    }
                }
                else
                {
                    InitTitles(true);
                }


                // Runs whether or not data arrived, so the scaling and paint hooks are in place
                // for a chart that has titles only.
                CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents(topChart);

                this.Cursor = Cursors.Default;
                topChart.ResumeLayout(true);
                // Focus moves to the chart only on success; the catch block does not select it.
                topChart.Select();
            }
            catch (Exception)
            {
                // Any exception from the requests, the fill or the titles ends here. Cursor and
                // layout are restored, and the chart keeps whatever the fill had added before the
                // exception.
                this.Cursor = Cursors.Default;
                topChart.ResumeLayout(true);
            }
        }

        private void SetAxesFormat()
        {
            // Bar heights are ratios, and the % format multiplies by 100, so 0.046 shows as
            // "4.6%".
            this.topChart.Axes.Right.Labels.ValueFormat = "#.0#%";
            // Both axes get the percent format because the bar series is drawn against both
            // vertical axes (VertAxis is Both in the designer).
            this.topChart.Axes.Left.Labels.ValueFormat = "#.0#%";
        }

        /// <summary>
        /// fills data by Keys from requestManager
        /// </summary>
        private void FillDataByKeys()
        {
            // "tkrFakeCell" is the cell name every response here is read under; InitTitles reads
            // the help response with the same name.
            correctTopView("tkrFakeCell");

            // bar1 is cleared at the start of each fill, so a count of zero means no row produced
            // a bar in this fill.
            if (bar1.YValues.Count == 0)
            {
                bar1.Active = false;
            }

        }
        private string GetFormatString()
        {
            // Per-share figures and the margin keep two decimals, so 1234.5 shows as "1,234.50".
            // Totals in millions show whole numbers, so 1234.5 shows as "1,235".
            string fs = "#,##0.#0";
            switch (mainInitStateKey)
            {
                case "EPS": fs = "#,##0.#0"; break;
                case "Revenue": fs = "#,##0"; break;
                case "EBIT": fs = "#,##0"; break;
                case "EBITDA": fs = "#,##0"; break;
                case "EBITDAMargin": fs = "#,##0.#0"; break;
                case "PreTaxIncome": fs = "#,##0"; break;
                case "CashFlowPerShare": fs = "#,##0.#0"; break;
            }
            return fs;
        }
        /// <summary>
        /// corrects top chart with cellName 
        /// </summary>
        /// <param name="cellName"></param>
        private void correctTopView(string cellName)
        {
            // round must agree with GetFormatString: 2 digits for per-share and margin figures, 0
            // for totals.
            int round = 2;
            // An unlisted metric keeps 2 digits, matching the two-decimal default of
            // GetFormatString.
            switch (mainInitStateKey)
            {
                case "EPS": round = 2; break;
                case "Revenue": round = 0; break;
                case "EBIT": round = 0; break;
                case "EBITDA": round = 0; break;
                case "EBITDAMargin": round = 2; break;
                case "PreTaxIncome": round = 0; break;
                case "CashFlowPerShare": round = 2; break;
            }

            // The mark settings are applied again on every fill: marks are transparent, with no
            // frame, shadow, arrow or callout gap, so each bar shows only its formatted estimate
            // text.
            bar1.Marks.Arrow.Visible = false;
            bar1.Marks.ArrowLength = 13;
            bar1.Marks.Callout.Brush.Color = Color.Black;
            bar1.Marks.Callout.Distance = 0;
            bar1.Marks.Callout.Draw3D = false;
            bar1.Marks.Callout.Length = 13;
            bar1.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            // This yellow lasts only until rows are found; the palette label colour replaces it
            // before any bar is added.
            bar1.Marks.Font.Brush.Color = Color.Yellow;
            bar1.Marks.Font.Name = "Arial";
            bar1.Marks.Pen.Visible = false;
            bar1.Marks.Shadow.Visible = false;
            bar1.Marks.Transparent = true;

            // Chosen once per fill for the mark text of every bar, for example "1,235" for Revenue
            // and "1.23" for EPS.
            string formatString = GetFormatString();

            // Resetting here means a fill that finds no usable rows hands InitTitles zeros and
            // MinValue dates, not the figures of an earlier ticker or view.
            currentDate = DateTime.MinValue;
            currentEST = 0;
            startDate = DateTime.MinValue;
            DateTime _minDate = DateTime.MinValue;
            startEST = 0;
            change = 0;
            // line1 and bar1 are emptied before reading and points1 a few lines below, so all
            // three series are rebuilt from scratch on every fill.
            line1.Clear();
            bar1.Clear();

            string keyForRead = null;
            // keyForRead picks the period from the view and always uses the EPS_ prefix, whatever
            // the metric, to match the ruler keys sent by FormatLocalRawTSRequest.
            switch (viewOfState)
            {
                case stateOfView.viewF1:
                    keyForRead = "EPS_F1";
                    topChart.Axes.Bottom.Labels.Items.Clear();
                    break;
                case stateOfView.viewF2:
                    topChart.Axes.Bottom.Labels.Items.Clear();
                    keyForRead = "EPS_F2";
                    break;
                case stateOfView.viewQ1:
                    topChart.Axes.Bottom.Labels.Items.Clear();
                    keyForRead = "EPS_Q1";
                    break;
                case stateOfView.viewQ2:
                    topChart.Axes.Bottom.Labels.Items.Clear();
                    keyForRead = "EPS_Q2";
                    break;
                default:
                    keyForRead = "EPS_F1";
                    break;
            }

            DataRow[] rows = null;
            DataRow[] rows1 = null;
            string date = null;
            string valEstimate = null;
            // minEstimate starts at 0 and only goes down, to the lowest rounded estimate below
            // zero. It sets the height of placeholder bars and the Y of every point in points1.
            double minEstimate = 0;
            points1.Clear();

            // Dates ("D") and estimates ("V") come back as two row arrays under the same key.
            // Everything below indexes them in parallel, so both must have the same length and the
            // same order, with row 0 treated as the newest date.
            rows = requestManager.GetResponseByKey(action.initStateKey + mainInitStateKey, keyForRead, null, cellName, "D");
            rows1 = requestManager.GetResponseByKey(action.initStateKey + mainInitStateKey, keyForRead, null, cellName, "V");

            string previousValue = "N/A";
            // Walks the value rows from the last index back to the first and fills each "N/A" with
            // the nearest non-"N/A" value at a higher index, which is the next older estimate
            // because row 0 is the newest. For example, "1.20", "N/A", "1.50" becomes "1.20",
            // "1.50", "1.50". An "N/A" at the last index has nothing behind it and stays as it is.
            // The filled text is written into the returned DataRow objects themselves.
            for (int rowIndex = rows1.Length - 1; rowIndex >= 0; rowIndex--)
            {
                // The (string) casts require the value column to hold text; the texts written back
                // here are the ones the fill loops read.
                if ((string)rows1[rowIndex]["value"] == "N/A" && previousValue != "N/A")
                {
                    rows1[rowIndex]["value"] = previousValue;
                }
                else
                {
                    previousValue = (string)rows1[rowIndex]["value"];
                }
            }


            // With no dates, both series are turned off and the title reads "No History
            // available". The bars and the line, already cleared above, stay empty.
            if (rows.Length == 0)
            {
                points1.Active = false;
                bar1.Active = false;
                InitTitles(true);
                return;
            }

            int quantityOfPoints = 0;
            // Both frequencies show 13 points, the same page size the designer sets.
            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
            {
                quantityOfPoints = 13;
            }
            else
            {
                quantityOfPoints = 13;
            }

            // Bar marks and date labels take the palette's label colour; reports use the report
            // palette.
            Color labelsColorForBarMarks = new Color();
            labelsColorForBarMarks = whoI != whoIam.partOfReport ? commonManagement.CommonFunctions.commonPalete.labels : commonManagement.CommonFunctions.commonReportPalete.labels;
            bar1.Marks.Font.Brush.Color = labelsColorForBarMarks;

            // The page size is set before the row window is chosen, because the fill loops compute
            // their starting index from MaxPointsPerPage.
            this.topChart.Page.MaxPointsPerPage = quantityOfPoints;
            // Stays true unless the weekly spacing test below decides the data are monthly.
            bool correctFrequency = true;
            // Weekly data is checked by its spacing. If the second-to-last date lies more than 20
            // days after the last one (rows run newest first), the series is really monthly and
            // goes down the monthly path. With a single row there is nothing to compare and the
            // weekly path is kept.
            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly && rows.Length > 1)
            {
                // Because rows run newest first, this local holds the oldest date and the next one
                // the second-oldest, so the test measures the first gap of the series. A 7-day gap
                // keeps the weekly path; a gap of 28 days or more exceeds 20 and switches to
                // monthly.
                string maxDate = (string)rows[rows.Length - 1]["value"];
                string minDate = (string)rows[rows.Length - 2]["value"];

                if (DorteRo.commonManagement.CommonFunctions.ValidateDate(maxDate) && DorteRo.commonManagement.CommonFunctions.ValidateDate(minDate))
                {
                    // TimeSpan.Days counts whole days and drops the rest, so a gap of 20 days and
                    // some hours counts as 20 and stays weekly.
                    if ((Convert.ToDateTime(minDate) - Convert.ToDateTime(maxDate)).Days > 20)
                    {
                        correctFrequency = false;
                        DorteRo.commonManagement.CommonFunctions.SetTimeIncrement(topChart, KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily);
                        // This overwrites the frequency field, so later requests from DoDisplay
                        // also go out as monthly until InitState sets the field again.
                        frequency = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly;
                    }
                }
            }

            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly && correctFrequency != false)
            {
                if (rows.Length > 1)
                {
                    // Reads at most MaxPointsPerPage rows (13). With 20 rows it starts at index
                    // 12; with 5 rows it starts at index 4. It walks down to row 0, so bars are
                    // added oldest first.
                    int maxCount = rows.Length > topChart.Page.MaxPointsPerPage ? topChart.Page.MaxPointsPerPage - 1 : rows.Length - 1;
                    // countOfBars counts bars and placeholders added in this fill; InitTitles
                    // shows the change summary only when it is above zero.
                    countOfBars = 0;
                    for (int rowIndex = maxCount; rowIndex >= 0 && countOfBars <= quantityOfPoints; rowIndex--)
                    {
                        // Each row takes one of three routes: a valid date with a value that
                        // rounds to nonzero gives a percentage bar, a valid date with a zero or
                        // invalid value gives a placeholder, and an invalid date adds nothing.
                        date = (string)rows[rowIndex]["value"];
                        valEstimate = (string)rows1[rowIndex]["value"];
                        if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date) && DorteRo.commonManagement.CommonFunctions.ValidateValue(valEstimate))
                        {
                            currentDate = Convert.ToDateTime(date);
                            currentEST = Convert.ToDouble(valEstimate);

                            // Midpoints round away from zero: with round 0, 1234.5 becomes 1235
                            // and -1234.5 becomes -1235.
                            currentEST = Math.Round(currentEST, round, MidpointRounding.AwayFromZero);
                            // An estimate that rounds to zero at the metric's precision gets no
                            // percentage bar. It falls to the placeholder branch below, so its
                            // date still takes a slot.
                            if (Math.Abs(currentEST) > 0.00001)
                            {
                                // The first nonzero estimate met in this oldest-to-newest walk
                                // becomes the baseline, and every later bar is the change from it.
                                // startEST is only ever taken from a nonzero rounded estimate, so
                                // the division never divides by zero.
                                if (DateTime.Compare(startDate, DateTime.MinValue) == 0)
                                {
                                    // The baseline comes from the oldest row inside the 13-row
                                    // window whose estimate rounds to nonzero, so rows older than
                                    // the window never become the baseline.
                                    startDate = currentDate;
                                    startEST = currentEST;
                                }
                                // currentEST and startEST are already rounded to round digits, so
                                // both branches divide the same rounded figures. For example, a
                                // start of 2.00 and a current value of 2.10 give a change of 0.05,
                                // which the percent axis format draws as 5.0%.
                                if (Math.Abs(Math.Round(currentEST, round, MidpointRounding.AwayFromZero) - Math.Round(startEST, round, MidpointRounding.AwayFromZero)) > 0.01 && Math.Abs(Math.Round(startEST, round, MidpointRounding.AwayFromZero)) >= 0.01)
                                {
                                    change = (Math.Round(currentEST, round, MidpointRounding.AwayFromZero) - Math.Round(startEST, round, MidpointRounding.AwayFromZero)) / Math.Abs(Math.Round(startEST, round, MidpointRounding.AwayFromZero));
                                }
                                else
                                {
                                    // This branch runs when the rounded difference is 0.01 or
                                    // less. For example, a start of 2.00 and a current value of
                                    // 2.01 give about 0.005 before the three-decimal rounding
                                    // below, half a percent.
                                    change = (currentEST - startEST) / Math.Abs(startEST);
                                }

                                if (round == 2)
                                {
                                    // The change keeps three decimals, which is tenths of a
                                    // percent: 0.04567 becomes 0.046.
                                    change = Math.Round(change, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    change = Math.Round(change, 3, MidpointRounding.AwayFromZero);
                                }


                                // Two rows can carry the same date. If a bar already sits at this
                                // date, the row moves one week later. If that date is taken too,
                                // the row is dropped and not counted.
                                int weekGap = 0;
                                // Dates are compared as the doubles Steema.TeeChart.Utils.DateTime
                                // makes from them, so only an exact match of the same date and
                                // time counts as taken.
                                if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap)))
                                    != -1 && weekGap == 0)
                                {
                                    weekGap = 7;
                                }

                                if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap))) == -1)
                                {
                                    // The mark text is the rounded estimate itself, while the bar
                                    // height is the change ratio from the baseline.
                                    string formatedCurrEstimate = currentEST.ToString(formatString);
                                    bar1.Add(currentDate.AddDays(weekGap), change, formatedCurrEstimate);
                                    double dblDate = Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap));
                                    if (weekGap == 7)
                                    {
                                        weekGap = 0;
                                    }

                                    // weekGap is reset before the label text is built. A shifted
                                    // bar therefore sits at the later X (dblDate) while its label
                                    // still reads the row's own date.
                                    string strDate = currentDate.AddDays(weekGap).ToString("M/dd/yy");

                                    this.topChart.Axes.Bottom.Labels.Items.Add(dblDate, strDate);
                                    int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                                    this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                                    countOfBars++;
                                }
                                // minEstimate follows the walk from oldest to newest, so a
                                // placeholder added at a later row sits at the lowest value seen
                                // up to that row, not over the whole window.
                                if (minEstimate > currentEST)
                                {
                                    minEstimate = currentEST;
                                }
                                continue;
                            }
                            else if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date))
                            {
                                // This placeholder route is taken when the estimate rounds to
                                // zero, for example 0.004 with two-digit rounding or 0.4 with
                                // whole-number rounding.
                                currentDate = Convert.ToDateTime(date);
                                int weekGap = 0;
                                if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap)))
                                    != -1 && weekGap == 0)
                                {
                                    weekGap = 7;
                                }

                                if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap))) == -1)
                                {
                                    // Placeholder bar with blank mark text. Its height is
                                    // minEstimate, the lowest estimate seen so far; it starts at
                                    // 0, so it is never above zero.
                                    bar1.Add(currentDate.AddDays(weekGap), minEstimate, " ");
                                    double dblDate = Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap));
                                    if (weekGap == 7)
                                    {
                                        weekGap = 0;
                                    }

                                    string strDate = currentDate.AddDays(weekGap).ToString("M/dd/yy");

                                    this.topChart.Axes.Bottom.Labels.Items.Add(dblDate, strDate);
                                    int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                                    this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                                    countOfBars++;
                                }
                            }
                        }
                        else if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date))
                        {
                            // Reached when the value text fails ValidateValue, such as an "N/A" at
                            // the oldest index that the backfill could not replace; the row still
                            // takes a slot with a blank mark when its date is valid.
                            currentDate = Convert.ToDateTime(date);
                            int weekGap = 0;
                            if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap)))
                                != -1 && weekGap == 0)
                            {
                                weekGap = 7;
                            }

                            if (bar1.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap))) == -1)
                            {
                                bar1.Add(currentDate.AddDays(weekGap), minEstimate, " ");
                                double dblDate = Steema.TeeChart.Utils.DateTime(currentDate.AddDays(weekGap));
                                if (weekGap == 7)
                                {
                                    weekGap = 0;
                                }

                                string strDate = currentDate.AddDays(weekGap).ToString("M/dd/yy");

                                this.topChart.Axes.Bottom.Labels.Items.Add(dblDate, strDate);
                                int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                                this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                                countOfBars++;
                            }
                        }
                    }
                }
            }
            else
            {
                // A weekly InitState turns DateTime X values off, and a view switched to monthly
                // above needs them back on.
                bar1.XValues.DateTime = true;
                points1.XValues.DateTime = true;

                // With a single row this block adds no bars, and the monthly padding below then
                // lays out 13 empty points from last month backwards.
                if (rows.Length > 1)
                {
                    System.Collections.ArrayList al = new System.Collections.ArrayList();
                    System.Collections.ArrayList al1 = new System.Collections.ArrayList();

                    // Rows 0 and 1 are the two newest dates, the pair the month-gap test below
                    // compares.
                    string _date = (string)rows[0]["value"];
                    string _date1 = (string)rows[1]["value"];

                    // needHistory is set when the month numbers of the two newest rows differ by
                    // more than one, meaning at least one calendar month in between has no row.
                    bool needHistory = false;
                    DateTime dtLast = DateTime.Now;
                    DateTime dtPrev = DateTime.Now;
                    if (DorteRo.commonManagement.CommonFunctions.ValidateDate(_date) && DorteRo.commonManagement.CommonFunctions.ValidateDate(_date1))
                    {
                        dtLast = Convert.ToDateTime(_date);
                        dtPrev = Convert.ToDateTime(_date1);
                        // Only month numbers are subtracted, not years: a newest month of 5 after
                        // month 3 gives 2 and sets needHistory, while a newest month of 1 after
                        // month 12 gives -11 and does not.
                        int dif = dtLast.Month - dtPrev.Month;
                        needHistory = dif > 1;
                    }




                    for (int rowIndex = 0; rowIndex < rows.Length; rowIndex++)
                    {
                        // Every row is kept. The branches differ only when needHistory is set:
                        // then row 0 is followed by a detached copy of itself, so the month
                        // without a row gets a bar slot. Rows 0, 1, 2 become row 0, its copy, row
                        // 1, row 2, and the copy has the same date and estimate as row 0.
                        if ((rowIndex == 0 && !needHistory) || rowIndex > 1)
                        {
                            al.Add(rows[rowIndex]);
                            al1.Add(rows1[rowIndex]);
                        }

                        else if (rowIndex == 1 && needHistory != false)
                        {
                            al.Add(rows[rowIndex]);
                            al1.Add(rows1[rowIndex]);
                        }
                        else if (rowIndex == 1 && !needHistory)
                        {
                            al.Add(rows[rowIndex]);
                            al1.Add(rows1[rowIndex]);
                        }
                        else if (rowIndex == 0)
                        {
                            if (needHistory)
                            {
                                // Row 0 goes in first and its copy right after it, so the copy
                                // takes index 1 in the new lists.
                                al.Add(rows[rowIndex]);
                                al1.Add(rows1[rowIndex]);

                                // NewRow builds a row with the table's schema but does not add it
                                // to the table. Each field is cast to string, so a DBNull or
                                // non-string column here throws InvalidCastException.
                                DataRow dr1 = rows1[rowIndex].Table.NewRow();
                                object[] os1 = new object[rows1[rowIndex].ItemArray.Length];
                                for (int i = 0; i < rows1[rowIndex].ItemArray.Length; i++)
                                {
                                    os1[i] = String.Copy((string)rows1[rowIndex].ItemArray[i]);
                                }
                                dr1.ItemArray = os1;

                                DataRow dr = rows[rowIndex].Table.NewRow();
                                object[] os = new object[rows[rowIndex].ItemArray.Length];
                                for (int i = 0; i < rows[rowIndex].ItemArray.Length; i++)
                                {
                                    os[i] = String.Copy((string)rows[rowIndex].ItemArray[i]);
                                }
                                dr.ItemArray = os;

                                int tmpMonth = (dtLast.Month > 1 ? dtLast.Month - 1 : 12);
                                int tmpYear = (dtLast.Month > 1 ? dtLast.Year : dtLast.Year - 1);
                                DateTime dt = new DateTime(tmpYear, tmpMonth, DateTime.DaysInMonth(tmpYear, tmpMonth));

                                al.Add(dr);
                                al1.Add(dr1);
                            }
                        }
                    }



                    // rows2 and rows3 keep the date and value lists aligned index for index,
                    // including the copied pair when needHistory is set.
                    DataRow[] rows2 = (DataRow[])al.ToArray(typeof(DataRow));
                    DataRow[] rows3 = (DataRow[])al1.ToArray(typeof(DataRow));

                    // This is the same 13-row window as the weekly path, but over the list that
                    // may hold the copied row. With needHistory set, one older row drops out of
                    // the window.
                    int maxCount = rows2.Length > topChart.Page.MaxPointsPerPage ? topChart.Page.MaxPointsPerPage - 1 : rows2.Length - 1;
                    countOfBars = 0;
                    // Like the weekly loop, this walks from the oldest row in the window to the
                    // newest, and it stops once 13 counted slots are filled.
                    for (int rowIndex = maxCount; rowIndex >= 0 && countOfBars < quantityOfPoints; rowIndex--)
                    {
                        date = (string)rows2[rowIndex]["value"];
                        valEstimate = (string)rows3[rowIndex]["value"];


                        if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date) && DorteRo.commonManagement.CommonFunctions.ValidateValue(valEstimate))
                        {
                            currentDate = Convert.ToDateTime(date);
                            currentEST = Convert.ToDouble(valEstimate);

                            currentEST = Math.Round(currentEST, round, MidpointRounding.AwayFromZero);
                            // The baseline, change and rounding rules are the same as in the
                            // weekly loop; this loop has no one-week shift for repeated dates.
                            if (Math.Abs(currentEST) > 0.00001)
                            {
                                if (DateTime.Compare(startDate, DateTime.MinValue) == 0)
                                {
                                    startDate = currentDate;
                                    startEST = currentEST;
                                }
                                if (Math.Abs(Math.Round(currentEST, round, MidpointRounding.AwayFromZero) - Math.Round(startEST, round, MidpointRounding.AwayFromZero)) > 0.01 && Math.Abs(Math.Round(startEST, round, MidpointRounding.AwayFromZero)) >= 0.01)
                                {
                                    change = (Math.Round(currentEST, round, MidpointRounding.AwayFromZero) - Math.Round(startEST, round, MidpointRounding.AwayFromZero)) / Math.Abs(Math.Round(startEST, round, MidpointRounding.AwayFromZero));
                                }
                                else
                                {
                                    change = (currentEST - startEST) / Math.Abs(startEST);
                                }

                                if (round == 2)
                                {
                                    change = Math.Round(change, 3, MidpointRounding.AwayFromZero);
                                }
                                else
                                {
                                    change = Math.Round(change, 3, MidpointRounding.AwayFromZero);
                                }

                                string formatedCurrEstimate = currentEST.ToString(formatString);
                                // With needHistory set, index 1 holds the copy of row 0; it is
                                // added at the same date as row 0, and the respacing at the end of
                                // the method gives the two their own slots.
                                if (rowIndex == 1 && needHistory != false)
                                {
                                    bar1.Add(currentDate, change, formatedCurrEstimate);
                                }
                                else
                                {
                                    bar1.Add(currentDate, change, formatedCurrEstimate);
                                }
                                string strDate = null;
                                if (rowIndex != 0)
                                {
                                    strDate = currentDate.ToString("M/dd/yy");
                                }
                                else
                                {
                                    strDate = currentDate.ToString("M/dd/yy");
                                }
                                // Label and bar share the X value, so the respacing at the end can
                                // move them together by position.
                                this.topChart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), strDate);
                                int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                                this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                                countOfBars++;
                                if (minEstimate > currentEST)
                                {
                                    minEstimate = currentEST;
                                }
                            }
                            else if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date))
                            {
                                // A zero-rounded estimate still gets a placeholder bar and label
                                // here, but this route does not add to countOfBars.
                                currentDate = Convert.ToDateTime(date);
                                bar1.Add(currentDate, minEstimate, " ");
                                string strDate = null;
                                strDate = currentDate.ToString("M/dd/yy");

                                this.topChart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), strDate);
                                int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                                this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                            }
                        }
                        else if (DorteRo.commonManagement.CommonFunctions.ValidateDate(date))
                        {
                            // An invalid value with a valid date gets a placeholder bar at
                            // minEstimate and counts as a slot.
                            currentDate = Convert.ToDateTime(date);
                            bar1.Add(currentDate, minEstimate, " ");
                            string strDate = null;
                            strDate = currentDate.ToString("M/dd/yy");

                            this.topChart.Axes.Bottom.Labels.Items.Add(Steema.TeeChart.Utils.DateTime(currentDate), strDate);
                            int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                            this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                            countOfBars++;


                        }
                    }
                }
            }
            if (countOfBars == quantityOfPoints)
            {
                this.topChart.Page.MaxPointsPerPage = quantityOfPoints;
            }

            if (frequency == KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
            {
                int j = 0;
                // No labels means no bar was added. In that case 13 empty points are laid out
                // monthly, from the first of last month backwards, so the axis still has its
                // frame.
                if (this.topChart.Axes.Bottom.Labels.Items.Count == 0)
                {
                    DateTime previousMonth = DateTime.Now.AddMonths(-1);
                    DateTime dt = new DateTime(previousMonth.Year, previousMonth.Month, 1);
                    for (j = 0; j < this.topChart.Page.MaxPointsPerPage; j++)
                    {
                        points1.Add(dt, minEstimate);
                        dt = dt.AddMonths(-1);
                    }
                }
                else
                {
                    // Otherwise points1 mirrors every bar X at minEstimate. bar1 keeps X
                    // ascending, so index 0 is the oldest bar and the padding below continues back
                    // from it.
                    DateTime temDate = DateTime.Now;
                    for (j = 0; j < bar1.XValues.Count; j++)
                    {
                        if (j == 0)
                        {
                            // bar1 keeps X ascending, so temDate holds the oldest bar's date and
                            // the padding below starts one month before it.
                            temDate = Steema.TeeChart.Utils.DateTime(bar1.XValues[j]);
                        }
                        // Each mirrored point has Y minEstimate, the same height the placeholder
                        // bars use.
                        points1.Add(bar1.XValues[j], minEstimate);
                    }
                    // Pads up to 13 positions with month-end dates before the oldest bar. For
                    // example, 9 bars get 4 extra points and labels, each on the last day of the
                    // preceding month. DaysInMonth gives the 29th for February in a leap year.
                    int addPoints = this.topChart.Page.MaxPointsPerPage - bar1.XValues.Count;
                    if (addPoints > 0)
                    {
                        for (j = 0; j < addPoints; j++)
                        {
                            // A January date wraps to December of the previous year; any other
                            // month steps back by one in the same year.
                            int tmpMonth = (temDate.Month > 1 ? temDate.Month - 1 : 12);
                            int tmpYear = (temDate.Month > 1 ? temDate.Year : temDate.Year - 1);
                            temDate = new DateTime(tmpYear, tmpMonth, DateTime.DaysInMonth(tmpYear, tmpMonth));


                            // Each padding date also gets its own label, so the axis shows 13
                            // dates even with fewer bars.
                            points1.Add(temDate, minEstimate);
                            string strDate = temDate.ToString("M/dd/yy");
                            double dblDate = Steema.TeeChart.Utils.DateTime(temDate);
                            this.topChart.Axes.Bottom.Labels.Items.Add(dblDate, strDate);
                            int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                            this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                        }
                    }
                }
            }
            else
            {
                // indexAdd is the number of days to the coming Friday: 0 on a Friday, 6 on a
                // Saturday. The loop steps back a week before adding, so on a Wednesday the points
                // fall on the Friday five days earlier and the twelve Fridays before it.
                int indexAdd = 0;
                DateTime temDate = DateTime.Now;
                switch (temDate.DayOfWeek)
                {
                    case DayOfWeek.Sunday: indexAdd = 5; break;
                    case DayOfWeek.Monday: indexAdd = 4; break;
                    case DayOfWeek.Tuesday: indexAdd = 3; break;
                    case DayOfWeek.Wednesday: indexAdd = 2; break;
                    case DayOfWeek.Thursday: indexAdd = 1; break;
                    case DayOfWeek.Friday: indexAdd = 0; break;
                    case DayOfWeek.Saturday: indexAdd = 6; break;
                }
                temDate = DateTime.Now;
                // dt starts at the coming Friday, or today when today is a Friday, and the loop
                // subtracts a week before each point, so today's Friday never gets a point. The
                // dates keep the current time of day from DateTime.Now, while the label text shows
                // only the date.
                DateTime dt = temDate.AddDays(indexAdd);

                bool findDate = false;

                for (int pointIndex = 0; pointIndex < this.topChart.Page.MaxPointsPerPage; pointIndex++)
                {

                    dt = dt.AddDays(-7);
                    points1.Add(dt, minEstimate);
                    double dblDate = Steema.TeeChart.Utils.DateTime(dt);
                    string strDate = dt.ToString("M/dd/yy");


                    findDate = false;
                    // A Friday label is added only if no label already carries the same "M/dd/yy"
                    // text, so a Friday that already has a bar does not get a second label.
                    for (int labelIndex = 0; labelIndex < this.topChart.Axes.Bottom.Labels.Items.Count; labelIndex++)
                    {
                        if (string.Compare(this.topChart.Axes.Bottom.Labels.Items[labelIndex].Text, strDate, true) == 0)
                        {
                            findDate = true;
                            break;
                        }
                    }
                    if (findDate == false)
                    {
                        this.topChart.Axes.Bottom.Labels.Items.Add(dblDate, strDate);
                        int index = this.topChart.Axes.Bottom.Labels.Items.Count - 1;
                        this.topChart.Axes.Bottom.Labels.Items[index].Font.Brush.Color = labelsColorForBarMarks;
                    }
                }
            }
            // Titles are built only after the fill has settled currentEST, currentDate, startDate,
            // change and countOfBars.
            InitTitles(false);

            // line1 holds a zero at every bar X, which draws the no-change baseline across the
            // bars.
            for (int pointIndex = 0; pointIndex < bar1.XValues.Count; pointIndex++)
            {
                line1.Add(bar1.XValues[pointIndex], 0);
            }
            if (points1.YValues.Count > 0)
            {
                points1.Active = true;


            }
            else
            {
                points1.Active = false;
            }

            // Bars are respaced evenly from the oldest X across the original span, so uneven gaps
            // between revision dates, and the week shifts and copied rows added above, show as
            // equal slots. The step is the span divided by the bar count, not by the count minus
            // one. For example, five bars spread over 120 days get a step of 24, so they land at
            // 0, 24, 48, 72 and 96 days after the first, and the newest bar moves left of its own
            // date.
            double step = bar1.XValues.Maximum - bar1.XValues.Minimum;
            // With one bar the span is 0, so the step is 0 and the bar keeps its X; with no bars
            // the loop below does not run and the step is never used.
            step = step / bar1.XValues.Count;

            // fm is the oldest bar's X, since XValues are kept ascending, and it becomes the first
            // slot.
            double fm = bar1.XValues.Count > 0 ? bar1.XValues[0] : 0;
            // Label i and point i are moved together with bar i by position. This relies on the
            // first labels having been added in the same order as the bars, which holds because
            // the fill loops walk the rows from oldest to newest. Padding labels and points were
            // added after them.
            for (int pointIndex = 0; pointIndex < bar1.XValues.Count; pointIndex++)
            {
                bar1.XValues[pointIndex] = fm + pointIndex * step;
                topChart.Axes.Bottom.Labels.Items[pointIndex].Value = fm + pointIndex * step;
                points1.XValues[pointIndex] = fm + pointIndex * step;
            }

            // The bars show only when at least one value was added in this fill.
            if (bar1.YValues.Count > 0)
            {
                bar1.Active = true;
            }
            else
            {
                bar1.Active = false;
            }
        }
        private void InitTitles(bool noData)
        {
            // Totals get " ($M)"; per-share figures, the margin and any unlisted metric get no
            // unit suffix.
            string units = "";
            switch (mainInitStateKey)
            {
                case "Revenue": units = " ($M)"; break;
                case "EBIT": units = " ($M)"; break;
                case "EBITDA": units = " ($M)"; break;
                case "PreTaxIncome": units = " ($M)"; break;
                case "EPS": units = ""; break;
                case "CashFlowPerShare": units = ""; break;
            }

            string tickerName = DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker);
            // GetTickerName may already contain the symbol; the symbol is appended in parentheses
            // only when it is missing.
            if (tickerName.Contains(context.ticker) == false)
            {
                tickerName = String.Format("{0} ({1})", DorteRo.commonManagement.CommonFunctions.GetTickerName(context.ticker), context.ticker);
            }

            topChart.Axes.Bottom.Labels.Visible = true;
            string mainTitle2 = null;
            {
                // From here on change is a percentage, not a ratio: 0.046 becomes 4.6. Each call
                // multiplies the field again; correctTopView resets it to 0 before every fill.
                change *= 100;

                // The estimate in the subtitle uses the same number format as the bar marks.
                string formatString = GetFormatString();

                // currentEST and currentDate are the last values the fill loop read. That is row
                // 0, the newest, when that row was valid. startDate is the baseline date.
                if (!noData && countOfBars > 0)
                {
                    // Any negative change reads as Down, and 0.005 or more reads as Up. Because
                    // change carries whole tenths of a percent, only an exact 0 reads as No
                    // change.
                    if (change < 0)
                    {
                        // Both dates use "MMM yyyy" in the current culture, and the estimate is
                        // prefixed with a dollar sign that the EBITDAMargin case removes below.
                        mainTitle2 = string.Format("Most Recent Estimate ${0} as of {1} Down by {2}% from {3}", currentEST.ToString(formatString), currentDate.ToString("MMM yyyy"), change.ToString("#0.#0"), startDate.ToString("MMM yyyy"));
                    }
                    else if (change >= 0.005)
                    {
                        mainTitle2 = string.Format("Most Recent Estimate ${0} as of {1} Up by {2}% from {3}", currentEST.ToString(formatString), currentDate.ToString("MMM yyyy"), change.ToString("#0.#0"), startDate.ToString("MMM yyyy"));
                    }
                    else
                    {
                        mainTitle2 = string.Format("Most Recent Estimate ${0} as of {1} No change from {2}", currentEST.ToString(formatString), currentDate.ToString("MMM yyyy"), startDate.ToString("MMM yyyy"));
                    }
                }
                else
                {
                    // Without data the date labels are hidden as well, so the empty axis frame
                    // shows no dates.
                    topChart.Axes.Bottom.Labels.Visible = false;
                    mainTitle2 = "No History available";
                }
            }

            switch (mainInitStateKey)
            {
                case "EBITDAMargin":
                    // A margin is not a money amount, so the dollar sign is removed from the
                    // subtitle.
                    mainTitle2 = mainTitle2.Replace("$", "");
                    break;
            }

            string lastBD = string.Empty;
            // The first help value is a number text whose part before the first '.' starts with
            // four year digits and then two month digits. It is read as the first day of that
            // month and shown as "MMM yyyy". Text of five characters or fewer gives "N/A"; no row
            // at all leaves lastBD empty.
            DataRow[] dRows = requestManager.GetResponseByKey("EstimateRevisionsHelp", action.initStateKey, null, "tkrFakeCell", "V");
            if (dRows.Length > 0)
            {
                string dt = (string)dRows[0]["value"];
                if (dt.Length > 5)
                {
                    // The value must contain a '.' after its first six digits; otherwise IndexOf
                    // returns -1 and Substring throws.
                    string validDateStr = dt.Substring(0, dt.IndexOf('.'));
                    // The date is rebuilt as month/01/year and parsed with the invariant culture,
                    // so parsing does not depend on the user's date settings; the "MMM yyyy" text
                    // still uses the current culture.
                    lastBD = Convert.ToDateTime(validDateStr.Substring(4, 2) + "/01/" + validDateStr.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture).ToString("MMM yyyy");
                }
                else
                {
                    lastBD = "N/A";
                }
            }

            string tickerFullName = DorteRo.commonManagement.CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
            // A non-empty composite name replaces both forms.
            tickerName = tickerFullName.Length == 0 ? tickerName : tickerFullName;
            // Lines[0] is the chart title, which CollectDataToExcel also uses as the sheet title;
            // Lines[1] is the change summary. Both indexes exist because the designer sets
            // Header.Lines to two entries.
            switch (viewOfState)
            {
                case stateOfView.viewF1:
                    // Lines[0] joins the name, the view code, the date from the help response, the
                    // metric title, the words "Estimate Revisions" and the unit suffix.
                    topChart.Header.Lines[0] = tickerName + " F1 - " + lastBD + " " + mainTitle + " Estimate Revisions" + units; break;
                case stateOfView.viewF2:
                    topChart.Header.Lines[0] = tickerName + " F2 - " + lastBD + " " + mainTitle + " Estimate Revisions" + units; break;
                case stateOfView.viewQ1:
                    topChart.Header.Lines[0] = tickerName + " Q1 - " + lastBD + " " + mainTitle + " Estimate Revisions" + units; break;
                case stateOfView.viewQ2:
                    topChart.Header.Lines[0] = tickerName + " Q2 - " + lastBD + " " + mainTitle + " Estimate Revisions" + units; break;
                default:
                    topChart.Header.Lines[0] = tickerName + " F1 - " + lastBD + "  Estimate Revisions" + units; break;
            }

            topChart.Header.Lines[1] = mainTitle2;
        }
        /// <summary>
        /// Cliks on a toolbar
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Only the four view keys and Zoom are handled, and any other tool key is ignored. The
            // designer creates the toolbar manager disabled and hidden.
            switch (e.Tool.Key)
            {
                case "F1":
                    {
                        viewOfState = stateOfView.viewF1;
                        this.DoDisplay();
                        break;
                    }
                case "F2":
                    {
                        viewOfState = stateOfView.viewF2;
                        this.DoDisplay();
                        break;
                    }
                case "Q1":
                    {
                        viewOfState = stateOfView.viewQ1;
                        this.DoDisplay();
                        break;
                    }
                case "Q2":
                    {
                        viewOfState = stateOfView.viewQ2;
                        this.DoDisplay();
                        break;
                    }
                case "Zoom":
                    {
                        // Zoom is handed to the custom view holder's DoZoom only inside a custom
                        // view with a holder; elsewhere the key does nothing.
                        if (whoI == whoIam.partOfCustomView)
                        {
                            if (customHolder != null)
                            {
                                customHolder.DoZoom(this);
                                CorrectButtonsCaptionsOnToolBar();
                            }
                        }
                        break;
                    }

            }
        }
        private void CorrectButtonsCaptionsOnToolBar()
        {
        }
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;

            // Only the main form and custom views forward the key; other hosts do nothing beyond
            // the wait cursor.
            switch (whoI)
            {
                case whoIam.partOfMainForm:
                    mainForm.DisplayContext(key);
                    break;
                case whoIam.partOfCustomView:
                case whoIam.partOfCustomViewOnDesignTime:
                    {
                        CustomViewHolderControl cvh = customHolder;
                        // The null-conditional call skips forwarding when no custom holder is set.
                        cvh?.DoLocalRequest(this, key, true, false, false, false);
                    };
                    break;
            }
            this.Cursor = Cursors.Default;
        }
        private void CorrectFontAndCollor(Button button)
        {
            // Standard buttons take the strip's colour (235, 235, 241). The Flat, selected button
            // takes the same colour the designer uses for hover and press.
            if (button.FlatStyle == FlatStyle.Standard)
            {
                button.BackColor = Color.FromArgb(235, 235, 241);
                button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                button.BackColor = Color.FromArgb(185, 211, 217);
                button.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            }
        }
        /// <summary>
        /// Runs after SetFlat, so each button's colour and font follow the style just chosen.
        /// </summary>
        private void SetFont()
        {
            CorrectFontAndCollor(buttonEPS);
            CorrectFontAndCollor(buttonRevenue);
            CorrectFontAndCollor(buttonEBIT);
            CorrectFontAndCollor(buttonEBITDA);
            CorrectFontAndCollor(buttonEBITDAMargin);
            CorrectFontAndCollor(buttonPreTaxIncome);
            CorrectFontAndCollor(buttonCashFlowPerShare);
        }
        /// <summary>
        /// The parameters follow the button order on the strip, left to right: EPS, Revenue, EBIT,
        /// EBITDA, EBITDA Margin, Pre Tax Income, Cash Flow Per Share.
        /// </summary>
        private void SetFlat(FlatStyle EPS, FlatStyle Revenue, FlatStyle EBIT, FlatStyle EBITDA, FlatStyle EBITDAMargin, FlatStyle PreTaxIncome, FlatStyle CashFlowPerShare)
        {
            buttonEPS.FlatStyle = EPS;
            buttonRevenue.FlatStyle = Revenue;
            buttonEBIT.FlatStyle = EBIT;
            buttonEBITDA.FlatStyle = EBITDA;
            buttonEBITDAMargin.FlatStyle = EBITDAMargin;
            buttonPreTaxIncome.FlatStyle = PreTaxIncome;
            buttonCashFlowPerShare.FlatStyle = CashFlowPerShare;
        }
        private void InitTabsView(string initStateKey)
        {
            // Metric buttons appear only on the main form (no holder, or a main-form holder) and
            // only in the F1 and Q1 views. Everywhere else the strip is hidden and the chart moves
            // to the top.
            if (customHolder == null || customHolder.whoI == whoIam.partOfMainForm)
            {
                if (viewOfState == stateOfView.viewF1 || viewOfState == stateOfView.viewQ1)
                {
                    // The selected metric's button is set to Flat and the rest to Standard. The
                    // click handlers treat Flat as "already shown" and do nothing. An unlisted
                    // metric leaves all styles unchanged.
                    switch (initStateKey)
                    {
                        case "EstimateRevisionsF1":
                            switch (mainInitStateKey)
                            {
                                case "EPS":
                                    SetFlat(FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "Revenue":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBIT":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBITDA":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBITDAMargin":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "PreTaxIncome":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard);
                                    break;
                                case "CashFlowPerShare":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat);
                                    break;
                            }
                            SetFont();
                            panelButtons.Visible = true;
                            // Moves the chart below the button strip.
                            topChart.Top = 20;
                            break;
                        case "EstimateRevisionsQ1":
                            switch (mainInitStateKey)
                            {
                                case "EPS":
                                    SetFlat(FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "Revenue":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBIT":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBITDA":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "EBITDAMargin":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard, FlatStyle.Standard);
                                    break;
                                case "PreTaxIncome":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat, FlatStyle.Standard);
                                    break;
                                case "CashFlowPerShare":
                                    SetFlat(FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Standard, FlatStyle.Flat);
                                    break;
                            }
                            SetFont();
                            panelButtons.Visible = true;
                            // 21 is the strip's designer height, so the chart starts right under
                            // it.
                            topChart.Top = 21;
                            break;
                        default:
                            // Reached when viewOfState is F1 or Q1 but the key passed in is
                            // neither EstimateRevisionsF1 nor EstimateRevisionsQ1.
                            panelButtons.Visible = false;
                            topChart.Top = 0;
                            break;
                    }
                }
                else
                {
                    panelButtons.Visible = false;
                    topChart.Top = 0;
                }
            }
            else
            {
                panelButtons.Visible = false;
                topChart.Top = 0;
            }
        }
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            // InitTabsView runs first, so building a request also lays out the metric buttons for
            // the view.
            InitTabsView(initStateKey);

            string[] overlayList = null;
            string[] rulerList = null;
            string rawRequest = null;


            // The overlay code depends on both the view and the metric, but the ruler key is
            // always EPS_ plus the view, whatever the metric. correctTopView reads the responses
            // back under that same EPS_ key. An unlisted view key leaves both lists null.
            switch (initStateKey)
            {
                case "EstimateRevisionsF1":
                    switch (mainInitStateKey)
                    {
                        // Every view and metric pair has its own overlay code, and an unlisted
                        // metric falls back to the view's EPS code; the codes are sent as given.
                        case "EPS": overlayList = new string[] { "1030" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "Revenue": overlayList = new string[] { "1050" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "EBIT": overlayList = new string[] { "1068" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "EBITDA": overlayList = new string[] { "1060" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "EBITDAMargin": overlayList = new string[] { "1064" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "PreTaxIncome": overlayList = new string[] { "1072" }; rulerList = new string[] { "EPS_F1" }; break;
                        case "CashFlowPerShare": overlayList = new string[] { "1076" }; rulerList = new string[] { "EPS_F1" }; break;
                        default: overlayList = new string[] { "1030" }; rulerList = new string[] { "EPS_F1" }; break;
                    }
                    break;
                case "EstimateRevisionsF2":
                    switch (mainInitStateKey)
                    {
                        case "EPS": overlayList = new string[] { "1031" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "Revenue": overlayList = new string[] { "1051" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "EBIT": overlayList = new string[] { "1069" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "EBITDA": overlayList = new string[] { "1061" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "EBITDAMargin": overlayList = new string[] { "1065" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "PreTaxIncome": overlayList = new string[] { "1073" }; rulerList = new string[] { "EPS_F2" }; break;
                        case "CashFlowPerShare": overlayList = new string[] { "1077" }; rulerList = new string[] { "EPS_F2" }; break;
                        default: overlayList = new string[] { "1031" }; rulerList = new string[] { "EPS_F2" }; break;
                    }
                    break;
                case "EstimateRevisionsQ1":
                    switch (mainInitStateKey)
                    {
                        case "EPS": overlayList = new string[] { "1032" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "Revenue": overlayList = new string[] { "1052" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "EBIT": overlayList = new string[] { "1070" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "EBITDA": overlayList = new string[] { "1062" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "EBITDAMargin": overlayList = new string[] { "1066" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "PreTaxIncome": overlayList = new string[] { "1074" }; rulerList = new string[] { "EPS_Q1" }; break;
                        case "CashFlowPerShare": overlayList = new string[] { "1078" }; rulerList = new string[] { "EPS_Q1" }; break;
                        default: overlayList = new string[] { "1032" }; rulerList = new string[] { "EPS_Q1" }; break;
                    }
                    break;
                case "EstimateRevisionsQ2":
                    switch (mainInitStateKey)
                    {
                        case "EPS": overlayList = new string[] { "1033" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "Revenue": overlayList = new string[] { "1053" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "EBIT": overlayList = new string[] { "1071" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "EBITDA": overlayList = new string[] { "1063" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "EBITDAMargin": overlayList = new string[] { "1067" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "PreTaxIncome": overlayList = new string[] { "1075" }; rulerList = new string[] { "EPS_Q2" }; break;
                        case "CashFlowPerShare": overlayList = new string[] { "1079" }; rulerList = new string[] { "EPS_Q2" }; break;
                        default: overlayList = new string[] { "1033" }; rulerList = new string[] { "EPS_Q2" }; break;
                    }
                    break;
            }

            ContextBase requestContext = context.Clone();
            // The chart shows one ticker only, so the request goes out with comparison switched
            // off on a cloned context.
            requestContext.compareCode = "NONE";
            // The request is tagged with the joined view-and-metric key, the same key DoDisplay
            // sends and correctTopView reads responses under.
            rawRequest = overlaysWrapper.PrepareRawTSRequest(overlayList, rulerList, initStateKey + mainInitStateKey, requestContext, null);
            return rawRequest;
        }
        private void topChart_MouseDown(object sender, MouseEventArgs e)
        {
            // A mouse-down shows every top-level menu item again; the Opening handler then sets
            // the View item's visibility from whoI.
            contextMenuStripChart.Opacity = 100;
            contextMenuStripChart.DropShadowEnabled = false;
            for (int itemIndex = 0; itemIndex < contextMenuStripChart.Items.Count; itemIndex++)
            {
                contextMenuStripChart.Items[itemIndex].Visible = true;
            }
        }
        private void displayShortContMenu(ShortMenu shortMenu, TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            commonManagement.CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }
        private void moreToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void headerToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // CheckOnClick in the designer flips Checked on each click, which raises this handler
            // and copies the new state onto the header.
            topChart.Header.Visible = headerToolStripMenuItem.Checked;
        }
        private void legendToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as the header item, applied to the legend.
            topChart.Legend.Visible = legendToolStripMenuItem.Checked;
        }
        private void bottomLegend90ToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void contextMenuStripChart_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The legend items follow the chart's visibility even when the menu is then cancelled
            // below.
            legendToolStripMenuItem.Visible = topChart.Visible;
            bottomLegend90ToolStripMenuItem.Visible = topChart.Visible;
            // The menu opens only while ToolbarsManager is visible. The designer creates it
            // hidden, so on its own the menu stays closed.
            if (!ToolbarsManager.Visible)
            {
                e.Cancel = true;
                return;
            }
            ContextMenuStrip menu = sender as ContextMenuStrip;
            if (menu != null)
            {
                commonManagement.CommonFunctions.CorrectDropDownDirection(menu);
            }
            for (int itemIndex = 0; itemIndex < contextMenuStripChart.Items.Count; itemIndex++)
            {
                if (contextMenuStripChart.Items[itemIndex].Text == "View")
                {
                    contextMenuStripChart.Items[itemIndex].Visible = whoI == whoIam.partOfReport;
                    // The View item is shown only in reports. Its drop-down items are reached by
                    // position (0 for Header, 1 for Legend), so their designer order must not
                    // change.
                    if (whoI == whoIam.partOfReport)
                    {
                        ToolStripMenuItem viewItem = (ToolStripMenuItem)contextMenuStripChart.Items[itemIndex];
                        ((ToolStripMenuItem)viewItem.DropDownItems[0]).Checked = topChart.Header.Visible;
                        ((ToolStripMenuItem)viewItem.DropDownItems[1]).Checked = topChart.Legend.Visible;
                    }
                }
            }
        }
        private void buttonEPS_Click(object sender, EventArgs e)
        {
            if (buttonEPS.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                // Only F1 and Q1 map to actions, which are the views where the buttons are
                // visible. In other views act stays null and ReInitView does nothing.
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Name41c9e715d0924788b8610c765cdc46b1"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name460f50993582465d9db2410081f7f238"); break;
                }
                ReInitView(act);
            }
        }
        private void buttonRevenue_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the Revenue actions for the F1 and Q1 views.
            if (buttonRevenue.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Name185d89f354874cfc8e7d843bec7efd23"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name2fd9cddd9174487f999cad797e1ae843"); break;
                }
                ReInitView(act);
            }
        }
        private void ReInitView(ActionDescription act)
        {
            if (act != null)
            {
                // The readable title path of the new action is recorded for the statistics before
                // anything else changes.
                string titlePath = mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(act);
                DorteRo.commonManagement.StatisticsManager.SetActionPrformance(titlePath);
                mainForm.Cursor = Cursors.Default;
                string groupName = act.groupName;
                // Side navigation is synchronised for every group except "Key Metrics".
                if (string.CompareOrdinal(groupName, "Key Metrics") != 0)
                {
                    mainForm.DoSynchronizationWithSideNavigation(act.path);
                }
                // The main window title becomes a fixed application name, a dash and the new
                // action's title.
                mainForm.Text = string.Format("{0} - {1}", "Dorvera Research System", act.title);
                // The new action goes into history with the current context, and the execute
                // manager's current index moves to it.
                mainForm.executeManager.AddHistory(act, context);
                mainForm.executeManager.currentExecuteElementInd = act.executeElementInd;
                // The holder gets the new action and runs its InitState before mainInitStateKey is
                // read back from it, so the metric key is current before Display runs and before
                // the buttons are restyled.
                if (customHolder != null)
                {
                    customHolder.action = act;
                    customHolder.InitState(act);
                    mainInitStateKey = customHolder.action.initStateKey;
                    customHolder.Display(act);
                }
                else
                {
                    mainInitStateKey = act.initStateKey;
                    // Without a holder the panel rebuilds its own requests and redraws directly.
                    InitRequests(action.initStateKey);
                    DoDisplay();
                }
                InitTabsView(action.initStateKey);
                // The context control must be a KeyStatsContextControl; any other type makes this
                // cast throw InvalidCastException.
                KeyStats.KeyStatsCommon.KeyStatsContextControl contextControl = (KeyStats.KeyStatsCommon.KeyStatsContextControl)mainForm.executeManager.GetContextControl();
                // Finally the navigation control's buttons are updated for the new action's main
                // GUID.
                contextControl.chartBookNavigationControl.CorrectAdHockButtons(act.mainGUID);
            }
        }
        private void buttonEBIT_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the EBIT actions for the F1 and Q1 views.
            if (buttonEBIT.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Namee3c0d7c863d040f18fa38e757060d71c"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name33dd2b6902444c90ae2309df41200a49"); break;
                }
                ReInitView(act);
            }
        }
        private void buttonEBITDA_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the EBITDA actions for the F1 and Q1 views.
            if (buttonEBITDA.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Namec1e1d4aafd364d6f83225c2a73b2025e"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name3361f4893b1044e997ad889baf38d1ea"); break;
                }
                ReInitView(act);
            }
        }
        private void buttonEBITDAMargin_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the EBITDA Margin actions for the F1 and Q1
            // views.
            if (buttonEBITDAMargin.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Name5376917a25274c48b353d1ccf5b816e0"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Nameb0d2fcf7d002481abde80c38d0a9a169"); break;
                }
                ReInitView(act);
            }
        }
        private void buttonPreTaxIncome_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the Pre Tax Income actions for the F1 and Q1
            // views.
            if (buttonPreTaxIncome.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Name6166f16f95e6499cb46202458ade5a98"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name266fb0d600da4a5daa3d379f179ef668"); break;
                }
                ReInitView(act);
            }
        }
        private void buttonCashFlowPerShare_Click(object sender, EventArgs e)
        {
            // Same pattern as the EPS button, with the Cash Flow Per Share actions for the F1 and
            // Q1 views.
            if (buttonCashFlowPerShare.FlatStyle != FlatStyle.Flat)
            {
                ActionDescription act = null;
                switch (viewOfState)
                {
                    case stateOfView.viewF1: act = mainForm.executeManager.GetActionByGUID("Name82f60db9f2f94ff7b4df9264c9d12409"); break;
                    case stateOfView.viewQ1: act = mainForm.executeManager.GetActionByGUID("Name77e22411879e457781e3eb5cbfb0b19c"); break;
                }
                ReInitView(act);
            }
        }
    }
}
