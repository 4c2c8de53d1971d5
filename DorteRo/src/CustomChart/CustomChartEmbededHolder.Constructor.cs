/*
 * Sets up the tearsheet chart holder. After the designer controls are built, it fixes the base
 * date and sets the chart's time increment from the current frequency, lays out the toolbar, and
 * wires every history-length item plus Max, Custom and Default to one shared handler, with
 * separate handlers for monthly, scale and chart resizing. The 20, 25 and 30 year items are shown
 * only when their application settings are true. Last, it loads the series description schema and
 * data from embedded resources and applies the themes and palette.
 */
using System;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Builds the controls of the tearsheet chart and connects the frequency, history and
        /// scale menu items.
        /// </summary>
        public CustomChartEmbededHolder()
        {
            localRelativeContext = null;
            InitializeComponent();

            baseDate = ConstantsHolder.standardMonthlyBaseDate;
            CommonFunctions.SetTimeIncrement(topChart, frequency);

            SetToolbarOnPlace();
            CorrectButtonsCaptionsOnToolBar();

            this.monthlyToolStripMenuItem.Click += new EventHandler(this.monthlyToolStripMenuItem_Clicked);
            this.year1ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years2ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years3ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years5ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years10ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years15ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            // Only visibility comes from the settings; all three items still get the click handler
            // below, so switching a setting on needs no other change.
            this.years20ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years20;
            this.years25ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years25;
            this.years30ToolStripMenuItem.Visible = DorteRo.Properties.Settings.Default.Years30;
            this.years20ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years25ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years30ToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.maxToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.customToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.defaultToolStripMenuItem.Click += new EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.scaleToolStripMenuItem.Click += new EventHandler(this.scaleToolStripMenuItem_Click);
            this.topChart.SizeChanged += new EventHandler(this.topChart_SizeChanged);

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // The schema is loaded first and the XML is then read with IgnoreSchema, so the data
            // fills only the tables and columns that schema defines and any inline schema in the
            // resource is skipped.
            seriesDescription.ReadXmlSchema(assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xsd"));
            seriesDescription.ReadXml(assembly.GetManifestResourceStream("DorteRo.CustomChart.SeriesDescription.xml"), System.Data.XmlReadMode.IgnoreSchema);

            this.SetThemesAndColorPalette();
        }
    }
}
