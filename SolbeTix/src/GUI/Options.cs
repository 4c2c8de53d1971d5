/*
 * Runs the options dialog. It fills read-only path boxes, the accounting-system choice and the
 * exclude-ticker option from Settings.Default and ConstantsHolder, and saves back only the
 * accounting system, the exclude flag and, when the system changes, the last-session pitch book
 * keys. On the General Information tab, ten check boxes pick user, shared and admin data stores.
 * Reset, Restore and Defragment each call the matching Load, Restore or Defragment for every
 * checked box in one fixed order, label the box with the outcome and uncheck it. Any of these that
 * touched report or pitch book libraries then runs DoCheckPitchBooksConsistency, which drops pitch
 * book entries whose reports can no longer be found and saves the changed pitch books. Load must
 * run InitOptions before the admin-based visibility rules, and the public restartBELRIVEX flag
 * records that an operation asked for an application restart.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using SolbeTix.Properties;
using SolbeTix.Constants;
using SolbeTix.Management;
using Microsoft.VisualBasic;
using System.Drawing;
using System.Threading;

namespace SolbeTix.GUI
{
    public partial class Options : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set to true by an accepted accounting-system change, a reset, a restore, a defragment or
        /// a consistency check, since each of those tells the user a restart is needed. Only a
        /// failed consistency check sets it back to false. It is public and is not read anywhere in
        /// this form.
        /// </summary>
        public bool restartBELRIVEX = false;

        public FormPlatform parent;

        //*********************************************************************************************
        public Options()
        {
            // Builds all controls, including the three items of cbAccountingSystem, so the index
            // below can only be set after this call.
            InitializeComponent();

            // Index 2 is the third item, "Other", used as the starting value. Options_Load then
            // calls InitOptions, which replaces it with the index that matches the saved setting.
            cbAccountingSystem.SelectedIndex = 2; // to select Other
        }

        //*********************************************************************************************
        private void Options_Load(object sender, EventArgs e)
        {
            // Fills the path boxes and applies the single-database layout first. The visibility
            // rules below then decide which reset check boxes this user may see.
            InitOptions();

            #region  mark if it Admin
            // The admin database manager decides admin status from the stored
            // ConstantsHolder.password. The result gates the User's Rights box, the admin
            // appearance box and the shared portfolio box.
            bool it_is_admin = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);

            // Only admins see the User's Rights box. SelectAll checks only visible boxes, so a
            // non-admin cannot select it for reset, restore or defragment.
            checkBoxAdmin.Visible = it_is_admin;

            // The user appearance box is shown to everyone, while the admin appearance box follows
            // it_is_admin.
            checkBoxRAA.Visible = it_is_admin;     checkBoxRAU.Visible = true;

            // InitOptions runs before this block, so these Visible values keep hidden the
            // checkBoxPLS or checkBoxPLU row that it hid for single database mode.
            bool single_db = ConstantsHolder.portfolioDatabaseModeIsSingle;
            bool has_shared = ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0;
            // Worked cases. Single mode with a shared path (single_db true, has_shared true): PLU
            // is hidden and PLS is shown only to admins. Single mode without a shared path: PLS is
            // hidden whatever the rights and PLU is shown. Outside single mode: PLU is shown and
            // PLS only to admins.
            checkBoxPLS.Visible = it_is_admin && !(single_db && !has_shared);     checkBoxPLU.Visible = !(single_db && has_shared);

            // The pitch book boxes here and the report library boxes on the next line are shown at
            // both levels to every user, admin or not.
            checkBoxPBS.Visible = true;            checkBoxPBU.Visible = true;

            checkBoxRLS.Visible = true;            checkBoxRLU.Visible = true;
            #endregion
        }

        //*********************************************************************************************
        public void InitOptions()
        {
            // A shared library path that is empty or only whitespace counts as absent. The value
            // must not be null, since Trim is called on it. With a shared path, the admin and
            // correspondence boxes show shared locations; otherwise they show local settings.
            if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
            {
                textBoxAdminDatabaseDir.Text = ConstantsHolder.SharedPortfolioLibrary;
                textBoxReportAppearenceAdminDir.Text = ConstantsHolder.SharedPortfolioReportDir;
                // Here the tickers correspondence box shows the shared portfolio library path, but
                // in the else branch it shows the local report directory.
                textBoxTickersCorrespondDir.Text = ConstantsHolder.SharedPortfolioLibrary;
            }
            else
            {
                textBoxAdminDatabaseDir.Text = Settings.Default.UserPortfolioLibrary;
                textBoxReportAppearenceAdminDir.Text = Settings.Default.LocalPortfolioReportDir;
                textBoxTickersCorrespondDir.Text = Settings.Default.LocalPortfolioReportDir;
            }


            // The user appearance box and the user reports box both show LocalPortfolioReportDir.
            // Every box filled in this method is ReadOnly and disabled in the designer, so the
            // user cannot type into them.
            textBoxReportAppearenceUserDir.Text = Settings.Default.LocalPortfolioReportDir;

            // Both import locations come from ConstantsHolder rather than Settings.Default.
            textBoxPMImportDir.Text = ConstantsHolder.pathToPortfoliosStationImportDirUser;
            textBoxPMImportDirShared.Text = ConstantsHolder.pathToPortfoliosStationImportDirShared;

            textBoxUserReportsDir.Text = Settings.Default.LocalPortfolioReportDir;
            // In each library group, the shared location comes from ConstantsHolder, while the
            // user and Dorvera-level locations come from Settings.Default.
            textBoxSharedReportsDir.Text = ConstantsHolder.SharedPortfolioReportDir;
            textBoxDorveraReportsDir.Text = Settings.Default.DorveraPortfolioReportDir;

            textBoxUsersPitchBookDir.Text = Settings.Default.LocalReportPitchBookDir;            
            textBoxSharedPitchBookDir.Text = ConstantsHolder.SharedReportPitchBookDir;
            textBoxDorveraPitchBookDir.Text = Settings.Default.DorveraReportPitchBookDir;

            // Both portfolio library boxes are filled before the single-mode block below may hide
            // one of them.
            textBoxUserPortfolioLibrary.Text = Settings.Default.UserPortfolioLibrary;
            textBoxSharedPortfolioLibrary.Text = ConstantsHolder.SharedPortfolioLibrary;

            // In single database mode only one portfolio library row stays visible: the shared row
            // when a shared path exists, otherwise the user row.
            if (ConstantsHolder.portfolioDatabaseModeIsSingle)
            {
                if (ConstantsHolder.SharedPortfolioLibrary.Trim().Length > 0)
                {
                    label7.Visible = false; textBoxUserPortfolioLibrary.Visible = false; checkBoxPLU.Visible = false;
                    // Moves the shared label, box and check box up to the Top values of the now
                    // hidden user row, so no gap is left. With the designer layout, the shared box
                    // moves from 73 to 49 and checkBoxPLS from 76 to 52.
                    label23.Top = label7.Top; textBoxSharedPortfolioLibrary.Top = textBoxUserPortfolioLibrary.Top; checkBoxPLS.Top = checkBoxPLU.Top;
                }
                else
                {
                    // Without a shared path, the shared row is hidden and the user row keeps its
                    // designer position.
                    label23.Visible = false; textBoxSharedPortfolioLibrary.Visible = false; checkBoxPLS.Visible = false;
                }
            }

            // Maps the stored accounting string to a combo index. The two named values give 0 and
            // 1; anything else gives 2 ("Other"), including null, which a C# string switch sends
            // to default. SaveOptions and okUltraButton_Click do the reverse mapping.
            switch (SolbeTix.Properties.Settings.Default.AccountingSystem)
            {
                case "AdventAPX":
                    cbAccountingSystem.SelectedIndex = 0;
                    break;

                case "AdventAXYS":
                    cbAccountingSystem.SelectedIndex = 1;
                    break;

                default:
                    cbAccountingSystem.SelectedIndex = 2;
                    break;
            }

            // Setting Checked fires checkBoxExclude_CheckedChanged only if the value changes. The
            // designer leaves the box unchecked and the Edit List button hidden, so a stored true
            // shows the button and a stored false leaves it hidden.
            checkBoxExclude.Checked = Settings.Default.ExcludeTickerAndRun;
        }

        //*********************************************************************************************
        public void SaveOptions()
        {
            // The wait cursor covers the save and any pitch book refresh and restore below; the
            // last line of the method sets it back.
            Cursor = Cursors.WaitCursor;

            #region ++20160822
            // Keeps the previous accounting value so a change can be detected after the new one
            // has been written and saved.
            string acc = SolbeTix.Properties.Settings.Default.AccountingSystem;
            // Index 0 and 1 write the two named values. Index 2, and any other index such as -1
            // when nothing is selected, writes "Other".
            switch (cbAccountingSystem.SelectedIndex)
            {
                case 0:
                    SolbeTix.Properties.Settings.Default.AccountingSystem = "AdventAPX";
                    break;

                case 1:
                    SolbeTix.Properties.Settings.Default.AccountingSystem = "AdventAXYS";
                    break;

                case 2:
                    SolbeTix.Properties.Settings.Default.AccountingSystem = "Other";
                    break;

                default:
                    SolbeTix.Properties.Settings.Default.AccountingSystem = "Other";
                    break;
            }
            #endregion

            // The exclude flag is stored here too, so the single Save call below persists it
            // together with the accounting system.
            SolbeTix.Properties.Settings.Default.ExcludeTickerAndRun = this.checkBoxExclude.Checked;

            // Both values are saved before the change check, whatever happens below.
            SolbeTix.Properties.Settings.Default.Save();

            // Everything below runs only when the accounting value actually changed. Example:
            // switching from the first named system to the second refreshes pitch books but copies
            // no last-session keys, because neither branch below matches.
            if (acc != SolbeTix.Properties.Settings.Default.AccountingSystem)
            {
                SolbeTix.Management.CommonFunctions.mainPitchBook.RefreshPitckBooks();

                if (SolbeTix.Properties.Settings.Default.AccountingSystem == "Other")
                {
                    SolbeTix.Management.CommonFunctions.mainPitchBook.RefreshPitckBooks();

                    // Switching to "Other" points the last-session pitch book and both report keys
                    // at the Other-specific settings. CommonReportLastSession takes the pitch
                    // report value, not a setting of its own.
                    SolbeTix.Properties.Settings.Default.PitchBookLastSession = SolbeTix.Properties.Settings.Default.OtherPitchBook;
                    SolbeTix.Properties.Settings.Default.PitchReportLastSession = SolbeTix.Properties.Settings.Default.OtherPitchReport;
                    SolbeTix.Properties.Settings.Default.CommonReportLastSession = SolbeTix.Properties.Settings.Default.OtherPitchReport;
                }
                else if (acc == "Other")
                {
                    // Switching away from "Other" to either named system loads the named-system
                    // settings into the same three keys, again using the pitch report value for
                    // CommonReportLastSession.
                    SolbeTix.Management.CommonFunctions.mainPitchBook.RefreshPitckBooks();

                    SolbeTix.Properties.Settings.Default.PitchBookLastSession = SolbeTix.Properties.Settings.Default.AdventPitchBook;
                    SolbeTix.Properties.Settings.Default.PitchReportLastSession = SolbeTix.Properties.Settings.Default.AdventPitchReport;
                    SolbeTix.Properties.Settings.Default.CommonReportLastSession = SolbeTix.Properties.Settings.Default.AdventPitchReport;
                }

                // With no active report pad, nothing more happens after the refresh and the key
                // copies.
                ReportPadForm rfpm = CommonFunctions.mainWind.GetActiveReportPad();

                if (rfpm != null)
                {
                    try
                    {
                        string guid_of_pitch_book = null;
                        string name_of_pitch_book = null;
                        // Defaults used when the last-session string does not split into exactly
                        // three parts: mark 'U', with null name and guid.
                        char markOfDB = 'U';

                        string guid_of_rep = null;
                        string name_of_rep = null;

                        // Held true while RestoreReportPitchBook runs. The finally block lowers it
                        // even if the restore throws.
                        rfpm.timeOfRestoreSettings = true;

                        // The report base class receives the new accounting system before the
                        // pitch book is reopened.
                        PMReports.BaseReport.UserAccountSystem = SolbeTix.Properties.Settings.Default.AccountingSystem;
                        // PitchBookLastSession is expected as mark;name;guid. Example:
                        // "S;Quarterly;abc" gives markOfDB 'S', name "Quarterly" and guid "abc". A
                        // string with two or four parts leaves the defaults.
                        string[] pitchBookPath = SolbeTix.Properties.Settings.Default.PitchBookLastSession.Split(';');
                        if (pitchBookPath.Length == 3)
                        {
                            // Only the first character of the first part is used as the mark.
                            markOfDB = pitchBookPath[0][0];
                            name_of_pitch_book = pitchBookPath[1];
                            guid_of_pitch_book = pitchBookPath[2];
                        }

                        // The Dorvera-level pitch book name is read from its own setting, not from
                        // the last-session string.
                        string name_of_dorvera_pich_book = SolbeTix.Properties.Settings.Default.DorveraPitchBookName;

                        // PitchReportLastSession is expected as name;guid; any other part count
                        // leaves both values null.
                        string[] repPath = SolbeTix.Properties.Settings.Default.PitchReportLastSession.Split(';');
                        if (repPath.Length == 2)
                        {
                            name_of_rep = repPath[0];
                            guid_of_rep = repPath[1];
                        }

                        // Reopens, in the active pad, the pitch book and report named by the
                        // last-session keys, using the mark, name and guids parsed above.
                        rfpm.reportPitchBookNavigationControl.RestoreReportPitchBook(name_of_dorvera_pich_book, markOfDB, name_of_pitch_book, guid_of_pitch_book, guid_of_rep, false, false);
                    }
                    finally
                    {
                        // Lowered in finally so the pad never stays in restore mode after this
                        // block.
                        rfpm.timeOfRestoreSettings = false;
                    }
                }
            }

            // The normal cursor comes back once the save and any pad restore are done.
            Cursor = Cursors.Default;
        }

        //*********************************************************************************************
        private void okUltraButton_Click(object sender, EventArgs e)
        {
            // The exclude flag is saved first on every OK, before the accounting check. It is
            // therefore kept even when the user then answers No or Cancel to the accounting
            // prompt.
            SolbeTix.Properties.Settings.Default.ExcludeTickerAndRun = this.checkBoxExclude.Checked;
            SolbeTix.Properties.Settings.Default.Save();

            #region ++20160822
            // accSys keeps the stored value for the comparison. accountingSystem starts as the
            // same value and is then overwritten by the combo choice.
            string accSys = SolbeTix.Properties.Settings.Default.AccountingSystem;
            string accountingSystem= SolbeTix.Properties.Settings.Default.AccountingSystem;
            // There is no default branch: an index outside 0 to 2 keeps the stored value, so it
            // compares as unchanged.
            switch (cbAccountingSystem.SelectedIndex)
            {
                case 0:
                    accountingSystem = "AdventAPX";
                    break;

                case 1:
                    accountingSystem = "AdventAXYS";
                    break;

                case 2:
                    accountingSystem = "Other";
                    break;
            }

            // Example: a stored "Other" with combo index 0 gives different values and brings up
            // the confirmation. A stored "Other" with index 2 goes straight to the run-button
            // update.
            if (accSys != accountingSystem)
            {
                // The three answers lead to three outcomes: Yes saves and flags a restart, No
                // closes without writing the accounting change, and Cancel keeps the dialog open.
                DialogResult dr = MessageBox.Show(" Are you sure you want to change Accounting System Type?" + "\n\r        " + "(This option requires restarting the application)", "Portfolio Monitor", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    // The restart flag is set before SaveOptions, so the request is recorded
                    // whatever the save does next.
                    this.restartBELRIVEX = true;

                    // SaveOptions writes the exclude flag again along with the accounting system,
                    // then refreshes pitch books and the active pad.
                    SaveOptions();
                }
                else
                {
                    // The designer gives okUltraButton DialogResult OK, which would close the form
                    // after this handler; setting None keeps it open on Cancel. On No, the OK
                    // result stands, so the form closes and the accounting choice is not written.
                    if (dr == DialogResult.Cancel) this.DialogResult = DialogResult.None;
                }
            }
            else
            {                
                // When the accounting system is unchanged, only the active pad's run button
                // picture is switched to match the exclude flag saved above.
                ReportPadForm rpf = CommonFunctions.mainWind.GetActiveReportPad();
                if (rpf != null)
                    if (!SolbeTix.Properties.Settings.Default.ExcludeTickerAndRun)                    
                        rpf.portfoliosNavigationControl.parentPad.buttonRunCurrentReport.BackgroundImage = SolbeTix.Properties.Resources.NewRunRep;
                    else
                        rpf.portfoliosNavigationControl.parentPad.buttonRunCurrentReport.BackgroundImage = SolbeTix.Properties.Resources.NewExcludeRunRep;
            }
            #endregion
        }

        //*********************************************************************************************
        private void Options_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is true in the designer, so Escape reaches the form even while a child
            // control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        //*********************************************************************************************
        private void buttonLANSAROReportsDirSearch_Click(object sender, EventArgs e)
        {
            // Every folder picker follows one pattern. It seeds folderBrowserDialog1 with the
            // box's current text and copies the chosen path back only when the dialog returns OK,
            // so Cancel leaves the box untouched. The dialog is shared and starts at MyComputer as
            // set in the designer.
            folderBrowserDialog1.Description = "\n\rLANSARO Reports";
            folderBrowserDialog1.SelectedPath = textBoxUsersPitchBookDir.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // The chosen path only changes the displayed text; no setting is written here.
                textBoxUsersPitchBookDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // toolTip1 is OwnerDraw in the designer, so Draw fires for each tip and the painting
            // is handed to the shared CommonFunctions routine.
            CommonFunctions.DrawToolTip(e);
        }

        //*********************************************************************************************
        private void buttonPortfolioStationSearchDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rPortfolio Monitor...";
            // Works on the shared portfolio library box, the same box
            // buttonSharedPortfolioLibrary_Click uses.
            folderBrowserDialog1.SelectedPath = textBoxSharedPortfolioLibrary.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSharedPortfolioLibrary.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonChartBookDirSearch_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rShared Pitch Books...";
            // Works on the shared pitch book box, as buttonSharedPitchBookDir_Click does.
            folderBrowserDialog1.SelectedPath = textBoxSharedPitchBookDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSharedPitchBookDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonUserPortfolioLibrary_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rUser Portfolios Library...";
            // Every folder button wired to a handler below is hidden in the designer, so these
            // pickers run only if their buttons are made visible.
            folderBrowserDialog1.SelectedPath = textBoxUserPortfolioLibrary.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxUserPortfolioLibrary.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonSharedPortfolioLibrary_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rShared Portfolios Library...";
            folderBrowserDialog1.SelectedPath = textBoxSharedPortfolioLibrary.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSharedPortfolioLibrary.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonUserReportsDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rUser Reports Library...";
            folderBrowserDialog1.SelectedPath = textBoxUserReportsDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // As with the other pickers, only the text box changes; nothing is saved.
                textBoxUserReportsDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonSharedReportsDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rShared Reports Library...";
            folderBrowserDialog1.SelectedPath = textBoxSharedReportsDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSharedReportsDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonDorveraReportsDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rDorvera Reports Library...";
            folderBrowserDialog1.SelectedPath = textBoxDorveraReportsDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Targets the Dorvera-level reports box.
                textBoxDorveraReportsDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonUsersPitchBookDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rUser Pitch Books Library...";
            folderBrowserDialog1.SelectedPath = textBoxUsersPitchBookDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxUsersPitchBookDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonSharedPitchBookDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rShared Pitch Books Library...";
            folderBrowserDialog1.SelectedPath = textBoxSharedPitchBookDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxSharedPitchBookDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonDorveraPitchBookDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rDorvera Pitch Books Library...";
            folderBrowserDialog1.SelectedPath = textBoxDorveraPitchBookDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // Targets the Dorvera-level pitch book box.
                textBoxDorveraPitchBookDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonPMImportDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rPortfolio Monitor Import...";
            folderBrowserDialog1.SelectedPath = textBoxPMImportDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                textBoxPMImportDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void buttonAxysDir_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "\n\rAxys Path...";
            folderBrowserDialog1.SelectedPath = textBoxAxysDir.Text;

            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                // textBoxAxysDir and its label are hidden in the designer as well as its button.
                textBoxAxysDir.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        //*********************************************************************************************
        private void ultraButtonClearAll_Click(object sender, EventArgs e)
        {
            // Wired to the Uncheck All button in the Data Management group.
            ClearAll();            
        }

        //*********************************************************************************************
        private void ClearAll()
        {
            // Each uncheck raises that box's CheckedChanged, so ActivateResetRestore runs and,
            // after the last one, disables Reset, Restore and Defragment. Hidden boxes are cleared
            // as well.
            checkBoxAdmin.Checked = false;
            checkBoxRAU.Checked = false;
            checkBoxRAA.Checked = false;
            checkBoxPBS.Checked = false;
            checkBoxPBU.Checked = false;
            checkBoxRLS.Checked = false;
            checkBoxRLU.Checked = false;
            checkBoxPLS.Checked = false;
            checkBoxPLU.Checked = false;
            checkBoxTCL.Checked = false;
        }

        //*********************************************************************************************
        private void ultraButtonReset_Click(object sender, EventArgs e)
        {
            // Nothing happens unless the user answers Yes.
            if (MessageBox.Show(" Are you sure you want to reset selected data?" + "\n\r" + "(This option requires restarting the application)", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Close is disabled while the work runs, because Application.DoEvents below
                    // can process clicks. The finally block turns it back on.
                    this.cancelultraButton.Enabled = false;                    

                    // The restart is requested as soon as the reset starts, even if every selected
                    // reset then fails.
                    this.restartBELRIVEX = true;

                    this.labelWait.Visible = true;
                    this.labelWait.BringToFront();
                    // Lets the wait label paint before the blocking loads start on the UI thread.
                    Application.DoEvents();

                    // This global flag is raised for the whole reset and lowered both after the
                    // last step and in finally, so it does not stay set after an exception.
                    CommonFunctions.forceGlobalDBRecet = true;
                    // Set by any report or pitch book library reset and checked once after all
                    // resets, so the consistency pass runs at most once.
                    bool check_reports_and_pitch = false;

                    // Each checked box is reset by its manager's Load, then labelled "Reset" in
                    // green or "Failed" in maroon, and unchecked. The order is fixed: admin
                    // rights, user and admin appearance, tickers correspondence, user and shared
                    // portfolios, user and shared reports, user and shared pitch books.
                    if (checkBoxAdmin.Checked)
                    {
                        if (CommonFunctions.mainPortLib.adminDBManagement.Load())
                        {
                            checkBoxAdmin.Text = "Reset"; 
                            checkBoxAdmin.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxAdmin.Text = "Failed"; 
                            checkBoxAdmin.ForeColor = Color.Maroon;
                        }
                            
                        // Unchecking fires CheckedChanged, so once no box is left checked the
                        // three action buttons are disabled.
                        checkBoxAdmin.Checked = false;
                    }

                    if (checkBoxRAU.Checked)
                    {
                        // Load's two flags pick the level: (true, false) for user here, and
                        // (false, true) for admin in the RAA block below.
                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Load(true, false))
                        {
                            checkBoxRAU.Text = "Reset"; 
                            checkBoxRAU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAU.Text = "Failed";
                            checkBoxRAU.ForeColor = Color.Maroon;
                        }
                        checkBoxRAU.Checked = false;
                    }

                    if (checkBoxRAA.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Load(false, true))
                        {
                            checkBoxRAA.Text = "Reset"; 
                            checkBoxRAA.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAA.Text = "Failed"; 
                            checkBoxRAA.ForeColor = Color.Maroon;
                        }
                        checkBoxRAA.Checked = false;
                    }

                    if (checkBoxTCL.Checked)
                    {
                        if (CommonFunctions.mainPortLib.corespondenceListDBManagement.Load())
                        {
                            checkBoxTCL.Text = "Reset"; 
                            checkBoxTCL.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxTCL.Text = "Failed"; 
                            checkBoxTCL.ForeColor = Color.Maroon;
                        }

                        checkBoxTCL.Checked = false;
                    }

                    if (checkBoxPLU.Checked)
                    {
                        // Portfolio resets pass null first. Load(null, true, false, true) is used
                        // for the user box and Load(null, false, true, false) for the shared box.
                        if (CommonFunctions.mainPortLib.dataManager.Load(null, true, false, true))
                        {
                            checkBoxPLU.Text = "Reset"; 
                            checkBoxPLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLU.Text = "Failed"; 
                            checkBoxPLU.ForeColor = Color.Maroon;
                        }

                        // After a user portfolio reset, whether it succeeded or failed, the active
                        // report pad clears and saves its user-level settings and then restores
                        // them.
                        ReportPadForm rpfUser = CommonFunctions.mainWind.GetActiveReportPad();
                        if (rpfUser != null)
                        {
                            rpfUser.CleaAndSaveSettingsAfterDeletePortfolioLibrary("User");
                            rpfUser.RestoreSettings(false);
                        }

                        checkBoxPLU.Checked = false;
                    }

                    if (checkBoxPLS.Checked)
                    {
                        if (CommonFunctions.mainPortLib.dataManager.Load(null, false, true, false))
                        {
                            checkBoxPLS.Text = "Reset";
                            checkBoxPLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLS.Text = "Failed";
                            checkBoxPLS.ForeColor = Color.Maroon;
                        }

                        ReportPadForm rpfShared = CommonFunctions.mainWind.GetActiveReportPad();
                        if (rpfShared != null)
                        {
                            // Same pad cleanup as for the user library, at the "Shared" level.
                            rpfShared.CleaAndSaveSettingsAfterDeletePortfolioLibrary("Shared");
                            rpfShared.RestoreSettings(false);
                        }

                        checkBoxPLS.Checked = false;
                    }

                    if (checkBoxRLU.Checked)
                    {
                        // Report library flags: (true, false, false) for the user box and (false,
                        // true, false) for the shared box. The pitch book blocks below use the
                        // same pattern.
                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Load(true, false, false))
                        {
                            checkBoxRLU.Text = "Reset"; 
                            checkBoxRLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLU.Text = "Failed"; 
                            checkBoxRLU.ForeColor = Color.Maroon;
                        }

                        checkBoxRLU.Checked = false;
                        // A report library change can leave pitch books pointing at reports that
                        // no longer exist, so the consistency pass is requested.
                        check_reports_and_pitch = true;
                    }

                    if (checkBoxRLS.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Load(false, true, false))
                        {
                            checkBoxRLS.Text = "Reset"; 
                            checkBoxRLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLS.Text = "Failed"; 
                            checkBoxRLS.ForeColor = Color.Maroon;
                        }

                        checkBoxRLS.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    if (checkBoxPBU.Checked)
                    {
                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Load(true, false, false))
                        {
                            checkBoxPBU.Text = "Reset"; 
                            checkBoxPBU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBU.Text = "Failed"; 
                            checkBoxPBU.ForeColor = Color.Maroon;
                        }
                        checkBoxPBU.Checked = false;
                        // Pitch book resets also request the consistency pass, which rewrites
                        // pitch books whose items reference missing reports.
                        check_reports_and_pitch = true;

                    }

                    if (checkBoxPBS.Checked)
                    {
                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Load(false, true, false))
                        {
                            checkBoxPBS.Text = "Reset"; 
                            checkBoxPBS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBS.Text = "Failed"; 
                            checkBoxPBS.ForeColor = Color.Maroon;
                        }

                        checkBoxPBS.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    // Runs after all resets, so pitch books are checked against the final report
                    // libraries. Its return value is not used here.
                    if (check_reports_and_pitch)
                    {
                        CheckReportsAndPitchBooksConsistency();
                    }

                    labelWait.SendToBack();
                    CommonFunctions.forceGlobalDBRecet = false;
                    // Reached only when no step threw. An exception skips this message and Close,
                    // runs the finally block and propagates to the caller.
                    MessageBox.Show(" Operation reset data completed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // Closes the dialog on success; the finally block still runs afterwards.
                    this.Close();
                }
                finally
                {
                    labelWait.SendToBack();
                    CommonFunctions.forceGlobalDBRecet = false;
                    this.cancelultraButton.Enabled = true;                    
                }
            }
        }

        //*********************************************************************************************
        private void ultraButtonSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll();
        }

        //*********************************************************************************************
        private void SelectAll()
        {
            // Visible reports effective visibility, so only boxes the user can see are checked.
            // Admin-only boxes hidden in Options_Load stay unchecked for non-admins. Each box
            // checked here fires CheckedChanged and enables the action buttons.
            if (checkBoxAdmin.Visible)
                checkBoxAdmin.Checked = true;
            if (checkBoxRAA.Visible)
                checkBoxRAA.Checked = true;
            if (checkBoxRAU.Visible)
                checkBoxRAU.Checked = true;
            if (checkBoxPBS.Visible)
                checkBoxPBS.Checked = true;
            if (checkBoxPBU.Visible)
                checkBoxPBU.Checked = true;
            if (checkBoxRLS.Visible)
                checkBoxRLS.Checked = true;
            if (checkBoxRLU.Visible)
                checkBoxRLU.Checked = true;
            if (checkBoxPLS.Visible)
                checkBoxPLS.Checked = true;
            if (checkBoxPLU.Visible)
                checkBoxPLU.Checked = true;
            if (checkBoxTCL.Visible)
                checkBoxTCL.Checked = true;
        }

        //*********************************************************************************************
        private void checkBoxAdmin_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxRAU_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxRAA_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxPLU_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxPLS_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxRLU_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxRLS_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxPBU_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void checkBoxPBS_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void ActivateResetRestore()
        {
            // True when at least one of the ten boxes is checked. Example: with only checkBoxTCL
            // checked it is true and all three buttons are enabled; unchecking it makes it false
            // and disables them.
            bool activate = checkBoxAdmin.Checked || checkBoxRAA.Checked || checkBoxRAU.Checked || checkBoxPBS.Checked || checkBoxPBU.Checked || checkBoxRLS.Checked || checkBoxRLU.Checked || checkBoxTCL.Checked || checkBoxPLS.Checked || checkBoxPLU.Checked;
            // Chained assignment: all three buttons take the same value, so Reset, Restore and
            // Defragment are always enabled or disabled together.
            buttonReset.Enabled = buttonTryRestore.Enabled = buttonDefragment.Enabled = activate;
        }

        //*********************************************************************************************
        public bool CheckReportsAndPitchBooksConsistency()
        {
            // Wraps DoCheckPitchBooksConsistency with the wait label. That method catches its own
            // exceptions and returns false on failure, so this simply passes its result on.
            bool result = true;
            try
            {
                labelWait.Visible = true;
                labelWait.BringToFront();
                // Paints the wait label before the check blocks the UI thread.
                Application.DoEvents();

                result = DoCheckPitchBooksConsistency();
            }
            finally
            {
                // The label is hidden again in finally, so it does not stay on screen after the
                // check however it ends.
                labelWait.SendToBack();
                labelWait.Visible = false;
            }
            return result;
        }

        //*********************************************************************************************
        public static bool DoCheckPitchBooksConsistency()
        {
            // Static, so it needs no Options instance and reads only the global CommonFunctions
            // managers and settings. Any exception makes it return false; pitch books already
            // saved before the exception stay saved.
            bool result = true;
            try 
	        {
                DataSet db = null;
                bool needSaveNavigation = false;

                SortedList<int, ReportPitchBookNavigation> reportPitchBookNavigationList = null;
                // Each navigation entry carries its own markOfDB, which later picks the dataset
                // and folder used for saving.
                reportPitchBookNavigationList = CommonFunctions.mainPitchBook.reportPitchBookDBManager.GetFullNavigationList();

                int i = 0; int j = 0;
                // Pitch books are read by key from Count down to 1, so the keys are expected to
                // run from 1 to Count; a missing key throws, and the catch turns that into false.
                // Example: three pitch books are visited as keys 3, 2, 1.
                i = reportPitchBookNavigationList.Count;
                for (; i >= 1; i--)
                {
                    ReportPitchBookNavigation rep_nav = reportPitchBookNavigationList[i];

                    // Reset for each pitch book, so only pitch books that lost items are saved.
                    needSaveNavigation = false;

                    // Items within a pitch book are likewise visited by key from their count down
                    // to 1.
                    j = rep_nav.Items.Count;
                    for (; j >= 1; j--)
                    {
                        BELRIVEXReportDescription rd = null;

                        ReportPitchBookNavigationItem navigationItem = rep_nav.Items[j];

                        // ReportShareLevel picks which report library dataset is searched for the
                        // item's report guid.
                        switch (navigationItem.ReportShareLevel)
                        {
                            case "User":
                                db = CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary;
                                break;
                            case "Shared":
                                db = CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary;
                                break;
                            case "Dorvera":
                                db = CommonFunctions.mainRepLib.dataSetDorveraPortfolioReportLibrary;
                                break;
                            default:
                                break;
                        }

                        rd = CommonFunctions.mainRepLib.portfolioReportDBManager.GetReportDescriptionByGuid(navigationItem.ReportGuid, db);

                        // A report that cannot be found by guid in that dataset is removed from
                        // this pitch book, and the pitch book is marked for saving.
                        if (rd == null)
                        {
                            rep_nav.Items.Remove(j);
                            needSaveNavigation = true;
                        }
                    }

                    if (needSaveNavigation)
                    {
                        DataSet db1 = null;
                        string strDir1 = null;
                        // The mark picks the dataset and folder: 'U' for local, 'S' for shared,
                        // 'Z' for Dorvera. Any other mark leaves db1 and strDir1 null.
                        switch (rep_nav.markOfDB)
                        {
                            case 'U':
                                db1 = CommonFunctions.mainPitchBook.dataSetLocalReportsPitchBooks;
                                strDir1 = SolbeTix.Properties.Settings.Default.LocalReportPitchBookDir;
                                break;
                            case 'S':
                                db1 = CommonFunctions.mainPitchBook.dataSetSharedReportsPitchBooks;
                                strDir1 = ConstantsHolder.SharedReportPitchBookDir;
                                break;
                            case 'Z':
                                db1 = CommonFunctions.mainPitchBook.dataSetDorveraReportsPitchBooks;
                                strDir1 = SolbeTix.Properties.Settings.Default.DorveraReportPitchBookDir;
                                break;
                            default:
                                break;
                        }
                        
                        // A pitch book left with no items is deleted from its dataset, and the
                        // dataset is saved to its folder. With an unrecognised mark, db1 is null
                        // and nothing is deleted.
                        if (rep_nav.Items.Count == 0)
                        {
                            //we need to remove
                            if (db1 != null)
                            {
                                CommonFunctions.mainPitchBook.reportPitchBookDBManager.DeleteReportPitchBook(rep_nav.GuidOfReportPitchBook, db1);
                                CommonFunctions.mainPitchBook.reportPitchBookDBManager.DoSave(strDir1, db1, rep_nav.markOfDB.ToString());
                            }
                        }
                        else
                        {
                            //we need to update
                            string name = rep_nav.Name;
                            string desc = null;
                            string group = rep_nav.GuidOfGroup;
                            string pitch = rep_nav.GuidOfReportPitchBook;
                            bool descriptionIsEmpty = false;                            

                            // A new navigation object is built so the remaining items can be
                            // renumbered from 1 without gaps before the description is generated.
                            ReportPitchBookNavigation n1 = new ReportPitchBookNavigation();
                            n1.Name = rep_nav.Name;
                            n1.GuidOfGroup = rep_nav.GuidOfGroup;
                            n1.GuidOfReportPitchBook = rep_nav.GuidOfReportPitchBook;
                            n1.description = rep_nav.description;
                            n1.markOfDB = rep_nav.markOfDB;

                            foreach (KeyValuePair<long, ReportPitchBookNavigationItem> kvp in rep_nav.Items)
                            {
                                // Renumbers the remaining items in enumeration order. Example:
                                // keys 1 and 3, left after key 2 was removed, become keys 1 and 2
                                // in n1.
                                n1.Items.Add(n1.Items.Count + 1, kvp.Value);
                            }

                            // The description rebuilt from n1 is the text stored for the pitch
                            // book; descriptionIsEmpty is filled by reference.
                            desc = ReportPitchBooksManagement.CreateDescriptionFromNavigation(n1, ref descriptionIsEmpty, false);

                            // Writes the new description for this group and pitch book guid into
                            // db1, passing null for the name. The file is saved only when this
                            // returns true.
                            bool canDo = CommonFunctions.mainPitchBook.reportPitchBookDBManager.AddUpdateReportPitchBookByNameAndIndex(null, group, pitch, desc, db1);

                            if (canDo)
                            {
                                CommonFunctions.mainPitchBook.reportPitchBookDBManager.DoSave(strDir1, db1, rep_nav.markOfDB.ToString());
                            }
                        }
                    }
                }

	        }
	        catch (Exception ex)
	        {
		        // Reports the exception through the shared handler, then marks the whole check as
		        // failed.
		        CommonFunctions.ExceptionReport(false, false, ex, " Check Reports And Pitch Books Consistency ");
                result = false;
	        }
            return result;
        }

        //*********************************************************************************************
        private void buttonCheckConsistencyPitchBook_Click(object sender, EventArgs e)
        {
            // The group holding this button is hidden in the designer. On Yes, a restart is
            // requested before the check runs.
            if (MessageBox.Show(" Check <Pitch Books Consistency> requires restarting the application." + "\r\n\t" + "Are you sure you want to continue?", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.restartBELRIVEX = true;

                // Success closes the dialog; failure keeps it open.
                if (CheckReportsAndPitchBooksConsistency())
                {
                    MessageBox.Show(" Check <Pitch Books Consistency> completed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                else
                {
                    MessageBox.Show(" Check <Pitch Books Consistency> failed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // A failed check withdraws the restart request set above.
                    this.restartBELRIVEX = false;
                }


            }
        }

        //*********************************************************************************************
        private void checkBoxTCL_CheckedChanged(object sender, EventArgs e)
        {
            ActivateResetRestore();
        }

        //*********************************************************************************************
        private void ultraButtonRestSelectAll_Click(object sender, EventArgs e)
        {
            // Same Check All action as ultraButtonSelectAll_Click.
            SelectAll();
        }

        //*********************************************************************************************
        private void buttonRestClearAll_Click(object sender, EventArgs e)
        {
            // Same Uncheck All action as ultraButtonClearAll_Click.
            ClearAll();
        }

        //*********************************************************************************************
        private void buttonTryRestore_Click(object sender, EventArgs e)
        {
            // Same flow as ultraButtonReset_Click, but each checked box calls its manager's
            // Restore, which the prompt describes as restoring from backup, and a success is
            // labelled "Restored".
            if (MessageBox.Show("    Are you sure you want to try restore selected data from backup?" + "\n\r" + "	(This option requires restarting the application)", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    this.cancelultraButton.Enabled = false;

                    this.restartBELRIVEX = true;

                    this.labelWait.Visible = true;
                    this.labelWait.BringToFront();
                    Application.DoEvents();

                    // Raised for the restore and lowered both after the last step and in finally.
                    CommonFunctions.forceGlobalDBRecet = true;
                    bool check_reports_and_pitch = false;

                    // Restore flags follow the reset pattern: (true, false) for the user level and
                    // (false, true) for the other level. Unlike the reset, a portfolio restore
                    // does not touch the active report pad.
                    if (checkBoxAdmin.Checked)
                    {
                        if (CommonFunctions.mainPortLib.adminDBManagement.Restore())
                        {
                            checkBoxAdmin.Text = "Restored";
                            checkBoxAdmin.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxAdmin.Text = "Failed";
                            checkBoxAdmin.ForeColor = Color.Maroon;
                        }
                        checkBoxAdmin.Checked = false;
                    }

                    if (checkBoxRAU.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Restore(true, false))
                        {
                            checkBoxRAU.Text = "Restored";
                            checkBoxRAU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAU.Text = "Failed";
                            checkBoxRAU.ForeColor = Color.Maroon;
                        }

                        checkBoxRAU.Checked = false;
                    }

                    if (checkBoxRAA.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Restore(false, true))
                        {
                            checkBoxRAA.Text = "Restored";
                            checkBoxRAA.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAA.Text = "Failed";
                            checkBoxRAA.ForeColor = Color.Maroon;
                        }
                        checkBoxRAA.Checked = false;
                    }

                    if (checkBoxTCL.Checked)
                    {
                        if (CommonFunctions.mainPortLib.corespondenceListDBManagement.Restore())
                        {
                            checkBoxTCL.Text = "Restored";
                            checkBoxTCL.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxTCL.Text = "Failed";
                            checkBoxTCL.ForeColor = Color.Maroon;
                        }

                        checkBoxTCL.Checked = false;
                    }

                    if (checkBoxPLU.Checked)
                    {
                        if (CommonFunctions.mainPortLib.dataManager.Restore(true, false))
                        {
                            checkBoxPLU.Text = "Restored";
                            checkBoxPLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLU.Text = "Failed";
                            checkBoxPLU.ForeColor = Color.Maroon;
                        }

                        checkBoxPLU.Checked = false;
                    }

                    if (checkBoxPLS.Checked)
                    {
                        if (CommonFunctions.mainPortLib.dataManager.Restore(false, true))
                        {
                            checkBoxPLS.Text = "Restored";
                            checkBoxPLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLS.Text = "Failed";
                            checkBoxPLS.ForeColor = Color.Maroon;
                        }

                        checkBoxPLS.Checked = false;
                    }

                    if (checkBoxRLU.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Restore(true, false))
                        {
                            checkBoxRLU.Text = "Restored";
                            checkBoxRLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLU.Text = "Failed";
                            checkBoxRLU.ForeColor = Color.Maroon;
                        }

                        checkBoxRLU.Checked = false;
                        // Report and pitch book restores request the consistency pass, as in the
                        // reset.
                        check_reports_and_pitch = true;
                    }

                    if (checkBoxRLS.Checked)
                    {
                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Restore(false, true))
                        {
                            checkBoxRLS.Text = "Restored";
                            checkBoxRLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLS.Text = "Failed";
                            checkBoxRLS.ForeColor = Color.Maroon;
                        }

                        checkBoxRLS.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    if (checkBoxPBU.Checked)
                    {
                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Restore(true, false))
                        {
                            checkBoxPBU.Text = "Restored";
                            checkBoxPBU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBU.Text = "Failed";
                            checkBoxPBU.ForeColor = Color.Maroon;
                        }
                        checkBoxPBU.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    if (checkBoxPBS.Checked)
                    {
                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Restore(false, true))
                        {
                            checkBoxPBS.Text = "Restored";
                            checkBoxPBS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBS.Text = "Failed";
                            checkBoxPBS.ForeColor = Color.Maroon;
                        }

                        checkBoxPBS.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    if (check_reports_and_pitch)
                    {
                        // Runs once, after every selected restore, so it checks the restored
                        // report libraries.
                        CheckReportsAndPitchBooksConsistency();
                    }

                    labelWait.SendToBack();
                    CommonFunctions.forceGlobalDBRecet = false;

                    // Reached only without an exception; the finally block still runs after Close.
                    MessageBox.Show(" Operation restore data completed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    this.Close();                    
                }
                finally
                {
                    labelWait.SendToBack();
                    CommonFunctions.forceGlobalDBRecet = false;
                    this.cancelultraButton.Enabled = true;
                }
            }
        }

        //*********************************************************************************************
        private void buttonDefragment_Click(object sender, EventArgs e)
        {
            Defragment();
        }

        //*********************************************************************************************
        private void Defragment()
        {
            // Same outline as the reset and restore handlers, with Defragment calls instead.
            // Unlike them, it leaves CommonFunctions.forceGlobalDBRecet untouched.
            if (MessageBox.Show("Are you sure you want to defragment data now?" + "\n\r" + "(This option requires restarting the application)", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Close stays disabled during the defragment and is enabled again in finally.
                    this.cancelultraButton.Enabled = false;

                    this.restartBELRIVEX = true;

                    this.labelWait.Visible = true;
                    this.labelWait.BringToFront();
                    Application.DoEvents();

                    bool check_reports_and_pitch = false;

                    if (checkBoxAdmin.Checked)
                    {
                        // Each box shows "Working..." and DoEvents repaints it before the blocking
                        // Defragment call, so the user can see which store is being processed.
                        checkBoxAdmin.Text = "Working...";
                        Application.DoEvents();

                        // The trailing true is passed on every Defragment call in this method; the
                        // level flags before it follow the reset pattern.
                        if (CommonFunctions.mainPortLib.adminDBManagement.Defragment(true))
                        {
                            checkBoxAdmin.Text = "Defragmented";
                            checkBoxAdmin.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxAdmin.Text = "Failed";
                            checkBoxAdmin.ForeColor = Color.Maroon;
                        }
                        checkBoxAdmin.Checked = false;
                    }

                    if (checkBoxRAU.Checked)
                    {
                        checkBoxRAU.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Defragment(true, false, true))
                        {
                            checkBoxRAU.Text = "Defragmented";
                            checkBoxRAU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAU.Text = "Failed";
                            checkBoxRAU.ForeColor = Color.Maroon;
                        }

                        checkBoxRAU.Checked = false;
                    }

                    if (checkBoxRAA.Checked)
                    {
                        checkBoxRAA.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainRepLib.portfolioReportAppearanceDBManager.Defragment(false, true, true))
                        {
                            checkBoxRAA.Text = "Defragmented";
                            checkBoxRAA.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRAA.Text = "Failed";
                            checkBoxRAA.ForeColor = Color.Maroon;
                        }
                        checkBoxRAA.Checked = false;
                    }

                    if (checkBoxTCL.Checked)
                    {
                        checkBoxTCL.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainPortLib.corespondenceListDBManagement.Defragment(true))
                        {
                            checkBoxTCL.Text = "Defragmented";
                            checkBoxTCL.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxTCL.Text = "Failed";
                            checkBoxTCL.ForeColor = Color.Maroon;
                        }

                        checkBoxTCL.Checked = false;
                    }

                    if (checkBoxPLU.Checked)
                    {
                        checkBoxPLU.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainPortLib.dataManager.Defragment(true, false, true))
                        {
                            checkBoxPLU.Text = "Defragmented";
                            checkBoxPLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLU.Text = "Failed";
                            checkBoxPLU.ForeColor = Color.Maroon;
                        }

                        checkBoxPLU.Checked = false;
                    }

                    if (checkBoxPLS.Checked)
                    {
                        checkBoxPLS.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainPortLib.dataManager.Defragment(false, true, true))
                        {
                            checkBoxPLS.Text = "Defragmented";
                            checkBoxPLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPLS.Text = "Failed";
                            checkBoxPLS.ForeColor = Color.Maroon;
                        }

                        checkBoxPLS.Checked = false;
                    }

                    if (checkBoxRLU.Checked)
                    {
                        checkBoxRLU.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Defragment(true, false, true))
                        {
                            checkBoxRLU.Text = "Defragmented";
                            checkBoxRLU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLU.Text = "Failed";
                            checkBoxRLU.ForeColor = Color.Maroon;
                        }

                        checkBoxRLU.Checked = false;
                        // Report and pitch book defragments request the consistency pass.
                        check_reports_and_pitch = true;
                    }

                    if (checkBoxRLS.Checked)
                    {
                        checkBoxRLS.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainRepLib.portfolioReportDBManager.Defragment(false, true, true))
                        {
                            checkBoxRLS.Text = "Defragmented";
                            checkBoxRLS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxRLS.Text = "Failed";
                            checkBoxRLS.ForeColor = Color.Maroon;
                        }

                        checkBoxRLS.Checked = false;
                        check_reports_and_pitch = true;
                    }

                    if (checkBoxPBU.Checked)
                    {
                        checkBoxPBU.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Defragment(true, false, true))
                        {
                            checkBoxPBU.Text = "Defragmented";
                            checkBoxPBU.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBU.Text = "Failed";
                            checkBoxPBU.ForeColor = Color.Maroon;
                        }

                        checkBoxPBU.Checked = false;
                        check_reports_and_pitch = true;

                    }

                    if (checkBoxPBS.Checked)
                    {
                        checkBoxPBS.Text = "Working...";
                        Application.DoEvents();

                        if (CommonFunctions.mainPitchBook.reportPitchBookDBManager.Defragment(false, true, true))
                        {
                            checkBoxPBS.Text = "Defragmented";
                            checkBoxPBS.ForeColor = Color.Green;
                        }
                        else
                        {
                            checkBoxPBS.Text = "Failed";
                            checkBoxPBS.ForeColor = Color.Maroon;
                        }

                        checkBoxPBS.Checked = false;
                        check_reports_and_pitch = true;
                    }

                    if (check_reports_and_pitch)
                    {
                        // Runs once, after every selected defragment.
                        CheckReportsAndPitchBooksConsistency();
                    }

                    labelWait.SendToBack();

                    MessageBox.Show(" Operation defragmented data completed.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                finally
                {
                    labelWait.SendToBack();
                    this.cancelultraButton.Enabled = true;
                }
            }
        }

        //*********************************************************************************************
        private void textBoxAdminDatabaseDir_TextChanged(object sender, EventArgs e)
        {

        }

        //*********************************************************************************************
        private void checkBoxExclude_CheckedChanged(object sender, EventArgs e)
        {
            // The Edit List button is shown only while exclusion is checked.
            this.buttonEditExcludeList.Visible = this.checkBoxExclude.Checked;
        }

        //*********************************************************************************************
        private void buttonEditExcludeList_Click(object sender, EventArgs e)
        {
            ListOfExcludeTickersManager fm = null;
            // The exclusion list manager works on the main portfolio library.
            fm = new ListOfExcludeTickersManager(CommonFunctions.mainPortLib);
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The wait cursor covers only the portfolio list search. The finally block
                // restores it even if the search throws, before the dialog opens.
                fm.InitSearchByFullPortfolioList();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            // Shown modally, so this handler returns only after the exclusion list window closes.
            fm.ShowDialog();
        }

    }
}
