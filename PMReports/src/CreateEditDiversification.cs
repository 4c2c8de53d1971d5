/*
 * Provides the setup panel for a diversification report. The user picks a grouping, history dates
 * and frequency, table layout flags and a chart type, and the chart is previewed on fixed sample
 * data. The panel saves these settings as a DivReport XML element and restores them from one.
 * Radio buttons carry portfolio/benchmark ChartItem template pairs in their Tag. ChartSelected
 * builds a live pair into reportChartDiv.ChartTag, and both ShowChart and WriteXmlReport read that
 * pair. m_Charts holds the chart property set handed to the chartOptions control, and NewReport
 * and OpenXMLReader replace it. Init must run before the chart handlers fire, because they index
 * into the tag pairs and sample data it builds.
 */
#region Using directives

using System;
using System.IO;
using System.Xml;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Specialized;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using ZBaseWrapper;
using ZBaseWrapper.CommonParts.HistoryTime;

using Steema.TeeChart;
using Steema.TeeChart.Tools;

#endregion

namespace PMReports
{
   /// <summary>
   /// Setup panel for a diversification report. The chart preview is drawn from built-in sample
   /// data, and the portfolio and benchmark charts are always handled as a pair: index 0 is
   /// portfolio, index 1 is benchmark.
   /// </summary>
   public class CreateEditDiversification : CreateEditBaseReport
   {
      /// <summary>
      /// Owns components created with it, such as the imageButtons list, and is disposed in
      /// Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
      private System.Windows.Forms.Panel pnlSuppress;
      private System.Windows.Forms.Label lblLayoutOptions;
      private System.Windows.Forms.CheckBox chkTableOnly;
      private System.Windows.Forms.CheckBox chkChartOnly;
      private System.Windows.Forms.Panel pnlTableFormats;
      private System.Windows.Forms.CheckBox chkTableGridlines;
      private System.Windows.Forms.CheckBox chkLedgerHighlights;
      private System.Windows.Forms.Label lblSpreadFormatting;
      private System.Windows.Forms.CheckBox chkSuppressBenchmark;
      private System.Windows.Forms.Panel pnlChart;
      /// <summary>
      /// Item list on the left. Its active-item and double-click events are wired in the
      /// constructor to drive cmdPlus and AddChangeItem.
      /// </summary>
      private DbItems dbItems1;
      private System.Windows.Forms.ImageList imageButtons;
      private System.Windows.Forms.Panel pnlPlusExt;
      private System.Windows.Forms.Button cmdPlus;
      /// <summary>
      /// Preview chart. Its ChartTag holds the current portfolio/benchmark pair, or null while
      /// charts are hidden or no saved type was restored.
      /// </summary>
      private ReportChartDiv reportChartDiv;
      private System.Windows.Forms.Panel pnlIntervals;
      private System.Windows.Forms.Panel pnlChartFullType;
      private System.Windows.Forms.RadioButton rbPie;
      private System.Windows.Forms.RadioButton rbAreaStack100;
      private System.Windows.Forms.RadioButton rbStack100;
      private System.Windows.Forms.Label lblChartType;
      private System.Windows.Forms.Panel pnlChartView;
      private System.Windows.Forms.CheckBox chk3D;
      private System.Windows.Forms.CheckBox chkLegend;
      private System.Windows.Forms.CheckBox chkCylinder;
      private System.Windows.Forms.Panel pnlChartSettings;
      /// <summary>
      /// Edits the chart property set. Its ColorPalette feeds ReportChartDiv.ColorShema, and its
      /// PaletteChanged event redraws the preview.
      /// </summary>
      private ChartOptions chartOptions;
      /// <summary>
      /// Grouping editor. It decides between classification and item grouping, receives added
      /// items, and reads and writes its own part of the report XML.
      /// </summary>
      private DivBy divByType;
      private System.Windows.Forms.Panel pnlDateControl;
      /// <summary>
      /// Date and frequency control. GetSettings and Init move the frequency pair between it and
      /// m_Freq/m_SubFreq.
      /// </summary>
      private AccountHistory accountHistory;
      private System.Windows.Forms.RadioButton rbVertTables;
      private System.Windows.Forms.RadioButton rbPaired;
      private System.Windows.Forms.Label lblClass;
      private System.Windows.Forms.RadioButton rbHorTables;
      private System.Windows.Forms.CheckBox chkTransparent;

      /// <summary>
      /// Written as the Ver attribute of every saved report.
      /// </summary>
      public static int CurrentReportVersion = 1;

      /// <summary>
      /// Chart property set saved with the report. NewReport sets it to null inside its try block
      /// before rebuilding it, so an exception there can leave it null. WriteXmlReport then falls
      /// back to the options control's set or a new one.
      /// </summary>
      private ChartsDiv m_Charts = new ChartsDiv();

      /// <summary>
      /// Handlers are attached after InitializeComponent because the controls they hang on exist
      /// only once it has run.
      /// </summary>
      public CreateEditDiversification()
      {
         // This call is required by the Windows Form Designer.
         InitializeComponent();
         // ActiveItemChanged only tracks the selection, while DblClickItem also adds the item
         // straight away.
         dbItems1.DbItems_ActiveItem += new PMReports.DbItems.ActiveItemEventHandler(this.ActiveItemChanged);
         dbItems1.DbItems_DblClickItem += new PMReports.DbItems.ActiveItemEventHandler(this.DblClickItem);
         chartOptions.NoBarOneColor = true;
         // The designer sets this to true. It is overridden here, after InitializeComponent, so
         // that daily frequency is not offered.
         accountHistory.IncludeDailyFrequency = false;
      }
      /// <summary>
      /// Exposes the history control itself, so callers can read or change its settings directly.
      /// </summary>
      public ZBaseWrapper.CommonParts.HistoryTime.AccountHistory AccountHistory
      {
         get
         {
            return accountHistory;
         }
      }
      /// <summary>
      /// Updated only when a report is written or opened.
      /// </summary>
      string m_Freq = "";
      /// <summary>
      /// Read-only. The value is written to and read from the Freq attribute of DatesPeriod.
      /// </summary>
      public string Freq
      {
         get
         {
            return m_Freq;
         }
      }
      /// <summary>
      /// Pairs with m_Freq and is saved as the Defined attribute of DatesPeriod. Both must be
      /// non-empty before OpenXMLReader re-initialises the history control.
      /// </summary>
      string m_SubFreq = "";
      public string SubFreq
      {
         get
         {
            return m_SubFreq;
         }
      }

      /// <summary>
      /// m_Init is set only at the end of the first full pass. That splits the method into a
      /// one-time setup branch and a repeatable branch that only resets the grouping control.
      /// </summary>
      protected override void Init()
      {
         // Layout is suspended across all the control changes below, so the panel is laid out once
         // at the end.
         this.SuspendLayout();
         // The item list and the sample data are filled only once. SortedList.Add throws on a
         // duplicate date key, so FillChartSectorValues must never run a second time.
         if (!m_Init)
         {
            dbItems1.FillDivHist();
         }
         // Runs on every call, first or later, so each new report starts from a freshly
         // initialised grouping.
         divByType.Init();

         // Later calls only re-initialise the grouping control. SuspendLayout is still paired with
         // ResumeLayout on this early return.
         if (m_Init)
         {
            this.ResumeLayout(false);
            this.PerformLayout();
            this.Refresh();
            return;
         }
         FillChartSectorValues();
         InitChartTypes();
         // Checking the radio button fires ChartCheckedChanged, which casts each radio's Tag to
         // ChartItem[]. InitChartTypes must therefore run first. FillChartSectorValues must also
         // run first, because the preview reads slPointsPort.
         rbStack100.Checked = true;
         chkCylinder.Checked = true;
         chkLegend.Checked = true;
         chk3D.Checked = false;
         chkTransparent.Checked = false;
         // The checkbox changes above each redraw with the tag built for the earlier state. This
         // call rebuilds the tag from the final defaults.
         ChartSelected();
         m_Init = true;
         this.ResumeLayout(false);
         this.PerformLayout();
         this.Refresh();
      }
      /// <summary>
      /// Each chart radio button carries a portfolio/benchmark template pair in its Tag. The item
      /// numbers 14/15, 23/24 and 21/22 must match the switch in OpenXMLReader, or saved reports
      /// will not restore their chart type.
      /// </summary>
      private void InitChartTypes()
      {
         // Every template gets category id -1 and empty strings. Only the type name and the item
         // numbers differ between the three pairs.
         ItemCategory ic = new ItemCategory(-1, "", "Pie", "");
         rbPie.Tag = new ChartItem[]{
                                         new ChartItem(ic, "Portfolio Div", "Portfolio Div", 14), 
                                         new ChartItem(ic, "Benchmark Div", "Benchmark Div", 15)
                                      };
         ItemCategory icStack100 = new ItemCategory(-1, "", "Stack100", "");
         rbStack100.Tag = new ChartItem[]{
                                            new ChartItem(icStack100, "Portfolio Div", "Portfolio Div", 23), 
                                            new ChartItem(icStack100, "Benchmark Div", "Benchmark Div", 24)
                                         };
         ItemCategory icArea = new ItemCategory(-1, "", "Area", "");
         rbAreaStack100.Tag = new ChartItem[]{
                                               new ChartItem(icArea, "Portfolio Div", "Portfolio Div", 21), 
                                               new ChartItem(icArea, "Benchmark Div", "Benchmark Div", 22)
                                            };
      }

