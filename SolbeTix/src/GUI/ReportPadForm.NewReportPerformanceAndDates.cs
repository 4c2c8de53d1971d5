using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.Controls;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Members of the report pad its callers use beyond those it shares with ZLinkReportTableSupplier.
    /// </summary>
    public partial class ReportPadForm
    {
        /// <summary>
        /// Set while a report runs for an Excel Link request; the report unit then writes the ready
        /// marker for the requester.
        /// </summary>
        public bool itIsZlinkRequest = false;

        /// <summary>
        /// New report of the class picked in the New Report menu (the menu tag: 0 snapshot,
        /// 1 cross-sectional, 2 style analysis, 3 attribution, 4 diversification).
        /// </summary>
        public void CreateNewReport(int reportType)
        {
            // The save question comes while the builder still edits the current report's class;
            // the check in CreateNewReport() then has nothing left to ask.
            if (CheckModification(false) == DialogResult.Cancel)
            {
                return;
            }
            this.reportDescription = null;
            CommonFunctions.activeReportClassGroup = GetReportClassGroupByMenuIndex(reportType);
            if (CommonFunctions.mainWind != null && CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexNewReport)
            {
                // Already creating a report: the editor switches to the picked class.
                this.reportUnitControl.EditReportSettings(GetReportAppearence());
                this.reportDescription = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();
                return;
            }
            CreateNewReport();
        }

        public static CommonFunctions.ActiveReportClassGroup GetReportClassGroupByMenuIndex(int reportType)
        {
            switch (reportType)
            {
                case 1:
                    return CommonFunctions.ActiveReportClassGroup.CrossSectionalReports;
                case 2:
                    return CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport;
                case 3:
                    return CommonFunctions.ActiveReportClassGroup.AttributionReports;
                case 4:
                    return CommonFunctions.ActiveReportClassGroup.DiversificationReports;
                default:
                    return CommonFunctions.ActiveReportClassGroup.SnapshotReports;
            }
        }

        /// <summary>
        /// Performance measurement of the performance files in the PerfImport folder (shared
        /// folder, else the user folder): PMReports' editor and run dialogs, given the report
        /// appearance and the weight/price/cash/returns settings (their PerformanceData names the
        /// columns of the performance files).
        /// </summary>
        public void PerformanceReport()
        {
            if (ConstantsHolder.sharedAreaDir.Length > 0)
            {
                PMReports.BaseReport.ShareDir = ConstantsHolder.sharedAreaDir;
            }
            PMReports.BaseReport.UserDir = ConstantsHolder.userRootDir;
            string reportDescription = string.Empty;
            PMReports.CommonFunctions.RunPerformanceMeasurement("<ReportData>" + GetReportAppearence() + GetPortfolioPriceReturns() + "</ReportData>", ref reportDescription);
        }

        /// <summary>
        /// After a portfolio library ("User" or "Shared") was deleted, the last-session portfolio of
        /// that library is forgotten and the pad is reset to no selection.
        /// </summary>
        public void CleaAndSaveSettingsAfterDeletePortfolioLibrary(string typeOfLibrary)
        {
            if (String.Compare(Properties.Settings.Default.TypePortfolioLibraryLastSession, typeOfLibrary, true) == 0)
            {
                Properties.Settings.Default.PortfolioLastSession = string.Empty;
            }
            Properties.Settings.Default.Save();
            try
            {
                this.timeOfRestoreSettings = true;
                this.portfoliosNavigationControl.Init(null, false);
            }
            finally
            {
                this.timeOfRestoreSettings = false;
            }
            this.reportUnitControl.ClearView();
        }

        /// <summary>
        /// Attribution and diversification reports run over the snapshot dates of the selected
        /// account's library (the model list for a model or manual snapshot).
        /// </summary>
        public void InitAttributionListOfDatesDatesByDifferentAccount(bool run)
        {
            SortedList<string, string> listOfDates = null;
            bool model = CommonFunctions.ThisIsManualModelSnapShotDate(this.portfoliosNavigationControl.selectedDateOfSnapShot);
            if (model)
            {
                listOfDates = portfoliosLibrary.modelListOfDateOfSnapShot;
            }
            else if (portfoliosLibrary.activeDatabaseType == "S")
            {
                listOfDates = portfoliosLibrary.sheredListOfDateOfSnapShot;
            }
            else
            {
                listOfDates = portfoliosLibrary.userListOfDateOfSnapShot;
            }
            if (listOfDates != null)
            {
                this.benchmarkConstrainControl.InitTimePeriod(listOfDates, model);
            }
            this.reportUnitControl.baseReportBuilderControl.InitAccountHistory();
            if (run)
            {
                RunCurrentReport();
            }
        }
    }
}
