#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.Specialized;

using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using SolbeTix.Constants;
using SolbeTix.Controls;
using SolbeTix.Management;

using PMReports ;
using CommonFunctions = SolbeTix.Management.CommonFunctions;
#endregion

namespace SolbeTix.GUI
{
    /// <summary>
    /// The MDI report pad of FormPlatform: portfolio navigation, benchmark constraints and the report
    /// unit (builder and viewer). Rebuilt from its nearest relative ZLinkReportTableSupplier.
    /// </summary>
    public partial class ReportPadForm : Form
    {
        #region define
        /// <summary>
        /// Form state. reportDescription is the unmodified baseline that the builder's current
        /// definition is compared against before it can be discarded.
        /// </summary>
        public bool createTime=true;
        public BELRIVEXReportDescription reportDescription;

        public PortfoliosLibrary          portfoliosLibrary;
        public ReportPitchBooksManagement reportPitchBooksManagement;
        public ReportLibrary              portfolioReportLibrary;

        /// <summary>
        /// This is the last report shown with putToHistory set. Edit and new modes return to it.
        /// </summary>
        private BELRIVEXReportDescription lastDisplaiedReportDescription;
        private Stack<BELRIVEXReportDescription> reportHistory = new Stack<BELRIVEXReportDescription>();

        /// <summary>
        /// Set only inside RestoreSettings. The first flag stops RunCurrentReport from running
        /// while selections are reapplied. The second stops RestoreSettings from re-entering
        /// itself.
        /// </summary>
        public bool timeOfRestoreSettings;
        public bool continuetimeOfRestoreSettings;
        #endregion
        /// <summary>
        /// The constructor sets the process-wide PMReports settings: URL, credentials, temp folder,
        /// accounting system and licensed items. TEnvironment picks which configured URL is used.
        /// </summary>
        public ReportPadForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The pad works on the main window's libraries; a pad without a main window makes its own.
            portfolioReportLibrary = (CommonFunctions.mainWind != null && CommonFunctions.mainWind.portfolioReportLibrary != null) ? CommonFunctions.mainWind.portfolioReportLibrary : new ReportLibrary();
            portfoliosLibrary      = (CommonFunctions.mainWind != null && CommonFunctions.mainWind.portfoliosLibrary != null) ? CommonFunctions.mainWind.portfoliosLibrary : new PortfoliosLibrary();
            this.portfoliosNavigationControl.parent = CommonFunctions.mainWind;
            this.portfoliosNavigationControl.parentPad = this;
            this.benchmarkConstrainControl.parentPad = this;
            this.reportUnitControl.parentPad = this;
            this.reportUnitControl.baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = true;

            createTime = false;
            string dorveraUrl = null;
            if (Properties.Settings.Default.TEnvironment == false)
            {
                dorveraUrl = Properties.Settings.Default.URL_Data;
            }
            else
            {
                dorveraUrl = Properties.Settings.Default.URL_DataTE;
            }
            // A blank configured URL leaves BaseReport.URL unchanged.
            if (dorveraUrl.Trim().Length > 0)
            {
                PMReports.BaseReport.URL = dorveraUrl;
            }
            PMReports.BaseReport.UserName = ConstantsHolder.userName;
            PMReports.BaseReport.UserPassword = ConstantsHolder.password;

            PMReports.BaseReport.TempDir = ConstantsHolder.userRootDir + @"\Temp";
            PMReports.BaseReport.UserAccountSystem = Properties.Settings.Default.AccountingSystem;