      /// <summary>
      /// Sample points keyed by month-end date. SortedList keeps the periods in date order whatever
      /// the order they are added in.
      /// </summary>
      SortedList slPointsPort = new SortedList();
      /// <summary>
      /// Builds three periods of sample points: the first holds six sectors and the next two hold
      /// five. Each ChartPoint pairs a value with a sector description looked up by code and
      /// position. Each period gets a new ArrayList, so the keys never share one list.
      /// </summary>
      private void FillChartSectorValues()
      {
         ArrayList lstValues = new ArrayList();

         lstValues.Add(new ChartPoint(0.082, GroupBy.GSECT.GetSectorDescr("15", 1)));
         lstValues.Add(new ChartPoint(0.121, GroupBy.GSECT.GetSectorDescr("55", 2)));
         lstValues.Add(new ChartPoint(0.123, GroupBy.GSECT.GetSectorDescr("45", 3)));
         lstValues.Add(new ChartPoint(0.145, GroupBy.GSECT.GetSectorDescr("35", 4)));
         lstValues.Add(new ChartPoint(0.173, GroupBy.GSECT.GetSectorDescr("50", 5)));
         lstValues.Add(new ChartPoint(0.196, GroupBy.GSECT.GetSectorDescr("10", 6)));
         slPointsPort.Add(new DateTime(2014, 1, 31), lstValues);

         // Later periods hold five sectors rather than six, so the preview also shows a sector
         // dropping out over time.
         lstValues = new ArrayList();
         lstValues.Add(new ChartPoint(0.196, GroupBy.GSECT.GetSectorDescr("15", 1)));
         lstValues.Add(new ChartPoint(0.121, GroupBy.GSECT.GetSectorDescr("55", 2)));
         lstValues.Add(new ChartPoint(0.123, GroupBy.GSECT.GetSectorDescr("45", 3)));
         lstValues.Add(new ChartPoint(0.033, GroupBy.GSECT.GetSectorDescr("35", 4)));
         lstValues.Add(new ChartPoint(0.145, GroupBy.GSECT.GetSectorDescr("50", 5)));
         slPointsPort.Add(new DateTime(2014, 2, 28), lstValues);

         // The third period keeps the same five sectors and only some values change. For example,
         // the second-listed sector falls from 0.121 to 0.021 and the first from 0.196 to 0.096.
         lstValues = new ArrayList();
         lstValues.Add(new ChartPoint(0.096, GroupBy.GSECT.GetSectorDescr("15", 1)));
         lstValues.Add(new ChartPoint(0.021, GroupBy.GSECT.GetSectorDescr("55", 2)));
         lstValues.Add(new ChartPoint(0.083, GroupBy.GSECT.GetSectorDescr("45", 3)));
         lstValues.Add(new ChartPoint(0.033, GroupBy.GSECT.GetSectorDescr("35", 4)));
         lstValues.Add(new ChartPoint(0.145, GroupBy.GSECT.GetSectorDescr("50", 5)));
         slPointsPort.Add(new DateTime(2014, 3, 31), lstValues);
      }
      /// <summary>
      /// Only database or portfolio items change the active item. The add button stays enabled only
      /// while an item is active.
      /// </summary>
      private void ActiveItemChanged(object sender, ActiveItemArgs e)
      {
         if (!e.IsDatabaseOrPortfItem())
            return;
         if (e != null)
         {
            this.ActiveItem = e.ActiveItem;
            this.ActiveItemInDb = e.ActiveItemInDb;
         }
         // cmdPlus is enabled only for a non-empty ActiveItem, which matches the checks in
         // cmdPlus_Click and AddChangeItem.
         cmdPlus.Enabled = (ActiveItem != "");
      }
      /// <summary>
      /// Events raised by other sources are ignored. A double-click adds the item at once.
      /// </summary>
      private void DblClickItem(object sender, ActiveItemArgs e)
      {
         // Only double-clicks from this panel's own item list are handled.
         if (sender != dbItems1)
            return;
         ActiveItem = e.ActiveItem;
         ActiveItemInDb = e.ActiveItemInDb;
         cmdPlus.Enabled = (ActiveItem != "");
         // AddChangeItem checks ActiveItem again, so an empty item adds nothing.
         AddChangeItem();
      }

