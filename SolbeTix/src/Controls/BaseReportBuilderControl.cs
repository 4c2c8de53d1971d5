using System;
using System.Collections;
using System.Windows.Forms;
using PMReports;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.Controls
{
    /// <summary>
    /// The report-definition editor of the report unit: the navigation strip (class, name, title,
    /// description) above the PMReports editor of the chosen report class. The class picker order is
    /// Snapshot 0, Cross-sectional 1, Style analysis 2, Attribution 3, Diversification 4.
    /// </summary>
    public partial class BaseReportBuilderControl : UserControl
    {
        /// <summary>
        /// The stored definition the editor was opened with (null for a new report).
        /// </summary>
        public BELRIVEXReportDescription reportDescriptionInternal = null;

        public BaseReportBuilderControl()
        {
            InitializeComponent();
            this.baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndexChanged += new System.EventHandler(this.comboBoxReportClass_SelectedIndexChanged);
        }

        /// <summary>
        /// Starts a new definition of the active report class; the builder shows itself, as
        /// ReportUnitControl.Init shows it for a stored definition.
        /// </summary>
        public void Init()
        {
            reportDescriptionInternal = null;
            baseReportBuilderNavigationControl.Init();
            GetActiveEditor().NewReport();
            ShowActiveEditor();
            this.Visible = true;
        }

        /// <summary>
        /// Opens a stored definition: class, names and the report settings of its editor.
        /// </summary>
        public void Init(BELRIVEXReportDescription reportDescription)
        {
            if (reportDescription == null)
            {
                Init();
                return;
            }
            reportDescriptionInternal = reportDescription.Clone();
            CommonFunctions.activeReportClassGroup = GetReportClassGroup(reportDescription.reportClassGuid);
            baseReportBuilderNavigationControl.InitByActiveReportClass();
            baseReportBuilderNavigationControl.ReportClass = new DictionaryEntry(reportDescription.reportClassName, reportDescription.reportClassGuid);
            baseReportBuilderNavigationControl.ReportName = reportDescription.reportName;
            baseReportBuilderNavigationControl.ReportTitle = reportDescription.reportTitle;
            baseReportBuilderNavigationControl.ReportDescription = reportDescription.reportDescription;
            CreateEditBaseReport editor = GetActiveEditor();
            if (reportDescription.reportSettings != null && reportDescription.reportSettings.Trim().Length > 0)
            {
                editor.OpenString(reportDescription.reportSettings);
            }
            else
            {
                editor.NewReport();
            }
            ShowActiveEditor();
        }

        /// <summary>
        /// The definition as it stands in the editor. Share level and GUID come from the stored
        /// definition it was opened with.
        /// </summary>
        public BELRIVEXReportDescription GetReportDescription()
        {
            BELRIVEXReportDescription result = new BELRIVEXReportDescription();
            DictionaryEntry reportClass = baseReportBuilderNavigationControl.ReportClass;
            result.reportClassName = reportClass.Key == null ? String.Empty : (string)reportClass.Key;
            result.reportClassGuid = reportClass.Value == null ? String.Empty : (string)reportClass.Value;
            result.reportName = baseReportBuilderNavigationControl.ReportName;
            result.reportTitle = baseReportBuilderNavigationControl.ReportTitle;
            result.reportDescription = baseReportBuilderNavigationControl.ReportDescription;
            if (reportDescriptionInternal != null)
            {
                result.reportGuid = reportDescriptionInternal.reportGuid;
                result.reportShareLevel = reportDescriptionInternal.reportShareLevel;
            }
            string settings;
            if (GetActiveEditor().Save(out settings))
            {
                result.reportSettings = settings;
            }
            // The run's TimeInformation takes the frequency and dates picked in the attribution or
            // diversification editor.
            ZBaseWrapper.CommonParts.HistoryTime.AccountHistory history = ActiveAccountHistory();
            System.Collections.Specialized.StringCollection dates = null;
            string frequency = "", subFrequency = "", reportDate = "", startDate = "";
            if (history != null && history.GetSettings(ref dates, ref frequency, ref subFrequency, ref reportDate, ref startDate, false) && frequency.Length > 0)
            {
                Properties.Settings.Default["AttributionFrequency"] = frequency;
                Properties.Settings.Default["AttributionReportDate"] = reportDate;
                Properties.Settings.Default["AttributionStartDate"] = startDate;
            }
            return result;
        }

        /// <summary>
        /// Makes the class chosen in the picker the active report class and shows its editor.
        /// Called with null arguments by ReportUnitControl.EditReportSettings.
        /// </summary>
        public void comboBoxReportClass_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (baseReportBuilderNavigationControl.comboBoxReportClass.SelectedIndex)
            {
                case 0:
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.SnapshotReports;
                    break;
                case 1:
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.CrossSectionalReports;
                    break;
                case 2:
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport;
                    break;
                case 3:
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.AttributionReports;
                    break;
                case 4:
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.DiversificationReports;
                    break;
            }
            ShowActiveEditor();
        }

        /// <summary>
        /// Maps the navigation group of a report class GUID to the active report class group.
        /// </summary>
        public static CommonFunctions.ActiveReportClassGroup GetReportClassGroup(string reportClassGuid)
        {
            string group = CommonFunctions.mainRepLib.mainNavigation.GetReportClassGroup(reportClassGuid);
            switch (group.ToLower())
            {
                case "snapshotreports":
                    return CommonFunctions.ActiveReportClassGroup.SnapshotReports;
                case "crosssectionalreports":
                    return CommonFunctions.ActiveReportClassGroup.CrossSectionalReports;
                case "styleanalysisreports":
                    return CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport;
                case "attributionreports":
                    return CommonFunctions.ActiveReportClassGroup.AttributionReports;
                case "diversificationreports":
                    return CommonFunctions.ActiveReportClassGroup.DiversificationReports;
                default:
                    return CommonFunctions.ActiveReportClassGroup.None;
            }
        }

        private CreateEditBaseReport GetActiveEditor()
        {
            switch (CommonFunctions.activeReportClassGroup)
            {
                case CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                    return createEditCrossSectionalReport;
                case CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                    return createEditStyleAnalysisReport;
                case CommonFunctions.ActiveReportClassGroup.AttributionReports:
                    return createEditRAReport;
                case CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                    return createEditDiversification;
                default:
                    return createEditSnapShotReport;
            }
        }

        private void ShowActiveEditor()
        {
            CreateEditBaseReport active = GetActiveEditor();
            InitAccountHistory();
            foreach (CreateEditBaseReport editor in new CreateEditBaseReport[] { createEditSnapShotReport, createEditCrossSectionalReport,
                createEditStyleAnalysisReport, createEditRAReport, createEditDiversification })
            {
                editor.Visible = editor == active;
            }
            active.BringToFront();
        }

        /// <summary>
        /// The attribution and diversification editors pick their dates among the snapshot dates
        /// of the selected account (newest first), from its oldest to its newest snapshot, at the
        /// report's frequency (else the settings' one).
        /// </summary>
        public void InitAccountHistory()
        {
            ZBaseWrapper.CommonParts.HistoryTime.AccountHistory history = ActiveAccountHistory();
            if (history == null || CommonFunctions.mainPortLib == null)
            {
                return;
            }
            System.Collections.Specialized.StringCollection dates = CommonFunctions.GetFullTimeHistoryOfSelectedAccounts();
            if (dates.Count == 0)
            {
                return;
            }
            string frequency = GetActiveEditor() == createEditRAReport ? createEditRAReport.Freq : createEditDiversification.Freq;
            history.Init(dates, frequency.Length > 0 ? frequency : Properties.Settings.Default.AttributionFrequency, "USER DEFINED", dates[0], dates[dates.Count - 1]);
        }

        private ZBaseWrapper.CommonParts.HistoryTime.AccountHistory ActiveAccountHistory()
        {
            CreateEditBaseReport active = GetActiveEditor();
            return active == createEditDiversification ? createEditDiversification.AccountHistory
                : active == createEditRAReport ? createEditRAReport.AccountHistory : null;
        }
    }
}
