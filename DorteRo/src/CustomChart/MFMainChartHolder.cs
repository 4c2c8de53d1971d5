/*
 * Hosts a TeeChart chart inside a holder control that has an Infragistics toolbar, option panels
 * and menu items for frequency, history range, scale and data display. The constructor builds the
 * designer controls, sets the base date and time increment, and wires the menu and chart events.
 * It then loads a series description table from embedded XSD and XML resources, fills a color
 * list, and sets the starting selections of the option combo boxes, before hiding the panels and
 * applying a palette. Chart resizing is watched so that a natural logarithmic scale is set again
 * for the new size, and Dispose releases the designer's component container.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Themes;
using Steema.TeeChart.Tools;
using DorteRo.KeyStats;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.Properties;
using DorteRo.Constants;
using Steema.TeeChart;
using DorteRo.KeyStats.KeyStatsCommon;
using ZBaseWrapper.CommonParts.LANSAROTextBox;
using ZBaseWrapper;
using DorteRo.MFKeyCenter;

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Container that the designer code fills with nonvisual components; Dispose releases it
		/// when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private string keyFirstPart;
		private const string consensusName = "Consensus";
		private System.Windows.Forms.Panel BaseHolderControl_Fill_Panel;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _BaseHolderControl_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListTools;
		private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
		private bool customEndDate;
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
		private MFMainChartHolder.ChartPresentation chartPresentation;
		public bool needDPforTchIndAndOvr;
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
		/// <summary>
		/// Series color list, rebuilt by FillColorsList with 18 entries whose first and fourteenth
		/// colors depend on the report mode and the palette.
		/// </summary>
		private List<Color> collorsList;
		private System.Windows.Forms.GroupBox displayAsGroupBox;
		private System.Windows.Forms.RadioButton displayAsValueRadioButton;
		private bool fromLeft;
		private Steema.TeeChart.Axis axis1;
		private Steema.TeeChart.Axis axis2;
		private Steema.TeeChart.Axis axis3;
		private bool mainHasTechnical;
		private bool chartChanged;
		private bool autoSaveChartDefinitiondAfterCorrectProblem;
		private bool dragingPanel;
		private System.Windows.Forms.Button buttonClose;
		private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.GroupBox groupBoxInd;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.GroupBox groupBoxDisplay;
		private System.Windows.Forms.GroupBox groupBoxOverlays;
		private System.Windows.Forms.Button buttonMore;
		private System.Windows.Forms.GroupBox groupBoxPriceSeries;
		private Steema.TeeChart.Styles.Series mainBaseSeries;
		private Steema.TeeChart.Styles.Line mainLine;
		private Steema.TeeChart.Styles.Line line1;
		private Steema.TeeChart.Styles.Line line2;
		private Steema.TeeChart.Styles.Line line3;
		private Steema.TeeChart.Styles.Line line4;
		private Steema.TeeChart.Styles.Line line5;
		private Steema.TeeChart.Styles.Line line6;
		private Steema.TeeChart.Styles.Line line7;
		private Steema.TeeChart.Styles.Line line8;
		private Steema.TeeChart.Styles.Line line11;
		private Steema.TeeChart.Styles.Line line14;
		private Steema.TeeChart.Styles.Volume volume1;
		private Steema.TeeChart.Styles.Points points1;
		private Steema.TeeChart.Styles.Points points2;
		private Steema.TeeChart.Styles.Bar3D bar3D1;
		private Steema.TeeChart.Styles.Bar3D bar3D2;
		private Steema.TeeChart.Axis axis4;
		private System.Windows.Forms.Button ClearAllButtonFromTech;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button buttonHideOptionsFromAddPanel;
		private System.Windows.Forms.Button buttonHideFromTechPanel;
		private System.Windows.Forms.Button buttonSaveFormAddPanel;
		private System.Windows.Forms.Button buttonSaveFromTechPanel;
		private System.Windows.Forms.Button buttonOpenFormAddPanel;
		private System.Windows.Forms.Button buttonOpenFromTechPanel;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private Steema.TeeChart.Styles.Line line15;
		private bool itIsReturnsPerformance;
		private string externalInputPath;
		private System.Windows.Forms.ComboBox comboBoxMFTimeSeries;
		private System.Windows.Forms.Button choiseCategoryButtonOuter;
		private System.Windows.Forms.Label forLabelOuter;
		private System.Windows.Forms.Button addButtonOuter;
		private System.Windows.Forms.Button ClearSelectedButtonOuter;
		private System.Windows.Forms.Button buttonDefaultOuter;
		public string indexName;
		public bool indexExist;
		private bool clearAllIndexes;
		public event MFMainChartHolder.ChartWasChangedEventHandler ChartWasChanged;
		/// <summary>
		/// Starts as Rectangle.Empty, with zero location and size, until other code stores a
		/// rectangle here.
		/// </summary>
		private Rectangle rectSpreadsDefault = Rectangle.Empty;
		/// <summary>
		/// Created with the control, so code in this class can use it without a null check unless
		/// the field is reassigned.
		/// </summary>
		private CustomOverlaysWrapper overlaysWrapper = new CustomOverlaysWrapper();
		/// <summary>
		/// The constructor reads this value to pick the base date and the chart's time increment,
		/// so it must be set before the constructor body runs.
		/// </summary>
		/// <summary>
		/// This value is only a placeholder. The constructor replaces it with the standard monthly
		/// base date.
		/// </summary>
		/// <summary>
		/// Today rather than Now, so the end date carries no time of day.
		/// </summary>
		private DateTime minDate = DateTime.Now;
		/// <summary>
		/// Both dates take the clock time at construction, including the time of day, so minDate
		/// and maxDate are equal until changed.
		/// </summary>
		private DateTime maxDate = DateTime.Now;
		/// <summary>
		/// This is taken from the global setting once, when the control is created.
		/// </summary>
		/// <summary>
		/// The dictionaries below are keyed by the series key string, and they are public, so code
		/// outside this control can change them.
		/// </summary>
		private DataSet seriesDescription = new DataSet();
		/// <summary>
		/// Starts at -1, below every valid index of collorsList, whose indexes run from 0 to 17.
		/// </summary>
		private int indexOfColor = -1;
		/// <summary>
		/// True from construction and stays true until other code clears it.
		/// </summary>
		private bool itIsLoadTime = true;
		private Point dragPositionStart = new Point(0, 0);
		private Point cursorPositionStart = new Point(0, 0);
		private Point cursorPositionEnd = new Point(0, 0);
		private Rectangle cursorRectNext = Rectangle.Empty;
		private Rectangle cursorRectPrev = Rectangle.Empty;
		private int indexOfUpdated = -1;
		/// <summary>
		/// Ten slots, all 0.0 at creation; the field is public, so other code can write to them.
		/// </summary>
		public double[] indexReturn = new double[10];

		public MFMainChartHolder()
		{
			// This must run first, because every statement below reads controls, axes, series and
			// menu items that it creates; touching them earlier would throw
			// NullReferenceException.
			InitializeComponent();
			KeyStatsCommonRequest.Frequency frequency = this.frequency;
			if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly)
			{
				this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
			}
			else
			{
				this.baseDate = ConstantsHolder.standardMonthlyBaseDate;
			}
			// The time increment uses the same frequency value that was just read, so the chart's
			// axis steps match the chosen base date.
			CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
			this.topPanel.BackColor = Settings.Default.GeneralBackColor;
			this.SetToolbarOnPlace();
			this.CorrectButtonsCaptionsOnToolBar();
			// Each handler is attached once, here; all eight history range items share one
			// handler, which receives the clicked item as its sender.
			this.monthlyToolStripMenuItem.Click += this.monthlyToolStripMenuItem_Clicked;
			this.displayDataToolStripMenuItem.Click += this.displayDataToolStripMenuItem_Clicked;
			this.year1ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.years2ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.years3ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.years5ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.years10ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.years15ToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.customToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.defaultToolStripMenuItem.Click += this.setHistoryBaseDateToolStripMenuItem_Clicked;
			this.scaleToolStripMenuItem.Click += this.scaleToolStripMenuItem_Click;
			// Resizing can change the axis layout, so the handler below sets a logarithmic scale
			// again to fit the new size.
			this.topChart.SizeChanged += topChart_SizeChanged;
			this.topChart.Click += this.topChart_Click;
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			// The schema is read before the data so the DataSet already has its tables and
			// columns; with XmlReadMode.IgnoreSchema, ReadXml ignores any inline schema and drops
			// data that does not fit the loaded one.
			Stream manifestResourceStream = executingAssembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xsd");
			this.seriesDescription.ReadXmlSchema(manifestResourceStream);
			Stream manifestResourceStream2 = executingAssembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xml");
			this.seriesDescription.ReadXml(manifestResourceStream2, XmlReadMode.IgnoreSchema);
			// Legend columns take the width of their contents.
			this.topChart.Legend.ColumnWidthAuto = true;
			this.ClearContext(this.localContext);
			// The colors depend on whoI and the shared palette name as they stand at this point in
			// construction.
			this.FillColorsList();
			// Selections are set by position, so each index must exist in the designer's item list
			// or setting it throws ArgumentOutOfRangeException.
			this.comboBoxDisplay.SelectedIndex = 1;
			this.comboBoxPriceAs.SelectedIndex = 2;
			this.secondOverlayCB.SelectedIndex = 0;
			this.firstOverlayCB.SelectedIndex = 0;
			this.secondIndCB.SelectedIndex = 0;
			this.firstIndCB.SelectedIndex = 0;
			// The drop-down list is 20 font heights wide while the box keeps its size; with a font
			// height of 13 the list is 260 pixels wide.
			this.secondIndCB.DropDownWidth = this.secondIndCB.Font.Height * 20;
			this.firstIndCB.DropDownWidth = this.firstIndCB.Font.Height * 20;
			// The four extra axes start hidden, and line15 starts with no points.
			this.axis1.Visible = false;
			this.axis2.Visible = false;
			this.axis3.Visible = false;
			this.axis4.Visible = false;
			this.line15.Clear();
			// An EndPosition of 100.0 percent lets both vertical axes run the full height of the
			// chart area.
			this.topChart.Axes.Right.EndPosition = 100.0;
			this.topChart.Axes.Left.EndPosition = 100.0;
			this.panelAddLine.BringToFront();
			// The cast assumes that the first toolbar holds a ComboBoxTool keyed
			// "MainMFTimeSeries"; a tool of another type throws InvalidCastException, and index 5
			// must exist in its list.
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)ToolbarsManager.Toolbars[0].Tools["MainMFTimeSeries"];
			comboBoxTool.SelectedIndex = 5;
			// panelAddLine is brought to the front before the panels are hidden, so its stacking
			// order is already set when it is shown again.
			this.HidePanels();
			// The palette is applied last, after the series and axes above are configured.
			ColorPalettes.ApplyPalette(this.topChart.Chart,Theme.ModernPalette);
		}
		/// <summary>
		/// Builds a new list each call, replacing the old one. In a report, or with the
		/// "lightDefault" palette, the first entry is orange (255, 165, 74) and the fourteenth is
		/// DeepSkyBlue; otherwise they are bright yellow (236, 236, 0) and the near-white
		/// GhostWhite, which would barely show on a light background.
		/// </summary>
		private void FillColorsList()
		{
			this.collorsList = new List<Color>();
			if (this.whoI == BaseHolderControl.whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
			{
				this.collorsList.Add(Color.FromArgb(255, 165, 74));
			}
			else
			{
				this.collorsList.Add(Color.FromArgb(236, 236, 0));
			}
			this.collorsList.Add(Color.GreenYellow);
			this.collorsList.Add(Color.Cyan);
			this.collorsList.Add(Color.DeepPink);
			this.collorsList.Add(Color.Firebrick);
			this.collorsList.Add(Color.DarkViolet);
			this.collorsList.Add(Color.Fuchsia);
			this.collorsList.Add(Color.Gold);
			this.collorsList.Add(Color.Lime);
			this.collorsList.Add(Color.Red);
			this.collorsList.Add(Color.Purple);
			this.collorsList.Add(Color.LightSteelBlue);
			this.collorsList.Add(Color.DarkTurquoise);
			if (this.whoI == BaseHolderControl.whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
			{
				this.collorsList.Add(Color.DeepSkyBlue);
			}
			else
			{
				this.collorsList.Add(Color.GhostWhite);
			}
			this.collorsList.Add(Color.Peru);
			this.collorsList.Add(Color.Lime);
			this.collorsList.Add(Color.OrangeRed);
			this.collorsList.Add(Color.MediumBlue);
		}
		/// <summary>
		/// Only a natural logarithmic scale is handled: it is switched to linear and straight back
		/// so the axes are recalculated for the new chart size. Any other scale is left as it is.
		/// </summary>
		private void topChart_SizeChanged(object sender, EventArgs e)
		{
			bool isLogScale = this.GetScale() == BaseHolderControl.TypeOfScale.isLogarithmicE;
			if (isLogScale)
			{
				base.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLinear,true,true,false,false,1);
				base.SetScale(this.topChart, BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
			}
		}
		/// <summary>
		/// The components container is released only when disposing is true, and base.Dispose is
		/// called in every case.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
