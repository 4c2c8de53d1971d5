/*
 * Drives a three-level drill-down of managers, clients and accounts for one snapshot date, along
 * with the selection, search, aggregate-naming and upload controls around it. InitNavigation or
 * InitGroups fill the manager sheet from the data manager's prepared rows. InitSubGroups and
 * InitAccounts fill the lower sheets for one manager or one manager/client pair, and each rebuilds
 * its own checked-state list, so only the levels currently loaded have entries. The three
 * SortedLists hold the checked state that SelectAll, CheckOnlyThisAccount and
 * SinchronizeWithNavigation change and that the Collect methods read back as key or "code;date"
 * strings. Every grid reports check changes to
 * listOfWorkingPortfolios_listOfSelectedPortfoliosChanged, which names the aggregate and tells the
 * owning library or lookup form whether anything is selected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinDock;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;


using ZBaseWrapper.CommonParts.ZRSTextBox;


using SolbeTix.Constants;
using SolbeTix.GUI;
using SolbeTix.Management;
using SolbeTix.Properties;


namespace SolbeTix.Controls
{
    public partial class PortfolioHierarchyPad : UserControl
    {
        /// <summary>
        /// This - is automatic Set in MainForm or in AccountLookUp(is it first time)
        /// </summary>
        public PortfoliosLibrary parentLib;
        
        /// <summary>
        /// This - is automatic Set in MainForm or in AccountLookUp(is it first time)
        /// </summary>
        public AccountLookUp parentLookUp;
        
        /// <summary>
        /// Selects shared ("S") or user ("U") data. InitSubGroups and InitAccounts match the whole
        /// string, while InitNavigation looks only at its first character, so only exactly "S" or
        /// "U" selects rows everywhere. InitNavigation overwrites this field with its type
        /// argument.
        /// </summary>
        public string dataType = "S";
        
        /// <summary>
        /// Selected Date Of SnapShot by User for the current open panel for holdings navigation
        /// </summary>
        public string mainDateOfSnapShot;
        
        /// <summary>
        /// The Dates Of SnapShots for the current open port library : shared or user
        /// </summary>
        public string[] listOfDateOfSnapShot;
        /// <summary>
        /// True when SetParent received an AccountLookUp. Most calls back to an owner test this
        /// flag together with the matching parent field to decide whether to talk to parentLib or
        /// parentLookUp.
        /// </summary>
        public bool parentIsLookUp = false;
        /// <summary>
        /// Scratch results of SetAggPortfolioName for the manager, client and account levels; that
        /// method resets all three to null each time it starts.
        /// </summary>
        private string nameL1;
        private string nameL2;
        private string nameL3;
        /// <summary>
        /// Goes true whenever the aggregate name box and View button are shown and false when they
        /// are hidden; listOfWorkingPortfolios_listOfSelectedPortfoliosChanged and
        /// SetConcolidationMode keep it in step.
        /// </summary>
        public bool itIsAggregated;
        /// <summary>
        /// Starts in simple mode, so the first selection change already computes an aggregate name.
        /// SetConcolidationMode moves it among none, simple and advanced.
        /// CollectConsolidatedPortfoliosList returns entries only in none and simple modes.
        /// </summary>
        public PortfoliosLibrary.ConcolidationMode concolidationMode = PortfoliosLibrary.ConcolidationMode.simple;
        /// <summary>
        /// DoSearch sets this to true when a search step starts; nothing in this class sets it
        /// back.
        /// </summary>
        public bool startInitSearch = false;
        /// <summary>
        /// Name that SetAggPortfolioName gives when two or more items are checked at the level that
        /// decides the name.
        /// </summary>
        private string nameStandard = "Aggregated Account";
        /// <summary>
        /// Sheet that DoSearch scans for the current match. It is chosen per search type and set to
        /// null whenever a new search starts or the search is reset.
        /// </summary>
        private SheetView currentSearchSheet;
        /// <summary>
        /// Remembered by StartSearch so that the Next and Prev buttons keep stepping through the
        /// same kind of match.
        /// </summary>
        private SearchType searchType = SearchType.byGroup;
        /// <summary>
        /// Arrays of matching status objects taken from the consolidation lists; after a successful
        /// search only the one for the current searchType is non-null. They hold the same objects
        /// as the lists, so later Init calls that clear the lists do not empty these arrays.
        /// </summary>
        private GroupConsolidationStatus[] groupSearchList = null;
        private SubGroupConsolidationStatus[] subGroupSearchList = null;
        private PortfolioConsolidationStatus[] portSearchList = null;
        public bool AllGroupsAreClosed = false;

        /// <summary>
        /// Key is a GroupName;
        /// </summary>
        public SortedList<string, GroupConsolidationStatus> groupConsolidationList = new SortedList<string, GroupConsolidationStatus>();

        /// <summary>
        /// Key is a SubGroupName;
        /// </summary>
        public SortedList<string, SubGroupConsolidationStatus> subGroupConsolidationList = new SortedList<string, SubGroupConsolidationStatus>();

        /// <summary>
        /// Key is a PortfolioCode;
        /// </summary>
        public SortedList<string, PortfolioConsolidationStatus> portConsolidationList = new SortedList<string, PortfolioConsolidationStatus>();


        /// <summary>
        /// Position of the current match in the active search array, where -1 means no search.
        /// After a hit searchMin is 0 and searchMax is the match count, an exclusive bound, so
        /// valid positions run from searchMin to searchMax - 1.
        /// </summary>
        public int searchIndex = -1;
        private int searchMin = -1;
        private int searchMax = -1;
        /// <summary>
        /// Re-entrancy guard. While the selection-changed handler runs, nested calls caused by its
        /// own updates return at once.
        /// </summary>
        private bool startInternalChange = false;
        /// <summary>
        /// While true, SelectAll skips the selection-changed handler. SinchronizeWithNavigation
        /// uses it to clear every check and set one, without the aggregate name and the owner's
        /// state being recomputed in between.
        /// </summary>
        public bool fromSinchronizeWithNavigation = false;
        /// <summary>
        /// Builds the controls and links the three grids back to this pad. It then restores the
        /// saved weight choice and the default search type, and only afterwards hooks the
        /// snapshot-date handler.
        /// </summary>
        public PortfolioHierarchyPad()
        {
            InitializeComponent();

            //preparation
            listOfPortfolioGroups.ownerPad = this;
            // Each grid receives this pad as ownerPad right after InitializeComponent, so all
            // three have their owner before SetVisibleStateOnColumnsByConsolidateType and the
            // later setup calls run.
            listOfPortfolioSubGroups.ownerPad = this;
            listOfPortfolios.ownerPad = this;
            listOfPortfolios.SetVisibleStateOnColumnsByConsolidateType();


            // Index 0 is "By Manager", which matches SearchType.byGroup. The order of the items in
            // comboBoxTypeOfSearch must stay in step with GetSearchColumnIndex and the private
            // StartSearch.
            comboBoxTypeOfSearch.SelectedIndex = 0;
            textBoxSearch.Text = string.Empty;

            // The saved UploadWeight is the display text of a weight item. IndexOf returns -1 when
            // that text is missing or no longer listed, and then index 5, "Share (S-Wtd)", is
            // chosen, which GetWeightMethod turns into "S".
            string sd = SolbeTix.Properties.Settings.Default.UploadWeight;
            int index = this.cbUploadWeight.Items.IndexOf(sd);
            cbUploadWeight.SelectedIndex = index == -1 ? 5 : index;
            // Index 0 is the combo's only initial entry, "None". The SelectedIndexChanged handler
            // is attached only at the end of the constructor, so this assignment does not call
            // RefreshActive.
            comboBoxListOfSnapshotDates.SelectedIndex = 0;
            // When OnlyMostRecentSnapshot is set, the user cannot pick another date.
            comboBoxListOfSnapshotDates.Enabled = !SolbeTix.Properties.Settings.Default.OnlyMostRecentSnapshot;

            // The upload box shows only when useZrsAccountsComposites is set; SetParent hides it
            // again for a lookup owner.
            groupBoxUpload.Visible = ConstantsHolder.useZrsAccountsComposites;

            // All three grids report check changes to the same handler, which recomputes the
            // aggregate name and the owner's Set state.
            this.listOfPortfolioGroups.listOfSelectedPortfoliosChanged += new CellClickEventHandler(this.listOfWorkingPortfolios_listOfSelectedPortfoliosChanged);
            this.listOfPortfolioSubGroups.listOfSelectedPortfoliosChanged += new CellClickEventHandler(this.listOfWorkingPortfolios_listOfSelectedPortfoliosChanged);
            this.listOfPortfolios.listOfSelectedPortfoliosChanged += new CellClickEventHandler(this.listOfWorkingPortfolios_listOfSelectedPortfoliosChanged);
            comboBoxListOfSnapshotDates.SelectedIndexChanged += new EventHandler(comboBoxListOfSnapshotDates_SelectedIndexChanged);
        }
        /// <summary>
        /// This - is automatic Set in MainForm or in AccountLookUp(it is first time)
        /// </summary>
        public void SetParent(Form form, bool itIsLookUp)
        {
            // A null form leaves both parent fields and parentIsLookUp unchanged. The casts throw
            // InvalidCastException if the form is not of the expected type.
            if (form != null)
            {
                if (!itIsLookUp)
                    parentLib = (PortfoliosLibrary) form;
                else
                {
                    parentLookUp = (AccountLookUp)form;
                    // A lookup owner never shows the upload controls, whatever the constructor
                    // decided.
                    groupBoxUpload.Visible = false;
                }
                parentIsLookUp = itIsLookUp;
            }
        }


      

        /// <summary>
        /// We can search by Name the Group or SubGroup or Account.
        /// The Result Of the function is set in groupSearchList or subGroupSearchList or portSearchList
        /// </summary>
        public void StartSearch(SearchType type, string pattern, bool withMessage )
        {
            // Each call first discards the previous results and counters. A search that finds
            // nothing therefore leaves Next and Prev with nothing to step through, although their
            // Enabled state is not changed here.
            groupSearchList = null;
            subGroupSearchList = null;
            portSearchList = null;
            this.searchIndex = -1;
            this.searchMin = -1;
            this.searchMax = -1;
            this.searchType = type;
            this.currentSearchSheet = null;

            if (pattern == null)
                return;
            // Apostrophes are removed before matching, so pattern a'b is searched as ab and will
            // not match a name that keeps the apostrophe. A pattern that is blank after trimming
            // ends the search with no message.
            pattern = pattern.Replace("'", "");
            if (pattern.Trim().Length == 0)
                return;
            bool go = true;

            switch (type)
            {
                case SearchType.byGroup:
                    // Only the manager search checks the sheet first. An empty manager sheet ends
                    // it with the no-match message before the list is queried.
                    if (listOfPortfolioGroups.fpSpread1_Sheet1.RowCount == 0)
                    {
                        if (withMessage)
                            MessageBox.Show("No matches found.", "SolbeTix", MessageBoxButtons.OK);
                        return;
                    }
                    // Matching is a case-insensitive substring test: pattern "cap" finds both
                    // "North Capital" and "CAPE". Results come out in SortedList key order, which
                    // is the lowercased manager name.
                    var listTypeOfGroupSearch = from pair in groupConsolidationList
                                                where pair.Value.groupName.ToLower().IndexOf(pattern.ToLower()) != -1
                                                select pair.Value;
                    groupSearchList = listTypeOfGroupSearch.ToArray<GroupConsolidationStatus>();
                    if (groupSearchList == null || groupSearchList.Length == 0)
                    {
                        if (withMessage)
                            MessageBox.Show("No matches found.", "SolbeTix", MessageBoxButtons.OK);
                        return;
                    }
                    this.searchMin = 0;
                    // searchMax is the match count and an exclusive bound: with 3 matches the
                    // valid positions are 0 to 2.
                    this.searchMax = groupSearchList.Length;
                    this.searchIndex = 0;
                    break;
                case SearchType.bySubGroup:
                    // Client search looks only in subGroupConsolidationList. InitSubGroups fills
                    // that list for one manager at a time, so only clients of the manager loaded
                    // last can match.
                    var listTypeSubGroupsearch = from subGroupInfo in subGroupConsolidationList
                                                 where subGroupInfo.Value.subGroupName.ToLower().IndexOf(pattern.ToLower()) != -1
                                                 select subGroupInfo.Value;
                    subGroupSearchList = listTypeSubGroupsearch.ToArray<SubGroupConsolidationStatus>();

                    if (subGroupSearchList == null || subGroupSearchList.Length == 0)
                    {
                        if (withMessage)
                            MessageBox.Show("No matches found.", "SolbeTix", MessageBoxButtons.OK);
                        return;
                    }
                    this.searchIndex = 0;
                    this.searchMin = 0;
                    this.searchMax = this.subGroupSearchList.Length;
                    break;
                case SearchType.byAccount:
                    // Account search matches portfolio codes in portConsolidationList.
                    // InitAccounts fills that list for one manager/client pair, so only accounts
                    // of the client opened last can match.
                    var listTypeOfAccountsearch = from pair in portConsolidationList
                                                  where pair.Value.portfolioCode.ToLower().IndexOf(pattern.ToLower()) != -1
                                                  select pair.Value;
                    portSearchList = listTypeOfAccountsearch.ToArray<PortfolioConsolidationStatus>();

                    if (portSearchList == null || portSearchList.Length == 0)
                    {
                        if (withMessage)
                            MessageBox.Show("No matches found.", "SolbeTix", MessageBoxButtons.OK);
                        return;
                    }
                    this.searchIndex = 0;
                    this.searchMin = 0;
                    this.searchMax = this.portSearchList.Length;
                    break;
                default:
                    return;
            }

            if (go)
                DoSearch(searchType);
        }

        /// <summary>
        /// Shows the match at searchIndex. It brings the right panel forward, reloads the lower
        /// sheets when the match belongs to another manager or client, then selects the row whose
        /// text in the search column equals the match. Any exception inside is caught and dropped,
        /// so a failed step leaves the display as far as it got.
        /// </summary>
        private void DoSearch(SearchType searchType)
        {
            try
            {
                // The column comes from the combo's current index, not from the searchType
                // argument. GetSearchColumnIndex returns, for each combo entry, the name column of
                // the matching sheet.
                int indexColumn = GetSearchColumnIndex();
                string name = null;
                startInitSearch = true;
                string nameGroup = null;
                string nameSubGroup = null;
                string nameGroupAndSubGroup = null;

                switch (searchType)
                {
                    case PortfolioHierarchyPad.SearchType.byGroup:
                        panelGroupsPad.BringToFront();
                        this.currentSearchSheet = this.listOfPortfolioGroups.fpSpread1_Sheet1;
                        name =  groupSearchList[searchIndex].groupName;
                        break;
                    case PortfolioHierarchyPad.SearchType.bySubGroup:
                        panelSubGroupsPad.BringToFront();
                        nameGroup = subGroupSearchList[searchIndex].groupName;
                        name = subGroupSearchList[searchIndex].subGroupName;
                        this.currentSearchSheet = this.listOfPortfolioSubGroups.fpSpread1_Sheet1;
                        // The client sheet is rebuilt only when the match's manager differs,
                        // compared case-sensitively, from currentGroupName of the manager grid.
                        // The name is then written to the client grid. InitSubGroups clears the
                        // lists, but the objects held in subGroupSearchList stay valid.
                        if (this.listOfPortfolioGroups.currentGroupName != nameGroup)
                        {
                            InitSubGroups(nameGroup);
                            this.listOfPortfolioSubGroups.currentGroupName = nameGroup;
                        }
                        break;
                    case PortfolioHierarchyPad.SearchType.byAccount:
                        panelAccountsPad.BringToFront();
                        this.currentSearchSheet = this.listOfPortfolios.fpSpread1_Sheet1;
                        nameGroup = portSearchList[searchIndex].groupName;
                        nameSubGroup = portSearchList[searchIndex].subGroupName;
                        // The key "manager;client" is compared, ignoring case, with the pair
                        // stored on the accounts grid. When they differ, both lower sheets are
                        // rebuilt so that the account row exists before the scan below.
                        nameGroupAndSubGroup = (nameGroup + ";" + nameSubGroup);
                        name = portSearchList[searchIndex].portfolioCode;
                        if (string.Compare(this.listOfPortfolios.currentGroupAndSubGroupNames, nameGroupAndSubGroup, true) != 0)
                        {
                            InitSubGroups(nameGroup);
                            this.listOfPortfolioSubGroups.currentGroupName = nameGroup;
                            InitAccounts(nameGroup, nameSubGroup);
                            this.listOfPortfolios.currentGroupAndSubGroupNames = nameGroupAndSubGroup;
                        }
                        break;
                    default:
                        return;
                }
                // Each row's displayed text is compared exactly, case-sensitively, with the
                // match's name. The loop does not stop at the first hit, so with duplicate names
                // every equal row gets a selection and the last one becomes the active cell.
                for (int i = 0; i < this.currentSearchSheet.RowCount; i++)
                {
                    if (((FarPoint.Win.Spread.SheetView)this.currentSearchSheet).Cells[i, indexColumn].Text == name)
                    {
                        this.currentSearchSheet.SetActiveCell(i, indexColumn, false); 
                        this.currentSearchSheet.FpSpread.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
                        this.currentSearchSheet.AddSelection(i, indexColumn, 1, 1);
                        this.buttonSearch.Enabled = true;
                        // The buttons follow the position. With 3 matches, position 0 gives Prev
                        // off and Next on, position 1 turns both on, and position 2 gives Prev on
                        // and Next off. This line overwrites the Enabled = true set two lines
                        // above.
                        this.buttonSearchPrev.Enabled = searchIndex > searchMin;
                        this.buttonSearch.Enabled = searchIndex < searchMax - 1;
                    }
                }
        }
        catch (Exception)
        {
        }
    }

        /// <summary>
        /// Removes every child of the node, starting from the last index so that removing one never
        /// shifts an index still to be visited. A node without children is left as it is.
        /// </summary>
        private void ClearNodes(Infragistics.Win.UltraWinTree.UltraTreeNode node)
        {
            if (node.HasNodes)
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                    node.Nodes.RemoveAt(i);
        }

        /// <summary>
        /// Prepaire all data
        /// </summary>
        /// <param name="type"></param>
        /// <param name="dataSet"></param>
        public void InitNavigation(string type, DataSet dataSet, FormProgress progressForm)
        {
            // The rights filter becomes " AND " plus the filter, unless it is empty or contains
            // 'NOTHING', in which case it is dropped. This method uses it only to build the
            // snapshot-date query.
            string usersFilter = CommonFunctions.mainPortLib.GetGroupFilterByUserRights(type);
            if (usersFilter.Length > 0 && usersFilter.IndexOf("'NOTHING'") == -1)
                usersFilter = " AND " + usersFilter;
            else
                usersFilter = string.Empty;


            // Stores the requested type and clears the search state and all three checked-state
            // lists, so every check made before a reload is lost.
            this.dataType = string.Copy(type);
            this.buttonSearch.Enabled = false;
            this.buttonSearchPrev.Enabled = false;
            this.textBoxSearch.Text = string.Empty;
            groupSearchList = null;
            subGroupSearchList = null;
            portSearchList = null;
            this.groupConsolidationList.Clear();
            this.subGroupConsolidationList.Clear();
            this.portConsolidationList.Clear();
            // Outside a lookup, a missing parentLib falls back to the main library.
            if (this.parentLib == null && !parentIsLookUp)
                this.parentLib = CommonFunctions.mainPortLib;

            if(progressForm != null)
               progressForm.IncriseProgress();
           
            DateTime startProc = DateTime.Now;
            int count = 0;
            int countR = 0;
            try
            {
                Color colorNew = System.Drawing.Color.Black;
                Color colorOdd = System.Drawing.Color.AliceBlue;
                Color colorTemp = System.Drawing.Color.AliceBlue;
                Color colorEwen = System.Drawing.Color.FromArgb(224, 233, 243);
                Color colorHolder = System.Drawing.Color.LightSteelBlue;
                Color backColor = System.Drawing.Color.FromArgb(210, 217, 240);
                string nameOfGroupPrev = string.Empty;
                string nameOfGroup = string.Empty;
                string nameOfSubGroup = string.Empty;
                string nameOfSubGroupPrev = string.Empty;
                string nameOfSubGroupPrevInCommon = string.Empty;
                string nameOfSubGroupInCommon = string.Empty;
                string nameSubGr = string.Empty;
                string nameSubGrPrev = string.Empty;
                string nameSubGrInCommon = string.Empty;
                string nameGrInCommon = string.Empty;
                string groupAndThenSubGroup = string.Empty;
                if(progressForm != null)
                    progressForm.IncriseProgress();
                listOfPortfolioGroups.fpSpread1.SuspendLayout();
                this.listOfPortfolioGroups.fpSpread1_Sheet1.RowCount = 0;
                // Evaluated once and passed to every row builder below.
                bool IamAdminInside = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);


                nameOfGroup = string.Empty;
                nameOfGroupPrev = string.Empty;
                nameOfSubGroup = string.Empty;
                nameOfSubGroupPrev = string.Empty;
                nameOfSubGroupPrevInCommon = string.Empty;
                nameOfSubGroupInCommon = string.Empty;
                nameSubGr = string.Empty;
                nameSubGrPrev = string.Empty;
                nameSubGrInCommon = string.Empty;
                nameGrInCommon = string.Empty;
                groupAndThenSubGroup = string.Empty;
                int countRows = 0;

                // A selected index of -1 is read as 0. When that entry is "None" nothing is
                // loaded: count stays 0, and the finally block only shows an empty manager sheet.
                int dateIndex = comboBoxListOfSnapshotDates.SelectedIndex == -1? 0:comboBoxListOfSnapshotDates.SelectedIndex;
                mainDateOfSnapShot = (string)comboBoxListOfSnapshotDates.Items[dateIndex];
                if (mainDateOfSnapShot != "None")
                {
                   // Refreshes the data manager's row arrays for this date. With doNotRefreshData
                   // set, the arrays left by the previous preparation are used as they are.
                   if (!ConstantsHolder.doNotRefreshData)
                        CommonFunctions.mainPortLib.dataManager.PrepareSetOfDataRows(string.Empty, string.Empty, string.Empty, mainDateOfSnapShot, type, progressForm);

                    DataRow[] rows = null;
                    DataRow[] rowsDate = null;
                    string sqlDate = null;
                    // Only the first character of type picks shared or user rows. The shared
                    // branch also refreshes the upload-date label from the main library.
                    switch (type[0])
                    {
                        case 'S':
                            rows = CommonFunctions.mainPortLib.dataManager.dbRowsGroupShared;
                            labelUpload.Text = "( Date Of Upload:" + CommonFunctions.mainPortLib.dateOfLastUpload + " )";
                            break;
                        case 'U':
                            rows = CommonFunctions.mainPortLib.dataManager.dbRowsGroupUser;
                            break;
                    }

                    count = rows.Length;

                    // The rights filter narrows the date query. Replace drops every " AND " in the
                    // filter text, including the prefix added at the top.
                    if (usersFilter.Length > 0)
                        sqlDate = "SELECT DISTINCT dateofsnapshot FROM Groups WHERE  " + usersFilter.Replace(" AND ", "");
                    else
                        sqlDate = "SELECT Distinct DateOfSnapShot FROM Groups ";

                    DataTable dtDate = CommonFunctions.mainPortLib.dataManager.GetElements(type, sqlDate, null);

                    // A table with no columns is treated as a failed query: rowsDate stays null
                    // and the date lists stored before are kept.
                    if (dtDate.Columns.Count > 0)
                        rowsDate = dtDate.Select("", "DateOfSnapShot desc");
                    if (dtDate.Columns.Count > 0 && rowsDate.Length !=0)
                    {
                        // Dates for which ThisIsManualModelSnapShotDate is true are left out and
                        // duplicates are removed. The rest, still newest first, are converted to
                        // end-of-month form and stored on the main library, but only when type is
                        // exactly "S" or "U".
                        listOfDateOfSnapShot = (from row in rowsDate where (!(CommonFunctions.ThisIsManualModelSnapShotDate((string)row["DateOfSnapShot"]))) select (string)row["DateOfSnapShot"]).ToArray(); // take only this dates
                        this.listOfDateOfSnapShot = this.listOfDateOfSnapShot.Distinct().ToArray();
                        switch (type)
                        {
                            case "S":
                                CommonFunctions.mainPortLib.sheredListOfDateOfSnapShot = CommonFunctions.ConvertListOfSnapshotDateToListOfEndOfMonth(listOfDateOfSnapShot);
                                break;
                            case "U":
                                CommonFunctions.mainPortLib.userListOfDateOfSnapShot = CommonFunctions.ConvertListOfSnapshotDateToListOfEndOfMonth(listOfDateOfSnapShot);
                                break;
                        }
                    }


                // The bar range allows one step per source row plus fixed extras: 50 rows with
                // Step 1 gives 50 + 10 + 3 = 63.
                if(progressForm != null)
                    progressForm.progressBar.Maximum = rows.Length + 10 + progressForm.progressBar.Step * 3;
                         
                // The sheet is sized to the number of source rows before filling. Only a row whose
                // manager differs from the previous row's produces a sheet row here.
                this.listOfPortfolioGroups.fpSpread1_Sheet1.RowCount = count;

                // A single manager is opened automatically and its name is kept for InitAccounts.
                // countR, the number of client rows the data manager prepared for this date,
                // decides whether the client level is opened too.
                if (count == 1)
                {
                    nameOfGroup = (string)rows[0]["GroupName"];
                    nameGrInCommon = nameOfGroup;
                    switch (type[0])
                    {
                        case 'S':
                            countR = CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupShared.Length;
                            break;
                        case 'U':
                            countR = CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupUser.Length;
                            break;
                    }
                    // When there is also exactly one client, its name is kept so the accounts
                    // sheet can be filled without any user action.
                    if (countR == 1)
                    {
                        switch (type[0])
                        {
                            case 'S':
                                nameOfSubGroup = (string)CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupShared[0]["SubGroupName"];
                                nameSubGrInCommon = nameOfSubGroup;
                                break;
                            case 'U':
                                nameOfSubGroup = (string)CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupUser[0]["SubGroupName"];
                                nameSubGrInCommon = nameOfSubGroup;
                                break;
                        }
                    }
                }

                for (int i = 0; i < rows.Length; i++)
                {
                    // Progress advances on rows 0, 10, 20 and so on.
                    if(progressForm != null && i % 10 == 0)
                           progressForm.IncriseProgress();

                    nameOfGroup = (string)rows[i]["GroupName"];
                    //////////////////////////////////////
                    //////////////// Start GROUPS SECTICON ////////////////
                    //////////////////////////////////////
                    if (string.Compare(nameOfGroup, nameOfGroupPrev, true) != 0)
                    {
                        // A new manager starts when its name differs, ignoring case, from the
                        // previous row's, so the rows must arrive grouped by manager. Each new
                        // manager gets a sheet row and an unchecked entry keyed by its lowercased
                        // name.
                        countRows = this.listOfPortfolioGroups.PrepareSpreadRowForGroupL1(countRows, colorTemp, nameOfGroup, IamAdminInside);
                        nameOfGroupPrev = nameOfGroup;
                        if (!(this.groupConsolidationList.ContainsKey(nameOfGroup.ToLower())))
                        {
                            this.groupConsolidationList.Add(nameOfGroup.ToLower(),
                                                            new GroupConsolidationStatus(false, nameOfGroup));
                        }
                        countRows++;
                        // Row colours alternate between AliceBlue and the light blue (224, 233,
                        // 243) for each manager, not for each source row.
                        if (Equals(colorTemp, colorOdd))
                            colorTemp = colorEwen;
                        else
                            colorTemp = colorOdd;
                        // With a single manager, its client sheet is built right away.
                        if (count == 1)
                            this.InitSubGroups(nameOfGroup);
                    }

                    //////////////////////////////////////
                    //////////////// END GROUPS SECTICON ////////////////
                    //////////////////////////////////////
                    if (count == 1 && countR == 1)
                    {
                        // This runs inside the loop, but with count equal to 1 the loop makes one
                        // pass, so the accounts are built once.
                        InitAccounts(nameGrInCommon, nameSubGrInCommon);
                    }
                } // for (int i = 0; i < rows.Length; i++)
                } // if mainDateOfSnapShot != "None"
            }
            finally
            {
                // Runs even when loading fails. It resumes layout, switches the sheet to single
                // select and shows the deepest level that was opened automatically: accounts for
                // one manager with one client, clients for one manager, and managers otherwise.
                listOfPortfolioGroups.fpSpread1.ResumeLayout(true);
                listOfPortfolioGroups.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                DefaultSheetSelectionModel selection = new DefaultSheetSelectionModel();
                if (count == 1 && countR == 1)
                {
                    panelAccountsPad.BringToFront();
                    this.listOfPortfolios.fpSpread1.ActiveSheet.Models.Selection = selection;
                    // Selections on the lower levels start at column 1 and the manager selection
                    // at column 0; each covers the full row width from there.
                    selection.AddSelection(0, 1, 1,
                                           this.listOfPortfolios.fpSpread1.ActiveSheet.ColumnCount);
                    this.listOfPortfolios.fpSpread1.Select();
                }
                else if (count == 1)
                {
                    panelSubGroupsPad.BringToFront();
                    this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.Models.Selection = selection;
                    selection.AddSelection(0, 1, 1,
                                           this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.ColumnCount);
                    this.listOfPortfolioSubGroups.fpSpread1.Select();
                }
                else
                {
                    panelGroupsPad.BringToFront();

                    this.listOfPortfolioGroups.fpSpread1.ActiveSheet.Models.Selection = selection;
                    selection.AddSelection(0, 0, 1,
                                           this.listOfPortfolioGroups.fpSpread1.ActiveSheet.ColumnCount);
                    this.listOfPortfolioGroups.fpSpread1.Select();
                }
                // Only a library owner refreshes its consolidated lists after a reload.
                if (!this.parentIsLookUp)
                {
                    CommonFunctions.mainPortLib.dataManager.RefreshConsolidatedLists(dataType);
                }
                DateTime endProc = DateTime.Now;
                TimeSpan elapsedTime = endProc - startProc;
                if (progressForm != null)
                    progressForm.IncriseProgress();

                // Elapsed time is reported in seconds with two decimals; for example, 1234 ms
                // becomes "1.23".
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Refresh List Of Groups Portfolios Sorted By Names");
            }
        }

       
        /// <summary>
        /// Refresh only the first Sheet => GROUPS sheet
        /// </summary>
        public void InitGroups()
        {
            // Rebuilds only the manager sheet for the stored dataType and the selected date. Like
            // InitNavigation it clears all checked-state lists, but it never opens lower levels,
            // touches progress or refreshes the consolidated lists, and it always ends on the
            // manager panel.
            DateTime startProc = DateTime.Now;
            string usersFilter = CommonFunctions.mainPortLib.GetGroupFilterByUserRights(this.dataType);
            if (usersFilter.Length > 0 && usersFilter.IndexOf("'NOTHING'") == -1)
                usersFilter = " AND " + usersFilter;
            else
                usersFilter = string.Empty;

            this.buttonSearch.Enabled = false;
            this.buttonSearchPrev.Enabled = false;
            this.textBoxSearch.Text = string.Empty;
            groupSearchList = null;
            subGroupSearchList = null;
            portSearchList = null;
            this.groupConsolidationList.Clear();
            this.subGroupConsolidationList.Clear();
            this.portConsolidationList.Clear();
            if (this.parentLib == null && !parentIsLookUp)
                this.parentLib = CommonFunctions.mainPortLib;

            int count = 0;
            try
            {
                Color colorNew = System.Drawing.Color.Black;
                Color colorOdd = System.Drawing.Color.AliceBlue;
                Color colorTemp = System.Drawing.Color.AliceBlue;
                Color colorEwen = System.Drawing.Color.FromArgb(224, 233, 243);
                Color colorHolder = System.Drawing.Color.LightSteelBlue;
                Color backColor = System.Drawing.Color.FromArgb(210, 217, 240);
                string nameOfGroupPrev = string.Empty;
                string nameOfGroup = string.Empty;
                string nameOfSubGroup = string.Empty;
                string nameOfSubGroupPrev = string.Empty;
                string nameOfSubGroupPrevInCommon = string.Empty;
                string nameOfSubGroupInCommon = string.Empty;
                string nameSubGr = string.Empty;
                string nameSubGrPrev = string.Empty;
                string nameSubGrInCommon = string.Empty;
                string nameGrInCommon = string.Empty;
                string groupAndThenSubGroup = string.Empty;

                listOfPortfolioGroups.fpSpread1.SuspendLayout();
                this.listOfPortfolioGroups.fpSpread1_Sheet1.RowCount = 0;
                bool IamAdminInside = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);


                nameOfGroup = string.Empty;
                nameOfGroupPrev = string.Empty;
                nameOfSubGroup = string.Empty;
                nameOfSubGroupPrev = string.Empty;
                nameOfSubGroupPrevInCommon = string.Empty;
                nameOfSubGroupInCommon = string.Empty;
                nameSubGr = string.Empty;
                nameSubGrPrev = string.Empty;
                nameSubGrInCommon = string.Empty;
                nameGrInCommon = string.Empty;
                groupAndThenSubGroup = string.Empty;
                int countRows = 0;

                int dateIndex = comboBoxListOfSnapshotDates.SelectedIndex == -1? 0:comboBoxListOfSnapshotDates.SelectedIndex;
                mainDateOfSnapShot = (string)comboBoxListOfSnapshotDates.Items[dateIndex];
                if (mainDateOfSnapShot != "None")
                {
                    if(!ConstantsHolder.doNotRefreshData)
                      CommonFunctions.mainPortLib.dataManager.PrepareSetOfDataRows(string.Empty, string.Empty, string.Empty, mainDateOfSnapShot, this.dataType, null);

                    DataRow[] rows = null;
                    DataRow[] rowsDate = null;
                    DataSet ds = null;
                    switch (this.dataType[0])
                    {
                        case 'S':
                            rows = CommonFunctions.mainPortLib.dataManager.dbRowsGroupShared;
                            ds = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
                            break;
                        case 'U':
                            rows = CommonFunctions.mainPortLib.dataManager.dbRowsGroupUser;
                            ds = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
                            break;
                    }
                    count = rows.Length;
                    // Dates come from the data set's ListOfSnapShotsDates table rather than from a
                    // query, so the rights filter does not narrow them.
                    rowsDate = ds.Tables["ListOfSnapShotsDates"].Select("", "dateofsnapshot desc");
                    // When that table has no rows, the date lists stored earlier are kept.
                    if (rowsDate.Length != 0)
                    {
                        listOfDateOfSnapShot = (from row in rowsDate where (!(CommonFunctions.ThisIsManualModelSnapShotDate((string)row["DateOfSnapShot"]))) select (string)row["DateOfSnapShot"]).ToArray(); // take only this dates 
                        this.listOfDateOfSnapShot = this.listOfDateOfSnapShot.Distinct().ToArray();
                        switch (this.dataType)
                        {
                            case "S":
                                CommonFunctions.mainPortLib.sheredListOfDateOfSnapShot = CommonFunctions.ConvertListOfSnapshotDateToListOfEndOfMonth(listOfDateOfSnapShot);
                                break;
                            case "U":
                                CommonFunctions.mainPortLib.userListOfDateOfSnapShot = CommonFunctions.ConvertListOfSnapshotDateToListOfEndOfMonth(listOfDateOfSnapShot);
                                break;
                        }
                    }

                    this.listOfPortfolioGroups.fpSpread1_Sheet1.RowCount = count;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        nameOfGroup = (string)rows[i]["GroupName"];
                        //////////////////////////////////////
                        //////////////// Start GROUPS SECTICON ////////////////
                        //////////////////////////////////////
                        if (string.Compare(nameOfGroup, nameOfGroupPrev, true) != 0)
                        {
                            // Same grouping rule as InitNavigation: adjacent rows with the same
                            // manager name, ignoring case, produce one sheet row and one list
                            // entry.
                            countRows = this.listOfPortfolioGroups.PrepareSpreadRowForGroupL1(countRows, colorTemp, nameOfGroup, IamAdminInside);
                            nameOfGroupPrev = nameOfGroup;
                            if (!(this.groupConsolidationList.ContainsKey(nameOfGroup.ToLower())))
                            {
                                this.groupConsolidationList.Add(nameOfGroup.ToLower(),
                                                                new GroupConsolidationStatus(false, nameOfGroup));
                            }
                            countRows++;
                            if (Equals(colorTemp, colorOdd))
                                colorTemp = colorEwen;
                            else
                                colorTemp = colorOdd;
                        }

                    } // for (int i = 0; i < rows.Length; i++)
                } // if mainDateOfSnapShot != "None"
            }
            finally
            {
                listOfPortfolioGroups.fpSpread1.ResumeLayout(true);
                listOfPortfolioGroups.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
                DefaultSheetSelectionModel selection = new DefaultSheetSelectionModel();
                panelGroupsPad.BringToFront();
                this.listOfPortfolioGroups.fpSpread1.ActiveSheet.Models.Selection = selection;
                selection.AddSelection(0, 0, 1,
                                       this.listOfPortfolioGroups.fpSpread1.ActiveSheet.ColumnCount);
                this.listOfPortfolioGroups.fpSpread1.Select();
                DateTime endProc = DateTime.Now;
                TimeSpan elapsedTime = endProc - startProc;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Init Groups");
            }

        }


        /// <summary>
        /// Fills the client sheet for one manager. It first clears both the client and the account
        /// checked-state lists, so checks on clients or accounts of another manager are discarded.
        /// Each distinct client then gets an unchecked entry.
        /// </summary>
        public void InitSubGroups(string in_groupName)
        {
            this.subGroupConsolidationList.Clear();
            this.portConsolidationList.Clear();
            DateTime startProc = DateTime.Now;
            int countR = 0;
            try
            {
                // The wait cursor set here is restored in the finally block, even if filling
                // fails.
                Cursor = Cursors.WaitCursor;

                Color colorNew = System.Drawing.Color.Black;
                Color colorOdd = System.Drawing.Color.AliceBlue;
                Color colorTemp = System.Drawing.Color.AliceBlue;
                Color colorEwen = System.Drawing.Color.FromArgb(224, 233, 243);
                Color backColor = System.Drawing.Color.FromArgb(210, 217, 240);
                string nameOfSubGroup = string.Empty;
                string nameOfSubGroupPrev = string.Empty;
                string nameSubGr = string.Empty;
                listOfPortfolioSubGroups.fpSpread1.SuspendLayout();
                listOfPortfolioSubGroups.fpSpread1_Sheet1.RowCount = 0;
                bool IamAdminInside = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);


                int row = 0;
                countR = 0;
                // Prepares the data manager's rows for this manager and the stored date. The
                // client rows are then read from the array that matches dataType exactly.
                if(!ConstantsHolder.doNotRefreshData)
                     CommonFunctions.mainPortLib.dataManager.PrepareSetOfDataRows(in_groupName, string.Empty, string.Empty, this.mainDateOfSnapShot, this.dataType, null);
                DataRow[] rowsSubGroup = null;
                switch (this.dataType)
                {
                    case "U":
                        rowsSubGroup = CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupUser;
                        break;
                    case "S":
                        rowsSubGroup = CommonFunctions.mainPortLib.dataManager.dbRowsSubGroupShared;
                        break;
                }
                
                countR = rowsSubGroup.Length;
                // The sheet is sized to the row count before any row is filled.
                this.listOfPortfolioSubGroups.fpSpread1_Sheet1.RowCount = countR;
                foreach (DataRow subGroupRow in rowsSubGroup)
                {
                    nameSubGr = (string)subGroupRow["SubGroupName"];
                    // Adjacent duplicates are skipped with a case-sensitive comparison, unlike the
                    // manager level, which ignores case.
                    if (nameSubGr != nameOfSubGroupPrev)
                    {
                        nameOfSubGroup = (string)subGroupRow["SubGroupName"];
                        // Keys are lowercased "manager;client": manager "North" with client "Alpha
                        // Trust" gives "north;alpha trust".
                        if (!(this.subGroupConsolidationList.ContainsKey((in_groupName.ToLower() + ";" + nameOfSubGroup.ToLower()))))
                        {
                            this.subGroupConsolidationList.Add(in_groupName.ToLower() + ";" + nameOfSubGroup.ToLower(),
                                                               new SubGroupConsolidationStatus(false,
                                                                                               in_groupName,
                                                                                               nameOfSubGroup));
                        }
                        // PrepareSpreadRowForGroupL2 returns the index of the row it filled; that
                        // row is then coloured and the index advanced.
                        row = listOfPortfolioSubGroups.PrepareSpreadRowForGroupL2(row,
                                                                                  backColor,
                                                                                  nameOfSubGroup,
                                                                                  in_groupName,
                                                                                  IamAdminInside);
                        if (!(this.subGroupConsolidationList.ContainsKey((in_groupName.ToLower() + ";" + nameOfSubGroup.ToLower()))))
                        {
                            this.subGroupConsolidationList.Add(in_groupName.ToLower() + ";" + nameOfSubGroup.ToLower(),
                                                               new SubGroupConsolidationStatus(false,
                                                                                               in_groupName,
                                                                                               nameOfSubGroup));
                        }
                        this.listOfPortfolioSubGroups.fpSpread1_Sheet1.Rows[row].BackColor = colorTemp;
                        this.listOfPortfolioSubGroups.fpSpread1_Sheet1.Rows[row].ForeColor = Color.Black;
                        row++;
                        if (Equals(colorTemp, colorOdd))
                            colorTemp = colorEwen;
                        else
                            colorTemp = colorOdd;
                        nameOfSubGroupPrev = nameSubGr;
                    }

                } // foreach (DataRow subGroupRow in rowsSubGroup)
            }
            finally
            {
                listOfPortfolioSubGroups.fpSpread1.ResumeLayout(true);
                   listOfPortfolioSubGroups.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

                // Even if filling failed, the client panel is brought forward, its first row is
                // selected from column 1, the other two panels are sent back and the panel is
                // titled with the manager's name.
                panelSubGroupsPad.BringToFront();

                DefaultSheetSelectionModel selection = new DefaultSheetSelectionModel();
                this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.Models.Selection = selection;
                selection.AddSelection(0, 1, 1, this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.ColumnCount);
                this.listOfPortfolioSubGroups.fpSpread1.Select();
                panelGroupsPad.SendToBack();
                panelAccountsPad.SendToBack();
                labelSubGroup.Text = "Manager: " + in_groupName;
                DateTime endProc = DateTime.Now;
                TimeSpan elapsedTime = endProc - startProc;
                Cursor = Cursors.Default;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Refresh List Of SubGroups Portfolios Sorted By Names for " + labelSubGroup.Text);
            }
        }

        /// <summary>
        /// Fills the account sheet for one manager/client pair. It rebuilds portConsolidationList
        /// for exactly those accounts, each one unchecked with consolidation code "None".
        /// </summary>
        public void InitAccounts(string in_groupName, string in_subGroupName)
        {
          
            this.portConsolidationList.Clear();
           

            // This data set supplies the account descriptions; it is chosen by the exact value of
            // dataType.
            DataSet dsTEMP = null;
            switch (this.dataType)
            {
                case "U":
                    dsTEMP = CommonFunctions.mainPortLib.dataSetUserPortfolioLibrary;
                    break;
                case "S":
                    dsTEMP = CommonFunctions.mainPortLib.dataSetSharedPortfolioLibrary;
                    break;
            }

            DateTime startProc = DateTime.Now;
            int countR = 0;
            
            try
            {
                //initiate only Data for accounts of current group
                bool IamAdminInside = CommonFunctions.mainPortLib.adminDBManagement.ItIsAdmin(ConstantsHolder.password);

                this.Cursor = Cursors.WaitCursor;

                Color colorNew = System.Drawing.Color.Black;
                Color colorOdd = System.Drawing.Color.AliceBlue;
                Color colorTemp = System.Drawing.Color.AliceBlue;
                Color colorEwen = System.Drawing.Color.FromArgb(224, 233, 243);

                string groupAndThenSubGroup = string.Empty;
                listOfPortfolios.fpSpread1.SuspendLayout();
                this.listOfPortfolios.fpSpread1_Sheet1.RowCount = 0;
                // Column setup runs after RowCount is cleared and before any row is added.
                listOfPortfolios.PrepareSpreadColumnsForPortfolio();

                DataRow[] rowsAccounts = null;
                
                countR = 0;
                if (!ConstantsHolder.doNotRefreshData)
                    CommonFunctions.mainPortLib.dataManager.PrepareSetOfDataRows(in_groupName, in_subGroupName, string.Empty, mainDateOfSnapShot, this.dataType, null);
                switch (this.dataType)
                {
                case "U":
                    rowsAccounts = CommonFunctions.mainPortLib.dataManager.dbRowsAccountsUser;
                    break;
                case "S":
                    rowsAccounts = CommonFunctions.mainPortLib.dataManager.dbRowsAccountsShared;
                    break;
                }
               
                this.listOfPortfolios.fpSpread1_Sheet1.RowCount = rowsAccounts.Length;
                int size = rowsAccounts.Length;
                String DateOfSnapShot = String.Empty;
                //makeing the list of accounts
                for (int i = 0; i < size; i++)
                {
                    DateOfSnapShot = (string)rowsAccounts[i]["DateOfSnapShot"];
                    string nameOfPortfolioCode = (string)rowsAccounts[i]["PortfolioCode"];

                    // The key joins manager, client and portfolio code in lower case, such as
                    // "north;alpha trust;acc1". CollectSelectedPortfolios later splits it on ';'
                    // and takes the third piece.
                    if (!(this.portConsolidationList.ContainsKey((in_groupName.ToLower() + ";" + in_subGroupName.ToLower() + ";" + nameOfPortfolioCode.ToLower()))))
                    {
                        this.portConsolidationList.Add(in_groupName.ToLower() + ";" + in_subGroupName.ToLower() + ";" + nameOfPortfolioCode.ToLower(),
                                                       new PortfolioConsolidationStatus(false,
                                                                                        "None",
                                                                                        in_groupName,
                                                                                        in_subGroupName,
                                                                                        nameOfPortfolioCode,
                                                                                        DateOfSnapShot));
                    }
                    // The builder returns the index of the row it filled; the description and date
                    // cells below are written at that index.
                    countR = this.listOfPortfolios.PrepareSpreadRowForPortfolioNEW(countR,
                                                                                   colorTemp,
                                                                                   false,
                                                                                   in_groupName,
                                                                                   in_subGroupName,
                                                                                   nameOfPortfolioCode,
                                                                                   DateOfSnapShot,
                                                                                   IamAdminInside);
                    // Apostrophes are doubled because the DataTable.Select filter uses
                    // single-quoted string literals; a code a'b is written as 'a''b'.
                    DataRow[] rowsTemp = dsTEMP.Tables["PortfoliosInformation"].Select(string.Format(" DateOfSnapShot = '{0}' AND PortfolioCode = '{1}' ", DateOfSnapShot.Replace("'", "''"), nameOfPortfolioCode.Replace("'", "''")));
                    if (rowsTemp.Length != 0)
                    {
                        // A missing information row and a DBNull description both show as an empty
                        // cell.
                        if (!(rowsTemp[0]["PortfolioDescription"] is System.DBNull))
                            this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.SetValue(countR,
                                                                                       this.listOfPortfolios.colEditPortDescr,
                                                                                       (string)rowsTemp[0]["PortfolioDescription"]);
                        else
                            this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.SetValue(countR,
                                                                                  this.listOfPortfolios.colEditPortDescr,
                                                                                  string.Empty);
                    }
                    else
                        this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.SetValue(countR,
                                                                                  this.listOfPortfolios.colEditPortDescr,
                                                                                  string.Empty);
                    
                    // The cell shows the converted date, while its tag keeps the stored snapshot
                    // string, so code that reads the tag gets the raw value.
                    this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.SetValue(countR,
                                                                                  this.listOfPortfolios.colAccountAsOfShapShotDate,
                                                                                   CommonFunctions.ConvertManualModelSnapShotDateFromOldToNew(DateOfSnapShot));
                    this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.SetTag(countR,
                                                                                 this.listOfPortfolios.colAccountAsOfShapShotDate,
                                                                                  DateOfSnapShot);

                    this.listOfPortfolios.fpSpread1_Sheet1.Rows[countR].BackColor = colorTemp;
                    this.listOfPortfolios.fpSpread1_Sheet1.Rows[countR].ForeColor = Color.Black;
                    countR++;
                    if (Equals(colorTemp, colorOdd))
                        colorTemp = colorEwen;
                    else
                        colorTemp = colorOdd;
                } // for ...
            }
            finally
            {
                // Shows the account panel and applies column visibility for the current
                // consolidation mode before layout resumes. The label reads "Manager: X --> Client
                // Name: Y".
                panelAccountsPad.BringToFront();
                listOfPortfolios.SetVisibleStateOnColumnsByConsolidateType();
                listOfPortfolios.fpSpread1.ResumeLayout(true);
                listOfPortfolios.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

                labelAccount.Text = "Manager: " + in_groupName + " --> Client Name: " + in_subGroupName;

                DefaultSheetSelectionModel selection = new DefaultSheetSelectionModel();
                this.listOfPortfolios.fpSpread1.ActiveSheet.Models.Selection = selection;
                selection.AddSelection(0, 1, 1, this.listOfPortfolios.fpSpread1.ActiveSheet.ColumnCount);
                this.listOfPortfolios.fpSpread1.Select();
           

                DateTime endProc = DateTime.Now;
                TimeSpan elapsedTime = endProc - startProc;
                Cursor = Cursors.Default;
                CommonFunctions.TraceReport(false, false, false, (elapsedTime.TotalMilliseconds / 1000).ToString("0.00"), "Refresh List Of  Portfolios Sorted By Names for " + labelAccount.Text);
            }

        }


        /// <summary>
        /// Goes back from accounts to clients. It clears the library's selected boxes, highlights
        /// the client row that was active across the full width from column 1, and focuses that
        /// sheet. The checked-state lists are not changed.
        /// </summary>
        private void buttonAccountsUp_Click(object sender, EventArgs e)
        {
            if (parentLib != null)
                parentLib.ClearAllSelectedBoxs();
            panelSubGroupsPad.BringToFront();
            if (listOfPortfolioSubGroups.fpSpread1.ActiveSheet.ActiveRow != null)
            {
                var selectionmodel = new DefaultSheetSelectionModel();
                this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.Models.Selection = selectionmodel;
                selectionmodel.AddSelection(this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.ActiveRow.Index, 1, 1,
                                            this.listOfPortfolioSubGroups.fpSpread1.ActiveSheet.ColumnCount);
            }
            this.listOfPortfolioSubGroups.fpSpread1.Select();
        }


        /// <summary>
        /// Same step from clients back to managers, except that it does not move focus to the
        /// sheet.
        /// </summary>
        private void buttonSubGroupsUp_Click(object sender, EventArgs e)
        {
            if (parentLib != null)
                parentLib.ClearAllSelectedBoxs();
            panelGroupsPad.BringToFront();
            if (this.listOfPortfolioGroups.fpSpread1.ActiveSheet.ActiveRow != null)
            {
                var selectionmodel = new DefaultSheetSelectionModel();
                this.listOfPortfolioGroups.fpSpread1.ActiveSheet.Models.Selection = selectionmodel;
                selectionmodel.AddSelection(this.listOfPortfolioGroups.fpSpread1.ActiveSheet.ActiveRow.Index, 1, 1,
                                            this.listOfPortfolioGroups.fpSpread1.ActiveSheet.ColumnCount);
            }
        }


        /// <summary>
        /// Makes one account the only checked item, but only if that account is loaded in
        /// portConsolidationList; otherwise nothing changes. Manager and client checks are cleared
        /// as well, every consolidation code is reset to "None", and the grids' check cells are not
        /// updated here.
        /// </summary>
        public void CheckOnlyThisAccount(string groupName, string subGroupName, string PortfolioCode)
        {
            if (portConsolidationList.ContainsKey(groupName.ToLower() + ";" + subGroupName.ToLower() + ";" + PortfolioCode.ToLower()))
            {
                foreach (KeyValuePair<string, PortfolioHierarchyPad.SubGroupConsolidationStatus> subGroup in this.subGroupConsolidationList)
                {
                    subGroup.Value.subGroupCheckedState = false;
                }
                foreach (KeyValuePair<string, PortfolioHierarchyPad.GroupConsolidationStatus> group in this.groupConsolidationList)
                {
                    group.Value.groupCheckedState = false;
                }
                foreach (KeyValuePair<string, PortfolioConsolidationStatus> port in this.portConsolidationList)
                {
                    port.Value.portfolioCheckedState = false;
                    port.Value.portfolioConsolidationCode = "None";
                }
                this.portConsolidationList[groupName.ToLower() + ";" + subGroupName.ToLower() + ";" + PortfolioCode.ToLower()].portfolioCheckedState = true;
            }
        }

        /// <summary>
        /// Select All checks every manager, client and account currently loaded.
        /// </summary>
        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            SelectAll(true);
        }
        /// <summary>
        /// Sets every status in the three lists to check and resets all consolidation codes. The
        /// manager and client grids are updated only for a library owner; the account grid is
        /// always updated. The selection handler then runs, unless SinchronizeWithNavigation is
        /// driving the call.
        /// </summary>
        public void SelectAll(bool check)
        {
            foreach (KeyValuePair<string, PortfolioHierarchyPad.SubGroupConsolidationStatus> subGroup in this.subGroupConsolidationList)
            {
                subGroup.Value.subGroupCheckedState = check;
            }
            foreach (KeyValuePair<string, PortfolioHierarchyPad.GroupConsolidationStatus> group in this.groupConsolidationList)
            {
                group.Value.groupCheckedState = check;
            }
            foreach (KeyValuePair<string, PortfolioConsolidationStatus> port in this.portConsolidationList)
            {
                port.Value.portfolioCheckedState = check;
                port.Value.portfolioConsolidationCode = "None"; //certainly for all
            }
            
            if (!this.parentIsLookUp)
            {
                this.listOfPortfolioGroups.SetAllChecked(check);
                this.listOfPortfolioSubGroups.SetAllChecked(check);
            }
            this.listOfPortfolios.SetAllChecked(check);
            //sets to new state
            if(!fromSinchronizeWithNavigation)
                listOfWorkingPortfolios_listOfSelectedPortfoliosChanged(null, null);

            
        }

        /// <summary>
        /// Clear All unchecks everything currently loaded through the same path.
        /// </summary>
        private void buttonClearAll_Click(object sender, EventArgs e)
        {
            SelectAll(false);
        }
        private void buttonClearConsolidate_Click(object sender, EventArgs e)
        {
            ConsolidateAllByGroupSubGroup(false, false);
            this.rbByGroups.Checked = false;
            this.rbBySubgroups.Checked = false;
        }

        private void buttonConsolidateAllByGroup_Click(object sender, EventArgs e)
        {
            ConsolidateAllByGroupSubGroup(true, false);
        }

        private void ConsolidateAllByGroupSubGroup(bool consolidate, bool bySubGroup)
        {
        }


        /// <summary>
        /// Maps the combo index to the name column of each sheet: 0 to the manager sheet, 1 to the
        /// client sheet, 2 to the account sheet. Any other index, such as -1, gives column 1.
        /// </summary>
        private int GetSearchColumnIndex()
        {
            int index = 1;
            switch (comboBoxTypeOfSearch.SelectedIndex)
            {
                case 0:
                    index = listOfPortfolioGroups.colGroupName;
                    break;
                case 1:
                    index = listOfPortfolioSubGroups.colGroupNameTwo;
                    break;
                case 2:
                    index = listOfPortfolios.colAccountName;
                    break;
            }
            return index;
        }
        /// <summary>
        /// Steps to the next match. There is no bound check here; staying in range depends on
        /// DoSearch disabling Next at searchMax - 1.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            searchIndex++;
            DoSearch(searchType);
        }
             
        /// <summary>
        /// Changing the search type disables stepping, because DoSearch reads its column from this
        /// combo while the match arrays still belong to the old type. The old results stay until
        /// Find starts a new search.
        /// </summary>
        private void comboBoxTypeOfSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonSearch.Enabled = false;
            buttonSearchPrev.Enabled = false;
        }
            /// <summary>
        /// activates groups or SubGroups or portfolio - depends of Type of
        /// </summary>
        private void StartSearch()
        {
            // Runs the public StartSearch with the trimmed text and messages turned on; combo
            // index 0, 1 and 2 map to byGroup, bySubGroup and byAccount. Blank text only disables
            // the step buttons.
            this.buttonSearch.Enabled = false;
            this.buttonSearchPrev.Enabled = false;
            if (this.textBoxSearch.Text.Trim().Length > 0)
                switch (this.comboBoxTypeOfSearch.SelectedIndex)
                {
                    case 0:
                        StartSearch(SearchType.byGroup, this.textBoxSearch.Text.Trim(), true);
                        break;
                    case 1:
                        StartSearch(SearchType.bySubGroup, this.textBoxSearch.Text.Trim(), true);
                        break;
                    case 2:
                        StartSearch(SearchType.byAccount, this.textBoxSearch.Text.Trim(), true);
                        break;
                    default:
                        return;
                }
        }

        /// <summary>
        /// Non-blank text enables Find; clearing the text resets all search state through
        /// InitSearch.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            if (this.textBoxSearch.Text.Trim().Length > 0)
            {
                this.buttonFind.Enabled = true;
            }
            else
            {
                InitSearch();
            }
        }
        /// <summary>
        /// Returns the search to its empty state: no arrays, counters at -1, no sheet, and Find,
        /// Next and Prev disabled. The text box itself is not changed.
        /// </summary>
        private void InitSearch()
        {
            this.groupSearchList = null;
            this.subGroupSearchList = null;
            this.portSearchList = null;
            this.searchIndex = -1;
            this.searchMin = -1;
            this.searchMax = -1;
            this.currentSearchSheet = null;
            this.buttonSearch.Enabled = false;
            this.buttonSearchPrev.Enabled = false;
            this.buttonFind.Enabled = false;
        }

        /// <summary>
        /// Steps back one match; Prev is disabled at searchMin, which keeps the position from going
        /// below 0.
        /// </summary>
        private void buttonSearchPrev_Click(object sender, EventArgs e)
        {
            searchIndex--;
            DoSearch(searchType);
        }

        /// <summary>
        /// Opens the consolidated holdings through whichever owner is active: the library for a
        /// normal pad, the lookup form when parentIsLookUp is set.
        /// </summary>
        private void buttonViewConsolidated_Click(object sender, EventArgs e)
        {
            // start activities
            if (this.parentLib != null && !parentIsLookUp)
                parentLib.ViewConsolidatedPortfolio(null);
            else if (this.parentLookUp != null && parentIsLookUp)
                parentLookUp.ViewConsolidatedPortfolio();
        }

        public bool ExistCheckedportfolio()
        {
            return true;

        }

        /// <summary>
        /// Lets outside code rerun the selection handler with no event arguments after it changes
        /// checks directly.
        /// </summary>
        public void CheckSelectedStatus()
        {
            listOfWorkingPortfolios_listOfSelectedPortfoliosChanged(null, null);
        }

        /// <summary>
        /// Recomputes the aggregate state after any check change. The name box is cleared and, in
        /// simple mode only, refilled by SetAggPortfolioName. A non-empty name shows the box and
        /// the View button and enables the owner's Set action. Otherwise the Set action follows
        /// whether any account is checked, and the aggregate controls are hidden. In none and
        /// advanced modes the name stays empty, so the second branch runs.
        /// </summary>
        public void listOfWorkingPortfolios_listOfSelectedPortfoliosChanged(object sender, CellClickEventArgs e)
        {
            if (!this.startInternalChange)
            {
                try
                {
                    this.startInternalChange = true;
                    this.textBoxNameOfAggPortfolio.Text = "";// refresh NameOfAggregatedPortfolio
                    if (concolidationMode == PortfoliosLibrary.ConcolidationMode.simple)
                    {
                        SetAggPortfolioName();
                    }
                    {
                        if (textBoxNameOfAggPortfolio.Text.Trim().Length > 0)
                        {
                            this.buttonViewConsolidated.Visible = true;
                            this.textBoxNameOfAggPortfolio.Visible = true;
                            this.itIsAggregated = true;
                            if (this.parentLib != null && !parentIsLookUp)
                                CommonFunctions.mainPortLib.ActiveSet(true);
                            else if (this.parentLookUp != null && parentIsLookUp)
                                this.parentLookUp.ActiveSet(true);
                        }
                        else
                        {
                            string nameOfGroup;
                            string nameOfSubGroup;
                            // With tryCheck false there is no fallback to the navigation's
                            // account, so only accounts the user really checked count here.
                            var portfolios = CollectSelectedPortfolios(false, out nameOfGroup, out nameOfSubGroup);
                            bool atLeastOn = portfolios.Count > 0;
                            if (this.parentLib != null && !parentIsLookUp)
                                CommonFunctions.mainPortLib.ActiveSet(atLeastOn);
                            else if (this.parentLookUp != null && parentIsLookUp)
                                this.parentLookUp.ActiveSet(atLeastOn);

                            this.buttonViewConsolidated.Visible = false;
                            this.textBoxNameOfAggPortfolio.Visible = false;
                            this.itIsAggregated = false;
                        }
                    }
                }
                finally
                {
                    this.startInternalChange = false;
                }
            }
        }

        /// <summary>
        /// Makes the pad show and check the account that navigation has selected. It returns early
        /// for BENCHMARKS with the S&amp;P or Russell client, for a lookup owner, and when the
        /// library window is visible unless force is set. Otherwise it clears all checks, reloads
        /// only the levels the data manager reports as stale, marks the account row and checks its
        /// entry.
        /// </summary>
        public void SinchronizeWithNavigation(string groupName, string subGroupName, string portfolioCode, string dateOfSnapShot,bool force)
        {
            if (groupName == "BENCHMARKS")// do not sinchronize with navigation for BENCHMARKS
                if (subGroupName == "S&P" || subGroupName == "Russell")
                    return;
                
            if (parentLookUp != null && parentIsLookUp)
                return;
            if (CommonFunctions.mainPortLib.Visible && !force)
                return;

            try
            {
                // A null date means the pad's current snapshot date.
                string date = dateOfSnapShot == null? mainDateOfSnapShot: dateOfSnapShot;
                this.fromSinchronizeWithNavigation = true;
                // The flag is set first so that this SelectAll does not trigger the selection
                // handler.
                SelectAll(false);




                // All three names must be non-empty; otherwise only the cleared checks remain.
                if (groupName != string.Empty && subGroupName != string.Empty && portfolioCode != string.Empty)
                {
                    // Staleness is tested from the top down. A stale manager level reloads all
                    // three sheets, a stale client level reloads clients and accounts, and a stale
                    // account level reloads only accounts. The grids' current-name fields are
                    // updated to match each reload.
                    if (CommonFunctions.mainPortLib.dataManager.NeedRefreshGroups(groupName, date, this.dataType))
                    {
                        InitGroups();
                        InitSubGroups(groupName);
                        this.listOfPortfolioSubGroups.currentGroupName = groupName;
                        this.listOfPortfolioSubGroups.compareGroupSubGroupNames = groupName + ";" + subGroupName;
                        InitAccounts(groupName, subGroupName);
                        this.listOfPortfolios.currentGroupAndSubGroupNames = groupName + ";" + subGroupName;
                    }
                    else if (CommonFunctions.mainPortLib.dataManager.NeedRefreshSubGroup(groupName, subGroupName, date, this.dataType))
                    {
                        InitSubGroups(groupName);
                        this.listOfPortfolioSubGroups.currentGroupName = groupName;
                        this.listOfPortfolioSubGroups.compareGroupSubGroupNames = groupName + ";" + subGroupName;
                        InitAccounts(groupName, subGroupName);
                        this.listOfPortfolios.currentGroupAndSubGroupNames = groupName + ";" + subGroupName;
                    }
                    else if (CommonFunctions.mainPortLib.dataManager.NeedRefreshAccounts(groupName, subGroupName, portfolioCode, date, this.dataType))
                    {
                        InitAccounts(groupName, subGroupName);
                        this.listOfPortfolios.currentGroupAndSubGroupNames = groupName + ";" + subGroupName;
                    }
                    string keyForConsolidationList = null;
                    bool find = false;
                    // Account names are compared ignoring case. The matching row gets a maroon '▼'
                    // in its check column, and the tag on its name cell is taken as its key into
                    // portConsolidationList.
                    for (int i = 0; i < this.listOfPortfolios.fpSpread1.Sheets[0].RowCount; i++)
                    {
                        string name = (string)this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colAccountName].Value;
                        if (string.Compare(name, portfolioCode, true) == 0)
                        {
                            this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colCheckBoxPortfConsolidation].ForeColor = Color.Maroon;
                            this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colCheckBoxPortfConsolidation].Value = '▼';
                            keyForConsolidationList = (string)this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.GetTag(i,
                                                                                         this.listOfPortfolios.colAccountName);
                            // The library's Set action is flagged and enabled, and its
                            // consolidated lists are refreshed, before the key is looked up in
                            // portConsolidationList.
                            this.parentLib.setSelected = true;
                            this.parentLib.toolStripButtonSet.Enabled = true;
                            this.parentLib.dataManager.RefreshConsolidatedLists(dataType);
                            if (this.portConsolidationList.ContainsKey(keyForConsolidationList.ToLower()))
                                find = true;
                            break;
                        }
                    }
                   
                    // If the account was not found, or its key is not in the list, all three
                    // levels are rebuilt and the scan is repeated once.
                    if(!find)
                    {
                        find = false;
                        InitGroups();
                        InitSubGroups(groupName);
                        this.listOfPortfolioSubGroups.currentGroupName = groupName;
                        this.listOfPortfolioSubGroups.compareGroupSubGroupNames = groupName + ";" + subGroupName;
                        InitAccounts(groupName, subGroupName);
                        this.listOfPortfolios.currentGroupAndSubGroupNames = groupName + ";" + subGroupName;
                        for (int i = 0; i < this.listOfPortfolios.fpSpread1.Sheets[0].RowCount; i++)
                        {
                            string name = (string)this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colAccountName].Value;
                           
                            if (string.Compare(name, portfolioCode, true) == 0)
                            {
                                this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colCheckBoxPortfConsolidation].ForeColor = Color.Maroon;
                            this.listOfPortfolios.fpSpread1.Sheets[0].Cells[i, this.listOfPortfolios.colCheckBoxPortfConsolidation].Value = '▼';
                            keyForConsolidationList = (string)this.listOfPortfolios.fpSpread1.Sheets[0].Models.Data.GetTag(i,
                                                                                         this.listOfPortfolios.colAccountName);
                            this.parentLib.setSelected = true;
                            this.parentLib.toolStripButtonSet.Enabled = true;
                                find = true;
                                break;
                            }
                        }
                    }

                    // Only when the account is found is its entry checked, with code "None", and
                    // the account panel shown.
                    if (find)
                    {
                        this.parentLib.dataManager.RefreshConsolidatedLists(dataType);
                        if (this.portConsolidationList.ContainsKey(keyForConsolidationList.ToLower()))
                        {
                            this.portConsolidationList[keyForConsolidationList.ToLower()].portfolioCheckedState = true;
                            this.portConsolidationList[keyForConsolidationList.ToLower()].portfolioConsolidationCode = "None";
                        }
                        panelAccountsPad.BringToFront();
                    }
                }
            }
            finally
            {
                // Cleared even if a reload throws, so later SelectAll calls notify the handler
                // again.
                this.fromSinchronizeWithNavigation = false;
            }
        }

        /// <summary>
        /// When both boxes are clear, it sets mode none directly. Otherwise it marks an advanced
        /// change and calls SetConcolidationMode, unless a simple change is already running: in
        /// simple mode, SetConcolidationMode clears this box, and startSetModeSimple stops that
        /// from switching the mode back. Uploading selected accounts is disabled while advanced is
        /// checked.
        /// </summary>
        private void cbAdvancedConsolidation_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbConsolidateAllSelected.Checked && !cbAdvancedConsolidation.Checked)
                this.SetConcolidationMode();
            else
            {
                if (!this.startSetModeSimple)
                {
                    try
                    {
                        this.startSetModeAdvanced = true;
                        this.SetConcolidationMode();
                    }
                    finally
                    {
                        this.startSetModeAdvanced = false;
                    }
                }
            }
            
            buttonUploadSelected.Enabled = !cbAdvancedConsolidation.Checked;
        }
        /// <summary>
        /// Mirror of the advanced handler. It sets mode none when both boxes are clear and
        /// otherwise runs a simple change, unless an advanced change is already running.
        /// </summary>
        private void cbConsolidateAllSelected_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.cbConsolidateAllSelected.Checked && !cbAdvancedConsolidation.Checked)
                this.SetConcolidationMode();
            else
            {
                if (!this.startSetModeAdvanced)
                {
                    try
                    {
                        this.startSetModeSimple = true;
                        this.SetConcolidationMode();
                    }
                    finally
                    {
                        this.startSetModeSimple = false;
                    }
                }
            }
        }


        /// <summary>
        /// Each flag is true only while its own handler's SetConcolidationMode call runs. The
        /// opposite handler tests it so the two check boxes do not keep flipping each other.
        /// </summary>
        private bool startSetModeSimple;
        private bool startSetModeAdvanced;
        /// <summary>
        /// Chooses the mode from the two boxes and the flag of the calling handler. Both boxes
        /// clear gives none. A simple call with the simple box checked gives simple and unchecks
        /// the advanced box. An advanced call with the advanced box checked gives advanced and
        /// unchecks the simple box. Each switch first clears all checks, and account column
        /// visibility is updated in every case.
        /// </summary>
        public void SetConcolidationMode()
        {
            if (!this.cbAdvancedConsolidation.Checked && !this.cbConsolidateAllSelected.Checked)
            {
                this.ClearAllOldPortfolioStates();
                concolidationMode = PortfoliosLibrary.ConcolidationMode.none;
                this.rbByGroups.Checked = false;
                this.rbBySubgroups.Checked = false;
                this.buttonConsolidateAllByGroup.Visible = false;
                this.buttonConsolidateAllBySubGroup.Visible = false;
                this.rbByGroups.Visible = false;
                this.rbBySubgroups.Visible = false;
                this.buttonClearConsolidate.Visible = false;
                this.buttonViewConsolidated.Visible = false;
                this.textBoxNameOfAggPortfolio.Visible = false;
                this.textBoxNameOfAggPortfolio.Text = "";
                this.itIsAggregated = false;
                this.buttonSelectAll.Enabled = true;
                this.buttonClearAll.Enabled = true;
            }
            else
                if (this.startSetModeSimple)
                {
                    if (this.cbConsolidateAllSelected.Checked)
                    {
                        this.ClearAllOldPortfolioStates();
                        concolidationMode = PortfoliosLibrary.ConcolidationMode.simple;
                        this.cbAdvancedConsolidation.Checked = false;
                        this.buttonConsolidateAllByGroup.Visible = false;
                        this.buttonConsolidateAllBySubGroup.Visible = false;
                        this.rbByGroups.Checked = false;
                        this.rbBySubgroups.Checked = false;
                        this.rbByGroups.Visible = false;
                        this.rbBySubgroups.Visible = false;
                        this.buttonClearConsolidate.Visible = false;
                        this.buttonViewConsolidated.Visible = false;
                        this.textBoxNameOfAggPortfolio.Visible = false;
                        this.itIsAggregated = false;
                        this.textBoxNameOfAggPortfolio.Text = "";
                        this.buttonSelectAll.Enabled = true;
                        this.buttonClearAll.Enabled = true;

                        if (this.ExistCheckedportfolio())
                        {
                            SetAggPortfolioName();
                            this.buttonViewConsolidated.Visible = true;
                            this.textBoxNameOfAggPortfolio.Visible = true;
                            this.itIsAggregated = true;
                        }
                        else
                        {
                            this.buttonViewConsolidated.Visible = false;
                            this.textBoxNameOfAggPortfolio.Visible = false;
                            this.textBoxNameOfAggPortfolio.Text = "";
                            this.itIsAggregated = false;
                        }
                    }
                }
                else
                    if (this.startSetModeAdvanced && this.cbAdvancedConsolidation.Checked)
                    {
                        this.ClearAllOldPortfolioStates();
                        concolidationMode = PortfoliosLibrary.ConcolidationMode.advanced;
                        this.cbConsolidateAllSelected.Checked = false;
                        this.rbByGroups.Visible = true;
                        this.rbBySubgroups.Visible = true;
                        this.buttonClearConsolidate.Visible = true;
                        this.buttonViewConsolidated.Visible = false;
                        this.textBoxNameOfAggPortfolio.Visible = false;
                        this.textBoxNameOfAggPortfolio.Text = "";
                        this.itIsAggregated = false;
                        // Checks are cleared again, and Select All and Clear All stay disabled
                        // while advanced mode is on.
                        SelectAll(false);
                        this.buttonSelectAll.Enabled = false;
                        this.buttonClearAll.Enabled = false;
                    }
            this.listOfPortfolios.SetVisibleStateOnColumnsByConsolidateType();
        }

        /// <summary>
        /// Copies checked states from groupConsolidationList into the manager grid's check column,
        /// reading each row's key from the tag on its name cell. Every row's tag must be a key in
        /// the list, since the SortedList indexer throws KeyNotFoundException for a missing key.
        /// </summary>
        public void CorrectGroupsCheckedStatus()
        {
            for (int i = 0; i < this.listOfPortfolioGroups.fpSpread1.Sheets[0].RowCount; i++)
            {
                string keyForGroupConsolidationList = (string)this.listOfPortfolioGroups.fpSpread1.Sheets[0].Models.Data.GetTag(i, this.listOfPortfolioGroups.colGroupName);
                this.listOfPortfolioGroups.fpSpread1.Sheets[0].Models.Data.SetValue(i, this.listOfPortfolioGroups.colCheckBoxGroupConsolidation, this.groupConsolidationList[keyForGroupConsolidationList.ToLower()].groupCheckedState);

            }
        }
        /// <summary>
        /// Same copy for the client grid, using the "manager;client" keys stored in the tags of its
        /// name column.
        /// </summary>
        public void CorrectSubGroupsCheckedStatus()
        {
            for (int i = 0; i < this.listOfPortfolioSubGroups.fpSpread1.Sheets[0].RowCount; i++)
            {
                string keyForSubGroupConsolidationList = (string)this.listOfPortfolioSubGroups.fpSpread1.Sheets[0].Models.Data.GetTag(i, this.listOfPortfolioSubGroups.colGroupNameTwo);
                this.listOfPortfolioSubGroups.fpSpread1.Sheets[0].Models.Data.SetValue(i, this.listOfPortfolioSubGroups.colCheckBoxGroupConsolidationTwo, this.subGroupConsolidationList[keyForSubGroupConsolidationList.ToLower()].subGroupCheckedState);
            }
        }
        /// <summary>
        /// Names the aggregate in simple mode, looking at managers first, then clients, then
        /// accounts; the first level with any check decides. One checked item gives its own name,
        /// two or more give nameStandard. For example, no manager checked and clients Alpha and
        /// Beta checked gives "Aggregated Account"; only account ACC1 checked gives "ACC1". With
        /// nothing checked, the text box is left as it was.
        /// </summary>
        private void SetAggPortfolioName()
        {
            nameL1 = null;
            nameL2 = null;
            nameL3 = null;
            if (this.concolidationMode == PortfoliosLibrary.ConcolidationMode.simple)
            {

                foreach (KeyValuePair<string, PortfolioHierarchyPad.GroupConsolidationStatus> group in this.groupConsolidationList)
                {
                    if (group.Value.groupCheckedState)
                    {
                        if (nameL1 == null)
                            nameL1 = group.Value.groupName;
                        else
                        {
                            nameL1 = nameStandard;
                            break;
                        }
                    }
                }
                if (nameL1 == null)
                {
                    foreach (KeyValuePair<string, PortfolioHierarchyPad.SubGroupConsolidationStatus> subGroup in this.subGroupConsolidationList)
                    {
                        if (subGroup.Value.subGroupCheckedState)
                        {
                            if (nameL2 == null)
                                nameL2 = subGroup.Value.subGroupName;
                            else
                            {
                                nameL2 = nameStandard;
                                break;
                            }
                        }
                    }
                    if (nameL2 == null)
                    {
                        foreach (KeyValuePair<string, PortfolioHierarchyPad.PortfolioConsolidationStatus> port in this.portConsolidationList)
                        {
                            if (port.Value.portfolioCheckedState)
                            {
                                if (nameL3 == null)
                                    nameL3 = port.Value.portfolioCode;
                                else
                                {
                                    nameL3 = nameStandard;
                                    break;
                                }
                            }
                        }
                        if (nameL3 != null)
                            this.textBoxNameOfAggPortfolio.Text = nameL3;
                    }
                    else
                        this.textBoxNameOfAggPortfolio.Text = nameL2;
                }
                else
                    this.textBoxNameOfAggPortfolio.Text = nameL1;
            }
        }

        private void buttonConsolidateAllBySubGroup_Click(object sender, EventArgs e)
        {
            ConsolidateAllByGroupSubGroup(true, true);
        }

        private void rbByGroups_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbByGroups.Checked)
                this.ConsolidateAllByGroupSubGroup(true, false);
        }

        private void rbBySubgroups_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbBySubgroups.Checked)
                this.ConsolidateAllByGroupSubGroup(true, true);

        }

        /// <summary>
        /// Returns the display text of the weight choice, not the one-letter code from
        /// GetWeightMethod.
        /// </summary>
        public string GetNameOfWeightMethod()
        {
            return this.cbUploadWeight.Text;
        }
        /// <summary>
        /// Saves the chosen weight text as the default and uploads all accounts with its one-letter
        /// code. It then refreshes the upload-date label and writes a two-line marker file under
        /// the user root's Temp folder: an empty line, then "ReloadAfterUpload". Any earlier file
        /// is overwritten. The wait cursor is reset even if the upload throws, but the exception
        /// still propagates.
        /// </summary>
        private void buttonUpLoadAll_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                SolbeTix.Properties.Settings.Default.UploadWeight = this.cbUploadWeight.Text;
                SolbeTix.Properties.Settings.Default.Save();
                string selectedMethod = GetWeightMethod();
                CommonFunctions.mainPortLib.UploadAccounts(true, selectedMethod, false);
                labelUpload.Text = "( Date Of Upload:" + CommonFunctions.mainPortLib.dateOfLastUpload + " )";
                string saveTempFile = string.Format(@"{0}\Temp\tempBELRIVEXAccountAsComposite.extBELRIVEX", ConstantsHolder.userRootDir);
                using (StreamWriter sw = new StreamWriter(saveTempFile))
                {
                    sw.WriteLine("");
                    sw.WriteLine(@"ReloadAfterUpload");
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Maps the combo position to a one-letter code: 0 A, 1 M, 2 W, 3 O, 4 P, 5 S, 6 D. No
        /// selection (-1) also gives W. The mapping goes by position, so reordering the combo's
        /// items changes the codes sent.
        /// </summary>
        public string GetWeightMethod()
        {
            string selectedMethod = "W";
            switch (cbUploadWeight.SelectedIndex)
            {
                case 0:
                    selectedMethod = "A";
                    break;
                case 1:
                    selectedMethod = "M";
                    break;
                case 2:
                    selectedMethod = "W";
                    break;
                case 3:
                    selectedMethod = "O";
                    break;
                case 4:
                    selectedMethod = "P";
                    break;
                case 5:
                    selectedMethod = "S";
                    break;
                case 6:
                    selectedMethod = "D";
                    break;
            }
            return selectedMethod;
        }

        /// <summary>
        /// Empties the search box and resets the search; the TextChanged handler raised by the
        /// first line has already done the same.
        /// </summary>
        private void buttonClearSearch_Click(object sender, EventArgs e)
        {
            this.textBoxSearch.Text = string.Empty;
            InitSearch();
        }

        /// <summary>
        /// Shows the SearchResult dialog modally and starts the search only after the dialog
        /// closes, using the text and type in the pad's controls at that moment.
        /// </summary>
        private void buttonFind_Click(object sender, EventArgs e)
        {
            SearchResult se = new SearchResult();
            se.ShowDialog();
            StartSearch();
        }

        /// <summary>
        /// Clears every check; each mode change in SetConcolidationMode calls this first.
        /// </summary>
        private void ClearAllOldPortfolioStates()
        {
            SelectAll(false);
        }

        /// <summary>
        /// Collect only groups and/or portfolios  are level as it is selected in combobox
        /// </summary>
        /// <returns></returns>
        public System.Collections.Specialized.StringCollection CollectSelectedPortfolios(bool tryCheck, out string aggregetedGroup, out string aggregetedSubGroup)
        {
            // Returns "code;date" for each checked account, taking the code as the third ';' piece
            // of the lowercased key, so "north;alpha trust;acc1" gives "acc1;" followed by the
            // date. The out values give the common manager and client, or "Aggregated Manager" and
            // "Aggregated Client" when checked accounts differ (compared ignoring case). Both stay
            // null when nothing is checked.
            aggregetedGroup = null;
            aggregetedSubGroup = null;
            // When the account list is empty, the owner's data manager is first asked to refresh
            // its consolidated lists.
            if (this.portConsolidationList.Count == 0)
            {
                if (this.parentLib != null && !parentIsLookUp)
                    parentLib.dataManager.RefreshConsolidatedLists(dataType);
                else if (this.parentLookUp != null && parentIsLookUp)
                    parentLookUp.dataManager.RefreshConsolidatedLists(dataType);
            }
            StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioConsolidationStatus> info in portConsolidationList)
            {
                if (info.Value.portfolioCheckedState)
                {
                    string[] groupHument = info.Key.Split(new char[] { ';' });
                    results.Add(groupHument[2] + ";" + info.Value.DateOfSnapShot);
                    if (aggregetedGroup == null)
                        aggregetedGroup = info.Value.groupName;
                    else if (string.Compare(aggregetedGroup, info.Value.groupName, true) != 0)
                        aggregetedGroup = "Aggregated Manager";
                    if (aggregetedSubGroup == null)
                        aggregetedSubGroup = info.Value.subGroupName;
                    else if (string.Compare(aggregetedSubGroup, info.Value.subGroupName, true) != 0)
                        aggregetedSubGroup = "Aggregated Client";
                }
            }
            //if sinchronize with navigation no chose any
            if (results.Count == 0)
            {
                // With nothing checked and tryCheck set, the navigation's current account is
                // checked through TryCheckSelected and the list is read again. In this second pass
                // the manager and client out values are built from every entry, checked or not,
                // and use the labels "Aggregeted Group" and "Aggregeted SubGroup".
                if (tryCheck)
                {
                    TryCheckSelected();
                    foreach (KeyValuePair<string, PortfolioConsolidationStatus> info in portConsolidationList)
                    {
                        if (info.Value.portfolioCheckedState)
                        {
                            string[] groupHument = info.Key.Split(new char[] { ';' });
                            results.Add(groupHument[2] + ";" + info.Value.DateOfSnapShot);
                        }
                        if (aggregetedGroup == null)
                            aggregetedGroup = info.Value.groupName;
                        else if (string.Compare(aggregetedGroup, info.Value.groupName, true) != 0)
                            aggregetedGroup = "Aggregeted Group";
                        if (aggregetedSubGroup == null)
                            aggregetedSubGroup = info.Value.subGroupName;
                        else if (string.Compare(aggregetedSubGroup, info.Value.subGroupName, true) != 0)
                            aggregetedSubGroup = "Aggregeted SubGroup";
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Checks only the navigation's account, and only when the library and its navigation
        /// control exist, the manager is not BENCHMARKS (ignoring case), and manager, client, code
        /// and date are all non-empty. CheckOnlyThisAccount then ignores an account that is not
        /// loaded in the pad.
        /// </summary>
        public void TryCheckSelected()
        {
            if (this.parentLib != null && this.parentLib.navigationControl != null &&
                string.Compare(this.parentLib.navigationControl.selectedGrName, "BENCHMARKS", true) != 0 &&
                this.parentLib.navigationControl.selectedGrName != string.Empty &&
                this.parentLib.navigationControl.selectedSubGrName != string.Empty &&
                this.parentLib.navigationControl.selectedPortfolioCode != string.Empty &&
                this.parentLib.navigationControl.selectedDateOfSnapShot != string.Empty)
                this.CheckOnlyThisAccount(this.parentLib.navigationControl.selectedGrName,
                                          this.parentLib.navigationControl.selectedSubGrName,
                                          this.parentLib.navigationControl.selectedPortfolioCode);
        }

        /// <summary>
        /// for loocking 
        /// </summary>
        public string[] CheckSlectedPortfolios()
        {
            // Returns the keys of the checked accounts in key order, or an empty array when none
            // is checked.
            string[] slectedKeys = null;
                var selectedPorts = from pair in portConsolidationList
                                    where pair.Value.portfolioCheckedState
                                select pair.Key;
                slectedKeys = selectedPorts.ToArray<string>();
            return slectedKeys;
        }
        /// <summary>
        /// Each result is the full key plus ";date", such as "north;alpha trust;acc1;" followed by
        /// the date. The output is the same as that of
        /// CollectKeysAndDateOfSnapShotOfSelectedPortfolios.
        /// </summary>
        public System.Collections.Specialized.StringCollection CollectKeysOfSelectedPortfolios()
        {
            StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioConsolidationStatus> info in portConsolidationList)
            {
                if (info.Value.portfolioCheckedState)
                {
                    results.Add(info.Key + ";" + info.Value.DateOfSnapShot);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the lowercased "manager;client" keys of the checked clients, covering only the
        /// manager loaded last.
        /// </summary>
        public System.Collections.Specialized.StringCollection CollectKeysOfSelectedSubGroup()
        {
            StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioHierarchyPad.SubGroupConsolidationStatus> info in subGroupConsolidationList)
            {
                if (info.Value.subGroupCheckedState)
                {
                    results.Add(info.Key);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns the lowercased names of the checked managers.
        /// </summary>
        public System.Collections.Specialized.StringCollection CollectKeysOfSelectedGroup()
        {
            StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioHierarchyPad.GroupConsolidationStatus> info in groupConsolidationList)
            {
                if (info.Value.groupCheckedState)
                {
                    results.Add(info.Key);
                }
            }
            return results;
        }

        public System.Collections.Specialized.StringCollection CollectKeysAndDateOfSnapShotOfSelectedPortfolios()
        {
            StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioConsolidationStatus> info in portConsolidationList)
            {
                if (info.Value.portfolioCheckedState)
                {
                    results.Add(info.Key + ";" + info.Value.DateOfSnapShot);
                }
            }
            return results;
        }

        /// <summary>
        /// Lists one "code;date" entry per portfolio code for upload. Entries come from
        /// PortfoliosInformation rows dated up to today or marked Model or Manual, newest first,
        /// with the query capped at MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS rows.
        /// </summary>
        public System.Collections.Specialized.StringCollection CollectPortfoliosForUpload()
        {
            DataSet ds = null;
            // Column names come from the data set for parentLib.activeDatabaseType, while the
            // query itself runs against this.dataType.
            switch (parentLib.activeDatabaseType)
            {
                case "U":
                        ds = parentLib.dataSetUserPortfolioLibrary;
                        break;
                case "S":
                        ds = parentLib.dataSetSharedPortfolioLibrary;
                        break;
            }
            System.Collections.Specialized.StringCollection results = new System.Collections.Specialized.StringCollection();
            StringBuilder sbCommandForColumns = new System.Text.StringBuilder();
            // Builds the column list "a , b , c " with no comma after the last column.
            for (int i = 0; i < ds.Tables["PortfoliosInformation"].Columns.Count; i++)
                if (i < ds.Tables["PortfoliosInformation"].Columns.Count - 1)
                    sbCommandForColumns.Append(ds.Tables["PortfoliosInformation"].Columns[i].ColumnName + " , ");
                else
                    sbCommandForColumns.Append(ds.Tables["PortfoliosInformation"].Columns[i].ColumnName + " ");

            // Today is written as yyyy-MM-dd, so the <= test compares the stored snapshot text
            // against a string in that form.
            string sqlForListAllPortfoliosByDistinctPortfolioCodeLastMaxAccounts = "Select  " + sbCommandForColumns.ToString() +
                                          " FROM PortfoliosInformation Where ( DateOfSnapShot <= '" +
                                          DateTime.Today.ToString("yyyy-MM-dd") + "' OR DateOfSnapShot = 'Model' OR DateOfSnapShot = 'Manual') Order by DateOfSnapShot DESC " + "  LIMIT " +
                                          Settings.Default.MAX_CONCOLIDATED_OR_UPLOAD_ACCOUNTS.ToString();
            HashSet<string> distincrtValuesHash = new HashSet<string>();
            DataTable dtTemp = CommonFunctions.mainPortLib.dataManager.GetElements(this.dataType, sqlForListAllPortfoliosByDistinctPortfolioCodeLastMaxAccounts, null);
            // A result with no columns is treated as a failed query: the table is recreated
            // through TryFixTableViaAutoRecreate and the query runs once more.
            if (dtTemp.Columns.Count == 0)
            {
                CommonFunctions.mainPortLib.dataManager.TryFixTableViaAutoRecreate(this.dataType,"PortfoliosInformation");
                dtTemp = CommonFunctions.mainPortLib.dataManager.GetElements(this.dataType, sqlForListAllPortfoliosByDistinctPortfolioCodeLastMaxAccounts, null);
            }
            if (dtTemp.Columns.Count > 0)
            {
                DataRow[] arrayRows = dtTemp.Select();
                // The first row seen for each code wins, so with the descending order the highest
                // DateOfSnapShot value for each code is kept. The cap applies to rows before this
                // de-duplication, so fewer codes than the limit can come back.
                for (int i = 0; i < arrayRows.Length; i++)
                    if (!distincrtValuesHash.Contains((string)arrayRows[i]["PortfolioCode"]))
                    {
                        results.Add((string)arrayRows[i]["PortfolioCode"] + ";" + (string)arrayRows[i]["DateOfSnapShot"]);
                        distincrtValuesHash.Add((string)arrayRows[i]["PortfolioCode"]);
                    }
            }

            distincrtValuesHash.Clear();
            return results;
        }

        /// <summary>
        /// Builds "code;;name" entries for the checked accounts. In none mode the name repeats the
        /// code; in simple mode it is the aggregate box text after ClearInvalidChars; advanced mode
        /// yields nothing. byGuid puts the full list key in place of the code. A count of -1 means
        /// no limit; otherwise the loop stops once count entries exist, so count 2 with five
        /// checked accounts returns the first two in key order.
        /// </summary>
        public System.Collections.Specialized.StringCollection CollectConsolidatedPortfoliosList(int count, bool byGuid)
        {
            System.Collections.Specialized.StringCollection results = new System.Collections.Specialized.StringCollection();
            foreach (KeyValuePair<string, PortfolioConsolidationStatus> info in portConsolidationList)
            {
                string codePort = null;
                // Recomputed for each entry from the same text box; in none mode it is replaced by
                // the entry's own code.
                string nameOfMainSet = CommonFunctions.ClearInvalidChars(this.textBoxNameOfAggPortfolio.Text);
                switch (this.concolidationMode)
                {
                    case PortfoliosLibrary.ConcolidationMode.none:
                        if (info.Value.portfolioCheckedState)
                        {
                            if (!byGuid)
                                codePort = info.Value.portfolioCode;
                            else
                                codePort = info.Key;
                            nameOfMainSet = codePort;
                            results.Add(codePort + ";;" +  nameOfMainSet);
                        }
                        break;
                    case  PortfoliosLibrary.ConcolidationMode.simple:
                        if (info.Value.portfolioCheckedState)
                        {
                            if (!byGuid)
                                codePort = info.Value.portfolioCode;
                            else
                                codePort = info.Key;
                            results.Add(codePort  + ";;" + nameOfMainSet);
                        }
                        break;
                }
                if (count != -1 && results.Count == count)
                    break;
            }
            return results;
        }

        /// <summary>
        /// Changing the date makes the library refresh its active view unless its startTime flag is
        /// set; a lookup owner gets no refresh from here.
        /// </summary>
        private void comboBoxListOfSnapshotDates_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.parentLib != null && !parentLib.startTime)
                this.parentLib.RefreshActive();
        }

        /// <summary>
        /// Keeps the date combo 2 pixels to the right of its label: a label at 9 with width 93 puts
        /// the combo at 104.
        /// </summary>
        private void PortfolioHierarchyPad_SizeChanged(object sender, EventArgs e)
        {
            this.comboBoxListOfSnapshotDates.Left = this.label1.Left + this.label1.Width + 2;
        }

        /// <summary>
        /// Mutable holder for one manager's checked state. The same instance sits in
        /// groupConsolidationList and in groupSearchList, so a change made through one shows in the
        /// other.
        /// </summary>
        public class GroupConsolidationStatus
        {
            public bool groupCheckedState;
            public string groupName = string.Empty;

            public GroupConsolidationStatus(bool state, string group)
            {
                groupCheckedState = state;
                groupName = group;
            }
        }

        /// <summary>
        /// Holds one client's checked state together with its manager's name, which DoSearch uses
        /// to reopen the right manager before selecting the client.
        /// </summary>
        public class SubGroupConsolidationStatus
        {
            public bool subGroupCheckedState;
            public string subGroupName = string.Empty;
            public string groupName = string.Empty;

            public SubGroupConsolidationStatus(bool state, string group, string subGroup)
            {
                subGroupCheckedState = state;
                subGroupName = subGroup;
                groupName = group;
            }
        }

        /// <summary>
        /// One account's state: its checked flag, its consolidation code (reset to "None" by every
        /// clearing path in this class), its manager, client and code, and the raw snapshot date
        /// that the Collect methods append to their keys.
        /// </summary>
        public class PortfolioConsolidationStatus
        {
            public bool portfolioCheckedState;
            public string portfolioConsolidationCode = "None";
            public string groupName = string.Empty;
            public string subGroupName = string.Empty;
            public string portfolioCode = string.Empty;
            public string DateOfSnapShot = string.Empty;

            public PortfolioConsolidationStatus(bool state, string code, string group, string subGroup, string codePortfolio, string dateOfSnapShot)
            {
                portfolioCheckedState = state;
                portfolioConsolidationCode = code;
                groupName = group;
                subGroupName = subGroup;
                portfolioCode = codePortfolio;
                DateOfSnapShot = dateOfSnapShot;
            }
        }

        /// <summary>
        /// Values 0 to 2 follow the order of the comboBoxTypeOfSearch items: By Manager, By Client
        /// Name, By Account.
        /// </summary>
        public enum SearchType
        {
            byGroup = 0,
            bySubGroup = 1,
            byAccount = 2,
        }
    }
}
