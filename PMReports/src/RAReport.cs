/*
 * Builds a performance attribution report from an XML request: it reads the account, benchmark and
 * date nodes, creates a history object for the portfolio and, optionally, one for the benchmark,
 * then sends one grouped data request and writes the results to an XML export. Excel and/or Word
 * are then opened on a copy of a template file. RunReport drives the whole flow and calls
 * InitReport part way through, after the portfolios exist, to load the grouping, DivBy rules, tabs
 * and output flags used by the later steps. Progress events from the portfolio and from the
 * request are passed on through CompletePercentChanged. The finally block clears and nulls both
 * portfolios, so each run starts without data from the previous one.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.XPath;
using System.Drawing;

namespace PMReports
{
    public class RAReport : BaseReport
    {
        const int SW_MINIMIZE = 6;
        const int SW_HIDE = 0;
        /// <summary>
        /// Win32 ShowWindow, which GetProcPath uses with SW_MINIMIZE to minimize Excel or Word
        /// windows that are already open.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32")]
        private static extern int ShowWindow(IntPtr hwnd, int nCmdShow);
        /// <summary>
        /// Set by InitReport: null when the settings name no DivBy item, and otherwise the
        /// intervals read from the RA settings; passed to GroupRequest.
        /// </summary>
        protected DivRules m_DivRules = null;
        /// <summary>
        /// DivBy expression text sent with the group request; stays empty when no DivBy item is
        /// configured.
        /// </summary>
        protected String m_DivExpr = "";
        /// <summary>
        /// Tab list read from the settings by InitReport and handed to the portfolio before the
        /// request is sent.
        /// </summary>
        private System.Collections.Specialized.StringCollection aReportTabs = null;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Static, so every RAReport instance shares it; each InitReport call overwrites it through
        /// GetReportType.
        /// </summary>
        public static SectorDescr.PALETTE Palette = SectorDescr.PALETTE.NONE;
        /// <summary>
        /// Shared default of 0.05, replaced by the value read from the settings on each InitReport.
        /// </summary>
        public static float fAllocThreshold = 0.05f;

        /// <summary>
        /// Excel output is on and Word output off until InitReport reads the output settings.
        /// </summary>
        private bool ExcelOutput = true;
        private bool WordOutput = false;
        
        /// <summary>
        /// Raised with progress from the portfolio calculation and the request, then with 100 once
        /// the XML export has been written.
        /// </summary>
        public event EventHandler CompletePercentChanged = null;

        public RAReport()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Maps "N/A" and "unclus" to "Unclassified" and the cash group to "ZZCASH", a name that
        /// sorts after ordinary names; any other group goes to GetSectorName.
        /// </summary>
        public static String GetSectorNameNA( String sGroup )
        {
            if ( ( sGroup == "N/A" ) || ( sGroup == "unclus" ) )
                return "Unclassified";
            if ( sGroup == GroupBy.DORVERA_CASH.Name )
                return "ZZCASH";
            return GetSectorName( sGroup );
        }

        /// <summary>
        /// Returns false if the base init fails or the reportSettings node is missing; a missing
        /// RAReport node also shows an error message.
        /// </summary>
        protected override bool InitReport ( XmlElement root )
        {
            if ( !base.InitReport ( root ) )	return false;
            XmlNode reportSettings = root.SelectSingleNode( "ReportDescription" ).SelectSingleNode( "reportSettings" );
            if (reportSettings == null) return false;


			XmlNode raReportSettings = reportSettings.SelectSingleNode( "RAReport" );
            if ( raReportSettings == null )
            {
                MessageBox.Show( "Cannot find RA Report description", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error );
                return false;
            }

			ItemInDb fDivBy = null;
			// Fills m_GroupBy, the DivBy item, and the static Palette and fAllocThreshold from the
			// RAReport settings node.
			CreateEditRAReport.GetReportType ( raReportSettings, out m_GroupBy, out fDivBy, out Palette, out fAllocThreshold );
			if ( fDivBy == null )
			{
				m_DivExpr = "";
				m_DivRules = null;
			}
			else
			{
				// The expression is DefAgg, a tab, two spaces, then the description, with "[C]"
				// inserted before the description when the item type is "C".
				if ( fDivBy.ItemType == "C" )
					m_DivExpr = fDivBy.DefAgg + "\t  [C]" + fDivBy.Descr;
				else
					m_DivExpr = fDivBy.DefAgg + "\t  " + fDivBy.Descr;
				m_DivRules = DivBy.GetIntervals ( raReportSettings );
			}
            aReportTabs = CreateEditRAReport.GetReportTabs ( raReportSettings );

			CreateEditRAReport.GetReportOutput ( raReportSettings, out ExcelOutput, out WordOutput );


			// The header stays docked at the top and is only resized to the control width when it
			// has content.
			this.reportHeader1.Dock = DockStyle.Top;

            if ( !m_HeaderEmpty )
            {
				reportHeader1.ResizeCol ( this.Width );
                reportHeader1.Width = this.Width;
				reportHeader1.Height = reportHeader1.GetHeight ();
            }

            return true;
        }

        /// <summary>
        /// Returns true on success, and also when no output type is selected; every error path
        /// shows a message and returns false.
        /// </summary>
        protected override bool RunReport ( XmlElement root )
        {
            RequestRA request = null;

            try
            {
				// Both lookups fall back to root, so the account fields can also sit directly
				// under the root element without the wrappers.
				XmlNode accountsRoot = root.SelectSingleNode ( "AccountsInformation" );
				if (accountsRoot == null)
					accountsRoot = root;

                XmlNode anAccount = accountsRoot.SelectSingleNode( "Account" );
                if ( anAccount == null )
                    anAccount = root;

				// ReportData is required because it holds the return and weight calculation
				// choices that are read below.
				XmlNode reportData = root.SelectSingleNode ( "ReportData" );
				if ( reportData == null ) return false;

				XmlNode reportTime = root.SelectSingleNode ( "TimeInformation" );
				if ( reportTime == null )
				{
					MessageBox.Show ( "Run RA Report Error: Cannot find Start/End Date Information", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}

				DateTime datStart;
				DateTime datEnd;
				// Daily frequency is used for every SetDates call in this method.
				string sFreq = "D";

				string startDate = "";
				XmlNode node = reportTime.SelectSingleNode( "ReportStart" );
				// A missing node leaves an empty string, which fails TryParse and ends the run.
				if ( node != null ) startDate = node.InnerText.ToUpper();
				if ( !DateTime.TryParse( startDate, out datStart ) )
				{
					MessageBox.Show ( "Run Report Error: Wrong Start Date", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information );
					return false;
				}

				string endDate = "";
				node = reportTime.SelectSingleNode( "ReportDate" );
				if ( node != null ) endDate = node.InnerText.ToUpper();
				if ( !DateTime.TryParse( endDate, out datEnd ) )
				{
					MessageBox.Show ( "Run Report Error: Wrong End Date", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error );
					return false;
				}
                // The end date has to be strictly later than the start date, so a range where both
                // dates are equal is rejected.
                if (datEnd <= datStart)
                {
                    MessageBox.Show("Run Performance Attribution Report Error: Please select a valid date range", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                RETURN_CALC eReturnCalc = WeightPriceCashReturnsDlg.ReturnCalc ( reportData );
                WEIGHT_CALC eWeightCalc = WeightPriceCashReturnsDlg.WeightCalc ( reportData );
                
                
                // The benchmark code defaults to NONE and is looked up under
                // BenchmarksInformation, or directly under root when that wrapper is absent.
                string bCode = "NONE";
                XmlNode bmkRoot = root.SelectSingleNode ( "BenchmarksInformation" );
                XmlNode aBenchmark = null;
				if ( bmkRoot != null )
				{
					aBenchmark = bmkRoot.SelectSingleNode ( "Benchmark" );
					if ( aBenchmark != null )
					{
						XmlNode bNode = aBenchmark.SelectSingleNode ( "Code" );
						if (bNode != null) bCode = bNode.InnerText.ToUpper ();
					}
				}
				else
				{
					aBenchmark = root.SelectSingleNode ( "Benchmark" );
					if ( aBenchmark != null )
					{
						XmlNode bNode = aBenchmark.SelectSingleNode ( "Code" );
						if (bNode != null) bCode = bNode.InnerText.ToUpper ();
					}
				}
                // NONE leaves no benchmark. CUSTOM builds one only when a Benchmark node exists;
                // any other code is a named benchmark.
                if (bCode == "NONE") m_Benchmark = null;
                else
                    if (bCode == "CUSTOM")
                    {
                        // A CUSTOM benchmark reads its definition from bmkRoot, or from root
                        // when the BenchmarksInformation wrapper is absent.
                        if (aBenchmark != null)
                        {
                            m_Benchmark = new PortfolioDataHist ( PortfolioDataBase.PORTFOLIO_TYPE.TEXT, eReturnCalc, eWeightCalc );
                            ( ( PortfolioDataHist ) m_Benchmark ).SetDates ( datStart, datEnd, sFreq );
                            if (!m_Benchmark.PortfolioDescription(bmkRoot != null ? bmkRoot : root, true))
                                return false;
                        }
                    }
					else
					{
						// aBenchmark is non-null here because bCode only leaves NONE after a Code
						// node has been read from it.
						m_Benchmark = new PortfolioDataHist ( bCode, eWeightCalc );
						XmlNode name = aBenchmark.SelectSingleNode ( "Name" );
						if ( name != null )
						{
							String sName = name.InnerText.ToUpper ();
							// The name is upper-cased, the literal token "AMPERSAND" is turned
							// back into "&", and the result is used as both Name and
							// PortfolioCode.
							sName = sName.Replace ( "AMPERSAND", "&" );
							m_Benchmark.Name = sName;
							m_Benchmark.PortfolioCode = sName;
						}
						// HistoryInYears limits how far back data may start. For example, a value
						// of 3 moves any earlier start date to today minus three years. A value of
						// -1 means no limit, and text that is not an integer is ignored.
						name = aBenchmark.SelectSingleNode ( "HistoryInYears" );
						if ( name != null )
						{
							int number;
							if ( int.TryParse ( name.InnerText, out number ) )
							{
								if ( number != -1 )
								{
									DateTime datStartMax = DateTime.Now.Date.AddYears ( -1 * number );
									if ( datStart < datStartMax )
									{
										if ( datStart < datStartMax )
										{
											MessageBox.Show ( "You have access to  " + m_Benchmark.Name + " data since " + datStartMax.ToString ( "d" ), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Warning );
											datStart = datStartMax;
										}
										// After the start date has been moved forward, the end
										// date must still fall after it.
										if ( datEnd <= datStart )
										{
											MessageBox.Show ( "Run Performance Attribution Report Error: Please select a valid date range", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error );
											return false;
										}
									}
								}

							}
						}
						( ( PortfolioDataHist ) m_Benchmark ).SetDates ( datStart, datEnd, sFreq );
					}

				// Parsing the Portfolio Structure
				String pCode = "";
				// The account Code decides between a custom portfolio described by accountsRoot
				// and a named portfolio that is loaded by code.
				XmlNode pNode = anAccount.SelectSingleNode ( "Code" );
				if ( pNode != null ) pCode = pNode.InnerText.ToUpper ();
				if ( pCode == "CUSTOM" )
				{
					m_Portfolio = new PortfolioDataHist ( PortfolioDataBase.PORTFOLIO_TYPE.TEXT, eReturnCalc, eWeightCalc );
					( ( PortfolioDataHist ) m_Portfolio ).SetDates ( datStart, datEnd, sFreq );
					if ( !m_Portfolio.PortfolioDescription ( accountsRoot, false ) )
						return false;
				}
				else
				{
					m_Portfolio = new PortfolioDataHist ( pCode, eWeightCalc );
					XmlNode name = anAccount.SelectSingleNode ( "Name" );
					if ( name != null )
					{
						String sName = name.InnerText.ToUpper ();
						sName = sName.Replace ( "AMPERSAND", "&" );
						m_Portfolio.Name = sName;
						m_Portfolio.PortfolioCode = sName;
					}
					name = anAccount.SelectSingleNode ( "HistoryInYears" );
					if ( name != null )
					{
						int number;
						if ( int.TryParse ( name.InnerText, out number ) )
						{
							if ( number != -1 )
							{
								DateTime datStartMax = DateTime.Now.Date.AddYears ( -1 * number );
								if ( datStart < datStartMax )
								{
									if ( datStart < datStartMax )
									{
										MessageBox.Show ( "You have access to  " + m_Portfolio.Name + " data since " + datStartMax.ToString ( "d" ), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Warning );
										datStart = datStartMax;
									}
									if ( datEnd <= datStart )
									{
										MessageBox.Show ( "Run Performance Attribution Report Error: Please select a valid date range", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Error );
										return false;
									}
								}

							}
						}
						// When the portfolio's history limit moves datStart, the benchmark dates
						// are reset so both cover the same range.
						if ( m_Benchmark != null )
							( ( PortfolioDataHist ) m_Benchmark ).SetDates ( datStart, datEnd, sFreq );
					}
					( ( PortfolioDataHist ) m_Portfolio ).SetDates ( datStart, datEnd, sFreq );
				}
				( ( PortfolioDataHist ) m_Portfolio ).Benchmark = ( PortfolioDataHist ) m_Benchmark;
				( ( PortfolioDataHist ) m_Portfolio ).CalculationPercentChanged += PercentChanged;


                // InitReport runs only now, once the portfolios exist, and loads the output flags,
                // grouping, DivBy rules and tabs used below.
                if (!InitReport(root))  return false;

                // With neither output type selected, the run ends successfully without requesting
                // any data.
                if (!ExcelOutput && !WordOutput)
                {
                    return true;
                }

				( ( PortfolioDataHist ) m_Portfolio ).ReportTabs = aReportTabs;
				( ( PortfolioDataHist ) m_Portfolio ).WordOutput = WordOutput;
				( ( PortfolioDataHist ) m_Portfolio ).ExcelOutput = ExcelOutput;

				// The request is built from the base report's connection settings and temp folder,
				// and it reports progress through the same relay.
				request = new RequestRA(URL, UserName, UserPassword, m_TempDir);
                request.GotResponcePercentChanged += PercentChanged;
                // Derives a sibling Output folder, assuming m_TempDir ends with a backslash. For
                // example, "C:\App\Temp\" is trimmed to "C:\App\Temp", cut after its last
                // backslash to "C:\App\", and becomes "C:\App\Output\".
                int iDir = m_TempDir.Substring(0, m_TempDir.Length - 1).LastIndexOf("\\");
                string sOutputDir = m_TempDir.Substring(0, iDir + 1) + @"Output\";
                
                string groupCode = GroupCodeForRequest;
                // When the base report supplies no group code, GSECT is used.
                if ( groupCode == "" ) groupCode = "GSECT";
                string xmlDetails = sOutputDir + @"DataExportToExcelR.xml";

                // Only the STC and AC groupings are passed on to both portfolios. A null benchmark
                // is skipped.
                if ( m_GroupBy == GroupBy.STC || m_GroupBy == GroupBy.AC)
                {
                    // For STC and AC groupings the group is also set on both portfolios; a null
                    // benchmark is skipped.
                    if ( m_Benchmark != null )
                        ( ( PortfolioDataHist ) m_Benchmark ).AdventGroup = m_GroupBy;
                    ( ( PortfolioDataHist ) m_Portfolio ).AdventGroup = m_GroupBy;
                }
                // On failure, the request's error message is shown only when it is not empty.
                if ( !request.GroupRequest ( groupCode, m_DivExpr, m_DivRules, ( PortfolioDataHist ) m_Portfolio,  ( ( PortfolioDataHist ) m_Benchmark ) ) )
                {
                    if ( request.ErrorMessage != "" )
                        MessageBox.Show( request.ErrorMessage, "Run RA Report", MessageBoxButtons.OK, MessageBoxIcon.Information );
                    return false;
                }

				XmlWriterSettings settings = new XmlWriterSettings ();

                // A companion .txt file next to the XML export is created fresh on each run,
                // because append is false.
                StreamWriter stream = new StreamWriter ( xmlDetails + ".txt", false );

                settings.Indent = true;
                // The export XML is written with indentation to DataExportToExcelR.xml in the
                // Output folder.
                XmlWriter writer = XmlWriter.Create ( xmlDetails, settings );
				String sCompanyLogo = reportHeader1.LogoFile;
                if (!((PortfolioDataHist)m_Portfolio).WritePAXML(writer, stream, sCompanyLogo))
                    return false;


                // Processes are listed before anything is launched, so GetProcPath only sees Excel
                // or Word instances that were already running.
                Process[] processlist = Process.GetProcesses();
                // The current tick count gives a new file name for each run.
                String sFileName =  DateTime.Now.Ticks.ToString();
                if ( CompletePercentChanged != null ) CompletePercentChanged (this, new PercentEventArgs(100));

                // Both outputs can be launched in one run; each copies its own template.
                if ( ExcelOutput )
                    StartExcelOrWord(sFileName, sOutputDir, processlist, true, true );
                if ( WordOutput )
                    StartExcelOrWord(sFileName, sOutputDir, processlist, false, true );

                return true;
            }
            catch ( Exception ex )
            {
                // Exceptions are shown and the run returns false; the finally block still clears
                // both portfolios.
                MessageBox.Show( @"Run Report Error: " + CommonFunctions.ErrorDescription( ex ), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information );
                return false;
            }
            finally
            {
                // Clears the loaded data and nulls both portfolios and the request, so the next
                // RunReport rebuilds everything from the XML.
                if ( m_Portfolio != null )
                   m_Portfolio.ClearData(true);
                if (m_Benchmark != null)
                   m_Benchmark.ClearData(true);
                reportHeader1.ClearPortfolios();

                request = null;
                m_Portfolio = null;
                m_Benchmark = null;

            }
               
        }

        /// <summary>
        /// Passes progress on to CompletePercentChanged, with this report as the sender instead of
        /// the original source.
        /// </summary>
        private void PercentChanged(object sender, PercentEventArgs percent)
        {
            if (CompletePercentChanged != null)
                CompletePercentChanged(this, percent);
        }

        /// <summary>
        /// Copies the PMRA template from the command folder to sOutputDir under the new name. If a
        /// running Excel or Word path was found, it starts that executable with /x and the file
        /// path; otherwise it opens the file through the shell. Nothing is launched when the
        /// template is missing.
        /// </summary>
        private void StartExcelOrWord(String sName, String sOutputDir, Process[] procList, Boolean bExcel, Boolean bRun)
        {
            string sProc = ( bExcel ) ? GetProcPath(procList, "excel", "excel.exe") : GetProcPath(procList, "word", "word.exe");
            string sXLSPath = (bExcel) ? sOutputDir + sName + ".xls" : sOutputDir + sName + ".doc";
            try
            {
                // The old target is deleted first because File.Copy without overwrite throws when
                // the destination already exists.
                if (File.Exists(sXLSPath))
                    File.Delete(sXLSPath);

                if ( bExcel )
                {
                    if ( File.Exists ( CommonFunctions.commandDir + @"\" + "PMRA.xls" ) )
                        File.Copy ( CommonFunctions.commandDir + @"\" + "PMRA.xls", sXLSPath );
                }
                else
                {
                    if ( File.Exists ( CommonFunctions.commandDir + @"\" + "PMRA.docm" ) )
                        File.Copy ( CommonFunctions.commandDir + @"\" + "PMRA.docm", sXLSPath );
                }

                if ( !bRun ) 
                    return;

                if (sXLSPath != "" && File.Exists(sXLSPath))
                {
                    ProcessStartInfo startinfo = new ProcessStartInfo();
                    if (sProc != "")
                    {
                        startinfo.UseShellExecute = false;
                        startinfo.FileName = sProc;
                        startinfo.Arguments = "/x \"" + sXLSPath + "\"";
                    }
                    else
                    {
                        startinfo.UseShellExecute = true;
                        startinfo.FileName = sXLSPath;
                    }

                    startinfo.WindowStyle = ProcessWindowStyle.Maximized;

                    Process process = new Process();
                    process.StartInfo = startinfo;
                    process.Start(); 

                }

            }
            catch ( Exception ex )
            {
                // A user cancelling the launch is ignored; any other failure is reported.
                if (ex.Message != "The operation was canceled by the user")
                    MessageBox.Show( "Run Report Error: "  + CommonFunctions.ErrorDescription( ex ), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information );
            }

        }

        /// <summary>
        /// Looks at processes whose name starts with sApp and minimizes each one that has a main
        /// window. It returns the lower-cased executable path of the first one ending in sProcess,
        /// or an empty string if there is none. Per-process errors such as denied module access are
        /// swallowed.
        /// </summary>
        private string GetProcPath(Process[] procList, string sApp, String sProcess)
        {
            string sPath = "";
            for ( int i = 0; i < procList.Length; i++ )
            {
                if ( procList[i].ProcessName.ToLower().StartsWith( sApp ) )
                {
                    try
                    {
                        if ( procList[i].MainWindowHandle != IntPtr.Zero )
                        {
                            ShowWindow(procList[i].MainWindowHandle, SW_MINIMIZE);

                            if (sPath == "")
                            {
                                sPath = procList[i].MainModule.FileName.ToLower();
                                if (!sPath.EndsWith(sProcess)) sPath = "";
                            }

                        }
                    }
                    catch
                    {
                    }
                }
            }
            return sPath;
        }

        protected override void Dispose ( bool disposing )
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose (  );
            }
            // The tab list is cleared only on the finalizer path, when disposing is false.
            if ( !disposing && aReportTabs != null )
            {
                aReportTabs.Clear();
            }
            base.Dispose ( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent ()
        {
            // Sets the designer header size and font-based autoscaling while layout is suspended.
            this.SuspendLayout (  );
            // 
            // reportHeader1
            // 
            this.reportHeader1.Size = new System.Drawing.Size(1801, 111);
            // 
            // RAReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF ( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RAReport";
            this.ResumeLayout ( false );

        }

        #endregion
    }
}