            string textDbBelrivexItemsLicensedByUser = CommonFunctions.GetDbBelrivexItemsLicensedByUser(Properties.Settings.Default.URL_DbBelrivexLicenseFile, ConstantsHolder.userName, ConstantsHolder.password);
            PMReports.SnapShotReport.DbBelrivexItemsLicensedByUser = textDbBelrivexItemsLicensedByUser;
            PMReports.SnapShotReport.ExistCustomVar           = ConstantsHolder.useCustomVars;
        }
        public void DisplayReport(BELRIVEXReportDescription in_reportDescription, Boolean fromPitchBook, Boolean putToHistory, Boolean checkModification)
        {
            if (in_reportDescription != null)
            {
                if (checkModification)
                {
                    if (CheckModification(false) == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                this.reportUnitControl.baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = true;

                reportDescription = in_reportDescription;
                this.Text = in_reportDescription.reportName;
                string textShareLevel = string.Empty;
                if (in_reportDescription.reportShareLevel != null &&
                    in_reportDescription.reportShareLevel.Length > 0)
                {
                    // Only the first letter of the share level is shown; for example "Shared"
                    // gives " (S)".
                    textShareLevel = " (" + in_reportDescription.reportShareLevel[0].ToString() + ")";
                }
                this.labelTitle.Text = "Report: " + in_reportDescription.reportName + textShareLevel + ";   Portfolio Library: " + this.portfoliosNavigationControl.GetLastPartOfTitle();
                this.labelTitle.BackColor = Color.LightSteelBlue;

                this.reportUnitControl.Init(this.reportDescription);
                // The baseline is read back from the builder, the same source CheckModification
                // compares against. Without this, an unedited report could count as modified.
                this.reportDescription = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();

                
                // Running is allowed only when something other than the first group entry is
                // selected. With index 0 the report is shown but not run.
                this.buttonRunCurrentReport.Enabled = this.portfoliosNavigationControl.comboBoxGroupList.SelectedIndex == 0 ? false : true;
                if (this.buttonRunCurrentReport.Enabled)
                {
					if (Properties.Settings.Default.ExcludeTickerAndRun == false)
					{
						this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewRunRep;
					}
					else
					{
						this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewExcludeRunRep;
					}
					CommonFunctions.mainWind.EnableActionsForCurrentReport(true, false);
                    if (putToHistory == true)
                    {
                        // Only the previously displayed report is pushed, and only if its GUID or
                        // share level differs from the stack top. Clones are stored, so later
                        // edits to the live description do not change history.
                        if (lastDisplaiedReportDescription != null)
                        {
                            if (reportHistory.Count > 0)
                            {
                                BELRIVEXReportDescription oldReportDescription = reportHistory.Peek();
                                if (oldReportDescription.reportGuid   != lastDisplaiedReportDescription.reportGuid ||
                                    oldReportDescription.reportShareLevel != lastDisplaiedReportDescription.reportShareLevel)
                                {
                                    reportHistory.Push(lastDisplaiedReportDescription.Clone());
                                }
                            }
                            else
                            {
                                reportHistory.Push(lastDisplaiedReportDescription.Clone());
                            }
                        }
                        lastDisplaiedReportDescription = in_reportDescription.Clone();
                    }
                    RunCurrentReport();
                }
            }
            else
            {
                CommonFunctions.mainWind.EnableActionsForCurrentReport(false, false);
            }
        }
        /// <summary>
        /// Returns None when nothing changed. Otherwise it returns the user's Yes, No or Cancel,
        /// and callers abort only on Cancel. A failed save still returns Yes.
        /// </summary>
        private DialogResult CheckModification(Boolean onCloseTime)
        {
            DialogResult result = DialogResult.None;
            bool modified = false;
            BELRIVEXReportDescription thisReportDescription = null;
            if (this.reportDescription != null)
            {
                thisReportDescription = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();
                if (this.reportDescription.Equals(thisReportDescription) == false)
                {
                    modified = true;
                }
            }
            if (modified == true)
            {
                result = MessageBox.Show("Would you like to save changes to the Report definition?", "Portfolio Monitor", MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    if (SaveReport() == true)
                    {
                        // When closing, the newly saved definition becomes the baseline and is
                        // written to settings, so it is the report restored next session. When not
                        // closing, the baseline is reset and the last session's selections are
                        // reapplied.
                        if (onCloseTime == true)
                        {
                            CommonFunctions.mainWind.RefreshNavigationByReports(true);
                            this.reportDescription = this.reportUnitControl.baseReportBuilderControl.reportDescriptionInternal.Clone();
                            SaveSettings();
                        }
                        else
                        {
                            modified = false;
                            thisReportDescription = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();
                            this.reportDescription = thisReportDescription.Clone();
                            CommonFunctions.mainWind.RefreshNavigationByReports(true);
                            RestoreSettings(false);
                        }
                    }
                }

            }
            return result;
        }
        /// <summary>
        /// Resets the window to a blank state with running disabled.
        /// </summary>
        public void PrepereToDisplayReport()
        {
            this.Text = "";
            this.labelTitle.Text = "";
            this.buttonRunCurrentReport.Enabled = false;
			if (Properties.Settings.Default.ExcludeTickerAndRun == false)
			{
				this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewRunRepDisabled;
			}
			else
			{
				this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewExcudeRunRepDisabled;
			}
			this.reportUnitControl.Init(null);
            CommonFunctions.mainWind.EnableActionsForCurrentReport(false,false);
        }
        /// <summary>
        /// When maximized, the native control box is hidden and the panel's own buttons are shown
        /// in its place.
        /// </summary>
        public void ReportPadForm_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                this.ControlBox = false;
                this.panelControlBox.Visible = true;
            }
            else
            {
                ControlBox = true;
                this.panelControlBox.Visible = false;
            }
        }
        private void ReportPadForm_Load(object sender, EventArgs e)
        {
        }
        private void buttonMin_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void buttonMax_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized || this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            else
            {
                this.WindowState = FormWindowState.Maximized;
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }
        private void ReportPadForm_Shown(object sender, EventArgs e)
        {
            CommonFunctions.LoadListOfRightsAndSetRestrictions();
        }
        public void PrintCurrentReport()
        {
            if (this.reportUnitControl.panelDisplayResultPad.Visible)
            {
                this.reportUnitControl.PrintReport();
            }
            else
            {
                // With the results pad hidden, the report is rerun before printing. In "none" mode
                // each portfolio is set, run and printed on its own. In "simple" mode the current
                // selection is printed once. Other modes print nothing.
                PortfoliosLibrary.ConcolidationMode concolidationMode = CommonFunctions.mainWind.portfoliosLibrary.activePortfolioHierarchyPad.concolidationMode;
                switch (concolidationMode)
                {
                    case PortfoliosLibrary.ConcolidationMode.none:
                        {
                            StringCollection portCodes = CommonFunctions.mainWind.portfoliosLibrary.activePortfolioHierarchyPad.CollectConsolidatedPortfoliosList(-1, true);
                            StringCollection oneCode = new StringCollection();
                            for (int i = 0; i < portCodes.Count; i++)
                            {
                                oneCode.Clear();
                                oneCode.Add(portCodes[i]);
                                this.portfoliosNavigationControl.DoSetPortfolio(oneCode, true);
                                this.RunCurrentReport();
                                this.reportUnitControl.PrintReport();
                            }
                            break;
                        }
                    case PortfoliosLibrary.ConcolidationMode.simple:
                        {
                            this.RunCurrentReport();
                            this.reportUnitControl.PrintReport();
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Toggles edit mode. Leaving edit mode reloads the saved copy of the last displayed
        /// report, which drops unsaved edits without asking. In new-report mode it switches to edit
        /// mode.
        /// </summary>
        public void EditCurrentReport()
        {
            if (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexExe)
            {
                CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexEditReport);

                this.reportUnitControl.EditReportSettings(GetReportAppearence());

                CommonFunctions.mainWind.EnableActionsForCurrentReport(false, false);
                this.EnableSettingsNavigation(false);
                // If the colour is already Aqua, BackColorChanged will not fire. UpdateButtonLabel
                // is called directly so the icon follows the new mode.
                if (this.labelTitle.BackColor == Color.Aqua)
                {
                    UpdateButtonLabel();
                }
                else
                {
                    this.labelTitle.BackColor = Color.Aqua;
                }
            }
            else if (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexEditReport)
            {
                CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexExe);

                if (this.lastDisplaiedReportDescription != null)
                {
                    BELRIVEXReportDescription tempReportDescr = GetRealDescription(lastDisplaiedReportDescription);
                    this.labelTitle.BackColor = Color.LightSteelBlue;
                    DisplayReport(tempReportDescr, false, false, false);
                }
            }
            else if (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexNewReport)
            {
                CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexEditReport);
                if (this.labelTitle.BackColor == Color.Aqua)
                {
                    UpdateButtonLabel();
                }
                else
                {
                    this.labelTitle.BackColor = Color.Aqua;
                }
            }
        }
        /// <summary>
        /// Without a shared area the admin appearance falls back to the user set. The
        /// UsingAdminReportAppearance setting picks which field is returned.
        /// </summary>
        public string GetReportAppearence()
        {
            string reportAppearance = string.Empty;

            BELRIVEXReportAppearance userReportAppearance  = null; ;
            BELRIVEXReportAppearance adminReportAppearance = null; ;
            userReportAppearance  = CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.GetSetReportAppearance(CommonFunctions.mainRepLib.dataSetUserReportAppearance);
            if (ConstantsHolder.sharedAreaDir.Length > 0)
            {
                adminReportAppearance = CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.GetSetReportAppearance(CommonFunctions.mainRepLib.dataSetAdminReportAppearance);
            }
            else
            {
                adminReportAppearance = userReportAppearance;
            }

            if (Properties.Settings.Default.UsingAdminReportAppearance == true)
            {
                reportAppearance = adminReportAppearance.adminReportAppearance;
            }
            else
            {
                reportAppearance = userReportAppearance.userReportAppearance;
            }
            return reportAppearance;
        }
        /// <summary>
        /// Follows the same rule as GetReportAppearence: without a shared area the admin set is the
        /// user set, and the setting picks the field.
        /// </summary>
        public string GetPortfolioPriceReturns()
        {
            string portfolioPriceReturns = string.Empty;

            PortfolioPriceReturns userPortfolioPriceReturns  = null; ;
            PortfolioPriceReturns adminPortfolioPriceReturns = null; ;
            userPortfolioPriceReturns  = CommonFunctions.mainPortLib.portfolioPriceReturnsDBManager.GetSetPortfolioPriceReturns(CommonFunctions.mainPortLib.dataSetUserPortfolioPriceReturns);
            if (ConstantsHolder.sharedAreaDir.Length > 0)
            {
                adminPortfolioPriceReturns = CommonFunctions.mainPortLib.portfolioPriceReturnsDBManager.GetSetPortfolioPriceReturns(CommonFunctions.mainPortLib.dataSetAdminPortfolioPriceReturns);
            }
            else
            {
                adminPortfolioPriceReturns = userPortfolioPriceReturns;
            }

            if (Properties.Settings.Default.UsingAdminPriceReturns == true)
            {
                portfolioPriceReturns = adminPortfolioPriceReturns.adminPortfolioPriceReturns;
            }
            else
            {
                portfolioPriceReturns = userPortfolioPriceReturns.userPortfolioPriceReturns;
            }
            return portfolioPriceReturns;
        }

        public void CorrectCurrentReportDisplayTitle(string newTitle)
        {
            this.labelTitle.Text = "Report: " + newTitle + ";   Portfolio Library: " + this.portfoliosNavigationControl.GetLastPartOfTitle();
        }
        /// <summary>
        /// Pressing New again while already in new mode cancels back to the last displayed report.
        /// Unsaved changes are checked first, and Cancel aborts.
        /// </summary>
        public void CreateNewReport()
        {
            if (CheckModification(false) == DialogResult.Cancel)
            {
                return;
            }

            if (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexExe ||
                CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexEditReport)
            {
                CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexNewReport);

                this.reportDescription = null;
                this.reportUnitControl.baseReportBuilderControl.Init();
                this.reportUnitControl.baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = false;
                this.labelTitle.Text = "Report: New Report;   Portfolio Library: " + this.portfoliosNavigationControl.GetLastPartOfTitle();
                this.labelTitle.BackColor = Color.Aqua;

                this.reportUnitControl.EditReportSettings(GetReportAppearence());

                CommonFunctions.mainWind.EnableActionsForCurrentReport(false, false);
                this.EnableSettingsNavigation(false);
                // The baseline is the blank builder's definition, so a new report left untouched
                // counts as unmodified.
                this.reportDescription = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();
            }
            else if (CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexNewReport)
            {
                this.labelTitle.BackColor = Color.LightSteelBlue;
                CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexExe);
                if (lastDisplaiedReportDescription != null)
                {
                    DisplayReport(lastDisplaiedReportDescription, false, false, false);
                }
            }
        }

        #region common holder
        public void buttonRunCurrentReport_Click(object sender, EventArgs e)
        {
            this.EnableSettingsNavigation(true);
            // A run asked for by the user reruns diversification and attribution too, which
            // otherwise only show their last result (the automatic reruns leave attribution out).
            try
            {
                this.benchmarkConstrainControl.CheckAndInitByReportType(this.reportUnitControl.baseReportBuilderControl.GetReportDescription());
                ConstantsHolder.ultimateRunReport = true;
                RunCurrentReport();
            }
            finally
            {
                ConstantsHolder.ultimateRunReport = false;
            }
        }
        public void ClearView()
        {
            if (!CommonFunctions.mainPortLib.Visible)
            {
                this.reportUnitControl.ClearView();
            }
        }
        public void RunCurrentReport()
        {
			this.reportUnitControl.SetFocus();
			// Nothing is run or cleared while the portfolio library window is visible.
			if (!CommonFunctions.mainPortLib.Visible)
			{
				this.EnableSettingsNavigation(true);
				// A run needs the run button enabled, no settings restore in progress, and the
				// main window not opening a new report context. Otherwise the view is cleared.
				if (this.buttonRunCurrentReport.Enabled &&
					!timeOfRestoreSettings && !CommonFunctions.mainWind.startOpenNewReportContext)
				{
					// Running always switches the main window back to execute mode, even when this
					// was reached from edit or new mode.
					CommonFunctions.mainWind.SetBelrivexMode(FormPlatform.BELRIVEXMode.belrivexExe);
					string contextNonEncod = string.Empty;
					string dateOfSnapShot = "";
					// Treated as an unresolved pick only when the group, subgroup and code are all
					// empty but the label still reads "Account:". The lookup key is the three
					// combo texts joined by ';' and lower-cased, so "G;S;P" is looked up as
					// "g;s;p".
					if (string.Compare(this.portfoliosNavigationControl.selectedGrName, "BENCHMARKS", true) != 0 &&
						this.portfoliosNavigationControl.selectedGrName == string.Empty &&
						this.portfoliosNavigationControl.selectedSubGrName == string.Empty &&
						this.portfoliosNavigationControl.selectedPortfolioCode == string.Empty &&
						this.portfoliosNavigationControl.labelPortfolio.Text == "Account:")
					{
						//консолидация?
						string indexConsolidation = this.portfoliosNavigationControl.comboBoxGroupList.Text + ";"
												   + this.portfoliosNavigationControl.comboBoxSubGroupList.Text + ";"
												   + this.portfoliosNavigationControl.comboBoxPortfolio.Text;
						if (CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList.ContainsKey(indexConsolidation.ToLower()))
						{
							// Every consolidation entry is unchecked and its code reset to "None"
							// before the matched one is checked. The date lookup further down
							// takes the first checked entry, so the matched entry must be the only
							// one left checked.
							foreach (var one in CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList)
							{
								one.Value.portfolioCheckedState = false;
								one.Value.portfolioConsolidationCode = "None";
							}
							CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList[indexConsolidation.ToLower()].portfolioCheckedState = true;

							this.portfoliosNavigationControl.selectedGrName = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList[indexConsolidation.ToLower()].groupName;
							this.portfoliosNavigationControl.selectedSubGrName = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList[indexConsolidation.ToLower()].subGroupName;
							this.portfoliosNavigationControl.selectedPortfolioCode = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList[indexConsolidation.ToLower()].portfolioCode;
							this.portfoliosNavigationControl.selectedDateOfSnapShot = CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList[indexConsolidation.ToLower()].DateOfSnapShot;
						}
					}

					string acoode = null;
					bool isCompaund = false;
					// This is the default account-side benchmark block, code CUSTOM with -1
					// history years. Account and compound runs keep it, and only the BENCHMARKS
					// branch replaces it.
					string benchmarkBalance = "<Name></Name><Code>CUSTOM</Code><HistoryInYears>-1</HistoryInYears>";

					if (string.Compare(this.portfoliosNavigationControl.selectedGrName, "BENCHMARKS", true) != 0)
					{
						if (this.portfoliosNavigationControl.selectedGrName != string.Empty &&
							this.portfoliosNavigationControl.selectedSubGrName != string.Empty &&
							this.portfoliosNavigationControl.selectedPortfolioCode != string.Empty &&
							this.portfoliosNavigationControl.selectedDateOfSnapShot != string.Empty)
						{
							dateOfSnapShot = this.portfoliosNavigationControl.selectedDateOfSnapShot;
							//определим дату и выбор ее из того, что есть
							var activeDateofSnapShot = from pair in CommonFunctions.mainPortLib.activePortfolioHierarchyPad.portConsolidationList where pair.Value.portfolioCheckedState select pair.Value.DateOfSnapShot;
							string[] tempActiveDateofSnapShot = activeDateofSnapShot.ToArray<String>();
							if (tempActiveDateofSnapShot.Length > 0)
							{
								dateOfSnapShot = tempActiveDateofSnapShot[0];
							}

							// A chosen history date replaces the snapshot date unless that date is
							// a manual model date.
							if (this.benchmarkConstrainControl.selectedHistoryTime != "Current" && (!CommonFunctions.ThisIsManualModelSnapShotDate(dateOfSnapShot)))
							{
								dateOfSnapShot = this.benchmarkConstrainControl.selectedHistoryTime;
							}
							// This test runs on the value left by the previous step, so the two
							// steps depend on their order. If the date is a manual model date and
							// a model history is chosen, the date becomes "Model".
							if (this.benchmarkConstrainControl.selectedModelHistoryTime != "Current" && (CommonFunctions.ThisIsManualModelSnapShotDate(dateOfSnapShot)))
							{
								dateOfSnapShot = "Model";
							}

							//решаем что вызывать
							isCompaund = false;
							acoode = this.portfoliosNavigationControl.selectedPortfolioCode;
							contextNonEncod = CommonFunctions.mainPortLib.GetAccountContextAndInformation(CommonFunctions.mainPortLib.activeDatabaseType, dateOfSnapShot,
																											   this.portfoliosNavigationControl.selectedGrName,
																											   this.portfoliosNavigationControl.selectedSubGrName,
																											   this.portfoliosNavigationControl.selectedPortfolioCode);
						}
						else
						{
							// Any empty field among group, subgroup, code or date means a compound
							// run over the aggregate name. Here a null date stands for "Current".
							isCompaund = true;
							acoode = this.portfoliosNavigationControl.textBoxPortAggName.Text;
							dateOfSnapShot = this.benchmarkConstrainControl.selectedHistoryTime != "Current" ? this.benchmarkConstrainControl.selectedHistoryTime : null;
							contextNonEncod = CommonFunctions.mainPortLib.GetCompaundPortfoliosData(this.portfoliosNavigationControl.textBoxPortAggName.Text, dateOfSnapShot);
						}
					}
					else
					{
						// For the BENCHMARKS group the account part is an empty compound element.
						// The benchmark code and history years are looked up by the selected name,
						// and '&' in the name is escaped for the XML.
						dateOfSnapShot = this.portfoliosNavigationControl.selectedDateOfSnapShot;
						contextNonEncod = "<CompaundAccountInformation></CompaundAccountInformation>";
						string benchmarC = (string)this.benchmarkConstrainControl.benchMarksNameToCode[this.portfoliosNavigationControl.selectedPortfolioCode];
						string benchmarN = this.portfoliosNavigationControl.selectedPortfolioCode.Replace("&", "&amp;");
						string benchmarH = (string)this.benchmarkConstrainControl.benchMarksNameToHistory[this.portfoliosNavigationControl.selectedPortfolioCode];

						benchmarkBalance = string.Format("<Name>{0}</Name><Code>{1}</Code><HistoryInYears>{2}</HistoryInYears>", benchmarN, benchmarC, benchmarH);
					}
					// An account with no holdings is found by a case-insensitive text match on an
					// empty account context. A message box appears only when no start parameters
					// were passed; otherwise the message goes to the trace. In both cases the view
					// is cleared and nothing runs.
					if (contextNonEncod != null &&
						contextNonEncod.ToLower().Contains("<accountcontext><documentelement /></accountcontext>"))
					{
						if (ConstantsHolder.paramsToPortfolioMonitor == string.Empty)
						{
							MessageBox.Show(string.Format("Portfolio {0} does not contain holdings.\r\nPlease close down application and re-launch\r\nto refresh data, or contact your system administrator.", acoode), "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						else
						{
							CommonFunctions.TraceReport(false, false, true, "", string.Format("Portfolio {0} does not contain holdings." +
																								"Please close down application and re-launch to refresh data, or contact your system administrator.", new object[] { acoode }));
						}
						ClearView();
						return;
					}
					else
					{
						BELRIVEXReportDescription currentReportDecriptionInGUI = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();

						// A null context means no data for the requested date, unless that date is
						// a manual model date. The user may rerun with the library's main snapshot
						// date; a compound run refetches with a null date. Answering No stops the
						// run.
						if (contextNonEncod == null && (!CommonFunctions.ThisIsManualModelSnapShotDate(dateOfSnapShot)))
						{
							if (MessageBox.Show(string.Format("     Account information on day {0} not available.\n\r\tWould you like to run report with\r\nmost current account information and financial data as of {1}?",
								dateOfSnapShot, CommonFunctions.mainPortLib.activePortfolioHierarchyPad.mainDateOfSnapShot), "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								if (!isCompaund)
								{
									contextNonEncod = CommonFunctions.mainPortLib.GetAccountContextAndInformation(CommonFunctions.mainPortLib.activeDatabaseType, CommonFunctions.mainPortLib.activePortfolioHierarchyPad.mainDateOfSnapShot,
																												  this.portfoliosNavigationControl.selectedGrName,
																												  this.portfoliosNavigationControl.selectedSubGrName,
																												  this.portfoliosNavigationControl.selectedPortfolioCode);
								}
								else
								{
									contextNonEncod = CommonFunctions.mainPortLib.GetCompaundPortfoliosData(this.portfoliosNavigationControl.textBoxPortAggName.Text, null);
								}
							}
							else
							{
								return;
							}
						}

						// The run stops without a message if the context is still null, if the
						// definition is the visualization placeholder, or if it has no settings.
						if (contextNonEncod == null ||
							currentReportDecriptionInGUI.reportDescription.IndexOf("Visualization ( Place Holder )") != -1 ||
							currentReportDecriptionInGUI.reportSettings.Length == 0)
						{
							return;
						}
						else
						{
							StringBuilder mixDataBuild = new StringBuilder();
							// The account and benchmark blocks go inside AccountsInformation and
							// BenchmarksInformation, where the PMReports reports read them.
							mixDataBuild.Append("<ReportData>");
							// The literal token "ampersand" in the serialized definition is turned
							// into an escaped '&' before it goes into the XML.
							mixDataBuild.Append(currentReportDecriptionInGUI.ToString().Replace("ampersand", "&amp;"));
							mixDataBuild.Append(GetReportAppearence());
							mixDataBuild.Append(GetPortfolioPriceReturns());
							// Diversification and attribution take their dates from TimeInformation.
							mixDataBuild.Append(this.benchmarkConstrainControl.GetTimeInformation());
							mixDataBuild.Append("<AccountsInformation><Account>");
							mixDataBuild.Append(benchmarkBalance);
							mixDataBuild.Append(contextNonEncod);
							mixDataBuild.Append("</Account>");
							// Attribution and diversification read one Account per snapshot date: the
							// account's other snapshots in the period follow the selected one.
							if (!isCompaund && acoode != null && (this.benchmarkConstrainControl.currentReportIsAttribution || this.benchmarkConstrainControl.currentReportIsDiversification))
							{
								foreach (string date in CommonFunctions.GetFullTimeHistoryOfSelectedAccounts())
								{
									if (date != dateOfSnapShot && string.Compare(date, Properties.Settings.Default.AttributionStartDate) >= 0 && string.Compare(date, Properties.Settings.Default.AttributionReportDate) <= 0)
									{
										mixDataBuild.Append("<Account>" + benchmarkBalance);
										mixDataBuild.Append(CommonFunctions.mainPortLib.GetAccountContextAndInformation(CommonFunctions.mainPortLib.activeDatabaseType, date,
											this.portfoliosNavigationControl.selectedGrName, this.portfoliosNavigationControl.selectedSubGrName, this.portfoliosNavigationControl.selectedPortfolioCode));
										mixDataBuild.Append("</Account>");
									}
								}
							}
							mixDataBuild.Append("</AccountsInformation>");
							mixDataBuild.Append("<BenchmarksInformation><Benchmark>");

							// For a CUSTOM benchmark the account-as-benchmark data is fetched
							// again, unless the control says not to or the benchmark is an
							// aggregate. Any other code resets the compound benchmark data to an
							// empty element.
							if (this.benchmarkConstrainControl.bcode == "CUSTOM")
							{
								if (!this.benchmarkConstrainControl.doNotTryRefresh && !this.benchmarkConstrainControl.itIsAggregate)
								{
									TryRestoreBencmarkAsAccount();
								}
							}
							else
							{
								this.benchmarkConstrainControl.compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
								this.benchmarkConstrainControl.additionalBenchmarkData = "";
							}

							// NONE sends the default benchmark name and code, but still the
							// currently selected history years.
							if (this.benchmarkConstrainControl.bcode != "NONE")
							{
								mixDataBuild.Append("<Name>" + this.benchmarkConstrainControl.bname.Replace("&", "&amp;") + "</Name>");
								mixDataBuild.Append("<Code>" + this.benchmarkConstrainControl.bcode + "</Code>");
								mixDataBuild.Append("<HistoryInYears>" + this.benchmarkConstrainControl.bhistoryInYears + "</HistoryInYears>");
							}
							else
							{
								mixDataBuild.Append("<Name>" + this.benchmarkConstrainControl.bnameDefault.Replace("&", "&amp;") + "</Name>");
								mixDataBuild.Append("<Code>" + this.benchmarkConstrainControl.bcodeDefault + "</Code>");
								mixDataBuild.Append("<HistoryInYears>" + this.benchmarkConstrainControl.bhistoryInYears + "</HistoryInYears>");
							}
							// Compound benchmark data can be null after a failed
							// account-as-benchmark fetch. A null value ends the run before
							// anything is sent.
							if (this.benchmarkConstrainControl.compaundBenchmarkData == null)
							{
								return;
							}
							else
							{
								mixDataBuild.Append(this.benchmarkConstrainControl.compaundBenchmarkData);
							}
							mixDataBuild.Append("</Benchmark></BenchmarksInformation>");
							mixDataBuild.Append("</ReportData>");

							string mixData = mixDataBuild.ToString();

							string openedShareLevelGuid = string.Empty;
							if (currentReportDecriptionInGUI.reportShareLevel != null &&
								currentReportDecriptionInGUI.reportShareLevel.Length > 0)
							{
								openedShareLevelGuid = " (" + currentReportDecriptionInGUI.reportShareLevel[0].ToString() + ")";
							}
							this.labelTitle.Text = "Report: " + currentReportDecriptionInGUI.reportName + openedShareLevelGuid + ";   Portfolio Library: " + this.portfoliosNavigationControl.GetLastPartOfTitle();
							EventRunReportArg eventRunRepArg = null;
							// The outer test is the union of the two inner ones, so one of them
							// always sets the date. The history combo wins over the model combo.
							// The mapped value must parse with Convert.ToDateTime under the
							// current culture. With no history chosen, the report runs as of
							// today.
							if ((this.benchmarkConstrainControl.selectedModelHistoryTime != "Current" && this.benchmarkConstrainControl.comboBoxModelHistory.Enabled) ||
								(this.benchmarkConstrainControl.selectedHistoryTime != "Current" && this.benchmarkConstrainControl.comboBoxHistory.Enabled))
							{
								string reportDate = this.benchmarkConstrainControl.dateTimePickerStart.Value.ToString("yyyy-MM-dd");
								if (this.benchmarkConstrainControl.selectedHistoryTime != "Current" && this.benchmarkConstrainControl.comboBoxHistory.Enabled)
								{
									reportDate = this.benchmarkConstrainControl.modelListOfDateOfSnapShot[(string)this.benchmarkConstrainControl.comboBoxHistory.SelectedItem];
								}
								else if (this.benchmarkConstrainControl.selectedModelHistoryTime != "Current" && this.benchmarkConstrainControl.comboBoxModelHistory.Enabled)
								{
									reportDate = this.benchmarkConstrainControl.modelListOfDateOfSnapShot[(string)this.benchmarkConstrainControl.comboBoxModelHistory.SelectedItem];
								}
								eventRunRepArg = new EventRunReportArg(mixData, Convert.ToDateTime(reportDate));
							}
							else
							{
								eventRunRepArg = new EventRunReportArg(mixData, DateTime.Today);
							}
							// Diversification and attribution read the report data from this file.
							System.IO.File.WriteAllText(string.Format(ConstantsHolder.attributionReportDataPattern, ConstantsHolder.userRootDir), mixData);
							this.reportUnitControl.RunReport(eventRunRepArg);

							if (Properties.Settings.Default.ExcludeTickerAndRun == false)
							{
								this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewRunRep;
							}
							else
							{
								this.buttonRunCurrentReport.BackgroundImage = Properties.Resources.NewExcludeRunRep;
							}

							CommonFunctions.mainWind.EnableActionsForCurrentReport(true, false);
						}
					}
				}
				else
				{
					this.ClearView();
				}
			}
        }
        private void buttonEditReportSettings_Click(object sender, EventArgs e)
        {
            EditCurrentReport();
        }
		#endregion
  
        private void EnableSettingsNavigation(Boolean value)
        {
            this.benchmarkConstrainControl.Enabled = value;
            this.portfoliosNavigationControl.Enabled = value;
        }
        /// <summary>
        /// The report is written to the in-memory data set first, and the file is saved only if
        /// that succeeds. If the data-set update fails, no message is shown and result keeps its
        /// value.
        /// </summary>
        private void DoSave(ref bool result, BELRIVEXReportDescription descr, ref bool save, string path, DataSet dataSet, string type)
        {
            save = CommonFunctions.mainRepLib.portfolioReportDBManager.AddUpdateReportByGuid(descr, dataSet);
            if (save == true)
            {
                result = CommonFunctions.mainRepLib.portfolioReportDBManager.DoSave(path, dataSet, type);
                if (result == true)
                {
                    ReportLibrary.ConfirmSave();
                }
                else
                {
                    ReportLibrary.WarningSaveFailed();
                }
            }
        }
        /// <summary>
        /// Returns true only when the file save succeeds. An empty cleaned name is refused with a
        /// warning.
        /// </summary>
        private bool SaveReport()
        {
            bool result = false;
            string pathToSave = null;
            string titleTo = null;
            BELRIVEXReportDescription descr = this.reportUnitControl.baseReportBuilderControl.GetReportDescription();
            string newTitle = CommonFunctions.ClearInputNameForReportsAndPitchBooks(descr.reportName.Trim());
            if (newTitle.Length == 0)
            {
                MessageBox.Show("Please write a name for the report.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return result;
            }

            bool save = false;
            string needGroup = descr.reportShareLevel;
            // An unsaved definition (no share level), or one from the "Dorvera" library, must go
            // through Save As. It is then given a new GUID so the original stays untouched.
            if (needGroup == string.Empty || needGroup=="Dorvera")
            {
                SaveAsReport dialogSaveAs = new SaveAsReport();
                dialogSaveAs.Init();
                                
                try
                {
                    // initName is held true only while the dialog fields are prefilled. The
                    // finally block resets it even if one of the assignments throws.
                    dialogSaveAs.initName = true;
                    dialogSaveAs.oridginalName = this.reportUnitControl.baseReportBuilderControl.baseReportBuilderNavigationControl.textBoxReportName;
                    dialogSaveAs.textBoxReportName.Text = this.reportUnitControl.baseReportBuilderControl.baseReportBuilderNavigationControl.textBoxReportName.Text;
                    dialogSaveAs.descr = descr;
                }
                finally
                {
                    dialogSaveAs.initName = false;
                }

                DialogResult dr = dialogSaveAs.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    descr.reportGuid = CommonFunctions.GetGuidName();
                    descr.reportName = CommonFunctions.ClearInputNameForReportsAndPitchBooks(dialogSaveAs.textBoxReportName.Text);
                    needGroup        = dialogSaveAs.comboBoxSaveToGroup.Text;
                }
            }
            // If Save As was cancelled, needGroup is still empty or "Dorvera", neither branch
            // matches, and false is returned.
            if (needGroup == "User")
            {
                pathToSave = Properties.Settings.Default.LocalPortfolioReportDir;
                descr.reportShareLevel = "User";
                titleTo = "U";
                DoSave(ref result, descr, ref save, pathToSave, CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary, titleTo);
                this.reportUnitControl.baseReportBuilderControl.reportDescriptionInternal = descr.Clone();
            }
            if (needGroup == "Shared")
            {
                pathToSave = ConstantsHolder.SharedPortfolioReportDir;
                // A blank shared directory gives a warning and no save.
                if (pathToSave.Trim().Length == 0)
                {
                    CommonFunctions.WarningAboutSharedDirectory();
                }
                if (pathToSave.Trim().Length > 0)
                {
                    descr.reportShareLevel = "Shared";
                    titleTo = "S";
                    DoSave(ref result, descr, ref save, pathToSave, CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary, titleTo);
                    this.reportUnitControl.baseReportBuilderControl.reportDescriptionInternal = descr.Clone();
                }
            }
            return result;
        }

        /// <summary>
        /// Stores the last-session state. PortfolioLastSession is "group;subgroup;code;date", so an
        /// empty selection is stored as ";;;". CommonReportLastSession is "shareLevel;guid", or
        /// empty when either part is missing.
        /// </summary>
        public void SaveSettings()
        {
            int tabIndex = CommonFunctions.mainWind.tabControlLeftNavigation.SelectedIndex;
            string nameTab = CommonFunctions.mainWind.tabControlLeftNavigation.TabPages[tabIndex].Text;
            Properties.Settings.Default.ReportSetLastSession = nameTab;

            Properties.Settings.Default.BenchmarkNameLastSession = this.benchmarkConstrainControl.comboBoxBenchmark.Text;

            // Any library type whose text contains "Shared" is stored as "Shared"; everything else
            // is stored as "User".
            Properties.Settings.Default.TypePortfolioLibraryLastSession = this.portfoliosNavigationControl.comboBoxType.Text.IndexOf("Shared") != -1 ? "Shared" : "User";
            Properties.Settings.Default.PortfolioLastSession = this.portfoliosNavigationControl.selectedGrName   + ";" +
                                                               this.portfoliosNavigationControl.selectedSubGrName + ";" +
                                                               this.portfoliosNavigationControl.selectedPortfolioCode + ";" +
                                                               this.portfoliosNavigationControl.selectedDateOfSnapShot;

            if (this.reportDescription != null && this.reportDescription.reportShareLevel != string.Empty &&
                this.reportDescription.reportGuid != string.Empty)
            {
                Properties.Settings.Default.CommonReportLastSession = reportDescription.reportShareLevel + ";" + reportDescription.reportGuid;
            }
            else
            {
                    Properties.Settings.Default.CommonReportLastSession = string.Empty;
            }
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Reapplies the saved selections in order: navigation tab, benchmark, library type,
        /// portfolio, then report. The report is displayed only after the finally block has cleared
        /// both flags, so DisplayReport can run it.
        /// </summary>
        public BELRIVEXReportDescription RestoreSettings(bool onlyReturnDescription)
        {
            if (continuetimeOfRestoreSettings == true)
            {
                return null;
            }
            BELRIVEXReportDescription currentReportDescription = null;
              try
              {
                this.timeOfRestoreSettings = true;
                this.continuetimeOfRestoreSettings = true;
                string reportSetGuid = Properties.Settings.Default.ReportSetLastSession;
                // If no tab matches the saved name, the last tab is selected.
                int nTabs = CommonFunctions.mainWind.tabControlLeftNavigation.TabPages.Count - 1;
                for (int i = 0; i < CommonFunctions.mainWind.tabControlLeftNavigation.TabPages.Count; ++i)
                {
                    if (reportSetGuid == CommonFunctions.mainWind.tabControlLeftNavigation.TabPages[i].Text)
                    {
                        nTabs = i; break;
                    }
                }
                CommonFunctions.mainWind.tabControlLeftNavigation.SelectedIndex = nTabs;

                this.benchmarkConstrainControl.compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
                this.benchmarkConstrainControl.additionalBenchmarkData = "";


                // A standard benchmark is restored by its saved index, which is stored as text and
                // applied only if it parses. An empty name or "Accounts as BENCHMARKS" goes
                // through the account-as-benchmark path instead.
                if (Properties.Settings.Default.BenchmarkNameLastSession.Length > 0 &&
                    string.Compare(Properties.Settings.Default.BenchmarkNameLastSession, "Accounts as BENCHMARKS", true) != 0)
                {
                    if (this.benchmarkConstrainControl.benchMarksNameToIndex.ContainsKey(Properties.Settings.Default.BenchmarkNameLastSession))
                    {
                        string indexeCompaundMark = (string)this.benchmarkConstrainControl.benchMarksNameToIndex[Properties.Settings.Default.BenchmarkNameLastSession];
                        nTabs = 1;
                        if (int.TryParse(indexeCompaundMark, out nTabs))
                        {
                            this.benchmarkConstrainControl.comboBoxBenchmark.SelectedIndex = nTabs;
                        }
                    }
                }
                else
                {
                    TryRestoreBencmarkAsAccount();
                }

                // With separate databases, "User" maps to type index 1 and "Shared" to index 0. A
                // shared directory of three characters or fewer sends the type back to User and
                // forgets the saved portfolio.
                if (!ConstantsHolder.portfolioDatabaseModeIsSingle)
                {
                    switch (Properties.Settings.Default.TypePortfolioLibraryLastSession)
                    {
                        case "User":
                            {
                                this.portfoliosNavigationControl.comboBoxType.SelectedIndex = 1;
                                CommonFunctions.mainPortLib.tabControlLib.SelectedTab = CommonFunctions.mainPortLib.tabPageUser;
                            }
                            break;
                        case "Shared":
                            {
                                if (ConstantsHolder.SharedPortfolioReportDir.Length > 3)
                                {
                                    this.portfoliosNavigationControl.comboBoxType.SelectedIndex = 0;
                                    CommonFunctions.mainPortLib.tabControlLib.SelectedTab = CommonFunctions.mainPortLib.tabPageShared;
                                }
                                else
                                {
                                    Properties.Settings.Default.PortfolioLastSession = string.Empty;
                                    Properties.Settings.Default.TypePortfolioLibraryLastSession = "User";
                                    Properties.Settings.Default.Save();
                                    this.portfoliosNavigationControl.comboBoxType.SelectedIndex = 1;
                                    CommonFunctions.mainPortLib.tabControlLib.SelectedTab = CommonFunctions.mainPortLib.tabPageUser;
                                }
                            }
                            break;
                    }
                }
                else
                {
                    if (ConstantsHolder.SharedPortfolioLibrary.Length > 0)
                    {
                        if (Properties.Settings.Default.TypePortfolioLibraryLastSession == "User")
                        {
                            Properties.Settings.Default.PortfolioLastSession = ";;";
                        }
                        this.portfoliosNavigationControl.comboBoxType.SelectedIndex = 0;
                        CommonFunctions.mainPortLib.tabControlLib.SelectedTab = CommonFunctions.mainPortLib.tabPageShared;
                    }
                    else
                    {
                        if (Properties.Settings.Default.TypePortfolioLibraryLastSession == "Shared")
                        {
                            Properties.Settings.Default.PortfolioLastSession = ";;";
                        }
                        this.portfoliosNavigationControl.comboBoxType.SelectedIndex = 1;
                        CommonFunctions.mainPortLib.tabControlLib.SelectedTab = CommonFunctions.mainPortLib.tabPageUser;
                    }
                }

                // Internal library state is rebuilt only after the library tab has been chosen.
                CommonFunctions.mainPortLib.InitInternalStatesAndView();

                string consolitatedPortfcode = Properties.Settings.Default.PortfolioLastSession;
                // Restoring is skipped when the value has at most one character or is one of the
                // separator-only placeholders.
                if (consolitatedPortfcode.Length > 1 && consolitatedPortfcode != ";;;; " && consolitatedPortfcode != ";;;" && consolitatedPortfcode!=";;")
                {
                    StringCollection restore = new StringCollection();
                    restore.Add(Properties.Settings.Default.PortfolioLastSession + ";; ");
                    this.portfoliosNavigationControl.fromChoice = true;
                    this.portfoliosNavigationControl.Init(restore, false);
                    this.portfoliosNavigationControl.fromChoice = false;
                    this.portfoliosNavigationControl.DoSetPortfolio(restore, false);
                    this.portfoliosNavigationControl.SetSelectedFromComboboxPortfolio(); //Последний раз был выбор портфелей вручную

                    if (this.portfoliosNavigationControl.selectedGrName != string.Empty &&
                        this.portfoliosNavigationControl.selectedSubGrName != string.Empty &&
                        this.portfoliosNavigationControl.selectedPortfolioCode != string.Empty &&
                        this.portfoliosNavigationControl.selectedDateOfSnapShot != string.Empty)
                    {
                        try
                        {
                            // Each current name is blanked before its Init call and set to the
                            // restored selection afterwards.
                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = string.Empty;
                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.InitSubGroups(this.portfoliosNavigationControl.selectedGrName);
                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.listOfPortfolioSubGroups.currentGroupName = this.portfoliosNavigationControl.selectedGrName;

                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = string.Empty;

                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.InitAccounts(this.portfoliosNavigationControl.selectedGrName, this.portfoliosNavigationControl.selectedSubGrName); //если предыдущий раз выбор делался вручную, то найдутся выбранные портфелия и они поменяют checkState
                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.listOfPortfolios.currentGroupAndSubGroupNames = this.portfoliosNavigationControl.selectedGrName + ";" + this.portfoliosNavigationControl.selectedSubGrName;

                            CommonFunctions.mainPortLib.activePortfolioHierarchyPad.panelAccountsPad.BringToFront();
                        }
                        catch (Exception)
                        {
                            // If rebuilding the subgroups or accounts throws, the saved portfolio
                            // is forgotten and the navigation starts empty.
                            Properties.Settings.Default.PortfolioLastSession = string.Empty;
                            Properties.Settings.Default.Save();
                            this.portfoliosNavigationControl.Init(null, false);
                        }
                    }
                }
                else
                {
                    this.portfoliosNavigationControl.Init(null, false);
                    CommonFunctions.mainPortLib.activePortfolioHierarchyPad.InitNavigation(CommonFunctions.mainPortLib.activeDatabaseType, CommonFunctions.mainPortLib.activeDataSet, null);
                }

                string[] lastCommonReport = null;
                if (Properties.Settings.Default.CommonReportLastSession != string.Empty)
                {
                    lastCommonReport = Properties.Settings.Default.CommonReportLastSession.Split(new char[] { ';' });
                }
                DataSet reportDataSet = null;
                // The saved report is used only when the value splits into exactly two parts. An
                // unknown share level leaves the data set null.
                if (lastCommonReport != null && lastCommonReport.Length == 2)
                {
                    CommonFunctions.mainWind.SelectNavigationTab(lastCommonReport[0]);
                    switch (lastCommonReport[0])
                    {
                        case "User":
                            reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetUserPortfolioReportLibrary;
                            break;

                        case "Shared":
                            reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetSharedPortfolioReportLibrary;
                            break;

                        case "Dorvera":
                            reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetDorveraPortfolioReportLibrary;
                            break;
                    }
                    currentReportDescription = ReportLibrary.GetReportDataDescription(lastCommonReport[1], reportDataSet, lastCommonReport[0]);
                }
            }
            finally
            {
                timeOfRestoreSettings = false;
                continuetimeOfRestoreSettings = false;
            }
            if (currentReportDescription != null && !onlyReturnDescription)
            {
                // checkModification is true, so unsaved edits can still cancel the restored
                // display.
                DisplayReport(currentReportDescription, false, true, true);
                this.buttonRunCurrentReport.Focus();
            }
            return currentReportDescription;
        }

        /// <summary>
        /// Rebuilds a benchmark that is an account. A temporary AccountLookUp is used for this, so
        /// the main portfolio library's selection is not changed. It acts only when the saved
        /// benchmark is "Accounts as BENCHMARKS", a library type is saved, and the name is known.
        /// </summary>
        private void TryRestoreBencmarkAsAccount()
        {
            this.benchmarkConstrainControl.compaundBenchmarkData = "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>";
            this.benchmarkConstrainControl.additionalBenchmarkData = "";
            if (Properties.Settings.Default.BenchmarkNameLastSession.Length > 0 &&
                string.Compare(Properties.Settings.Default.BenchmarkNameLastSession, "Accounts as BENCHMARKS", true) == 0 &&
                Properties.Settings.Default.BenchmarkTypeOfPortfolioLastSession.Length > 0 &&
                this.benchmarkConstrainControl.benchMarksNameToIndex.ContainsKey(Properties.Settings.Default.BenchmarkNameLastSession))
            {
                string indexeCompaundMark = (string)this.benchmarkConstrainControl.benchMarksNameToIndex[Properties.Settings.Default.BenchmarkNameLastSession];
                int compIntIndex = 1;
                if (int.TryParse(indexeCompaundMark, out compIntIndex))
                {
                    this.benchmarkConstrainControl.itIsRestore = true;
                    AccountLookUp tempLab = new AccountLookUp();
                    tempLab.InitHierarchyPads();
                    // A saved "Shared" maps to "S"; any other value maps to "U".
                    string typeTypeOfPortfolioLastSession = Properties.Settings.Default.BenchmarkTypeOfPortfolioLastSession == "Shared" ? "S" : "U";
                    if (!ConstantsHolder.portfolioDatabaseModeIsSingle)
                    {
                        switch (typeTypeOfPortfolioLastSession)
                        {
                            case "U":
                                {
                                    tempLab.tabControlLib.SelectedTab = tempLab.tabPageUser;
                                    tempLab.tabControlLib.SelectedIndex = 1;
                                }
                                break;
                            case "S":
                                {
                                    // With no usable shared directory, the User tab is used and
                                    // all saved benchmark portfolio fields are cleared. The type
                                    // is then reset to User.
                                    if (ConstantsHolder.SharedPortfolioReportDir.Length > 3)
                                    {
                                        tempLab.tabControlLib.SelectedTab = tempLab.tabPageShared;
                                        tempLab.tabControlLib.SelectedIndex = 0;
                                    }
                                    else
                                    {
                                        {
                                            tempLab.tabControlLib.SelectedIndex = 1;

                                            Properties.Settings.Default.BenchmarkPortfolioLastSession = string.Empty;
                                            Properties.Settings.Default.BenchmarkPortfolioLastSession1 = string.Empty;
                                            Properties.Settings.Default.BenchmarkPortfolioLastSession2 = string.Empty;
                                            Properties.Settings.Default.BenchmarkPortfolioLastSession3 = string.Empty;
                                            Properties.Settings.Default.BenchmarkPortfolioLastSession4 = string.Empty;

                                            Properties.Settings.Default.BenchmarkTypeOfPortfolioLastSession = "User";
                                            Properties.Settings.Default.Save();

                                        }
                                    }
                                }
                                break;

                        }
                    }
                    else
                    {
                        // With a single database, the tab depends on whether a shared library is
                        // configured. A mismatched saved type blanks the saved benchmark portfolio
                        // to ";;;".
                        if (ConstantsHolder.SharedPortfolioLibrary.Length > 3)
                        {
                            tempLab.tabControlLib.SelectedTab = tempLab.tabPageShared;
                            tempLab.tabControlLib.SelectedIndex = 0;
                            if (typeTypeOfPortfolioLastSession == "U")
                            {
                                Properties.Settings.Default.BenchmarkPortfolioLastSession = ";;;";

                                Properties.Settings.Default.BenchmarkPortfolioLastSession1 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession2 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession3 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession4 = string.Empty;

                                Properties.Settings.Default.Save();
                            }
                        }
                        else
                        {
                            if (typeTypeOfPortfolioLastSession == "S")
                            {
                                Properties.Settings.Default.BenchmarkPortfolioLastSession = ";;;";

                                Properties.Settings.Default.BenchmarkPortfolioLastSession1 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession2 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession3 = string.Empty;
                                Properties.Settings.Default.BenchmarkPortfolioLastSession4 = string.Empty;

                                Properties.Settings.Default.Save();
                            }
                            tempLab.tabControlLib.SelectedIndex = 0;
                            tempLab.tabControlLib.SelectedTab = tempLab.tabPageUser;
                        }
                    }
                    tempLab.InitInternalStatesAndView();

                    string accG = Properties.Settings.Default.BenchmarkPortfolioLastSession;
                    if (accG.Length > 1 && accG != ";;;" && accG!=";;")
                    {
                        string[] splitAccG = accG.Split(new char[] { ';' });

                        // The value must be "group;subgroup;code;date", four or more parts. The
                        // saved date is kept only when it is a manual model date; otherwise the
                        // main snapshot date is used. A chosen history date overrides both.
                        if (splitAccG.Length > 3)
                        {

                            string acgname = splitAccG[0];
                            string acssnme = splitAccG[1];
                            string acsnme  = splitAccG[2];
                            string dateOfSnapShot = CommonFunctions.ThisIsManualModelSnapShotDate(splitAccG[3])?splitAccG[3]: tempLab.activePortfolioHierarchyPad.mainDateOfSnapShot;

                            if (this.benchmarkConstrainControl.selectedHistoryTime != "Current")
                            {
                                dateOfSnapShot = this.benchmarkConstrainControl.selectedHistoryTime;
                            }
                            this.benchmarkConstrainControl.compaundBenchmarkData = tempLab.GetAccountContextAndInformation(typeTypeOfPortfolioLastSession,
                                                                                                                           tempLab.activeDataSet,
                                                                                                                           dateOfSnapShot, acgname,
                                                                                                                           acssnme, acsnme);
                            // Success needs non-null, non-empty data that is not the empty
                            // compound element. On any failure the benchmark falls back to index 0
                            // and the standard view. Data that came back null stays null.
                            if (this.benchmarkConstrainControl.compaundBenchmarkData != null &&
                                this.benchmarkConstrainControl.compaundBenchmarkData.Length > 0 &&
                                this.benchmarkConstrainControl.compaundBenchmarkData != "<CompaundBenchmarkInformation></CompaundBenchmarkInformation>")
                            {
                                this.benchmarkConstrainControl.comboBoxBenchmark.SelectedIndex = compIntIndex;
                                this.benchmarkConstrainControl.bname = acsnme;
                                this.benchmarkConstrainControl.bcode = "CUSTOM";
                                this.benchmarkConstrainControl.labelAccountAsBenchmark.Text = this.benchmarkConstrainControl.bname;
                                this.benchmarkConstrainControl.labelAccountAsBenchmark.BringToFront();
                            }
                            else
                            {
                                this.benchmarkConstrainControl.comboBoxBenchmark.SelectedIndex = 0;
                                this.benchmarkConstrainControl.SetViewToStandardBenchmark();
                            }
                        }
                    }
                    else
                    {
                        this.benchmarkConstrainControl.comboBoxBenchmark.SelectedIndex = 0;
                        this.benchmarkConstrainControl.SetViewToStandardBenchmark();
                    }
                    this.benchmarkConstrainControl.itIsRestore = false;
                }
            }
        }
        private void ReportPadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel in the save prompt keeps the form open. Otherwise the last-session state is
            // saved.
            if (CheckModification(true) == DialogResult.Cancel)
            {
                e.Cancel = true;
                return;
            }
            this.SaveSettings();
        }

        private void portfoliosNavigationControl_Resize(object sender, EventArgs e)
        {
            // Keeps the benchmark control one pixel to the right of the navigation control as it
            // resizes.
            int left = this.portfoliosNavigationControl.Left + this.portfoliosNavigationControl.Width;
            this.benchmarkConstrainControl.Left = left + 1;
        }
        private void buttonNewReport_Click(object sender, EventArgs e)
        {
            CreateNewReport();
        }
        /// <summary>
        /// Reloads the stored copy by GUID and share level. Returns null for a null input. An
        /// unknown share level passes a null data set.
        /// </summary>
        private static BELRIVEXReportDescription GetRealDescription(BELRIVEXReportDescription lastRuningExistingReport)
        {
            if (lastRuningExistingReport == null)
            {
                return null;
            }
            DataSet reportDataSet = null;
            switch (lastRuningExistingReport.reportShareLevel)
            {
                case "User":
                    reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetUserPortfolioReportLibrary;
                    break;
                case "Shared":
                    reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetSharedPortfolioReportLibrary;
                    break;
                case "Dorvera":
                    reportDataSet = CommonFunctions.mainWind.portfolioReportLibrary.dataSetDorveraPortfolioReportLibrary;
                    break;
            }
            return ReportLibrary.GetReportDataDescription(lastRuningExistingReport.reportGuid, reportDataSet, lastRuningExistingReport.reportShareLevel);
        }

        private void labelTitle_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonLabel();
        }

        private void labelTitle_BackColorChanged(object sender, EventArgs e)
        {
            UpdateButtonLabel();
        }
        /// <summary>
        /// The button mirrors the title label. Aqua marks edit or new mode: image 0
        /// (EditReportNew.png) is shown in edit mode and image 1 (NewReport3.png) otherwise. Any
        /// other colour removes the image.
        /// </summary>
        private void UpdateButtonLabel()
        {
            this.buttonLabel.Text = this.labelTitle.Text;
            this.buttonLabel.BackColor = this.labelTitle.BackColor;
            this.buttonLabel.FlatAppearance.MouseDownBackColor = this.labelTitle.BackColor;
            this.buttonLabel.FlatAppearance.MouseOverBackColor = this.labelTitle.BackColor;
            if (this.buttonLabel.BackColor == Color.Aqua)
            {
                this.buttonLabel.ImageIndex = CommonFunctions.mainWind.belrivexMode == FormPlatform.BELRIVEXMode.belrivexEditReport ? 0 : 1;
                this.buttonLabel.TextAlign = ContentAlignment.MiddleRight;
                this.buttonLabel.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            else
            {
                this.buttonLabel.ImageIndex = -1;
                this.buttonLabel.TextAlign = ContentAlignment.MiddleCenter;
            }
        }


    }
}
