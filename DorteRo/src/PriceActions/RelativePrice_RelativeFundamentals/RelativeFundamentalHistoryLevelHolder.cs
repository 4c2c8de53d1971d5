/*
 * A Windows Forms holder control that charts relative fundamental history on a TeeChart, with
 * toolbars, a context menu for frequency, history range, scale, zoom and view options, and a
 * statistics panel beside the chart. The constructor first builds the designer controls, then sets
 * the starting base date and chart time increment from the main frequency, places the toolbar and
 * wires every menu item to its click handler. It then applies themes and registers six chart
 * lines, as three pairs, with a drawing helper bound to the chart, this control and the toolbars
 * manager. Resizing the chart re-applies a logarithmic scale and corrects the axis labels, and
 * disposal releases the designer container before the base control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Export;

using DorteRo.commonManagement;
using DorteRo.commonGUI;


using DorteRo.KeyStats.KeyStatsCommon;

using DorteRo.BaseControls;
using DorteRo.Constants;
using System.Drawing.Imaging;
using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryLevelHolder : DorteRo.BaseControls.BaseHolderControl
	{
       # region Data members

        private System.Windows.Forms.Panel topPanel;
		private Steema.TeeChart.TChart topChart;
		private Steema.TeeChart.Styles.Line line1;
        private Steema.TeeChart.Styles.Line line2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private  DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private Steema.TeeChart.Styles.Line line3;
        
        private System.Data.DataTable tblRelative;
        private System.Data.DataTable tblRelativeConsensus;
        private System.Data.DataTable tblPriceRelative;
        private string keyFirstPart;
        private const string consensusName = "Consensus";
        private bool needConsensusLine;
        private Steema.TeeChart.Styles.Line line4;

        private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListTools;
		private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem displayDataToolStripMenuItem;
         private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.OriginalLine originalLine;
        private bool existQuarterly;
        private bool existAnnual;
        private bool customEndDate;
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Styles.Line line7;
        private Steema.TeeChart.Styles.Line line8;
        private Steema.TeeChart.Styles.Line line9;
        private Steema.TeeChart.Tools.PageNumber pageNumber1;
        private Steema.TeeChart.Tools.PageNumber pageNumber2;
        private System.Windows.Forms.ToolStripMenuItem historyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem defaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem year1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years2ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years3ToolStripMenuItem;        
        private System.Windows.Forms.ToolStripMenuItem years5ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customToolStripMenuItem;
        private Steema.TeeChart.Styles.Line line10;
        private Steema.TeeChart.Styles.Line line11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem scaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem zoomToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomDefaultToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem moreToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem headerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bottomLegend90ToolStripMenuItem;
        private System.Windows.Forms.Splitter splitterStatistic;
        private DorteRo.BaseControls.SeriesStatistics seriesStatistics;
        private System.Windows.Forms.ToolStripMenuItem years20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem years30ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maxToolStripMenuItem;

        private RelativeTopState holderTopState = RelativeTopState.hrvRelative;
        private Rectangle rectSpreadsDefault = Rectangle.Empty;
               
        private OverlaysWrapper overlaysWrapper = new OverlaysWrapper();
        /// <summary>
        /// All three frequencies start as monthly; the constructor reads frequencyMain to pick the
        /// starting base date and to set the chart's time increment.
        /// </summary>
        private KeyStatsCommonRequest.Frequency frequencyOriginal = KeyStatsCommonRequest.Frequency.monthly;
        private KeyStatsCommonRequest.Frequency frequencyMain = KeyStatsCommonRequest.Frequency.monthly;
        private KeyStatsCommonRequest.Frequency frequencyCompare = KeyStatsCommonRequest.Frequency.monthly;
        private bool viaInit;
        /// <summary>
        /// These start from the clock at construction; DateTime.Now keeps the time of day while
        /// DateTime.Today is midnight, so endDate and the other three can differ by hours. The
        /// constructor overwrites baseDate at once.
        /// </summary>
        private DateTime baseDate = DateTime.Now;
        private DateTime endDate = DateTime.Today;
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;

        Point locationOfMouseInChart;

        /// <summary>
        /// Field initializers run before the constructor body, so the display-data flag copies the
        /// global setting as it stands when the control is created, not when it is first shown.
        /// </summary>
        bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        bool ShowEstimates = true;

        # endregion
        # region Constructors
        /// <summary>
        /// InitializeComponent must run first: every later step reads designer-created controls
        /// such as topChart, topPanel and the menu items, which are null until it returns.
        /// </summary>
        public RelativeFundamentalHistoryLevelHolder()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // The choice reads frequencyMain, which is still its monthly initial value here, and
            // sets baseDate from ConstantsHolder.standardMonthlyBaseDate.
            KeyStatsCommonRequest.Frequency frequencyMainL = frequencyMain;
            if (frequencyMainL == KeyStatsCommonRequest.Frequency.monthly)
            {
                baseDate = ConstantsHolder.standardMonthlyBaseDate;
            }
            else
            {
                baseDate = ConstantsHolder.standardMonthlyBaseDate;
            }

            // The chart's time increment follows frequencyMain, so at construction the axis steps
            // match monthly data.
            commonManagement.CommonFunctions.SetTimeIncrement(topChart, frequencyMain);

            topPanel.BackColor = DorteRo.Properties.Settings.Default.GeneralBackColor;

            // Toolbar placement and caption fixes come after InitializeComponent because they work
            // on the toolbars manager and dock areas it creates.
            SetToolbarOnPlace();

            CorrectButtonsCaptionsOnToolBar();
            monthlyToolStripMenuItem.Click += new EventHandler(monthlyToolStripMenuItem_Clicked);
            displayDataToolStripMenuItem.Click += new EventHandler(displayDataToolStripMenuItem_Clicked);

            // Every history range item, including 20, 25 and 30 years, max, custom and default, is
            // routed to one shared handler, which receives the clicked item as the sender
            // argument.
            year1ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years2ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years3ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years5ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years10ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years15ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            // The 20, 25 and 30 year items are shown or hidden from application settings, but
            // their click handlers are attached either way, so making one visible later needs no
            // extra wiring.
            years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;

            years20ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years25ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            years30ToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            maxToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            customToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);
            defaultToolStripMenuItem.Click += new EventHandler(setHistoryBaseDateToolStripMenuItem_Clicked);

            scaleToolStripMenuItem.Click += new EventHandler(scaleToolStripMenuItem_Click);
            
            // Hooking SizeChanged makes every chart resize go through topChart_SizeChanged, which
            // re-applies a logarithmic scale and corrects the axis labels.
            topChart.SizeChanged += new EventHandler(topChart_SizeChanged);

            zoomDefaultToolStripMenuItem.Click += new EventHandler(zoomDefaultToolStripMenuItem_Click);
            zoomOutToolStripMenuItem.Click +=new EventHandler(zoomOutToolStripMenuItem_Click);
            zoomInToolStripMenuItem.Click +=new EventHandler(zoomInToolStripMenuItem_Click);
            
            // Chart clicks are handled separately from the context menu items, which the shared
            // menu strip raises on its own.
            topChart.Click += new EventHandler(topChart_Click);
            
            // The separator starts hidden; it stays so until other code sets Visible again.
            toolStripSeparator2.Visible = false;
            SetThemesAndColorPalette();

            // The drawing helper is created only after themes and palette are applied and receives
            // the chart, this control and the toolbars manager, so it works on the fully
            // configured chart.
            lansaroDrawings = new DorteRo.commonGUI.LansaroDrawings(
                topChart, this, ToolbarsManager);

            // Six lines are registered in three pairs: line1 and line7 with "tkrFakeCell", line3
            // and line9 with an empty string, line2 and line8 with "cmpFakeCell". In each pair the
            // first line passes true as the last argument and the second false; the second
            // argument is false for all six.
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line1, false, "tkrFakeCell", true));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line7, false, "tkrFakeCell", false));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line3, false, string.Empty, true));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line9, false, string.Empty, false));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line2, false, "cmpFakeCell", true));
            lansaroDrawings.mainLines.Add(new MainLineDrawings(line8, false, string.Empty, false));
        }

        /// <summary>
        /// Runs on every resize of the chart. When the scale is natural logarithmic, it switches to
        /// linear and straight back to logarithmic with the same other arguments, so the
        /// logarithmic scale is applied again for the new size.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            if (GetScale() == TypeOfScale.isLogarithmicE)
            {
                // The linear step comes first; calling SetScale with logarithmic alone would ask
                // for the scale already in force.
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }

            // Axis label correction runs on every resize, whatever the current scale.
            CorrectAxesLebels();
        }
        # endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds container-owned components, so the
			// null check avoids disposing nothing; base.Dispose is always called, also when
			// disposing is false.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    }
}
