/*
 * Builds and shows a diversification report as charts and tables for a portfolio and an optional
 * benchmark. RunReport reads dates, frequency, benchmark and account from the XML root and builds
 * the PortfolioDataHistDiv objects. It then calls InitReport, which reads the DivReport settings,
 * sets which views show and how they dock, and initialises the tables. Next it sends one
 * RequestDiv request, fills the views, aligns chart panels with table columns, and releases the
 * data. ResizeControl lays out the header and the four views from the mode flags, and the table
 * events keep the views in step on date and scroll position.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

namespace PMReports
{
	/// <summary>
	/// A BaseReport control holding two chart views and two table views; the designer sets
	/// Benchmark true on reportChartB and reportTableB and false on the P views.
	/// </summary>
	public class DivReport : BaseReport
	{
		/// <summary>
		/// These flags hold the values set by this instance's most recent InitReport call.
		/// </summary>
		private bool m_bChartOnly = false;
		/// <summary>
		/// Set only by InitReport through GetReportType; ResizeControl, SetChartTableWidth, the
		/// event handlers and RunReport all branch on these flags, so they must be set before any
		/// of them runs.
		/// </summary>
		private bool m_bTablesOnly = false;
		private bool m_bPortfolioOnly = false;
		private bool m_bVertTables = false;
		/// <summary>
		/// Built by ReportChartDiv.Init in InitReport; null or an empty Charts list means no
		/// charts, and InitReport then takes the tables-only path.
		/// </summary>
		protected ChartsDiv m_Charts = null;
		/// <summary>
		/// Intervals read from the DivReport node, or null when no item is configured; passed
		/// unchanged to RequestDiv.Request.
		/// </summary>
		protected DivRules m_DivRules = null;
		public const int MAX_DATES_PER_PAGE = 8;
		/// <summary>
		/// Passed as the expression argument of the request; reset to empty whenever the
		/// configuration has no item.
		/// </summary>
		protected string m_DivExpr = "";
		private System.ComponentModel.IContainer components = null;
		
		
		#region Init method
		/// <summary>
		/// InitializeComponent creates the four views and wires the table events and the Resize
		/// handler.
		/// </summary>
		public DivReport()
		{
			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Returns false when the base init fails, reportSettings or the DivReport node is missing,
		/// or the portfolio table fails to initialise. A chart-only layout returns true without
		/// initialising any table.
		/// </summary>
		protected override bool InitReport(XmlElement root)
		{
			if(!base.InitReport(root))
			{
				return false;
			}
			//Begin reading configuration
			XmlNode nd = root.SelectSingleNode("ReportDescription").SelectSingleNode("reportSettings");
			if(nd==null)
			{
				return false;
			}
			XmlNode ndCharts = nd.SelectSingleNode("DivReport");
			// All four views are hidden before parsing, so any early failure leaves nothing
			// visible.
			reportChartP.Visible = reportChartB.Visible = reportTableP.Visible = reportTableB.Visible = false;
			if(ndCharts==null)
			{
				MessageBox.Show("Cannot find Diversification Report description", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
			ItemInDb itemID = null;
			// One call fills all four mode flags, the grouping and the item, so every flag
			// reflects the current DivReport node.
			CreateEditDiversification.GetReportType(ndCharts, out m_bChartOnly, out m_bTablesOnly, out m_bPortfolioOnly, out m_bVertTables, out m_GroupBy, out itemID);
			// With no item, no expression or rules are sent with the request.
			if(itemID == null)
			{
				m_DivExpr = "";
				m_DivRules = null;
			}
			else
			{
				if (itemID.ItemType == "C")
				{
					// The expression is DefAgg, a tab, two spaces, "[C]" for item type C, and then
					// Descr.
					m_DivExpr = itemID.DefAgg + "\t  [C]" + itemID.Descr;
				}
				else
				{
					m_DivExpr = itemID.DefAgg + "\t  " + itemID.Descr;
				}
				m_DivRules = DivBy.GetIntervals(ndCharts);
			}
			// The chart-only flag is passed so the chart list is built for that mode.
			m_Charts = ReportChartDiv.Init(ndCharts, m_bChartOnly);
			// ResizeControl and ResumeLayout in the finally block run on every return path,
			// including the early ones. Sizes are set before layout resumes.
			this.SuspendLayout();
			try
			{
				// Tags are cleared first; RunReport and SetChartTableWidth skip any chart whose
				// tag is null, so a chart left over from an earlier run is neither filled nor
				// aligned.
				reportChartP.ChartTag = null;
				reportChartB.ChartTag = null;
				// The cast needs m_Portfolio to already be a PortfolioDataHistDiv, which RunReport
				// arranges before calling this method.
				ReportChartDiv.SetPortfolio((PortfolioDataHistDiv) m_Portfolio);
				// Views start undocked so that the Top, Left, Width and Height set by
				// ResizeControl take effect; only the tables-only and chart-only branches dock
				// them again.
				reportChartP.Dock = reportChartB.Dock = DockStyle.None;
				reportTableP.Dock = reportTableB.Dock = DockStyle.None;
				reportHeader1.Dock = DockStyle.Top;
				// Starts true so that the chart-only return reports success without any table
				// init.
				bool bInit = true;
				reportTableP.Visible = !m_bChartOnly;
				// The benchmark table is hidden when charts alone are shown or when only the
				// portfolio is shown.
				reportTableB.Visible = !m_bChartOnly && !m_bPortfolioOnly;
				// The tables-only path is also taken when no charts are configured, and then only
				// the docking differs.
				if (m_Charts == null || m_Charts.Charts == null || m_Charts.Charts.Count == 0 || m_bTablesOnly)
				{
					if (!m_bPortfolioOnly)
					{
						if (!m_bVertTables)
						{
							reportTableP.Dock = DockStyle.Left;
							reportTableB.Dock = DockStyle.Right;
						}
						else
						{
							reportTableP.Dock = DockStyle.Top;
							reportTableB.Dock = DockStyle.Bottom;
						}
					}
					else
					{
						reportTableP.Dock = DockStyle.Bottom;
					}
					// The benchmark table is initialised only after the portfolio table succeeds.
					// The result reflects the portfolio table alone.
					bInit = reportTableP.Init(root, ndCharts, (PortfolioDataHistDiv) m_Portfolio);
					if (bInit && !m_bPortfolioOnly)
					{
						reportTableB.Init(root, ndCharts, (PortfolioDataHistDiv) m_Portfolio);
					}
					return bInit;
				}
				// Reached only with at least one chart configured and tables-only off.
				reportChartP.Visible = true;
				if (!m_bPortfolioOnly)
				{
					reportChartB.Visible = true;
				}
				// Reading index 1 here and index 2 below needs at least two chart entries for the
				// portfolio only, or three when the benchmark chart is shown. Both array slots
				// hold the same item.
				reportChartP.ChartTag = new ChartItem[] { (ChartItem) m_Charts.Charts[1], (ChartItem) m_Charts.Charts[1] };
				if(!m_bPortfolioOnly)
				{
					reportChartB.ChartTag = new ChartItem[] { (ChartItem) m_Charts.Charts[2], (ChartItem) m_Charts.Charts[2] };
				}
				// Chart-only returns here, before either table is initialised.
				if(m_bChartOnly)
				{
					if(!m_bPortfolioOnly)
					{
						if(!m_bVertTables)
						{
							reportChartP.Dock = DockStyle.Left;
							reportChartB.Dock = DockStyle.Right;
						}
						else
						{
							reportChartP.Dock = DockStyle.Top;
							reportChartB.Dock = DockStyle.Bottom;
						}
					}
					else
					{
						reportChartP.Dock = DockStyle.Bottom;
					}
					return bInit;
				}
				// Mixed layout: tables are initialised after the chart tags are set, with the same
				// rule that the benchmark table waits for the portfolio table.
				bInit = reportTableP.Init(root, ndCharts, (PortfolioDataHistDiv) m_Portfolio);
				if (bInit && !m_bPortfolioOnly)
				{
					reportTableB.Init(root, ndCharts, (PortfolioDataHistDiv) m_Portfolio);
				}
				return bInit;
			}
			finally
			{
				//Order of resizing is important
				ResizeControl();
				this.ResumeLayout(true);
			}
		}
		#endregion Init method

		#region Resize
		/// <summary>
		/// Places every view from this.Width, this.Height and the header height in one of three
		/// layouts: charts only, tables only (also used when there are no charts), or charts and
		/// tables together. In portfolio-only mode the benchmark views are sized to zero.
		/// </summary>
		protected void ResizeControl()
		{
			// This is the gap in pixels between panes. With Width 1000, each half is (1000-10)/2 =
			// 495 and the right pane starts at 505. With Height 700, a header of 100 and two rows,
			// each row is (700-100-20)/2 = 290.
			const int divider = 10;
			// An empty header collapses to zero height, so the panes start at the top.
			if(!m_HeaderEmpty)
			{
				reportHeader1.ResizeCol(this.Width);
				reportHeader1.Width = this.Width;
				reportHeader1.Height = reportHeader1.GetHeight();
			}
			else
			{
				reportHeader1.Height = 0;
			}
			// The chart-only layout places the two charts side by side, or stacked when
			// m_bVertTables is set.
			if (m_bChartOnly)
			{
				// In chart-only mode with no charts, the controls keep their previous sizes.
				if (m_Charts == null || m_Charts.Charts == null || m_Charts.Charts.Count == 0)
				{
					return;
				}
				if (!m_bPortfolioOnly)
				{
					reportChartP.Top = reportHeader1.Height + divider;
					if (!m_bVertTables)
					{
						reportChartP.Height = reportChartB.Height = this.Height - reportHeader1.Height;
						reportChartB.Height = reportChartP.Height;
						reportChartP.Width = reportChartB.Width = (this.Width - divider) / 2;
						reportChartB.Top = reportChartP.Top;
						reportChartB.Left = reportChartP.Left + reportChartP.Width + divider;
					}
					else
					{
						reportChartP.Width = reportChartB.Width = this.Width;
						reportChartP.Height = reportChartB.Height = (this.Height - reportHeader1.Height - divider) / 2;
						reportChartP.Top = reportHeader1.Height;
						reportChartB.Top = reportChartP.Top + reportChartP.Height + divider;
					}
				}
				else
				{
					reportChartP.Top = reportHeader1.Height + divider;
					reportChartP.Height = this.Height - reportHeader1.Height - divider;
					reportChartP.Width = this.Width;
					reportChartB.Height = reportChartB.Width = 0;
				}
			}
			else
			{
				// A null chart set counts as zero charts, which selects the tables-only layout
				// below.
				int iCharts = 0;
				if (m_Charts == null || m_Charts.Charts == null)
				{
					iCharts = 0;
				}
				else
				{
					iCharts = m_Charts.Charts.Count;
				}
				// This is the same test InitReport uses to choose its tables-only branch, so the
				// layout matches the docking set there.
				if(m_bTablesOnly || iCharts == 0)
				{
					if(!m_bPortfolioOnly)
					{
						reportTableP.Top = reportHeader1.Height + divider;
						if(!m_bVertTables)
						{
							reportTableP.Height = this.Height - reportHeader1.Height - divider;
							reportTableB.Height = reportTableP.Height;
							reportTableP.Width = (this.Width - divider) / 2;
							reportTableB.Width = reportTableP.Width;
							reportTableB.Top = reportTableP.Top;
							reportTableB.Left = reportTableP.Left + reportTableP.Width + divider;
						}
						else
						{
							reportTableP.Height = (this.Height - reportHeader1.Height - divider) / 2;
							reportTableB.Height = reportTableP.Height;
							reportTableP.Width = this.Width;
							reportTableB.Width = reportTableP.Width;
							reportTableB.Top = reportTableP.Top + reportTableP.Height + divider;
							reportTableB.Left = 0;
						}
					}
					else
					{
						// Top is not set here; InitReport docks this table to the bottom for this
						// case.
						reportTableP.Width = this.Width;
						reportTableP.Height = this.Height - reportHeader1.Height;
						reportTableP.Left = 0;
						reportTableB.Width = reportTableB.Height = 0;
					}
				}
				else
				{
					// Charts and tables together: each view gets half the width, and each row gets
					// the height left after the header and two dividers.
					if(!m_bPortfolioOnly)
					{
						reportTableP.Height = (this.Height - reportHeader1.Height - divider * 2) / 2;
						reportTableB.Height = reportTableP.Height;
						reportChartP.Height = reportTableP.Height;
						reportChartB.Height = reportTableP.Height;
						reportTableP.Width = (this.Width - divider) / 2;
						reportTableB.Width = reportTableP.Width;
						reportChartP.Width = reportTableP.Width;
						reportChartB.Width = reportTableB.Width;
						// Charts sit in the top row and tables in the row below, with the
						// portfolio column on the left and the benchmark column on the right.
						if(!m_bVertTables)
						{
							reportChartP.Top = reportHeader1.Height + divider;
							reportChartB.Top = reportHeader1.Height + divider;
							reportTableP.Top = reportChartP.Top + reportChartP.Height + divider;
							reportTableB.Top = reportTableP.Top;
							reportTableP.Left = 0;
							reportChartP.Left = 0;
							reportTableB.Left = reportTableP.Left + reportTableP.Width + divider;
							reportChartB.Left = reportTableB.Left;
						}
						else
						{
							reportTableP.Top = reportHeader1.Height + divider;
							reportChartP.Top = reportTableP.Top;
							reportTableB.Top = reportTableP.Top + reportTableP.Height + divider;
							reportChartB.Top = reportTableB.Top;
							reportTableP.Left = 0;
							reportTableB.Left = 0;
							reportChartP.Left = reportTableP.Left + reportTableP.Width + divider;
							reportChartB.Left = reportChartP.Left;
						}
					}
					else
					{
						// Only the portfolio views are laid out; the benchmark views collapse to
						// zero size.
						reportTableB.Height = reportTableB.Width = 0;
						reportChartB.Height = reportChartB.Width = 0;
						if(!m_bVertTables)
						{
							reportTableP.Height = (this.Height - reportHeader1.Height - divider * 2) / 2;
							reportChartP.Height = reportTableP.Height;
							reportTableP.Width = this.Width ;
							reportChartP.Width = reportTableP.Width ;
							reportChartP.Top = reportHeader1.Height + divider;
							reportTableP.Top = reportChartP.Top + reportChartP.Height + divider;
							reportTableP.Left = 0;
							reportChartP.Left = 0;
						}
						else
						{
							// Side by side in portfolio-only mode, the table and chart each take
							// the full height below the header and half the width less the
							// divider.
							reportTableP.Height = this.Height - reportHeader1.Height;
							reportChartP.Height = reportTableP.Height;
							reportTableP.Width = (this.Width - divider ) / 2;
							reportChartP.Width = reportTableP.Width ;
							reportChartP.Top = reportHeader1.Height + divider;
							reportTableP.Top = reportChartP.Top;
							reportTableP.Left = 0;
							reportChartP.Left = reportTableP.Left + reportTableP.Width + divider;
						}
					}
				}
			}			
		}
		/// <summary>
		/// Runs on every resize of the control, as wired in InitializeComponent.
		/// </summary>
		private void DivReport_Resize(object sender, System.EventArgs e)
		{
			// The layout is set first, then a repaint, then the tables take their width from the
			// charts at the new size.
			ResizeControl();
			this.Refresh();
			// Passing false copies widths only, so panel positions set during the run are kept.
			SetChartTableWidth(false);
			this.Refresh();
		}
		/// <summary>
		/// Makes each table follow the width of its chart and, when bMove is set, lines up the
		/// chart's panel with the table's first column. A chart with a null tag is skipped, and the
		/// benchmark pair is also skipped in portfolio-only mode.
		/// </summary>
		private void SetChartTableWidth(bool bMove)
		{
			// Alignment applies only when charts and tables are shown together.
			if(m_bTablesOnly || m_bChartOnly)
			{
				return;
			}
			if(reportChartP.ChartTag != null)
			{
				if (bMove)
				{
					//Move chart panel accordingly
					double dStart = reportTableP.FirstColStart;
					double dL = reportChartP.GetPanel();
					// A panel position of zero or less skips the alignment, and only the width is
					// copied.
					if (dL > 0)
					{
						// The larger left edge wins. If the table's first column starts at 60 and
						// the chart panel at 45, the chart moves to 60. With the panel at 80, the
						// table's first column moves to 80 instead.
						if (dStart > dL)
						{
							reportChartP.MovePanel(dStart);
						}
						else
						{
							reportTableP.FirstColStart = dL;
						}
					}
				}
				// The table width follows the chart's width before its legend, so the chart must
				// already be sized when this runs.
				reportTableP.SetWidth(reportChartP.GetWidthBeforeLegend());
			}
			// The benchmark pair follows the same rule: whichever of panel position and
			// first-column start is larger is applied to the other.
			if(!m_bPortfolioOnly && reportChartB.ChartTag != null)
			{
				if (bMove)
				{
					//Move chart panel accordingly
					double dStart = reportTableB.FirstColStart;
					double dL = reportChartB.GetPanel();
					if (dL > 0)
					{
						if (dStart > dL)
						{
							reportChartB.MovePanel(dStart);
						}
						else
						{
							reportTableB.FirstColStart = dL;
						}
					}
				}
				reportTableB.SetWidth(reportChartB.GetWidthBeforeLegend());
			}
		}
		#endregion Resize
		#region Events
		/// <summary>
		/// Both tables raise this event, and e.Benchmark tells which one did. The selection is
		/// mirrored into the other table, and both charts activate the same date's series.
		/// </summary>
		private void reportTable_SelectedDateChanged(object sender, DateChangedArgs e)
		{
			// A change in the portfolio table is copied to the benchmark table unless that table
			// is hidden by portfolio-only mode.
			if (!m_bPortfolioOnly && !e.Benchmark)
			{
				reportTableB.SetSelection(e.dtCol);
			}
			if(e.Benchmark)
			{
				reportTableP.SetSelection(e.dtCol);
			}
			// Charts follow the selection only when they are shown.
			if (!m_bTablesOnly)
			{
				reportChartP.ActivateSer(e.dtCol);
				if (!m_bPortfolioOnly)
				{
					reportChartB.ActivateSer(e.dtCol);
				}
			}
		}
		/// <summary>
		/// Only the portfolio table has LeftColChanged wired, so its scrolling drives the benchmark
		/// table and both charts.
		/// </summary>
		private void reportTableP_LeftColChanged(object sender, DateChangedArgs e)
		{
			if (!m_bPortfolioOnly)
			{
				reportTableB.SetLeftColumn(e.dtCol);
			}
			if (!m_bTablesOnly)
			{
				// Each chart is given both the date and the column index of the new left column.
				reportChartP.MoveLeftRight(e.dtCol, e.Col);
				if (!m_bPortfolioOnly)
				{
					reportChartB.MoveLeftRight(e.dtCol, e.Col);
				}
			}
		}

		private void reportTableP_ExportReportToExcel(object sender, EventArgs e)
		{
		}
		#endregion Events

		#region Export and Print
		public bool PrintPreviewReport(PrinterSettings ps)
		{
			return true;
		}
		public bool PrintReport(PrinterSettings ps)
		{
			return true;
		}
		public bool ExportReport(int nExportType, string sFileName)
		{
			return true;
		}
		/// <summary>
		/// Exports the portfolio table to the chosen path and opens the result. Returns true only
		/// when the export succeeds, the file exists afterwards and the process starts.
		/// </summary>
		public bool ExportToExcel()
		{
			// An empty path ends the export with nothing written. Only the portfolio table is
			// exported.
			string sfName = ExportToExcelPath();
			if (sfName == "")
			{
				return false;
			}
			if(!reportTableP.ExportToExcel(sfName))
			{
				return false;
			}
			try
			{
				if (sfName != "" && System.IO.File.Exists(sfName))
				{
					// Starting a process with the file name opens the file in the application
					// associated with its type.
					ProcessStartInfo pstr = new ProcessStartInfo(sfName);
					Process pr = new Process();
					pr.StartInfo = pstr;
					pr.Start();

					return true;
				}
				return false;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}
		#endregion Export and Print
		#region Run Report
		/// <summary>
		/// Returns false with a message box on most failures; a missing ReportData node returns
		/// false with no message. InitReport runs inside this method, so the mode flags come from
		/// this same root.
		/// </summary>
		protected override bool RunReport(XmlElement root)
		{
			try
			{
				#region Begin/End Dates
				//Get Start/End Dates
				System.DateTime dtStart = DateTime.Now;
				System.DateTime dtEnd = DateTime.Now;
				XmlNode ndInfo = root.SelectSingleNode("AccountsInformation");
				if(ndInfo == null)
				{
					// Without an AccountsInformation node, the root itself is searched for Account
					// and used for a custom portfolio description.
					ndInfo = root;
				}
				XmlNode xmlAcc = ndInfo.SelectSingleNode("Account");
				if(xmlAcc == null)
				{
					// Without an Account node, Code and Name are read from the root.
					xmlAcc = root;
				}

				XmlNode ndInputData = root.SelectSingleNode("ReportData");
				if(ndInputData == null)
				{
					return false;
				}
				XmlNode nd = root.SelectSingleNode("TimeInformation");
				if(nd == null)
				{
					System.Windows.Forms.MessageBox.Show("Run RA Report Error: Cannot find Start/End Date Information", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
				// Frequency defaults to "M" and is upper-cased before being passed to every view.
				string sFreq = "M";
				XmlNode ndFreq = nd.SelectSingleNode("Frequency");
				if(ndFreq != null)
				{
					sFreq = ndFreq.InnerText.ToUpper();
				}
				reportChartP.Freq	= sFreq;
				reportChartB.Freq	= sFreq;
				reportTableP.Freq	= sFreq;
				reportTableB.Freq	= sFreq;
				// The start date comes from DateFirstSnapShot, falling back to ReportStart. The
				// end date comes from DateLastSnapShot, falling back to ReportDate. If neither
				// parses, the run stops.
				ndFreq				= nd.SelectSingleNode("DateFirstSnapShot");
				bool bFnd			= false;
				// The text is parsed with the current culture's rules after upper-casing.
				if(ndFreq != null && DateTime.TryParse(ndFreq.InnerText.ToUpper(), out dtStart) )
				{
					bFnd = true;
				}
				if(!bFnd)
				{
					ndFreq = nd.SelectSingleNode("ReportStart");
					if(ndFreq != null)
					{
						if(DateTime.TryParse(ndFreq.InnerText.ToUpper(), out dtStart))
						{
							bFnd = true;
						}
					}
				}
				if(!bFnd)
				{
					System.Windows.Forms.MessageBox.Show("Run Report Error: Wrong Start Date", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				bFnd	= false;
				ndFreq	= nd.SelectSingleNode("DateLastSnapShot");
				if(ndFreq != null)
				{
					if(DateTime.TryParse(ndFreq.InnerText.ToUpper(), out dtEnd))
					{
						bFnd = true;
					}
				}
				if(!bFnd)
				{
					ndFreq = nd.SelectSingleNode("ReportDate");
					if(ndFreq != null)
					{
						if(DateTime.TryParse(ndFreq.InnerText.ToUpper(), out dtEnd))
						{
							bFnd = true;
						}
					}
				}
				if(!bFnd)
				{
					System.Windows.Forms.MessageBox.Show("Run Report Error: Wrong End Date", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return false;
				}
				// The same weight calculation goes to both the portfolio and the benchmark
				// objects.
				WEIGHT_CALC wCalc = WeightPriceCashReturnsDlg.WeightCalc(ndInputData);
				#endregion
				#region Benchmark
				// "NONE" means no benchmark. BenchmarksInformation/Benchmark takes precedence over
				// a Benchmark node at the root.
				string sBmkCode = "NONE";
				XmlNode ndBs = root.SelectSingleNode("BenchmarksInformation");
				XmlNode ndB = null;
				// When BenchmarksInformation exists but has no Benchmark child, the root-level
				// Benchmark is not consulted and the code stays NONE.
				if(ndBs != null)
				{
					ndB = ndBs.SelectSingleNode("Benchmark");
					if(ndB != null)
					{
						XmlNode ndBid = ndB.SelectSingleNode("Code");
						if(ndBid != null)
						{
							sBmkCode = ndBid.InnerText.ToUpper();
						}
					}
				}
				else
				{
					ndB = root.SelectSingleNode("Benchmark");
					if(ndB != null)
					{
						XmlNode ndBid = ndB.SelectSingleNode("Code");
						if(ndBid != null)
						{
							sBmkCode = ndBid.InnerText.ToUpper();
						}
					}
				}
				if(sBmkCode == "NONE")
				{
					m_Benchmark = null;
				}
				else
				{
					// A CUSTOM benchmark is refused, and only a coded index is accepted.
					if(sBmkCode == "CUSTOM")
					{
						System.Windows.Forms.MessageBox.Show("Please Select Index as Benchmark", "Benchmark", MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
					// ndB is non-null here, because the code only leaves NONE after a Benchmark
					// node was found.
					m_Benchmark = new PortfolioDataHistDiv(sBmkCode, wCalc);
					((PortfolioDataHistDiv) m_Benchmark).SetDates(dtStart, dtEnd, sFreq);
					XmlNode ndBid = ndB.SelectSingleNode("Name");
					if(ndBid != null)
					{
						// The benchmark name is upper-cased before the ampersand marker is
						// restored.
						string sBname = ndBid.InnerText.ToUpper();
						// Names carry "AMPERSAND" in place of "&". The restored name becomes both
						// Name and PortfolioCode.
						sBname = sBname.Replace("AMPERSAND", "&");
						m_Benchmark.Name = sBname;
						m_Benchmark.PortfolioCode = sBname;
					}
				}
				#endregion Benchmark
				#region Portfolio
				XmlNode nInfo = xmlAcc.SelectSingleNode("Code");
				string sCode = "";
				if(nInfo != null)
				{
					sCode = nInfo.InnerText.ToUpper();
				}
				// A CUSTOM portfolio is built from the account description in ndInfo, with its
				// dates set before the description is read.
				if(sCode == "CUSTOM")
				{
					// A custom portfolio takes no Name from the account node; the description read
					// from ndInfo supplies its contents, and a failed read ends the run.
					m_Portfolio = new PortfolioDataHistDiv(PortfolioDataBase.PORTFOLIO_TYPE.TEXT, wCalc);
					((PortfolioDataHistDiv) m_Portfolio).SetDates(dtStart, dtEnd, sFreq);
					if (m_Portfolio.PortfolioDescription(ndInfo, false) == false)
					{
						return false;
					}
				}
				else
				{
					// For a coded account the name is applied before the dates; a missing Code
					// gives an empty code.
					m_Portfolio = new PortfolioDataHistDiv(sCode, wCalc);
					XmlNode nInfo2 = xmlAcc.SelectSingleNode("Name");
					if(nInfo2 != null)
					{
						string sPname = nInfo2.InnerText.ToUpper();
						sPname = sPname.Replace("AMPERSAND", "&");
						m_Portfolio.Name = sPname;
						m_Portfolio.PortfolioCode = sPname;
					}
					((PortfolioDataHistDiv) m_Portfolio).SetDates(dtStart, dtEnd, sFreq);
				}
				#endregion Portfolio
				((PortfolioDataHistDiv) m_Portfolio).Benchmark = (PortfolioDataHistDiv) m_Benchmark;

				// InitReport runs here, after the portfolio and benchmark objects exist, because
				// it passes them on to the views.
				if(InitReport(root) == false)
				{
					return false;
				}
				#region Request

				// The request uses the connection settings and temp directory held by BaseReport.
				RequestDiv req = new RequestDiv(URL, UserName, UserPassword, m_TempDir);
				string sGroupBy = GroupCodeForRequest;
				if(sGroupBy == "")
				{
					// If no group code is given, "GSECT" is requested.
					sGroupBy = "GSECT";
				}
				// AdventGroup is set only for the STC and AC groupings.
				if(m_GroupBy == GroupBy.STC || m_GroupBy == GroupBy.AC)
				{
					if(m_Benchmark != null)
					{
						((PortfolioDataHistDiv) m_Benchmark).AdventGroup = m_GroupBy;
					}
					((PortfolioDataHistDiv) m_Portfolio).AdventGroup = m_GroupBy;
				}
				// The views received these objects in InitReport and are filled only after the
				// request succeeds; an empty ErrorMessage means the failure is reported with no
				// message.
				if(!req.Request(sGroupBy, m_DivExpr, m_DivRules, (PortfolioDataHistDiv) m_Portfolio, (PortfolioDataHistDiv) m_Benchmark))
				{
					if(req.ErrorMessage != "")
					{
						MessageBox.Show( req.ErrorMessage, "Run RA Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					return false;
				}
				// Each fill flag starts true, so a view that is skipped counts as success in the
				// final result.
				bool bFill = true;
				bool bFill2 = true;
				// A chart is filled only when it was given a chart tag. The benchmark chart also
				// needs a benchmark.
				if (!m_bTablesOnly && reportChartP.ChartTag != null)
				{
					bFill = reportChartP.Fill();
					// With no benchmark, the benchmark chart may hold a tag but is not filled.
					if (!m_bPortfolioOnly && reportChartB.ChartTag != null && m_Benchmark != null)
					{
						bFill2 = reportChartB.Fill();
					}
				}
				bool bFill3 = true;
				bool bFill4 = true;
				// Tables are filled in every mode except chart-only.
				if(!m_bChartOnly)
				{
					// The pie state is read from the portfolio chart even in tables-only mode. The
					// first column is selected only when charts are shown.
					bool bPie = reportChartP.IsPie();
					bFill3 = reportTableP.Fill(bPie);
					if (!m_bTablesOnly)
					{
						if (bPie)
						{
							reportTableP.SetFirstColSelection();
						}
					}
					if (!m_bPortfolioOnly)
					{
						// The benchmark table is filled whenever portfolio-only is off, even when
						// m_Benchmark is null.
						bFill4 = reportTableB.Fill(bPie);
						if (!m_bTablesOnly)
						{
							if (bPie)
							{
								reportTableB.SetFirstColSelection();
							}
						}
					}
				}
				// Runs after both charts and tables are filled so that their first-column and
				// panel positions are final. With bMove set, this aligns the chart panels with the
				// table columns.
				SetChartTableWidth(true);
				// Data is released once the views are filled. The views must hold what they
				// display, and a new run rebuilds the portfolio and benchmark from XML.
				m_Portfolio.ClearData();
				if(m_Benchmark != null)
				{
					m_Benchmark.ClearData();
				}

				m_Portfolio	= null;
				m_Benchmark	= null;
				#endregion
				// The non-short-circuit & is used because all four results are already computed.
				// Every fill must succeed.
				return (bFill & bFill2 & bFill3 & bFill4);
			}
			catch (Exception ex)
			{
				// Any exception during the run is shown to the user and reported as failure.
				System.Windows.Forms.MessageBox.Show("Run Report Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}
		
		#endregion Run Report
		public void ToPDF()
		{
		}

		

		#region Designer stuff
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the base class handles the rest.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.reportChartP = new PMReports.ReportChartDiv();
            this.reportChartB = new PMReports.ReportChartDiv();
            this.reportTableP = new PMReports.ReportTableDiv();
            this.reportTableB = new PMReports.ReportTableDiv();
            this.SuspendLayout();
            // 
            // reportChartP
            // 
            this.reportChartP.Aspect.ColorPaletteIndex = 1;
            this.reportChartP.Axes.Bottom.AxisPen.Visible = false;
            this.reportChartP.Axes.Bottom.Grid.Visible = false;
            this.reportChartP.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Bottom.Labels.Visible = false;
            this.reportChartP.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChartP.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Bottom.Title.Visible = false;
            this.reportChartP.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChartP.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChartP.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Left.AxisPen.Visible = false;
            this.reportChartP.Axes.Left.Grid.Visible = false;
            this.reportChartP.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Left.MinorTicks.Visible = false;
            this.reportChartP.Axes.Left.Ticks.Visible = false;
            this.reportChartP.Axes.Left.Title.Angle = 0;
            this.reportChartP.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Axes.Visible = false;
            this.reportChartP.BackColor = System.Drawing.Color.Transparent;
            this.reportChartP.Benchmark = false;
            this.reportChartP.ChartTag = null;
            this.reportChartP.Footer.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Footer.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Header.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Header.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Header.Lines = new string[] {
        ""};
            this.reportChartP.Header.Visible = false;
            this.reportChartP.Legend.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Legend.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Legend.Brush.Gradient.Visible = true;
            this.reportChartP.Legend.Brush.Visible = false;
            this.reportChartP.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChartP.Legend.Pen.Visible = false;
            this.reportChartP.Legend.Shadow.Visible = false;
            this.reportChartP.Legend.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Legend.Visible = false;
            this.reportChartP.Location = new System.Drawing.Point(0, 117);
            this.reportChartP.Name = "reportChartP";
            this.reportChartP.Panel.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Panel.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChartP.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Panel.Brush.Color = System.Drawing.Color.White;
            this.reportChartP.Panel.Brush.Gradient.Visible = false;
            this.reportChartP.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChartP.Size = new System.Drawing.Size(554, 335);
            this.reportChartP.SubFooter.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.SubFooter.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.SubHeader.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.SubHeader.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.TabIndex = 48;
            this.reportChartP.Walls.Back.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChartP.Walls.Back.Pen.Visible = false;
            this.reportChartP.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChartP.Walls.Bottom.Brush.Visible = false;
            this.reportChartP.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChartP.Walls.Bottom.Pen.Visible = false;
            this.reportChartP.Walls.Bottom.Transparent = true;
            this.reportChartP.Walls.Left.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChartP.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChartP.Walls.Left.Brush.Visible = false;
            this.reportChartP.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChartP.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChartP.Walls.Left.Transparent = true;
            this.reportChartP.Walls.Right.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartP.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartP.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartP.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChartP.Walls.Visible = false;
            // 
            // reportChartB
            // 
            this.reportChartB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.reportChartB.Aspect.ColorPaletteIndex = 1;
            this.reportChartB.Axes.Bottom.AxisPen.Visible = false;
            this.reportChartB.Axes.Bottom.Grid.Visible = false;
            this.reportChartB.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Bottom.Labels.Visible = false;
            this.reportChartB.Axes.Bottom.MinorTicks.Visible = false;
            this.reportChartB.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Bottom.Title.Visible = false;
            this.reportChartB.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Depth.LabelsAsSeriesTitles = true;
            this.reportChartB.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.reportChartB.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Left.AxisPen.Visible = false;
            this.reportChartB.Axes.Left.Grid.Visible = false;
            this.reportChartB.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Left.MinorTicks.Visible = false;
            this.reportChartB.Axes.Left.Ticks.Visible = false;
            this.reportChartB.Axes.Left.Title.Angle = 0;
            this.reportChartB.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Axes.Visible = false;
            this.reportChartB.BackColor = System.Drawing.Color.Transparent;
            this.reportChartB.Benchmark = true;
            this.reportChartB.ChartTag = null;
            this.reportChartB.Footer.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Footer.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Footer.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Header.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Header.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Header.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Header.Lines = new string[] {
        ""};
            this.reportChartB.Header.Visible = false;
            this.reportChartB.Legend.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Legend.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Legend.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Legend.Brush.Gradient.Visible = true;
            this.reportChartB.Legend.Brush.Visible = false;
            this.reportChartB.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.reportChartB.Legend.Pen.Visible = false;
            this.reportChartB.Legend.Shadow.Visible = false;
            this.reportChartB.Legend.Title.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Legend.Visible = false;
            this.reportChartB.Location = new System.Drawing.Point(557, 117);
            this.reportChartB.Name = "reportChartB";
            this.reportChartB.Panel.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Panel.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.reportChartB.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Panel.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Panel.Brush.Color = System.Drawing.Color.White;
            this.reportChartB.Panel.Brush.Gradient.Visible = false;
            this.reportChartB.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.reportChartB.Size = new System.Drawing.Size(554, 335);
            this.reportChartB.SubFooter.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.SubFooter.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.SubHeader.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.SubHeader.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.TabIndex = 50;
            this.reportChartB.Walls.Back.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Walls.Back.Brush.Gradient.Visible = false;
            this.reportChartB.Walls.Back.Pen.Visible = false;
            this.reportChartB.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Walls.Bottom.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChartB.Walls.Bottom.Brush.Visible = false;
            this.reportChartB.Walls.Bottom.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.reportChartB.Walls.Bottom.Pen.Visible = false;
            this.reportChartB.Walls.Bottom.Transparent = true;
            this.reportChartB.Walls.Left.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Walls.Left.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.reportChartB.Walls.Left.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChartB.Walls.Left.Brush.Visible = false;
            this.reportChartB.Walls.Left.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.reportChartB.Walls.Left.Shadow.Brush.Gradient.Transparency = ((byte)(100));
            this.reportChartB.Walls.Left.Transparent = true;
            this.reportChartB.Walls.Right.Bevel.ColorOne = System.Drawing.Color.White;
            this.reportChartB.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.Gray;
            this.reportChartB.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.reportChartB.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.reportChartB.Walls.Visible = false;
            // 
            // reportTableP
            // 
            this.reportTableP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.reportTableP.Benchmark = false;
            this.reportTableP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reportTableP.FirstColStart = 60D;
            this.reportTableP.Location = new System.Drawing.Point(0, 452);
            this.reportTableP.Name = "reportTableP";
            this.reportTableP.Size = new System.Drawing.Size(554, 250);
            this.reportTableP.TabIndex = 51;
            this.reportTableP.LeftColChanged += new PMReports.ReportTableDiv.ScrollHandler(this.reportTableP_LeftColChanged);
            this.reportTableP.DateChanged += new PMReports.ReportTableDiv.DateChagedHandler(this.reportTable_SelectedDateChanged);
            this.reportTableP.ExportReportToExcel += new PMReports.ReportTableDiv.ExportReportToExcelHandler(this.reportTableP_ExportReportToExcel);
            // 
            // reportTableB
            // 
            this.reportTableB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.reportTableB.Benchmark = true;
            this.reportTableB.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.reportTableB.FirstColStart = 60D;
            this.reportTableB.Location = new System.Drawing.Point(559, 452);
            this.reportTableB.Name = "reportTableB";
            this.reportTableB.Size = new System.Drawing.Size(554, 250);
            this.reportTableB.TabIndex = 52;
            this.reportTableB.DateChanged += new PMReports.ReportTableDiv.DateChagedHandler(this.reportTable_SelectedDateChanged);
            // 
            // DivReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.reportTableB);
            this.Controls.Add(this.reportTableP);
            this.Controls.Add(this.reportChartB);
            this.Controls.Add(this.reportChartP);
            this.Name = "DivReport";
            this.Resize += new System.EventHandler(this.DivReport_Resize);
            this.Controls.SetChildIndex(this.reportHeader1, 0);
            this.Controls.SetChildIndex(this.reportChartP, 0);
            this.Controls.SetChildIndex(this.reportChartB, 0);
            this.Controls.SetChildIndex(this.reportTableP, 0);
            this.Controls.SetChildIndex(this.reportTableB, 0);
            this.ResumeLayout(false);

		}
		#endregion

		#endregion
		/// <summary>
		/// Created in InitializeComponent; its tag is set in InitReport and tested before filling
		/// and alignment.
		/// </summary>
		private ReportChartDiv reportChartP;
		private ReportChartDiv reportChartB;
		/// <summary>
		/// The portfolio table is the only view wired for LeftColChanged and ExportReportToExcel,
		/// so its scrolling drives the other three views.
		/// </summary>
		private ReportTableDiv reportTableP;
		/// <summary>
		/// Raises only DateChanged, with Benchmark set, so it drives the portfolio table's
		/// selection and the charts but not scrolling.
		/// </summary>
		private ReportTableDiv reportTableB;
	}	
}
