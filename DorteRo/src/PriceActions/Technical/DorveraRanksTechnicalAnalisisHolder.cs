/*
 * Sets up a Windows Forms holder control around a TeeChart price chart, with combo boxes for price
 * type, overlays and indicators and a context menu for frequency and history period. The
 * constructor first builds the designer components, then picks a base date from the frequency,
 * places the toolbar and wires every history-period menu item to one shared click handler. It then
 * calls InitOverlays to set default selections and finally applies themes and colours. The state
 * fields hold the chosen overlays, indicators, price presentation and date range. InitOverlays
 * touches the combo boxes and menu items, so it can only run after InitializeComponent. Dispose
 * releases the designer container.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Functions;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
	public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
	{
		private Panel topPanel;
		private IContainer components;

		/// <summary>
		/// Selection state starts empty: no overlays, no indicators and line price presentation;
		/// InitOverlays later changes only the two indicator states.
		/// </summary>
		ContextBase.OverlayType firstOverlayState = ContextBase.OverlayType.ovNone;
		ContextBase.OverlayType secondOverlayState = ContextBase.OverlayType.ovNone;
		ContextBase.IndicatorType firstIndState = ContextBase.IndicatorType.indNone;
		ContextBase.IndicatorType secondIndState = ContextBase.IndicatorType.indNone;
		ContextBase.PricePresentAs priceTypeState = ContextBase.PricePresentAs.prcLine;


		OverlaysWrapper overlaysWrapper = new OverlaysWrapper();

		/// <summary>
		/// This starting value is replaced in the constructor by a base date chosen from the
		/// frequency; endDate stays at midnight today.
		/// </summary>
		DateTime baseDate   = System.DateTime.Now;
		DateTime endDate    = System.DateTime.Today;

		private Panel BaseHolderControl_Fill_Panel;
		private UltraToolbarsManager ToolbarsManager;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListTools;
		private ContextMenuStrip contextMenuStripChart;
		private ToolStripMenuItem frequencyToolStripMenuItem;
		private ToolStripMenuItem dailyToolStripMenuItem;
		private ToolStripMenuItem weellyToolStripMenuItem;
		private ToolStripMenuItem monthlyToolStripMenuItem;
		private ToolStripMenuItem displayDataToolStripMenuItem;

		private bool customEndDate = false;
		//to show the value
		private Steema.TeeChart.Tools.CursorTool cursorTool1;
		private GroupBox groupBox1;
		private Button updateButton;
		private ComboBox secondOverlayCB;
		private ComboBox firstOverlayCB;
		private ComboBox priceTypeCB;
		private NumericUpDown secondOvrPrm3;
		private NumericUpDown secondOvrPrm2;
		private NumericUpDown secondOvrPrm1;
		private NumericUpDown firstOvrPrm3;
		private NumericUpDown firstOvrPrm2;
		private NumericUpDown firstOvrPrm1;
		private ToolTip toolTip1;
		private GroupBox groupBoxDisplay;
		private ToolStripMenuItem historyToolStripMenuItem;
		private ToolStripMenuItem year1ToolStripMenuItem;
		private ToolStripMenuItem years2ToolStripMenuItem;
		private ToolStripMenuItem years3ToolStripMenuItem;
		private ToolStripMenuItem years5ToolStripMenuItem;
		private ToolStripMenuItem years10ToolStripMenuItem;
		private ToolStripMenuItem years15ToolStripMenuItem;
		private ToolStripMenuItem customToolStripMenuItem;
		private System.Data.DataSet IntraDayPriceDataSet;
		private System.Data.DataTable IntraDayPrice;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private Panel panel2;
		private NumericUpDown numericUpDownTest1;
		private NumericUpDown numericUpDownCount;
		private NumericUpDown numericUpDownTest2;
		private GroupBox groupBoxInd;
		private NumericUpDown secondIndPrm3;
		private NumericUpDown secondIndPrm2;
		private NumericUpDown secondIndPrm1;
		private NumericUpDown firstIndPrm3;
		private NumericUpDown firstIndPrm2;
		private NumericUpDown firstIndPrm1;
		private ComboBox secondIndCB;
		private ComboBox firstIndCB;
		private Steema.TeeChart.Styles.Line line10;
		private Steema.TeeChart.Styles.Bar3D bar3D1;
		private Steema.TeeChart.Styles.Bar3D bar3D2;
		private Steema.TeeChart.Styles.Line line11;
		private Steema.TeeChart.Styles.Line line13;
		private Steema.TeeChart.Styles.Line line14;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem moreToolStripMenuItem;
		private Panel panelManageSetIndicatorsAndOverlays;
		private Panel panel4;
		private Button buttonSetIndicatorsAndOverlays;
		private Steema.TeeChart.Styles.Line line15;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem headerToolStripMenuItem;
		private ToolStripMenuItem legendToolStripMenuItem;
		private ToolStripMenuItem bottomLegend90ToolStripMenuItem;

		private Steema.TeeChart.Styles.Bar bar1;
		private Steema.TeeChart.Styles.Bar bar2;
		private Steema.TeeChart.Styles.Bar bar3;
		private Steema.TeeChart.Styles.Bar bar4;
		private Steema.TeeChart.Styles.Bar bar5;
		private Steema.TeeChart.Styles.Bar bar6;
		private Steema.TeeChart.Styles.Bar bar7;
		private Steema.TeeChart.Styles.Bar bar8;
		private Axis axis4;
		private ToolStripMenuItem years20ToolStripMenuItem;
		private ToolStripMenuItem years25ToolStripMenuItem;
		private ToolStripMenuItem years30ToolStripMenuItem;
		private ToolStripMenuItem maxToolStripMenuItem;
		private Steema.TeeChart.Styles.Points points3;
		private Steema.TeeChart.Styles.Points points4;
		private Label label3;
		private Label label4;
		private Panel panelAct;
		private Button buttonHide;
		private Steema.TeeChart.Styles.Line line16;

		public DorveraRanksTechnicalAnalisisHolder()
		{

			InitializeComponent();


			// Any frequency other than monthly, weekly or daily falls to the default branch and
			// gets the same monthly base date as monthly.
			switch ( frequency )
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					baseDate = ConstantsHolder.standardMonthlyBaseDate;
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					baseDate = ConstantsHolder.standardWeeklyBaseDate;
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					baseDate = ConstantsHolder.standardDailyBaseDate;
					break;
				default:
					baseDate = ConstantsHolder.standardMonthlyBaseDate;
					break;
			}

			this.holderVersion = "2";



			// This runs after InitializeComponent, because topChart must already exist before its
			// time increment is set from the frequency.
			CommonFunctions.SetTimeIncrement( topChart, frequency );

			// The daily item starts checked no matter which frequency the switch above matched.
			monthlyToolStripMenuItem.Checked = false;
			weellyToolStripMenuItem.Checked = false;
			dailyToolStripMenuItem.Checked = true;

			topPanel.BackColor = Properties.Settings.Default.GeneralBackColor;

			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();

			displayDataToolStripMenuItem.Click += new EventHandler(this.displayDataToolStripMenuItem_Clicked);

			// Every history-period item, including max and custom, goes to the same handler, so a
			// new period item has to be wired here as well.
			year1ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years2ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years3ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years5ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years10ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);

			// The 20, 25 and 30 year items are wired either way; these settings only control
			// whether they are shown.
			years20ToolStripMenuItem.Visible = Properties.Settings.Default.Years20;
			years25ToolStripMenuItem.Visible = Properties.Settings.Default.Years25;
			years30ToolStripMenuItem.Visible = Properties.Settings.Default.Years30;

			years20ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years25ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			years30ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			maxToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);

			years15ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			customToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
			((Control)this.topChart).Click += new EventHandler(this.topChart_Click);

			// The defaults are applied after the menu handlers are attached and before themes are
			// set.
			InitOverlays();

			// The drop-down list width scales with the font: a 13-pixel font gives a 260-pixel
			// list, so long indicator names fit.
			this.secondIndCB.DropDownWidth = this.secondIndCB.Font.Height*20;
			this.firstIndCB.DropDownWidth = this.firstIndCB.Font.Height * 20;

			// The three extra axes are hidden, and the right axis then reaches its full end
			// position of 100.
			this.axis1.Visible = false;
			this.axis2.Visible = false;
			this.axis3.Visible = false;

			this.topChart.Axes.Right.EndPosition = 100;

			// The controls panel starts hidden and the chart takes the space.
			this.panelControls.Visible = false;

			SetThemesAndColorPalette();
		}


		private void InitOverlays()
		{
			// Three years is the default history period, and the other period items are cleared so
			// that only one shows a check.
			this.years3ToolStripMenuItem.Checked = true;

			this.year1ToolStripMenuItem.Checked = false;
			this.years2ToolStripMenuItem.Checked = false;
			this.years5ToolStripMenuItem.Checked = false;
			this.years10ToolStripMenuItem.Checked = false;
			this.years20ToolStripMenuItem.Checked = false;
			this.years25ToolStripMenuItem.Checked = false;
			this.years30ToolStripMenuItem.Checked = false;

			// With no context, HistoryPeriod is not written and baseDate keeps the value the
			// constructor chose from the frequency.
			if (context != null)
			{
				context.HistoryPeriod = "YEAR3";

				// baseDate is set after the settings call, so this value overrides anything that
				// call leaves; it lands exactly three calendar years before the current moment.
				SetSetingsByIntervalFrequency( context.HistoryPeriod ); baseDate = System.DateTime.Now.AddYears( -3 );
			}


			//------ price type
			priceTypeCB.SelectedIndex = 2;

			
			//------ second overlay
			secondOverlayCB.SelectedIndex = (int)ContextBase.OverlayType.ovNone; 
			
			//------ firstOverlayCB
			firstOverlayCB.SelectedIndex = 2; 
			// The first overlay uses a single parameter of 50, and its second and third parameters
			// are zeroed.
			firstOvrPrm1.Value = 50;
			firstOvrPrm2.Value = 0;
			firstOvrPrm3.Value = 0;

			//---- second indicator

			secondIndCB.SelectedIndex = 0;
			// The second indicator selector is reset to its first entry and then hidden, which
			// matches secondIndState being None below.
			this.secondIndCB.Visible = false;
			
			//-------- first ind
			firstIndCB.SelectedIndex = 12;

			// The indicator states are set directly rather than read back from the combo boxes, so
			// they must be kept in line with the indices chosen above by hand.
			this.firstIndState  = ContextBase.IndicatorType.indPMI;
			this.secondIndState = ContextBase.IndicatorType.indNone;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components can be null when the designer created no container-held components, so it
			// is disposed only when present and only on an explicit dispose.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			// The base dispose runs on both paths, so the base class releases its own resources
			// whether or not disposing is true.
			base.Dispose( disposing );
		}
	}
}
