/*
 * Shared static helpers for the reports: they pick the folder holding ZRSAPP.HPT, turn sector and
 * industry codes into names, normalise group labels and dates, walk control trees for FpSpread
 * grids, merge PDF files into one bookmarked document, and pass report XML to a
 * performance-measurement dialog. The code-to-name lookups share five static Hashtables. Each
 * table is filled on first use by reading one headed section of ZRSAPP.HPT under commandDir, so
 * commandDir must be settled before the first lookup. commandDir is computed when the class is
 * first used, and the PDF merge also loads its library DLL from that folder.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Diagnostics;
using System.Collections.Specialized;
using Microsoft.Win32;

namespace PMReports
{
	public class CommonFunctions
	{
		/// <summary>
		/// Passed to UnlockKey in MergeDocuments; unless the library returns 1 for it, no file is
		/// loaded or merged.
		/// </summary>
		private const string DEBENU_KEY = "YOUR_DEBENU_LICENSE_KEY";

        /// <summary>
        /// Fallback folder that GetCommandDir checks when the startup folder lacks ZRSAPP.HPT. It
        /// must stay declared above commandDir, because static initialisers run in textual order
        /// and commandDir's initialiser reads it.
        /// </summary>
        public static String PATH_TO_STAGING = @"C:\Dorvera51Staging\LANSARO51";
        /// <summary>
        /// Folder holding ZRSAPP.HPT and the PDF library DLL, read by every Fill method and by
        /// MergeDocuments. GetCommandDir also assigns it, so calling that method again recomputes
        /// and overwrites this value.
        /// </summary>
        public static String commandDir = CommonFunctions.GetCommandDir();

        public CommonFunctions()
        { }

        /// <summary>
        /// Prefers the application startup folder, and switches to PATH_TO_STAGING only when
        /// ZRSAPP.HPT is missing at startup and present in staging. If neither folder has the file,
        /// the startup folder is still returned. Any exception from the existence checks falls back
        /// to whatever ret holds at that point.
        /// </summary>
        public static String GetCommandDir()
        {
            String ret = System.Windows.Forms.Application.StartupPath;
            String sFilePath = ret + @"\ZRSAPP.HPT";

            try
            {
                if (!System.IO.File.Exists(sFilePath))
                {
                    String sPathToStaging = PATH_TO_STAGING;
                    if (System.IO.File.Exists(sPathToStaging + @"\ZRSAPP.HPT"))
                    {
                        ret = sPathToStaging;
                    }
                }

                commandDir = ret;
                return ret;
            }
            catch
            {
                commandDir = ret;
                return ret;
            }
        }

        /// <summary>
        /// Depth-first walk of the control tree. Every FpSpread found is passed to action and its
        /// own children are not searched; any other control is descended into. For example, a Form
        /// holding a Panel that holds two grids runs action on both grids.
        /// </summary>
        public static void ApplyFunctionToAllTables(Control control, Action<FarPoint.Win.Spread.FpSpread> action)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is FarPoint.Win.Spread.FpSpread)
                {
                    action((FarPoint.Win.Spread.FpSpread) childControl);
                }
                else
                {
                    ApplyFunctionToAllTables(childControl, action);
                }
            }
        }

        /// <summary>
        /// Same walk, passing writer along with each grid. When action returns false for a grid
        /// that is a direct child of control, the loop stops there and returns false. Otherwise the
        /// result is true once every child has been visited.
        /// </summary>
        public static bool ApplyFunctionToAllTables(Control control, XmlWriter writer, Func<FarPoint.Win.Spread.FpSpread, XmlWriter, bool> action)
        {
            foreach (Control childControl in control.Controls)
            {
                if (childControl is FarPoint.Win.Spread.FpSpread)
                {
                    if (!action((FarPoint.Win.Spread.FpSpread)childControl, writer))
                        return false;
                }
                else
                {
                    ApplyFunctionToAllTables(childControl, writer, action);
                }
            }

            return true;
        }

        /// <summary>
        /// Moves by Months (negative goes back) and snaps to that month's last day. For example, a
        /// date on the 15th moved one month into a 31-day month gives the 31st. The time of day is
        /// dropped because LastDateOfMonth builds a midnight DateTime.
        /// </summary>
        public static DateTime AddMonths(DateTime dtEM,int Months)
        {
            return LastDateOfMonth(dtEM.AddMonths(Months));
        }
        /// <summary>
        /// Builds a new midnight DateTime on the final day, using DaysInMonth so leap-year
        /// Februaries get the 29th.
        /// </summary>
        public static DateTime LastDateOfMonth(DateTime dte)
        {
            return new DateTime(dte.Year,dte.Month,DateTime.DaysInMonth(dte.Year,dte.Month));
        }
        /// <summary>
        /// Treats null, empty, exactly "N/A" and any text starting with "--" as not available. The
        /// "N/A" match is case-sensitive, so "n/a" is not matched; "--" and "--12" are.
        /// </summary>
        public static bool IsNA(string s)
        {
            if (string.IsNullOrEmpty(s)) return true;
            return (s == "N/A" || s.StartsWith("--"));
        }

        /// <summary>
        /// Returns the full exception text, including type, message and stack trace; MergeDocuments
        /// shows it in its error box.
        /// </summary>
        public static string ErrorDescription(Exception e)
        {
            return e.ToString();
        }

        /// <summary>
        /// Upper-cases first, so matching ignores the input's case. The two consumer labels are
        /// replaced only when they are the whole string: "Consumer Discr" becomes "CONSUMER
        /// DISCRETIONARY" but "CONSUMER DISCR X" is left alone. The telecomm abbreviation is
        /// replaced wherever it appears. A null input throws.
        /// </summary>
        public static string ReplaceGroup(string sGroup)
        {
            sGroup = sGroup.ToUpper();
            if (sGroup == "CONSUMER DISCR")
            {
                sGroup = "CONSUMER DISCRETIONARY";
            }
            if (sGroup == "CONSUMER STAPLE")
            {
                sGroup = "CONSUMER STAPLES";
            }
            sGroup = sGroup.Replace("TELECOMM SVCS", "TELECOMM SERVICES");

            return sGroup;
        }

        /// <summary>
        /// Dispatches on an eBELRIVEXItem value to the matching lookup; any other number yields an
        /// empty string. The eXSector and eG_Sector branches upper-case the result, fallback text
        /// included, so an unknown code 7 under eXSector comes back as "SECTOR (7)".
        /// </summary>
        public static string GetSectorIndustryName(int nBELRIVEXItem, string code)
        {
            switch (nBELRIVEXItem)
            {
                case (int)eBELRIVEXItem.eXSector:
                    return GetXSectorName(code).ToUpper();
                case (int)eBELRIVEXItem.eXIndustry:
                    return GetXIndustryName(code);
                case (int)eBELRIVEXItem.eMIndustry:
                    return GetMIndustryName(code);
                case (int)eBELRIVEXItem.eG_Sector:
                    return GetGSectorName(code).ToUpper();
                case (int)eBELRIVEXItem.eR_Sector:
                    return GetRSectorName(code);
            }

            return "";
        }

        /// <summary>
        /// Rewrites an 8-character yyyyMMdd-style string as MM/dd/yyyy by position only, e.g.
        /// "12345678" becomes "56/78/1234". Nothing is validated, any other length is returned
        /// unchanged, and null throws on Length.
        /// </summary>
        public static string ConvertDate(string sDate)
        {
            if (sDate.Length != 8)
            {
                return sDate;
            }

            return sDate.Substring(4,2) + "/" + sDate.Substring(6, 2) + "/" + sDate.Substring(0, 4);
        }

        /// <summary>
        /// Fills XIndustry if it is empty, then looks up the code as given, without trimming. An
        /// unknown code returns "Sub Industry (code)" rather than null.
        /// </summary>
        public static String GetXIndustryName(String code)
        {
            String name = null;
            FillXIndustry();

            if (XIndustry.ContainsKey(code))
            {
                name = (String) XIndustry[code];
            }
            else
            {
                name = "Sub Industry (" + code + ")";
            }

            return name;
        }

        /// <summary>
        /// Runs only while XIndustry is empty. It finds the first line of ZRSAPP.HPT containing the
        /// expanded-industry heading (case-insensitive), then reads the following lines as trimmed,
        /// tab-separated code and name pairs until a line containing '&gt;' ends the section. Lines
        /// with fewer than two fields are skipped and extra fields are ignored, so
        /// "45\tSoftware\tx" stores "45" -&gt; "Software". If the heading is absent or yields no
        /// pairs, the table stays empty and the file is read again on the next lookup.
        /// </summary>
        public static void FillXIndustry()
        {
            if (XIndustry.Count == 0)
            {
                String line;

                using (StreamReader sr = new StreamReader(commandDir + @"\ZRSAPP.HPT"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.IndexOf(">Dorvera Expanded Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            // The heading line itself contains '>', so pair reading starts on the
                            // line after it.
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.IndexOf('>') != -1)
                                {
                                    // Leaves both loops and disposes the reader through using, so
                                    // a later section with the same heading is never read.
                                    return;
                                }

                                string[] parts = line.Split(CommonFunctions.TAB);

                                if (parts.Length >= 2)
                                {
                                    if (!XIndustry.ContainsKey(parts[0]))
                                    {
                                        XIndustry.Add(parts[0].Trim(), parts[1].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills MIndustry on first use; unknown codes return "Industry (code)".
        /// </summary>
        public static String GetMIndustryName(String code)
        {
            FillMIndustry();
            String name = null;

            if (MIndustry.ContainsKey(code))
            {
                name = (String)MIndustry[code];
            }
            else
            {
                name = "Industry (" + code + ")";
            }

            return name;
        }

        /// <summary>
        /// Same section parse as FillXIndustry, reading the medium-industry heading into MIndustry.
        /// An empty result means the file is scanned again on every call.
        /// </summary>
        public static void FillMIndustry()
        {
            if (MIndustry.Count == 0)
            {
                String line;

                using (StreamReader sr = new StreamReader(commandDir + @"\ZRSAPP.HPT"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.IndexOf(">Dorvera Medium Industry Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] parts = line.Split(CommonFunctions.TAB);

                                if (parts.Length >= 2)
                                {
                                    if (!MIndustry.ContainsKey(parts[0]))
                                    {
                                        MIndustry.Add(parts[0].Trim(), parts[1].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills XSector on first use; unknown codes return "Sector (code)", which
        /// GetSectorIndustryName then upper-cases.
        /// </summary>
        public static String GetXSectorName(String code)
        {
            FillXSector();
            String name = null;

            if (XSector.ContainsKey(code))
            {
                name = (String)XSector[code];
            }
            else
            {
                name = "Sector (" + code + ")";
            }

            return name;
        }

        /// <summary>
        /// Same section parse as FillXIndustry, reading the expanded-sector heading into XSector.
        /// </summary>
        public static void FillXSector()
        {
            if (XSector.Count == 0)
            {
                String line;

                using (StreamReader sr = new StreamReader(commandDir + @"\ZRSAPP.HPT"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.IndexOf(">Dorvera Expanded Sector Groups<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] parts = line.Split(CommonFunctions.TAB);

                                if (parts.Length >= 2)
                                {
                                    if (!XSector.ContainsKey(parts[0]))
                                    {
                                        XSector.Add(parts[0].Trim(), parts[1].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills GSector on first use; unknown codes return "G Sector (code)".
        /// </summary>
        public static String GetGSectorName(String code)
        {
            FillGSector();
            String name = null;

            if (GSector.ContainsKey(code))
            {
                name = (String)GSector[code];
            }
            else
            {
                name = "G Sector (" + code + ")";
            }

            return name;
        }

        /// <summary>
        /// Fills RSector on first use; unknown codes return "R Sector (code)". Unlike the G result,
        /// GetSectorIndustryName does not upper-case this one.
        /// </summary>
        public static String GetRSectorName(String code)
        {
            FillRSector();
            String name = null;

            if (RSector.ContainsKey(code))
            {
                name = (String)RSector[code];
            }
            else
            {
                name = "R Sector (" + code + ")";
            }

            return name;
        }

        /// <summary>
        /// Same section parse as FillXIndustry, reading its sectors heading into GSector.
        /// </summary>
        public static void FillGSector()
        {
            if (GSector.Count == 0)
            {
                String line;

                using (StreamReader sr = new StreamReader(commandDir + @"\ZRSAPP.HPT"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.IndexOf(">GICS SECTORS<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] parts = line.Split(CommonFunctions.TAB);

                                if (parts.Length >= 2)
                                {
                                    if (!GSector.ContainsKey(parts[0]))
                                    {
                                        GSector.Add(parts[0].Trim(), parts[1].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reports whether a code is known instead of producing fallback text. It may first read
        /// ZRSAPP.HPT to fill GSector.
        /// </summary>
        public static bool IsGSectorExists(String code)
        {
            FillGSector();
            return GSector.ContainsKey(code);
        }

        /// <summary>
        /// Same section parse as FillXIndustry, reading its economic sector heading into RSector.
        /// </summary>
        public static void FillRSector()
        {
            if (RSector.Count == 0)
            {
                String line;

                using (StreamReader sr = new StreamReader(commandDir + @"\ZRSAPP.HPT"))
                {
                    while ((line = sr.ReadLine()) != null)
                    {
                        if (line.IndexOf(">RUSSELL ECONOMIC SECTOR GROUPS<", StringComparison.OrdinalIgnoreCase) != -1)
                        {
                            while ((line = sr.ReadLine()) != null)
                            {
                                if (line.IndexOf('>') != -1)
                                {
                                    return;
                                }

                                string[] parts = line.Split(CommonFunctions.TAB);

                                if (parts.Length >= 2)
                                {
                                    if (!RSector.ContainsKey(parts[0]))
                                    {
                                        RSector.Add(parts[0].Trim(), parts[1].Trim());
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Code-to-name caches shared by the lookups, keyed by trimmed code. They are public and
        /// never cleared here, so entries persist for the process's life. An entry added from
        /// outside before the first lookup keeps that table's Fill method from reading the file.
        /// </summary>
        public static Hashtable MIndustry = new Hashtable();
        public static Hashtable XIndustry = new Hashtable();
        public static Hashtable XSector = new Hashtable();
        public static Hashtable GSector = new Hashtable();
        public static Hashtable RSector = new Hashtable();
        /// <summary>
        /// Field separator for the code and name lines in ZRSAPP.HPT.
        /// </summary>
        public static char TAB = '\t';

        /// <summary>
        /// Concatenates the PDFs in aFiles, in order, into the first one loaded. Each file gets a
        /// top-level outline entry titled from aBookmarks at the same index, or blank when
        /// aBookmarks is shorter. The result is saved to sFileMergePath, the inputs are optionally
        /// deleted and the result optionally opened. Each failure, and any exception, shows a
        /// message box and returns false.
        /// </summary>
        public static bool MergeDocuments(StringCollection aFiles, StringCollection aBookmarks, String sFileMergePath, bool bDelete, bool bShow)
        {
            try
            {
                DebenuPDFLibraryDLL1113.PDFLibrary m_PDFLibrary = new DebenuPDFLibraryDLL1113.PDFLibrary(commandDir + @"\DebenuPDFLibraryDLL1113.dll");
               
                if (m_PDFLibrary == null)
                {
                    MessageBox.Show("Cannot Load DebenuPDF Library " + commandDir + @"\DebenuPDFLibraryDLL1113.dll", "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // Every library call checked here signals success with 1; any other value from
                // UnlockKey stops the merge.
                if (m_PDFLibrary.UnlockKey(DEBENU_KEY) != 0x01)
	            {
                    MessageBox.Show("Cannot Unlock DebenuPDF Library", "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
	            }

                int idnew = -1;
                int idold = -1;
                int pages = 0;
                int retval;
                String sBookmarks;
                int currentbookmark = 0;

                foreach (String sFile in aFiles)
	            {
                    // Loading makes the new document the selected one, which is why its id is read
                    // from SelectedDocument right after.
                    if (m_PDFLibrary.LoadFromFile(sFile, "") != 0x01)
                    {
                        MessageBox.Show("Cannot Load File " + sFile, "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return false;
                    }
                    // idnew is -1 only until the first file loads; that file becomes the main
                    // document the others are merged into.
                    bool firstfile = (idnew == -1);

                    idold = m_PDFLibrary.SelectedDocument();

                    if (currentbookmark < aBookmarks.Count)
                    {
                        sBookmarks = aBookmarks[currentbookmark++];
                    }
                    else
                    {
                        sBookmarks = "";
                    }

                    // For later files, reselect the main document, then merge the just-loaded one
                    // into it, so pages are appended in aFiles order.
                    if (!firstfile)
                    {
                        if (m_PDFLibrary.SelectDocument(idnew) != 0x01)
                        {
                            MessageBox.Show("Cannot Select Main Document", "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        if (m_PDFLibrary.MergeDocument(idold) != 0x01)
                        {
                            MessageBox.Show("Cannot Merge Document " + sFile, "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                    }
                    else
                    {
                        idnew = idold;
                    }

                    // The entry points at the first page this file contributes, because pages
                    // still holds the count from before the merge. Files of 3 and 2 pages give
                    // entries at pages 1 and 4, and pages ends at 5.
                    retval = m_PDFLibrary.NewOutline(0, sBookmarks, pages + 1, 0.0);

                    // Colour and style are applied to the entry just created, through the handle
                    // NewOutline returned.
                    m_PDFLibrary.SetOutlineColor(retval, 0.0, 0.0, 255.0);
                    m_PDFLibrary.SetOutlineStyle(retval, 0, 1);

                    // Read from the main document, which is selected at this point for every file,
                    // the first included.
                    pages = m_PDFLibrary.PageCount();
                }

                m_PDFLibrary.SetPageMode(0x01);

                if (m_PDFLibrary.SaveToFile(sFileMergePath) != 0x01)
                {
                    MessageBox.Show("Cannot Save File " + sFileMergePath, "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // A saved file that cannot be found also counts as failure, with no message shown.
                if (!File.Exists(sFileMergePath))
                {
                    return false;
                }

                if (bDelete)
                {
                    // Lower-cased copies are compared so an input equal to the output path,
                    // ignoring case, is kept; every other input that still exists is deleted. The
                    // lower-cased path is also what gets opened below.
                    sFileMergePath = sFileMergePath.ToLower();
                    foreach (String sFile in aFiles)
                    {
                        if (sFile.ToLower() == sFileMergePath)
                        {
                            continue;
                        }

                        if (File.Exists(sFile))
                        {
                            File.Delete(sFile);
                        }
                    }      
                }

                if (bShow)
                {
                    // Starts a process for the saved file's path; the call does not wait for that
                    // process.
                    ProcessStartInfo startInfo = new ProcessStartInfo(sFileMergePath);
                    Process myProcess = new Process();
                    myProcess.StartInfo = startInfo;
                    myProcess.Start();
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ErrorDescription(ex), "PDF", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
        }

        /// <summary>
        /// Parses sReportData as XML and asks WeightPriceCashReturnsDlg.ReturnCalc whether the root
        /// element selects RETURN_CALC.ZR. Malformed or null input, or any exception from
        /// ReturnCalc, gives false instead of an error.
        /// </summary>
        public static bool IsDorveraReturn(String sReportData)
        {
            try
            {
                XmlDocument rpt = new XmlDocument();

                XmlReader xmlReader = XmlReader.Create(new StringReader(sReportData));
                rpt.Load(xmlReader);

                return WeightPriceCashReturnsDlg.ReturnCalc(rpt.DocumentElement) == RETURN_CALC.ZR;
            }
            catch (Exception)
            { }

            return false;        
        }
        /// <summary>
        /// Passes the header settings and report description to the dialog through static members
        /// of DlgRunPerfMeas and CreateEditPerfMeas, then shows it modally. Afterwards, whatever
        /// ReportDescriptionXML holds is copied back into sRepDescription. Because the values
        /// travel through shared statics, each call replaces the previous one's. The method returns
        /// true whatever the dialog result.
        /// </summary>
        public static bool RunPerformanceMeasurement(String sHeaderPerfPorfolioSettings, ref String sRepDescription)
        {
            DlgRunPerfMeas.HeaderXML = sHeaderPerfPorfolioSettings;
            // Cleared first so that, if an assignment inside the try throws, the dialog sees empty
            // values rather than ones left from an earlier call.
            CreateEditPerfMeas.ReportDescriptionXML = "";
            CreateEditPerfMeas.PerfPorfolioSettings = "";
            try
            {
                CreateEditPerfMeas.ReportDescriptionXML = sRepDescription;
                CreateEditPerfMeas.PerfPorfolioSettings = sHeaderPerfPorfolioSettings;
            }
            catch
            { }
            DlgPerformanceMeasurement dlgPerfMeas = new DlgPerformanceMeasurement();
            dlgPerfMeas.ShowDialog();
            sRepDescription = CreateEditPerfMeas.ReportDescriptionXML;

            return true;
        }
    }
}