      /// <summary>
      /// Chart properties come from the saved appearance settings when there are any, and otherwise
      /// from defaults. An error is only reported, and the method still returns true with the chart
      /// panels shown.
      /// </summary>
      public override bool NewReport()
      {
         Init();
         try
         {
            // The previous set's charts are cleared before the set is dropped.
            if (m_Charts != null)
               m_Charts.ClearCharts();
            // Set to null so that the fallback below creates defaults whenever the appearance
            // settings produce no set.
            m_Charts = null;
            ChartsBase chartsTeletekst = null;
            // When the shared appearance string is empty, no settings are parsed and the defaults
            // are used.
            if (CreateEditBaseReport.ReportApperance != "")
            {
               XmlDocument xDoc = new XmlDocument();
               XmlReader reader = XmlReader.Create(new StringReader(CreateEditBaseReport.ReportApperance));
               xDoc.Load(reader);
               XmlElement root = xDoc.DocumentElement;
               if (root != null)
               {
                  string SelectedPalette;
                  // SettingChartOptions turns the appearance root into a chart set that ChartsDiv
                  // wraps. A null result falls through to defaults.
                  chartsTeletekst = SettingsDlg.SettingChartOptions(root, out SelectedPalette);
                  if (chartsTeletekst != null)
                     m_Charts = new ChartsDiv(chartsTeletekst);
               }
            }
            if (m_Charts == null)
               m_Charts = new ChartsDiv();
            // The options control gets the set built above. WriteXmlReport reads it back through
            // ChartsProperties when m_Charts is null.
            chartOptions.ChartsProperties = m_Charts;
         }
         catch (Exception ex)
         {
            MessageBox.Show("New Report Error: " + CommonFunctions.ErrorDescription(ex), 
               "New Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
         }
         // Both suppress flags are reset for a new report. The explicit ShowHideCharts(true) then
         // rebuilds the pair, whatever state the checkbox handler left.
         chkChartOnly.Checked = false;
         chkTableOnly.Checked = false;
         ShowHideCharts(true);
         return true;
      }
      /// <summary>
      /// Copies the current option values onto the ChartItem objects already in ChartTag and
      /// redraws the preview from the sample data. Because it changes those objects in place,
      /// WriteXmlReport saves the values last set here.
      /// </summary>
      private void ShowChart()
      {
         ChartItem[] prtBmk = reportChartDiv.ChartTag;
         // ChartTag is null while charts are suppressed, so there is nothing to draw.
         if (prtBmk == null)
            return;
            // Legend on and transparency off are defaults that only the pie branch below
            // overrides.
            prtBmk[0].ShowLegend = true;
            prtBmk[1].ShowLegend = true;
            prtBmk[0].Transparent = false;
            prtBmk[1].Transparent = false;

            // Cylinder and 3D apply only to bar stacks. Pie always draws in 3D and takes its
            // legend and transparency from the checkboxes. Area turns every option off.
            if (rbStack100.Checked)
         {
            prtBmk[0].BarsCylinder = chkCylinder.Checked; 
            prtBmk[1].BarsCylinder = chkCylinder.Checked; 
            prtBmk[0].Bars3D = chk3D.Checked; 
            prtBmk[1].Bars3D = chk3D.Checked; 
         }
         else
         {
            prtBmk[0].BarsCylinder = false;
            prtBmk[0].Bars3D = false; 
            prtBmk[1].BarsCylinder = false;
            prtBmk[1].Bars3D = false; 
            if (rbPie.Checked)
            {
               prtBmk[0].ShowLegend = chkLegend.Checked; 
               prtBmk[0].Bars3D = true; 
               prtBmk[0].Transparent = chkTransparent.Checked; 
               prtBmk[1].ShowLegend = chkLegend.Checked; 
               prtBmk[1].Bars3D = true; 
               prtBmk[1].Transparent = chkTransparent.Checked; 
            }
         }
         // This is set through the type, so the palette applies to every ReportChartDiv, not only
         // this preview.
         ReportChartDiv.ColorShema = chartOptions.ColorPalette;
         // The third argument is true when the grouping is not a classification.
         reportChartDiv.FillExample(slPointsPort, m_Charts, !this.divByType.IsClassification());
      }
      /// <summary>
      /// Wired to rbPie and rbStack100. CheckedChanged fires on both the button being unchecked and
      /// the one being checked, so one switch can run ChartSelected twice.
      /// </summary>
      private void ChartCheckedChanged(object sender, System.EventArgs e)
      {
         ChartSelected();
      }
      /// <summary>
      /// Builds a fresh portfolio/benchmark pair from the selected type's template plus the current
      /// option values. It also shows only the checkboxes that apply to that type.
      /// </summary>
      private void ChartSelected()
      {
         ChartItem cPtf = null;
         ChartItem cBmk = null;
         // The three checks are independent, but radio buttons in one panel exclude each other, so
         // at most one branch runs.
         if (rbStack100.Checked)
         {
            cPtf = new ChartItem(((ChartItem[])rbStack100.Tag)[0],
               chkCylinder.Checked, false, chk3D.Checked, false);
            cBmk = new ChartItem(((ChartItem[])rbStack100.Tag)[1],
               chkCylinder.Checked, false, chk3D.Checked, false);
            // Only the options that apply to bars are shown, and ShowChart enforces the same split
            // on the values.
            chkCylinder.Visible = true;
            chkLegend.Visible = false;
            chkTransparent.Visible = false;
            chk3D.Visible = true;
         }
         if (rbAreaStack100.Checked)
         {
            cPtf = new ChartItem(((ChartItem[])rbAreaStack100.Tag)[0],
               false, false, false, false);
            cBmk = new ChartItem(((ChartItem[])rbAreaStack100.Tag)[1],
               false, false, false, false);
            chkCylinder.Visible = false;
            chkLegend.Visible = false;
            chk3D.Visible = false;
            chkTransparent.Visible = false;
         }
         if (rbPie.Checked)
         {
            // Pie uses a six-argument constructor that also passes the transparency flag.
            cPtf = new ChartItem(((ChartItem[])rbPie.Tag)[0],
               false, false, true, chkLegend.Checked, chkTransparent.Checked);
            cBmk = new ChartItem(((ChartItem[])rbPie.Tag)[1],
               false, false, true, chkLegend.Checked, chkTransparent.Checked);
            chkCylinder.Visible = false;
            chkLegend.Visible = true;
            chk3D.Visible = false;
            chkTransparent.Visible = true;
         }
         // Must be assigned before ShowChart, which reads it.
         this.reportChartDiv.ChartTag = new ChartItem[] { cPtf, cBmk };
         ShowChart();
      }
      #region Chart settings

      /// <summary>
      /// A palette change only needs a redraw, because ShowChart reads ColorPalette each time.
      /// </summary>
      private void chartOptions_PaletteChanged(object sender, System.EventArgs arg)
      {
         ShowChart();
      }
      /// <summary>
      /// These checkbox handlers redraw from the existing pair. ShowChart copies the current
      /// checkbox values onto it, so no new pair is needed.
      /// </summary>
      private void chkLegend_CheckedChanged(object sender, System.EventArgs e)
      {
         ShowChart();
      }
      private void chk3D_CheckedChanged(object sender, System.EventArgs e)
      {
         ShowChart();
      }
      private void chkCylinder_CheckedChanged(object sender, System.EventArgs e)
      {
         ShowChart();
      }
      #endregion

      private void pnlIntervals_Paint(object sender, PaintEventArgs e)
      {
      }

      /// <summary>
      /// Clicking add hands the active item to the grouping control.
      /// </summary>
      private void cmdPlus_Click(object sender, System.EventArgs e)
      {
         if (ActiveItem == "")
            return;
         AddChangeItem();
      }

      private void AddChangeItem()
      {
         if (ActiveItem == "")
            return;
         // The database form of the item is passed, not the ActiveItem string.
         divByType.AddChangeItem(ActiveItemInDb);
      }
      #region Db Items
      /// <summary>
      /// A classification grouping needs no database item list, so the first two columns (the list
      /// and the add button) collapse to zero. The widths 190 and 28 restore the values set in
      /// InitializeComponent and must be kept in step with them.
      /// </summary>
      private void ShowHideDbItems()
      {
         // ColumnStyle is a class, so changing Width through these references resizes the live
         // columns.
         ColumnStyle cs0 = this.tableLayoutPanel.ColumnStyles[0];
         ColumnStyle cs1 = this.tableLayoutPanel.ColumnStyles[1];

         if (divByType.IsClassification())
         {
            cs0.Width = 0f;
            cs1.Width = 0f;
         }
         else
         {
            cs0.Width = 190f;
            cs1.Width = 28f;
         }
      }
      #endregion
      /// <summary>
      /// Writes nothing and returns false when the grouping fails its check. The saved charts are
      /// rebuilt from the current preview pair and are skipped when charts are suppressed.
      /// </summary>
      protected override bool WriteXmlReport(XmlWriter writer)
      {
         bool bChartOnly = this.chkChartOnly.Checked;
         bool bTablesOnly = this.chkTableOnly.Checked;
         bool bPortfolioOnly = this.chkSuppressBenchmark.Checked;
         bool bVertTables = rbVertTables.Checked;
         try
         {
            if (!this.divByType.CheckDiv())
               return false;

            // The set the options control edits is kept, so the shown options are saved.
            if (this.m_Charts == null)
               this.m_Charts = this.chartOptions.ChartsProperties as ChartsDiv ?? new ChartsDiv();
            // The set is cleared and refilled from ChartTag, so it holds either exactly the
            // portfolio and benchmark charts or nothing.
            this.m_Charts.ClearCharts();
            // Both the tag and the Suppress Charts checkbox are tested, so charts are skipped even
            // if a tag is still present.
            if ((this.reportChartDiv.ChartTag != null) && !chkTableOnly.Checked)
            {
               ChartItem[] prtBmk = this.reportChartDiv.ChartTag;
               m_Charts.AddChart(prtBmk[0]);
               m_Charts.AddChart(prtBmk[1]);
            }
            // The grouping, chart set, dates and table properties are all nested inside this one
            // DivReport element, which is closed at the end.
            writer.WriteStartElement("DivReport");
            writer.WriteAttributeString("Ver", CurrentReportVersion.ToString());
            writer.WriteAttributeString("PeriodType", "Historical");
            // Flags are written only when set, as "Yes". GetReportType treats the attribute's
            // presence as true and its absence as false.
            if (bChartOnly)
               writer.WriteAttributeString("ChartOnly", "Yes");
            if (chkSuppressBenchmark.Checked)
               writer.WriteAttributeString("PortfolioOnly", "Yes");
            if (bTablesOnly)
               writer.WriteAttributeString("TablesOnly", "Yes");
            if (bVertTables)
               writer.WriteAttributeString("VertTables", "Yes");
            // The grouping writes its own content. OpenXMLReader hands the same root to
            // divByType.OpenXMLReader to read it back.
            divByType.WriteXmlReport(writer);

            //Chart DataSet
            if (this.m_Charts != null)
               this.m_Charts.WriteXmlReport(writer);
            StringCollection selHistDates = new StringCollection();
            string startDate = "";
            string lastRunDate = "";
            // Refreshes m_Freq and m_SubFreq from the history control, so the Freq and SubFreq
            // properties reflect the last save.
            accountHistory.GetSettings(ref selHistDates, ref m_Freq, ref m_SubFreq, ref startDate, ref lastRunDate, false);
            writer.WriteStartElement("DatesPeriod");
            writer.WriteAttributeString("Freq", m_Freq);
            writer.WriteAttributeString("Defined", m_SubFreq);
            writer.WriteEndElement();
            // Only ledger highlights and gridlines come from checkboxes, and the first four flags
            // are fixed. OpenXMLReader reads back those two through TableProperties.CreateFromXml.
            TableProperties tableProperties = new TableProperties(false, false, true, false, chkLedgerHighlights.Checked, chkTableGridlines.Checked);
            if (tableProperties != null)
               tableProperties.WriteXmlReport(writer);
            // Closes DivReport. DatesPeriod was already closed above.
            writer.WriteEndElement();
            return true;
         }
         catch (Exception ex)
         {
            // Any exception shows the error and reports failure. The writer may then hold a partly
            // written element.
            MessageBox.Show(CommonFunctions.ErrorDescription(ex));
            return false;
         }
      }

      /// <summary>
      /// Restores the panel from a saved DivReport root in a fixed order: layout flags and item,
      /// grouping, dates, table properties, then the chart set and chart type. If the grouping
      /// fails to load, the report is rejected before any layout flag is applied.
      /// </summary>
      protected override bool OpenXMLReader(XmlReader reader)
      {
         try
         {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(reader);
            XmlElement root = (XmlElement)xDoc.DocumentElement;
            GroupBy grBy;
            ItemInDb dbUn;
            bool bChartOnly; bool bTablesOnly = false; bool bPortfolioOnly = false; bool bVertTables = false;
            GetReportType(root, out bChartOnly, out bTablesOnly, out bPortfolioOnly, out bVertTables, out grBy, out dbUn);
            // A saved item is reselected in the list only when GetReportType could resolve it.
            if (dbUn != null)
               dbItems1.SelectItem(dbUn);
            // A grouping that fails to load aborts the open with a message, and nothing after this
            // point is restored.
            if (!this.divByType.OpenXMLReader(root))
            {
               MessageBox.Show("Corrupted Report", "BELRIVEX", MessageBoxButtons.OK, MessageBoxIcon.Information);
               return false;
            }

            StringCollection selColumn = new StringCollection();
            string startDate = "";
            string lastRunDate = "";
            // This first read supplies the current column, start-date and last-run values that
            // Init needs. Freq and Defined from the file then replace the frequency pair.
            accountHistory.GetSettings(ref selColumn, ref m_Freq, ref m_SubFreq, ref startDate, ref lastRunDate, false);
            XmlElement eDatesPeriod = (XmlElement)root.SelectSingleNode("DatesPeriod");
            if (eDatesPeriod != null)
            {
               XmlAttribute xaLongName = (XmlAttribute)eDatesPeriod.Attributes.GetNamedItem("Freq");
               if (xaLongName != null)
                  m_Freq = xaLongName.Value;
               xaLongName = (XmlAttribute)eDatesPeriod.Attributes.GetNamedItem("Defined");
               if (xaLongName != null)
                  m_SubFreq = xaLongName.Value;
            }
            // The history control is re-initialised only when the file gives both values.
            // Otherwise it keeps its current settings, and the read below brings m_Freq and
            // m_SubFreq back in line with the control.
            if ((m_Freq != "") && (m_SubFreq != ""))
               accountHistory.Init(selColumn, m_Freq, m_SubFreq, startDate, lastRunDate);
            accountHistory.GetSettings(ref selColumn, ref m_Freq, ref m_SubFreq, ref startDate, ref lastRunDate, false);
            // chkChartOnly has no change handler, so it is set directly. ShowHideCharts runs
            // before chkTableOnly is set, and that checkbox's own handler then repeats the call
            // with the same value.
            this.chkChartOnly.Checked = bChartOnly;
            this.ShowHideCharts(!bTablesOnly);
            this.chkTableOnly.Checked = bTablesOnly;
            this.chkSuppressBenchmark.Checked = bPortfolioOnly;
            rbVertTables.Checked = bVertTables;
            //TableProperties
            TableProperties tprp = TableProperties.CreateFromXml(root);
            if (tprp != null)
            {
               chkLedgerHighlights.Checked = tprp.LedgerHighlights;
               chkTableGridlines.Checked = tprp.TableGridlines;
            }
            // If this returns null, the loop below is skipped and ChartTag stays null. No chart is
            // then shown, and WriteXmlReport saves none.
            this.m_Charts = ReportChartDiv.Init(root, bChartOnly);
            // ShowHideCharts(true) above has already built a ChartTag from the default radio
            // button. It is cleared so that only the saved chart type is restored.
            reportChartDiv.ChartTag = null;
            bool bChartselected = false;
            if (m_Charts != null)
            {
               this.chartOptions.ChartsProperties = m_Charts;
               chkLegend.Visible = false;
               chk3D.Visible = false;
               chkCylinder.Visible = false;
               chkTransparent.Visible = false;
               foreach (DictionaryEntry de in this.m_Charts.Charts)
               {
                  // Only the chart stored under key 1 decides the chart type and the option
                  // values. A non-numeric key makes int.Parse throw, and the outer catch then
                  // returns false.
                  if ((int.Parse(de.Key.ToString()) == 1))
                  {
                     ChartItem cht = (ChartItem)de.Value;
                     // These checkboxes fire ShowChart, which returns early because ChartTag was
                     // cleared above. The preview is rebuilt only after the radio button is set.
                     chkCylinder.Checked = cht.BarsCylinder;
                     chkLegend.Checked = cht.ShowLegend;
                     chk3D.Checked = cht.Bars3D;
                     chkTransparent.Checked = cht.Transparent;
                     // Either number of a pair is accepted, so the type is restored whichever
                     // chart of the pair is stored under key 1.
                     switch (cht.ItemNumber)
                     {
                           
                        case 14:
                        case 15:
                           this.rbPie.Checked = true;
                           this.reportChartDiv.Visible = true;
                           bChartselected = true;
                           break;
                        case 23:
                        case 24:
                           this.rbStack100.Checked = true;
                           this.reportChartDiv.Visible = true;
                           bChartselected = true;
                           break;
                        case 21:
                        case 22:
                           this.rbAreaStack100.Checked = true;
                           this.reportChartDiv.Visible = true; 
                           bChartselected = true;
                           break;
                     }
                     // Called explicitly because checking a radio button that is already checked
                     // raises no CheckedChanged. If the item number matches no case, the option
                     // checkboxes stay hidden and ChartTag stays null.
                     if (bChartselected)
                        ChartSelected();
                  }
               }
            }
            return true;
         }
         catch (Exception ex)
         {
            MessageBox.Show(CommonFunctions.ErrorDescription(ex));
            return false;
         }
      }

      /// <summary>
      /// A grouping change can switch between classification and items. That changes both the
      /// item-list column widths and the third FillExample argument, so both are refreshed.
      /// </summary>
      private void divByType_DivTypeChanged(object sender, EventArgs arg)
      {
         ShowHideDbItems();
         ShowChart();
      }

      /// <summary>
      /// Reads the layout flags and grouping from a saved report root. All outputs are reset first,
      /// so a null root yields false for every flag and null for group and item.
      /// </summary>
      public static void GetReportType(XmlNode root, out bool bChartOnly, out bool bTablesOnly, out bool bPortfolioOnly, out bool bVertTables, out GroupBy group, out ItemInDb itmDiv)
      {
         group = null;
         itmDiv = null;
         bChartOnly = bPortfolioOnly = bVertTables = bTablesOnly = false;
         if (root == null)
            return;
         int v;
         XmlAttribute xaVer = (XmlAttribute)root.Attributes.GetNamedItem("Ver");
         if (xaVer != null)
            int.TryParse(xaVer.Value, out v);
         ItemInDb item;
         // DivBy decodes the grouping and any stored item. The item is then resolved through
         // CreateEditRAReport.SearchItem, and only that result is passed out.
         DivBy.GetReportType(root, out group, out item);
         if (item != null)
            itmDiv = CreateEditRAReport.SearchItem(item);

         // Only presence is checked here, so an attribute with any value, even "No", counts as
         // true.
         xaVer = (XmlAttribute)root.Attributes.GetNamedItem("ChartOnly");
         if (xaVer != null)
            bChartOnly = true;
         xaVer = (XmlAttribute)root.Attributes.GetNamedItem("VertTables");
         if (xaVer != null)
            bVertTables = true;
         xaVer = (XmlAttribute)root.Attributes.GetNamedItem("PortfolioOnly");
         if (xaVer != null)
            bPortfolioOnly = true;
         xaVer = (XmlAttribute)root.Attributes.GetNamedItem("TablesOnly");
         if (xaVer != null)
            bTablesOnly = true;
      }
      /// <summary>
      /// The checkbox is inverted: checked means hide the charts.
      /// </summary>
      private void chkTableOnly_CheckedChanged(object sender, System.EventArgs e)
      {
         ShowHideCharts(!chkTableOnly.Checked);
      }
      /// <summary>
      /// Hiding clears ChartTag, which is what keeps WriteXmlReport from saving any charts. Showing
      /// rebuilds the pair from the selected radio button.
      /// </summary>
      private void ShowHideCharts(bool bShow)
      {
         // The four panels holding the options, view checkboxes, type radios and preview are
         // always toggled together.
         this.pnlChartSettings.Visible = bShow;
         this.pnlChartView.Visible = bShow;
         this.pnlChartFullType.Visible = bShow;
         this.pnlChart.Visible = bShow;
         if (!bShow)
         {
            reportChartDiv.ChartTag = null;
         }
         else
            ChartSelected();
      }
      #region Designer
      /// <summary>
      /// Only the pie branch of ShowChart uses the transparency flag. Every other type resets it to
      /// false, and the checkbox is hidden for them.
      /// </summary>
      private void chkTransparent_CheckedChanged(object sender, System.EventArgs e)
      {
         ShowChart();
      }
      #endregion
      #region Component Designer generated code
      /// <summary>
      /// Disposes the container's components, such as the image list, before the base class
      /// disposes the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion
      /// <summary>
      /// Builds a grid of seven columns and six rows and places each control in it. The widths
      /// given here for columns 0 and 1 are the ones ShowHideDbItems restores. Each handler is
      /// attached after that control's initial property values are set, so setting
      /// chkCylinder.Checked here raises no event.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         PMReports.ChartsSnapShot chartsSnapShot1 = new PMReports.ChartsSnapShot();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateEditDiversification));
         this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.pnlChartFullType = new System.Windows.Forms.Panel();
         this.rbPie = new System.Windows.Forms.RadioButton();
         this.rbAreaStack100 = new System.Windows.Forms.RadioButton();
         this.rbStack100 = new System.Windows.Forms.RadioButton();
         this.lblChartType = new System.Windows.Forms.Label();
         this.pnlChartView = new System.Windows.Forms.Panel();
         this.chkTransparent = new System.Windows.Forms.CheckBox();
         this.chk3D = new System.Windows.Forms.CheckBox();
         this.chkLegend = new System.Windows.Forms.CheckBox();
         this.chkCylinder = new System.Windows.Forms.CheckBox();
         this.dbItems1 = new DbItems();
         this.pnlChart = new System.Windows.Forms.Panel();
         this.reportChartDiv = new ReportChartDiv();
         this.pnlTableFormats = new System.Windows.Forms.Panel();
         this.chkTableGridlines = new System.Windows.Forms.CheckBox();
         this.chkSuppressBenchmark = new System.Windows.Forms.CheckBox();
         this.chkLedgerHighlights = new System.Windows.Forms.CheckBox();
         this.chkTableOnly = new System.Windows.Forms.CheckBox();
         this.lblSpreadFormatting = new System.Windows.Forms.Label();
         this.chkChartOnly = new System.Windows.Forms.CheckBox();
         this.lblLayoutOptions = new System.Windows.Forms.Label();
         this.pnlSuppress = new System.Windows.Forms.Panel();
         this.rbPaired = new System.Windows.Forms.RadioButton();
         this.lblClass = new System.Windows.Forms.Label();
         this.rbHorTables = new System.Windows.Forms.RadioButton();
         this.rbVertTables = new System.Windows.Forms.RadioButton();
         this.pnlChartSettings = new System.Windows.Forms.Panel();
         this.chartOptions = new ChartOptions();
         this.pnlIntervals = new System.Windows.Forms.Panel();
         this.divByType = new PMReports.DivBy();
         this.pnlPlusExt = new System.Windows.Forms.Panel();
         this.cmdPlus = new System.Windows.Forms.Button();
         this.imageButtons = new System.Windows.Forms.ImageList(this.components);
         this.pnlDateControl = new System.Windows.Forms.Panel();
         this.accountHistory = new ZBaseWrapper.CommonParts.HistoryTime.AccountHistory();
         this.tableLayoutPanel.SuspendLayout();
         this.pnlChartFullType.SuspendLayout();
         this.pnlChartView.SuspendLayout();
         this.pnlChart.SuspendLayout();
         this.pnlTableFormats.SuspendLayout();
         this.pnlSuppress.SuspendLayout();
         this.pnlChartSettings.SuspendLayout();
         this.pnlIntervals.SuspendLayout();
         this.pnlPlusExt.SuspendLayout();
         this.pnlDateControl.SuspendLayout();
         this.SuspendLayout();
         // 
         // tableLayoutPanel
         // 
         this.tableLayoutPanel.ColumnCount = 7;
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 190F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 330F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255F));
         this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         this.tableLayoutPanel.Controls.Add(this.pnlChartFullType, 4, 2);
         this.tableLayoutPanel.Controls.Add(this.pnlChartView, 6, 4);
         this.tableLayoutPanel.Controls.Add(this.dbItems1, 0, 0);
         this.tableLayoutPanel.Controls.Add(this.pnlChart, 4, 3);
         this.tableLayoutPanel.Controls.Add(this.pnlTableFormats, 3, 2);
         this.tableLayoutPanel.Controls.Add(this.pnlSuppress, 2, 2);
         this.tableLayoutPanel.Controls.Add(this.pnlChartSettings, 6, 2);
         this.tableLayoutPanel.Controls.Add(this.pnlIntervals, 2, 0);
         this.tableLayoutPanel.Controls.Add(this.pnlPlusExt, 1, 0);
         this.tableLayoutPanel.Controls.Add(this.pnlDateControl, 4, 0);
         this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
         this.tableLayoutPanel.Name = "tableLayoutPanel";
         this.tableLayoutPanel.RowCount = 6;
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.409836F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 53.11475F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.52459F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.04918F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.573771F));
         this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 0.09513755F));
         this.tableLayoutPanel.Size = new System.Drawing.Size(1517, 610);
         this.tableLayoutPanel.TabIndex = 0;
         // 
         // pnlChartFullType
         // 
         this.tableLayoutPanel.SetColumnSpan(this.pnlChartFullType, 2);
         this.pnlChartFullType.Controls.Add(this.rbPie);
         this.pnlChartFullType.Controls.Add(this.rbAreaStack100);
         this.pnlChartFullType.Controls.Add(this.rbStack100);
         this.pnlChartFullType.Controls.Add(this.lblChartType);
         this.pnlChartFullType.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlChartFullType.Location = new System.Drawing.Point(696, 360);
         this.pnlChartFullType.Name = "pnlChartFullType";
         this.pnlChartFullType.Size = new System.Drawing.Size(394, 46);
         this.pnlChartFullType.TabIndex = 53;
         // 
         // rbPie
         // 
         this.rbPie.AutoSize = true;
         this.rbPie.Location = new System.Drawing.Point(3, 16);
         this.rbPie.Name = "rbPie";
         this.rbPie.Size = new System.Drawing.Size(40, 17);
         this.rbPie.TabIndex = 46;
         this.rbPie.Text = "Pie";
         this.rbPie.UseVisualStyleBackColor = true;
         this.rbPie.CheckedChanged += new System.EventHandler(this.ChartCheckedChanged);
         // 
         // rbAreaStack100
         // 
         this.rbAreaStack100.AutoSize = true;
         this.rbAreaStack100.Location = new System.Drawing.Point(287, 16);
         this.rbAreaStack100.Name = "rbAreaStack100";
         this.rbAreaStack100.Size = new System.Drawing.Size(107, 17);
         this.rbAreaStack100.TabIndex = 45;
         this.rbAreaStack100.Text = "Area Stack 100%";
         this.rbAreaStack100.UseVisualStyleBackColor = true;
         // 
         // rbStack100
         // 
         this.rbStack100.AutoSize = true;
         this.rbStack100.Location = new System.Drawing.Point(112, 16);
         this.rbStack100.Name = "rbStack100";
         this.rbStack100.Size = new System.Drawing.Size(101, 17);
         this.rbStack100.TabIndex = 44;
         this.rbStack100.Text = "Bar Stack 100%";
         this.rbStack100.UseVisualStyleBackColor = true;
         this.rbStack100.CheckedChanged += new System.EventHandler(this.ChartCheckedChanged);
         // 
         // lblChartType
         // 
         this.lblChartType.AutoSize = true;
         this.lblChartType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblChartType.Location = new System.Drawing.Point(0, 0);
         this.lblChartType.Name = "lblChartType";
         this.lblChartType.Size = new System.Drawing.Size(69, 13);
         this.lblChartType.TabIndex = 43;
         this.lblChartType.Text = "Chart Type";
         // 
         // pnlChartView
         // 
         this.pnlChartView.Controls.Add(this.chkTransparent);
         this.pnlChartView.Controls.Add(this.chk3D);
         this.pnlChartView.Controls.Add(this.chkLegend);
         this.pnlChartView.Controls.Add(this.chkCylinder);
         this.pnlChartView.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlChartView.Location = new System.Drawing.Point(1096, 577);
         this.pnlChartView.Name = "pnlChartView";
         this.pnlChartView.Size = new System.Drawing.Size(279, 28);
         this.pnlChartView.TabIndex = 52;
         // 
         // chkTransparent
         // 
         this.chkTransparent.AutoSize = true;
         this.chkTransparent.Location = new System.Drawing.Point(165, 2);
         this.chkTransparent.Margin = new System.Windows.Forms.Padding(0);
         this.chkTransparent.Name = "chkTransparent";
         this.chkTransparent.Size = new System.Drawing.Size(83, 17);
         this.chkTransparent.TabIndex = 47;
         this.chkTransparent.Text = "Transparent";
         this.chkTransparent.UseVisualStyleBackColor = true;
         this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
         // 
         // chk3D
         // 
         this.chk3D.AutoSize = true;
         this.chk3D.Location = new System.Drawing.Point(63, 2);
         this.chk3D.Margin = new System.Windows.Forms.Padding(0);
         this.chk3D.Name = "chk3D";
         this.chk3D.Size = new System.Drawing.Size(40, 17);
         this.chk3D.TabIndex = 46;
         this.chk3D.Text = "3D";
         this.chk3D.UseVisualStyleBackColor = true;
         this.chk3D.CheckedChanged += new System.EventHandler(this.chk3D_CheckedChanged);
         // 
         // chkLegend
         // 
         this.chkLegend.AutoSize = true;
         this.chkLegend.Location = new System.Drawing.Point(103, 2);
         this.chkLegend.Margin = new System.Windows.Forms.Padding(0);
         this.chkLegend.Name = "chkLegend";
         this.chkLegend.Size = new System.Drawing.Size(62, 17);
         this.chkLegend.TabIndex = 45;
         this.chkLegend.Text = "Legend";
         this.chkLegend.UseVisualStyleBackColor = true;
         this.chkLegend.CheckedChanged += new System.EventHandler(this.chkLegend_CheckedChanged);
         // 
         // chkCylinder
         // 
         this.chkCylinder.AutoSize = true;
         this.chkCylinder.Checked = true;
         this.chkCylinder.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkCylinder.Location = new System.Drawing.Point(0, 2);
         this.chkCylinder.Margin = new System.Windows.Forms.Padding(0);
         this.chkCylinder.Name = "chkCylinder";
         this.chkCylinder.Size = new System.Drawing.Size(63, 17);
         this.chkCylinder.TabIndex = 5;
         this.chkCylinder.Text = "Cylinder";
         this.chkCylinder.UseVisualStyleBackColor = true;
         this.chkCylinder.CheckedChanged += new System.EventHandler(this.chkCylinder_CheckedChanged);
         // 
         // dbItems1
         // 
         this.dbItems1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.dbItems1.Location = new System.Drawing.Point(4, 5);
         this.dbItems1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
         this.dbItems1.Name = "dbItems1";
         this.tableLayoutPanel.SetRowSpan(this.dbItems1, 6);
         this.dbItems1.SearchVisible = true;
         this.dbItems1.Size = new System.Drawing.Size(182, 600);
         this.dbItems1.TabIndex = 48;
         // 
         // pnlChart
         // 
         this.tableLayoutPanel.SetColumnSpan(this.pnlChart, 2);
         this.pnlChart.Controls.Add(this.reportChartDiv);
         this.pnlChart.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlChart.Location = new System.Drawing.Point(696, 412);
         this.pnlChart.Name = "pnlChart";
         this.tableLayoutPanel.SetRowSpan(this.pnlChart, 2);
         this.pnlChart.Size = new System.Drawing.Size(394, 193);
         this.pnlChart.TabIndex = 47;
         // 
         // reportChartDiv
         // 
         // 
         // reportChartDiv
         // 
         this.reportChartDiv.Aspect.ColorPaletteIndex = 1;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Bottom.AxisPen.Visible = false;
         this.reportChartDiv.Axes.Bottom.Grid.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.Bottom.Labels.Visible = false;
         this.reportChartDiv.Axes.Bottom.MinorTicks.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.Bottom.Title.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.Depth.LabelsAsSeriesTitles = true;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.DepthTop.LabelsAsSeriesTitles = true;
         // 
         // 
         // 
         this.reportChartDiv.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.Left.AxisPen.Visible = false;
         this.reportChartDiv.Axes.Left.Grid.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.Left.MinorTicks.Visible = false;
         this.reportChartDiv.Axes.Left.Ticks.Visible = false;
         this.reportChartDiv.Axes.Left.Title.Angle = 0;
         // 
         // 
         // 
         this.reportChartDiv.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Axes.Visible = false;
         this.reportChartDiv.BackColor = System.Drawing.Color.Transparent;
         // 
         // 
         // 
         this.reportChartDiv.Benchmark = false;
         this.reportChartDiv.ChartTag = null;
         this.reportChartDiv.Dock = System.Windows.Forms.DockStyle.Left;
         // 
         // 
         // 
         this.reportChartDiv.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Footer.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Footer.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Header.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Header.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Header.Lines = new string[] {
        ""};
         this.reportChartDiv.Header.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Legend.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Legend.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Legend.Brush.Gradient.Visible = true;
         this.reportChartDiv.Legend.Brush.Visible = false;
         this.reportChartDiv.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
         this.reportChartDiv.Legend.Pen.Visible = false;
         this.reportChartDiv.Legend.Shadow.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Legend.Title.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Legend.Visible = false;
         this.reportChartDiv.Location = new System.Drawing.Point(0, 0);
         this.reportChartDiv.Name = "reportChartDiv";
         // 
         // 
         // 
         this.reportChartDiv.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
         this.reportChartDiv.Panel.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Panel.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Panel.Brush.Gradient.Visible = false;
         this.reportChartDiv.Panning.Allow = Steema.TeeChart.ScrollModes.None;
         this.reportChartDiv.Size = new System.Drawing.Size(403, 193);
         // 
         // 
         // 
         this.reportChartDiv.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.SubFooter.Bevel.StringColorTwo = "FF808080";
         // 
         // 
         // 
         this.reportChartDiv.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.SubHeader.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.TabIndex = 48;
         // 
         // 
         // 
         this.reportChartDiv.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Walls.Back.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Walls.Back.Brush.Gradient.Visible = false;
         this.reportChartDiv.Walls.Back.Pen.Visible = false;
         // 
         // 
         // 
         this.reportChartDiv.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         this.reportChartDiv.Walls.Bottom.Brush.Visible = false;
         this.reportChartDiv.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Walls.Bottom.Pen.Visible = false;
         this.reportChartDiv.Walls.Bottom.Transparent = true;
         // 
         // 
         // 
         this.reportChartDiv.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Walls.Left.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
         this.reportChartDiv.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
         this.reportChartDiv.Walls.Left.Brush.Visible = false;
         this.reportChartDiv.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
         this.reportChartDiv.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
         this.reportChartDiv.Walls.Left.Transparent = true;
         // 
         // 
         // 
         this.reportChartDiv.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.reportChartDiv.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
         this.reportChartDiv.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
         this.reportChartDiv.Walls.Right.Bevel.StringColorTwo = "FF808080";
         this.reportChartDiv.Walls.Visible = false;
         // 
         // pnlTableFormats
         // 
         this.pnlTableFormats.Controls.Add(this.chkTableGridlines);
         this.pnlTableFormats.Controls.Add(this.chkSuppressBenchmark);
         this.pnlTableFormats.Controls.Add(this.chkLedgerHighlights);
         this.pnlTableFormats.Controls.Add(this.chkTableOnly);
         this.pnlTableFormats.Controls.Add(this.lblSpreadFormatting);
         this.pnlTableFormats.Controls.Add(this.chkChartOnly);
         this.pnlTableFormats.Controls.Add(this.lblLayoutOptions);
         this.pnlTableFormats.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlTableFormats.Location = new System.Drawing.Point(366, 360);
         this.pnlTableFormats.Name = "pnlTableFormats";
         this.tableLayoutPanel.SetRowSpan(this.pnlTableFormats, 2);
         this.pnlTableFormats.Size = new System.Drawing.Size(324, 211);
         this.pnlTableFormats.TabIndex = 41;
         // 
         // chkTableGridlines
         // 
         this.chkTableGridlines.AutoSize = true;
         this.chkTableGridlines.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.chkTableGridlines.Location = new System.Drawing.Point(6, 130);
         this.chkTableGridlines.Name = "chkTableGridlines";
         this.chkTableGridlines.Size = new System.Drawing.Size(96, 17);
         this.chkTableGridlines.TabIndex = 29;
         this.chkTableGridlines.Text = "Table Gridlines";
         this.chkTableGridlines.UseVisualStyleBackColor = true;
         // 
         // chkSuppressBenchmark
         // 
         this.chkSuppressBenchmark.AutoSize = true;
         this.chkSuppressBenchmark.Location = new System.Drawing.Point(6, 67);
         this.chkSuppressBenchmark.Name = "chkSuppressBenchmark";
         this.chkSuppressBenchmark.Size = new System.Drawing.Size(127, 17);
         this.chkSuppressBenchmark.TabIndex = 55;
         this.chkSuppressBenchmark.Text = "Suppress Benchmark";
         this.chkSuppressBenchmark.UseVisualStyleBackColor = true;
         // 
         // chkLedgerHighlights
         // 
         this.chkLedgerHighlights.AutoSize = true;
         this.chkLedgerHighlights.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.chkLedgerHighlights.Location = new System.Drawing.Point(6, 107);
         this.chkLedgerHighlights.Name = "chkLedgerHighlights";
         this.chkLedgerHighlights.Size = new System.Drawing.Size(108, 17);
         this.chkLedgerHighlights.TabIndex = 28;
         this.chkLedgerHighlights.Text = "Ledger Highlights";
         this.chkLedgerHighlights.UseVisualStyleBackColor = true;
         // 
         // chkTableOnly
         // 
         this.chkTableOnly.AutoSize = true;
         this.chkTableOnly.Location = new System.Drawing.Point(6, 44);
         this.chkTableOnly.Name = "chkTableOnly";
         this.chkTableOnly.Size = new System.Drawing.Size(103, 17);
         this.chkTableOnly.TabIndex = 54;
         this.chkTableOnly.Text = "Suppress Charts";
         this.chkTableOnly.UseVisualStyleBackColor = true;
         this.chkTableOnly.CheckedChanged += new System.EventHandler(this.chkTableOnly_CheckedChanged);
         // 
         // lblSpreadFormatting
         // 
         this.lblSpreadFormatting.AutoSize = true;
         this.lblSpreadFormatting.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblSpreadFormatting.Location = new System.Drawing.Point(-1, 88);
         this.lblSpreadFormatting.Name = "lblSpreadFormatting";
         this.lblSpreadFormatting.Size = new System.Drawing.Size(87, 13);
         this.lblSpreadFormatting.TabIndex = 27;
         this.lblSpreadFormatting.Text = "Table Formats";
         // 
         // chkChartOnly
         // 
         this.chkChartOnly.AutoSize = true;
         this.chkChartOnly.Location = new System.Drawing.Point(6, 20);
         this.chkChartOnly.Name = "chkChartOnly";
         this.chkChartOnly.Size = new System.Drawing.Size(105, 17);
         this.chkChartOnly.TabIndex = 53;
         this.chkChartOnly.Text = "Suppress Tables";
         this.chkChartOnly.UseVisualStyleBackColor = true;
         // 
         // lblLayoutOptions
         // 
         this.lblLayoutOptions.AutoSize = true;
         this.lblLayoutOptions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblLayoutOptions.Location = new System.Drawing.Point(3, 1);
         this.lblLayoutOptions.Name = "lblLayoutOptions";
         this.lblLayoutOptions.Size = new System.Drawing.Size(50, 13);
         this.lblLayoutOptions.TabIndex = 50;
         this.lblLayoutOptions.Text = "Options";
         // 
         // pnlSuppress
         // 
         this.pnlSuppress.Controls.Add(this.rbPaired);
         this.pnlSuppress.Controls.Add(this.lblClass);
         this.pnlSuppress.Controls.Add(this.rbHorTables);
         this.pnlSuppress.Controls.Add(this.rbVertTables);
         this.pnlSuppress.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlSuppress.Location = new System.Drawing.Point(221, 360);
         this.pnlSuppress.Name = "pnlSuppress";
         this.tableLayoutPanel.SetRowSpan(this.pnlSuppress, 2);
         this.pnlSuppress.Size = new System.Drawing.Size(139, 211);
         this.pnlSuppress.TabIndex = 40;
         // 
         // rbPaired
         // 
         this.rbPaired.AutoSize = true;
         this.rbPaired.Location = new System.Drawing.Point(6, 67);
         this.rbPaired.Name = "rbPaired";
         this.rbPaired.Size = new System.Drawing.Size(112, 17);
         this.rbPaired.TabIndex = 60;
         this.rbPaired.Text = "Horizontally Paired";
         this.rbPaired.UseVisualStyleBackColor = true;
         this.rbPaired.Visible = false;
         // 
         // lblClass
         // 
         this.lblClass.AutoSize = true;
         this.lblClass.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblClass.Location = new System.Drawing.Point(3, 4);
         this.lblClass.Name = "lblClass";
         this.lblClass.Size = new System.Drawing.Size(118, 13);
         this.lblClass.TabIndex = 59;
         this.lblClass.Text = "Table Classification";
         // 
         // rbHorTables
         // 
         this.rbHorTables.AutoSize = true;
         this.rbHorTables.Checked = true;
         this.rbHorTables.Location = new System.Drawing.Point(6, 21);
         this.rbHorTables.Name = "rbHorTables";
         this.rbHorTables.Size = new System.Drawing.Size(117, 17);
         this.rbHorTables.TabIndex = 58;
         this.rbHorTables.TabStop = true;
         this.rbHorTables.Text = "Horizontally Aligned";
         this.rbHorTables.UseVisualStyleBackColor = true;
         // 
         // rbVertTables
         // 
         this.rbVertTables.AutoSize = true;
         this.rbVertTables.Location = new System.Drawing.Point(6, 44);
         this.rbVertTables.Name = "rbVertTables";
         this.rbVertTables.Size = new System.Drawing.Size(105, 17);
         this.rbVertTables.TabIndex = 57;
         this.rbVertTables.Text = "Vertically Aligned";
         this.rbVertTables.UseVisualStyleBackColor = true;
         // 
         // pnlChartSettings
         // 
         this.pnlChartSettings.Controls.Add(this.chartOptions);
         this.pnlChartSettings.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlChartSettings.Location = new System.Drawing.Point(1096, 360);
         this.pnlChartSettings.Name = "pnlChartSettings";
         this.tableLayoutPanel.SetRowSpan(this.pnlChartSettings, 2);
         this.pnlChartSettings.Size = new System.Drawing.Size(418, 211);
         this.pnlChartSettings.TabIndex = 44;
         // 
         // chartOptions
         // 
         chartsSnapShot1.ChartsPalette = SectorDescr.PALETTE.NONE;
         chartsSnapShot1.PieGrSectorsGr = "3.5";
         this.chartOptions.ChartsProperties = chartsSnapShot1;
         this.chartOptions.Location = new System.Drawing.Point(0, 0);
         this.chartOptions.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
         this.chartOptions.Name = "chartOptions";
         this.chartOptions.OneColorBar = false;
         this.chartOptions.PieGrSectorsGr = "3.5";
         this.chartOptions.RightToLeft = System.Windows.Forms.RightToLeft.No;
         this.chartOptions.Size = new System.Drawing.Size(195, 197);
         this.chartOptions.TabIndex = 46;
         this.chartOptions.PaletteChanged += new PMReports.ChartOptions.PaletteChangedHandler(this.chartOptions_PaletteChanged);
         // 
         // pnlIntervals
         // 
         this.pnlIntervals.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.tableLayoutPanel.SetColumnSpan(this.pnlIntervals, 2);
         this.pnlIntervals.Controls.Add(this.divByType);
         this.pnlIntervals.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlIntervals.Location = new System.Drawing.Point(221, 3);
         this.pnlIntervals.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
         this.pnlIntervals.Name = "pnlIntervals";
         this.tableLayoutPanel.SetRowSpan(this.pnlIntervals, 2);
         this.pnlIntervals.Size = new System.Drawing.Size(469, 344);
         this.pnlIntervals.TabIndex = 51;
         this.pnlIntervals.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlIntervals_Paint);
         // 
         // divByType
         // 
         this.divByType.Dock = System.Windows.Forms.DockStyle.Fill;
         this.divByType.Location = new System.Drawing.Point(0, 0);
         this.divByType.Name = "divByType";
         this.divByType.Size = new System.Drawing.Size(465, 340);
         this.divByType.TabIndex = 55;
         this.divByType.DivTypeChanged += new PMReports.DivBy.DivChangedHandler(this.divByType_DivTypeChanged);
         // 
         // pnlPlusExt
         // 
         this.pnlPlusExt.Controls.Add(this.cmdPlus);
         this.pnlPlusExt.Dock = System.Windows.Forms.DockStyle.Left;
         this.pnlPlusExt.Location = new System.Drawing.Point(193, 3);
         this.pnlPlusExt.Name = "pnlPlusExt";
         this.pnlPlusExt.Size = new System.Drawing.Size(22, 27);
         this.pnlPlusExt.TabIndex = 49;
         // 
         // cmdPlus
         // 
         this.cmdPlus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.cmdPlus.Dock = System.Windows.Forms.DockStyle.Top;
         this.cmdPlus.Enabled = false;
         this.cmdPlus.FlatAppearance.BorderSize = 0;
         this.cmdPlus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
         this.cmdPlus.ImageKey = "Apply2.ico";
         this.cmdPlus.ImageList = this.imageButtons;
         this.cmdPlus.Location = new System.Drawing.Point(0, 0);
         this.cmdPlus.Name = "cmdPlus";
         this.cmdPlus.Size = new System.Drawing.Size(22, 24);
         this.cmdPlus.TabIndex = 3;
         this.cmdPlus.UseVisualStyleBackColor = true;
         this.cmdPlus.Click += new System.EventHandler(this.cmdPlus_Click);
         // 
         // imageButtons
         // 
         this.imageButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageButtons.ImageStream")));
         this.imageButtons.TransparentColor = System.Drawing.Color.Transparent;
         this.imageButtons.Images.SetKeyName(0, "Plus");
         this.imageButtons.Images.SetKeyName(1, "Minus.ico");
         this.imageButtons.Images.SetKeyName(2, "Up1.ico");
         this.imageButtons.Images.SetKeyName(3, "Down.ico");
         this.imageButtons.Images.SetKeyName(4, "Insert.ico");
         this.imageButtons.Images.SetKeyName(5, "Format.ico");
         this.imageButtons.Images.SetKeyName(6, "Left.ico");
         this.imageButtons.Images.SetKeyName(7, "Right.ico");
         this.imageButtons.Images.SetKeyName(8, "Find.ico");
         this.imageButtons.Images.SetKeyName(9, "Edit.ico");
         this.imageButtons.Images.SetKeyName(10, "Format1.ico");
         this.imageButtons.Images.SetKeyName(11, "Global Navigation ZRS5-1a-inactive-forward.bmp");
         this.imageButtons.Images.SetKeyName(12, "Apply2.ico");
         this.imageButtons.Images.SetKeyName(13, "Clear1.ico");
         this.imageButtons.Images.SetKeyName(14, "Edit1.ico");
         this.imageButtons.Images.SetKeyName(15, "EDIT2.ico");
         this.imageButtons.Images.SetKeyName(16, "lookup-blue2.bmp");
         this.imageButtons.Images.SetKeyName(17, "Global Navigation ZRS5-1a-inactive-hide1.bmp");
         this.imageButtons.Images.SetKeyName(18, "Global Navigation ZRS5-1a-inactive-expand.bmp");
         this.imageButtons.Images.SetKeyName(19, "Global Navigation ZRS5-1a-active-hide1.bmp");
         this.imageButtons.Images.SetKeyName(20, "Global Navigation ZRS5-1a-active-expand.bmp");
         this.imageButtons.Images.SetKeyName(21, "Global Navigation ZRS5-1a-active-forward.bmp");
         this.imageButtons.Images.SetKeyName(22, "Global Navigation ZRS5-1a-inactive-forward.bmp");
         this.imageButtons.Images.SetKeyName(23, "Global Navigation ZRS5-1a-inactive-back.bmp");
         this.imageButtons.Images.SetKeyName(24, "Global Navigation ZRS5-1a-active-back.bmp");
         this.imageButtons.Images.SetKeyName(25, "Global Navigation ZRS5-1a-active-replace.bmp");
         this.imageButtons.Images.SetKeyName(26, "Global Navigation ZRS5-1a-inactive-replace.bmp");
         this.imageButtons.Images.SetKeyName(27, "Favorite+.ico");
         // 
         // pnlDateControl
         // 
         this.tableLayoutPanel.SetColumnSpan(this.pnlDateControl, 3);
         this.pnlDateControl.Controls.Add(this.accountHistory);
         this.pnlDateControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pnlDateControl.Location = new System.Drawing.Point(696, 3);
         this.pnlDateControl.Name = "pnlDateControl";
         this.tableLayoutPanel.SetRowSpan(this.pnlDateControl, 2);
         this.pnlDateControl.Size = new System.Drawing.Size(818, 351);
         this.pnlDateControl.TabIndex = 54;
         // 
         // accountHistory
         // 
         this.accountHistory.Dock = System.Windows.Forms.DockStyle.Fill;
         this.accountHistory.IncludeDailyFrequency = true;
         this.accountHistory.Location = new System.Drawing.Point(0, 0);
         this.accountHistory.MinimumSize = new System.Drawing.Size(100, 305);
         this.accountHistory.Name = "accountHistory";
         this.accountHistory.OnlyPresentedHistory = true;
         this.accountHistory.Size = new System.Drawing.Size(818, 351);
         this.accountHistory.TabIndex = 0;
         // 
         // CreateEditDiversification
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
         this.Controls.Add(this.tableLayoutPanel);
         this.Name = "CreateEditDiversification";
         this.tableLayoutPanel.ResumeLayout(false);
         this.pnlChartFullType.ResumeLayout(false);
         this.pnlChartFullType.PerformLayout();
         this.pnlChartView.ResumeLayout(false);
         this.pnlChartView.PerformLayout();
         this.pnlChart.ResumeLayout(false);
         this.pnlTableFormats.ResumeLayout(false);
         this.pnlTableFormats.PerformLayout();
         this.pnlSuppress.ResumeLayout(false);
         this.pnlSuppress.PerformLayout();
         this.pnlChartSettings.ResumeLayout(false);
         this.pnlIntervals.ResumeLayout(false);
         this.pnlPlusExt.ResumeLayout(false);
         this.pnlDateControl.ResumeLayout(false);
         this.ResumeLayout(false);

      }
   }
}
