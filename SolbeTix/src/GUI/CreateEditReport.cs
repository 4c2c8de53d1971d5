/*
 * Edits one report definition in a BaseReportBuilderControl and stores it through the owning
 * ReportLibrary's DoSave. The caller sets mainForm, ReportDescription and groupName, then calls
 * Init, which chooses the target library and loads the builder. Save validates the name, cleans
 * it, assigns a GUID when needed and closes the window with OK on success.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SolbeTix.Constants;
using SolbeTix.Controls;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.GUI
{
    /// <summary>
    /// Report definition dialog of the reports library: new, imported or stored reports are edited
    /// in the report builder and saved to the User or Shared library. Dorvera reports are shown
    /// read-only.
    /// </summary>
    public partial class CreateEditReport : Form
    {
        private System.ComponentModel.IContainer components = null;
        public SolbeTix.Controls.BaseReportBuilderControl baseReportBuilderControl;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Label labelSaveTo;
        public System.Windows.Forms.ComboBox comboBoxSaveToGroup;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;

        /// <summary>
        /// This is the owner whose DoSave method and library data sets Save uses, so it must be set
        /// before Save is clicked.
        /// </summary>
        public ReportLibrary mainForm = null;
        /// <summary>
        /// The definition to edit; null for a new report.
        /// </summary>
        public BELRIVEXReportDescription ReportDescription = null;
        /// <summary>
        /// The library of the definition ("User", "Shared", "Dorvera"); empty for new or imported
        /// reports, which are saved to the library chosen in the dialog.
        /// </summary>
        public string groupName = string.Empty;
        /// <summary>
        /// This is set to true only after a successful save.
        /// </summary>
        public bool needRefreshList = false;

        public CreateEditReport()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public void Init()
        {
            comboBoxSaveToGroup.Items.Clear();
            comboBoxSaveToGroup.Items.Add("User");
            // Shared is offered only when a shared report directory is configured.
            if (ConstantsHolder.SharedPortfolioReportDir.Trim().Length > 0)
            {
                comboBoxSaveToGroup.Items.Add("Shared");
            }
            comboBoxSaveToGroup.SelectedIndex = 0;
            // A User or Shared report is locked to its own library. Any other value, such as empty
            // or Dorvera, leaves the combo on User and lets the user change it.
            if (groupName == "User" || groupName == "Shared")
            {
                comboBoxSaveToGroup.SelectedItem = groupName;
                comboBoxSaveToGroup.Enabled = false;
            }
            buttonSave.Enabled = groupName != "Dorvera";

            if (ReportDescription == null)
            {
                // A new report needs an active report class group, so None is replaced with
                // SnapshotReports before the builder starts empty.
                if (CommonFunctions.activeReportClassGroup == CommonFunctions.ActiveReportClassGroup.None)
                {
                    CommonFunctions.activeReportClassGroup = CommonFunctions.ActiveReportClassGroup.SnapshotReports;
                }
                baseReportBuilderControl.Init();
            }
            else
            {
                baseReportBuilderControl.Init(ReportDescription);
            }
            baseReportBuilderControl.baseReportBuilderNavigationControl.ItIsPreRunDisplay = ReportDescription != null;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            BELRIVEXReportDescription descr = baseReportBuilderControl.GetReportDescription();
            if (descr.reportName.Trim().Length == 0)
            {
                MessageBox.Show("Please enter the report name.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            descr.reportName = CommonFunctions.ClearInputNameForReportsAndPitchBooks(descr.reportName);
            string level = comboBoxSaveToGroup.Text;
            // A definition gets a fresh GUID when it has none, or when it is saved to a library
            // other than its stored share level. For example, a Dorvera report saved as User does
            // not keep its Dorvera identifier.
            if (descr.reportGuid.Length == 0 || (ReportDescription != null && ReportDescription.reportShareLevel != level))
            {
                descr.reportGuid = CommonFunctions.GetGuidName();
            }
            descr.reportShareLevel = level;

            bool result = false;
            bool save = false;
            if (level == "User")
            {
                // User saves to the local report directory from the settings with "U", and Shared
                // saves to the configured shared directory with "S". Any other level calls
                // nothing, so result stays false.
                mainForm.DoSave(ref result, descr, ref save, Properties.Settings.Default.LocalPortfolioReportDir, mainForm.dataSetUserPortfolioReportLibrary, "U", true);
            }
            else if (level == "Shared")
            {
                mainForm.DoSave(ref result, descr, ref save, ConstantsHolder.SharedPortfolioReportDir, mainForm.dataSetSharedPortfolioReportLibrary, "S", true);
            }
            // If the save fails, the dialog stays open and keeps the user's edits.
            if (result)
            {
                needRefreshList = true;
                ReportDescription = descr;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitializeComponent()
        {
            this.baseReportBuilderControl = new SolbeTix.Controls.BaseReportBuilderControl();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.labelSaveTo = new System.Windows.Forms.Label();
            this.comboBoxSaveToGroup = new System.Windows.Forms.ComboBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // baseReportBuilderControl
            // 
            this.baseReportBuilderControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.baseReportBuilderControl.Name = "baseReportBuilderControl";
            this.baseReportBuilderControl.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.labelSaveTo);
            this.panelButtons.Controls.Add(this.comboBoxSaveToGroup);
            this.panelButtons.Controls.Add(this.buttonSave);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(1000, 40);
            this.panelButtons.TabIndex = 1;
            // 
            // labelSaveTo
            // 
            this.labelSaveTo.Location = new System.Drawing.Point(8, 12);
            this.labelSaveTo.Name = "labelSaveTo";
            this.labelSaveTo.Size = new System.Drawing.Size(60, 20);
            this.labelSaveTo.Text = "Save To:";
            // 
            // comboBoxSaveToGroup
            // 
            this.comboBoxSaveToGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSaveToGroup.Location = new System.Drawing.Point(70, 9);
            this.comboBoxSaveToGroup.Name = "comboBoxSaveToGroup";
            this.comboBoxSaveToGroup.Size = new System.Drawing.Size(120, 21);
            this.comboBoxSaveToGroup.TabIndex = 0;
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(200, 8);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(80, 25);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(286, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.Text = "Close";
            // 
            // CreateEditReport
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(1000, 680);
            this.Controls.Add(this.baseReportBuilderControl);
            this.Controls.Add(this.panelButtons);
            this.Name = "CreateEditReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
