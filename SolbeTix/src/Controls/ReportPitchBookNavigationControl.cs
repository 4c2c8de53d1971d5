/*
 * Init loads the books of three datasets from CommonFunctions.mainPitchBook into the first combo,
 * each with its reports in ReportOrder order. Choosing a book fills the second combo and selects
 * its first report, and the reports handler passes that report to the main window through
 * ShowSelectedReport. The filling flag mutes both selection handlers while code changes the
 * combos. It is always reset in a finally block. The last chosen book and report are written to
 * application settings, and printing or exporting walks every report of the book, showing and
 * running each in the pad first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SolbeTix.GUI;
using SolbeTix.Management;
using CommonFunctions = SolbeTix.Management.CommonFunctions;

namespace SolbeTix.Controls
{
    /// <summary>
    /// Pitch-book navigation of the report pad: the pitch books of the User, Shared and Dorvera
    /// libraries and the reports of the chosen book. Choosing a report shows it in the pad; the
    /// whole book can be printed or exported report by report.
    /// </summary>
    public partial class ReportPitchBookNavigationControl : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label labelPitchBook;
        public System.Windows.Forms.ComboBox comboBoxPitchBooks;
        public System.Windows.Forms.ComboBox comboBoxReports;
        private System.Windows.Forms.Button buttonPrev;
        private System.Windows.Forms.Button buttonNext;

        /// <summary>
        /// The chosen pitch book; null when none is chosen.
        /// </summary>
        public ReportPitchBookNavigation currentPitchBook = null;
        /// <summary>
        /// True while code changes the combos. Both SelectedIndexChanged handlers then do nothing,
        /// so a change made by code never shows a report.
        /// </summary>
        private bool filling = false;

        public ReportPitchBookNavigationControl()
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

        /// <summary>
        /// Refills the list of pitch books from the pitch-book databases, keeping the chosen book
        /// when it still exists.
        /// </summary>
        public void Init()
        {
            // The GUID is saved before the lists and currentPitchBook are cleared below.
            string keepGuid = currentPitchBook == null ? null : currentPitchBook.GuidOfReportPitchBook;
            try
            {
                filling = true;
                comboBoxPitchBooks.Items.Clear();
                comboBoxReports.Items.Clear();
                currentPitchBook = null;
                ReportPitchBooksManagement manager = CommonFunctions.mainPitchBook;
                // Returning here still runs the finally block but skips the reselection below, so
                // the lists stay empty.
                if (manager == null)
                {
                    return;
                }
                // Call order fixes the combo order: all U books, then S, then Z, each sorted by
                // name.
                AddPitchBooks(manager.dataSetLocalReportsPitchBooks, 'U');
                AddPitchBooks(manager.dataSetSharedReportsPitchBooks, 'S');
                AddPitchBooks(manager.dataSetDorveraReportsPitchBooks, 'Z');
            }
            finally
            {
                filling = false;
            }
            // SelectPitchBook sets the flag itself, so the kept book is reselected without showing
            // a report. The report combo is left with no choice.
            if (keepGuid != null)
            {
                SelectPitchBook(keepGuid, null);
            }
        }

        private void AddPitchBooks(DataSet set, char markOfDB)
        {
            // A dataset missing either table adds nothing.
            if (set == null || !set.Tables.Contains("ListReportBooks") || !set.Tables.Contains("ReportBookContext"))
            {
                return;
            }
            // The empty filter takes every row, sorted by name.
            foreach (DataRow book in set.Tables["ListReportBooks"].Select("", "Name ASC"))
            {
                ReportPitchBookNavigation navigation = new ReportPitchBookNavigation();
                // Name and the GUID columns are cast directly. Only Description accepts DBNull,
                // which becomes an empty string.
                navigation.Name = (string)book["Name"];
                navigation.GuidOfReportPitchBook = (string)book["ReportBookGuid"];
                navigation.GuidOfGroup = (string)book["GroupGuid"];
                navigation.description = book["Description"] is DBNull ? string.Empty : (string)book["Description"];
                navigation.markOfDB = markOfDB;
                // Quotes are doubled to keep the filter expression valid. For example, GUID a'b
                // becomes 'a''b'.
                DataRow[] items = set.Tables["ReportBookContext"].Select(string.Format("ReportBookGuid = '{0}'", navigation.GuidOfReportPitchBook.Replace("'", "''")), "ReportOrder ASC");
                for (int i = 0; i < items.Length; i++)
                {
                    ReportPitchBookNavigationItem item = new ReportPitchBookNavigationItem();
                    item.ReportName = (string)items[i]["ReportName"];
                    item.ReportGuid = (string)items[i]["ReportGuid"];
                    item.ReportShareLevel = (string)items[i]["ReportShareLevel"];
                    // Reports are keyed 1, 2, 3 and so on, in ReportOrder order.
                    navigation.Items.Add(i + 1, item);
                }
                comboBoxPitchBooks.Items.Add(new PitchBookEntry(navigation));
            }
        }

        /// <summary>
        /// Restores the pitch book and report of the last session. markOfDB is 'U', 'S' or 'Z';
        /// a missing book leaves the navigation without a choice.
        /// </summary>
        public void RestoreReportPitchBook(string dorveraPitchBookName, char markOfDB, string pitchBookName, string pitchBookGuid,
            string reportGuid, bool display, bool run)
        {
            // Init runs first so that the book is looked up among current data. The match is by
            // GUID only.
            Init();
            if (pitchBookGuid == null)
            {
                return;
            }
            SelectPitchBook(pitchBookGuid, reportGuid);
            // The report is shown only when reportGuid matched an entry; run is passed on
            // unchanged.
            if (display && comboBoxReports.SelectedIndex != -1)
            {
                ShowSelectedReport(run);
            }
        }

        private void SelectPitchBook(string pitchBookGuid, string reportGuid)
        {
            try
            {
                filling = true;
                for (int i = 0; i < comboBoxPitchBooks.Items.Count; i++)
                {
                    // The first book with the GUID wins. FillReports is called directly because
                    // the muted handler would not do it.
                    if (((PitchBookEntry)comboBoxPitchBooks.Items[i]).navigation.GuidOfReportPitchBook == pitchBookGuid)
                    {
                        comboBoxPitchBooks.SelectedIndex = i;
                        FillReports();
                        break;
                    }
                }
                // No break, so the last matching report wins. When nothing matches, the report
                // combo keeps no selection.
                for (int i = 0; reportGuid != null && i < comboBoxReports.Items.Count; i++)
                {
                    if (((ReportEntry)comboBoxReports.Items[i]).item.ReportGuid == reportGuid)
                    {
                        comboBoxReports.SelectedIndex = i;
                    }
                }
            }
            finally
            {
                filling = false;
            }
        }

        private void FillReports()
        {
            comboBoxReports.Items.Clear();
            PitchBookEntry entry = comboBoxPitchBooks.SelectedItem as PitchBookEntry;
            // currentPitchBook always follows the combo and becomes null when no book is chosen.
            currentPitchBook = entry == null ? null : entry.navigation;
            if (currentPitchBook != null)
            {
                foreach (KeyValuePair<long, ReportPitchBookNavigationItem> pair in currentPitchBook.Items)
                {
                    comboBoxReports.Items.Add(new ReportEntry(pair.Value));
                }
                // Stored as mark, name and GUID joined by ";". For example, 'S', "Q1" and "g1"
                // give "S;Q1;g1". The setting is only assigned here.
                Properties.Settings.Default.PitchBookLastSession = currentPitchBook.markOfDB + ";" + currentPitchBook.Name + ";" + currentPitchBook.GuidOfReportPitchBook;
            }
            if (CommonFunctions.mainWind != null)
            {
                // Main-window actions for the book are enabled only while a book is chosen.
                CommonFunctions.mainWind.EnableActionsForCurrentPitchBook(currentPitchBook != null, false);
            }
        }

        private void comboBoxPitchBooks_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (filling)
            {
                return;
            }
            // For a user's choice, selecting report 0 fires the reports handler, which shows the
            // report without running it.
            FillReports();
            if (comboBoxReports.Items.Count > 0)
            {
                comboBoxReports.SelectedIndex = 0;
            }
        }

        private void comboBoxReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!filling && comboBoxReports.SelectedIndex != -1)
            {
                ShowSelectedReport(false);
            }
        }

        private ReportPadForm GetPad()
        {
            // Prefers the form hosting this control and falls back to the main window's active
            // report pad.
            ReportPadForm pad = FindForm() as ReportPadForm;
            if (pad == null && CommonFunctions.mainWind != null)
            {
                pad = CommonFunctions.mainWind.GetActiveReportPad();
            }
            return pad;
        }

        /// <summary>
        /// Shows the chosen report of the book in the pad, and runs it when asked.
        /// </summary>
        public bool ShowSelectedReport(bool run)
        {
            ReportEntry entry = comboBoxReports.SelectedItem as ReportEntry;
            ReportPadForm pad = GetPad();
            // ForEachReport relies on this false result to skip the action for a report.
            if (entry == null || pad == null || CommonFunctions.mainWind == null)
            {
                return false;
            }
            // Stored as report name and GUID joined by ";".
            Properties.Settings.Default.PitchReportLastSession = entry.item.ReportName + ";" + entry.item.ReportGuid;
            // The report is shown through the main window by share level and GUID. The pad is only
            // used to run it.
            CommonFunctions.mainWind.ShowReportFromLibrary(entry.item.ReportShareLevel, entry.item.ReportGuid);
            if (run)
            {
                pad.RunCurrentReport();
            }
            return true;
        }

        private void buttonPrev_Click(object sender, EventArgs e)
        {
            // Changing the index fires the reports handler, which shows the new report.
            if (comboBoxReports.SelectedIndex > 0)
            {
                comboBoxReports.SelectedIndex--;
            }
        }

        private void buttonNext_Click(object sender, EventArgs e)
        {
            // With no selection and some items, -1 is below Count - 1, so Next selects report 0.
            // On an empty list nothing happens.
            if (comboBoxReports.SelectedIndex < comboBoxReports.Items.Count - 1)
            {
                comboBoxReports.SelectedIndex++;
            }
        }

        /// <summary>
        /// Runs every report of the book in turn and hands each to the action.
        /// </summary>
        private void ForEachReport(Action<ReportPadForm> action)
        {
            ReportPadForm pad = GetPad();
            if (currentPitchBook == null || pad == null)
            {
                return;
            }
            // The flag stays set through the loop so that the handler does not show each report
            // again. Restoring the index therefore leaves the pad showing the last report
            // processed.
            int selected = comboBoxReports.SelectedIndex;
            try
            {
                filling = true;
                for (int i = 0; i < comboBoxReports.Items.Count; i++)
                {
                    comboBoxReports.SelectedIndex = i;
                    // Each report is shown and run before the action, and the action always
                    // receives the same pad.
                    if (ShowSelectedReport(true))
                    {
                        action(pad);
                    }
                }
                if (selected != -1)
                {
                    comboBoxReports.SelectedIndex = selected;
                }
            }
            finally
            {
                filling = false;
            }
        }

        public void PrintPitchBook()
        {
            ForEachReport(delegate (ReportPadForm pad) { pad.reportUnitControl.PrintReport(); });
        }

        public void ExportPitchBookToExcel()
        {
            ForEachReport(delegate (ReportPadForm pad) { pad.reportUnitControl.ExportToExcel(); });
        }

        /// <summary>
        /// The PDF files of all reports of the book.
        /// </summary>
        public StringCollection ExportPitchBookToPDF()
        {
            // Every ToPDF call gets these same two collections. The method returns only files.
            StringCollection files = new StringCollection();
            StringCollection bookmarks = new StringCollection();
            ForEachReport(delegate (ReportPadForm pad) { pad.reportUnitControl.ToPDF(files, bookmarks); });
            return files;
        }

        private class PitchBookEntry
        {
            public ReportPitchBookNavigation navigation;

            public PitchBookEntry(ReportPitchBookNavigation navigation)
            {
                this.navigation = navigation;
            }

            public override string ToString()
            {
                // Any mark other than 'U' or 'S' gets the third library label.
                string library = navigation.markOfDB == 'U' ? "User" : (navigation.markOfDB == 'S' ? "Shared" : "Dorvera");
                return navigation.Name + " (" + library + ")";
            }
        }

        private class ReportEntry
        {
            public ReportPitchBookNavigationItem item;

            public ReportEntry(ReportPitchBookNavigationItem item)
            {
                this.item = item;
            }

            public override string ToString()
            {
                return item.ReportName;
            }
        }

        private void InitializeComponent()
        {
            this.labelPitchBook = new System.Windows.Forms.Label();
            this.comboBoxPitchBooks = new System.Windows.Forms.ComboBox();
            this.comboBoxReports = new System.Windows.Forms.ComboBox();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.buttonNext = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelPitchBook
            // 
            this.labelPitchBook.Location = new System.Drawing.Point(4, 4);
            this.labelPitchBook.Name = "labelPitchBook";
            this.labelPitchBook.Size = new System.Drawing.Size(70, 18);
            this.labelPitchBook.Text = "Pitch Book:";
            // 
            // comboBoxPitchBooks
            // 
            this.comboBoxPitchBooks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPitchBooks.Location = new System.Drawing.Point(76, 2);
            this.comboBoxPitchBooks.Name = "comboBoxPitchBooks";
            this.comboBoxPitchBooks.Size = new System.Drawing.Size(220, 21);
            this.comboBoxPitchBooks.TabIndex = 0;
            this.comboBoxPitchBooks.SelectedIndexChanged += new System.EventHandler(this.comboBoxPitchBooks_SelectedIndexChanged);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Location = new System.Drawing.Point(4, 26);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(30, 21);
            this.buttonPrev.TabIndex = 1;
            this.buttonPrev.Text = "<";
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // comboBoxReports
            // 
            this.comboBoxReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReports.Location = new System.Drawing.Point(36, 26);
            this.comboBoxReports.Name = "comboBoxReports";
            this.comboBoxReports.Size = new System.Drawing.Size(226, 21);
            this.comboBoxReports.TabIndex = 2;
            this.comboBoxReports.SelectedIndexChanged += new System.EventHandler(this.comboBoxReports_SelectedIndexChanged);
            // 
            // buttonNext
            // 
            this.buttonNext.Location = new System.Drawing.Point(266, 26);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(30, 21);
            this.buttonNext.TabIndex = 3;
            this.buttonNext.Text = ">";
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // ReportPitchBookNavigationControl
            // 
            this.Controls.Add(this.labelPitchBook);
            this.Controls.Add(this.comboBoxPitchBooks);
            this.Controls.Add(this.buttonPrev);
            this.Controls.Add(this.comboBoxReports);
            this.Controls.Add(this.buttonNext);
            this.Name = "ReportPitchBookNavigationControl";
            this.Size = new System.Drawing.Size(300, 50);
            this.ResumeLayout(false);
        }
    }
}
