/*
 * Provides the shared base for report controls. It loads a report definition from a file or an XML
 * string, writes an indented copy to the temp directory, and passes the root element to the
 * virtual RunReport that derived reports override. InitReport, which derived reports can call,
 * reads the title, name and GUID from ReportDescription and sets up the header control from the
 * portfolio and benchmark fields. State shared by every report is held in static fields and read
 * by the sector and key helpers: the grouping, working directories, printer settings and
 * account-system flags.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Security.Cryptography; 
using System.IO; 
using System.Collections; 
 
namespace PMReports
{
	/*
	 * Base for all reports
	 */ 
	public class BaseReport : UserControl
	{
		/// <summary>
		/// This class only reads these two, passing both to the header control in InitReportHeader.
		/// </summary>
		protected PortfolioDataBase		m_Portfolio;
		protected PortfolioDataBase		m_Benchmark;
		/// <summary>
		/// Grouping shared by all reports. While it is null, the sector helpers return empty or
		/// null results, and GetSectorsByName and GetAbbrSectors fall back to GroupBy.GSECT.
		/// </summary>
		protected static GroupBy		m_GroupBy = null;
		public  static string			URL = "http://reports.example/isapi/ReportServer.dll";
		public  static string			UserName = "";
		public  static string			UserPassword = "";
		/// <summary>
		/// The setters keep these paths ending in a backslash, so file names are appended directly,
		/// as SaveRomanReport and ExportToExcelPath do.
		/// </summary>
		protected static	string		m_TempDir	= "C:\\Dorvera51\\Temp\\";
		protected static	string		m_ShareDir	= "";
		protected static	string		m_UserDir	= "";
		protected static System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
		internal static TypeDescr TopTypeDescr = null;
		internal static TypeDescr AllTypeDescr = null;
		internal static TypeDescr[] AssetTypeDescr = GroupBy.DORVERA_TYPES;
		/// <summary>
		/// These three flags are derived from UserAccountSystem, whose setter clears all of them
		/// before recomputing.
		/// </summary>
		protected static bool m_APX = false;
		protected static bool m_AXYS = false;
		protected static string m_UserAccountSystem = "";
        protected static bool m_AnyAxys = false;

		/// <summary>
		/// Set by InitReportHeader when the whole header is hidden.
		/// </summary>
		protected bool			m_HeaderEmpty;
		protected ReportHeader	reportHeader1;
		/*
		 * Constructors
		 */ 
		 public BaseReport() 
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent(); 
		}
        /// <summary>
        /// Static field initializers run before this body, so AssetTypeDescr is read again after
        /// GroupBy.Init to pick up the types as Init leaves them.
        /// </summary>
        static BaseReport()
        {
            GroupBy.Init();
            AssetTypeDescr = GroupBy.DORVERA_TYPES;             
        }	
		/// <summary>
		/// Shows a message and returns false when the file is missing or when loading or running
		/// throws. Otherwise it returns the derived report's RunReport result.
		/// </summary>
		public bool RunReportFile(string sFile)
		{
			try
			{	
				if(!File.Exists(sFile))
				{
					MessageBox.Show("File "+sFile+" does not exist", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return false;
				}
				XmlDocument doc = new XmlDocument();
				// With no resolver, loading does not fetch external DTDs or entities that the file
				// references.
				doc.XmlResolver = null;
				doc.Load(sFile);
				// The copy is written before the report runs, so the last definition is kept even
				// if running fails.
				SaveRomanReport(doc);
				XmlElement root = doc.DocumentElement; 
				bool bRet = RunReport(root);
				doc = null;  
				return bRet;
			}
			catch(System.Exception e)
			{
				MessageBox.Show("Run Report Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		public bool RunReportString(string sReportString)
		{
			try
			{	
				XmlDocument doc = new XmlDocument();
				System.Xml.XmlReader rd = XmlReader.Create(new System.IO.StringReader(sReportString));
				doc.Load(rd);
				SaveRomanReport(doc);
				XmlElement root = doc.DocumentElement; 
				return RunReport(root);   
			}
			catch(System.Exception e)
			{
				MessageBox.Show("Run Report Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return false;
			}
		}
		/// <summary>
		/// The base version builds nothing and reports failure. Derived reports override it to
		/// produce their content from the root element.
		/// </summary>
		protected virtual bool RunReport(XmlElement root)
		{
			return false;
		}
		/*
		 * Class properties
		 */ 
		public static string	GroupCodeForRequest
		{
			get
			{
				if(m_GroupBy != null)
					return m_GroupBy.CodeForRequest; 
				return ""; 
			}
		}
		public static SortedList GetSectors
		{
			get
			{
				if(m_GroupBy != null)
					return m_GroupBy.GetSectors(); 
				return null; 
			}
		}
		public static GroupBy	OrginizeBy
		{
			get
			{
				return m_GroupBy; 
			}
		}
		/// <summary>
		/// Maps sector names to codes, skipping "0", "Others" and codes with an empty name, and
		/// keeps only the first code met for each name. Example: codes "10" and "20" both named
		/// "Energy" give the single entry Energy→"10", because the SortedList is walked in key
		/// order.
		/// </summary>
		public static SortedList GetSectorsByName(GroupBy gb)
		{
			if(gb == null)
			{
				gb = m_GroupBy;
				if(m_GroupBy == null)
					gb = GroupBy.GSECT; 				
			}
			SortedList origSectors = gb.GetSectors(); 
			if(origSectors == null)
				return null; 
			SortedList resultSectors = new SortedList(); 
			string sCode; 
			string sName; 

			foreach(DictionaryEntry entry in origSectors)
			{
				sCode = entry.Key.ToString();
				if(sCode == "0" || sCode == "Others")
					continue; 
				sName = gb.GetSectorName(sCode); 
				if(sName == "")
					continue; 
				if(resultSectors.ContainsKey(sName))
					continue; 
				resultSectors.Add(sName, sCode); 
			}
			return resultSectors; 
		}
		/// <summary>
		/// Maps each code to its SectorDescr abbreviation and skips "0", "Others" and empty codes.
		/// Every value in the grouping's list must be a SectorDescr, or the cast throws.
		/// </summary>
		public static SortedList GetAbbrSectors(GroupBy gb)
		{
			if(gb == null)
			{
				gb = m_GroupBy;
				if(m_GroupBy == null)
					gb = GroupBy.GSECT; 				
			}
			SortedList origSectors = gb.GetSectors(); 
			if(origSectors == null)
				return null; 

			SortedList resultSectors = new SortedList(); 
			string sCode; 
			SectorDescr descr; 

			foreach(DictionaryEntry entry in origSectors)
			{
				sCode = entry.Key.ToString();
				descr = (SectorDescr)entry.Value; 
				if(sCode == "0" || sCode == "Others")
					continue; 
				if(sCode == "")
					continue; 
				if(resultSectors.ContainsKey(sCode))
					continue; 
				resultSectors.Add(sCode, descr.Abbr); 
			}
			return resultSectors; 
		}
		public static	string TempDir
		{
			get
			{
				return m_TempDir; 
			}
			set
			{
				try
				{
					// If the folder does not exist, the previous path stays in place and only a
					// message is shown. The same holds for ShareDir and UserDir.
					if(Directory.Exists(value))
					{
						m_TempDir = value;
						if(!m_TempDir.EndsWith("\\"))
							m_TempDir += "\\"; 
					}
					else
					{
						MessageBox.Show("Temporary Directory does not exist", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch(System.Exception e)
				{
					MessageBox.Show("Temporary Directory Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		public static System.Drawing.Printing.PrinterSettings	PrintSettings
		{
			get
			{
				return ps; 
			}
			set
			{
				ps = value; 
			}
		}
		public static	string ShareDir
		{
			get
			{
				return m_ShareDir; 
			}
			set
			{
				try
				{
					if(Directory.Exists(value))
					{
						m_ShareDir = value;
						if(!m_ShareDir.EndsWith("\\"))
							m_ShareDir += "\\";
					}
					else
					{
						MessageBox.Show("Share Directory does not exist", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch(System.Exception e)
				{
					MessageBox.Show("Share Directory Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		public static	string UserDir
		{
			get
			{
				return m_UserDir; 
			}
			set
			{
				try
				{
					if(Directory.Exists(value))
					{
						m_UserDir = value;
						if(!m_UserDir.EndsWith("\\"))
							m_UserDir += "\\";
					}
					else
					{
						MessageBox.Show("User Directory does not exist", "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
				catch(System.Exception e)
				{
					MessageBox.Show("User Directory Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}
		public static string UserAccountSystem
		{
			set
			{
				// The name is uppercased here and IsUserAccSystemItem uppercases its argument, so
				// matching ignores case. Example: "apx" sets m_APX and m_AnyAxys and leaves m_AXYS
				// false.
				m_UserAccountSystem = value.ToUpper();
				m_AXYS = m_APX = m_AnyAxys = false; 
				if(m_UserAccountSystem == "")
					return; 
				m_APX = m_UserAccountSystem.Contains("APX");
				m_AXYS = m_UserAccountSystem.Contains("AXYS");
				m_AnyAxys = (m_APX ||m_AXYS); 
			}
		}
		/// <summary>
		/// Empty limits match every user. With no account system set, any non-empty limit fails.
		/// After that, a set flag matches when its token appears in the limits; the AXYS flag needs
		/// only "AX". Otherwise the limits must equal the whole system name.
		/// </summary>
		internal static bool	IsUserAccSystemItem(string sLimits)
		{
			if(sLimits == "")
				return true;
			if(m_UserAccountSystem == "")
				return false; 
			sLimits = sLimits.ToUpper(); 
			if(m_APX && sLimits.Contains("APX"))
				return true; 
			if(m_AXYS && sLimits.Contains("AX"))
				return true; 
			return (sLimits == m_UserAccountSystem); 
		}
		internal static bool IsAnyAxys()
		{
			return m_AnyAxys; 
		}
		internal static bool IsAPX()
		{
			return m_APX; 
		}
		/*
		 * Group By functions
		 */ 
		public static string GetSectorName(string sGroup)
		{
			if(m_GroupBy == null)
				return ""; 
			return m_GroupBy.GetSectorName(sGroup);
		}
		public static string ToKey(TypeDescr tdescr, string sGroupCode)
		{
			string sGroupName = GetSectorName(sGroupCode); 
			return tdescr.Name + "@@" + sGroupName + "$$" + sGroupCode; 
		}
		public static void FromKey(string sKey, out string sGroupCode, out string sGroupName)
		{
			sGroupCode = sGroupName = ""; 
			int n1 = sKey.IndexOf("@@"); 
			int n2 = sKey.IndexOf("$$"); 

			if(n2>= 0)
			{
				if(n1 == -1)
					sGroupName = sKey.Substring(0, n2); 
				else
					sGroupName = sKey.Substring(n1+2, n2-n1-2);
				sGroupCode = sKey.Substring(n2+2); 
			}
		}
		/* 
		 * Saves last report in the file
		 */ 
		protected void SaveRomanReport(XmlDocument xmldoc)
		{
			// Any failure while writing is swallowed, so the report still runs when the temp
			// directory cannot be written.
			try
			{
				XmlWriterSettings writerSettings = new XmlWriterSettings();
				writerSettings.Indent = true;
				XmlWriter writer = XmlWriter.Create(m_TempDir+"PMLastRunReport.xml", writerSettings);
				xmldoc.Save(writer);
				writer.Flush();
				writer.Close();
			}
			catch{}
		}
		/*
		 * Save Report
		 */ 
		protected void SaveTextReport(string sReport)
		{
			
		}
		/*
		 * Report Header management 
		 */ 
        protected virtual bool InitReport(XmlElement root)
        {
            // Returns false if there is no root or ReportDescription, leaving the fields
            // unchanged. A missing child element sets its field to an empty string.
            if (root == null)
                return false;
            XmlNode nd = root.SelectSingleNode("ReportDescription");
            if (nd == null)
                return false;

            XmlNode ndReportHead = nd.SelectSingleNode("reportTitle");
            if (ndReportHead != null)
                ReportTitle = ndReportHead.InnerText.Trim();
            else
                ReportTitle = "";
            ndReportHead = nd.SelectSingleNode("reportName");
            if (ndReportHead != null)
                ReportName = ndReportHead.InnerText.Trim();
            else
                ReportName = "";
            ndReportHead = nd.SelectSingleNode("reportGuid");
            if (ndReportHead != null)
                ReportGuid = ndReportHead.InnerText.Trim();
            else
                ReportGuid = "";
            InitReportHeader(root);

            return true;
        }
        protected string ReportTitle = "";
		protected string ReportName = "";
		protected string ReportGuid = ""; // GUID of the report
		protected void InitReportHeader(XmlElement root)
		{
			// The height is reset before Init, so rows hidden by an earlier run do not carry over.
			reportHeader1.RestoreDefaultHeight(); 
			int nHideRows; 
			reportHeader1.Init(root, m_Portfolio, m_Benchmark, ReportTitle, ReportName, out nHideRows);
			// A count of 3 hides the whole header. A count of 1 or 2 keeps the header and hides
			// that many rows.
			if(nHideRows == 3)
			{
				m_HeaderEmpty = true; 
				reportHeader1.ShowHearder = false; 
			}
			else
			{
				m_HeaderEmpty = false; 
				reportHeader1.ShowHearder = true; 
				if(nHideRows > 0)
					reportHeader1.HideRows(nHideRows); 
			}
		}

		/*
		 * Export to Excel
		 */ 
		public static string ExportToExcelPath()
		{
			try {
				// The file is named from the current tick count, and an existing file with that
				// name is deleted so the caller gets a free path. On failure a message is shown
				// and "" is returned.
				string sFileName = TempDir+DateTime.Now.Ticks.ToString()+".xls";
				if(File.Exists(sFileName))
					File.Delete(sFileName); 
				return sFileName;
			}
			catch(System.Exception e)
			{
				MessageBox.Show("Export to Excel: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return ""; 
			}
		}		

		/*
		 * Windows component generated code 
		 */ 
		private System.ComponentModel.IContainer components = null;
		#region Component Designer generated code
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only components created through the designer container are disposed here; the base
			// class handles child controls.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.reportHeader1 = new ReportHeader();
			this.SuspendLayout();
			// 
			// reportHeader1
			// 
			this.reportHeader1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.reportHeader1.BackColor = System.Drawing.Color.White;
			this.reportHeader1.Location = new System.Drawing.Point(0, 0);
			this.reportHeader1.Name = "reportHeader1";
			this.reportHeader1.ShowHearder = true;
			this.reportHeader1.Size = new System.Drawing.Size(1117, 111);
			this.reportHeader1.TabIndex = 18;
			// 
			// BaseReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.reportHeader1);
			this.Name = "BaseReport";
			this.Size = new System.Drawing.Size(1117, 708);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
