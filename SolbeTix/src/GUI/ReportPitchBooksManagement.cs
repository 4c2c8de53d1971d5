/*
 * Implements the modal form that lists report pitch books from three libraries, User, Shared and
 * Dorvera, in one grid and lets the user create, edit or view, copy, delete and, in lookup mode,
 * pick one. Each library's DataSet is loaded through ReportPitchBookDBManager, and
 * RefreshlistOfReportPitchBooksSortedBy rebuilds the grid from those sets. Each book row carries
 * its library name, group guid and book guid in cell tags, and every command reads the selection
 * back from those tags. After any change the code calls SaveState, then the rebuild, then
 * RestoreState, so group headers keep their open or closed state, and User and Shared changes are
 * then written to their directories. The static helpers turn a book's DataSet rows or a
 * ReportPitchBookNavigation into the ReportPitchBook XML text that the edit dialog and the report
 * pads use.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Windows.Forms;
using SolbeTix.Controls;
using SolbeTix.Constants;
using SolbeTix.Management;
using System.Xml;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace SolbeTix.GUI
{
	public partial class ReportPitchBooksManagement : Form
	{
        /// <summary>
        /// InitializeComponent must run first because it creates the three DataSet instances.
        /// setLocal, setShared and setDorvera are then made to refer to those same objects, so data
        /// loaded into one name is visible under the other. The DB manager receives this form, and
        /// Load(true, true, true) fills all three levels before the Load event first builds the
        /// grid.
        /// </summary>
        public ReportPitchBooksManagement()
        {
			InitializeComponent();
			// Publishes this form through a static field on CommonFunctions so other windows can
			// reach the open pitch book manager.
			CommonFunctions.mainPitchBook = this;
			this.listOfReportPitchBooks.manager = this; 
			this.setLocal = dataSetLocalReportsPitchBooks;
			this.setShared = dataSetSharedReportsPitchBooks;
            this.setDorvera = dataSetDorveraReportsPitchBooks;
			this.reportPitchBookDBManager = new ReportPitchBookDBManager(this);
            this.reportPitchBookDBManager.Load(true, true, true);
        }

        /// <summary>
        /// Clears the grid, then refills it from the three data sets in a fixed order. Only
        /// columnIndex is kept, in lastSortColumnIndex, and callers pass it back on later
        /// refreshes. preserveSort is not read, and the rows are always ordered ascending by group
        /// name and then by book name.
        /// </summary>
        public void RefreshlistOfReportPitchBooksSortedBy(int columnIndex, bool preserveSort)
        {
            string directionASC = " ASC";

            lastSortColumnIndex = columnIndex;

            // Clears every column's sort indicator, because the rebuilt rows follow the fixed
            // ascending order and not a column sort.
            for (int i = 0; i < listOfReportPitchBooks.fpSpread1.Sheets[0].Columns.Count; i++)
            {
                listOfReportPitchBooks.fpSpread1.Sheets[0].Columns[i].SortIndicator = SortIndicator.None;
            }

            DateTime position = DateTime.Now;

            try
            {
                this.Cursor = Cursors.WaitCursor;
                listOfReportPitchBooks.fpSpread1.SuspendLayout();
                // Setting RowCount to zero removes every existing row, so each call rebuilds the
                // grid from nothing.
                listOfReportPitchBooks.fpSpread1_Sheet1.RowCount = 0;

                Color color0 = Color.Black;
                // currentColor is passed by ref through all three AddShareLevel calls, so row
                // striping continues across library boundaries instead of restarting. It starts
                // equal to color1, so the first book row shown gets color2 (224, 233, 243), the
                // next gets AliceBlue, and so on.
                Color currentColor = Color.AliceBlue;
                Color color1 = Color.AliceBlue;
                Color color2 = Color.FromArgb(224, 233, 243);

                // The call order fixes the grid order as User, Shared, Dorvera. Only the Dorvera
                // rows are built with noDelete set.
                AddShareLevel(setLocal, shareLevel1Name, directionASC, ref currentColor, ref color1, ref color2, false);

                AddShareLevel(setShared, shareLevel2Name, directionASC, ref currentColor, ref color1, ref color2, false);

                AddShareLevel(setDorvera, shareLevel3Name, directionASC, ref currentColor, ref color1, ref color2, true);
            }
            finally
            {
                // The finally block resumes layout, restores single-row selection and resets the
                // cursor even if filling the grid throws, so the form never stays frozen under a
                // wait cursor.
                listOfReportPitchBooks.fpSpread1.ResumeLayout(true);
                listOfReportPitchBooks.fpSpread1_Sheet1.OperationMode = OperationMode.SingleSelect;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds one library to the grid: a level header row, then for each group a subgroup row
        /// followed by that group's book rows. Nothing is added when the set has no Groups table,
        /// and the level header appears only when at least one group row exists. Whenever Groups
        /// exists, a ListReportBooks table is also read. The tags written on each book row are read
        /// back later by GetSelectedReportPitchBookDescription, DeleteSubGroup and
        /// DeleteReportPitchBook.
        /// </summary>
        private void AddShareLevel(System.Data.DataSet set, string groupName, string directionASC, ref Color currentColor, ref Color color1, ref Color color2, bool noDelete)
        {
            Color colorGroup = Color.LightSteelBlue;
            Color colorSubGroup = Color.FromArgb(210, 217, 240);

            int j = 0;
            int k = 0;
            string currGroupGuid = null;
            string reportBookGuid = null;
            string subGroupName = null;
            DataRow[] rowsReportPitchBooks = null;
            string lastSubGroupName = string.Empty;

            if (set.Tables.Contains("Groups"))
            {
                // An empty filter selects every group. The sort string becomes "GroupName  ASC",
                // because directionASC already begins with a space.
                DataRow[] rows = set.Tables["Groups"].Select("", "GroupName " + directionASC);

                for (j = 0; j < rows.Length; j++)
                {
                    // The level header is emitted inside the loop at the first group, so a library
                    // with zero groups adds no rows at all.
                    if (j == 0)
                    {//Открытие группы первого уровня
                        listOfReportPitchBooks.PrepareSpreadRowForGroup(colorGroup, groupName);
                    }//Открытие группы первого уровня

                    currGroupGuid = (string)rows[j]["GroupGuid"];
                    subGroupName = (string)rows[j]["GroupName"];

                    // The subgroup row receives the library name, the group guid and noDelete, so
                    // the list control can tie it back to its group. Rows built for Dorvera get
                    // noDelete set to true.
                    listOfReportPitchBooks.PrepareSpreadRowForSubGroup(colorSubGroup, subGroupName, groupName, currGroupGuid, noDelete);

                    // Books are matched to the current group by GroupGuid and sorted by Name. A
                    // group with no books still shows its subgroup row.
                    rowsReportPitchBooks = set.Tables["ListReportBooks"].Select(string.Format("GroupGuid='{0}'", currGroupGuid), "Name " + directionASC);

                    lastSubGroupName = string.Empty;

                    for (k = 0; k < rowsReportPitchBooks.Length; k++)
                    {
                        reportBookGuid = (string)rowsReportPitchBooks[k]["ReportBookGuid"];

                        // A Dorvera book is hidden when its key "Z;" + group guid + ";" + book
                        // guid equals the configured default. For example, group "g1" and book
                        // "b7" give "Z;g1;b7". Because && binds tighter than ||, AdventPitchBook
                        // is compared when AccountingSystem is "Other", and OtherPitchBook is
                        // compared otherwise. A skipped row does not flip the row color.
                        if (groupName == "Dorvera" &&
                                (SolbeTix.Properties.Settings.Default.AccountingSystem == "Other" &&
                                    SolbeTix.Properties.Settings.Default.AdventPitchBook == "Z;" + currGroupGuid + ";" + reportBookGuid ||
                                    SolbeTix.Properties.Settings.Default.AccountingSystem != "Other" &&
                                    SolbeTix.Properties.Settings.Default.OtherPitchBook == "Z;" + currGroupGuid + ";" + reportBookGuid))
                        { // Эта книга отчётов используется, как резервная "Портфели{по умолчанию}" - нельзя давать переименовывать
                            continue;
                        }

                        // Flips the stripe color only for rows that are actually added. Because
                        // the colors are ref parameters, the change carries over to the next group
                        // and the next library.
                        if (object.Equals(currentColor, color1))
                            currentColor = color2;
                        else
                            currentColor = color1;

                        // The list control appends the row and returns its index, and the cell
                        // writes below use that index.
                        int rowIndex = listOfReportPitchBooks.PrepareSpreadRowForReportPitchBook(currentColor, noDelete);

                        //0
                        listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[rowIndex, listOfReportPitchBooks.colEditReportPitchBook].Tag = groupName;

                        //1
                        listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[rowIndex, listOfReportPitchBooks.colReportPitchBookName].Value = (string)rowsReportPitchBooks[k]["Name"];

                        reportBookGuid = (string)rowsReportPitchBooks[k]["ReportBookGuid"];
                        // The book guid is kept in the name cell's Tag, while the visible Value
                        // holds the book name.
                        listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[rowIndex, listOfReportPitchBooks.colReportPitchBookName].Tag = reportBookGuid;

                        //2
                        listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[rowIndex, listOfReportPitchBooks.colDescription].Value = (string)rowsReportPitchBooks[k]["Description"];

                        // The group guid is kept in the description cell's Tag.
                        // GetSelectedReportPitchBookDescription needs both guids to locate the
                        // book.
                        listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[rowIndex, listOfReportPitchBooks.colDescription].Tag = currGroupGuid;
                    }
                }
            }
        }

        /// <summary>
        /// Runs each time the form loads. It shows the Set button only when asLookUp is true, then
        /// rebuilds the grid from the data already loaded. The first load saves no state. If that
        /// first fill gives more than 20 rows, ExpandCollapseAllGroups is called. Later loads save
        /// the open state of the groups before the rebuild and restore it afterward.
        /// </summary>
        private void ReportPitchBooksManagement_Load(object sender, EventArgs e)
        {
            bool visibled = asLookUp;
            this.ultraToolbarsManager1.Toolbars[0].Tools["Set"].SharedProps.Visible = visibled;


            if (!firstTime) SaveState();

            RefreshlistOfReportPitchBooksSortedBy(-1, false);

            if (listOfReportPitchBooks.fpSpread1.Sheets[0].RowCount > 20 && firstTime)
            {
                listOfReportPitchBooks.ExpandCollapseAllGroups();
            }
            if (!firstTime)
            {
                RestoreState();
            }
            // Cleared only after the first pass, so the more-than-20-rows rule applies to the
            // first load only.
            firstTime = false;
        }


        //Saves Open state of Groups
        private void SaveState()
        {
            // Column 0 is the column whose Tag AddShareLevel fills with the library name, the same
            // column as listOfReportPitchBooks.colEditReportPitchBook.
            int colEditReportLibrary = 0;
            groupUserIsOpen = false;
            groupSharedIsOpen = false;
            groupDorveraIsOpen = false;

            for (int i = 0; i < listOfReportPitchBooks.fpSpread1.Sheets[0].RowCount; i++)
            {
                if (listOfReportPitchBooks.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag != null)
                {
                    switch ((string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[i, colEditReportLibrary].Tag)
                    {
                        case "User":
                            groupUserIsOpen = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";
                            break;
                        case "Shared":
                            groupSharedIsOpen = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";
                            break;
                        case "Dorvera":
                            groupDorveraIsOpen = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        //Restores Open state of Groups
        private void RestoreState()
        {
            int colEditReportLibrary = 0;
            // -1 marks a library that has no matching row in the new grid, and no click is sent
            // for it.
            int indexUser = -1;
            int indexShared = -1;
            int indexDorvera = -1;

            for (int i = 0; i < listOfReportPitchBooks.fpSpread1.Sheets[0].RowCount; i++)
            {
                if (listOfReportPitchBooks.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag != null)
                {
                    switch ((string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[i, colEditReportLibrary].Tag)
                    {
                        case "User":
                            indexUser = i;
                            break;
                        case "Shared":
                            indexShared = i;
                            break;
                        case "Dorvera":
                            indexDorvera = i;
                            break;
                        default:
                            break;
                    }
                }
            }

            FarPoint.Win.Spread.CellClickEventArgs cell;
            if (!groupUserIsOpen && indexUser != -1)
            {
                // The handler is invoked directly with a null sender and a CellClickEventArgs
                // built for the found row at column 0.
                cell = new CellClickEventArgs(null, indexUser, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, true);
                listOfReportPitchBooks.fpSpread1_CellClick(null, cell);
            }

            if (!groupSharedIsOpen && indexShared != -1)
            {
                cell = new CellClickEventArgs(null, indexShared, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, true);
                listOfReportPitchBooks.fpSpread1_CellClick(null, cell);
            }

            if (!groupDorveraIsOpen && indexDorvera != -1)
            {
                cell = new CellClickEventArgs(null, indexDorvera, 0, 0, 0, System.Windows.Forms.MouseButtons.Left, false, true);
                listOfReportPitchBooks.fpSpread1_CellClick(null, cell);
            }
        }

        /// <summary>
        /// Routes toolbar clicks by tool key. The keys match the ButtonTool keys the form's toolbar
        /// is built with, and any other key, such as Print or PrintPreview, is ignored.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
            switch (e.Tool.Key)
            {
                case "CopyTo":
                    CopyReportPitchBookTo();
                    break;
                case "Set":
                    SetReportPitchBook();
                    break;
                case "ViewEdit":
                    EditViewReportPitchBook(null);
                    break;
                case "NewReportPitchBook":
                    CreateReportPitchBook();
                    break;
                case "Close":
                    // Sets DialogResult to Cancel before closing, so a caller that opened the form
                    // with ShowDialog sees Cancel rather than OK.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case "RefreshList":
                    RefreshPitckBooks();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reloads all three libraries from storage, unlike the other refresh paths, which only
        /// rebuild the grid from the sets in memory. It then rebuilds the grid while keeping group
        /// states. Finally it re-initializes the navigation control of the active report pad, if
        /// there is one.
        /// </summary>
        public void RefreshPitckBooks()
        {
            this.reportPitchBookDBManager.Load(true, true, true);
            SaveState();
            RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
            RestoreState();
            global::SolbeTix.GUI.ReportPadForm f = CommonFunctions.mainWind.GetActiveReportPad();
            if (f != null)
            {
                try
                {
                    // timeOfRestoreSettings is raised only while the pad's navigation control is
                    // re-initialized. The finally block lowers it again even if Init throws.
                    f.timeOfRestoreSettings = true;
                    f.reportPitchBookNavigationControl.Init();
                }
                finally
                {
                    f.timeOfRestoreSettings = false;

                }
            }
        }

        /// <summary>
        /// Lookup-mode selection. It packages the selected book as a ReportPitchBookNavigation and
        /// closes the form with OK. The field is cleared first, so a caller sees null unless a book
        /// was actually set. The description must be non-null, and that happens only when the book
        /// has at least one ReportBookContext row. A book with no reports, a header row or no
        /// selection all lead to the warning.
        /// </summary>
        private void SetReportPitchBook()
        {
            this.ReportPitchBookSetNavig = null;
            char markOfDB = '0';
            string ReportPitchBookDescription; string title;
            string shareLevelName = null;
            string GroupGuid = null;
            string ReportBookGuid = null;
            string Description = null;
            string ReportPitchBookName = null;
            bool userLevelRep = false;
            DataRow[] rows = null;

            ReportPitchBookDescription = this.GetSelectedReportPitchBookDescription(out title, ref shareLevelName, ref GroupGuid, ref ReportBookGuid, ref Description, ref ReportPitchBookName, ref userLevelRep, out rows);
            if (ReportPitchBookDescription != null)
            {
                // Maps the library name to a one-letter database mark: User to 'U', Shared to 'S',
                // Dorvera to 'Z'. Any other name leaves '0', and the check below rejects it.
                // EditViewReportPitchBook maps the same letters back to data sets.
                switch (shareLevelName)
                {
                    case "User":
                        markOfDB = 'U';
                        break;
                    case "Shared":
                        markOfDB = 'S';
                        break;
                    case "Dorvera":
                        markOfDB = 'Z';
                        break;
                    default:
                        break;
                }
                if (markOfDB != '0' && ReportBookGuid != null && GroupGuid != null)
                {
                    this.ReportPitchBookSetNavig = new ReportPitchBookNavigation();
                    this.ReportPitchBookSetNavig.Name = ReportPitchBookName;
                    this.ReportPitchBookSetNavig.description = Description;
                    this.ReportPitchBookSetNavig.markOfDB = markOfDB;
                    this.ReportPitchBookSetNavig.GuidOfReportPitchBook = ReportBookGuid;
                    this.ReportPitchBookSetNavig.GuidOfGroup = GroupGuid;
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                }
                else
                {
                    WarningMessage();
                }
            }
            else
            {
                WarningMessage();
            }
        }

        /// <summary>
        /// Opens the modal create dialog in new mode. The grid is rebuilt, with group states kept,
        /// only when the dialog reports that the list needs a refresh. needRefresh is then raised
        /// for callers of this form.
        /// </summary>
        public void CreateReportPitchBook()
        {
            CreateEditReportPitchBook createEditReportPitchBook = new CreateEditReportPitchBook();
            createEditReportPitchBook.mainForm = this;
            createEditReportPitchBook.Mode = CreateEditReportPitchBook.PitchBookDialogMode.modeNew;
            createEditReportPitchBook.Init();
            createEditReportPitchBook.ShowDialog();

            if (createEditReportPitchBook.needRefreshList == true)
            {
                needRefresh = true;
                SaveState();
                RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                RestoreState();
            }
        }


        /// <summary>
        /// Deletes the group on the selected subgroup row. It uses the active cell's row, or the
        /// first selection range when there is no active cell, and returns silently when neither
        /// exists. Only User and Shared groups are deleted, and only after the user answers Yes.
        /// The grid is rebuilt before the data set is written to disk, and both steps happen only
        /// when DeleteGroup reports that it removed something.
        /// </summary>
        public void DeleteSubGroup()
        {
            int selectedRowIndex = -1;
            Cell activeCell = this.listOfReportPitchBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
                selectedRowIndex = activeCell.Row.Index;
            else
            {
                CellRange[] rng = listOfReportPitchBooks.fpSpread1_Sheet1.GetSelections();
                if (rng.Length == 0)
                    return;
                selectedRowIndex = rng[0].Row;
            }

            //В ячейке listOfReportPitchBooks.colGroupNameTwo[1] содержится имя подгруппы
            string currentSubGroupName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colGroupNameTwo].Value;
            //В ячейке listOfReportPitchBooks.colEditReportPitchBook[0] содержится имя группы
            string groupName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colEditReportPitchBook].Tag;
            // В ячейке listOfReportPitchBooks.colDescription[2] содержится GUID подгруппы
            string sGroupGuid = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colDescription].Tag;

            // Dorvera groups and unknown library names leave set null, so nothing is prompted or
            // deleted.
            DataSet set = null;
            switch (groupName)
            {
                case "User":
                    set = setLocal;
                    break;
                case "Shared":
                    set = setShared;
                    break;
                case "Dorvera":
                    set = null;
                    break;
                default:
                    break;
            }
            if (set != null && MessageBox.Show("Are you sure you want to delete\n\r" + currentSubGroupName + " subgroup\r\nfrom <" + groupName + "> group?", "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // DeleteGroup returns a count. Zero means nothing was removed, and then neither
                // the grid nor the files are touched.
                int cntDeleted = this.reportPitchBookDBManager.DeleteGroup(sGroupGuid, set);

                if (cntDeleted > 0)
                {
                    needRefresh = true;
                    SaveState();
                    RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                    RestoreState();
                    // Сохраняем в базе окончательный результат
                    SaveUpdatedDataBase(groupName, set);
                }
            }
        }



        /// <summary>
        /// Deletes the selected book, using the same row-selection and library rules as
        /// DeleteSubGroup. The book guid comes from the name cell's Tag, and the data set is chosen
        /// by the library name in column 0's Tag. After a successful delete the grid is rebuilt and
        /// the library is written to its directory.
        /// </summary>
        public void DeleteReportPitchBook()
        {
            int selectedRowIndex = -1;
            Cell activeCell = this.listOfReportPitchBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
                selectedRowIndex = activeCell.Row.Index;
            else
            {
                CellRange[] rng = listOfReportPitchBooks.fpSpread1_Sheet1.GetSelections();
                if (rng.Length == 0)
                    return;
                selectedRowIndex = rng[0].Row;
            }

            string currentReportPitchBookName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colReportPitchBookName].Value;
            string groupName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colEditReportPitchBook].Tag;
            string reportSubGroupGuid = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colDescription].Tag;
            string reportPitchBookGuid = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colReportPitchBookName].Tag;

            // As with subgroups, Dorvera books cannot be deleted.
            DataSet set = null;
            switch (groupName)
            {
                case "User":
                    set = setLocal;
                    break;
                case "Shared":
                    set = setShared;
                    break;
                case "Dorvera":
                    set = null;
                    break;
                default:
                    break;
            }
            if (set != null && MessageBox.Show("Are you sure you want to delete\n\r" + currentReportPitchBookName + " pitch book\r\nfrom <" + groupName + "> group?", "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                // The book is removed by guid alone from the chosen data set. The group guid read
                // above is not passed to the manager.
                int cntDeleted = this.reportPitchBookDBManager.DeleteReportPitchBook(reportPitchBookGuid, set);

                if (cntDeleted > 0)
                {
                    needRefresh = true;
                    SaveState();
                    RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                    RestoreState();
                    // Сохраняем в базе окончательный результат
                    SaveUpdatedDataBase(groupName, set);
                }
            }
        }

        /// <summary>
        /// Reads the selected row's tags and values into the ref parameters, then builds the book's
        /// XML description from the matching data set. It returns null when nothing is selected,
        /// when the row lacks a library name or either guid, as header rows may, or when the book
        /// has no report rows. shareLevelName, GroupGuid and ReportBookGuid are assigned only when
        /// their tags are present, so the caller's starting values survive otherwise.
        /// </summary>
        private string GetSelectedReportPitchBookDescription(out string Title, ref string shareLevelName, ref string GroupGuid, ref string ReportBookGuid, ref string Description, ref string ReportPitchBookName, ref bool existUserLevelReport, out DataRow[] rows)
        {
            rows = null;
            Title = string.Empty;
            string retVal = null;
            int selectedRowIndex = -1;
            DataSet set;
            Cell activeCell = this.listOfReportPitchBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
                selectedRowIndex = activeCell.Row.Index;
            else
            {
                CellRange[] rng = listOfReportPitchBooks.fpSpread1_Sheet1.GetSelections();
                // With no active cell and no selection, it returns null at once. Title is empty
                // and rows is null in that case.
                if (rng.Length == 0)
                    return retVal;
                selectedRowIndex = rng[0].Row;
            }

            // В ячейке listOfReportPitchBooks.colEditReportPitchBook[0] содержимое Tag - уровень доступа группы 
            if (listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colEditReportPitchBook].Tag is string)
                shareLevelName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colEditReportPitchBook].Tag;

            // В ячейке listOfReportPitchBooks.colDescription[2] содержимое Tag - гуид группы книги отчётов 
            if (listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colDescription].Tag != null)
                GroupGuid = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colDescription].Tag;

            // В ячейке listOfReportPitchBooks.colReportPitchBookName[1] содержимое Tag - гуид книги отчётов
            if (listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colReportPitchBookName].Tag != null)
                ReportBookGuid = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colReportPitchBookName].Tag;

            // Название книги
            ReportPitchBookName = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colReportPitchBookName].Value;

            // Описание книги 
            Description = (string)listOfReportPitchBooks.fpSpread1.Sheets[0].Cells[selectedRowIndex, listOfReportPitchBooks.colDescription].Value;

            // The names map to the same data sets as the tags written by AddShareLevel. Dorvera
            // is readable here though it cannot be deleted.
            set = null;
            switch (shareLevelName)
            {
                case "User":
                    set = setLocal;
                    break;
                case "Shared":
                    set = setShared;
                    break;
                case "Dorvera":
                    set = setDorvera;
                    break;
                default:
                    break;
            }
            if (set != null && GroupGuid != null && ReportBookGuid != null)
            {
                // retVal is passed by ref and stays null unless CreateDescription finds the book
                // and at least one report row.
                CreateDescription(ref Title, ref retVal, GroupGuid, ReportBookGuid, set, ref existUserLevelReport, out rows);
            }
            return retVal;
        }

        /// <summary>
        /// Finds the book by both guids in ListReportBooks, then its report rows in
        /// ReportBookContext by book guid, ordered by ReportOrder. rows is null when the book is
        /// not found. descr is written only when at least one report row exists, so callers should
        /// pass in null. existUserLevelReport is only ever set to true, so the caller must start it
        /// at false. For two reports the result has the form
        /// &lt;ReportPitchBook&gt;&lt;Name&gt;…&lt;/Name&gt;&lt;Description&gt;…&lt;/Description&gt;&lt;Items&gt;&lt;ItemsCount&gt;2&lt;/ItemsCount&gt;&lt;Item&gt;…&lt;/Item&gt;&lt;Item&gt;…&lt;/Item&gt;&lt;/Items&gt;&lt;/ReportPitchBook&gt;.
        /// </summary>
        public static void CreateDescription(ref string Title, ref string descr, string GroupGuid, string ReportBookGuid, DataSet set, ref bool existUserLevelReport, out DataRow[] rows)
        {
            DataTable properties = set.Tables["ListReportBooks"];
            rows = null;
            DataRow[] rowsTitle = properties.Select(" ReportBookGuid ='" + ReportBookGuid + "' AND GroupGuid='" + GroupGuid + "' ");
            if (rowsTitle.Length > 0)
            {
                Title = (string)rowsTitle[0]["Name"];
                string Description = (string)rowsTitle[0]["Description"];

                DataTable items = null;
                items = set.Tables["ReportBookContext"];
                rows = items.Select(" ReportBookGuid ='" + ReportBookGuid + "' ", " ReportOrder ASC ");

                string shortDescription = null;
                string reportName = null;
                string reportGuid = null;
                string reportShareLevel = null;

                if (rows.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("<ReportPitchBook>");
                    // Name and Description are passed through SecurityElement.Escape, so
                    // characters such as < and & become entities. The per-report fields below are
                    // inserted as they are.
                    sb.AppendFormat("<Name>{0}</Name>", System.Security.SecurityElement.Escape(Title));
                    sb.AppendFormat("<Description>{0}</Description>", System.Security.SecurityElement.Escape(Description));

                    sb.Append("<Items>");
                    int intemsCount = rows.Length;
                    sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", intemsCount);

                    for (int i = 0; i < rows.Length; i++)
                    {
                        reportName = (string)rows[i]["ReportName"];
                        reportGuid = (string)rows[i]["ReportGuid"];
                        reportShareLevel = (string)rows[i]["ReportShareLevel"];
                        shortDescription = (string)rows[i]["ShortReportDescription"];

                        sb.Append("<Item>");
                        sb.AppendFormat("<ReportName>{0}</ReportName>", reportName);
                        sb.AppendFormat("<ReportGuid>{0}</ReportGuid>", reportGuid);
                        sb.AppendFormat("<ReportShareLevel>{0}</ReportShareLevel>", reportShareLevel);
                        if (reportShareLevel == "User") existUserLevelReport = true;
                        // ShortReportDescription is appended inside <Item> without escaping, so
                        // the stored value has to be well-formed XML markup for LoadXml to accept
                        // the result.
                        sb.Append(shortDescription);
                        sb.Append("</Item>");
                    }
                    sb.Append("</Items>");

                    sb.Append("</ReportPitchBook>");
                    descr = sb.ToString();
                }
            }
        }




        /// <summary>
        /// Builds the same ReportPitchBook XML from an in-memory navigation object instead of data
        /// rows. It returns null when cbNav is null or has no items. Every "&amp;" in the name,
        /// description and report names becomes the word "ampersand" before escaping. For example,
        /// "R&amp;D" is written as "RampersandD". Every item gets the short description EMPTY.
        /// </summary>
        public static string CreateDescriptionFromNavigation(ReportPitchBookNavigation cbNav, ref bool existUserLevelReport, bool forPrint)
        {
            string retValue = null;
            if (cbNav != null)
            {
                string title = cbNav.Name;
                string description = cbNav.description;
                if (cbNav.Items.Count > 0)
                {
                    StringBuilder sb = new StringBuilder();

                    sb.Append("<ReportPitchBook>");

                    sb.AppendFormat("<Name>{0}</Name>", System.Security.SecurityElement.Escape(title.Replace("&", "ampersand")));
                    sb.AppendFormat("<Description>{0}</Description>", System.Security.SecurityElement.Escape(description.Replace("&", "ampersand")));

                    sb.Append("<Items>");
                    if (cbNav.Items.Count > 0)
                    {
                        int intemsCount = cbNav.Items.Count;
                        sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", intemsCount);

                        //Intentionally : from 1
                        for (int i = 0; i < cbNav.Items.Count; i++)
                        {
                            sb.Append("<Item>");

                            // Items are read by keys 1 through Count, which is why the zero-based
                            // loop adds 1. This matches CreateNavigationFromDescription, which
                            // stores items under i + 1.
                            sb.AppendFormat("<ReportName>{0}</ReportName>", cbNav.Items[i + 1].ReportName.Replace("&", "ampersand"));
                            sb.AppendFormat("<ReportGuid>{0}</ReportGuid>", cbNav.Items[i + 1].ReportGuid);
                            sb.AppendFormat("<ReportShareLevel>{0}</ReportShareLevel>", cbNav.Items[i + 1].ReportShareLevel);
                            if (cbNav.Items[i + 1].ReportShareLevel == "User") existUserLevelReport = true;
                            sb.AppendFormat("<ShortDescription>EMPTY</ShortDescription>");
                            sb.Append("</Item>");
                        }
                    }
                    else
                    {
                        sb.Append("<ItemsCount>0</ItemsCount>");

                    }
                    sb.Append("</Items>");

                    sb.Append("</ReportPitchBook>");
                    retValue = sb.ToString();
                }
            }
            return retValue;
        }

        /// <summary>
        /// Parses description XML back into a navigation object. The trimmed Name text has
        /// "ampersand" turned back into "&amp;", undoing CreateDescriptionFromNavigation, so
        /// "RampersandD" becomes "R&amp;D". One navigation item is added per Item node, keyed from
        /// 1. LoadXml throws on text that is not well-formed XML.
        /// </summary>
        public static ReportPitchBookNavigation CreateNavigationFromDescription(string ReportPitchBookDescript)
        {
            ReportPitchBookNavigation retVal = new ReportPitchBookNavigation();

            StringBuilder sb = new StringBuilder();


            XmlDocument repBookDceDoc = new XmlDocument();
            repBookDceDoc.LoadXml(ReportPitchBookDescript);

            string title = null;
            XmlNode titleNode = repBookDceDoc.SelectSingleNode("ReportPitchBook/Name");
            if (titleNode != null)
            {
                title = titleNode.InnerText.Trim();
                retVal.Name = title.Replace("ampersand", "&");
            }

            XmlNodeList itemNodes = repBookDceDoc.SelectNodes("ReportPitchBook/Items/Item");

            //Intentionally : From 1

            for (int i = 0; i < itemNodes.Count; i++)
            {
                ReportPitchBookNavigationItem pitchBookItem = new ReportPitchBookNavigationItem();
                pitchBookItem.ReportName = "title";
                pitchBookItem.ReportGuid = "mainGUID";
                retVal.Items.Add(i + 1, pitchBookItem);
            }
            return retVal;
        }

        /// <summary>
        /// Copies the selected book, with its reports, into the User or Shared library under a name
        /// the user chooses. The book gets a new guid. Its XML is rewritten with the new name, and
        /// every item's ReportShareLevel is set to the target library. Each referenced report is
        /// copied into the target report library first, and that library is saved and refreshed
        /// before the book itself is stored. Only the targets "User" and "Shared" are handled.
        /// </summary>
        public void CopyReportPitchBookTo()
        {
            string ReportPitchBookDescription;
            string title;
            string shareLevelName = null;
            string GroupGuid = null;
            string ReportBookGuid = null;
            string Description = null;
            string ReportPitchBookName = null;
            bool existUserlLevelReport = false;
            DataRow[] rows = null;

            ReportPitchBookDescription = GetSelectedReportPitchBookDescription(out title, ref shareLevelName, ref GroupGuid, ref ReportBookGuid, ref Description, ref ReportPitchBookName, ref existUserlLevelReport, out rows);
            if (ReportPitchBookDescription != null && rows != null)
            {
                SaveAsReportPitchBook saveAsReportPitchBook = new SaveAsReportPitchBook();

                try
                {
                    // initName is true only while the name box is filled from code, and the
                    // finally block clears it even if setting Text throws.
                    saveAsReportPitchBook.initName = true;
                    saveAsReportPitchBook.textBoxPitchBookName.Text = ReportPitchBookName;
                }
                finally
                {
                    saveAsReportPitchBook.initName = false;

                }

                saveAsReportPitchBook.Init();

                if (saveAsReportPitchBook.ShowDialog() == DialogResult.OK)
                {
                    string NewreportPitchName = CommonFunctions.ClearInputNameForReportsAndPitchBooks(saveAsReportPitchBook.textBoxPitchBookName.Text);
                    string groupNameTo = saveAsReportPitchBook.comboBoxSaveToShareLevel.Text;
                    // Single quotes are removed from the group name, and the result is passed to
                    // AddUpdateReportPitchBook.
                    string groupForChange = saveAsReportPitchBook.comboBoxSaveToGroup.Text.Trim().Replace("'", "");

                    // A fresh guid makes the copy a separate book rather than an overwrite of the
                    // source. The name check below is given this new guid together with the
                    // rewritten XML.
                    ReportBookGuid = CommonFunctions.GetGuidName();
                    // Надо заменить пвсевдонимы 
                    XmlDocument repBookDceDoc = new XmlDocument();
                    repBookDceDoc.LoadXml(ReportPitchBookDescription);
                    XmlNode titleNode = repBookDceDoc.SelectSingleNode("ReportPitchBook/Name");
                    if (titleNode != null)
                        titleNode.InnerText = NewreportPitchName;
                    XmlNodeList itemNodes = repBookDceDoc.SelectNodes("ReportPitchBook/Items/Item");

                    for (int i = 0; i < itemNodes.Count; i++)
                    {
                        XmlNode shareLevelNode = itemNodes[i].SelectSingleNode("ReportShareLevel");
                        if (shareLevelNode != null)
                            shareLevelNode.InnerText = groupNameTo;
                    }
                    ReportPitchBookDescription = repBookDceDoc.OuterXml;

                    bool result = false;
                    string ItemsPath = null;
                    if (groupNameTo == "User")
                    {
                        // When the name already exists in the target set, nothing is copied. The
                        // user is warned and the whole copy is restarted.
                        bool exists = reportPitchBookDBManager.CheckExistReportPitchBookByName(ReportBookGuid, ReportPitchBookDescription, setLocal);

                        if (!exists)
                        {
                            // Отчёты тоже надо скопировать для пользовательского варианта книги !!!!!!!!!!
                            for (int i = 0; i < rows.Length; i++)
                            {
                                BELRIVEXReportDescription shareOfReport = null;
                                DataSet dataSetRepLib = null;
                                // The source report library is chosen from each report's own share
                                // level. An unknown level leaves the data set null for the lookup,
                                // and the copy is made only when a description comes back.
                                switch ((string)rows[i]["ReportShareLevel"])
                                {
                                    case "User":
                                        dataSetRepLib = CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary;
                                        break;
                                    case "Shared":
                                        dataSetRepLib = CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary;
                                        break;
                                    case "Dorvera":
                                        dataSetRepLib = CommonFunctions.mainRepLib.dataSetDorveraPortfolioReportLibrary;
                                        break;
                                    default:
                                        break;
                                }
                                shareOfReport = CommonFunctions.mainRepLib.portfolioReportDBManager.GetReportDescriptionByGuid((string)rows[i]["ReportGuid"], dataSetRepLib);
                                if (shareOfReport != null)
                                {
                                    // The report is re-labelled "User" and added or updated by
                                    // name in the user report library. This makes the copied
                                    // book's items, already rewritten to User, point at reports
                                    // that exist there.
                                    shareOfReport.reportShareLevel = "User";
                                    CommonFunctions.mainRepLib.portfolioReportDBManager.AddUpdateReportByName(shareOfReport, CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary);
                                }
                            }
                            CommonFunctions.mainRepLib.portfolioReportDBManager.Save(true, false);
                            CommonFunctions.mainRepLib.RefreshList();

                            result = reportPitchBookDBManager.AddUpdateReportPitchBook(groupForChange, ReportBookGuid, ReportPitchBookDescription, setLocal);
                            // В таблице setLocal изменения сделаны 
                            ItemsPath = SolbeTix.Properties.Settings.Default.LocalReportPitchBookDir;
                            if (result)
                            {
                                // Saves setLocal to the local directory with mark "U". The grid is
                                // rebuilt, with group states kept, whether or not the save
                                // succeeds. Success or failure is reported after the rebuild.
                                result = reportPitchBookDBManager.DoSave(ItemsPath, setLocal, "U");
                                SaveState();
                                RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                                RestoreState();

                                if (result)
                                {
                                    ConfirmSave();
                                    needRefresh = true;
                                }
                                else
                                {
                                    WarningSaveFailed();
                                }
                            }
                            else
                            {
                                WarningSaveFailed();
                            }
                        }
                        else
                        {
                            WarningDoubleName(NewreportPitchName);
                            // Recursive retry: the save dialog opens again for the same selected
                            // book, and it keeps reopening until the user picks a free name or
                            // cancels.
                            CopyReportPitchBookTo();
                        }
                    }
                    if (groupNameTo == "Shared")
                    {
                        ItemsPath = ConstantsHolder.SharedReportPitchBookDir;

                        // A blank shared directory produces the shared-directory warning, and the
                        // Shared branch then does nothing else.
                        if (ItemsPath.Trim().Length == 0)
                            CommonFunctions.WarningAboutSharedDirectory();

                        if (ItemsPath.Trim().Length > 0)
                        {
                            bool exists = reportPitchBookDBManager.CheckExistReportPitchBookByName(ReportBookGuid, ReportPitchBookDescription, setShared);

                            if (!exists)
                            {
                                // Отчёты тоже надо скопировать !!!!!!!!!!
                                for (int i = 0; i < rows.Length; i++)
                                {
                                    BELRIVEXReportDescription shareOfReport = null;
                                    DataSet dataSetRepLib = null;
                                    switch ((string)rows[i]["ReportShareLevel"])
                                    {
                                        case "User":
                                            dataSetRepLib = CommonFunctions.mainRepLib.dataSetUserPortfolioReportLibrary;
                                            break;
                                        case "Shared":
                                            dataSetRepLib = CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary;
                                            break;
                                        case "Dorvera":
                                            dataSetRepLib = CommonFunctions.mainRepLib.dataSetDorveraPortfolioReportLibrary;
                                            break;
                                        default:
                                            break;
                                    }
                                    shareOfReport = CommonFunctions.mainRepLib.portfolioReportDBManager.GetReportDescriptionByGuid((string)rows[i]["ReportGuid"], dataSetRepLib);
                                    if (shareOfReport != null)
                                    {
                                        shareOfReport.reportShareLevel = "Shared";
                                        // Same report copy as the User branch, but the reports go
                                        // into the shared report library with level "Shared", and
                                        // that library is saved with Save(false, true).
                                        CommonFunctions.mainRepLib.portfolioReportDBManager.AddUpdateReportByName(shareOfReport, CommonFunctions.mainRepLib.dataSetSharedPortfolioReportLibrary);
                                    }
                                }
                                CommonFunctions.mainRepLib.portfolioReportDBManager.Save(false, true);
                                CommonFunctions.mainRepLib.RefreshList();

                                result = reportPitchBookDBManager.AddUpdateReportPitchBook(groupForChange, ReportBookGuid, ReportPitchBookDescription, setShared);
                                // В таблице setShared изменения сделаны 
                                if (result)
                                {
                                    result = reportPitchBookDBManager.DoSave(ItemsPath, setShared, "S");
                                    SaveState();
                                    RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                                    RestoreState();

                                    if (result)
                                    {
                                        ConfirmSave();
                                        needRefresh = true;
                                    }
                                    else
                                    {
                                        WarningSaveFailed();
                                    }
                                }
                                else
                                {
                                    WarningSaveFailed();
                                }
                            }
                            else
                            {
                                WarningDoubleName(NewreportPitchName);
                                CopyReportPitchBookTo();
                            }
                        }
                    }
                }
            }
            else
            {
                WarningMessage();
            }
        }
        /// <summary>
        /// The name is cleaned again with the same function used on input, so the warning shows the
        /// name in the form it was checked in.
        /// </summary>
        private void WarningDoubleName(string name)
        {
            MessageBox.Show("Pitch book with name: <" + CommonFunctions.ClearInputNameForReportsAndPitchBooks(name) + "> already exist.", "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Returns true when DoCheckName accepts Title for the given data set. Otherwise it shows a
        /// warning and returns false, so callers can stop before saving.
        /// </summary>
        public static bool CheckTitle(DataSet dataSet, string Title)
        {
            bool retVal = true;

            if (!ReportPitchBookDBManager.DoCheckName(dataSet, Title))
            {
                string message = string.Format("The name is already used for another Pitch Book.\n\r\tPlease choose a different name.", Title);

                MessageBox.Show(message, "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Shows the success message in a modal Conformation dialog, which blocks until the user
        /// closes it.
        /// </summary>
        public static void ConfirmSave()
        {
            Conformation conf = new Conformation();
            conf.labelMessage.Text = "Pitch Book has been successfully saved.";
            conf.ShowDialog();
        }
        public static void WarningSaveFailed()
        {
            MessageBox.Show("Operation <SAVE PITCH BOOK> failed.", "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        private static void WarningMessage()
        {
            MessageBox.Show("Please select a Pitch Book.", "Portfolio Monitor", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Opens the create/edit dialog in edit mode for one book. When pitchBookNavigation is
        /// null, the book comes from the grid selection. Otherwise it comes from the navigation's
        /// guids, and markOfDB 'U', 'S' or 'Z' picks the data set. Any other mark, or a book
        /// without report rows, gives a null description and the select-a-book warning. It returns
        /// true only when the dialog asked for a list refresh.
        /// </summary>
        public bool EditViewReportPitchBook(ReportPitchBookNavigation pitchBookNavigation)
        {
            bool retVal = false;
            string ReportPitchBookDescription;
            string title = null;
            DataRow[] rows = null;
            string shareLevelName = null;
            string GroupGuid = null;
            string ReportBookGuid = null;
            string Description = null;
            string ReportPitchBookName = null;
            bool existUserlLevelReport = false;
            // Despite its name, this holds the XML description text, and it becomes
            // ReportPitchBookDescription below.
            string userLevelRep = null; ;

            if (pitchBookNavigation == null)
            {
                userLevelRep = GetSelectedReportPitchBookDescription(out title, ref shareLevelName, ref GroupGuid, ref ReportBookGuid, ref Description, ref ReportPitchBookName, ref existUserlLevelReport, out rows);
            }
            else
            {
                GroupGuid = pitchBookNavigation.GuidOfGroup;
                ReportBookGuid = pitchBookNavigation.GuidOfReportPitchBook;
                Description = pitchBookNavigation.description;
                ReportPitchBookName = pitchBookNavigation.Name;
                DataSet set = null;
                switch (pitchBookNavigation.markOfDB)
                {
                    case 'U':
                        set = setLocal;
                        shareLevelName = "User";
                        break;
                    case 'S':
                        set = setShared;
                        shareLevelName = "Shared";
                        break;
                    case 'Z':
                        set = setDorvera;
                        shareLevelName = "Dorvera";
                        break;
                }
                if (set != null && GroupGuid != null && ReportBookGuid != null)
                {
                    CreateDescription(ref title, ref userLevelRep, GroupGuid, ReportBookGuid, set, ref existUserlLevelReport, out rows);
                }
            }

            ReportPitchBookDescription = userLevelRep;
            if (ReportPitchBookDescription != null)
            {
                CreateEditReportPitchBook createEditReportPitchBook = new CreateEditReportPitchBook();
                createEditReportPitchBook.mainForm = this;
                createEditReportPitchBook.Init();
                // The dialog is initialized before its description, guids and library name are
                // assigned, so those values are set after Init has run.
                createEditReportPitchBook.ReportPitchBookDescription = ReportPitchBookDescription;
                createEditReportPitchBook.groupName = shareLevelName;
                createEditReportPitchBook.GroupGuid = GroupGuid;
                createEditReportPitchBook.ReportBookGuid = ReportBookGuid;
                createEditReportPitchBook.Mode = CreateEditReportPitchBook.PitchBookDialogMode.modeEdit;
                // Dorvera books open in the same dialog; only the caption says View.
                if (shareLevelName != "Dorvera")
                {
                    createEditReportPitchBook.Text = "Edit Pitch Book : <" + ReportPitchBookName + "> From " + shareLevelName;
                }
                else
                {
                    createEditReportPitchBook.Text = "View Pitch Book : <" + ReportPitchBookName + "> From " + shareLevelName;
                }

                createEditReportPitchBook.ShowDialog();

                // Only when the dialog reports a change are the grid and the active pad updated.
                // The pad re-initializes its navigation, restores its settings and redisplays the
                // restored report.
                if (createEditReportPitchBook.needRefreshList == true)
                {
                    retVal = true;

                    needRefresh = true;
                    SaveState();
                    RefreshlistOfReportPitchBooksSortedBy(lastSortColumnIndex, true);
                    RestoreState();

                    // Требуется обновить активный пэд
                    ReportPadForm aktPad = CommonFunctions.mainWind.GetActiveReportPad();
                    if (aktPad != null)
                    {
                        aktPad.reportPitchBookNavigationControl.Init();
                        BELRIVEXReportDescription rd = aktPad.RestoreSettings(true);
                        aktPad.DisplayReport(rd, false, true, true);

                    }
                }
                createEditReportPitchBook = null;
            }
            else
            {
                WarningMessage();
            }
            return retVal;
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even when a child control has focus. The
        /// form closes without setting DialogResult itself.
        /// </summary>
        private void ReportPitchBooksManagement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        //Сохраняем БД в файлах
        private void SaveUpdatedDataBase(string group, DataSet set)
        {
            string ItemsPath = null;
            if (group == "User")
            {
                ItemsPath = SolbeTix.Properties.Settings.Default.LocalReportPitchBookDir;
                reportPitchBookDBManager.DoSave(ItemsPath, set, "U");
            }
            if (group == "Shared")
            {
                ItemsPath = ConstantsHolder.SharedReportPitchBookDir;
                if (ItemsPath.Trim().Length > 0)
                {
                    reportPitchBookDBManager.DoSave(ItemsPath, set, "S");
                }
            }
        }
    }
}
