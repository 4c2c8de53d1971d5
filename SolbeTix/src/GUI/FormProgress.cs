/*
 * A borderless progress window that runs one job chosen by its public fields and closes itself
 * when the job ends. Callers set mode plus the objects that mode needs, such as parent, wizard, a
 * report object, sReportString, sDate, weight or the portfolio lists, and then show the form. The
 * Shown event calls DoWork, which tests the branches in a fixed order and runs the first one whose
 * mode matches and whose required fields are non-null. All work runs on the UI thread, so the code
 * calls Refresh and Application.DoEvents between steps to keep the label and bar painted. The
 * outcome is reported through result, DialogResult and fields passed by reference.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Specialized;
using FarPoint.Win.Spread;
using SolbeTix.Wizard;
using System.Collections.Generic;
using System.Linq;
using SolbeTix.Management;
using SolbeTix.Constants;
using SolbeTix.Properties;
using PMReports;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
	public class FormProgress : Form
	{
        /// <summary>
        /// Supplies dataManager, activeDatabaseType, activeDataSet, LoadDataBase and
        /// DoPrepereForUpload; the fillFromFile and appLoad branches only run when it is non-null.
        /// </summary>
        public PortfoliosLibrary parent;        // Parent form, which call this form
        /// <summary>
        /// Checked only for non-null as a condition of the fillFromFile branch; its value is not
        /// read in this class.
        /// </summary>
        public string typeOfSourse;             // Type of Loading for BELRIVEX
        /// <summary>
        /// Required by every runReport branch, but only passed on by the snapshot, CS and style
        /// branches; the RA and DIV branches read a fixed file instead.
        /// </summary>
        public string sReportString;    
        /// <summary>
        /// Required by all runReport branches except the DIV one.
        /// </summary>
        public string sDate;
        /// <summary>
        /// DoWork tests the report fields in the order snapshot, CS, style, RA, DIV, so when
        /// several are set only the first non-null one runs.
        /// </summary>
        public SnapShotReport snapShotReport;
        public StyleAnalysisReport stlReport;
        public CSReport csReport;
        public RAReport raReport;
        public DivReport divReport;
		/// <summary>
		/// Used only in prepareData mode, where PrepareData receives this form together with result
		/// and skip by reference.
		/// </summary>
		public ImportWizardNew wizard;
		public int skip = 0;
        /// <summary>
        /// Selects the DoWork branch; if the fields that branch needs are null, DoWork just closes
        /// the form without doing any work.
        /// </summary>
        public Mode mode;
        /// <summary>
        /// Together with portfoliosNameList, required for the uploadAccounts branch.
        /// </summary>
        public string weight;
        public StringCollection portfoliosNameList;
        /// <summary>
        /// Passed by reference to DoPrepereForUpload, so the caller reads the upload file list back
        /// from here after the form closes.
        /// </summary>
        public StringCollection listOfPortfolioFiles;
        // loading result
	    public bool result = true;
		public string newAccountCode = string.Empty;
		public string newDateOfSnapShot = string.Empty;
        private bool first = true;
        private int count = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelPage;
        /// <summary>
        /// One-shot 10 ms timer whose SynchronizingObject is this form, so its single Elapsed call
        /// runs on the UI thread.
        /// </summary>
        public System.Timers.Timer timerServerType;

        /// <summary>
        ///  Progress Params
        /// </summary>
        public enum Mode
        { 
            appLoad,
            fillFromFile,
            runReport,
            uploadAccounts,
			prepareData,
        }

		public FormProgress()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Work starts only after the form is first displayed, so the window is already visible
        /// before the long call blocks the UI thread.
        /// </summary>
        private void FormProgress_Shown(object sender, EventArgs e)
        {
            DoWork();
        }
        /// <summary>
        /// Method encapsuling loading data into main datagrid
        /// </summary>
        public void DoWork()
        {
			if( mode == Mode.prepareData &&
				wizard != null )
			{
				// With Maximum 1000 and Step 1 each IncriseProgress call moves the bar 0.1%,
				// instead of the designer range of 80 with the default Step of 10.
				progressBar.Maximum = 1000;
				progressBar.Step = 1;
				wizard.PrepareData( ref result, 
									newAccountCode,
									newDateOfSnapShot,
									ref skip, 
									this );
				Close();
			}
			else if( mode == Mode.fillFromFile && 
                     parent != null && 
                     CommonFunctions.importList.Count > 0 &&
                     typeOfSourse != null )
			{
                label2.Text = "Loading Accounts....";
                // Imports whose line count exceeds the configured threshold take the batched path
                // below, which saves as it goes; smaller ones are filled in one pass and not saved
                // here.
                parent.dataManager.ItIsVeryBigImportList = CommonFunctions.importList.Count > SolbeTix.Properties.Settings.Default.IfCountOfLinesInImportFileMoreThenSoItIsVeryBig;
                if (parent.dataManager.ItIsVeryBigImportList)
                {
                    try
                    {
                        // Debug mode means paramsToPortfolioMonitor is empty; dontTouch is always
                        // its inverse, and both flags are passed to trace and exception reporting.
                        bool isDebegMode = ConstantsHolder.paramsToPortfolioMonitor == String.Empty ? true : false;
                        bool dontTouch = !isDebegMode;

                        DateTime monsterImportDateStart = DateTime.Now;

                        System.Windows.Forms.Application.DoEvents();
                        // Runs before the loop, which then walks
                        // CommonFunctions.sortedAccountsImportList one snapshot at a time.
                        parent.dataManager.PrepareSortedImportList(this);
                        string userPortfolioLibrary = Settings.Default.UserPortfolioLibrary;
                        // "S" selects the shared library; "U" and any other value keep the user
                        // library from settings.
                        switch (parent.activeDatabaseType)
                        {
                            case "U": userPortfolioLibrary = Settings.Default.UserPortfolioLibrary;
                                break;
                            case "S": userPortfolioLibrary = ConstantsHolder.SharedPortfolioLibrary;
                                break;
                        }
                        int countOfFilesagainSaved = 0;
                        // importList becomes the batch buffer, so it must start empty for the
                        // first snapshot to be taken over whole.
                        CommonFunctions.importList = new SortedList<int, PortfolioLineWraper>();
                        label2.Text = "Loading Accounts....";
                        label2.Refresh();

                        foreach (var monsterItem in CommonFunctions.sortedAccountsImportList)
                        {
                            try
                            {
                                countOfFilesagainSaved++;
                                DateTime snapshotSaveDateStart = DateTime.Now;

                                // An empty buffer takes the snapshot's own list object, so later
                                // appends also land in that list; otherwise lines are appended
                                // under keys equal to the current count.
                                if (CommonFunctions.importList.Count == 0)
                                {
                                    CommonFunctions.importList = monsterItem.Value;
                                }
                                else
                                {
                                    for (int k = 0; k < monsterItem.Value.Count; k++)
                                    {
                                        CommonFunctions.importList.Add(CommonFunctions.importList.Count, monsterItem.Value[k]);
                                    }
                                }

                                // A batch is flushed once it holds at least 10000 lines or after
                                // the last snapshot; snapshots are never split, so with 4000 lines
                                // each the flush comes after the third at 12000 lines.
                                if (CommonFunctions.importList.Count >= 10000 || countOfFilesagainSaved >= CommonFunctions.sortedAccountsImportList.Count)
                                {
                                    label2.Text = "Loading Accounts... ( So Far:" + countOfFilesagainSaved.ToString("##,###,###") + " From " + CommonFunctions.sortedAccountsImportList.Count.ToString("##,###,###") + " Snapshots) ";
                                    parent.dataManager.BeginFillData();
                                    parent.dataManager.FillFromCompaungImportPortfolio(this, false, null, false);
                                    parent.dataManager.EndFillData();

                                    System.Windows.Forms.Application.DoEvents();

                                    // The timing is traced only when DoSave returns true; the
                                    // buffer is reset either way so the next batch starts empty.
                                    if (parent.dataManager.DoSave(userPortfolioLibrary, parent.activeDataSet, parent.activeDatabaseType))
                                    {
                                        TimeSpan doSaveDateEnd = DateTime.Now - snapshotSaveDateStart;
                                        CommonFunctions.TraceReport(false, isDebegMode, dontTouch, "Time: " + doSaveDateEnd.Seconds.ToString(), monsterItem.Key);
                                    }
                                    CommonFunctions.importList = new SortedList<int, PortfolioLineWraper>();
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failing snapshot is reported and the loop moves on to the next
                                // one; result is not changed here.
                                CommonFunctions.ExceptionReport(isDebegMode, dontTouch, ex, label2.Text + monsterItem.Key);
                            }
                        }

                        // Empties every snapshot list and then the sorted collection, so a later
                        // import starts from nothing.
                        foreach (var monsterItem in CommonFunctions.sortedAccountsImportList)
                        {
                            monsterItem.Value.Clear();
                        }
                        CommonFunctions.sortedAccountsImportList.Clear();

                        if (ConstantsHolder.paramsToPortfolioMonitor != String.Empty)
                        {
                            // Defragmentation runs only outside debug mode, with the flags
                            // choosing the user or shared database by activeDatabaseType.
                            parent.dataManager.Defragment(parent.activeDatabaseType == "U", parent.activeDatabaseType == "S", false);
                        }

                        TimeSpan snapShotDateEnd = DateTime.Now - monsterImportDateStart;
                        // TimeSpan.Seconds is only the seconds component, 0 to 59, so a 125-second
                        // import is logged as 5.
                        CommonFunctions.TraceReport(false, isDebegMode, dontTouch, "Time: " + snapShotDateEnd.Seconds.ToString(), "Import Monster List");
                    }
                    catch (Exception ex)
                    {
                        // Only a failure outside the per-snapshot handler marks the whole load as
                        // failed.
                        result = false;
                        CommonFunctions.ExceptionReport(ConstantsHolder.paramsToPortfolioMonitor == String.Empty, ConstantsHolder.paramsToPortfolioMonitor != String.Empty, ex, label2.Text);
                    }

                }
                else
                {
                    parent.dataManager.BeginFillData();
                    parent.dataManager.FillFromCompaungImportPortfolio(this,false, null,false);
                    parent.dataManager.EndFillData();
                }
				Close();
			}
            else if (mode == Mode.appLoad &&
                        parent != null)
            {
                label2.Text = "Loading Information....";
                IncriseProgress();
				// loading data base
                parent.LoadDataBase(this);
                Close();

            }
            else if (mode == Mode.runReport &&
                     snapShotReport != null &&
                     sReportString != null &&
                     sDate != null)
            {
                label2.Text = "Loading Report....";
                label2.Refresh();
                StatisticsManager.SetActionStatistics("Portfolio Monitor Reports Run", "");
                System.Windows.Forms.Application.DoEvents();
                IncriseProgress();
                CommonFunctions.TraceReport(false, false, false, "", " Start Run Snap Shot Report");
                // Blocks the UI thread for 100 ms right after the label and bar are painted.
                System.Threading.Thread.Sleep(100);
                // Success sets DialogResult to OK before closing; the failure path closes without
                // setting it, so callers can tell the two apart by checking for OK.
                if (snapShotReport.RunReportString(sReportString, sDate))
                {
                    CommonFunctions.TraceReport(false, false, false, "", " End Run Report");
                    this.DialogResult = DialogResult.OK;
                    System.Windows.Forms.Application.DoEvents();
            		System.Threading.Thread.Sleep(100);
                    this.Close();
                }
                else
                {
                    CommonFunctions.TraceReport(false, false, false, "", "Run ReportString Return False");
                    this.Close();
                }
            }
            else if (mode == Mode.runReport &&
                     csReport != null &&
                     sReportString != null &&
                     sDate != null)
            {
                label2.Text = "Loading Report....";
                label2.Refresh();
                StatisticsManager.SetActionStatistics("Portfolio Monitor Reports Run", "");
                System.Windows.Forms.Application.DoEvents();
                IncriseProgress();
                CommonFunctions.TraceReport(false, false, false, "", " Start Run CS Report");
                System.Threading.Thread.Sleep(100);
                // The cast reaches RunReportString through SnapShotReport, with the same arguments
                // as the snapshot branch.
                if (((SnapShotReport)csReport).RunReportString(sReportString, sDate))
                {
                    CommonFunctions.TraceReport(false, false, false, "", " End Run Report");
                    this.DialogResult = DialogResult.OK;
                    System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
                    this.Close();
                }
                else
                {
                    CommonFunctions.TraceReport(false, false, false, "", "Run ReportString Return False");
                    this.Close();
                }
            }
            else if (mode == Mode.runReport &&
                     stlReport != null &&
                     sReportString != null &&
                     sDate != null)
            {
                label2.Text = "Loading Report....";
                label2.Refresh();
                StatisticsManager.SetActionStatistics("Portfolio Monitor Reports Run", "");
                System.Windows.Forms.Application.DoEvents();
                IncriseProgress();
                CommonFunctions.TraceReport(false, false, false, "", " Start Run Style Report");
                System.Threading.Thread.Sleep(100);
                if (((SnapShotReport)stlReport).RunReportString(sReportString, sDate))
                {
                    CommonFunctions.TraceReport(false, false, false, "", " End Run Report");
                    this.DialogResult = DialogResult.OK;
                    System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
                    this.Close();
                }
                else
                {
                    CommonFunctions.TraceReport(false, false, false, "", "Run ReportString Return False");
                    this.Close();
                }
            }
            else if (mode == Mode.runReport &&
                     raReport != null &&
                     sReportString != null &&
                     sDate != null)
            {
                label2.Text = "Loading Report....";
                StatisticsManager.SetActionStatistics("Portfolio Monitor Reports Run", "");
                // The bar is set directly to 10 rather than stepped, after which the report's
                // percent events drive its value.
                progressBar.Value = 10;
                progressBar.Refresh();
                label2.Refresh();
                System.Windows.Forms.Application.DoEvents();
                CommonFunctions.TraceReport(false, false, false, "", " Start Run RA Report");
                System.Threading.Thread.Sleep(100);
                // The RA and DIV branches both read this same fixed file under userRootDir\Temp;
                // the checked sReportString and sDate are not passed to it.
                string reString = string.Format("{0}\\Temp\\AttributionReportData.txt", ConstantsHolder.userRootDir);
                // The handler is detached on both outcomes; removing a new delegate with the same
                // target and method removes this subscription because delegates compare by target
                // and method.
                raReport.CompletePercentChanged += new EventHandler(RaReport_CompletePercentChanged);
                if (raReport.RunReportFile(reString))
                {
                    CommonFunctions.TraceReport(false, false, false, "", " End Run Report");
                    this.DialogResult = DialogResult.OK;
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    raReport.CompletePercentChanged -= new EventHandler(RaReport_CompletePercentChanged);
                    this.Close();
                }
                else
                {
                    CommonFunctions.TraceReport(false, false, false, "", "Run ReportString Return False");
                    raReport.CompletePercentChanged -= new EventHandler(RaReport_CompletePercentChanged);
                    this.Close();
                }
            }
            else if (mode == Mode.runReport &&
                     divReport != null &&
                     sReportString != null )
            {
                label2.Text = "Loading Report....";
                label2.Refresh();
                StatisticsManager.SetActionStatistics("Portfolio Monitor Reports Run", "");
                System.Windows.Forms.Application.DoEvents();
                IncriseProgress();
                CommonFunctions.TraceReport(false, false, false, "", " Start Run DIV Report");
                System.Threading.Thread.Sleep(100);
                string reString = string.Format("{0}\\Temp\\AttributionReportData.txt", ConstantsHolder.userRootDir);
                if (divReport.RunReportFile(reString))
                {
                    CommonFunctions.TraceReport(false, false, false, "", " End Run Report");
                    this.DialogResult = DialogResult.OK;
                    System.Windows.Forms.Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                    this.Close();
                }
                else
                {
                    CommonFunctions.TraceReport(false, false, false, "", "Run ReportString Return False");
                    this.Close();
                }
            }
            else if (mode == Mode.uploadAccounts &&
                     weight != null &&
                     portfoliosNameList != null)
            {
                label2.Text = "Prepare Information For Upload....";
                label2.Refresh();
                System.Windows.Forms.Application.DoEvents();
                IncriseProgress();
                // Unlike fillFromFile and appLoad, this branch does not test parent for null
                // before using it.
                parent.DoPrepereForUpload(weight, portfoliosNameList, ref listOfPortfolioFiles);
                this.Close();
            }
            else
                this.Close();

        }

        /// <summary>
        /// Maps the report's percent onto the bar range: with Maximum 80, 37% gives 80 * 37 / 100 =
        /// 29.6, truncated to 29; events raised off the UI thread are ignored.
        /// </summary>
        void RaReport_CompletePercentChanged(object sender, EventArgs e)
        {
            if (!this.InvokeRequired)
            {
                int value = (int)(progressBar.Maximum * ((PercentEventArgs)e).Percent / 100);
                progressBar.Value = value;
                progressBar.Refresh();
                System.Windows.Forms.Application.DoEvents();
                label2.Refresh();

            }
        }
        /// <summary>
        /// Incrise the progress value in case when the progress bar is not empty
        /// </summary>
        public void IncriseProgress()
        {
            // Calls from a thread other than the UI thread do nothing; both branches below advance
            // the bar the same way and differ only in clearing first.
            if (!this.InvokeRequired)
            {
                if (first == true)
                {
                    first = false;
                    // Advances by Step while that stays within Maximum, otherwise wraps to three
                    // steps: with Maximum 80 and Step 10 the value goes 40, 50 through 80, then
                    // back to 30, and with 1000 and 1 it goes from 1000 to 3.
                    if (progressBar.Value <= progressBar.Maximum - progressBar.Step)
                    {
                        progressBar.Value = progressBar.Value + progressBar.Step;
                    }
                    else
                    {
                        progressBar.Value = progressBar.Step * 3;
                    }
                    progressBar.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    label2.Refresh();
                    count++;

                }
                else
                {
                    if (progressBar.Value <= progressBar.Maximum - progressBar.Step)
                    {
                        progressBar.Value = progressBar.Value + progressBar.Step;
                    }
                    else
                    {
                        progressBar.Value = progressBar.Step * 3;
                    }
                    progressBar.Refresh();
                    System.Windows.Forms.Application.DoEvents();
                    label2.Refresh();
                    count++;
                }
            }
            
        }

		/// <summary>
		/// AutoReset is false, so this runs once, on the UI thread through the SynchronizingObject.
		/// </summary>
		private void timerServerType_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
            IncriseProgress();
		}

		/// <summary>
		/// Disposes designer components first, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls: the bar starts at 40 of 80 with the default Step, and the timer is
		/// enabled here, so its single tick is already pending when the form is constructed.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelPad = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.labelPage = new System.Windows.Forms.Label();
			this.timerServerType = new System.Timers.Timer();
			this.panelPad.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerServerType)).BeginInit();
			this.SuspendLayout();
			// 
			// panelPad
			// 
			this.panelPad.BackColor = System.Drawing.Color.FromArgb(213, 218, 227);
			this.panelPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelPad.Controls.Add(this.groupBox1);
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelPad.Location = new System.Drawing.Point(0, 0);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(354, 99);
			this.panelPad.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.progressBar);
			this.groupBox1.Controls.Add(this.labelPage);
			this.groupBox1.Location = new System.Drawing.Point(4, -3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 95);
			this.groupBox1.TabIndex = 14;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.FromArgb(213, 218, 227);
			this.label2.Location = new System.Drawing.Point(7, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(54, 13);
			this.label2.TabIndex = 16;
			this.label2.Text = "Loading...";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(10, 35);
			this.progressBar.MarqueeAnimationSpeed = 10;
			this.progressBar.Maximum = 80;
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(325, 10);
			this.progressBar.TabIndex = 15;
			this.progressBar.Value = 40;
			// 
			// labelPage
			// 
			this.labelPage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.labelPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPage.ForeColor = System.Drawing.Color.Maroon;
			this.labelPage.Location = new System.Drawing.Point(30, 58);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(288, 23);
			this.labelPage.TabIndex = 14;
			this.labelPage.Text = "Please wait while the data is being populated.";
			this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelPage.UseWaitCursor = true;
			// 
			// timerServerType
			// 
			this.timerServerType.AutoReset = false;
			this.timerServerType.Enabled = true;
			this.timerServerType.Interval = 10D;
			this.timerServerType.SynchronizingObject = this;
			this.timerServerType.Elapsed += new System.Timers.ElapsedEventHandler(this.timerServerType_Elapsed);
			// 
			// FormProgress
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(354, 99);
			this.Controls.Add(this.panelPad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FormProgress";
			this.Shown += new System.EventHandler(this.FormProgress_Shown);
			this.panelPad.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.timerServerType)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
