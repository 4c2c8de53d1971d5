/*
 * Loads an XML report description, fetches the data and shows it as a snapshot made of a header, a
 * table and up to two charts, then prints or exports that view. A run goes RunReportString or
 * RunReportFile, then RunReport, then StartRunReport, which reads the date, clip flag, benchmark,
 * portfolio and additional portfolio benchmarks. StartRunReport ends with InitReport, which sets
 * the mode fields and prepares the charts and table. RunGroupReport or RunTopReport then sends one
 * request that fills the table, and fills the charts and table from it. ResizeControl places the
 * controls whenever size, mode or chart suppression changes. The grouping, top and disaggregation
 * fields are static, so every instance reads the settings of the last report initialised in the
 * process.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Excel;
using System.Collections.Generic;

namespace PMReports
{

	/// <summary>
	/// Adds a table and two chart controls to the base report and keeps the state of one run in the
	/// fields below, which the run, layout and export methods share.
	/// </summary>
	public class SnapShotReport : BaseReport
	{
		/// <summary>
		/// Read from the ReportData node in StartRunReport and passed to the constructor of each
		/// CUSTOM portfolio or benchmark built during the same run.
		/// </summary>
		protected bool m_DorveraWeight;
		/// <summary>
		/// Set in InitReport from ReportChartSS.Init and may be null. Its Charts count decides
		/// layout, chart filling and every export, and its items are read at indexes 1 and 2.
		/// </summary>
		protected ChartsSnapShot m_Charts;
        /// <summary>
        /// Read from the report description in InitReport and passed unchanged to the table's Init
        /// and to both request kinds.
        /// </summary>
        protected ArrayList m_AdditionalBenchmarks;
        /// <summary>
        /// Filled in StartRunReport with portfolios built by GetPortfolio with the benchmark flag
        /// set. It travels with m_AdditionalBenchmarks to the table and the requests.
        /// </summary>
        protected ArrayList m_AdditionalPortfolioBenchmarks;

		/// <summary>
		/// m_bChartOnly holds this instance's mode from its most recent InitReport. The other two are
		/// static, so every SnapShotReport instance shares them.
		/// </summary>
		bool m_bChartOnly = false;
		static bool m_bETFMFDisaggr = false;
		/// <summary>
		/// Raw top number text from GetReportType, which may carry an "I" suffix. RunTopReport
		/// sends it unchanged, and only TopNumberStr strips the suffix.
		/// </summary>
		static string m_TopNumb = "";

		/// <summary>
		/// When set, it receives each column width change made in the table. While it is null,
		/// width changes are not passed on.
		/// </summary>
		public CreateEditSnapShotReport EditReport;
        /// <summary>
        /// Static and shared by all instances. It is handed to the table's Init as a directory and
        /// is not read anywhere else in this class.
        /// </summary>
        public static string TearSheetReportDir = @"C:\Dorvera51\ZRSReport\";

		public static Constants.INCLUDE_ACTIONS PitchBookIncludeActions = Constants.INCLUDE_ACTIONS.NONE;

        public static Dictionary<string, string> additionalBenchmarks = new Dictionary<string, string>();

        /// <summary>
        /// Stays null until the setter gets a non-null value. While it is null, IsLicensedByUser
        /// returns false for every item.
        /// </summary>
        private static string[] m_DbBelrivexItemsLicensedByUser = null;
        public static string DbBelrivexItemsLicensedByUser
        {
            get
            {
                // The getter joins with commas what the setter split on semicolons, so "3;7" reads
                // back as "3,7". It returns "" while nothing has been set.
                if (m_DbBelrivexItemsLicensedByUser == null)
                {
                    return("");
                }
                else
                {
                    string s = "";
                    foreach (string ss in m_DbBelrivexItemsLicensedByUser)
                    {
                        // A comma goes before each entry and Substring(1) drops the first one.
                        // Setting "" stores one empty entry, so s becomes "," and the getter also
                        // returns "".
                        s = s + "," + ss;
                    }
                    if (s.Length > 0)
                    {
                        return(s.Substring(1));
                    }
                    else
                    {
                        return ("");
                    }
                }
            }
            set
            {
                // A null value is ignored, and the previous list stays.
                if (value != null)
                {
                    m_DbBelrivexItemsLicensedByUser = value.Split(';');
                }
            }
        }
        /// <summary>
        /// The array has no Contains of its own, so this resolves to the System.Linq extension,
        /// which compares strings with the default equality.
        /// </summary>
        public static bool IsLicensedByUser(int nItm)
        {
            if (m_DbBelrivexItemsLicensedByUser == null)
            {
                return false;
            }
            
            // This is an exact text match, so entries like "07" or " 7" do not match item 7.
            return(m_DbBelrivexItemsLicensedByUser.Contains(nItm.ToString()));
        }
        /// <summary>
        /// Write-only. The value goes straight to the table and is not kept here.
        /// </summary>
        public Constants.RIGHT_LIMITATIONS Limitations
        {
            set
            {
                this.reportTable1.Limitations = value;
            }
        }
		/// <summary>
		/// Write-only pass-through to the table. This control never reads the collection.
		/// </summary>
		public StringCollection PrintLANSAROPitchBook
		{
			set
			{
				this.reportTable1.PrintLANSAROPitchBook = value;
			}
		}
        /// <summary>
        /// Static, so all instances share it. StartRunReport overwrites it on each run, and both
        /// request methods pass it to RequestSS.
        /// </summary>
        protected static bool m_Clip = true;

		internal const double StockWeightThreshold = 0.0;
		public static bool IsDisaggregated
		{
            // Disaggregation applies only when the flag is set and grouping is by sectors or
            // IsACGRXS.
            get { return m_bETFMFDisaggr && m_GroupBy != null && (m_GroupBy.DorveraSectors || m_GroupBy.IsACGRXS()); }
		}
		public static bool IsGroupByReport
		{
            // A group-by report needs a grouping other than ALLH and must not be a top or all
            // report.
            get { return !IsTopOrAll && m_GroupBy != null  && m_GroupBy != GroupBy.ALLH; }
        }
        
		/// <summary>
		/// True for top reports only. IsTopOrAll also counts all-type reports, which RunTopReport
		/// sends with the input ticker count as the number.
		/// </summary>
		public static bool IsTop
		{
			get
			{
                return TopTypeDescr != null;
			}
		}
		public static bool IsTopOrAll
		{
			get
			{
                return TopTypeDescr != null || AllTypeDescr != null;
			}
		}
		public static bool IsTopHoldings
		{
			get
			{
                return TopTypeDescr != null && TopTypeDescr == GroupBy.DORVERA_ALL_HOLDINGS;
            }
		}
		/// <summary>
		/// Contains number and "I" for ICR thus the same groups will have different top 13 and top 13 by i
		/// </summary>
		public static string TopNumberStr
		{
			get
			{
                // Group reports and all-type reports return "" even when m_TopNumb still holds
                // text from an earlier description.
                if (TopTypeDescr != null)
				{
					// The text is cut at the first "I" only when something comes before it: "13I"
					// gives "13", and "13" stays "13". An "I" in the first position is kept as it
					// is.
					int nPos = m_TopNumb.ToUpper().IndexOf("I");
					if (nPos > 0)
					{
						return m_TopNumb.Substring(0, nPos);
					}
					else
					{
						return m_TopNumb.ToString();
					}
				}
				return "";
			}
		}
        public static Boolean ExistCustomVar = false;

        /// <summary>
        /// Set once to the current date when the type is first used, then rewritten by
        /// StartRunReport at the start of each run.
        /// </summary>
        public static DateTime RunDate = System.DateTime.Now.Date;
        /// <summary>
        /// Only builds the child controls. The report stays empty until one of the Run methods is
        /// called.
        /// </summary>
        public SnapShotReport()
		{
			// this call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The header and charts are passed as described below, and !m_bChartOnly is passed as the
		/// last argument. If Print throws, the message box shows, false is returned and
		/// ResizeControl does not run.
		/// </summary>
		public virtual bool PrintReport(PrinterSettings ps)
		{
            try
            {

                ReportPrintDocumentSS doc = null;

                if (m_HeaderEmpty)
                {
                    // The header is passed as null when it is empty, and the charts are passed as
                    // null when they are suppressed.
                    doc = new ReportPrintDocumentSS(ps, null, reportTable1, m_SupressCharts ? null : reportChart1, m_SupressCharts ? null : reportChart2, !m_bChartOnly);
                }
                else
                {
                    doc = new ReportPrintDocumentSS(ps, reportHeader1, reportTable1, m_SupressCharts ? null : reportChart1, m_SupressCharts ? null : reportChart2, !m_bChartOnly);
                }
                doc.Print();
                ResizeControl();
            }
            catch (Exception e)
            {
                MessageBox.Show("Print Report Error: " + CommonFunctions.ErrorDescription(e), "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}

        /// <summary>
        /// Only export type 1 is handled. Any other type returns false without writing a file.
        /// </summary>
        public bool ExportReport(int nExportType, String sFileName)
        {
            if (nExportType != 1)
            {
                return false;
            }
			return reportTable1.ExportToExcel(sFileName);
		}
		/// <summary>
		/// Writes the table through ExportToExcelPath and the table's own export, then starts a
		/// process for the written file. Each failure step returns false, and only exceptions from
		/// starting the process are shown to the user.
		/// </summary>
		public virtual bool ExportToExcel()
		{
			string path = ExportToExcelPath();
			// An empty path means no file was chosen.
			if (path == "")
			{
				return false;
			}

			if (!reportTable1.ExportToExcel(path))
			{
				return false;
			}
			try
			{
				if (path != "" && File.Exists(path))
				{
					ProcessStartInfo processInfo = new ProcessStartInfo(path);
					Process process = new Process();
					process.StartInfo = processInfo;
					process.Start();
					return true;
				}
				else
				{
					return false;
				}
			}
			catch (Exception e)
			{
				MessageBox.Show("Export to Excel: " +  CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// XmlReader.Create with default settings prohibits DTD processing, so text that contains a
		/// DTD throws while loading and ends in the error box with false.
		/// </summary>
		public bool RunReportString(string sReportString, string sDate)
		{
			try
			{
				// The raw text is saved before parsing, so it is kept even when it is not valid
				// XML.
				this.SaveTextReport(sReportString);
				XmlDocument doc = new XmlDocument();
				XmlReader reader1 = XmlReader.Create(new StringReader(sReportString));
				doc.Load(reader1);
				SaveRomanReport(doc);
				// Get the root element.
				XmlElement root = doc.DocumentElement;
				return RunReport(root,sDate);

			}
			catch (Exception e)
			{
				MessageBox.Show("Run Report Error: "  +  CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// Loads the document from disk with a null resolver, passes it to SaveRomanReport, then
		/// runs it like RunReportString does.
		/// </summary>
		public bool RunReportFile(String sFile, string sDate)
		{
			try
			{
				if(!File.Exists(sFile))
				{
					MessageBox.Show("File "+ sFile + " does not exist", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				XmlDocument doc = new XmlDocument();
				// With a null resolver, external DTDs and entities are not fetched while loading.
				doc.XmlResolver = null;
				doc.Load(sFile); 
				SaveRomanReport(doc);
				// Get the root element.
				XmlElement root = doc.DocumentElement;
				return RunReport(root,sDate);
			}
			catch (Exception e)
			{
				MessageBox.Show("Run Report Error: "  +  CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// The steps run in this order: date, ReportData and the clip flag, the excluded list, the
		/// accounts, the weight flag, the benchmark, the portfolio, the additional benchmarks, and
		/// finally InitReport. Any failed step returns false, and the steps after it do not run.
		/// </summary>
		public bool StartRunReport(XmlElement root, ref string sDate)
		{
			DateTime dtDate;
			// An unparseable date runs as "RECENT" for today. A parsed date equal to today also
			// becomes "RECENT". sDate is passed by ref, so the caller sees the rewritten value.
			if(!System.DateTime.TryParse(sDate, out dtDate))
			{
				sDate = "RECENT";
				RunDate = System.DateTime.Now.Date;
			}
			else 
			{
				if(dtDate.Date == System.DateTime.Now.Date)
				{
					sDate = "RECENT";
				} 
				else 
				{
					// Any other date is passed on as year and month only, so the 2nd and the 17th
					// of the same month give the same string. RunDate still keeps the full day.
					sDate = dtDate.ToString("yyyyMM");
				}
				RunDate = dtDate.Date;
			}

			// Returning here leaves sDate and RunDate already rewritten, but portfolio, benchmark
			// and mode fields keep the values of the previous run.
			XmlNode nodeBase = root.SelectSingleNode("ReportData");
			if (nodeBase == null)
			{
				return false;
			}

            // Do Clip
            m_Clip = WeightPriceCashReturnsDlg.IsClip(nodeBase);

            // Exclude list
            PortfolioDataBase.ExcludedList = false;
            // The shared flag is reset just before this, so a description without ExcludedList
            // does not inherit YES from an earlier run. The comparison ignores letter case.
            XmlNode nodeExcluded = root.SelectSingleNode("ExcludedList");
            if (nodeExcluded != null)
            {
                if (nodeExcluded.InnerText.ToUpper().ToUpper() == "YES")
                {
                    PortfolioDataBase.ExcludedList = true;
                }
            }

			// Portfolio
			XmlNode nodeParent = root.SelectSingleNode("AccountsInformation");
			// AccountsInformation is required even though an Account child is not.
			if (nodeParent == null)
			{
				return false;
			}
			XmlNode nodeAccount = nodeParent.SelectSingleNode("Account");
			// Without an Account node, the document root itself is treated as the account, and
			// Code and Name are looked up there.
			if (nodeAccount == null)
			{
				nodeAccount = root;
			}

			// This flag is read before any portfolio or CUSTOM benchmark is built, because their
			// constructors take it.
			m_DorveraWeight = WeightPriceCashReturnsDlg.IsDorveraWeight(nodeBase);
			string sBenchCode = "NONE";

			// Benchmark
			XmlNode nodeBenchmarks = root.SelectSingleNode("BenchmarksInformation");
            XmlNode nodeBenchmark = null;
            // When the BenchmarksInformation wrapper exists, only its Benchmark child is used. A
            // Benchmark directly under the root is read only when there is no wrapper. A missing
            // Code leaves "NONE", so no benchmark is set.
            if (nodeBenchmarks != null)
            {
                nodeBenchmark = nodeBenchmarks.SelectSingleNode("Benchmark");
            }
            else
            {
                nodeBenchmark = root.SelectSingleNode("Benchmark");
            }
			if (nodeBenchmark != null)
			{
				XmlNode nodeCode = nodeBenchmark.SelectSingleNode("Code");
				if (nodeCode != null)
				{
					sBenchCode = nodeCode.InnerText.ToUpper();
				}
			}
			// The code is already upper-cased, so "none" and "None" also clear the benchmark. So
			// does a Benchmark node without Code, or no Benchmark node at all.
			if(sBenchCode == "NONE")
			{
				m_Benchmark = null;
			} 
			else if(sBenchCode == "CUSTOM") 
			{
				// The CUSTOM benchmark is described with the flag true, as additional benchmarks
				// are in GetPortfolio. The main portfolio is described with false.
				m_Benchmark	= new PortfolioDataOneDaySS(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, m_DorveraWeight);
				if (!m_Benchmark.PortfolioDescription(nodeBenchmark, true))
				{
					return false;
				}
			} 
			else 
			{
				// The upper-cased code text goes to the constructor. A Name child, when present,
				// then replaces both the display name and the portfolio code.
				m_Benchmark		= new PortfolioDataOneDaySS(sBenchCode);
				XmlNode nodeName = nodeBenchmark.SelectSingleNode("Name");
				if (nodeName != null)
				{
					string sName = nodeName.InnerText.ToUpper();
					// The name is upper-cased first, so the word AMPERSAND matches in any letter
					// case. The cleaned name is also used as the portfolio code.
					sName = sName.Replace("AMPERSAND", "&");
					m_Benchmark.Name = sName;
					m_Benchmark.PortfolioCode = sName;
				}
			}

			// InitReport and both requests cast m_Portfolio, so the run stops here if the account
			// description fails.
			if (!this.GetPortfolio(nodeAccount, out m_Portfolio, false))
			{
				return false;
			}
			
			XmlNode nodePorts = root.SelectSingleNode("AdditionalPortfolioBenchmarks");
            // The list stays null when the element is absent. It is an empty list when the element
            // exists but every entry fails. Entries that fail are dropped without a message.
            m_AdditionalPortfolioBenchmarks = null;
			if (nodePorts != null)
			{
                 m_AdditionalPortfolioBenchmarks = new ArrayList();
                XmlNodeList lst = nodePorts.SelectNodes("Benchmark");
                PortfolioDataBase prt = null;
                foreach (XmlNode nd in lst)
				{
					// A failed entry is skipped and the loop goes on, so a later valid benchmark
					// still gets into the list.
					if (!this.GetPortfolio(nd, out prt, true))
					{
						continue;
					}
                    m_AdditionalPortfolioBenchmarks.Add(prt);
				}
			}

			// This has to run after the portfolio and benchmarks are built, because InitReport
			// passes them to the chart and table set-up.
			if(!InitReport(root))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// Returns false only when a CUSTOM description fails, and port is still assigned in that
		/// case. A missing Code node leaves the code blank and takes the non-custom path.
		/// </summary>
		private bool GetPortfolio(XmlNode nodeAccount, out PortfolioDataBase port, bool bBenchmark)
		{
			XmlNode nodeCode = nodeAccount.SelectSingleNode("Code");
			string sAccount = "";
			port = null;
			if (nodeCode != null)
			{
				sAccount = nodeCode.InnerText.ToUpper();
			}
			if (sAccount == "CUSTOM")
			{
				port = new PortfolioDataOneDaySS(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, m_DorveraWeight);
				if (!port.PortfolioDescription(nodeAccount, bBenchmark))
				{
					return false;
				}
			}
			else
			{
				// With no Code node, an empty string reaches the constructor here.
				port = new PortfolioDataOneDaySS(sAccount);
				XmlNode nodeName = nodeAccount.SelectSingleNode("Name");
				if (nodeName != null)
				{
					string sName = nodeName.InnerText.ToUpper();
					sName = sName.Replace("AMPERSAND", "&");
					port.Name = sName;
					port.PortfolioCode = sName;
				}
			}
			return true;
		}
		/// <summary>
		/// sDate arrives by value but goes to StartRunReport by ref, so the request gets "RECENT"
		/// or the yyyyMM form and not the caller's text.
		/// </summary>
		public virtual bool RunReport(XmlElement root, string sDate)
		{
			try
			{
				if (!this.StartRunReport(root, ref sDate))
				{
					return false;
				}
				// Chart-only reports always use the group request, even when a top type is set.
				// The group request is also the fallback when neither group-by nor top/all
				// applies.
				if(IsGroupByReport || m_bChartOnly)
				{
					RunGroupReport(sDate);
				}
				else if(IsTopOrAll)
				{
					RunTopReport(sDate);
				}
				else
				{
					RunGroupReport(sDate);
				}
                this.Invalidate();
                // Runs after the fill, whichever request was made.
                this.reportTable1.WriteItems(m_TempDir + "PortfolioItems.txt");
				return true;
			}
			catch (Exception e)
			{
				MessageBox.Show("Run Report Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// Gives InitReport a way to run the base set-up. The override below calls it first and
		/// stops if it fails.
		/// </summary>
		protected bool InitBaseReport(XmlElement root)
		{
			return base.InitReport(root);
		}

		/// <summary>
		/// Runs the base set-up, reads the SnapShotReport settings, builds the charts and
		/// initialises the table. It then chooses docking and visibility from the chart count and
		/// mode. The result is the table's Init result, or false if the settings are missing.
		/// </summary>
		protected override bool InitReport(XmlElement root)
		{
			if(!InitBaseReport(root))
			{
				return false;
			}
			// Get report descriptopn.
			XmlNode reportNode = root.SelectSingleNode("ReportDescription");
			XmlNode nodereportSettings = reportNode.SelectSingleNode("reportSettings");
			if (nodereportSettings == null)
			{
				return false;
			}
			XmlNode nodeReport = nodereportSettings.SelectSingleNode("SnapShotReport");
			// All three controls are hidden first. Only the chart-count switch below turns charts
			// back on, so a count other than 1 or 2 leaves both charts hidden.
			reportChart2.Visible = reportChart1.Visible = false;
			reportTable1.Visible = false;

			if (nodeReport == null)
			{
				MessageBox.Show("Cannot find SnapShot Report description", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			// GetReportType fills the static mode fields: chart-only, disaggregation, group-by,
			// top and all descriptions, and top number. IsGroupByReport, IsTopOrAll and the
			// dispatch in RunReport read these fields, so this call has to run before them and
			// before the charts and table are set up.
			CreateEditSnapShotReport.GetReportType(nodeReport, out m_bChartOnly, out m_bETFMFDisaggr, out m_GroupBy, out TopTypeDescr, out m_TopNumb, out AllTypeDescr);
            this.m_AdditionalBenchmarks = CreateEditSnapShotReport.GetAdditionalBenchmarks(nodeReport);
            // Charts initialization
            m_Charts = ReportChartSS.Init(root, nodeReport, (PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark);
			this.SuspendLayout();
			try
			{
                // The tags are cleared so a chart item from a previous run does not survive into a
                // report with fewer charts. The fill methods use a null tag to skip a chart.
                reportChart1.ChartTag = reportChart2.ChartTag = null;
				reportChart1.Dock = reportChart2.Dock = DockStyle.None;
				reportHeader1.Dock = DockStyle.Top;
				reportTable1.Dock = DockStyle.None;
				bool bRes = reportTable1.Init(root, nodeReport, (PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark,
					TearSheetReportDir,
					this.m_AdditionalBenchmarks, this.m_AdditionalPortfolioBenchmarks);
				// With no charts or no group-by, the layout is table-only and the suppress-charts
				// toggle is hidden. In chart-only mode the table stays hidden as well.
				if (m_Charts == null || m_Charts.Charts == null || m_Charts.Charts.Count == 0 || m_GroupBy == null)
				{
					reportTable1.ShowSuppressCharts = false;
					reportTable1.Dock = System.Windows.Forms.DockStyle.Bottom;
					ShowCharts(false);
					reportTable1.Visible = !m_bChartOnly;
					return bRes;
				}
				// m_Charts can contain 1 or 2 charts
				switch (m_Charts.Charts.Count)
				{
					default:
						break;
					case 1:
						if (m_bChartOnly)
						{
							reportChart1.Dock = DockStyle.Bottom;
						}
						else
						{
							reportTable1.Dock = System.Windows.Forms.DockStyle.Bottom;
						}
						reportChart1.Visible = true;
                        // Chart items are read at positions 1 and 2, not 0 and 1. With one chart,
                        // only position 1 is used.
                        reportChart1.ChartTag = (ChartItem)m_Charts.Charts[1];
						break;
					case 2:
						reportChart1.Visible = reportChart2.Visible = true;
                        reportChart1.ChartTag = (ChartItem)m_Charts.Charts[1];
                        reportChart2.ChartTag = (ChartItem)m_Charts.Charts[2];
						break;
				}
				// In chart-only mode the suppress toggle keeps its earlier state, because it is
				// only set in the table-showing branch.
				reportTable1.Visible = !m_bChartOnly;
				if (!m_bChartOnly)
				{
					reportTable1.ShowSuppressCharts = true;
				}
				return bRes;
			}
			finally
			{
				// This runs on the early returns too, so layout is always resized and resumed.
				ResizeControl();
				this.ResumeLayout(true);
			}
		}
		/// <summary>
		/// Only changes the table's docking. Chart visibility is not touched, and ResizeControl
		/// then decides where the table goes.
		/// </summary>
		private void ShowCharts(bool bShow)
		{
			if (bShow)
			{
				reportTable1.Dock = System.Windows.Forms.DockStyle.None;
			}
			else
			{
				reportTable1.Dock = System.Windows.Forms.DockStyle.Bottom;
			}
		}
		/// <summary>
		/// Places header, charts and table from the current control size. The header is measured
		/// only when it is not empty; otherwise its current height is used as the top offset.
		/// </summary>
		protected virtual void ResizeControl()
		{
            // Runs from the Resize event, after InitReport, after printing or preview, and after
            // the suppress toggle. Each run recomputes all positions from the current size, so
            // nothing depends on earlier results.
            if (!m_HeaderEmpty)
			{
				reportHeader1.ResizeCol(this.Width);
				reportHeader1.Width = this.Width;
				reportHeader1.Height = reportHeader1.GetHeight();
			}

			// In chart-only mode the charts fill everything below the header. Example: with a
			// width of 1000 and two charts, each chart is 500 wide and the second starts at 500.
			if (m_bChartOnly)
			{
				if (m_Charts == null || m_Charts.Charts == null)
				{
					return;
				}
				switch (m_Charts.Charts.Count)
				{
					default:
						break;
					case 1:
						reportChart1.Top = reportHeader1.Height;
                        reportChart1.Width = this.Width;
                        reportChart1.Height = this.Height- reportHeader1.Height;
						break;
					case 2:
						reportChart1.Top = reportChart2.Top = reportHeader1.Height;
                        reportChart1.Width = reportChart2.Width = this.Width / 2;
                        reportChart1.Height = reportChart2.Height = this.Height - reportHeader1.Height;
						reportChart1.Left = 0;
						reportChart2.Left = reportChart1.Left + reportChart1.Width;
						break;
				}
				return;
			}

			// n is the number of charts the layout makes room for. Suppression sets it to 0 even
			// when charts exist, which gives the table the full area.
			int n = 0;
			if (m_Charts == null || m_Charts.Charts == null)
			{
				n = 0;
			}
			else
			{
				n = m_Charts.Charts.Count;
			}
			// When charts are suppressed, the table takes the whole area below the header.
			if (m_SupressCharts)
			{
				n = 0;
			}
			{
                reportTable1.Width = this.Width;
			}
			// A count above 2 matches default, and the controls keep their previous positions.
			switch (n)
			{
				default:
					break;
				case 0:
					reportTable1.Top = reportHeader1.Height;
					reportTable1.Height = this.Height - reportHeader1.Height ;
					break;
				case 1:
					reportChart1.Top = reportHeader1.Height;
					// A single non-comparison chart gets 70% of the width and is centred against
					// the header width. Example: width 1000 gives a chart width of 700, and a
					// header width of 1000 gives a left of 150. A comparison chart takes the full
					// width.
					if (!reportChart1.IsComparison())
					{
						reportChart1.Width = (int)(this.Width * 0.7f);
					}
					else
					{
						reportChart1.Width = this.Width;
					}
					// The chart height is fixed at 316 and the table fills the rest. Example:
					// height 900 and header 100 give a table top of 416 and a table height of 484.
					reportChart1.Height = 316;
					reportTable1.Top = reportHeader1.Height + reportChart1.Height;
					reportTable1.Height = this.Height - reportHeader1.Height - reportChart1.Height ;
					reportChart1.Left = (reportHeader1.Width - reportChart1.Width) / 2;
					break;
				case 2:
					// Two charts sit side by side, each half the width, starting 3 px from the
					// left.
					reportChart1.Left = 3;
					// Example with width 1000 and header 100: both charts get top 100, height 316
					// and width 500. Chart 1 starts at 3 and chart 2 at 503, so chart 2 reaches 3
					// px past the right edge.
					reportChart2.Top = reportChart1.Top = reportHeader1.Height;
					reportChart1.Height = reportChart2.Height = 316;
					reportChart2.Width = reportChart1.Width = this.Width / 2;
					reportTable1.Top = reportHeader1.Height + reportChart1.Height;
					reportTable1.Height = this.Height - reportHeader1.Height - reportChart1.Height;
					reportChart2.Left = reportChart1.Left + reportChart1.Width;
					break;
			}
		}
		/// <summary>
		/// A new RequestSS is built for each call from the connection settings, temp directory,
		/// clip flag and report id. The request fills the table's data, and the charts and the
		/// table are then filled from it.
		/// </summary>
		public bool RunGroupReport(string sDate)
		{
			RequestSS req = new RequestSS(URL, UserName, UserPassword, m_TempDir, m_Clip, ReportGuid);
			bool hc1 = true;
			bool hc2 = true;
			bool hr = true;
			try
			{
                if (!req.GroupRequest(GroupCodeForRequest, (PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark, reportTable1, 
					sDate, this.m_AdditionalBenchmarks, this.m_AdditionalPortfolioBenchmarks))
				{
					System.Windows.Forms.MessageBox.Show(req.ErrorMessage, "Run Group Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return false;
				}
                // Chart 2 is filled only when chart 1 has a tag, matching InitReport, which tags
                // chart 2 only when there are two charts.
                if(reportChart1.ChartTag != null)
				{
					// Fill runs only for tagged charts, so a report without charts skips straight
					// to the table.
					hc1 = reportChart1.Fill();
                    if (reportChart2.ChartTag != null)
					{
						hc2 = reportChart2.Fill();
					}
					TheSameLeftAxys();
				}

				// The table is not filled or focused in chart-only mode, because InitReport keeps
				// it hidden then.
				if (!m_bChartOnly)
				{
					hr = reportTable1.Fill();
					reportTable1.Focus();
				}
				// Any failed fill makes the result false. An untagged chart, or the table in
				// chart-only mode, counts as success.
				return (hc1 & hc2 & hr);

			}
			catch (Exception e)
			{
				MessageBox.Show("Run Group Report Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			finally
			{
				// PerformLayout runs on success, on failure and after an exception, so the new
				// contents are laid out in every case.
				this.PerformLayout();
			}
		}
		/// <summary>
		/// When both charts are vertical and of the same one-bar type, left axis maxima that are
		/// nearly equal are made equal. min1 and min2 hold the maxima.
		/// </summary>
		private void TheSameLeftAxys()
		{
			// In case taht both graphs have one bar then the left axys are supposed to end with higher value
			if (!reportChart1.IsHorisontal() && !reportChart2.IsHorisontal())
			{
				if (reportChart1.IsSameTypeOneBar(reportChart2))
				{
					double min1   = reportChart1.GetLeftMax();
					double min2   = reportChart2.GetLeftMax();
					// Maxima of 5.02 and 5.06 both become 5.06. Maxima of 5.0 and 5.1 differ by
					// 0.1 and are left alone.
					float fEqual = 0.07f;
					// Only the smaller maximum is raised, so the larger axis never shrinks. Charts
					// whose maxima differ by 0.07 or more keep their own scales.
					if (Math.Abs(min1 - min2) < fEqual)
					{
						if (min1 < min2)
						{
							reportChart1.SetLeftMax(min2);
						}
						else
						{
							reportChart2.SetLeftMax(min1);
						}
					}
				}
			}
		}
		/// <summary>
		/// Works like RunGroupReport but uses TopRequest. hr first holds the request result and is
		/// then overwritten by the table fill.
		/// </summary>
		private bool RunTopReport(string sDate)
		{
			RequestSS req = new RequestSS(URL, UserName, UserPassword, m_TempDir, m_Clip, ReportGuid);
			bool hc1 = true;
			bool hc2 = true;
			bool hr = true;
			try
			{
                // A top report sends its own number text, "I" suffix included. Otherwise
                // AllTypeDescr is sent with the ticker count below.
                if (IsTop)
				{
					hr = req.TopRequest(m_TopNumb, TopTypeDescr, (PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark, reportTable1, 
						sDate, this.m_AdditionalBenchmarks, this.m_AdditionalPortfolioBenchmarks);
				}
				else 
				{
                    // An "all" report asks for as many top items as the portfolio has input
                    // tickers.
                    hr = req.TopRequest(m_Portfolio.InputTickersCount.ToString(), AllTypeDescr, (PortfolioDataOneDaySS)m_Portfolio, (PortfolioDataOneDaySS)m_Benchmark, reportTable1,
						sDate, this.m_AdditionalBenchmarks, this.m_AdditionalPortfolioBenchmarks);
				}
				if (!hr)
				{
					System.Windows.Forms.MessageBox.Show(req.ErrorMessage, "Run Top Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return false;
				}
                if(reportChart1.ChartTag != null)
				{
					hc1 = reportChart1.Fill();
					if (reportChart2.ChartTag != null)
					{
						hc2 = reportChart2.Fill();
					}
					TheSameLeftAxys();
				}
				if (!m_bChartOnly)
				{
					hr = reportTable1.Fill();
					reportTable1.Focus();
				}
				return (hc1 & hc2 & hr);
			}
			catch (Exception e)
			{
				MessageBox.Show("Run Top Report Error: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			finally
			{
				this.PerformLayout();
			}
		}
		#region events

        /// <summary>
        /// Lets a host open a company report from a table row. The table's event is re-raised with
        /// this control as the sender.
        /// </summary>
        public delegate void CompanyReportHandler(object sender, CompanyArgs e);
        public event CompanyReportHandler CompanyReport;
		private void reportTable1_CompanyReport(object sender, CompanyArgs e)
		{
			// The event is raised only when a handler is attached, so the table's request is
			// dropped without subscribers.
			if (CompanyReport != null)
			{
				CompanyReport(this, e);
			}
		}
		/// <summary>
		/// Wired to Resize in InitializeComponent, so every size change lays out the controls
		/// again.
		/// </summary>
		protected void SnapShotReport_Resize(object sender, System.EventArgs e)
		{
			ResizeControl();
		}
		#endregion
		/// <summary>
		/// Copies the table sheet and places chart and header images in body cells from column 1,
		/// spanning columns until their widths cover the image. Any exception shows a message and
		/// returns null.
		/// </summary>
		private FpSpread ReportToSpreadPDFOld(int nPageWidth)
		{
			FpSpread fpReportExtPDF = new FpSpread();
			try
			{
				SheetView sv = this.reportTable1.ReportSheet.Clone();
				fpReportExtPDF.Sheets.Add(sv);
				(fpReportExtPDF.ActiveSheet).Protect = false;
				int nCount = 0;
				if (m_Charts == null || m_Charts.Charts == null)
				{
					nCount = 0;
				}
				else
				{
					nCount = m_Charts.Charts.Count;
				}
				if (m_SupressCharts)
				{
					nCount = 0;
				}
				switch (nCount)
				{
					default:
						break;
					case 1:
						// One chart is drawn as wide as the page minus the first column, at the
						// chart's current height.
						Bitmap bm1 = reportChart1.GetBitmap(new Rectangle(0, 0, nPageWidth - (int)fpReportExtPDF.ActiveSheet.Columns[0].Width, reportChart1.Height), -1);
						if (bm1 != null)
						{
							ImageCellType cellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
							cellType1.Style = FarPoint.Win.RenderStyle.Normal;
							cellType1.TransparencyColor = System.Drawing.Color.Empty;
							cellType1.TransparencyTolerance = 0;
							float nW = 0;
							int nCols = 0;
							TextCellType cellText1 = new FarPoint.Win.Spread.CellType.TextCellType();
							cellText1.WordWrap = true;
							// Two rows go in at the top: row 0 for the chart image and row 1 for
							// the column header text, which moves into the body before the header
							// row is removed.
							fpReportExtPDF.ActiveSheet.Rows.Add(0, 2);
							fpReportExtPDF.ActiveSheet.Rows[0].Height = (float)(reportChart1.Bitmap).Height;
							fpReportExtPDF.ActiveSheet.Rows[1].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
							for (int c = 0; c < fpReportExtPDF.ActiveSheet.ColumnCount; c++)
							{
								fpReportExtPDF.ActiveSheet.Cells[1, c].CellType = cellText1;
								fpReportExtPDF.ActiveSheet.Cells[1, c].Value = fpReportExtPDF.ActiveSheet.ColumnHeader.Cells[0, c].Value;
							}
							fpReportExtPDF.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
							float wChart = bm1.Width;
							int j = 1;
							for (; j < fpReportExtPDF.ActiveSheet.ColumnCount; j++)
							{
								nW += fpReportExtPDF.ActiveSheet.Columns[j].Width;
								if (nW >= wChart) break;
							}
							nCols = Math.Min(fpReportExtPDF.ActiveSheet.ColumnCount - 1, j);
							fpReportExtPDF.ActiveSheet.Cells[0, 1].ColumnSpan = nCols;
							// If the columns cannot cover the chart width, the chart is drawn
							// again at the covered width and tiled. Example: columns 1..3 of 100
							// and a chart 400 wide give a 300-wide image over three columns.
							if (nW < wChart)
							{
								cellType1.Style = FarPoint.Win.RenderStyle.Tile;
								bm1 = reportChart1.GetBitmap(new Rectangle(0, 0, (int)nW, reportChart1.Height), -1);
							}
							fpReportExtPDF.ActiveSheet.Cells[0, 1].CellType = cellType1;
							fpReportExtPDF.ActiveSheet.Cells[0, 1].Value = bm1;
						}
						break;
					case 2:
						// The first chart gets half of the page minus the first column, and the
						// second gets the rest. Example: page 1200, first column 100, and a
						// 550-wide first image ask for a 550-wide second image.
						Bitmap bm11 = reportChart1.GetBitmap(new Rectangle(0, 0, ((nPageWidth - (int)fpReportExtPDF.ActiveSheet.Columns[0].Width) / 2), reportChart1.Height), -1);
						if (bm11 != null)
						{
							Bitmap bm2 = reportChart2.GetBitmap(new Rectangle(0, 0, nPageWidth - (int)fpReportExtPDF.ActiveSheet.Columns[0].Width - bm11.Width, reportChart1.Height), -1);
							if (bm2 != null)
							{
								ImageCellType cellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
								cellType1.Style = FarPoint.Win.RenderStyle.Normal;
								cellType1.TransparencyColor = System.Drawing.Color.Empty;
								cellType1.TransparencyTolerance = 0;
								float nW = 0;
								int nCols = 0;
								TextCellType cellText1 = new FarPoint.Win.Spread.CellType.TextCellType();
								cellText1.WordWrap = true;
								fpReportExtPDF.ActiveSheet.Rows.Add(0, 2);
								fpReportExtPDF.ActiveSheet.Rows[0].Height = (float)(reportChart1.Bitmap).Height;
								fpReportExtPDF.ActiveSheet.Rows[1].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
								for (int c = 1; c < fpReportExtPDF.ActiveSheet.ColumnCount; c++)
								{
									fpReportExtPDF.ActiveSheet.Cells[1, c].CellType = cellText1;
									fpReportExtPDF.ActiveSheet.Cells[1, c].Value = fpReportExtPDF.ActiveSheet.ColumnHeader.Cells[0, c].Value;
								}
								fpReportExtPDF.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
								float wChart = bm11.Width;
								int j = 1;
								for (; j < fpReportExtPDF.ActiveSheet.ColumnCount; j++)
								{
									nW += fpReportExtPDF.ActiveSheet.Columns[j].Width;
									if (nW >= wChart) break;
								}
								nCols = Math.Min(fpReportExtPDF.ActiveSheet.ColumnCount - 1, j);
								fpReportExtPDF.ActiveSheet.Cells[0, 1].ColumnSpan = nCols;
								// The second image starts two columns after the first span. Its
								// span is the first span or the columns left, whichever is
								// smaller. Example: 10 columns and a span of 3 put it at column 5
								// with span 3.
								fpReportExtPDF.ActiveSheet.Cells[0, nCols + 2].ColumnSpan = Math.Min(nCols, fpReportExtPDF.ActiveSheet.ColumnCount - 2 - nCols);
								cellType1.Style = FarPoint.Win.RenderStyle.Tile;
								fpReportExtPDF.ActiveSheet.Cells[0, 1].CellType = cellType1;
								fpReportExtPDF.ActiveSheet.Cells[0, 1].Value = bm11;
								fpReportExtPDF.ActiveSheet.Cells[0, nCols + 2].CellType = cellType1;
								fpReportExtPDF.ActiveSheet.Cells[0, nCols + 2].Value = bm2;
							}
						}
						break;
					case 0:
						break;
				}

				// The header image is stretched over the columns that cover the page width minus
				// the first column, in a new row 0 above any chart rows.
				if (!m_HeaderEmpty)
				{
					Bitmap bm = reportHeader1.GetBitmap(-1);
					ImageCellType cellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
					cellType1.TransparencyColor = System.Drawing.Color.Empty;
					cellType1.TransparencyTolerance = 0;
					cellType1.Style = FarPoint.Win.RenderStyle.Stretch;
					float wChart = (nPageWidth - (int)fpReportExtPDF.ActiveSheet.Columns[0].Width);
					float nW = 0;
					int j = 1;
					for (; j < fpReportExtPDF.ActiveSheet.ColumnCount; j++)
					{
						nW += fpReportExtPDF.ActiveSheet.Columns[j].Width;
						if (nW >= wChart) break;
					}
					int nCols = Math.Min(fpReportExtPDF.ActiveSheet.ColumnCount - 1, j);
					if (bm != null)
					{
						fpReportExtPDF.ActiveSheet.Rows.Add(0, 1);
						fpReportExtPDF.ActiveSheet.Rows[0].Height = (float)reportHeader1.Height;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].ColumnSpan = nCols;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].CellType = cellType1;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].Value = bm;
					}
				}
				return fpReportExtPDF;
			}
			catch (System.Exception e)
			{
				MessageBox.Show("Report to Spread: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return null;
			}
		}
		// 2 charts are supported, both out of the table 
		private FpSpread ReportToSpreadPDFNew(int nPageWidth, int nCharts, out int nHeaderRow, out int nHeaderRows)
		{

			// Builds the sheet that PrintPDF prints, with charts stacked in their own rows above
			// the table and the header copied in above them. It returns null on error, and
			// nHeaderRow tells PrintPDF whether to repeat rows.
			FpSpread fpReportExtPDF = new FpSpread();
			// nHeaderRow of -1 means there is no header row to repeat on each page. nHeaderRows
			// defaults to 1 and is overwritten by CopyTo when a header is shown.
			nHeaderRow = -1; nHeaderRows = 1;

			try
			{
				SheetView sv = this.reportTable1.ReportSheet.Clone();
				if (m_bChartOnly)
				{
					// Chart-only output drops the column headers and fixes the sheet at 13
					// columns, so the chart span does not depend on the table's columns.
					sv.ColumnHeader.RowCount = 0;
					sv.ColumnCount = 13;
				}
				fpReportExtPDF.Sheets.Add(sv);
				(fpReportExtPDF.ActiveSheet).Protect = false;

				float nW = 0;
				int nCols;

				FarPoint.Win.Spread.CellType.ImageCellType cellType = new FarPoint.Win.Spread.CellType.ImageCellType();
				cellType.Style = FarPoint.Win.RenderStyle.Tile;
				cellType.TransparencyColor = System.Drawing.Color.Empty;
				cellType.TransparencyTolerance = 0;
				FarPoint.Win.Spread.CellType.TextCellType cellText1 = new FarPoint.Win.Spread.CellType.TextCellType();
				cellText1.WordWrap = true;
				switch (nCharts)
				{
					case 0:
						// The column header text is moved into an ordinary bold body row and the
						// header row is removed, so the text prints inside the sheet body.
						fpReportExtPDF.ActiveSheet.Rows.Add(0, 1);
						fpReportExtPDF.ActiveSheet.Rows[0].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
						fpReportExtPDF.ActiveSheet.Rows[0].Font = BordersTable.fontBold;
						for (int c = 0; c < fpReportExtPDF.ActiveSheet.ColumnCount; c++)
						{
							fpReportExtPDF.ActiveSheet.Cells[0, c].CellType = cellText1;
							fpReportExtPDF.ActiveSheet.Cells[0, c].Value = fpReportExtPDF.ActiveSheet.ColumnHeader.Cells[0, c].Value;
						}
						nHeaderRow = 0;
						fpReportExtPDF.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
						break;
					case 1:
					case 2:
						// A padding column is added only when the table is more than 100 narrower
						// than the page. Example: page 1200 and table 900 give a padding column
						// 300 wide.
						if(this.reportTable1.GetWidth() < nPageWidth - 100)
						{
							// The padding column keeps the chart spans from running short on a
							// narrow table. Its width is the full gap and not the gap less 100.
							fpReportExtPDF.ActiveSheet.Columns.Add(fpReportExtPDF.ActiveSheet.Columns.Count, 1);
							fpReportExtPDF.ActiveSheet.Columns[fpReportExtPDF.ActiveSheet.Columns.Count - 1].Width = nPageWidth - this.reportTable1.GetWidth();
						}
						float wChart;
						// The chart area starts after the first column, except in chart-only mode
						// or on an empty sheet, where it covers the whole page width.
						int nLeftColW = m_bChartOnly || fpReportExtPDF.ActiveSheet.ColumnCount == 0 ? 0 : (int)(fpReportExtPDF.ActiveSheet.Columns[0].Width);
						wChart = nPageWidth - nLeftColW;
						// Chart-only output uses 800-high chart rows; otherwise the on-screen
						// chart height is used.
						int nChartHeight = m_bChartOnly ? 800 : reportChart1.Height;
						// nCharts+1 rows go in at the top: one per chart, then one for the header
						// text or a zero-height row.
						fpReportExtPDF.ActiveSheet.Rows.Add(0, nCharts + 1);
						if (!m_bChartOnly)
						{
							fpReportExtPDF.ActiveSheet.Rows[nCharts].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
							fpReportExtPDF.ActiveSheet.Rows[nCharts].Font = BordersTable.fontBold;
							for (int c = 0; c < fpReportExtPDF.ActiveSheet.ColumnCount; c++)
							{
								fpReportExtPDF.ActiveSheet.Cells[nCharts, c].CellType = cellText1;
								fpReportExtPDF.ActiveSheet.Cells[nCharts, c].Value = fpReportExtPDF.ActiveSheet.ColumnHeader.Cells[0, c].Value;
							}
							nHeaderRow = 1;
							fpReportExtPDF.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
						} 
						else 
						{
							// In chart-only mode, the row kept for the header text is collapsed to
							// zero height.
							fpReportExtPDF.ActiveSheet.Rows[nCharts].Height = 0;
						}
						// The target width is the page width minus the first column, plus 50.
						// Example: page 1200 and a first column of 150 give 1100.
						float fTargetChartWidth = wChart + 50;
						// The span starts at column 1, so the first column stays free beside the
						// charts. nW becomes the summed width of the spanned columns, and both
						// charts are drawn at that width.
						nCols = GetColSpan(fpReportExtPDF.ActiveSheet, fTargetChartWidth, 1, out nW);
						fpReportExtPDF.ActiveSheet.Cells[0, 1].ColumnSpan = nCols;
						Bitmap bm = this.reportChart1.GetBitmap(new Rectangle(0, 0, (int)nW, nChartHeight), 140);
						fpReportExtPDF.ActiveSheet.Rows[0].Height = (float)nChartHeight;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].CellType = cellType;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].Value = bm;
						fpReportExtPDF.ActiveSheet.Cells[0, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
						// The second chart is stacked below the first with the same span and
						// width, not placed beside it as on screen.
						if (nCharts == 2)
						{
							fpReportExtPDF.ActiveSheet.Cells[1, 1].ColumnSpan = nCols;
							bm = this.reportChart2.GetBitmap(new Rectangle(0, 0, (int)nW, nChartHeight), 140);
							fpReportExtPDF.ActiveSheet.Rows[1].Height = (float)nChartHeight;
							fpReportExtPDF.ActiveSheet.Rows[1].BackColor = Color.White;
							fpReportExtPDF.ActiveSheet.Cells[1, 1].CellType = cellType;
							fpReportExtPDF.ActiveSheet.Cells[1, 1].Value = bm;
							fpReportExtPDF.ActiveSheet.Cells[1, 1].HorizontalAlignment = CellHorizontalAlignment.Left;
						}
						break;
				}

				if (!m_HeaderEmpty)
				{
					// The report header is copied in above everything else, which moves the
					// header-text row down by one.
					reportHeader1.CopyTo(fpReportExtPDF.ActiveSheet, 0, 1, nPageWidth, out nHeaderRows);
					nHeaderRow = nHeaderRow + 1;
				}
				return fpReportExtPDF;
			}
			catch (System.Exception e)
			{
				MessageBox.Show("Report to Spread: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return null;
			}
		}

		/// <summary>
		/// Returns how many columns, starting at nStartCol, are needed to cover fTargetChartWidth,
		/// for use as a column span. fWidth gets the summed width of the columns walked. Unless
		/// nStartCol is 0, the walk stops before column 12. Example: 15 columns of width 100, start
		/// 1, target 250. Columns 1..3 sum to 300, so j is 3, fWidth is 300 and the span returned
		/// is 4. If the target is never reached, the span is one past the last column walked, then
		/// capped by the column count.
		/// </summary>
		private int GetColSpan(SheetView sv, float fTargetChartWidth, int nStartCol, out float fWidth)
		{
			// Example for a walk from column 0: every column is counted, with no stop at 12, and
			// the span is capped by ColumnCount.
			int nLimitCols = Math.Min(12, sv.ColumnCount);
			if (nStartCol == 0)
			{
				nLimitCols = sv.ColumnCount;
			}
			fWidth = 0;
			int j = 0;
			for (j = nStartCol; j < nLimitCols; j++)
			{
				fWidth = fWidth + sv.Columns[j].Width;
				if (fWidth >= fTargetChartWidth)
					break;
			}
			int nCols = Math.Min(nLimitCols + 1, j + 1);
			// Example: 15 columns, start 1, target never reached. nLimitCols is 12 and j ends at
			// 12, so nCols is 13, and the cap of 14 leaves 13.
			return Math.Min(nStartCol == 1 ? sv.ColumnCount - 1 : sv.ColumnCount, nCols);
		}
		/// <summary>
		/// Builds the sheet saved as .xls. Unlike the PDF sheet, chart images start at column 0,
		/// and each chart's stored Bitmap is used at its on-screen size instead of being drawn
		/// again. It returns null after showing any error.
		/// </summary>
		private FpSpread ReportToSpreadForExcel()
		{
			FpSpread fpReportExcel = new FpSpread();
			try
			{
				SheetView sv = this.reportTable1.ReportSheet.Clone();
				fpReportExcel.Sheets.Add(sv);
				(fpReportExcel.ActiveSheet).Protect = false;
				int nCount = 0;
				if (m_Charts == null || m_Charts.Charts == null)
				{
					nCount = 0;
				}
				else
				{
					nCount = m_Charts.Charts.Count;
				}
				if (m_SupressCharts)
				{
					nCount = 0;
				}
				switch (nCount)
				{
					default:
						break;
					// With no charts, only the column header text is moved into a bold body row,
					// so the saved file shows the titles as ordinary cells.
					case 0:
						{
							fpReportExcel.ActiveSheet.Rows.Add(0, 1);
							fpReportExcel.ActiveSheet.Rows[0].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
							fpReportExcel.ActiveSheet.Rows[0].Font = BordersTable.fontBold;
							TextCellType cellText1 = new FarPoint.Win.Spread.CellType.TextCellType();
							cellText1.WordWrap = true;
							for (int c = 0; c < fpReportExcel.ActiveSheet.ColumnCount; c++)
							{
								fpReportExcel.ActiveSheet.Cells[0, c].CellType = cellText1;
								fpReportExcel.ActiveSheet.Cells[0, c].Value = fpReportExcel.ActiveSheet.ColumnHeader.Cells[0, c].Value;
							}
							fpReportExcel.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
						}
						break;
					case 1:
						{
							float nW = 0;
							int nCols = 0;
							ImageCellType cellType1 = new FarPoint.Win.Spread.CellType.ImageCellType();
							cellType1.Style = FarPoint.Win.RenderStyle.Normal;
							cellType1.TransparencyColor = System.Drawing.Color.Empty;
							cellType1.TransparencyTolerance = 0;
							TextCellType cellText1 = new FarPoint.Win.Spread.CellType.TextCellType();
							cellText1.WordWrap = true;
							fpReportExcel.ActiveSheet.Rows.Add(0, 2);
							fpReportExcel.ActiveSheet.Rows[0].Height = (float)this.reportChart1.Bitmap.Height;
							fpReportExcel.ActiveSheet.Rows[1].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
							fpReportExcel.ActiveSheet.Rows[1].Font = BordersTable.fontBold;
							for (int c = 0; c < fpReportExcel.ActiveSheet.ColumnCount; c++)
							{
								fpReportExcel.ActiveSheet.Cells[1, c].CellType = cellText1;
								fpReportExcel.ActiveSheet.Cells[1, c].Value = fpReportExcel.ActiveSheet.ColumnHeader.Cells[0, c].Value;
							}
							fpReportExcel.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
							int j = 0;
							for (; j < fpReportExcel.ActiveSheet.ColumnCount; j++)
							{
								nW = nW + fpReportExcel.ActiveSheet.Columns[j].Width;
								// The chart cell spans columns until their widths cover the
								// chart's on-screen width, capped at ColumnCount-1. Example:
								// columns of 200 and a chart width of 550 reach 600 at j=2, so the
								// span is 3.
								if (nW >= reportChart1.Width)
									break;
							}
							nCols = Math.Min(fpReportExcel.ActiveSheet.ColumnCount - 1, j + 1);
							fpReportExcel.ActiveSheet.Cells[0, 0].ColumnSpan = nCols;
							fpReportExcel.ActiveSheet.Cells[0, 0].CellType = cellType1;
							fpReportExcel.ActiveSheet.Cells[0, 0].Value = this.reportChart1.Bitmap;
						}
						break;
					case 2:
						float nW2 = 0;
						int nCols2 = 0;
						ImageCellType cellType = new FarPoint.Win.Spread.CellType.ImageCellType();
						cellType.Style = FarPoint.Win.RenderStyle.Normal;
						cellType.TransparencyColor = System.Drawing.Color.Empty;
						cellType.TransparencyTolerance = 0;
						nW2 = 0;
						TextCellType cellText = new FarPoint.Win.Spread.CellType.TextCellType();
						cellText.WordWrap = true;
						fpReportExcel.ActiveSheet.Rows.Add(0, 2);
						fpReportExcel.ActiveSheet.Rows[0].Height = (float)reportChart1.Bitmap.Height;
						fpReportExcel.ActiveSheet.Rows[1].Height = this.reportTable1.ReportSheet.ColumnHeader.Rows[0].Height;
						fpReportExcel.ActiveSheet.Rows[1].Font = BordersTable.fontBold;
						for (int c = 0; c < fpReportExcel.ActiveSheet.ColumnCount; c++)
						{
							fpReportExcel.ActiveSheet.Cells[1, c].CellType = cellText;
							fpReportExcel.ActiveSheet.Cells[1, c].Value = fpReportExcel.ActiveSheet.ColumnHeader.Cells[0, c].Value;
						}
						fpReportExcel.ActiveSheet.ColumnHeader.Rows.Remove(0, 1);
						int k = 0;
						for (; k < fpReportExcel.ActiveSheet.ColumnCount; k++)
						{
							nW2 = nW2 + fpReportExcel.ActiveSheet.Columns[k].Width;
							if (nW2 >= reportChart1.Width)
								break;
						}
						// Example: 8 columns of 200 and chart 1 500 wide reach 600 at k=2, so the
						// span is 3. Chart 2 then goes in column 3 and spans the remaining 5.
						nCols2 = Math.Min(fpReportExcel.ActiveSheet.ColumnCount - 1, k + 1);
						fpReportExcel.ActiveSheet.Cells[0, 0].ColumnSpan = nCols2;
						// The second chart starts at the column after the first chart's span and
						// takes all remaining columns.
						fpReportExcel.ActiveSheet.Cells[0, nCols2].ColumnSpan = fpReportExcel.ActiveSheet.ColumnCount - nCols2;
						fpReportExcel.ActiveSheet.Cells[0, 0].CellType = cellType;
						fpReportExcel.ActiveSheet.Cells[0, 0].Value = this.reportChart1.Bitmap;
						fpReportExcel.ActiveSheet.Cells[0, nCols2].CellType = cellType;
						fpReportExcel.ActiveSheet.Cells[0, nCols2].Value = this.reportChart2.Bitmap;
						break;
				}

				// The header image goes in cell 0,0 without a column span, so it is drawn in the
				// first cell only.
				if (!m_HeaderEmpty)
				{
					Bitmap bm = this.reportHeader1.GetBitmap(-1);
					if (bm != null)
					{
						// The header image is inserted as a new row 0, which pushes the chart and
						// header-text rows down by one.
						fpReportExcel.ActiveSheet.Rows.Add(0, 1);
						fpReportExcel.ActiveSheet.Rows[0].Height = (float)this.reportHeader1.Height;
						ImageCellType cellType = new FarPoint.Win.Spread.CellType.ImageCellType();
						cellType.Style = FarPoint.Win.RenderStyle.Normal;
						cellType.TransparencyColor = System.Drawing.Color.Empty;
						cellType.TransparencyTolerance = 0;
						fpReportExcel.ActiveSheet.Cells[0, 0].CellType = cellType;
						fpReportExcel.ActiveSheet.Cells[0, 0].Value = bm;
					}
				}
				return fpReportExcel;
			}
			catch (System.Exception e)
			{
				MessageBox.Show("Report to Spread: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return null;
			}
		}
		#region export to clipboard
		/// <summary>
		/// Handles the table's copy request by grabbing screen pixels of the chosen area. Values
		/// not listed in the switch return without touching the clipboard.
		/// </summary>
		private void reportTable1_ExportReportToClipboard(object sender, ClipboardArgs e)
		{
			Rectangle rc = Rectangle.Empty;
			switch (e.ControlClip)
			{
				default:
					return;
				case CONTROL_CLIPBOARD.TABLE:
					// In chart-only mode the table is hidden, so a table copy does nothing.
					if (m_bChartOnly) return;
					rc = this.reportTable1.RectangleToScreen(this.reportTable1.ClientRectangle);
					// The table's scroll bar is left out of the copied area.
					rc.Width = rc.Width - this.reportTable1.ScrollBarWidth();
					break;
				case CONTROL_CLIPBOARD.REPORT:
					rc = this.RectangleToScreen(ClientRectangle);
					break;
				case CONTROL_CLIPBOARD.CHARTS:
					switch (m_Charts.Charts.Count)
					{
						case 0:
							return;
						case 1:
							rc = this.reportChart1.RectangleToScreen(this.reportChart1.ClientRectangle);
							break;
						case 2:
							Rectangle rc1 = this.reportChart1.RectangleToScreen(this.reportChart1.ClientRectangle);
							Rectangle rc2 = this.reportChart2.RectangleToScreen(this.reportChart2.ClientRectangle);
							// The union is the bounding box of both charts, including any gap
							// between them.
							rc = Rectangle.Union(rc1, rc2);
							break;
					}
					break;
				case CONTROL_CLIPBOARD.HEADER:
					// An empty header has nothing to capture, so the request ends here.
					if (m_HeaderEmpty) return;
					rc = this.reportHeader1.RectangleToScreen(this.reportHeader1.ClientRectangle);
					break;
			}
			// CopyFromScreen takes the pixels actually on screen, so the area must be visible.
			// Anything covering it is captured too.
			using (Bitmap bmp = new Bitmap(rc.Width, rc.Height))
			{
				using (Graphics gfx = Graphics.FromImage(bmp))
				{
					gfx.CopyFromScreen(new Point(rc.Left, rc.Top), Point.Empty, rc.Size);
				}
				// The clipboard gets the image before the using block disposes the bitmap.
				Clipboard.SetImage(bmp);
			}

		}
		#endregion
		#region export to Excel
		/// <summary>
		/// Builds the Excel sheet, saves it under a name made from the tick count and starts a
		/// process for the file. Errors are shown and not passed back, because an event handler has
		/// no result.
		/// </summary>
		private void reportTable1_ExportReportToExcel(object sender, EventArgs e)
		{
			FpSpread fpReportExcel = ReportToSpreadForExcel();
			if(fpReportExcel == null) return;
			// The tick count in the name gives each export its own file. The file is then opened
			// with whatever program the shell associates with .xls.
			string sPathXLS = TempDir + System.DateTime.Now.Ticks.ToString() + ".xls";

			try
			{
				if (File.Exists(sPathXLS))
				{
					File.Delete(sPathXLS);
				}

				PrintInfo pi = new PrintInfo();
				pi.UseMax = false;
				pi.ShowBorder = false;
				pi.ShowGrid = false;
				pi.ShowColor = true;
				pi.PrintShapes = true;
				// Column and row headers print on every page in landscape, and frozen columns are
				// cleared before saving.
				pi.ShowColumnHeader = PrintHeader.AllPages;
				pi.ShowRowHeader = PrintHeader.AllPages;
				pi.Orientation = PrintOrientation.Landscape;
				(fpReportExcel.ActiveSheet).PrintInfo = pi;
				(fpReportExcel.ActiveSheet).FrozenColumnCount = 0;
				fpReportExcel.SaveExcel(sPathXLS, FarPoint.Excel.ExcelSaveFlags.NoFlagsSet);
				if (sPathXLS != "" && File.Exists(sPathXLS))
				{
					ProcessStartInfo processInfo = new ProcessStartInfo(sPathXLS);
					Process process = new Process();
					process.StartInfo = processInfo;
					process.Start();
				}
			}
			catch (Exception exc)
			{
				MessageBox.Show("Export to Excel: " +  CommonFunctions.ErrorDescription(exc), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

		}
		#endregion
        /// <summary>
        /// Writes a PDF to a tick-named file in TempDir without opening it. The report name comes
        /// back as the bookmark text for the caller.
        /// </summary>
        public Boolean ToPDF(out String sFilePath, out String sBookmark)
        {
            sBookmark = ReportName;
            sFilePath = TempDir + System.DateTime.Now.Ticks.ToString() + ".pdf";

            return ToPDF(sFilePath, false);
        }
		#region export to PDF
		/// <summary>
		/// Used by the table's PDF button. The file is opened after writing, and the result is not
		/// returned.
		/// </summary>
		public void ToPDF()
		{
			string sPathPDF = TempDir + System.DateTime.Now.Ticks.ToString() + ".pdf";
            ToPDF(sPathPDF, true);
		}
        /// <summary>
        /// Counts the charts to print, honouring suppression. It builds the sheet at a page width
        /// of 1200 and hands it to PrintPDF.
        /// </summary>
        protected virtual bool ToPDF(string path, bool bShowPdf)
        {
            int nCount = 0;
            if (m_Charts == null || m_Charts.Charts == null)
            {
                nCount = 0;
            }
            else
            {
                nCount = m_Charts.Charts.Count;
            }
            if (m_SupressCharts)
            {
                nCount = 0;
            }

            float fZoom = 0.8f;
            int nHeaderRow, nHeaderRows;
            // The PDF sheet is laid out for a page width of 1200 and printed at 0.8 zoom.
            FpSpread fpReportExtPDF = ReportToSpreadPDFNew(1200, nCount, out nHeaderRow, out nHeaderRows);
            if (fpReportExtPDF == null)
            {
                return false;
            }
            // More than two charts clear the frozen columns. Otherwise the table's frozen-column
            // count is copied to the PDF sheet.
            fpReportExtPDF.ActiveSheet.FrozenColumnCount = nCount <= 2 ? this.reportTable1.ReportSheet.FrozenColumnCount : 0;
            return PrintPDF(fpReportExtPDF, nHeaderRow, nHeaderRows, path, bShowPdf, fZoom);
        }
		/// <summary>
		/// Starts from the table's print settings and turns them into a landscape A4 PDF print with
		/// 25 margins on every side and the given zoom. Success means the file exists after
		/// SafePrint, and the file is opened only when bShowPdf is true.
		/// </summary>
		protected bool PrintPDF(FpSpread fpReportExtPDF, int nHeaderRow, int nHeaderRows, string path, bool bShowPdf, float fZoom)
		{
			// The printer must list A4. This lookup is outside the try below, so if no A4 size
			// exists, the InvalidOperationException from First reaches the caller.
			// Without an installed printer A4 is taken as it is (hundredths of an inch).
			PaperSize paperSize = ps.IsValid ? ps.PaperSizes.Cast<PaperSize>().First(size => size.Kind == PaperKind.A4) : new PaperSize("A4", 827, 1169);
			int nMargin = 25;
			try
			{
				// The old file is removed first, so the File.Exists check after printing shows
				// whether this print wrote the file.
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				
				PrintInfo pi = this.reportTable1.InitPrint(false);

				PrintMargin pm = new PrintMargin();
				pm.Left = nMargin;
				pm.Right = nMargin;
				pm.Top = nMargin;
				pm.Bottom = nMargin;

				pi.PrintToPdf = true;
				pi.PdfFileName = path;
				pi.ShowColor = true;
				pi.ZoomFactor = fZoom;
				pi.Margin = pm;
				pi.PrintShapes = true;
				pi.Orientation = FarPoint.Win.Spread.PrintOrientation.Landscape;
				pi.PdfWriteMode = FarPoint.Win.Spread.PdfWriteMode.PdfWriteSpeed;
				pi.PaperSize = paperSize;
				// Rows 0 through nHeaderRows-1 repeat on every page. With nHeaderRow at -1,
				// nothing repeats.
				if (nHeaderRow != -1)
				{
					pi.RepeatRowStart = 0;
					pi.RepeatRowEnd = nHeaderRows - 1;
				}
                fpReportExtPDF.SetPrintInfo(pi, 0);
                fpReportExtPDF.SafePrint(fpReportExtPDF, 0);
                // A print that writes no file returns false without a message, unlike the
                // exception path below.
                if (!File.Exists(path)) { return false; }
				if (bShowPdf)
				{
                    ProcessStartInfo processInfo = new ProcessStartInfo(path);
					Process process = new Process();
					process.StartInfo = processInfo;
					process.Start();
				}
                return true;
			}
			catch (Exception exc)
			{
				MessageBox.Show("Export to PDF: " + CommonFunctions.ErrorDescription(exc), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
		}
		private void reportTable1_ExportReportToPDF(object sender, EventArgs e)
		{
			ToPDF();
		}
		#endregion

		/// <summary>
		/// Uses a new PrinterSettings, so the preview targets the default printer and not one
		/// chosen earlier.
		/// </summary>
		private void reportTable1_PrintPreviewReport(object sender, System.EventArgs e)
		{
			try
			{
				PrinterSettings ps = new PrinterSettings();
				PrintPreviewReport(ps);
			}
			catch (Exception exc)
			{
				MessageBox.Show("Print Preview: " + CommonFunctions.ErrorDescription(exc), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

		}
		/// <summary>
		/// The print document is built as in PrintReport, apart from chart suppression. The dialog
		/// is modal, and ResizeControl runs after it closes.
		/// </summary>
		public bool PrintPreviewReport(PrinterSettings ps)
		{
			try
			{
				ReportPrintDocumentSS doc = null;
				if(m_HeaderEmpty)
				{
					// Unlike PrintReport, the preview passes both charts even when charts are
					// suppressed.
					doc = new ReportPrintDocumentSS(ps, null, reportTable1, reportChart1, reportChart2, !m_bChartOnly);
				}
				else
				{
					doc = new ReportPrintDocumentSS(ps, reportHeader1, reportTable1, reportChart1, reportChart2, !m_bChartOnly);
				}
				PrintPreviewDialog ppd = new PrintPreviewDialog();
				ppd.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				ppd.Document = doc;
				ppd.ShowDialog();
				ResizeControl();
			}
			catch (Exception e)
			{
				MessageBox.Show("Print Preview: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}
		/// <summary>
		/// Passes the table's column index and new width to the editor, so the edit dialog can keep
		/// the report description in step.
		/// </summary>
		private void reportTable1_TableChanged(object sender, TableChangedArgs e)
		{
			if (EditReport != null)
			{
				EditReport.ReportColumnWidth(e.TableCol, e.ColumnWidth);
			}
		}

		/// <summary>
		/// Only visibility and layout change. The charts are not refilled, so turning them back on
		/// shows the data of the last run.
		/// </summary>
		private void reportTable1_SupressShowChanged(object sender, System.EventArgs e)
		{
			// The flag is flipped before ShowCharts and ResizeControl, so both see the new value.
			m_SupressCharts = !m_SupressCharts;
			ShowCharts(!m_SupressCharts);
			this.ResizeControl();
		}
		#region Windows Form Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose, not during finalisation,
			// following the standard dispose pattern.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected ReportTableSS reportTable1;

		/// <summary>
		/// Instance field, false until the table's toggle flips it. It is read by ResizeControl,
		/// PrintReport, ToPDF and both spreadsheet builders, but not by the preview.
		/// </summary>
		protected bool m_SupressCharts;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The second chart, used only when the report has two charts. It is tagged from item 2 and
        /// placed right of chart 1 on screen.
        /// </summary>
        protected ReportChartSS reportChart2;
        /// <summary>
        /// The first or only chart, tagged from item 1. Its height sets the chart row height in the
        /// Excel and PDF sheets.
        /// </summary>
        protected ReportChartSS reportChart1;
        
        /// <summary>
        /// Each SetChildIndex call moves a control to the front, so the final order from front to
        /// back is header, table, chart 2, chart 1.
        /// </summary>
        private void InitializeComponent()
        {
            this.reportTable1 = new PMReports.ReportTableSS();
            this.reportChart2 = new PMReports.ReportChartSS();
            this.reportChart1 = new PMReports.ReportChartSS();
            this.SuspendLayout();
            // 
            // reportTable1
            // 
            this.reportTable1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.reportTable1.Location = new System.Drawing.Point(0, 434);
            this.reportTable1.Name = "reportTable1";
            this.reportTable1.Size = new System.Drawing.Size(1117, 250);
            this.reportTable1.TabIndex = 16;
            this.reportTable1.CompanyReport += new PMReports.ReportTableSS.CompanyReportHandler(this.reportTable1_CompanyReport);
            this.reportTable1.ExportReportToExcel += new PMReports.ReportTableSS.ExportReportToExcelHandler(this.reportTable1_ExportReportToExcel);
            this.reportTable1.PrintPreviewReport += new PMReports.ReportTableSS.PrintPreviewHandler(this.reportTable1_PrintPreviewReport);
            this.reportTable1.ExportReportToPDF += new PMReports.ReportTableSS.ExportReportToPDFHandler(this.reportTable1_ExportReportToPDF);
            this.reportTable1.TableChanged += new PMReports.ReportTableSS.TableChagedHandler(this.reportTable1_TableChanged);
            this.reportTable1.SupressShowChanged += new PMReports.ReportTableSS.SupressShowHandler(this.reportTable1_SupressShowChanged);
            this.reportTable1.ExportReportToClipboard += new PMReports.ReportTableSS.ExportReportToClipboardHandler(this.reportTable1_ExportReportToClipboard);
            // 
            // reportChart2
            // 
            this.reportChart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reportChart2.Aspect.ClipPoints = false;
            this.reportChart2.Aspect.ColorPaletteIndex = 1;
            this.reportChart2.Aspect.Elevation = 315;
            this.reportChart2.Aspect.ElevationFloat = 315D;
            this.reportChart2.Aspect.Orthogonal = false;
            this.reportChart2.Aspect.Perspective = 0;
            this.reportChart2.Aspect.Rotation = 360;
            this.reportChart2.Aspect.RotationFloat = 360D;
            this.reportChart2.Aspect.SmoothingMode = ((System.Drawing.Drawing2D.SmoothingMode)(System.Drawing.Drawing2D.SmoothingMode.AntiAlias));
            this.reportChart2.Axes.Bottom.AxisPen.Visible = false;
            this.reportChart2.Axes.Bottom.Grid.Visible = false;
            this.reportChart2.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Bottom.Labels.OnAxis = false;
            this.reportChart2.Axes.Bottom.Labels.Visible = false;
            this.reportChart2.Axes.Bottom.MaximumOffset = 40;
            this.reportChart2.Axes.Bottom.MinimumOffset = 28;
            this.reportChart2.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChart2.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Bottom.Title.Visible = false;
            this.reportChart2.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChart2.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChart2.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Left.AxisPen.Visible = false;
            this.reportChart2.Axes.Left.Grid.Visible = false;
            this.reportChart2.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Left.Labels.OnAxis = false;
            this.reportChart2.Axes.Left.Labels.ValueFormat = "##0.#";
            this.reportChart2.Axes.Left.MaximumOffset = 10;
            this.reportChart2.Axes.Left.MinimumOffset = 5;
            this.reportChart2.Axes.Left.MinorTicks.Visible = false;
            this.reportChart2.Axes.Left.Ticks.Visible = false;
            this.reportChart2.Axes.Left.Title.Angle = 0;
            this.reportChart2.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Right.Visible = false;
            this.reportChart2.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Axes.Top.Visible = false;
            this.reportChart2.BackColor = System.Drawing.Color.Transparent;
            this.reportChart2.ChartTag = null;
            this.reportChart2.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Header.Lines = new string[] {
        ""};
            this.reportChart2.Header.Visible = false;
            this.reportChart2.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.reportChart2.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Legend.BorderRound = 8;
            this.reportChart2.Legend.Brush.Gradient.Visible = true;
            this.reportChart2.Legend.Brush.Visible = false;
            this.reportChart2.Legend.Font.Size = 6;
            this.reportChart2.Legend.Font.SizeFloat = 6F;
            this.reportChart2.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChart2.Legend.Pen.Visible = false;
            this.reportChart2.Legend.Shadow.Visible = false;
            this.reportChart2.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            this.reportChart2.Legend.Symbol.DefaultPen = false;
            this.reportChart2.Legend.Symbol.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(77)))), ((int)(((byte)(17)))));
            this.reportChart2.Legend.Symbol.Pen.Visible = false;
            this.reportChart2.Legend.Symbol.Squared = true;
            this.reportChart2.Legend.Symbol.Width = 25;
            this.reportChart2.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.reportChart2.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.reportChart2.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Legend.VertSpacing = 10;
            this.reportChart2.Legend.Visible = false;
            this.reportChart2.Location = new System.Drawing.Point(567, 117);
            this.reportChart2.Name = "reportChart2";
            this.reportChart2.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Flat;
            this.reportChart2.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChart2.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Panel.BorderRound = 3;
            this.reportChart2.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Panel.Brush.Gradient.Visible = false;
            this.reportChart2.Panel.MarginLeft = 40;
            this.reportChart2.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChart2.Size = new System.Drawing.Size(547, 316);
            this.reportChart2.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.TabIndex = 15;
            this.reportChart2.Walls.Back.ApplyDark = false;
            this.reportChart2.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChart2.Walls.Back.Pen.Visible = false;
            this.reportChart2.Walls.Back.Size = 4;
            this.reportChart2.Walls.Bottom.ApplyDark = false;
            this.reportChart2.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart2.Walls.Bottom.Brush.Visible = false;
            this.reportChart2.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Bottom.Pen.Visible = false;
            this.reportChart2.Walls.Bottom.Size = 1;
            this.reportChart2.Walls.Bottom.Transparent = true;
            this.reportChart2.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart2.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChart2.Walls.Left.Brush.Visible = false;
            this.reportChart2.Walls.Left.Pen.Transparency = ((byte)(96));
            this.reportChart2.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChart2.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChart2.Walls.Left.Transparent = true;
            this.reportChart2.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart2.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart2.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart2.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChart2.Zoom.Allow = false;
            // 
            // reportChart1
            // 
            this.reportChart1.Aspect.ClipPoints = false;
            this.reportChart1.Aspect.ColorPaletteIndex = 1;
            this.reportChart1.Aspect.Elevation = 315;
            this.reportChart1.Aspect.ElevationFloat = 315D;
            this.reportChart1.Aspect.Orthogonal = false;
            this.reportChart1.Aspect.Perspective = 0;
            this.reportChart1.Aspect.Rotation = 360;
            this.reportChart1.Aspect.RotationFloat = 360D;
            this.reportChart1.Aspect.SmoothingMode = ((System.Drawing.Drawing2D.SmoothingMode)(System.Drawing.Drawing2D.SmoothingMode.AntiAlias));
            this.reportChart1.Axes.Bottom.AxisPen.Visible = false;
            this.reportChart1.Axes.Bottom.Grid.Visible = false;
            this.reportChart1.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Bottom.Labels.OnAxis = false;
            this.reportChart1.Axes.Bottom.Labels.Visible = false;
            this.reportChart1.Axes.Bottom.MaximumOffset = 40;
            this.reportChart1.Axes.Bottom.MinimumOffset = 28;
            this.reportChart1.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChart1.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Bottom.Title.Visible = false;
            this.reportChart1.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChart1.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChart1.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Left.AxisPen.Visible = false;
            this.reportChart1.Axes.Left.Grid.Visible = false;
            this.reportChart1.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Left.Labels.OnAxis = false;
            this.reportChart1.Axes.Left.Labels.ValueFormat = "##0.#";
            this.reportChart1.Axes.Left.MaximumOffset = 10;
            this.reportChart1.Axes.Left.MinimumOffset = 5;
            this.reportChart1.Axes.Left.MinorTicks.Visible = false;
            this.reportChart1.Axes.Left.Ticks.Visible = false;
            this.reportChart1.Axes.Left.Title.Angle = 0;
            this.reportChart1.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Right.Visible = false;
            this.reportChart1.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Axes.Top.Visible = false;
            this.reportChart1.BackColor = System.Drawing.Color.Transparent;
            this.reportChart1.ChartTag = null;
            this.reportChart1.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Header.Lines = new string[] {
        ""};
            this.reportChart1.Header.Visible = false;
            this.reportChart1.Legend.Alignment = Steema.TeeChart.LegendAlignments.Top;
            this.reportChart1.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Legend.BorderRound = 8;
            this.reportChart1.Legend.Brush.Gradient.Visible = true;
            this.reportChart1.Legend.Brush.Visible = false;
            this.reportChart1.Legend.Font.Size = 6;
            this.reportChart1.Legend.Font.SizeFloat = 6F;
            this.reportChart1.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChart1.Legend.Pen.Visible = false;
            this.reportChart1.Legend.Shadow.Visible = false;
            this.reportChart1.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
            this.reportChart1.Legend.Symbol.DefaultPen = false;
            this.reportChart1.Legend.Symbol.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(77)))), ((int)(((byte)(17)))));
            this.reportChart1.Legend.Symbol.Pen.Visible = false;
            this.reportChart1.Legend.Symbol.Squared = true;
            this.reportChart1.Legend.Symbol.Width = 25;
            this.reportChart1.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.reportChart1.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
            this.reportChart1.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Legend.VertSpacing = 10;
            this.reportChart1.Legend.Visible = false;
            this.reportChart1.Location = new System.Drawing.Point(3, 117);
            this.reportChart1.Name = "reportChart1";
            this.reportChart1.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Panel.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Flat;
            this.reportChart1.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChart1.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Panel.BorderRound = 3;
            this.reportChart1.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Panel.Brush.Gradient.Visible = false;
            this.reportChart1.Panel.MarginLeft = 40;
            this.reportChart1.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChart1.Size = new System.Drawing.Size(561, 316);
            this.reportChart1.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.TabIndex = 13;
            this.reportChart1.Walls.Back.ApplyDark = false;
            this.reportChart1.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChart1.Walls.Back.Pen.Visible = false;
            this.reportChart1.Walls.Back.Size = 4;
            this.reportChart1.Walls.Bottom.ApplyDark = false;
            this.reportChart1.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart1.Walls.Bottom.Brush.Visible = false;
            this.reportChart1.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Bottom.Pen.Visible = false;
            this.reportChart1.Walls.Bottom.Size = 1;
            this.reportChart1.Walls.Bottom.Transparent = true;
            this.reportChart1.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChart1.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChart1.Walls.Left.Brush.Visible = false;
            this.reportChart1.Walls.Left.Pen.Transparency = ((byte)(96));
            this.reportChart1.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChart1.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChart1.Walls.Left.Transparent = true;
            this.reportChart1.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.reportChart1.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChart1.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChart1.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChart1.Zoom.Allow = false;
            // 
            // SnapShotReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.reportTable1);
            this.Controls.Add(this.reportChart2);
            this.Controls.Add(this.reportChart1);
            this.Name = "SnapShotReport";
            this.Resize += new System.EventHandler(this.SnapShotReport_Resize);
            this.Controls.SetChildIndex(this.reportChart1, 0);
            this.Controls.SetChildIndex(this.reportChart2, 0);
            this.Controls.SetChildIndex(this.reportTable1, 0);
            this.Controls.SetChildIndex(this.reportHeader1, 0);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
