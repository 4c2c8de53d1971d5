/*
 * Builds the price-action chart holder. InitializeComponent runs first because every later step
 * touches controls it creates. The constructor then lays the three option panels along the bottom
 * of topPanel and keeps them there on each resize. It sets the base date and chart time increment,
 * the toolbar, and the extra chart and menu handlers. Last, it loads the series-description data
 * set from embedded resources and fills the display-as tables.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Builds the controls, reads the series descriptions and prepares the display-as lists,
		/// as the industry-analysis custom chart does.
		/// </summary>
		public CustomChartPriceActionHolder()
		{
			selectedMainConsencusKey = string.Empty;
			InitializeComponent();

			// The option panels sit at the foot of topPanel under the chart pad, which takes the
			// height the showing panel leaves (panelAddLine_VisibleChanged); the Options... strip shows
			// until edit mode or printing hides it.
			panelChartPad.Dock = System.Windows.Forms.DockStyle.None;
			panelChartPad.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			panelManageSetIndicatorsAndOverlays.Height = 33;
			panelAddLine.Height = panelTechical.Height = 175;
			// The handler recomputes the bounds on every resize, so the panels follow topPanel's
			// size without docking.
			topPanel.SizeChanged += (s, e) =>
			{
				foreach (System.Windows.Forms.Control panel in new System.Windows.Forms.Control[] { panelManageSetIndicatorsAndOverlays, panelAddLine, panelTechical })
				{
					// Plain top-left anchoring leaves SetBounds as the only thing that places
					// these panels.
					panel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
					// Each panel's bottom edge meets topPanel's bottom. For example, a 753-high
					// topPanel puts the 175-high panelAddLine at y 578, at full width.
					panel.SetBounds(0, topPanel.Height - panel.Height, topPanel.Width, panel.Height);
				}
			};
			panelManageSetIndicatorsAndOverlays.Visible = true;
			// Running the handler once gives the chart pad its first size without waiting for a
			// visibility event.
			panelAddLine_VisibleChanged(this, EventArgs.Empty);

			baseDate = ConstantsHolder.standardMonthlyBaseDate;
			CommonFunctions.SetTimeIncrement(topChart, frequency);

			SetToolbarOnPlace();
			CorrectButtonsCaptionsOnToolBar();

			this.scaleToolStripMenuItem.Click += new EventHandler(this.scaleToolStripMenuItem_Click);
			this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
			this.topChart.ClickSeries += new Steema.TeeChart.TChart.SeriesEventHandler(this.topChart_ClickSeries);
			this.contextMenuStripChart.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripChart_Closed);

			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream schemaStream = assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xsd");
			// The schema is read first so that ReadXml, with the inline schema ignored, fills the
			// tables the .xsd defines.
			seriesDescription.ReadXmlSchema(schemaStream);
			Stream xmlStream = assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xml");
			seriesDescription.ReadXml(xmlStream, XmlReadMode.IgnoreSchema);

			this.dataTransfAbsoluteTable = new DataTable();
			this.CompliteAbsTable(this.dataTransfAbsoluteTable);
			// Only the absolute table is bound to comboBoxDisplay here. The relative table is
			// filled but not bound.
			this.comboBoxDisplay.DataSource = this.dataTransfAbsoluteTable;
			this.comboBoxDisplay.DisplayMember = "Name";
			this.comboBoxDisplay.ValueMember = "ID";
			this.dataTransfRelativeTable = new DataTable();
			this.CompliteRelativeTable(this.dataTransfRelativeTable);

			this.SetThemesAndColorPalette();
			indexOfColor = -1;
		}
	}
}
