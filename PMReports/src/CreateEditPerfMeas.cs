/*
 * Builds the performance-measurement report editor: a static constructor registers the printable
 * tabs and loads the fund and ETF universe tables from XML, and the instance constructor fills the
 * preview charts with sample series. Init, or NewReport when no saved report XML exists, loads
 * portfolio data from the import directory, fills the client and portfolio pickers and sets
 * default dates and benchmark. Choosing a client refills the portfolio combo, and adding or
 * removing a portfolio calls SetToFrom. SetToFrom narrows the date pickers to the span that every
 * chosen portfolio and the benchmark cover, and GetFromTo reads the final period back.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Data;
using Steema.TeeChart.Styles;
using FarPoint.Win.Spread;

namespace PMReports
{
    public partial class CreateEditPerfMeas : PMReports.CreateEditBaseReport
    {
        /// <summary>
        /// Shared by all instances; the static constructor sets PrintTab and the two universe
        /// tables once per process.
        /// </summary>
        public static int CurrentReportVersion = 1;
        public static string ReportDescriptionXML = "";
        public static string PerfPorfolioSettings = "";
        /// <summary>
        /// Maps each tab control name to whether it is printed; the static constructor marks all
        /// eight tabs as printed.
        /// </summary>
        public static SortedList PrintTab = new SortedList();
        /// <summary>
        /// AddPortfolio accepts a new portfolio while the list holds at most this many items, so
        /// the list can reach ten entries.
        /// </summary>
        private const int MAX_PORT_COUNT = 9;
        private static System.Data.DataTable tableMF = null;
        private static System.Data.DataTable tableETF = null;

        /// <summary>
        /// Runs once before first use of the class. Any read or parse failure is shown in a message
        /// box and not rethrown, so tableMF and tableETF stay null and later code must allow for
        /// that.
        /// </summary>
        static CreateEditPerfMeas()
        {
            PrintTab.Add("tabManagerPerformance", true);
            PrintTab.Add("tabManagerVsBenchmarkCum", true);
            PrintTab.Add("tabManagerVsBenchmarkAnnual", true);
            PrintTab.Add("tabCalendarYearReturn", true);
            PrintTab.Add("tabRiskReturn", true);
            PrintTab.Add("tabMultiStatistic", true);
            PrintTab.Add("tabUpsideDownside", true);
            PrintTab.Add("tabCorrelationMatrix", true);

            try
            {
                XmlTextReader textReader = new XmlTextReader(BaseReport.TempDir +
                    "ZRS51UniversesPS.xml");
                // Clearing the resolver stops the reader from fetching external entities or DTDs
                // named in the file.
                textReader.XmlResolver = null;
                DataSet dsPS = new DataSet();
                dsPS.ReadXml(textReader);
                // Picks tables by name; if the file lacks a table of that name, DataSet indexing
                // returns null for it.
                tableMF = dsPS.Tables["dataTableMF"];
                tableETF = dsPS.Tables["dataTableETF"];
                textReader.Close();
            }
            catch (Exception exc)
            {
                MessageBox.Show(exc.Message, "Read ZRS51UniversesPS.xml", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private bool bETFFocus;

        /// <summary>
        /// Depends on the item order of cmbETFMF, which the constructor starts at index 0, so a new
        /// form starts in ETF mode.
        /// </summary>
        protected bool IsETF()
        {
            return (cmbETFMF.SelectedIndex == 0); // ETF if "ETFs" selected
        }

        /// <summary>
        /// Fills every preview chart with fixed sample values so the layout of each tab is visible
        /// before any real data is loaded.
        /// </summary>
        public CreateEditPerfMeas()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Legend check boxes are turned off so the sample series cannot be hidden from the
            // legend.
            chrtManagerPerf.LegendCheckbox = false;
            chrtCalendarYearReturn.LegendCheckbox = false;
            chrtRiskReturn.LegendCheckbox = false;
            chrtManagerVsBenchmark.LegendCheckbox = false;

            chrtManagerPerf.Init("Manager Performance", "", "");
            // AddLine creates series in order, so Series[0] to Series[3] below refer to the four
            // lines added here, in this order.
            chrtManagerPerf.AddLine("Portfolio #1");
            chrtManagerPerf.AddLine("Portfolio #2");
            chrtManagerPerf.AddLine("Barclays U.S. Aggr");
            chrtManagerPerf.AddLine("S&P 500");
            // Only some points get a label; the rest are added by x index and value alone.
            chrtManagerPerf.Series[0].Add(0, 100, "Q1 07");
            chrtManagerPerf.Series[0].Add(1, 106);
            chrtManagerPerf.Series[0].Add(2, 108);
            chrtManagerPerf.Series[0].Add(3, 110, "Q4 07");
            chrtManagerPerf.Series[0].Add(4, 106);
            chrtManagerPerf.Series[0].Add(5, 98);
            chrtManagerPerf.Series[0].Add(6, 86);

            chrtManagerPerf.Series[0].Add(7, 80, "Q4 08");
            chrtManagerPerf.Series[0].Add(8, 86);
            chrtManagerPerf.Series[0].Add(9, 96);
            chrtManagerPerf.Series[0].Add(10, 101);
            chrtManagerPerf.Series[0].Add(11, 105, "Q4 09"); 

            chrtManagerPerf.Series[1].Add(0, 100, "Q1 07");
            chrtManagerPerf.Series[1].Add(1, 107);
            chrtManagerPerf.Series[1].Add(2, 109);
            chrtManagerPerf.Series[1].Add(3, 118, "Q4 07");
            chrtManagerPerf.Series[1].Add(4, 104);
            chrtManagerPerf.Series[1].Add(5, 98);
            chrtManagerPerf.Series[1].Add(6, 83);

            chrtManagerPerf.Series[1].Add(7, 78, "Q4 08");
            chrtManagerPerf.Series[1].Add(8, 83);
            chrtManagerPerf.Series[1].Add(9, 96);
            chrtManagerPerf.Series[1].Add(10, 106);
            chrtManagerPerf.Series[1].Add(11, 108, "Q4 09"); 

            chrtManagerPerf.Series[2].Add(0, 100, "Q1 07");
            chrtManagerPerf.Series[2].Add(1, 101);
            chrtManagerPerf.Series[2].Add(2, 104);
            chrtManagerPerf.Series[2].Add(3, 108, "Q4 07");
            chrtManagerPerf.Series[2].Add(4, 104);
            chrtManagerPerf.Series[2].Add(5, 102);
            chrtManagerPerf.Series[2].Add(6, 104);

            chrtManagerPerf.Series[2].Add(7, 102, "Q4 08");
            chrtManagerPerf.Series[2].Add(8, 101);
            chrtManagerPerf.Series[2].Add(9, 103);
            chrtManagerPerf.Series[2].Add(10, 106);
            chrtManagerPerf.Series[2].Add(11, 109, "Q4 09");

            chrtManagerPerf.Series[3].Add(0, 100, "Q1 07");
            chrtManagerPerf.Series[3].Add(1, 103);
            chrtManagerPerf.Series[3].Add(2, 106);
            chrtManagerPerf.Series[3].Add(3, 108, "Q4 07");
            chrtManagerPerf.Series[3].Add(4, 104);
            chrtManagerPerf.Series[3].Add(5, 98);
            chrtManagerPerf.Series[3].Add(6, 95);

            chrtManagerPerf.Series[3].Add(7, 93, "Q4 08");
            chrtManagerPerf.Series[3].Add(8, 99);
            chrtManagerPerf.Series[3].Add(9, 103);
            chrtManagerPerf.Series[3].Add(10, 106);
            chrtManagerPerf.Series[3].Add(11, 110, "Q4 09");

            chrtManagerVsBenchmark.Init("Manager vs Benchmark: Return", "", "");
            chrtManagerVsBenchmark.AddBar("Portfolio #1");
            chrtManagerVsBenchmark.AddBar("Portfolio #2");
            chrtManagerVsBenchmark.AddBar("Barclays U.S. Aggr");
            chrtManagerVsBenchmark.AddBar("S&P 500");
            chrtManagerVsBenchmark.Series[0].Add(0, 6, "YTD");
            chrtManagerVsBenchmark.Series[0].Add(1, 13, "1 year");
            chrtManagerVsBenchmark.Series[0].Add(2, 16, "3 years");
            chrtManagerVsBenchmark.Series[0].Add(3, 9, "5 years");
            chrtManagerVsBenchmark.Series[0].Add(4, 9, "Analysis Per");
            chrtManagerVsBenchmark.Series[1].Add(0, 5, "YTD");
            chrtManagerVsBenchmark.Series[1].Add(1, 12, "1 year");
            chrtManagerVsBenchmark.Series[1].Add(2, 17, "3 years");
            chrtManagerVsBenchmark.Series[1].Add(3, 14, "5 years");
            chrtManagerVsBenchmark.Series[1].Add(4, 8, "Analysis Per");
            chrtManagerVsBenchmark.Series[2].Add(0, 4, "YTD");
            chrtManagerVsBenchmark.Series[2].Add(1, 4.5, "1 year");
            chrtManagerVsBenchmark.Series[2].Add(2, 2, "3 years");
            chrtManagerVsBenchmark.Series[2].Add(3, 5, "5 years");
            chrtManagerVsBenchmark.Series[2].Add(4, 4, "Analysis Per");
            chrtManagerVsBenchmark.Series[3].Add(0, 8, "YTD");
            chrtManagerVsBenchmark.Series[3].Add(1, 19, "1 year");
            chrtManagerVsBenchmark.Series[3].Add(2, 23, "3 years");
            chrtManagerVsBenchmark.Series[3].Add(3, 16, "5 years");
            chrtManagerVsBenchmark.Series[3].Add(4, 8, "Analysis Per");

            chrtCalendarYearReturn.Init("Calendar Year Return", "", "");
            chrtCalendarYearReturn.AddBar("Portfolio #1");
            chrtCalendarYearReturn.AddBar("Portfolio #2");
            chrtCalendarYearReturn.AddBar("Barclays U.S. Aggr");
            chrtCalendarYearReturn.AddBar("S&P 500");
            chrtCalendarYearReturn.Series[0].Add(0, 3, "YTD");
            // Year labels are taken from the clock; for example, when the current year is Y,
            // points 1 to 4 read Y-1, Y-2, Y-3 and Y-4.
            chrtCalendarYearReturn.Series[0].Add(1, 2, (DateTime.Now.Year - 1).ToString());
            chrtCalendarYearReturn.Series[0].Add(2, 1, (DateTime.Now.Year - 2).ToString());
            chrtCalendarYearReturn.Series[0].Add(3, 4, (DateTime.Now.Year - 3).ToString());
            chrtCalendarYearReturn.Series[0].Add(4, -6, (DateTime.Now.Year - 4).ToString());
            chrtCalendarYearReturn.Series[1].Add(0, 19, "YTD");
            chrtCalendarYearReturn.Series[1].Add(1, 22, (DateTime.Now.Year - 1).ToString());
            chrtCalendarYearReturn.Series[1].Add(2, -1, (DateTime.Now.Year - 2).ToString());
            chrtCalendarYearReturn.Series[1].Add(3, 32, (DateTime.Now.Year - 3).ToString());
            chrtCalendarYearReturn.Series[1].Add(4, -10, (DateTime.Now.Year - 4).ToString());
            chrtCalendarYearReturn.Series[2].Add(0, 20, "YTD");
            chrtCalendarYearReturn.Series[2].Add(1, 4, (DateTime.Now.Year - 1).ToString());
            chrtCalendarYearReturn.Series[2].Add(2, 5, (DateTime.Now.Year - 2).ToString());
            chrtCalendarYearReturn.Series[2].Add(3, 10, (DateTime.Now.Year - 3).ToString());
            chrtCalendarYearReturn.Series[2].Add(4, -8, (DateTime.Now.Year - 4).ToString());
            chrtCalendarYearReturn.Series[3].Add(0, 9, "YTD");
            chrtCalendarYearReturn.Series[3].Add(1, 19, (DateTime.Now.Year - 1).ToString());
            chrtCalendarYearReturn.Series[3].Add(2, 23, (DateTime.Now.Year - 2).ToString());
            chrtCalendarYearReturn.Series[3].Add(3, 16, (DateTime.Now.Year - 3).ToString());
            chrtCalendarYearReturn.Series[3].Add(4, -18, (DateTime.Now.Year - 4).ToString());

            // Unlike the bar charts, this scatter chart passes extra arguments to Init; its two
            // points per series are x then y, a risk and a return.
            chrtRiskReturn.Init("Risk / Return", "Standard Deviation", "Return", true, 0, 20, 0, 12);

            chrtRiskReturn.AddPoint("Portfolio #1", PointerStyles.LeftTriangle);
            chrtRiskReturn.AddPoint("Portfolio #2", PointerStyles.LeftTriangle);
            chrtRiskReturn.AddPoint("Barclays U.S. Aggr", PointerStyles.LeftTriangle);
            chrtRiskReturn.AddPoint("S&P 500", PointerStyles.Circle);
            chrtRiskReturn.Series[0].Add(11, 9);
            chrtRiskReturn.Series[1].Add(15, 10);
            chrtRiskReturn.Series[2].Add(3, 5);
            chrtRiskReturn.Series[3].Add(19, 7);

            chrtUpsideDownside.LegendCheckbox = false;
            chrtUpsideDownside.Init("Upside / Downside", "Downside %", "Upside %", true, -50, 250, -50, 250);

            chrtUpsideDownside.AddPoint("Portfolio #1", PointerStyles.LeftTriangle);
            chrtUpsideDownside.AddPoint("Portfolio #2", PointerStyles.LeftTriangle);
            chrtUpsideDownside.AddPoint("Barclays U.S. Aggr", PointerStyles.LeftTriangle);
            chrtUpsideDownside.AddPoint("S&P 500", PointerStyles.Circle);
            chrtUpsideDownside.Series[0].Add(49, 50);
            chrtUpsideDownside.Series[1].Add(61, 80);
            chrtUpsideDownside.Series[2].Add(10, -25);
            chrtUpsideDownside.Series[3].Add(100, 100);

            chrtMultiStatistic.LegendCheckbox = false;
            chrtMultiStatistic.Init("Multi-Statistic", "", "");
            chrtMultiStatistic.AddBar("Portfolio #1");
            chrtMultiStatistic.AddBar("Portfolio #2");
            chrtMultiStatistic.AddBar("Barclays U.S. Aggr");
            chrtMultiStatistic.AddBar("S&P 500");
            chrtMultiStatistic.Series[0].Add(0, 4.2F, "Alpha vs.\nMarket");
            chrtMultiStatistic.Series[0].Add(1, 0.5, "Beta vs.\nMarket");
            chrtMultiStatistic.Series[0].Add(2, 2, "Excess Ret vs.\nMarket");
            chrtMultiStatistic.Series[0].Add(3, 1.8F, "Sharpe\nRatio");
            chrtMultiStatistic.Series[0].Add(4, 0.2, "Inf Ratio\nvs. Market");
            chrtMultiStatistic.Series[1].Add(0, 4.8F, "Alpha vs.\nMarket");
            chrtMultiStatistic.Series[1].Add(1, 0.6F, "Beta vs.\nMarket");
            chrtMultiStatistic.Series[1].Add(2, 3.1, "Excess Ret\nvs. Market");
            chrtMultiStatistic.Series[1].Add(3, 0.8F, "Sharpe\nRatio");
            chrtMultiStatistic.Series[1].Add(4, 0.4, "Inf Ratio\nvs. Market");
            chrtMultiStatistic.Series[2].Add(0, 5.6F, "Alpha vs.\nMarket");
            chrtMultiStatistic.Series[2].Add(1, -0.1F, "Beta vs.\nMarket");
            chrtMultiStatistic.Series[2].Add(2, -0.5, "Excess Ret\nvs. Market");
            chrtMultiStatistic.Series[2].Add(3, 1.2F, "Sharpe\nRatio");
            chrtMultiStatistic.Series[2].Add(4, -0.1, "Inf Ratio\nvs. Market");
            chrtMultiStatistic.Series[3].Add(0, 4.2F, "Alphavs.\nMarket");
            chrtMultiStatistic.Series[3].Add(1, 0.5, "Beta vs.\nMarket");
            chrtMultiStatistic.Series[3].Add(2, 2, "Excess Ret\nvs. Market");
            chrtMultiStatistic.Series[3].Add(3, 1.8F, "Sharpe\nRatio");
            chrtMultiStatistic.Series[3].Add(4, 0.2, "Inf Ratio\nvs. Market");

            // Selecting index 0 makes IsETF return true; the focus handlers wired below run when
            // txtETFMF gains and loses focus.
            cmbETFMF.SelectedIndex = 0;
            txtETFMF.GotFocus += new System.EventHandler(this.txtETFMF_GotFocus);
            txtETFMF.LostFocus += new System.EventHandler(this.txtETFMF_LostFocus);
        }

        /// <summary>
        /// Saved report XML in ReportDescriptionXML takes priority and its load result is returned;
        /// only when it is empty are the defaults from Init applied.
        /// </summary>
        public override bool NewReport()
        {
            if (ReportDescriptionXML != "")
            {
                return OpenString(ReportDescriptionXML);
            }
            Init();
            return true;
        }

        /// <summary>
        /// Fills 26 year entries, from 25 years ago through the current year. The months are added
        /// in calendar order, so SelectedIndex + 1 is the month number, which GetDate, SetDate and
        /// GetFromTo rely on.
        /// </summary>
        private void InitDates()
        {
            int iYear = DateTime.Now.Year;

            cmbYearFrom.Items.Clear();
            cmbYearTo.Items.Clear();
            for (int year = iYear - 25; year <= iYear; year++)
            {
                cmbYearFrom.Items.Add(year);
                cmbYearTo.Items.Add(year);
            }
            cmbMonthTo.Items.Clear();
            cmbMonthFrom.Items.Clear();
            cmbMonthTo.Items.AddRange(new object[] {"Jan", "Feb", "Mar",
													"Apr", "May", "Jun",
													"Jul", "Aug", "Sep",
													"Oct", "Nov", "Dec"});
            cmbMonthFrom.Items.AddRange(new object[] {"Jan", "Feb", "Mar",
														 "Apr", "May", "Jun",
														 "Jul", "Aug", "Sep",
														 "Oct", "Nov", "Dec"});
        }

        /// <summary>
        /// Resets the form to defaults. All steps share one try block, so an error part way through
        /// leaves the remaining defaults unset and shows the error in a message box.
        /// </summary>
        protected override void Init()
        {
            int yearTo;
            ArrayList namesOfTables = new ArrayList();

            namesOfTables.Add("Portfolios");
            try
            {
                InitDates();

                string strFileDirectory = PMReports.PerfMeasReport.PerfImportDir;
                cmbClientNames.Items.Clear();
                cmbPortfolioCodes.Items.Clear();
                txtPortNickName.Text = "";
                XmlReader reader  = null;
                XmlNode nodePerfSettings = null;
                // The saved settings string is parsed only to find the ReportData/PerformanceData
                // node under the root element; if either is missing, null is passed to
                // ReadPerfDir.
                if (CreateEditPerfMeas.PerfPorfolioSettings != "")
                {
                    XmlDocument doc = new XmlDocument();                    
                    // Set XML Reader settings
                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.IgnoreWhitespace = true;
                    settings.IgnoreComments = true;

                    reader = XmlReader.Create(new StringReader(CreateEditPerfMeas.PerfPorfolioSettings), settings);
                    doc.Load(reader);
                    
                    XmlNode nodePerf = doc.DocumentElement.SelectSingleNode("ReportData");
                    if (nodePerf != null)
                        nodePerfSettings = nodePerf.SelectSingleNode("PerformanceData");
                }

                // Client names are loaded only when an import directory is set and ReadPerfDir
                // reports success; otherwise both pickers stay empty.
                if (strFileDirectory != "")
                {
                    if (PortfolioPerf.ReadPerfDir(strFileDirectory, nodePerfSettings))
                    {
                        SortedList sl = PortfolioPerf.ClientNames();

                        foreach (DictionaryEntry de in sl)
                        {
                            cmbClientNames.Items.Add(de.Key);
                        }
                        if (sl.Count > 0)
                        {
                            // Selecting the first client and calling NewClient fills the portfolio
                            // combo for that client.
                            cmbClientNames.SelectedIndex = 0;
                            NewClient();
                        }
                    }
                }

                if (reader != null)
                {
                    reader.Close();
                }

                yearTo = DateTime.Now.Year;

                // FindString matches by prefix, so the year picker lands on the year ten years
                // before the current one.
                cmbYearFrom.SelectedIndex = cmbYearFrom.FindString((yearTo - 10).ToString());
                cmbYearTo.SelectedIndex = cmbYearTo.FindString(yearTo.ToString());

                // Before the 5th of a month the default month steps back two months instead of
                // one; for example, on the 3rd of June both pickers show April, and on the 10th
                // they show May.
                if (DateTime.Now.Day >= 5)
                {
                    cmbMonthFrom.SelectedIndex = cmbMonthFrom.FindString(DateTime.Now.AddMonths(-1).ToString("MMM"));
                    cmbMonthTo.SelectedIndex = cmbMonthTo.FindString(DateTime.Now.AddMonths(-1).ToString("MMM"));
                }
                else
                {
                    cmbMonthFrom.SelectedIndex = cmbMonthFrom.FindString(DateTime.Now.AddMonths(-2).ToString("MMM"));
                    cmbMonthTo.SelectedIndex = cmbMonthTo.FindString(DateTime.Now.AddMonths(-2).ToString("MMM"));
                }

                // The benchmark object is kept in Tag, and GetToFrom and GetToFromPortfolios read
                // it back from there; the box shows its ToString text.
                txtBenchmark.Tag = new PortfolioPerf("SP500", "indexes", "S&P 500", 6);
                txtBenchmark.Text = txtBenchmark.Tag.ToString();

                // Gray text marks the box as showing a hint rather than a real entry.
                txtETFMF.ForeColor = SystemColors.GrayText;
                txtETFMF.Text = "Enter Ticker or Name";
            }
            catch (Exception exc)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(exc),
                    "Init Performance Data", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Draws two dash-dot lines through the first point of the fourth series: one across the
        /// whole bottom axis at that point's y pixel and one along the whole left axis at its x
        /// pixel. With the upside/downside sample data that point is (100, 100).
        /// </summary>
        private void DrawShape(Steema.TeeChart.TChart chart)
        {
            chart.Graphics3D.Pen.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
            chart.Graphics3D.Brush.Visible = true;
            chart.Graphics3D.Brush.Color = Color.BlueViolet;

            // CalcXPosValue turns an axis value into a pixel, while the series CalcXPos and
            // CalcYPos take a point index, here 0.
            chart.Graphics3D.Line(chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Maximum),
                                  chart.Series[3].CalcYPos(0),
                                  chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Minimum),
                                  chart.Series[3].CalcYPos(0));

            chart.Graphics3D.Line(chart.Series[3].CalcXPos(0),
                                  chart.Axes.Left.CalcYPosValue(chart.Axes.Left.Maximum),
                                  chart.Series[3].CalcXPos(0),
                                  chart.Axes.Left.CalcYPosValue(chart.Axes.Left.Minimum));
        }
        private void cmbClientNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            NewClient();
        }
        /// <summary>
        /// Lists the selected client's portfolios in the order of the sorted list returned for that
        /// client and selects the first. An empty client name leaves the portfolio combo unchanged.
        /// </summary>
        private void NewClient()
        {
            string sClientName = cmbClientNames.Text;

            if (sClientName != "")
            {
                SortedList slOldPortfolios = PortfolioPerf.ClientPortfolios(sClientName);

                cmbPortfolioCodes.Items.Clear();

                foreach (DictionaryEntry pair in slOldPortfolios)
                {
                    // The combo holds the PortfolioPerf objects themselves, which the add button
                    // and FindPortfolio cast back.
                    cmbPortfolioCodes.Items.Add(pair.Value);
                }
                if (slOldPortfolios.Count > 0)
                {
                    cmbPortfolioCodes.SelectedIndex = 0;
                }
            }
        }

        private void cmdAddPortfolio_Click(object sender, EventArgs e)
        {
            if (cmbPortfolioCodes.SelectedItem != null)
            {
                AddPortfolio((PortfolioPerf)cmbPortfolioCodes.SelectedItem);
            }
        }

        /// <summary>
        /// Looks up a portfolio by code among the items of the current client's combo, ignoring
        /// case; returns null when the combo is empty or no code matches.
        /// </summary>
        private PortfolioPerf FindPortfolio(string sPortCode)
        {
            if (cmbPortfolioCodes.Items.Count > 0)
            {
                sPortCode = sPortCode.ToLower();
                foreach (PortfolioPerf pf in cmbPortfolioCodes.Items)
                {
                    if (pf.PortfolioCode.ToLower() == sPortCode)
                    {
                        return pf;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Duplicates are detected by display text: a portfolio already in the list is selected
        /// instead of added again. Returns false only when the list is full; in every other case it
        /// refreshes the buttons and returns true.
        /// </summary>
        private bool AddPortfolio(PortfolioPerf port)
        {
            int iIndex;

            iIndex = lstPortfolios.FindStringExact(port.ToString());
            if (iIndex == -1)
            {
                if (lstPortfolios.Items.Count <= MAX_PORT_COUNT)
                {
                    lstPortfolios.Items.Add(port);
                    // Adding a portfolio can shrink the common data span, so the date pickers are
                    // refitted.
                    SetToFrom();
                }
                else
                {
                    MessageBox.Show("Too many portfolios selected",
                        "Performance Measurement", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
            }
            else
            {
                lstPortfolios.SelectedIndex = iIndex;
            }
            EnDis();
            return true;
        }

        /// <summary>
        /// Mirrors the selected portfolio into the nickname box, keeping the object in Tag, and
        /// shows its first to last data date in short date format. With nothing selected the add
        /// and benchmark buttons are disabled and the fields cleared.
        /// </summary>
        private void cmbPortfolioNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbPortfolioCodes.SelectedItem != null)
            {
                PortfolioPerf pf = (PortfolioPerf)cmbPortfolioCodes.SelectedItem;
                cmdAddPortfolio.Enabled = true;
                cmdBenchPortfolio.Enabled = true;
                txtPortNickName.Tag = pf;
                txtPortNickName.Text = pf.NickName;
                txtDates.Text = pf.InseptionDate.ToString("d") + " - " + pf.LastDataDate.ToString("d");
            }
            else
            {
                cmdAddPortfolio.Enabled = false;
                cmdBenchPortfolio.Enabled = false;
                txtPortNickName.Tag = null;
                txtPortNickName.Text = "";
                txtDates.Text = "";
            }
        }

        private void lstPortfolios_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnDis();
        }

        /// <summary>
        /// After removal the item before the removed one is selected, or the first item if index 0
        /// was removed. For example, removing index 3 selects index 2; with nothing selected iSel
        /// becomes -2 and index 0 is chosen when items remain.
        /// </summary>
        private void cmdDeletePortfolio_Click(object sender, EventArgs e)
        {
            int iSel = lstPortfolios.SelectedIndex;

            if (iSel >= 0)
            {
                lstPortfolios.Items.RemoveAt(iSel);
                SetToFrom();
            }
            iSel--;
            if (lstPortfolios.Items.Count > 0)
            {
                lstPortfolios.SelectedIndex = iSel >= 0 ? iSel : 0;
            }
            EnDis();
        }
        /// <summary>
        /// Fits the date pickers to the span shared by every listed portfolio and the benchmark,
        /// and stores the span's end in rbMostRecent.Tag for GetFromTo. The start is moved forward
        /// only if it lies before that span, and the end is moved back only when the explicit end
        /// option is checked.
        /// </summary>
        private void SetToFrom()
        {
            DateTime dtMax, dtMin;

            GetToFrom(out dtMax, out dtMin);
            rbMostRecent.Tag = dtMax;
            rbMostRecent.Text = "Most Recent (" + dtMax.ToString("MMM") + " " + dtMax.Year + ")";

            // An unselected start picker yields DateTime.MinValue from GetDate, which is below any
            // real dtMin, so an empty start picker is filled from dtMin here.
            if (GetDate(cmbMonthFrom, cmbYearFrom, false) < dtMin)
            {
                SetDate(dtMin, cmbMonthFrom, cmbYearFrom);
            }
            // Likewise an unselected end picker yields DateTime.MaxValue, which exceeds any real
            // dtMax, so it gets dtMax.
            if (rbTo.Checked && GetDate(cmbMonthTo, cmbYearTo, true) > dtMax)
            {
                SetDate(dtMax, cmbMonthTo, cmbYearTo);
            }
        }
        /// <summary>
        /// Returns the portfolios that limit a given date. With bMax it collects those whose last
        /// data month is before dt; otherwise those whose first data month is after dt, skipping
        /// indexes. The benchmark is tested the same way and, if it qualifies, appended last.
        /// </summary>
        private ArrayList GetToFromPortfolios(DateTime dt, bool bMax)
        {
            PortfolioPerf pfb = (PortfolioPerf)txtBenchmark.Tag;
            ArrayList al = new ArrayList();

            foreach (PortfolioPerf pf in lstPortfolios.Items)
            {
                if (bMax)
                {
                    if (pf != null && pf.MostRecentMonth < dt)
                    {
                        al.Add(pf);
                    }
                }
                else
                {
                    if (pf != null && pf.MostHistMonth > dt && !pf.IsIndex())
                    {
                        al.Add(pf);
                    }
                }
            }
            if (bMax)
            {
                if (pfb != null && pfb.MostRecentMonth < dt)
                {
                    al.Add(pfb);
                }
            }
            else
            {
                if (pfb != null && pfb.MostHistMonth > dt && !pfb.IsIndex())
                {
                    al.Add(pfb);
                }
            }
            return al;
        }
        /// <summary>
        /// The shared span ends at the earliest last month and starts at the latest first month.
        /// For example, portfolios ending in March and May with a benchmark ending in June give an
        /// end of March. With no portfolios and no benchmark, the MaxValue and MinValue start
        /// values are returned unchanged.
        /// </summary>
        private void GetToFrom(out DateTime dtMax, out DateTime dtMin)
        {
            dtMax = DateTime.MaxValue;
            dtMin = DateTime.MinValue;
            PortfolioPerf pfb = (PortfolioPerf)txtBenchmark.Tag;
            foreach (PortfolioPerf pf in lstPortfolios.Items)
            {
                if (pf != null && pf.MostRecentMonth < dtMax) dtMax = pf.MostRecentMonth;
                if (pf != null && pf.MostHistMonth > dtMin) dtMin = pf.MostHistMonth;
            }
            if (pfb != null && pfb.MostRecentMonth < dtMax) dtMax = pfb.MostRecentMonth;
            if (pfb != null && pfb.MostHistMonth > dtMin) dtMin = pfb.MostHistMonth;
        }

        /// <summary>
        /// The month index follows from the calendar order set in InitDates; a year outside the 26
        /// listed years is not found, so FindStringExact returns -1 and the year picker is left
        /// with no selection.
        /// </summary>
        private void SetDate(DateTime dt, ComboBox cbM, ComboBox cbY)
        {
            cbM.SelectedIndex = dt.Month - 1;
            cbY.SelectedIndex = cbY.FindStringExact(dt.Year.ToString());
        }
        /// <summary>
        /// Returns the last day of the chosen month, for example 29 February for February 2024. If
        /// either picker has no selection it returns MaxValue for an end date and MinValue for a
        /// start date, so SetToFrom's comparisons treat the picker as out of range.
        /// </summary>
        private DateTime GetDate(ComboBox cbM, ComboBox cbY, bool bMax)
        {
            DateTime dtRes = bMax ? DateTime.MaxValue : DateTime.MinValue;
            if (cbM.SelectedIndex != -1 && cbY.SelectedIndex != -1)
            {
                int iYear = int.Parse(cbY.SelectedItem.ToString());
                int iMonth = cbM.SelectedIndex + 1;
                dtRes = new DateTime(iYear, iMonth, DateTime.DaysInMonth(iYear, iMonth)).Date;
            }
            return dtRes;
        }
        /// <summary>
        /// Both dates fall on the last day of their month. When Most Recent is chosen, the end is
        /// read from rbMostRecent.Tag, so SetToFrom must have run first; the start year picker and,
        /// for an explicit end, the end year picker must have a selection, or SelectedItem is null.
        /// </summary>
        private void GetFromTo(out DateTime dtStart, out DateTime dtEnd)
        {
            int iYearFrom = int.Parse(cmbYearFrom.SelectedItem.ToString());
            int iYearTo, iMonthTo;
            int iMonthFrom = cmbMonthFrom.SelectedIndex + 1;
            if (rbMostRecent.Checked)
            {
                iYearTo = ((DateTime)rbMostRecent.Tag).Year;
                iMonthTo = ((DateTime)rbMostRecent.Tag).Month;
            }
            else
            {
                iYearTo = int.Parse(cmbYearTo.SelectedItem.ToString());
                iMonthTo = cmbMonthTo.SelectedIndex + 1;
            }
            dtStart = new DateTime(iYearFrom, iMonthFrom, DateTime.DaysInMonth(iYearFrom, iMonthFrom));
            dtEnd = new DateTime(iYearTo, iMonthTo, DateTime.DaysInMonth(iYearTo, iMonthTo));
        }
    }
}
