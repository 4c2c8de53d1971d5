/*
 * Builds and runs a dialog that lists pitch books from three data sets held by the parent main
 * form, named User, Shared and Dorvera, grouped by subgroup in a spread control, and runs toolbar
 * commands on the selected row. A refresh reads the three sets from the parent and writes one row
 * per book, whose cell tags carry the group name, the subgroup index and the book index.
 * Selecting, deleting, printing, copying and editing read those tags back to find the book's item
 * table, named subgroup index, underscore, book index. CreateDescription turns a stored book into
 * ChartBook XML used by printing, preview, editing and copying, while two static helpers convert
 * between that XML and a ChartBookNavigation. The parent field must be set before the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;
using System.Xml;
using System.IO;
using System.Security;

namespace DorteRo.commonGUI
{
    public partial class ChartBooksManagement : Form
    {
        /// <summary>
        /// Main form that supplies the three chart book data sets, the database manager, the
        /// execute manager and help. It must be assigned before Load, because the first refresh
        /// reads its data sets straight away.
        /// </summary>
        public MainForm parent;
        /// <summary>
        /// Working references to the parent's User, Shared and Dorvera data sets, reassigned on
        /// every refresh. Deleting and copying change these same objects in memory and then save
        /// them, so the next refresh shows the change without a reload.
        /// </summary>
        private DataSet setLocal;
        private DataSet setShared;
        private DataSet setDorvera;
        //
        SortedList<string, string> groupList = new SortedList<string, string>();
        /// <summary>
        /// Remembered so that refreshes after a create, edit, copy, delete or reload pass the same
        /// value again. Load starts it at -1.
        /// </summary>
        private int lastSortColumnIndex = -1;
        private string lastDirection = string.Empty;
        //
        string group1Name = "User";
        /// <summary>
        /// These titles are also the strings stored in each row's group tag. The switch statements
        /// in SetChartBook, the delete methods, GetSelectedChartBookDescription, EditViewChartBook
        /// and SaveUpdatedDataBase match them literally, so renaming one breaks those lookups.
        /// </summary>
        string group2Name = "Shared";
        string group3Name = "Dorvera";
        //
        public bool needRefresh;
        /// <summary>
        /// When true, the Set button is shown at load and the dialog can return a chosen book in
        /// chartBookSetNavig, below, with DialogResult OK. needRefresh, above, is raised after a
        /// create or edit that asks for a refresh, a successful delete and a confirmed copy, so a
        /// caller can tell that the stored books changed.
        /// </summary>
        public bool asLookUp;
        //
        public ChartBookNavigation chartBookSetNavig;
        //

        public ChartBooksManagement()
        {
            // Must run first: it creates listOfChartBooks, which the next line dereferences.
            InitializeComponent();

            // Hands the list control a reference back to this form.
            listOfChartBooks.manager = this;
        }

        /// <summary>
        /// Rebuilds the whole spread from the parent's three data sets, in the fixed order User,
        /// Shared, Dorvera. Within each group, subgroups and books are sorted ascending by name in
        /// AddGroup. The column index is only recorded in lastSortColumnIndex.
        /// </summary>
        public void RefreshlistOfChartBooksSortedBy(int columnIndex, bool preserveSort)
        {
            string directionASC = " ASC";

            // Read again on each call so that a reload by the parent's database manager, as the
            // RefreshList button does, is picked up.
            setLocal = parent.dataSetLocalChartBooks;
            setShared = parent.dataSetSharedChartBooks;
            setDorvera = parent.dataSetDorveraChartBooks;

            lastSortColumnIndex = columnIndex;

            // Clears every column's sort glyph, because the row order below comes from AddGroup's
            // ascending sort and not from a column sort.
            for (int i = 0; i < listOfChartBooks.fpSpread1.Sheets[0].Columns.Count; i++)
            {
                listOfChartBooks.fpSpread1.Sheets[0].Columns[i].SortIndicator =
                    FarPoint.Win.Spread.Model.SortIndicator.None;
            }

            var time = DateTime.Now;

            try
            {
                Cursor = Cursors.WaitCursor;

                // Layout stays suspended while rows are added, and RowCount 0 drops all earlier
                // rows. The finally block resumes layout, restores single selection and resets the
                // cursor even if a table lookup throws part way through.
                listOfChartBooks.fpSpread1.SuspendLayout();
                listOfChartBooks.fpSpread1_Sheet1.RowCount = 0;

                //
                Color color0 = Color.Black;
                // The colours go to AddGroup by reference. color1 acts as the current row colour
                // and starts as AliceBlue. Each book row flips it between color2 (AliceBlue) and
                // color3 (Lavender), so the first book is Lavender, the second AliceBlue, the
                // third Lavender again. Because the state is shared across all three calls, the
                // striping carries on from one group into the next instead of restarting.
                Color color1 = Color.AliceBlue;
                Color color2 = Color.AliceBlue;
                Color color3 = Color.Lavender;

                //
                AddGroup(setLocal, group1Name, directionASC, ref color1, ref color2, ref color3, false);

                //
                AddGroup(setShared, group2Name, directionASC, ref color1, ref color2, ref color3, false);

                //
                AddGroup(setDorvera, group3Name, directionASC, ref color1, ref color2, ref color3, true);

            }
            finally
            {
                listOfChartBooks.fpSpread1.ResumeLayout(true);
                this.listOfChartBooks.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Appends one group header row, then for each subgroup a subgroup row followed by its book
        /// rows. noDelete goes to the list control's row builders and is true only in the Dorvera
        /// call. Every book row stores three tags: the group name in colEditChartBook, the book
        /// index in colChartBookName and the subgroup index in colDescription. The other methods of
        /// this form rebuild a book's identity from those three tags.
        /// </summary>
        private void AddGroup(DataSet set, string groupName, string directionASC,
            ref Color currentColor, ref Color color1, ref Color color2, bool noDelete)
        {
            Color colorGroup = Color.LightSteelBlue;
            Color colorSubGroup = Color.FromArgb(210, 217, 240);

            int i = 0;
            int j = 0;

            //
            long indexSubGrp = -1;
            long indexCB = -1;
            //
            string subGounpTitle = null;
            DataRow[] rowsBond = null;
            string fileName = string.Empty;

            //
            listOfChartBooks.PrepareSpreadRowForGroup(colorGroup, groupName);

            //
            DataRow[] rowSubGroup = set.Tables["SubGroup"].Select("", "SubGroupName " + directionASC);

            // Subgroups are taken in ascending SubGroupName order. The empty filter selects every
            // row of the SubGroup table.
            for (i = 0; i < rowSubGroup.Length; i++)
            {
                // SubGroupIndex is unboxed directly to long, so the column has to hold Int64
                // values. The same applies to IndexCB below.
                indexSubGrp = ((long)rowSubGroup[i]["SubGroupIndex"]);
                // A subgroup whose name is DBNull gets no row, and none of its books are listed
                // either, because the book query sits inside this branch.
                if (!(rowSubGroup[i]["SubGroupName"] is DBNull))
                {
                    subGounpTitle = (string)(rowSubGroup[i]["SubGroupName"]);

                    //
                    listOfChartBooks.PrepareSpreadRowForSubGroup(colorSubGroup, subGounpTitle, groupName, indexSubGrp, noDelete);

                    //
                    rowsBond = set.Tables["ListOfChartBooks"].Select(string.Format(
                        "SubIndex={0}", indexSubGrp), "Title " + directionASC);

                    fileName = string.Empty;

                    // Books are matched to the current subgroup on SubIndex and listed in
                    // ascending Title order.
                    for (j = 0; j < rowsBond.Length; j++)
                    {
                        //
                        if (Equals(currentColor, color1))
                        {
                            currentColor = color2;
                        }
                        else
                        {
                            currentColor = color1;
                        }

                        //
                        int row = listOfChartBooks.PrepareSpreadRowForChartBook(currentColor, noDelete);

                        //
                        listOfChartBooks.fpSpread1.Sheets[0].Cells[row, listOfChartBooks.colEditChartBook].Tag = groupName;
                        //
                        listOfChartBooks.fpSpread1.Sheets[0].Cells[row, listOfChartBooks.colChartBookName].Value =
                            (string)(rowsBond[j]["Title"]);
                        indexCB = (long)(rowsBond[j]["IndexCB"]);
                        // Together with the subgroup tag set a few lines below, this tag lets the
                        // selection handlers find the book's item table. For example, subgroup 3
                        // and book 17 lead to table 3_17.
                        listOfChartBooks.fpSpread1.Sheets[0].Cells[row, listOfChartBooks.colChartBookName].Tag = indexCB;

                        //
                        listOfChartBooks.fpSpread1.Sheets[0].Cells[row, listOfChartBooks.colDescription].Value =
                            (string)(rowsBond[j]["Description"]);
                        listOfChartBooks.fpSpread1.Sheets[0].Cells[row, listOfChartBooks.colDescription].Tag = indexSubGrp;
                    }

                }
            }
        }

        /// <summary>
        /// Set is visible only in lookup mode. The list is then built once, with -1 as the
        /// remembered sort column.
        /// </summary>
        private void ChartBooksManagement_Load(object sender, EventArgs e)
        {
            ultraToolbarsManager1.Toolbars[0].Tools["Set"].SharedProps.Visible = asLookUp;

            RefreshlistOfChartBooksSortedBy(-1, false);
        }

        /// <summary>
        /// Dispatches on the tool key, which is the key each ButtonTool was created with in the
        /// designer, not its caption. An unknown key does nothing.
        /// </summary>
        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;
            switch (key)
            {
                case "Set":
                    SetChartBook();
                    break;
                case "NewChartBook":
                    CreateChartBook();
                    break;
                case "ViewEdit":
                    EditViewChartBook();
                    break;
                case "CopyTo":
                    CopyChartBookTo();
                    break;
                case "Print":
                    Print();
                    break;
                case "PrintPreview":
                    PrintPreview();
                    break;
                case "Close":
                    // Cancel tells a caller that shows this form as a dialog that no book was
                    // chosen.
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                    break;
                case "RefreshList":
                    // Reloads the databases through the parent's manager first, so the rebuild
                    // that follows reads fresh data sets.
                    parent.chartBookDBManager.Load();
                    RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                    break;

                case "Help":
                    // Help_URL is a format string whose {0} receives the topic name Pitchbooks.
                    parent.HelpInformationOpenIExplore(string.Format(SettingsURLs.Default.Help_URL, "Pitchbooks"));
                    break;

            }
        }

        //
        private void Print()
        {
            // Prints the selected book. It builds the book's XML with the print filters applied
            // and converts it to a report definition. That definition is written under the user
            // root's Temp folder as "Pitch Book <title>.repdef", replacing any earlier file of
            // that name, and PrintProgress runs modally on it. Options saves the display colours
            // before printing and the finally block restores them, disposes Options and clears
            // memory.
            Options opt = null;

            try
            {
                //
                opt = new Options();
                opt.parent = parent;
                opt.InitOptions();
                //
                opt.SaveColorsBeforePrint(true);
                //
                ReportDesigner reportDesigner = null;
                string cbName = null;
                string cbDescription = null;
                string reportDescription = null;
                string reportDefPath = null;

                //
                cbDescription = GetSelectedChartBookDescription(out cbName, true);
                //
                //
                if (cbDescription != null)
                {
                    // Reached only when a description was built. A null result, meaning no
                    // selection, no item table or an empty one, shows the warning instead.
                    reportDesigner = new ReportDesigner();
                    reportDesigner.mainForm = parent;
                    //
                    reportDescription = reportDesigner.ConvertChartBookDescToReportDesc(cbDescription);
                    //
                    reportDefPath = string.Format("{0}\\Temp\\Pitch Book {1}.repdef",
                        DorteRo.Constants.ConstantsHolder.userRootDir, cbName);
                    //

                    using (StreamWriter sw = new StreamWriter(reportDefPath))
                    {
                        // The using block closes the file before PrintProgress or the report
                        // designer opens it by path.
                        sw.Write(reportDescription);
                    }
                    //
                    string ticker = string.Copy(parent.executeManager.GetContextControl().context.ticker);
                    //
                    PrintProgress pr = new PrintProgress(reportDefPath, ticker, true, false, false, false, true);
                    // The ticker is copied from the current context control and handed to
                    // PrintProgress, which then runs as a modal dialog.
                    pr.mainForm = parent;
                    //
                    pr.ShowDialog();
                    //
                }
                else
                {
                    WarningMessage();
                }
            }
            finally
            {
                //
                opt.RestoreColorsAfterPrint(true);
                //
                opt.Dispose();
                opt = null;
                //
                CommonFunctions.ClearMemory();
            }
        }

        private void PrintPreview()
        {
            // Follows the same steps as Print up to writing the .repdef file. Then, instead of
            // printing, it opens the report designer modally on that file.
            Options opt = null;

            try
            {
                //
                opt = new Options();
                opt.parent = parent;
                opt.InitOptions();
                //
                opt.SaveColorsBeforePrint(true);
                //
                ReportDesigner reportDesigner = null;
                string cbName = null;
                string cbDescription = null;
                string reportDescription = null;
                string reportDefPath = null;

                //
                cbDescription = GetSelectedChartBookDescription(out cbName, true);
                //
                //
                if (cbDescription != null)
                {
                    reportDesigner = new ReportDesigner();
                    reportDesigner.mainForm = parent;
                    //
                    reportDescription = reportDesigner.ConvertChartBookDescToReportDesc(cbDescription);
                    //
                    reportDefPath = string.Format("{0}\\Temp\\Pitch Book {1}.repdef",
                        DorteRo.Constants.ConstantsHolder.userRootDir, cbName);
                    //

                    using (StreamWriter sw = new StreamWriter(reportDefPath))
                    {
                        sw.Write(reportDescription);
                    }
                    //
                    reportDesigner.fromChartBook = true;
                    // Both flags have to be set before ShowDialog so that the designer opens the
                    // file just written.
                    reportDesigner.pathFromChartBook = reportDefPath;
                    //
                    reportDesigner.ShowDialog();
                    reportDesigner = null;
                    //
                }
                else
                {
                    WarningMessage();
                }
            }
            finally
            {
                //
                opt.RestoreColorsAfterPrint(true);
                //
                opt.Dispose();
                opt = null;
                //
                CommonFunctions.ClearMemory();
            }
        }

        private void SetChartBook()
        {
            // Cleared first, so a failed selection leaves no earlier choice for the caller to
            // read.
            chartBookSetNavig = null;

            char groupMark = '0';
            // The row comes from the active cell or, failing that, from the first selection range.
            // With neither, it stays -1 and only the warning is shown.
            int selectedRow = -1;
            //
            FarPoint.Win.Spread.Cell activeCell = this.listOfChartBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
            {
                selectedRow = activeCell.Row.Index;
            }
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] cellRanges =
                    this.listOfChartBooks.fpSpread1_Sheet1.GetSelections();
                if (cellRanges.Length > 0)
                {
                    selectedRow = cellRanges[0].Row;
                }
            }

            string groupName = null;
            string titleBook = null;
            string descriptBook = null;
            long idSubGroup = -1;
            long idBook = -1;

            if (selectedRow != -1)
            {
                // Each tag is type-checked or null-checked before unboxing. A row whose tags are
                // missing keeps the defaults of null and -1, fails the check below and gets the
                // warning instead of throwing.
                if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow, listOfChartBooks.colEditChartBook].Tag is string)
                    groupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                        listOfChartBooks.colEditChartBook].Tag);

                if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colDescription].Tag != null)
                    idSubGroup = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                        listOfChartBooks.colDescription].Tag);

                if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Tag != null)
                    idBook = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                        listOfChartBooks.colChartBookName].Tag);

                titleBook = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Value);
                descriptBook = (string)this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colDescription].Value;
            }

            // Maps the stored group name to the one-letter database mark kept in the navigation
            // object. Any other name, or null, leaves '0'.
            switch (groupName)
            {
                case "User":
                    groupMark = 'U';
                    break;

                case "Shared":
                    groupMark = 'S';
                    break;

                case "Dorvera":
                    groupMark = 'Z';
                    break;
            }
            //
            if (groupMark != '0' && idBook != -1 && idSubGroup != -1)
            {
                //
                chartBookSetNavig = new ChartBookNavigation();
                // Reached only when the mark, the book index and the subgroup index were all
                // found. The chosen book is stored for the caller and the dialog closes with OK.
                chartBookSetNavig.Name = titleBook;
                chartBookSetNavig.description = descriptBook;
                chartBookSetNavig.markOfDB = groupMark;
                chartBookSetNavig.indexOfChartBook = idBook;
                chartBookSetNavig.indexOfSubGroup = idSubGroup;
                //
                DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                WarningMessage();
            }
        }
        //
        public void CreateChartBook()
        {
            //
            CreateEditChartBook createCB = new CreateEditChartBook();
            // Opens the create dialog modally. The list is rebuilt and needRefresh raised only
            // when that dialog reports needRefreshList.
            createCB.mainForm = parent;
            createCB.ShowDialog();
            //
            if (createCB.needRefreshList)
            {
                needRefresh = true;
                //
                RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
            }
            createCB = null;
        }

        /// <summary>
        /// Only User and Shared subgroups can be deleted. For Dorvera, localSet stays null and
        /// nothing happens, without a message. The name shown and passed to the manager comes from
        /// the colGroupNameTwo column.
        /// </summary>
        public void DeleteSubGroup()
        {
            // With no active cell and no selection, nothing happens. Otherwise the active cell
            // wins over the selection ranges.
            int selectedRow = -1;
            //
            FarPoint.Win.Spread.Cell activeCell = this.listOfChartBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
            {
                selectedRow = activeCell.Row.Index;
            }
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] cellRanges =
                    this.listOfChartBooks.fpSpread1_Sheet1.GetSelections();
                if (cellRanges.Length == 0)
                    return;
                //
                selectedRow = cellRanges[0].Row;
            }

            string subGroupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colGroupNameTwo].Value);
            string groupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colEditChartBook].Tag);
            long idSubGroup = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colDescription].Tag);

            DataSet localSet = null;

            switch (groupName)
            {
                case "User":
                    localSet = setLocal;
                    break;

                case "Shared":
                    localSet = setShared;
                    break;

                case "Dorvera":
                    localSet = null;
                    break;
            }

            if (localSet != null)
            {
                if (MessageBox.Show(
                    "Are you sure you want to delete <" + subGroupName + "> subgroup\r\n\tfrom <" + groupName + "> group?", "LANSARO",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The manager removes the subgroup from the chosen set by its displayed name.
                    // Only a positive result rebuilds the list from the changed in-memory set and
                    // then writes that set to its directory through SaveUpdatedDataBase.
                    int res = CommonFunctions.main.chartBookDBManager.DeleteSubGroup(subGroupName, localSet);
                    if (res > 0)
                    {
                        needRefresh = true;
                        //
                        RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                        //
                        SaveUpdatedDataBase(groupName, localSet);
                    }
                }
            }
        }

        public void DeleteChartBook()
        {
            int selectedRow = -1;
            //
            FarPoint.Win.Spread.Cell activeCell = this.listOfChartBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
            {
                selectedRow = activeCell.Row.Index;
            }
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] cellRanges =
                    this.listOfChartBooks.fpSpread1_Sheet1.GetSelections();
                if (cellRanges.Length == 0)
                    return;
                //
                selectedRow = cellRanges[0].Row;
            }

            string cbName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colChartBookName].Value);
            string groupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colEditChartBook].Tag);
            long idSubGroup = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colDescription].Tag);
            long idCB = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colChartBookName].Tag);
            // The book's items live in a table named subgroup index, underscore, book index, for
            // example 3_17. The delete goes ahead only if that table exists in the group's set;
            // otherwise nothing happens and no message is shown.
            string tableName = idSubGroup.ToString() + "_" + idCB.ToString();

            DataSet localSet = null;

            switch (groupName)
            {
                case "User":
                    localSet = setLocal;
                    break;

                case "Shared":
                    localSet = setShared;
                    break;

                case "Dorvera":
                    // A Dorvera row leaves the set null, which skips every later step without a
                    // message.
                    localSet = null;
                    break;
            }

            if (localSet != null)
            {
                if (localSet.Tables.Contains(tableName))
                {
                    if (MessageBox.Show(
                        "Are you sure you want to delete <" + cbName + "> Pitch Book\r\n\tfrom <" + groupName + "> group?", "LANSARO",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // A positive result from the manager first rebuilds the list from the
                        // changed set, then persists it. Zero or less leaves both the list and the
                        // files as they were.
                        int res = CommonFunctions.main.chartBookDBManager.DeleteChartBook(idCB, localSet, true);
                        if (res > 0)
                        {
                            needRefresh = true;
                            //
                            RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                            //
                            SaveUpdatedDataBase(groupName, localSet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the XML description of the selected row's book, or null when nothing is selected
        /// or CreateDescription builds nothing. Title stays empty unless the book's header row is
        /// found. forPrint is passed on so that items excluded from printing are dropped.
        /// </summary>
        private string GetSelectedChartBookDescription(out string Title, bool forPrint)
        {
            Title = string.Empty;
            //
            string result = null;
            //
            int selectedRow = -1;
            //
            FarPoint.Win.Spread.Cell activeCell = this.listOfChartBooks.fpSpread1_Sheet1.ActiveCell;
            if (activeCell != null)
            {
                selectedRow = activeCell.Row.Index;
            }
            else
            {
                FarPoint.Win.Spread.Model.CellRange[] cellRanges =
                    this.listOfChartBooks.fpSpread1_Sheet1.GetSelections();
                if (cellRanges.Length == 0)
                    return result;
                //
                selectedRow = cellRanges[0].Row;
            }

            // If a tag is missing, these defaults stay. A null group matches no case below, leaves
            // the set null and therefore keeps the result null.
            string groupName = null;
            long indexSub = -1;
            long indexCB = -1;
            //
            if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow, listOfChartBooks.colEditChartBook].Tag is string)
                groupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colEditChartBook].Tag);

            if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colDescription].Tag != null)
                indexSub = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colDescription].Tag);

            if (this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                listOfChartBooks.colChartBookName].Tag != null)
                indexCB = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Tag);

            DataSet set = null;

            // The Dorvera set is resolved here, so Dorvera books can be viewed, printed and copied
            // even though the delete methods refuse them.
            switch (groupName)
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
            }

            CreateDescription(ref Title, ref result, indexSub, indexCB, set, forPrint);

            return result;
        }

        /// <summary>
        /// Builds ChartBook XML for one book. The header fields come from the book's row in
        /// ListOfChartBooks, and there is one Item element for each usable row of the item table.
        /// descr is left untouched when the set is null, when the table or the header row is
        /// missing, or when the table has no rows. Title is set only when both the table and the
        /// header row exist.
        /// </summary>
        public static void CreateDescription(ref string Title, ref string descr, long subGroupId, long chartBookId, DataSet set, bool forPrint)
        {
            // Example: subgroup 3 and book 17 give the table name 3_17, and the header row is
            // picked with SubIndex=3 And IndexCB=17.
            string tableName = subGroupId.ToString() + "_" + chartBookId.ToString();
            DataRow[] chartBookRow = null;
            DataTable chartBookTable = null;
            if (set != null && set.Tables.Contains(tableName))
            {
                chartBookTable = set.Tables[tableName];
                chartBookRow = set.Tables["ListOfChartBooks"].Select(
                    string.Format("SubIndex={0} And IndexCB={1}", subGroupId, chartBookId));
            }
            // chartBookRow is read only after chartBookTable is known to be non-null, so the null
            // array left in the no-table case is never touched.
            if (chartBookTable != null && chartBookRow.Length > 0)
            {
                Title = (string)chartBookRow[0]["Title"];
                string Description = (string)chartBookRow[0]["Description"];
                string Orientation = (string)chartBookRow[0]["Orientation"];
                // ChartPerPage is unboxed directly to int, so the column has to hold Int32 values.
                int CountPerPage = (int)chartBookRow[0]["ChartPerPage"];
                //
                //
                DataRow[] itemsRows = chartBookTable.Select();
                if (itemsRows.Length > 0)
                {
                    //
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<ChartBook>");
                    // Title and Description are XML-escaped. Orientation and CountPerPage are
                    // written as they are.
                    sb.AppendFormat("<Title>{0}</Title>", SecurityElement.Escape(Title));
                    sb.AppendFormat("<Description>{0}</Description>", SecurityElement.Escape(Description));
                    sb.AppendFormat("<Orientation>{0}</Orientation>", Orientation);
                    sb.AppendFormat("<CountPerPage>{0}</CountPerPage>", CountPerPage);
                    sb.Append("<Items>");
                    //
                    string print = null;
                    string medians = null;
                    string means = null;
                    string regression = null;
                    string NameOfAction = null;
                    string contextDesc = null;
                    string viewDesc = null;
                    string OutRequest = null;
                    //
                    if (itemsRows.Length > 0)
                    {
                        // countToNumerate starts at the row count and drops by one for every
                        // skipped item, so ItemsCount equals the number of Item elements written.
                        // Example: 5 rows, one whose action no longer exists and one marked not to
                        // print, give 3 when forPrint is set, or 4 when it is not.
                        int countToNumerate = itemsRows.Length;
                        //
                        for (int i = 0; i < itemsRows.Length; i++)
                        {
                            //
                            if (chartBookTable.Columns.Contains("Print"))
                            {
                                // Print, Median, Mean and Regression are optional columns. A table
                                // that lacks one uses the fixed default text instead, and that
                                // value is later wrapped in its own element like a stored one.
                                print = (string)itemsRows[i]["Print"];
                            }
                            else
                            {
                                print = "<Print>1</Print>";
                            }
                            //
                            if (chartBookTable.Columns.Contains("Median"))
                            {
                                medians = (string)itemsRows[i]["Median"];
                            }
                            else
                            {
                                medians = "<Median>0</Median>";
                            }
                            //
                            if (chartBookTable.Columns.Contains("Mean"))
                            {
                                means = (string)itemsRows[i]["Mean"];
                            }
                            else
                            {
                                means = "<Mean>0</Mean>";
                            }
                            //
                            if (chartBookTable.Columns.Contains("Regression"))
                            {
                                regression = (string)itemsRows[i]["Regression"];
                            }
                            else
                            {
                                regression = "<Regression>0</Regression>";
                            }
                            //

                            NameOfAction = (string)itemsRows[i]["Action"];
                            // The stored Action text is parsed and then replaced by the currently
                            // registered action with the same main GUID. If either the parse or
                            // the lookup gives null, the item is dropped and not counted.
                            ActionDescription ad = ActionDescription.FromString(NameOfAction);
                            if (ad != null)
                            {
                                ad = CommonFunctions.main.executeManager.GetActionByGUID(ad.mainGUID);
                            }
                            else
                            {
                                countToNumerate--;
                                continue;
                            }

                            if (ad != null)
                            {
                                NameOfAction = ad.AsString();
                            }
                            else
                            {
                                countToNumerate--;
                                continue;
                            }
                            if (forPrint)
                            {
                                // With forPrint, an item is dropped when its Print text contains
                                // the digit 0 or 2, or when its action has useInReport "0" and is
                                // not the standard home page action. The default Print text
                                // contains neither digit, so tables without a Print column keep
                                // their items.
                                if (ad != null && (print.Contains("0") || print.Contains("2") || (ad.useInReport == "0" && ad.mainGUID != ConstantsHolder.standardHomePageGUID)))
                                {
                                    countToNumerate--;
                                    continue;
                                }
                            }


                            // The context written is the application's current context whenever
                            // one exists. The stored Context column is only a fallback, so the
                            // same book built under a different current context carries that
                            // context.
                            var ctxCtrl = CommonFunctions.main.executeManager.GetContextControl();
                            if (ctxCtrl != null && ctxCtrl.context != null) contextDesc = ctxCtrl.context.AsString();
                            else contextDesc = (string)itemsRows[i]["Context"];

                            viewDesc = (string)itemsRows[i]["View"];
                            OutRequest = (string)itemsRows[i]["OutRequest"];
                            //
                            sb.Append("<Item>");
                            // A raw ampersand is not allowed in XML text, so it is written as the
                            // word ampersand. CreateNavigationFromDescription turns it back into &
                            // for item titles.
                            sb.AppendFormat("<Action>{0}</Action>", NameOfAction.Replace("&", "ampersand"));
                            sb.AppendFormat("<Context>{0}</Context>", contextDesc.Replace("&", "ampersand"));
                            sb.AppendFormat("<View>{0}</View>", viewDesc);
                            sb.AppendFormat("<OutRequest>{0}</OutRequest>", OutRequest);
                            sb.AppendFormat("<Print>{0}</Print>", print);
                            sb.AppendFormat("<Median>{0}</Median>", medians);
                            sb.AppendFormat("<Mean>{0}</Mean>", means);
                            sb.AppendFormat("<Regression>{0}</Regression>", regression);
                            sb.Append("</Item>");
                        }

                        //
                        sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", countToNumerate);
                    }
                    else
                    {
                        sb.Append("<ItemsCount>0</ItemsCount>");
                    }
                    //
                    sb.Append("</Items>");
                    sb.Append("</ChartBook>");
                    //
                    descr = sb.ToString();
                }
            }
        }
        //
        public static string CreateDescriptionFromNavigation(ChartBookNavigation cbNav, bool forPrint)
        {
            //
            string result = null;
            //
            if (cbNav != null)
            {
                //
                string Title = cbNav.Name;
                // Builds the same ChartBook XML from a navigation object held in memory. It
                // returns null for a null navigation or one without items. Items are read with
                // keys 1 to Count, which matches how CreateNavigationFromDescription adds them.
                // View and OutRequest are written empty, and Print, Median, Mean and Regression
                // are the item's integers.
                string Description = cbNav.description;
                string Orientation = cbNav.Orientation;
                int CountPerPage = cbNav.CountPerPage;
                //
                if (cbNav.Items.Count > 0)
                {
                    //
                    StringBuilder sb = new StringBuilder();
                    sb.Append("<ChartBook>");
                    sb.AppendFormat("<Title>{0}</Title>", Title);
                    sb.AppendFormat("<Description>{0}</Description>", Description);
                    sb.AppendFormat("<Orientation>{0}</Orientation>", Orientation);
                    sb.AppendFormat("<CountPerPage>{0}</CountPerPage>", CountPerPage);
                    sb.Append("<Items>");
                    //
                    ActionDescription action = null;
                    ContextBase context = null;
                    //
                    if (cbNav.Items.Count > 0)
                    {
                        int countToNumerate = cbNav.Items.Count;
                        //
                        for (int i = 0; i < cbNav.Items.Count; i++)
                        {
                            //
                            int print = cbNav.Items[i + 1].print;
                            int medians = cbNav.Items[i + 1].median;
                            int means = cbNav.Items[i + 1].mean;
                            int regression = cbNav.Items[i + 1].regression;
                            //
                            action = CommonFunctions.main.executeManager.GetActionByGUID(cbNav.Items[i + 1].MainGuid);
                            // An item whose main GUID no longer maps to a registered action is
                            // dropped and not counted in ItemsCount.
                            if (action == null)
                            {
                                countToNumerate--;
                                continue;
                            }
                            else
                            {
                                // The action is looked up a second time by its own main GUID. A
                                // null result here also drops the item.
                                string maingGuid = action.mainGUID;
                                var act = CommonFunctions.main.executeManager.GetActionByGUID(maingGuid);
                                if (act == null)
                                {
                                    countToNumerate--;
                                    continue;
                                }
                                //
                                if (forPrint)
                                {
                                    // For printing, Print values 0 and 2 exclude the item, as does
                                    // an action with useInReport "0" other than the standard home
                                    // page action.
                                    if ((action.useInReport == "0" && action.mainGUID != ConstantsHolder.standardHomePageGUID) || (print == 2 || print == 0))
                                    {
                                        countToNumerate--;
                                        continue;
                                    }
                                }
                                //

                                context = CommonFunctions.main.executeManager.GetContextControl().context.Clone();
                                //
                                sb.Append("<Item>");
                                // Every item gets a clone of the current context, not a context
                                // stored with the navigation item.
                                sb.AppendFormat("<Action>{0}</Action>", action.AsString().Replace("&", "ampersand"));
                                sb.AppendFormat("<Context>{0}</Context>", context.AsString().Replace("&", "ampersand"));
                                sb.Append("<View></View>");
                                sb.Append("<OutRequest></OutRequest>");
                                sb.AppendFormat("<Print>{0}</Print>", cbNav.Items[i + 1].print);
                                sb.AppendFormat("<Median>{0}</Median>", cbNav.Items[i + 1].median);
                                sb.AppendFormat("<Mean>{0}</Mean>", cbNav.Items[i + 1].mean);
                                sb.AppendFormat("<Regression>{0}</Regression>", cbNav.Items[i + 1].regression);
                                sb.Append("</Item>");
                            }
                        }

                        //
                        sb.AppendFormat("<ItemsCount>{0}</ItemsCount>", countToNumerate);
                    }
                    else
                    {
                        sb.Append("<ItemsCount>0</ItemsCount>");
                    }
                    //
                    sb.Append("</Items>");
                    sb.Append("</ChartBook>");
                    //
                    result = sb.ToString();
                }
            }
            //
            return result;
        }
        //
        public static ChartBookNavigation CreateNavigationFromDescription(string chartBookDescript)
        {
            // Parses ChartBook XML back into a navigation object. Title, CountPerPage and
            // Orientation are set only when their elements exist, and each Item becomes a
            // navigation item keyed 1, 2, 3 in document order. Description and the per-item Print,
            // Median, Mean and Regression values are not read. A malformed string makes LoadXml
            // throw, and CountPerPage text that is not a whole number makes Convert.ToInt32 throw.
            ChartBookNavigation res = new ChartBookNavigation();
            //
            StringBuilder result = new StringBuilder();
            //
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(chartBookDescript);
            //
            string Title = null;
            // The 2 only seeds the local variable. res.CountPerPage is assigned only when the
            // element is present.
            int CountPerPage = 2;
            XmlNode node = doc.SelectSingleNode("ChartBook/Title");
            if (node != null)
            {
                Title = (node.InnerText).Trim();
                res.Name = Title;
            }
            node = doc.SelectSingleNode("ChartBook/CountPerPage");
            if (node != null)
            {
                CountPerPage = Convert.ToInt32((node.InnerText).Trim());
                res.CountPerPage = CountPerPage;
            }
            string Orientation = "";
            node = doc.SelectSingleNode("ChartBook/Orientation");
            if (node != null)
            {
                Orientation = (node.InnerText).Trim();
                res.Orientation = Orientation;
            }
            //
            XmlNodeList itemsList = doc.SelectNodes("ChartBook/Items/Item");
            for (int i = 0; i < itemsList.Count; i++)
            {
                ChartBookNavigationItem item = new ChartBookNavigationItem();
                //
                XmlNode actNode = itemsList[i].SelectSingleNode("Action/ActionDescription");
                // Each Item needs an Action/ActionDescription child. Its outer XML is parsed, and
                // the action's main GUID and corrected display title are kept on the item.
                ActionDescription act = ActionDescription.FromString(actNode.OuterXml);
                //
                //
                string descTItle = CommonFunctions.CorrectPitchBookItemDisplayTitle(act);
                //
                item.Title = descTItle.Replace("ampersand", "&");
                item.MainGuid = act.mainGUID;
                //
                res.Items.Add(i + 1, item);
            }
            return res;
        }
        //
        public void CopyChartBookTo()
        {
            // Copies the selected book, described without print filtering, into the User or Shared
            // group picked in the Save As dialog. The target subgroup name is trimmed and stripped
            // of single quotes. If the title is already used in the target set, a warning appears
            // and the edit dialog opens on the selected book instead of copying it. Any other
            // group name, Dorvera included, does nothing.
            bool result = false;

            string Title = null;
            //
            string chartBookDesc = GetSelectedChartBookDescription(out Title, false);
            //
            //
            if (chartBookDesc != null)
            {
                SaveAsChartBook saveCB = new SaveAsChartBook();
                saveCB.Text = "Copy To...";
                saveCB.Init();
                //
                if (saveCB.ShowDialog() == DialogResult.OK)
                {
                    string nameGroup = saveCB.comboBoxSaveToGroup.Text;
                    string subGroup = saveCB.comboBoxSaveToGroupL2.Text.Trim().Replace("'", ""); ;
                    //
                    bool successInsert = false;
                    //
                    string directory = null;

                    if (nameGroup == "User")
                    {
                        if (!CheckTitle(setLocal, Title))
                        {
                            EditViewChartBook();
                            return;
                        }
                        //
                        long idSubGroup = -1;
                        // Both indexes start at -1 and are passed by reference to the manager's
                        // AddUpdateChartBook.
                        long idCB = -1;
                        //
                        successInsert = parent.chartBookDBManager.AddUpdateChartBook(subGroup,
                            ref idSubGroup, ref idCB, chartBookDesc, setLocal);
                        //
                        //
                        if (!Settings.Default.TEnvironment)
                        {
                            // TEnvironment selects the alternate directory settings.
                            // SaveUpdatedDataBase makes the same choice.
                            directory = Settings.Default.LocalPitchBookDir;
                        }
                        else
                        {
                            directory = Settings.Default.LocalPitchBookDirTE;
                        }
                        //
                        if (successInsert)
                        {
                            //
                            result = parent.chartBookDBManager.DoSave(directory, setLocal);
                            //
                            this.RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                            //
                            if (result)
                            {
                                // In the User branch, a failed insert shows no message. A failed
                                // save after a good insert shows the failure warning, and the list
                                // is rebuilt either way.
                                ConfirmSave();
                                needRefresh = true;
                            }
                            else
                            {
                                WarningSaveFailed();
                            }
                        }
                    }
                    //
                    if (nameGroup == "Shared")
                    {
                        // The Shared branch ends silently when the chosen shared directory setting
                        // is blank.
                        if (!CheckTitle(setShared, Title))
                        {
                            EditViewChartBook();
                            return;
                        }
                        //
                        //
                        if (!Settings.Default.TEnvironment)
                        {
                            directory = Settings.Default.SharedPitchBookDir;
                        }
                        else
                        {
                            directory = Settings.Default.SharedPitchBookDirTE;
                        }
                        //
                        if (directory.Trim().Length > 0)
                        {
                            //
                            XmlDocument doc = new XmlDocument();
                            // Before the insert, custom view actions in the description are moved
                            // into the shared area and the description is rebuilt from the edited
                            // document, so the shared copy refers to the shared layout files.
                            doc.LoadXml(chartBookDesc);
                            //
                            CopyAllCustomViewToSharedArrea(nameGroup, doc);
                            //
                            chartBookDesc = doc.OuterXml;
                            //
                            long idSubGroup = -1;
                            long idCB = -1;
                            //
                            successInsert = parent.chartBookDBManager.AddUpdateChartBook(subGroup,
                                ref idSubGroup, ref idCB, chartBookDesc, setShared);
                            //
                            if (successInsert)
                            {
                                //
                                result = parent.chartBookDBManager.DoSave(directory, setShared);
                                //
                                this.RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                            }
                            //
                            //
                            if (result)
                            {
                                // Unlike the User branch, a failed insert here also ends in the
                                // save-failed warning, because result stays false.
                                ConfirmSave();
                                needRefresh = true;
                            }
                            else
                            {
                                WarningSaveFailed();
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

        public void CopyAllCustomViewToSharedArrea(string groupName, XmlDocument chartBookDoc)
        {
            // Does nothing unless the target is Shared and a document is given.
            if (groupName != "Shared" || chartBookDoc == null)
                return;
            //
            bool changed = false;
            //
            string sharedAreaDir = Settings.Default.DirectotyOfSharingArea;
            // Every Action element under the book's items is visited; its inner XML is the
            // ActionDescription markup.
            XmlNodeList itemList = chartBookDoc.SelectNodes("ChartBook/Items/Item/Action");
            if (itemList.Count > 0)
            {
                for (int i = 0; i < itemList.Count; i++)
                {
                    // The parsed action is swapped for the registered action with the same main
                    // GUID before its holder and layout path are checked.
                    XmlNode actNode = itemList[i];
                    //
                    ActionDescription ad = ActionDescription.FromString(actNode.InnerXml);
                    ad = CommonFunctions.main.executeManager.GetActionByGUID(ad.mainGUID);
                    // Only custom-view actions are copied, and only when their layout file is
                    // outside the shared area's SharedCustomViews folder and outside any
                    // \EVVAREN\ folder. IndexOf != 0 means the path does not start with the
                    // shared folder. All other actions keep their references.
                    if (ad != null && ad.keyOfHolder == "CustomViewHolder" &&
                        ad.layoutDescription.IndexOf(sharedAreaDir + @"\SharedCustomViews") != 0 &&
                        ad.layoutDescription.IndexOf(@"\EVVAREN\") == -1)
                    {
                        // Example: a layout at <dir>\Sales.vws is copied as
                        // <shared>\SharedCustomViews\Sales.vws. The companions
                        // <dir>\FourLinesSales.part and <dir>\IntChartSalespanelTL.part are copied
                        // beside it when they exist, replacing older copies.
                        string fileName = Path.GetFileNameWithoutExtension(ad.layoutDescription);
                        //
                        try
                        {
                            string xmlCustom = File.ReadAllText(ad.layoutDescription);
                            XmlDocument customDoc = new XmlDocument();
                            customDoc.LoadXml(xmlCustom);
                            //
                            if (customDoc.FirstChild != null && customDoc.FirstChild.FirstChild != null)
                            {
                                // The layout file's first element's first child holds the
                                // layoutDescription and mainGUID attributes. The copy gets the
                                // shared path and a freshly generated GUID.
                                customDoc.FirstChild.FirstChild.Attributes.GetNamedItem("layoutDescription").Value =
                                    sharedAreaDir + @"\SharedCustomViews\" + fileName + ".vws";
                                customDoc.FirstChild.FirstChild.Attributes.GetNamedItem("mainGUID").Value =
                                    CommonFunctions.GetGuidName();
                                //
                                xmlCustom = customDoc.OuterXml;
                                //
                                File.WriteAllText(
                                    sharedAreaDir + @"\SharedCustomViews\" + fileName + ".vws", xmlCustom);
                                //
                                XmlNode node = actNode.SelectSingleNode("ActionDescription/mainGUID");
                                // The book's Action node receives the same new GUID and path, so
                                // the shared book and the shared layout file agree.
                                node.InnerText =
                                    customDoc.FirstChild.FirstChild.Attributes.GetNamedItem("mainGUID").Value;
                                //
                                node = actNode.SelectSingleNode("ActionDescription/layoutDescription");
                                node.InnerText =
                                    customDoc.FirstChild.FirstChild.Attributes.GetNamedItem("layoutDescription").Value;
                                //
                                if (File.Exists(ad.layoutDescription.Replace(fileName + ".vws", "FourLines" + fileName + ".part")))
                                {
                                    File.Copy(ad.layoutDescription.Replace(fileName + ".vws", "FourLines" + fileName + ".part"),
                                        sharedAreaDir + @"\SharedCustomViews\" + "FourLines" + fileName + ".part", true);
                                }
                                //
                                if (File.Exists(ad.layoutDescription.Replace(fileName + ".vws", "IntChart" + fileName + "panelTL.part")))
                                {
                                    File.Copy(ad.layoutDescription.Replace(fileName + ".vws", "IntChart" + fileName + "panelTL.part"),
                                        sharedAreaDir + @"\SharedCustomViews\" + "IntChart" + fileName + "panelTL.part", true);
                                }
                                //
                                changed = true;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                //
                if (changed)
                {
                    // A failure while reading, parsing or writing one layout is swallowed, so that
                    // item keeps its old references. Custom views are reloaded once, and only if
                    // at least one layout was copied.
                    CommonFunctions.main.RefreshCustomViews();
                }
            }
        }

        /// <summary>
        /// Returns true when the manager's DoCheckTitle accepts the title for this set. Otherwise
        /// it warns that the name is taken and returns false.
        /// </summary>
        public static bool CheckTitle(DataSet dataSet, string Title)
        {
            bool res = ChartBookDBManager.DoCheckTitle(dataSet, Title);
            if (!res)
            {
                string mes = string.Format("The name \"{0}\" is already used for another Pitch Book.\n\rPlease choose a different name.", Title);
                MessageBox.Show(mes, "LANSARO", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        public static void ConfirmSave()
        {
            MessageBox.Show("Pitch Book has been successfully saved.", "LANSARO",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void WarningSaveFailed()
        {
            MessageBox.Show("Operation <SAVE PITCH BOOK> failed.", "LANSARO",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void WarningMessage()
        {
            MessageBox.Show("Please select a Pitch Book.", "LANSARO",
            MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public void EditViewChartBook()
        {
            // Opens the create/edit dialog on the selected book's description, passing its group,
            // subgroup index and book index. Dorvera books get a View caption, the others an Edit
            // caption. The list is rebuilt only if the dialog reports needRefreshList.
            string Title = null;
            //
            string chartBookDesc = GetSelectedChartBookDescription(out Title, false);
            //
            //
            if (chartBookDesc != null)
            {
                // The selection is read again here, after GetSelectedChartBookDescription has
                // already resolved it, to get the row's tags and caption text.
                int selectedRow = -1;
                //
                FarPoint.Win.Spread.Cell activeCell = this.listOfChartBooks.fpSpread1_Sheet1.ActiveCell;
                if (activeCell != null)
                {
                    selectedRow = activeCell.Row.Index;
                }
                else
                {
                    FarPoint.Win.Spread.Model.CellRange[] cellRanges =
                        this.listOfChartBooks.fpSpread1_Sheet1.GetSelections();
                    if (cellRanges.Length == 0)
                        return;
                    //
                    selectedRow = cellRanges[0].Row;
                }

                string titleBook = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Value);
                string titleBook2 = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Value);

                string groupName = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colEditChartBook].Tag);
                // A non-null description above means these tags already led to an existing item
                // table, so the row is a book row.
                long idSubGroup = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colDescription].Tag);
                long idCB = (long)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colChartBookName].Tag);

                string descript = (string)(this.listOfChartBooks.fpSpread1.Sheets[0].Cells[selectedRow,
                    listOfChartBooks.colDescription].Value);

                CreateEditChartBook createCB = new CreateEditChartBook();
                //
                createCB.mainForm = this.parent;
                createCB.chartBookDescription = chartBookDesc;
                createCB.groupName = groupName;
                createCB.subGroupId = idSubGroup;
                createCB.chartBookId = idCB;
                if (groupName != "Dorvera")
                {
                    createCB.Text = "Edit Pitch Book : <" + titleBook + "> From " + groupName;
                }
                else
                {
                    createCB.Text = "View Pitch Book : <" + titleBook + "> From " + groupName;
                }
                //
                createCB.ShowDialog();
                //
                //
                if (createCB.needRefreshList)
                {
                    needRefresh = true;
                    //
                    this.RefreshlistOfChartBooksSortedBy(lastSortColumnIndex, true);
                }
                //
                createCB = null;
                //
            }
            else
            {
                WarningMessage();
            }
        }

        private void ChartBooksManagement_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form. KeyPreview, set in the designer, lets the form see the key
            // before the focused control does.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        //
        private void SaveUpdatedDataBase(string group, DataSet datas)
        {
            //
            string dir = null;
            //
            if (group == "User")
            {
                // Writes the given set back to the User directory. TEnvironment selects the
                // alternate directory, matching the choice made in CopyChartBookTo.
                if (!Settings.Default.TEnvironment)
                {
                    dir = Settings.Default.LocalPitchBookDir;
                }
                else
                {
                    dir = Settings.Default.LocalPitchBookDirTE;
                }
                parent.chartBookDBManager.DoSave(dir, datas);
            }
            //
            if (group == "Shared")
            {
                if (!Settings.Default.TEnvironment)
                {
                    dir = Settings.Default.SharedPitchBookDir;
                }
                else
                {
                    dir = Settings.Default.SharedPitchBookDirTE;
                }
                // A blank shared directory skips the save. The Dorvera group is never saved here.
                if (dir.Trim().Length > 0)
                {
                    parent.chartBookDBManager.DoSave(dir, datas);
                }

            }
        }
    }
}
