/*
 * Hosts one report pad's view and switches among its parts by visibility and z-order: a settings
 * builder, a result panel holding five docked report controls, a blank cover panel and a centred
 * wait label. Every public action (run, print, preview, PDF, Excel, focus, edit settings) branches
 * on the process-wide CommonFunctions.activeReportClassGroup to pick one report control, so that
 * value must be set before the call. RunReport compares each request with the report text and date
 * that ConstantsHolder stored after the last successful run, reruns through a modal FormProgress
 * when they differ, then shows the result and stores the new context. The company-report handlers
 * write a ticker and a service name to a temp file under the user root folder.
 */
using System;
using System.Collections.Specialized;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO.IsolatedStorage;
using System.IO;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using PMReports;
using static PMReports.Constants;
using CommonFunctions = SolbeTix.Management.CommonFunctions;


namespace SolbeTix.Controls
    {
    //---------------------------------------------------------------------
    public partial class ReportUnitControl : UserControl
        {
        //=====================================================================
        public SolbeTix.GUI.ReportPadForm     parentPad;
        //=====================================================================
        public ReportUnitControl()
            {
            // Builds the three stacked panels, the five report controls and the owner-drawn
            // tooltip; every later line here relies on these fields existing.
            InitializeComponent();

            // Puts the builder's navigation bar into its pre-run mode from the start, before Init
            // has been called.
            this.baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = true;

            // Only the snapshot report is subscribed here, so its company requests go through
            // snapShotReport_CompanyReport.
            snapShotReport.CompanyReport += new SnapShotReport.CompanyReportHandler(snapShotReport_CompanyReport);

            // Gives the snapshot report the builder's own snapshot editor, so both work on the
            // same editor instance.
            snapShotReport.EditReport    = this.baseReportBuilderControl.createEditSnapShotReport;
            }
        //=====================================================================
        //.............................................................
        public void Init(SolbeTix.Management.BELRIVEXReportDescription reportDescription)
            {
            // Loads the given report description into the builder.
            this.baseReportBuilderControl.Init(reportDescription);
            // Set again after Init, so the flag is true once Init returns, whatever Init did with
            // it.
            this.baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = true;

            // Only the builder is made visible; its parent panelViewPrepareSettingsPad still keeps
            // the Visible value it already has.
            this.baseReportBuilderControl.Visible = true;
            }
        //.............................................................
        void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
            {
            // The designer sets OwnerDraw on toolTip1, so nothing paints the tip unless this
            // handler draws it through the shared helper.
            SolbeTix.Management.CommonFunctions.DrawToolTip(e);
            }
        //.............................................................
        public void PrintReport()
            {
            // The finally block hides the wait label even when a print call throws; the exception
            // itself still reaches the caller.
            try
                {
                this.labelWait.Visible = true;
                this.labelWait.BringToFront();
                // Lets the message loop paint the label before the synchronous print call keeps
                // the UI thread busy.
                Application.DoEvents();

                // Only four groups print; AttributionReports matches no case, so for it the label
                // only appears and disappears.
                switch (SolbeTix.Management.CommonFunctions.activeReportClassGroup)
                    {
                    case Management.CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:


                        // The main window's printer settings are passed on when present; otherwise
                        // the report control receives null.
                        if (SolbeTix.Management.CommonFunctions.mainWind.printerSettings != null)
                            {
                            this.csReport.PrintReport(SolbeTix.Management.CommonFunctions.mainWind.printerSettings);
                            }
                        else
                            {
                            this.csReport.PrintReport(null);
                            }

                        break;

                    // Same pattern as the cross-sectional case, applied to the style analysis
                    // report.
                    case Management.CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                        if (SolbeTix.Management.CommonFunctions.mainWind.printerSettings != null)
                            {
                            this.styleReport.PrintReport(SolbeTix.Management.CommonFunctions.mainWind.printerSettings);
                            }
                        else
                            {
                            this.styleReport.PrintReport(null);
                            }

                        break;


                    
                    // Same pattern for the snapshot report.
                    case Management.CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                        if (SolbeTix.Management.CommonFunctions.mainWind.printerSettings != null)
                            {
                            this.snapShotReport.PrintReport(SolbeTix.Management.CommonFunctions.mainWind.printerSettings);
                            }
                        else
                            {
                            this.snapShotReport.PrintReport(null);
                            }

                        break;

                    // Same pattern for the diversification report.
                    case Management.CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                        if (SolbeTix.Management.CommonFunctions.mainWind.printerSettings != null)
                            {
                            this.divReport.PrintReport(SolbeTix.Management.CommonFunctions.mainWind.printerSettings);
                            }
                        else
                            {
                            this.divReport.PrintReport(null);
                            }

                        break;
                    }
                }
            finally
                {
                // Hiding and sending the label to the back restores the result panel's view.
                this.labelWait.Visible = false;
                this.labelWait.SendToBack();
                }

            }
        //.............................................................
        public void ToPDF(StringCollection aFiles, StringCollection aBookmarks)
            {

            // Wait label handling matches PrintReport: shown and painted first, hidden in finally.
            try
                {
                this.labelWait.Visible = true;
                this.labelWait.BringToFront();
                Application.DoEvents();

                // Filled through the out parameters of the selected report's ToPDF call.
                string fileName = null;
                string bookmark = null;

                // Only style, cross-sectional and snapshot reports add entries; for any other
                // group both collections stay unchanged.
                switch (SolbeTix.Management.CommonFunctions.activeReportClassGroup)
                    {
                    case Management.CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                        this.styleReport.ToPDF(out fileName, out bookmark);
                        // The file and its bookmark are added as a pair, so index i of aFiles
                        // belongs with index i of aBookmarks.
                        aFiles.Add(fileName);
                        aBookmarks.Add(bookmark);
                        break;
                        
                    case Management.CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                        this.csReport.ToPDF(out fileName, out bookmark);
                        aFiles.Add(fileName);
                        aBookmarks.Add(bookmark);
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                        this.snapShotReport.ToPDF(out fileName, out bookmark);
                        aFiles.Add(fileName);
                        aBookmarks.Add(bookmark);
                        break;
                    }
                }
            finally
                {
                this.labelWait.Visible = false;
                this.labelWait.SendToBack();
                }
            }
        //.............................................................
        public void ExportToExcel()
            {

            try
                {
                this.labelWait.Visible = true;
                this.labelWait.BringToFront();
                Application.DoEvents();

                // Four groups export; for AttributionReports nothing is exported.
                switch (SolbeTix.Management.CommonFunctions.activeReportClassGroup)
                    {
                    case Management.CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                        this.csReport.ExportToExcel();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                        this.styleReport.ExportToExcel();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                        this.snapShotReport.ExportToExcel();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                        this.divReport.ExportToExcel();
                        break;
                    }
                }
            finally
                {
                this.labelWait.Visible = false;
                this.labelWait.SendToBack();
                }

            }
        //.............................................................
        void csReport_CompanyReport(object sender, PMReports.CompanyArgs e)
            {
            // A null argument does nothing.
            if (e != null)
                {
                // Any exception in the handler, such as a null Service or an unwritable temp path,
                // is discarded, so the handler returns without a message.
                try
                    {
                    string ticker = e.Ticker;
                    string service = e.Service;

                    string message = null;
                    // The prefix checks search anywhere in the string, while the Substring lengths
                    // match the prefixes: "PitchBook_" is 10 characters and "Print_" is 6, so the
                    // text must begin with the prefix. For example, "PitchBook_Growth" asks about
                    // "Growth pitch book" and "Print_Equity" asks about "Equity report".
                    if (service.IndexOf("PitchBook_") != -1)
                        {
                        message = "Do you wish to print " +  service.Substring(10) + " pitch book?";
                        }
                    else if (service.IndexOf("Print_") != -1)
                        {
                        message = "Do you wish to print " + service.Substring(6) + " report?";
                        }

                    // Starts true, so a service with neither prefix goes ahead without any prompt.
                    bool answerCancel = true;

                    if (message != null)
                        {
                        // True only when the user presses OK; Cancel or closing the box stops the
                        // request.
                        answerCancel = MessageBox.Show(message, "Portfolio Monitor", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK;
                        }
                        
                    if (answerCancel == true)
                        {
                        // Called before the file is written.
                        SolbeTix.Management.CommonFunctions.mainWind.ShowLANSARO51();

                        string extZRSfileName = null;
                        // A fixed name under userRootDir\Temp, so each request overwrites the
                        // previous one; the Temp folder must already exist or the write throws and
                        // the catch discards it.
                        extZRSfileName = String.Format("{0}\\Temp\\tempBELRIVEXMonitor.extBELRIVEX", ConstantsHolder.userRootDir);

                        using(StreamWriter sw = new StreamWriter(extZRSfileName))
                            {

                            // Line one of the file is always the ticker.
                            sw.WriteLine(ticker);

                            if (service.IndexOf("PitchBook_") != -1)
                                {
                                // Only pitch-book services are converted before being written; a
                                // "Print_" service is written as it came.
                                service   = SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.ConvertNameToPitchBookFullInfo(service);
                                }

                            // Line two is the service, converted or not.
                            sw.WriteLine(service);
                            }

                        }

                    }
                catch(Exception)
                    {
                    }

                }

            }
        //.............................................................
        void snapShotReport_CompanyReport(object sender, PMReports.CompanyArgs e)
            {
            // Same flow as csReport_CompanyReport: ask for prefixed services, then write ticker
            // and service to the shared temp file.
            if (e != null)
                {
                try
                    {
                    string ticker = e.Ticker;
                    string service = e.Service;

                    string message = null;
                    // The prefix lengths again match the Substring offsets, 10 for "PitchBook_"
                    // and 6 for "Print_".
                    if (service.IndexOf("PitchBook_") != -1)
                        {
                        message = "Do you wish to print " + service.Substring(10) + " pitch book?";
                        }
                    else if (service.IndexOf("Print_") != -1)
                        {
                        message = "Do you wish to print " + service.Substring(6) + " report?";
                        }

                    bool answerCancel = true;

                    if (message != null)
                        {
                        // OK keeps the request; Cancel drops it before anything is written.
                        answerCancel = MessageBox.Show(message, "Portfolio Monitor", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK;
                        }

                    if (answerCancel == true)
                        {
                        SolbeTix.Management.CommonFunctions.mainWind.ShowLANSARO51();

                        string extZRSfileName = null;
                        // Same temp path as the cross-sectional handler, so whichever writes last
                        // leaves its contents.
                        extZRSfileName = String.Format("{0}\\Temp\\tempBELRIVEXMonitor.extBELRIVEX", ConstantsHolder.userRootDir);

                        using (StreamWriter sw = new StreamWriter(extZRSfileName))
                            {

                            sw.WriteLine(ticker);

                            if (service.IndexOf("PitchBook_") != -1)
                                {
                                // Pitch-book names are expanded after the ticker line is already
                                // written.
                                service = SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.ConvertNameToPitchBookFullInfo(service);
                                }

                            sw.WriteLine(service);
                            }

                        }

                    }
                catch (Exception)
                    {
                    }

                }
            }
        //.............................................................
        public void ClearView()
            {
            // Covers the other panels with an empty panel. RunReport treats a visible cover as a
            // reason to rerun cross-sectional, style and snapshot reports.
            this.panelClearView.Visible = true;
            panelClearView.BringToFront();
            }
        //.............................................................
        public void SetFocus()
            {
            // The result panel is checked first, so while it is visible the settings pad is never
            // focused.
            if (panelDisplayResultPad.Visible == true)
                {
                // Focuses the report control for the active group; all five groups are handled
                // here.
                switch (Management.CommonFunctions.activeReportClassGroup)
                    {
                    case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                        this.csReport.Focus();
                        break;

                    case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                        this.styleReport.Focus();
                        break;


                    case CommonFunctions.ActiveReportClassGroup.SnapshotReports:
                        this.snapShotReport.Focus();
                        break;

                    case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                        this.divReport.Focus();
                        break;

                    case CommonFunctions.ActiveReportClassGroup.AttributionReports:
                        this.raReport.Focus();
                        break;
                    }
                }
            else if (panelViewPrepareSettingsPad.Visible == true)
                {
                // Focuses the builder's editor matching the active group.
                switch (SolbeTix.Management.CommonFunctions.activeReportClassGroup)
                    {
                    case Management.CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                        this.baseReportBuilderControl.createEditCrossSectionalReport.Focus();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                        this.baseReportBuilderControl.createEditStyleAnalysisReport.Focus();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.SnapshotReports:
                        this.baseReportBuilderControl.createEditSnapShotReport.Focus();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                        this.baseReportBuilderControl.createEditDiversification.Focus();
                        break;

                    case Management.CommonFunctions.ActiveReportClassGroup.AttributionReports:
                        this.baseReportBuilderControl.createEditRAReport.Focus();
                        break;
                    }
                }
            else
                {
                // Neither pad is visible, so focus goes to the blank cover panel.
                this.panelClearView.Focus();
                }

            }
        //.............................................................
        public void RunReport(EventRunReportArg e)
            {
            // A null argument returns at once, without tracing, running or saving pad settings.
            if (e != null)
                {
                //------------------------------------
                TimeSpan u = DateTime.Now - ConstantsHolder.beginProgram;

                // Traces seconds since program start with two decimals, e.g. 2500 ms gives "2.50";
                // startProgramm is only cleared in the finally block below, so only the first run
                // traces this.
                if (ConstantsHolder.startProgramm == true)
                    {
                    Management.CommonFunctions.TraceReport(false, false, false, (u.TotalMilliseconds / 1000.0).ToString("0.00"), "Time Of Application Before: Start Run Report");
                    }
                //-------------------------------------

                try
                    {
                    // Exact, case-sensitive replacement done before everything else, so the rerun
                    // check, the progress form and the stored lastReportContext all use the
                    // rewritten text.
                    e.reportData = e.reportData.Replace("<DateOfSnapShot>Model</DateOfSnapShot>", "<DateOfSnapShot>Manual</DateOfSnapShot>");

                    // Passes the user's restriction value, cast to RIGHT_LIMITATIONS, into the
                    // cross-sectional or snapshot report; the style analysis case sets nothing,
                    // and other groups have no case.
                    switch (Management.CommonFunctions.activeReportClassGroup)
                        {
                        case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                            this.csReport.Limitations = (RIGHT_LIMITATIONS)ConstantsHolder.usersRestriction;
                            break;

                        case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                            this.snapShotReport.Limitations = (RIGHT_LIMITATIONS)ConstantsHolder.usersRestriction;
                            break;

                        case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                            break;

                            
                        }

                    //-------------------------------------
                    DateTime t1 = DateTime.Now;
                    //------------------------------------

                    switch (Management.CommonFunctions.activeReportClassGroup)
                        {
                        // Reloads pitch-book information and hands the list of pitch-book names to
                        // the report before it runs; only the cross-sectional and snapshot groups
                        // do this.
                        case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                            //----------------------------------------------

                            SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.Load(false);
                            this.csReport.PrintLANSAROPitchBook = SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.ExtractOnlyListOfPitchBooksNames();
                            

                            break;

                        case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                            SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.Load(false);
                            this.snapShotReport.PrintLANSAROPitchBook = SolbeTix.Management.CommonFunctions.mainWind.lansaroChartBookDBInformation.ExtractOnlyListOfPitchBooksNames();

                            break;

                        case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:


                            break;


                        }

                    // Elapsed time of the pitch-book loading above.
                    TimeSpan duration1 = DateTime.Now - t1;


                    

                    // Exceptions from here on are passed to ExceptionReport. Earlier ones, such as
                    // a null reportData in Replace or a failing pitch-book load, reach the caller
                    // after the finally block runs.
                    try
                        {
                        // The progress form receives the date, the report text and exactly one
                        // report control, the one that matches the active group.
                        FormProgress form = new FormProgress();
                        form.mode = FormProgress.Mode.runReport;

                        // Month/day/year with two-digit month and day; "/" in a custom format is
                        // the current culture's date separator.
                        form.sDate = e.historicReportingDate.ToString("MM/dd/yyyy");
                        form.sReportString = e.reportData;

                        switch (Management.CommonFunctions.activeReportClassGroup)
                            {
                            case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                                form.csReport = csReport;
                                break;

                            case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                                form.stlReport = this.styleReport;
                                break;

                            case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                                form.snapShotReport = snapShotReport;
                                break;

                            case CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                                form.divReport = divReport;
                                break;

                            case CommonFunctions.ActiveReportClassGroup.AttributionReports:

                                form.raReport = raReport;
                                break;
                            }

                        // Stays false for an unknown group, which then takes the no-rerun path
                        // below.
                        bool itIsNeedToUpdateReport = false;

                        switch (Management.CommonFunctions.activeReportClassGroup)
                            {
                            case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                                // A rerun happens if the cover panel is visible, ultimateRunReport
                                // is set, the report text differs ignoring case, or the date
                                // differs. Example: same date, text differing only in letter case,
                                // cover hidden, flag false gives no rerun, and the existing result
                                // is shown again.
                                if (this.panelClearView.Visible == true ||
                                    ConstantsHolder.ultimateRunReport == true ||
                                    (String.Compare(ConstantsHolder.lastReportContext, e.reportData, true) != 0) ||
                                    (DateTime.Compare(ConstantsHolder.lastReportTimeContext, e.historicReportingDate) != 0))
                                    {
                                    itIsNeedToUpdateReport = true;
                                    }
                                break;

                            case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                                if (this.panelClearView.Visible == true ||
                                    ConstantsHolder.ultimateRunReport == true ||
                                    (String.Compare(ConstantsHolder.lastReportContext, e.reportData, true) != 0) ||
                                    (DateTime.Compare(ConstantsHolder.lastReportTimeContext, e.historicReportingDate) != 0))
                                    {
                                    itIsNeedToUpdateReport = true;
                                    }
                                break;
                                                

                            case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                                if (this.panelClearView.Visible == true ||
                                    ConstantsHolder.ultimateRunReport == true ||
                                    (String.Compare(ConstantsHolder.lastReportContext, e.reportData, true) != 0) ||
                                    (DateTime.Compare(ConstantsHolder.lastReportTimeContext, e.historicReportingDate) != 0))
                                    {
                                    itIsNeedToUpdateReport = true;
                                    }
                                break;

                            case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                                // Diversification and attribution reports rerun only on
                                // ultimateRunReport; a changed text or date alone is not enough.
                                itIsNeedToUpdateReport = ConstantsHolder.ultimateRunReport;
                                break;

                            case CommonFunctions.ActiveReportClassGroup.AttributionReports:
                                itIsNeedToUpdateReport = ConstantsHolder.ultimateRunReport;
                                break;
                            }

                        if (itIsNeedToUpdateReport == true)
                            {
                            // Modal, owned by the active report pad; only DialogResult.OK shows
                            // results and stores context, so after any other result the same
                            // request is still seen as new on the next call.
                            if (form.ShowDialog(Management.CommonFunctions.mainWind.GetActiveReportPad()) == DialogResult.OK)
                                {

                                // Shows the result panel and hides the other two; each case below
                                // then picks the report inside it.
                                this.panelDisplayResultPad.BringToFront();
                                this.panelDisplayResultPad.Visible = true;

                                this.panelViewPrepareSettingsPad.Visible = false;
                                this.panelClearView.Visible = false;

                                switch (Management.CommonFunctions.activeReportClassGroup)
                                    {
                                    case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                                        this.panelDisplayResultPad.BringToFront();
                                        this.panelDisplayResultPad.Visible = true;

                                        this.panelViewPrepareSettingsPad.Visible = false;
                                        this.panelClearView.Visible = false;

                                        // All five report controls are docked to fill the same
                                        // panel, so BringToFront decides which one is seen.
                                        this.csReport.BringToFront();
                                        this.csReport.Focus();

                                        // The context is stored only after a successful run; the
                                        // next call compares against these two values.
                                        ConstantsHolder.lastReportTimeContext = e.historicReportingDate;
                                        ConstantsHolder.lastReportContext = e.reportData;

                                        break;

                                    case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                                        this.panelDisplayResultPad.BringToFront();
                                        this.panelDisplayResultPad.Visible = true;

                                        this.panelViewPrepareSettingsPad.Visible = false;
                                        this.panelClearView.Visible = false;

                                        this.styleReport.BringToFront();
                                        this.styleReport.Focus();

                                        ConstantsHolder.lastReportTimeContext = e.historicReportingDate;
                                        ConstantsHolder.lastReportContext = e.reportData;

                                        break;

                                    case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                                        this.panelDisplayResultPad.BringToFront();
                                        this.panelDisplayResultPad.Visible = true;

                                        this.panelViewPrepareSettingsPad.Visible = false;
                                        this.panelClearView.Visible = false;

                                        this.snapShotReport.BringToFront();
                                        this.snapShotReport.Focus();

                                        ConstantsHolder.lastReportTimeContext = e.historicReportingDate;
                                        ConstantsHolder.lastReportContext = e.reportData;
                                        break;

                                    case CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                                        this.panelDisplayResultPad.BringToFront();
                                        this.panelDisplayResultPad.Visible = true;

                                        this.panelViewPrepareSettingsPad.Visible = false;
                                        this.panelClearView.Visible = false;

                                        this.divReport.BringToFront();
                                        this.divReport.Focus();

                                        ConstantsHolder.lastReportTimeContext = e.historicReportingDate;
                                        ConstantsHolder.lastReportContext = e.reportData;

                                        break;

                                    case CommonFunctions.ActiveReportClassGroup.AttributionReports:

                                        // Attribution results go back to the settings pad, and no
                                        // context is stored for them.
                                        FocusOnAttributionReports();
                                        break;
                                    }


                                // parentPad must be assigned before this point. On a ZLink request
                                // an empty file is created in commandDir, overwriting one left
                                // there by an earlier run.
                                if(this.parentPad.itIsZlinkRequest == true)
                                    {
                                    FileStream f1;
                                    f1 = new FileStream(ConstantsHolder.commandDir + "\\ReportForZLinkReady.belrivexZLink", FileMode.Create);
                                    StreamWriter s1 = new StreamWriter(f1);
                                    s1.Close();
                                    f1.Close();

                                    }

                                }
                            }
                        else 
                            {
                            // No rerun needed: the previously run report is shown again as it is.
                            switch (Management.CommonFunctions.activeReportClassGroup)
                                {
                                case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                                    this.panelDisplayResultPad.BringToFront();
                                    this.panelDisplayResultPad.Visible = true;

                                    this.panelViewPrepareSettingsPad.Visible = false;
                                    this.panelClearView.Visible = false;

                                    this.csReport.BringToFront();
                                    this.csReport.Focus();
                                    break;

                                case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                                    this.panelDisplayResultPad.BringToFront();
                                    this.panelDisplayResultPad.Visible = true;

                                    this.panelViewPrepareSettingsPad.Visible = false;
                                    this.panelClearView.Visible = false;

                                    this.styleReport.BringToFront();
                                    this.styleReport.Focus();
                                    break;


                                case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                                    this.panelDisplayResultPad.BringToFront();
                                    this.panelDisplayResultPad.Visible = true;

                                    this.panelViewPrepareSettingsPad.Visible = false;
                                    this.panelClearView.Visible = false;

                                    this.snapShotReport.BringToFront();
                                    this.snapShotReport.Focus();
                                    break;

                                case CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                                    this.panelDisplayResultPad.BringToFront();
                                    this.panelDisplayResultPad.Visible = true;

                                    this.panelViewPrepareSettingsPad.Visible = false;
                                    this.panelClearView.Visible = false;

                                    this.divReport.BringToFront();
                                    this.divReport.Focus();
                                    break;

                                // Same steps as FocusOnAttributionReports.
                                case CommonFunctions.ActiveReportClassGroup.AttributionReports:

                                    this.panelDisplayResultPad.SendToBack();
                                    this.panelDisplayResultPad.Visible = false;

                                    this.panelViewPrepareSettingsPad.Visible = true;
                                    this.panelViewPrepareSettingsPad.BringToFront();

                                    this.panelClearView.Visible = false;
                                    this.baseReportBuilderControl.createEditRAReport.Focus();

                                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.textBoxReportName.Focus();
                                    break;
                                }
                            }
                        }

                    catch (Exception init)
                        {
                        SolbeTix.Management.CommonFunctions.ExceptionReport(false, false, init, " Try Run Report ");
                        }
                    }
                finally
                    {
                    // Runs after every non-null call, success or failure.
                    this.labelWait.Visible = false;
                    this.labelWait.SendToBack();

                    // The active pad's settings are saved after every run attempt; the cast
                    // expects GetActiveReportPad to return a ReportPadForm or null.
                    ReportPadForm form = (ReportPadForm) Management.CommonFunctions.mainWind.GetActiveReportPad();
                    if (form != null)
                        {
                        form.SaveSettings();
                        }

                    // Clearing the flag makes the full-startup trace happen once, on the first
                    // RunReport call.
                    if (ConstantsHolder.startProgramm == true)
                        {
                        ConstantsHolder.startProgramm = false;
                        u = DateTime.Now - ConstantsHolder.beginProgram;

                        Management.CommonFunctions.TraceReport(false, false, false, (u.TotalMilliseconds / 1000.0).ToString("0.00"), "Time Of Full Application Start");
                        }

                    }

                }
            }
        //.............................................................
        public void FocusOnAttributionReports()
            {
            // Swaps the result panel for the settings pad.
            this.panelDisplayResultPad.SendToBack();
            this.panelDisplayResultPad.Visible = false;

            this.panelClearView.Visible = false;

            this.panelViewPrepareSettingsPad.Visible = true;
            this.panelViewPrepareSettingsPad.BringToFront();

            // The report-name box is focused last, so it ends up holding the focus.
            this.baseReportBuilderControl.createEditRAReport.Focus();

            this.baseReportBuilderControl.baseReportBuilderNavigationControl.textBoxReportName.Focus();
            }
        //.............................................................
        public void FocusOnDiversificationReports()
            {
            // Same as FocusOnAttributionReports but focuses the diversification editor.
            this.panelDisplayResultPad.SendToBack();
            this.panelDisplayResultPad.Visible = false;

            this.panelClearView.Visible = false;

            this.panelViewPrepareSettingsPad.Visible = true;
            this.panelViewPrepareSettingsPad.BringToFront();

            this.baseReportBuilderControl.createEditDiversification.Focus();

            this.baseReportBuilderControl.baseReportBuilderNavigationControl.textBoxReportName.Focus();
            }
        //.............................................................
        public void EditReportSettings(string reportAppearance)
            {
            // Set first, so the static value is in place when the class-change handler runs below.
            CreateEditBaseReport.ReportApperance = reportAppearance;

            // This is done to correctly dispaly on the screen
            //-------------------------------------
            this.panelDisplayResultPad.SendToBack();

            // Combo box index for each group: snapshot 0, cross-sectional 1, style 2, attribution
            // 3, diversification 4; another group leaves the index unchanged.
            switch (Management.CommonFunctions.activeReportClassGroup)
                {
                case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex = 1;
                    break;

                case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:

                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex = 2;
                    break;

                case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex = 0;
                    break;

                case CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex = 4;
                    break;

                case CommonFunctions.ActiveReportClassGroup.AttributionReports:

                    this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex = 3;
                    break;
                }

            // Called directly because assigning a SelectedIndex equal to the current one raises no
            // change event; the handler must accept null sender and arguments.
            this.baseReportBuilderControl.comboBoxReportClass_SelectedIndexChanged(null, null);
            //-------------------------------------

            this.panelViewPrepareSettingsPad.Visible = true;
            // The cover panel is hidden so the settings pad is not left behind it.
            this.panelClearView.Visible = false;
            this.panelViewPrepareSettingsPad.BringToFront();

            // Save moves from 747 to 909 and Save As from 779 to 941 in new-report mode or while
            // the class combo box is visible, a 162-pixel shift that keeps them 32 pixels apart.
            this.baseReportBuilderControl.baseReportBuilderNavigationControl.buttonSave.Left = (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexNewReport || this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.Visible == true) ? 909 : 747;
            this.baseReportBuilderControl.baseReportBuilderNavigationControl.buttonSaveAs.Left = (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexNewReport || this.baseReportBuilderControl.baseReportBuilderNavigationControl.comboBoxReportClass.Visible == true) ? 941 : 779;
            }
        //.............................................................
        private void toolStripButton1_Click(object sender, EventArgs e)
            {
            // Only the z-order changes; Visible stays as it was on both panels.
            this.panelDisplayResultPad.SendToBack();
            this.panelViewPrepareSettingsPad.BringToFront();
            }
        //.............................................................
        private void panelPadCommon_Resize(object sender, EventArgs e)
            {
            // Centres the wait label horizontally; with the designer sizes, (1275 - 328) / 2 = 473
            // under integer division. A panel narrower than the label gives 0, not a negative
            // position.
            int left = (this.panelPadCommon.Width - this.labelWait.Width) / 2;
            if (left < 0){left = 0;}
            this.labelWait.Left = left;

            // Places the label a third of the way down: (779 - 59) / 3 = 240, also clamped at 0.
            int top = (this.panelPadCommon.Height - this.labelWait.Height) / 3;
            if (top < 0) { top = 0; }
            this.labelWait.Top = top;
            }
        //.............................................................
        public void PrintPreview(System.Drawing.Printing.PrinterSettings printerSettings)
            {
            // Preview exists for the cross-sectional, snapshot and diversification reports; for
            // style and attribution nothing is shown, and the settings are passed on as given,
            // null included.
            switch (Management.CommonFunctions.activeReportClassGroup)
                {
                case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:

                    this.csReport.PrintPreviewReport(printerSettings);
                    break;

                case CommonFunctions.ActiveReportClassGroup.SnapshotReports:

                    this.snapShotReport.PrintPreviewReport(printerSettings);
                    break;

                case CommonFunctions.ActiveReportClassGroup.DiversificationReports:

                    this.divReport.PrintPreviewReport(printerSettings);
                    break;
                }
            }
        }
    //---------------------------------------------------------------------


    }
