/*
 * Adds menu and toolbar handlers to the main platform form. It turns export on or off for the
 * active report group, opens a custom-variables file and help pages, sends a mail link and shows
 * the excluded-tickers list. Five drop-down handlers run the same lock check on every opening:
 * while either database is locked they show a warning and disable that drop-down's items, and
 * otherwise they enable them. Dispose releases the designer's component container.
 */
using System;

using System.ComponentModel;
using System.Windows.Forms;

using SolbeTix.Management;

namespace SolbeTix.GUI
{
    public partial class FormPlatform : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps the shared active report group to the export state. Cross-sectional, style-analysis
        /// and snapshot groups enable export; custom-snapshot, diversification and attribution
        /// groups disable it. A group value not listed matches no case, so the export state stays
        /// as it was.
        /// </summary>
        public void EnableExportOptions()
        {
            switch (SolbeTix.Management.CommonFunctions.activeReportClassGroup)
            {
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.CrossSectionalReports:
                    this.EnableExportAction(true);
                    break;
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.StyleAnalysisReport:
                    this.EnableExportAction(true);
                    break;
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.SnapshotReports:
                    this.EnableExportAction(true);
                    break;
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.CustomSnapshotReports:
                    this.EnableExportAction(false);
                    break;
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.DiversificationReports:
                    this.EnableExportAction(false);
                    break;
                case SolbeTix.Management.CommonFunctions.ActiveReportClassGroup.AttributionReports:
                    this.EnableExportAction(false);
                    break;
            }//switch
        }

        private void customVariablesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Nothing happens, and no message appears, when no file exists at this path.
            string command = SolbeTix.Constants.ConstantsHolder.pathToCustomVar;
            if (System.IO.File.Exists(command))
            {
                try
                {
                    string fileName = "Excel.exe";
                    System.Diagnostics.ProcessStartInfo startInfo =
                        new System.Diagnostics.ProcessStartInfo(fileName);

                    // Shell execution lets the executable named in fileName be found by name
                    // instead of by full path.
                    startInfo.UseShellExecute = true;
                    System.Diagnostics.Process pros = new System.Diagnostics.Process();

                    //Tell the process class the information we determined above
                    startInfo.Verb = "open";
                    // The path is wrapped in double quotes so that a path with spaces reaches the
                    // program as a single argument.
                    startInfo.Arguments = "\"" + command + "\"";
                    pros.StartInfo = startInfo;
                    //start the process
                    pros.Start();
                }
                catch (System.ComponentModel.Win32Exception we)
                {
                    System.Windows.Forms.MessageBox.Show(we.Message + " ErrorCode: " + we.NativeErrorCode.ToString() + ".");
                }
                catch (System.Exception exp)
                {
                    System.Windows.Forms.MessageBox.Show(exp.Message + ".\r\n " + exp.ToString() + ".");
                }
            }
        }

        private void belriVexHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Fills the placeholder in the configured help URL format with this page key. The
            // toolbar button below builds the same address.
            this.OpenIExplore(string.Format(global::SolbeTix.Properties.SettingsURLs.Default.Help_Url, "ZPMqrGuide"));
        }

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            this.OpenIExplore(string.Format(global::SolbeTix.Properties.SettingsURLs.Default.Help_Url, "ZPMqrGuide"));
        }

        private void toolStripButtonNewReport_DropDownOpening(object sender, System.EventArgs e)
        {

            // The || short-circuits, so the user database check runs only when the shared one
            // reports no lock. The check runs on every opening, so items are enabled again once
            // both locks clear.
            if (CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                FormWarning frmWarn = new FormWarning();
                // The warning is modal. The items are disabled only after the user closes it and
                // before the drop-down appears.
                frmWarn.ShowDialog();
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripButtonNewReport.DropDownItems)
                {
                    dd.Enabled = false;
                }
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripButtonNewReport.DropDownItems)
                {
                    dd.Enabled = true;
                }
            }
        }

        private void toolStripDropDownButtonPrintNew_DropDownOpening(object sender, System.EventArgs e)
        {

            // Uses the same lock rule as the new-report drop-down, applied to the print
            // drop-down's items.
            if (CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                FormWarning frmWarn = new FormWarning();
                frmWarn.ShowDialog();
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripDropDownButtonPrintNew.DropDownItems)
                {
                    dd.Enabled = false;
                }
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripDropDownButtonPrintNew.DropDownItems)
                {
                    dd.Enabled = true;
                }
            }
        }

        private void toolStripDropDownButtonExport_DropDownOpening(object sender, System.EventArgs e)
        {

            // Uses the same lock rule, applied to the export toolbar drop-down. The export menu
            // handler below repeats it for the menu entry.
            if (CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                FormWarning frmWarn = new FormWarning();
                frmWarn.ShowDialog();
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripDropDownButtonExport.DropDownItems)
                {
                    dd.Enabled = false;
                }
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripItem dd in this.toolStripDropDownButtonExport.DropDownItems)
                {
                    dd.Enabled = true;
                }
            }
        }

        private void printToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {

            // Uses the same lock rule, applied to the print menu entry's sub-items.
            if (CheckIfSharedDatabaseIsLocked() || CheckIfUserDatabaseIsLocked())
            {
                FormWarning frmWarn = new FormWarning();
                frmWarn.ShowDialog();
                foreach (System.Windows.Forms.ToolStripItem dd in this.printToolStripMenuItem.DropDownItems)
                {
                    dd.Enabled = false;
                }
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripItem dd in this.printToolStripMenuItem.DropDownItems)
                {
                    dd.Enabled = true;
                }
            }
        }

        private void exportToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            // Comparing with true gives the same short-circuit logic as the other drop-down
            // handlers.
            if (true == CheckIfSharedDatabaseIsLocked() || true == CheckIfUserDatabaseIsLocked())
            {
                FormWarning frmWarn = new FormWarning();
                frmWarn.ShowDialog();
                foreach (System.Windows.Forms.ToolStripItem dd in this.exportToolStripMenuItem.DropDownItems)
                {
                    dd.Enabled = false;
                }
            }
            else
            {
                foreach (System.Windows.Forms.ToolStripItem dd in this.exportToolStripMenuItem.DropDownItems)
                {
                    dd.Enabled = true;
                }
            }
        }      

        private void linkLabel1_Click(object sender, System.EventArgs e)
        {
            string mailtostring = "mailto:support@portfolio-monitor.example";
            // Starts the mailto URI through the shell, which hands it to the default mail handler.
            // No exception is caught here.
            System.Diagnostics.Process.Start(mailtostring);
        }

        private void listOfExcludedTickersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListOfExcludeTickersManager loetm = null;
            // The manager is built from the shared main portfolio library.
            loetm = new ListOfExcludeTickersManager(SolbeTix.Management.CommonFunctions.mainPortLib);
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The wait cursor covers only the search initialisation. If it throws, the finally
                // block still restores the cursor, the exception propagates and the dialog is not
                // shown.
                loetm.InitSearchByFullPortfolioList();
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            // The dialog opens modally, after the cursor has been reset to the default.
            loetm.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not during
            // finalisation. The base call always runs so the form frees its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
