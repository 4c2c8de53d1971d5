/*
 * Lets the user pick a pitch book and one of its pages from two drop-down lists, shows the chosen
 * page through the main form's execute manager, and edits the book's page list in place. Init
 * loads the books into navigationList and fills the book list. Picking a book runs
 * SetChartBookByIndex, which fills the page list through InitPagesListByBook; picking a page runs
 * ChartBookPageCBL_SelectedIndexChanged, which may switch navigation mode and then displays the
 * page by its main GUID. Book list index k maps to navigationList key k (index 0 is "None"), while
 * page index j maps to Items key j+1. Adding and deleting pages change currentChartBookNavigation
 * and write the book back through SaveCurrentChartBook, and the changeStart, onlySetTitles and
 * pageIDToRestore fields let the handlers block re-entry, suppress display and carry a page choice
 * across a programmatic book selection.
 */
#region using
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using DorteRo;
using DorteRo.Constants;
using DorteRo.commonManagement;
using DorteRo.commonGUI;


#endregion using


namespace DorteRo.BaseControls
{
    public class ChartBookNavigationControl : System.Windows.Forms.UserControl
    {
        #region Fields
        /// <summary>
        /// All known books, keyed from 1 in the order they appear in the book combo, so combo index
        /// k reads navigationList[k]; Init rebuilds it from the chart book DB manager.
        /// </summary>
        public SortedList<int, ChartBookNavigation> navigationList;
        /// <summary>
        /// The book whose pages are listed; null when "None" is selected, which also makes the page
        /// handler do nothing.
        /// </summary>
        public ChartBookNavigation currentChartBookNavigation;
        /// <summary>
        /// Main GUID of the page being shown; buttons, refresh and CorrectAdHockButtons compare
        /// against it.
        /// </summary>
        public string currentMainGuid;
        /// <summary>
        /// GUID that the add button will insert; CorrectAdHockButtons sets it only when the
        /// displayed action is not yet in the current book, and clears it otherwise.
        /// </summary>
        private string mainGuidCandidateToAdd;

        /// <summary>
        /// While true the page handler still updates currentMainGuid but skips displaying it;
        /// RestoreChartBook sets it only around its own selection change.
        /// </summary>
        private bool onlySetTitles;
        /// <summary>
        /// Re-entry guard held while a page is being displayed, so selection events raised by that
        /// display do not start another one; public so other code can hold it too.
        /// </summary>
        public bool changeStart;

        /// <summary>
        /// Zero-based page index to select when a book is chosen programmatically; -1 means use the
        /// caller's index or the first page, and SetChartBookByIndex always resets it to -1.
        /// </summary>
        private int pageIDToRestore = -1;
        #endregion Fields

        #region Form Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelChartBook;
        public ChartBookListControl chartBookListControl;
        private System.Windows.Forms.Label labelPage;
        private ChartBookPageControl chartBookPageControl;

        private System.Windows.Forms.ImageList imageList1;


        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonPageRefresh;

        private System.Windows.Forms.ToolTip toolTip2;
        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonDeletePage;
        private System.Windows.Forms.Button buttonAddPage;
        private System.Windows.Forms.Button buttonFullManage;

        #endregion Form Controls

        #region Constructors

        /// <summary>
        /// Starts with the book label's image removed and the second tooltip inactive, the same
        /// state SetChartBookByIndex restores when "None" is chosen.
        /// </summary>
        public ChartBookNavigationControl()
        {
            InitializeComponent();

            this.toolTip2.Active = false;
            labelChartBook.ImageList = null;
        }

        #endregion Constructors

        #region Init
        /// <summary>
        /// Rebuilds the book list from the DB manager and, if the previous book still exists,
        /// reselects it together with the page that matches currentMainGuid.
        /// </summary>
        public void Init()
        {
            int chartBookListIndex = -1;
            int chartBookPageIndex = -1;

            // Both handlers are detached while the lists are refilled, so setting SelectedIndex
            // below does not trigger display; they are attached again before the explicit
            // SetChartBookByIndex call.
            chartBookPageControl.chartBookPageCBL.SelectedIndexChanged -= new System.EventHandler(ChartBookPageCBL_SelectedIndexChanged);
            chartBookListControl.chartBookCBL.SelectedIndexChanged -= new System.EventHandler(ChartBookCBL_SelectedIndexChanged);


            navigationList = CommonFunctions.main.chartBookDBManager.GetFullNavigationList();

            if (currentChartBookNavigation != null)
            {
                // The old navigation object is swapped for the freshly loaded one, so page edits
                // below act on the list that Init just built.
                for (int i = 0; i < navigationList.Count; i++)
                {
                    if (currentChartBookNavigation.EqualByDB(navigationList[i + 1]))
                    {
                        chartBookListIndex = i + 1;
                        currentChartBookNavigation = navigationList[i + 1];

                        // The inner loop does not stop at the first hit, so if a GUID appears
                        // twice the later page wins; when none matches, chartBookPageIndex stays
                        // -1 and the first page is used.
                        for (int j = 0; j < currentChartBookNavigation.Items.Count; j++)
                        {
                            if (currentChartBookNavigation.Items.ContainsKey(j + 1) && currentChartBookNavigation.Items[j + 1].MainGuid == currentMainGuid)
                            {
                                chartBookPageIndex = j;
                            }
                        }
                        break;
                    }
                }
            }

            // The previous book vanished or none was set: clear the selection state and hide all
            // page-level controls.
            if (chartBookListIndex == -1)
            {
                currentChartBookNavigation = null;
                currentMainGuid            = null;

                this.chartBookPageControl.Visible = false;
                this.buttonPageRefresh.Visible = false;
                this.buttonAddPage.Visible = false;
                this.buttonDeletePage.Visible = false;
            }

            chartBookPageControl.chartBookPageCBL.Items.Clear();

            labelPage.Visible = false;

            // Combo entries are "None" followed by "Name (mark)" for each book, e.g. "Growth (U)";
            // buttonFullManage_Click looks books up by this exact text.
            StringCollection pageSetList = new StringCollection();

            pageSetList.Add("None");

            for (int i = 0; i < navigationList.Count; i++)
            {
                ChartBookNavigation navigationItem = navigationList[i + 1];

                pageSetList.Add(navigationItem.Name + " (" + navigationItem.markOfDB.ToString() + ")");
            }

            this.chartBookListControl.SetList(pageSetList);
            this.chartBookListControl.chartBookCBL.SelectedIndex = chartBookListIndex == -1 ? 0 : chartBookListIndex;

            this.chartBookPageControl.chartBookPageCBL.SelectedIndexChanged += new System.EventHandler(ChartBookPageCBL_SelectedIndexChanged);
            this.chartBookListControl.chartBookCBL.SelectedIndexChanged += new System.EventHandler(ChartBookCBL_SelectedIndexChanged);

            // With handlers reattached, the page list is filled directly here because the book
            // selection above raised no event.
            if (chartBookListIndex != -1)
            {
                SetChartBookByIndex(chartBookPageIndex);
            }

            return;
        }

        /// <summary>
        /// restore navigation to concrete chartBook and main
        /// </summary>
        /// <param name="Name">chartbook</param>
        /// <param name="markOfDB">type of pitchbook location</param>
        /// <param name="indexOfSubGroup">subgroup directory</param>
        /// <param name="indexOfChartBook">position in subgroup</param>
        /// <param name="MainGuidOfView">if exist in pitch book - display by this globalGUID</param>
        /// <returns>true if display was initiate, false otherwise</returns>
        public bool RestoreChartBook(String Name, char markOfDB, long indexOfSubGroup, long indexOfChartBook, string MainGuidOfView, bool onlyCheck, bool GuidsNotEqual)
        {
            // Searches for the book matching all four identity values and the page with
            // MainGuidOfView; returns true only when that page is found, so a book that matches
            // without the page still yields false. When onlyCheck is false the book is selected,
            // and its change handler reads pageIDToRestore to open the found page; GuidsNotEqual
            // turns on onlySetTitles so that the page is selected but not displayed.
            this.onlySetTitles = false;
            this.pageIDToRestore = -1;

            bool ret = false;

            for (int i = 0; i < navigationList.Count; i++)
            {
                ChartBookNavigation newNavig = navigationList[i + 1];

                if (newNavig.Name == Name && newNavig.markOfDB == markOfDB 
                    && newNavig.indexOfSubGroup == indexOfSubGroup 
                    && newNavig.indexOfChartBook == indexOfChartBook)
                {
                    // Page lookup assumes Items keys run 1..Count without gaps, which
                    // InitPagesListByBook and the delete handler keep by renumbering.
                    for (int j = 0; j < newNavig.Items.Count; j++)
                    {
                        if (newNavig.Items[j + 1].MainGuid == MainGuidOfView)
                        {
                            this.pageIDToRestore = j;
                            ret = true;
                            break;
                        }
                    }
                    if (!onlyCheck)
                    {
                        this.onlySetTitles = GuidsNotEqual;
                        // Assigning the index runs ChartBookCBL_SelectedIndexChanged, which is
                        // where pageIDToRestore and onlySetTitles are used; both are reset right
                        // after.
                        this.chartBookListControl.chartBookCBL.SelectedIndex = i + 1;
                    }
                    this.pageIDToRestore = -1;
                    this.onlySetTitles = false;
                    break;
                }
            }

            return ret;
        }

        #endregion Init

        #region Book shifting

        /// <summary>
        /// Book chosen by the user: no page preference, so the first page is selected unless a
        /// restore index is pending.
        /// </summary>
        private void ChartBookCBL_SelectedIndexChanged(Object sender, EventArgs e)
        {
            SetChartBookByIndex(-1);
        }

        /// <summary>
        /// Index 0 ("None") and -1 (nothing selected) clear the book, show a single "None" page,
        /// hide page controls and send the context control home; any other index loads that book's
        /// pages, preferring pageIDToRestore over indexOfPage.
        /// </summary>
        private void SetChartBookByIndex(int indexOfPage)
        {
            int indexOfList = this.chartBookListControl.chartBookCBL.SelectedIndex;
            if (indexOfList == 0 || indexOfList == -1)
            {
                StringCollection pageSetList = new StringCollection();

                currentChartBookNavigation = null;

                labelChartBook.ImageList = null;
                this.toolTip2.Active = false;

                currentMainGuid = null;

                pageSetList.Add("None");
                this.chartBookPageControl.SetList(pageSetList);

                // currentChartBookNavigation is already null here, so this selection does not
                // display anything through the page handler.
                this.chartBookPageControl.chartBookPageCBL.SelectedIndex = pageIDToRestore == -1 ? 0 : pageIDToRestore;

                this.chartBookPageControl.Visible = false;
                this.labelPage.Visible = false;
                this.buttonPageRefresh.Visible = false;
                this.buttonAddPage.Visible = false;
                this.buttonDeletePage.Visible = false;

                BaseContextControl cc = CommonFunctions.main.executeManager.GetContextControl();
                if (cc != null)
                {
                    cc.GoHome();
                }
            }
            else
            {
                currentChartBookNavigation = navigationList[indexOfList];
                InitPagesListByBook(pageIDToRestore == -1 ? indexOfPage : pageIDToRestore);
            }
            pageIDToRestore = -1;
        }

        /// <summary>
        /// Removes pages whose GUID no longer resolves to an action, renumbers the rest, fills the
        /// page combo and selects indexOfPage (or the first page for -1), which displays it through
        /// the page handler.
        /// </summary>
        public void InitPagesListByBook(int indexOfPage)
        {
            StringCollection pageSetList = new StringCollection();

            bool corrected = false;
            string mainGUIDOfItem = null;

            // Walks backwards because Count shrinks on each removal; with keys 1..5 and key 5
            // removed first, keys 4..1 are still visited, whereas a forward loop would stop short
            // of the upper keys.
            for (int i = currentChartBookNavigation.Items.Count - 1; i >= 0; i--)
            {
                if (currentChartBookNavigation.Items.ContainsKey(i + 1))
                {
                    mainGUIDOfItem = currentChartBookNavigation.Items[i + 1].MainGuid;
                    if (CommonFunctions.main.executeManager.GetActionByGUID(mainGUIDOfItem) == null)
                    {
                        currentChartBookNavigation.Items.Remove(i + 1);
                        corrected = true;
                    }
                }
            }

            // Removal leaves gaps, e.g. keys 1,3,4 after removing 2; copying through
            // ReorderedItems makes them 1,2,3 so index j maps to key j+1 again.
            if (corrected)
            {
                SortedList<int, ChartBookNavigationItem> ReorderedItems = new SortedList<int, ChartBookNavigationItem>();

                int i = 0;
                for (i = 0; i < currentChartBookNavigation.Items.Keys.Count; i++)
                {
                    ReorderedItems.Add(i + 1, currentChartBookNavigation.Items[currentChartBookNavigation.Items.Keys[i]]);
                }
                currentChartBookNavigation.Items.Clear();

                for (i = 0; i < ReorderedItems.Keys.Count; i++)
                {
                    currentChartBookNavigation.Items.Add(i + 1, ReorderedItems[i + 1]);
                }
            }

            // currentMainGuid starts as the first page's GUID; the selection at the end replaces
            // it with the chosen page through the page handler.
            bool firstFound = true;
            for (int i = 0; i < currentChartBookNavigation.Items.Count; i++)
            {
                if (currentChartBookNavigation.Items.ContainsKey(i + 1))
                {
                    if (firstFound)
                    {
                        currentMainGuid = currentChartBookNavigation.Items[i + 1].MainGuid;
                        firstFound = false;
                    }
                    pageSetList.Add(currentChartBookNavigation.Items[i + 1].Title);
                }
            }

            this.chartBookPageControl.SetList(pageSetList);
            // The page control is made visible before SelectedIndex is set, because the page
            // handler only reads the selection while the control is visible.
            this.chartBookPageControl.Visible = true;
            this.labelPage.Visible = true;
            this.buttonPageRefresh.Visible = true;
            this.buttonAddPage.Visible = true;
            this.buttonDeletePage.Visible = true;
            this.chartBookPageControl.chartBookPageCBL.SelectedIndex = indexOfPage == -1 ? 0 : indexOfPage;
        }

        /// <summary>
        /// Maps the selected page to its GUID and displays it unless onlySetTitles or changeStart
        /// forbids; when the main form is not in stock-ticker or composite mode it first switches
        /// to stock tickers and picks a ticker for the page.
        /// </summary>
        private void ChartBookPageCBL_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (currentChartBookNavigation != null)
            {
                if (this.chartBookPageControl.Visible && changeStart == false)
                {
                    int indexOfItem = this.chartBookPageControl.chartBookPageCBL.SelectedIndex;

                    if (currentChartBookNavigation.Items.ContainsKey(indexOfItem + 1))
                    {
                        currentMainGuid = currentChartBookNavigation.Items[indexOfItem + 1].MainGuid;
                    }
                }


                if (!onlySetTitles && currentMainGuid != null && changeStart == false)
                {
                    changeStart = true;

                    if (CommonFunctions.main.navigationMode != MainForm.NavigationMode.StockTickers
                        && CommonFunctions.main.navigationMode != MainForm.NavigationMode.Composites)
                    {
                        CommonFunctions.main.navigationMode = MainForm.NavigationMode.StockTickers;

                        CommonFunctions.main.InitNavigation(null);

                        // If the current ticker has a mutual fund or ETF name, the first ticker in
                        // the context list that has neither is used instead, and if none qualifies
                        // the fixed ticker "MRK" is used.
                        string newTickerCandidate = CommonFunctions.main.executeManager.GetContextControl().context.ticker;

                        string MFName = CommonFunctions.GetMFName(newTickerCandidate);
                        string ETFName = CommonFunctions.GetEtfName(newTickerCandidate);

                        if (!(MFName == String.Empty && ETFName == String.Empty))
                        {
                            newTickerCandidate = String.Empty;
                            StringCollection localListCopy = CommonFunctions.main.executeManager.GetContextControl().context.tickersList;
                            for (int i = 0; i < localListCopy.Count; i++)
                            {
                                MFName = CommonFunctions.GetMFName(localListCopy[i]);
                                ETFName = CommonFunctions.GetEtfName(localListCopy[i]);
                                if (MFName == String.Empty && ETFName == String.Empty)
                                {
                                    newTickerCandidate = localListCopy[i];
                                    break;
                                }
                            }
                            if (newTickerCandidate == String.Empty)
                            {
                                newTickerCandidate = "MRK";
                            }
                        }

                        CommonFunctions.main.executeManager.GetContextControl().SetTicker(newTickerCandidate);
                    }

                    // changeStart stays true for the whole display call, so selection changes it
                    // causes do not display again.
                    CommonFunctions.main.executeManager.DisplayContextByGuid(currentMainGuid, true);
                    changeStart = false;
                }
            }
        }

        #endregion Book shifting

        #region Controls event handlers
        /// <summary>
        /// Opens the ad hoc editor for the current book; it reads currentChartBookNavigation at
        /// once, so a book must be selected.
        /// </summary>
        private void buttonChartBookList_Click(object sender, EventArgs e)
        {
            AdHocChartBook();
        }

        private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }
        /// <summary>
        /// Shows the current page again under the same changeStart guard as the page handler.
        /// </summary>
        private void buttonPageRefresh_Click(object sender, EventArgs e)
        {
            if (currentMainGuid != null && changeStart == false)
            {
                changeStart = true;
                CommonFunctions.main.executeManager.DisplayContextByGuid(currentMainGuid, true);
                changeStart = false;
            }
        }

        private void toolTip2_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        #endregion Controls event handlers

        #region utilities
        /// <summary>
        /// Returns the serialized description of the current book and its name through Title; both
        /// are null when no book is selected.
        /// </summary>
        public string CreateDescriptionFromCurrentNavigation(out string Title, bool forPrint)
        {
            Title = null;
            if (currentChartBookNavigation != null)
            {
                Title = currentChartBookNavigation.Name;
                return ChartBooksManagement.CreateDescriptionFromNavigation(currentChartBookNavigation, forPrint);
            }
            return null;
        }
        /// <summary>
        /// Writes the current book back to its store: mark 'U' saves to the local directory and 'S'
        /// to the shared one, each picking the alternate directory when TEnvironment is set. Mark
        /// 'Z' and any other mark leave the store unchanged, as does a null description, and a
        /// failed AddUpdate skips the save.
        /// </summary>
        public void SaveCurrentChartBook()
        {
            String groupName = null;
            String Name = currentChartBookNavigation.Name;
            String description = null;
            Int64 subGroupID = currentChartBookNavigation.indexOfSubGroup;
            Int64 chartBookID =  currentChartBookNavigation.indexOfChartBook;
            DataSet ds = null;

            bool ret = false;


            // markOfDB picks the dataset and group; an unknown mark leaves both null.
            switch (currentChartBookNavigation.markOfDB)
            {
                case 'U':
                    ds = CommonFunctions.main.dataSetLocalChartBooks;
                    groupName = "User";
                    break;
                case 'S':
                    ds = CommonFunctions.main.dataSetSharedChartBooks;
                    groupName = "Shared";
                    break;
                case 'Z':
                    ds = CommonFunctions.main.dataSetDorveraChartBooks;
                    groupName = "Dorvera";
                    break;
            }

            string pathToXmlDir = null;

            description = ChartBooksManagement.CreateDescriptionFromNavigation(currentChartBookNavigation, false);
            if (description != null)
            {
                if (groupName == "User")
                {
                    ret = CommonFunctions.main.chartBookDBManager.AddUpdateChartBookByNameAndIndex(null, ref subGroupID, ref chartBookID, description, ds);
                    if (ret)
                    {
                        if (!Properties.Settings.Default.TEnvironment)
                        {
                            pathToXmlDir = Properties.Settings.Default.LocalPitchBookDir;
                        }
                        else
                        {
                            pathToXmlDir = Properties.Settings.Default.LocalPitchBookDirTE;
                        }

                        CommonFunctions.main.chartBookDBManager.DoSave(pathToXmlDir, ds);
                    }
                }
                if (groupName == "Shared")
                {
                    ret = CommonFunctions.main.chartBookDBManager.AddUpdateChartBookByNameAndIndex(null, ref subGroupID, ref chartBookID, description, ds);
                    if (ret)
                    {
                        if (!Properties.Settings.Default.TEnvironment)
                        {
                            pathToXmlDir = Properties.Settings.Default.SharedPitchBookDir;
                        }
                        else
                        {
                            pathToXmlDir = Properties.Settings.Default.SharedPitchBookDirTE;
                        }

                        CommonFunctions.main.chartBookDBManager.DoSave(pathToXmlDir, ds);
                    }
                }
            }
        }
        /// <summary>
        /// Opens a modal CreateEditChartBook dialog on the current book's description and, when it
        /// reports changes, rebuilds the navigation from the edited description while keeping the
        /// old DB identity fields. The rebuilt navigation replaces the matching navigationList
        /// entry and the current page list.
        /// </summary>
        public void AdHocChartBook()
        {
            String groupName = null;
            String Name = currentChartBookNavigation.Name;
            String description = null;
            Int64 subGroupID = currentChartBookNavigation.indexOfSubGroup;
            Int64 chartBookID = currentChartBookNavigation.indexOfChartBook;
            DataSet ds = null;

            switch (currentChartBookNavigation.markOfDB)
            {
                case 'U':
                    ds = CommonFunctions.main.dataSetLocalChartBooks;
                    groupName = "User";
                    break;
                case 'S':
                    ds = CommonFunctions.main.dataSetSharedChartBooks;
                    groupName = "Shared";
                    break;
                case 'Z':
                    ds = CommonFunctions.main.dataSetDorveraChartBooks;
                    groupName = "Dorvera";
                    break;
            }

            description = ChartBooksManagement.CreateDescriptionFromNavigation(currentChartBookNavigation, false);
            if (description != null)
            {
                int indexOfItem = this.chartBookPageControl.chartBookPageCBL.SelectedIndex;

                CreateEditChartBook chartBookCE = new CreateEditChartBook();
                chartBookCE.Text = "Ad Hoc Pitch Book : <" + Name + "> ";
                chartBookCE.mainForm = CommonFunctions.main;
                chartBookCE.chartBookDescription = description;
                chartBookCE.groupName = groupName;
                chartBookCE.subGroupId = subGroupID;
                chartBookCE.chartBookId = chartBookID;
                chartBookCE.openOnRunTime = true;
                chartBookCE.runTimeMainGuid = CommonFunctions.main.executeManager.lastMainGUID;
                chartBookCE.ShowDialog();

                // needRefreshList is the dialog's signal that the description changed; otherwise
                // nothing is touched.
                if (chartBookCE.needRefreshList)
                {
                    description = chartBookCE.GetChartBookDescription(false);

                    ChartBookNavigation newNavigation = ChartBooksManagement.CreateNavigationFromDescription(description);

                    newNavigation.indexOfChartBook = currentChartBookNavigation.indexOfChartBook;
                    newNavigation.indexOfSubGroup  = currentChartBookNavigation.indexOfSubGroup;
                    newNavigation.markOfDB         = currentChartBookNavigation.markOfDB;
                    newNavigation.description      = currentChartBookNavigation.description;

                    currentChartBookNavigation      = newNavigation;


                    int chartBookListIndex = 0;
                    ChartBookNavigation createdNavigation = null;
                    // The entry is matched on chart book and subgroup IDs only, not on the DB
                    // mark; selecting it raises the book handler.
                    for (int i = 0; i < navigationList.Count; i++)
                    {
                        createdNavigation = navigationList[i + 1];

                        if (createdNavigation.indexOfChartBook == chartBookID && createdNavigation.indexOfSubGroup == subGroupID)
                        {
                            chartBookListIndex = i + 1;
                            navigationList[chartBookListIndex] = newNavigation;
                            this.chartBookListControl.chartBookCBL.SelectedIndex = chartBookListIndex;

                            break;
                        }
                    }

                    // Rebuilds the page list from the new navigation and selects the first page,
                    // whether or not the selection above raised the book handler.
                    InitPagesListByBook(-1);
                }
                chartBookCE = null;
            }
        }
        #endregion utilities

        /// <summary>
        /// Removes the selected page, renumbers the remaining keys from 1, keeps the selection at
        /// the same position or the one before it, and saves the book; a book with a single page is
        /// left unchanged.
        /// </summary>
        private void buttonDeletePage_Click(object sender, EventArgs e)
        {
            if (this.chartBookPageControl.Visible && changeStart == false)
            {
                if (this.currentChartBookNavigation.Items.Count > 1)
                {
                    String mainGUIDOfItem = null;

                    int indexOfItem = this.chartBookPageControl.chartBookPageCBL.SelectedIndex;


                    mainGUIDOfItem = currentChartBookNavigation.Items[indexOfItem + 1].MainGuid;

                    currentChartBookNavigation.Items.Remove(indexOfItem + 1);
                    SortedList<int, ChartBookNavigationItem> ReorderedItems = new SortedList<int, ChartBookNavigationItem>();

                    int i = 0;
                    for (i = 0; i < currentChartBookNavigation.Items.Keys.Count; i++)
                    {
                        ReorderedItems.Add(i + 1, currentChartBookNavigation.Items[currentChartBookNavigation.Items.Keys[i]]);
                    }
                    currentChartBookNavigation.Items.Clear();

                    for (i = 0; i < ReorderedItems.Keys.Count; i++)
                    {
                        currentChartBookNavigation.Items.Add(i + 1, ReorderedItems[i + 1]);
                    }

                    this.chartBookPageControl.chartBookPageCBL.Items.RemoveAt(indexOfItem);

                    // With 3 pages and index 2 removed, Count becomes 2 and 2 < 2 fails, so index
                    // 1 is selected; with index 0 removed, index 0 stays selected. Either
                    // selection displays the page now there.
                    if (indexOfItem < this.currentChartBookNavigation.Items.Count)
                    {
                        this.chartBookPageControl.chartBookPageCBL.SelectedIndex = indexOfItem;
                    }
                    else
                    {
                        this.chartBookPageControl.chartBookPageCBL.SelectedIndex = indexOfItem - 1;
                    }

                    SaveCurrentChartBook();
                }
            }
        }

        /// <summary>
        /// Inserts the action named by mainGuidCandidateToAdd directly after the selected page,
        /// selects it, saves the book and refreshes button state.
        /// </summary>
        private void buttonAddPage_Click(object sender, EventArgs e)
        {
            if (this.mainGuidCandidateToAdd != null)
            {
                ActionDescription aDescr = CommonFunctions.main.executeManager.GetActionByGUID(this.mainGuidCandidateToAdd);
                if (aDescr != null)
                {
                    ChartBookNavigationItem addingItem = new ChartBookNavigationItem();

                    string GlobDitemTitle = CommonFunctions.CorrectPitchBookItemDisplayTitle(aDescr);

                    // print is 2 when the action is not used in reports and 1 otherwise; median,
                    // mean and regression become 1 or 0.
                    addingItem.Title   = GlobDitemTitle.Replace("ampersand", "&");
                    addingItem.print        = aDescr.useInReport == "0" ? 2 : 1;
                    addingItem.median       = aDescr.median ? 1 : 0;
                    addingItem.mean         = aDescr.mean ? 1 : 0;
                    addingItem.regression   = aDescr.regression ? 1 : 0;
                    addingItem.MainGuid     = aDescr.mainGUID;

                    ChartBookNavigationItem temp = null;
                    int indexOfItem = this.chartBookPageControl.chartBookPageCBL.SelectedIndex;
                    int newIndex = indexOfItem + 1;
                    // Keys after the selection are shifted up by one from the end down, so each
                    // Add(i + 2) lands on a freed key. With keys 1..4 and index 1 selected, key 4
                    // moves to 5 and key 3 to 4, and the new item takes key 3.
                    for (int i = this.currentChartBookNavigation.Items.Count - 1; i > indexOfItem; i--)
                    {
                        if (this.currentChartBookNavigation.Items.ContainsKey(i + 1))
                        {
                            temp = this.currentChartBookNavigation.Items[i + 1];
                            this.currentChartBookNavigation.Items.Remove(i + 1);
                            this.currentChartBookNavigation.Items.Add(i + 2, temp);
                        }
                    }
                    this.currentChartBookNavigation.Items.Add(newIndex + 1, addingItem);

                    InitPagesListByBook(newIndex);
                    SaveCurrentChartBook();
                    // The page now belongs to the book, so this call finds it and disables the add
                    // button.
                    CorrectAdHockButtons(aDescr.mainGUID);
                }

            }
        }

        /// <summary>
        /// Opens the book management dialog as a lookup, reloads the lists when it reports changes,
        /// and selects the book it returns by its "Name (mark)" text; InitNavigation runs after the
        /// dialog whether it was accepted or not.
        /// </summary>
        private void buttonFullManage_Click(object sender, EventArgs e)
        {
            BaseContextControl cc = null;

            cc = CommonFunctions.main.executeManager.GetContextControl();
            if (cc.holder != null)
            {
                cc.holder.UpdatePresentation(String.Empty, true);
            }
            ChartBooksManagement chartBooksManagement = new ChartBooksManagement();
            chartBooksManagement.parent = CommonFunctions.main;
            chartBooksManagement.asLookUp = true;
            if (chartBooksManagement.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (chartBooksManagement.needRefresh)
                {
                    Init();
                }
                if (chartBooksManagement.chartBookSetNavig != null)
                {
                    string newItemsCBElement = chartBooksManagement.chartBookSetNavig.Name + " (" + chartBooksManagement.chartBookSetNavig.markOfDB.ToString() + ")";
                    if (this.chartBookListControl.chartBookCBL.Items.Contains(newItemsCBElement))
                    {
                        int newChartBookListItem = this.chartBookListControl.chartBookCBL.Items.IndexOf(newItemsCBElement);
                        this.chartBookListControl.chartBookCBL.SelectedIndex = newChartBookListItem;
                    }
                }
            }
            else
            {
                if (chartBooksManagement.needRefresh)
                {
                    Init();
                }
            }
            chartBooksManagement = null;
            CommonFunctions.main.InitNavigation(null);

        }

        /// <summary>
        /// Sets the enabled state of the add and delete buttons for the action shown, and records
        /// it as the add candidate when the current book lacks it. Calls from a non-UI thread
        /// change nothing, books with mark 'Z' always get both buttons disabled, and an unknown
        /// GUID leaves every state as it was.
        /// </summary>
        public void CorrectAdHockButtons(String mainGuid)
        {
            if (!this.InvokeRequired)
            {
                if (currentChartBookNavigation != null && currentChartBookNavigation.markOfDB == 'Z')
                {
                    buttonAddPage.Enabled = false;
                    buttonDeletePage.Enabled = false;
                    return;
                }
                ActionDescription ad = CommonFunctions.main.executeManager.GetActionByGUID(mainGuid);

                if (ad != null)
                {
                    // For actions other than the standard home page, add follows the action's
                    // useInChartBook flag and delete is allowed only when the action is the
                    // current page.
                    if (String.Compare(mainGuid, ConstantsHolder.standardHomePageGUID, true) != 0)
                    {
                        this.buttonAddPage.Enabled = (ad.useInChartBook == "1");
                        this.buttonDeletePage.Enabled = (ad.mainGUID == currentMainGuid);
                    }
                    else
                    {
                        // For the home page, add is always allowed and delete depends on a
                        // case-insensitive match of currentMainGuid against a fixed GUID string.
                        this.buttonAddPage.Enabled    = true;
                        this.buttonDeletePage.Enabled = String.Compare("Namee2297d5dc69f4d7daa6fbabc4719b667", currentMainGuid, true) == 0;
                    }

                    // The case-insensitive duplicate check stops one action from appearing twice
                    // in a book.
                    if (buttonAddPage.Enabled && buttonAddPage.Visible && currentChartBookNavigation != null)
                    {
                        bool founEquals = false;
                        for (int i = 0; i < currentChartBookNavigation.Items.Count; i++)
                        {
                            if (currentChartBookNavigation.Items.ContainsKey(i + 1))
                            {
                                if (String.Compare(this.currentChartBookNavigation.Items[i + 1].MainGuid, ad.mainGUID, true) == 0)
                                {
                                    founEquals = true;
                                    break;
                                }
                            }
                        }
                        if (!founEquals)
                        {
                            this.mainGuidCandidateToAdd = ad.mainGUID;
                        }
                        else
                        {
                            this.mainGuidCandidateToAdd = null;
                            this.buttonAddPage.Enabled = false;
                        }

                    }

                }

            }
        }

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only on explicit disposal are the designer-owned components, such as the image list
            // and tooltips, disposed.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout: the page label, page combo and the refresh, add and delete buttons
        /// start hidden, and add and delete also start disabled. Both tooltips are owner-drawn
        /// through CommonFunctions.DrawToolTip, and buttons take their icons from imageList1 by
        /// index.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChartBookNavigationControl));
            this.labelChartBook = new System.Windows.Forms.Label();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.labelPage = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonFullManage = new System.Windows.Forms.Button();
            this.buttonAddPage = new System.Windows.Forms.Button();
            this.buttonDeletePage = new System.Windows.Forms.Button();
            this.buttonPageRefresh = new System.Windows.Forms.Button();
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.chartBookListControl = new DorteRo.BaseControls.ChartBookListControl();
            this.chartBookPageControl = new DorteRo.BaseControls.ChartBookPageControl();
            this.SuspendLayout();
            // 
            // labelChartBook
            // 
            this.labelChartBook.ForeColor = System.Drawing.Color.Black;
            this.labelChartBook.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelChartBook.ImageIndex = 1;
            this.labelChartBook.Location = new System.Drawing.Point(3, 13);
            this.labelChartBook.Name = "labelChartBook";
            this.labelChartBook.Size = new System.Drawing.Size(62, 21);
            this.labelChartBook.TabIndex = 12;
            this.labelChartBook.Text = "Pitch Book:";
            this.labelChartBook.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bookdiary1.ico");
            this.imageList1.Images.SetKeyName(1, "edit2.ico");
            this.imageList1.Images.SetKeyName(2, "Connect - Blue.ico");
            this.imageList1.Images.SetKeyName(3, "reload.ico");
            this.imageList1.Images.SetKeyName(4, "LOOKUP.ico");
            this.imageList1.Images.SetKeyName(5, "Search.ico");
            this.imageList1.Images.SetKeyName(6, "Apply2.ico");
            this.imageList1.Images.SetKeyName(7, "Clear1.ico");
            this.imageList1.Images.SetKeyName(8, "bookdiary.ico");
            // 
            // labelPage
            // 
            this.labelPage.AutoSize = true;
            this.labelPage.ForeColor = System.Drawing.Color.Black;
            this.labelPage.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelPage.ImageIndex = 0;
            this.labelPage.Location = new System.Drawing.Point(208, 16);
            this.labelPage.Name = "labelPage";
            this.labelPage.Size = new System.Drawing.Size(38, 13);
            this.labelPage.TabIndex = 14;
            this.labelPage.Text = "Page :";
            this.labelPage.Visible = false;
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // buttonFullManage
            // 
            this.buttonFullManage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonFullManage.BackgroundImage = global::DorteRo.Properties.Resources.bookdiary1;
            this.buttonFullManage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonFullManage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonFullManage.FlatAppearance.BorderSize = 0;
            this.buttonFullManage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonFullManage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonFullManage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonFullManage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFullManage.ImageIndex = 0;
            this.buttonFullManage.Location = new System.Drawing.Point(185, 12);
            this.buttonFullManage.Name = "buttonFullManage";
            this.buttonFullManage.Size = new System.Drawing.Size(21, 21);
            this.buttonFullManage.TabIndex = 35;
            this.toolTip1.SetToolTip(this.buttonFullManage, "Pitch Books");
            this.buttonFullManage.UseVisualStyleBackColor = false;
            this.buttonFullManage.Click += new System.EventHandler(this.buttonFullManage_Click);
            // 
            // buttonAddPage
            // 
            this.buttonAddPage.Enabled = false;
            this.buttonAddPage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonAddPage.FlatAppearance.BorderSize = 0;
            this.buttonAddPage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonAddPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonAddPage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonAddPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonAddPage.ImageIndex = 6;
            this.buttonAddPage.ImageList = this.imageList1;
            this.buttonAddPage.Location = new System.Drawing.Point(403, 12);
            this.buttonAddPage.Name = "buttonAddPage";
            this.buttonAddPage.Size = new System.Drawing.Size(18, 22);
            this.buttonAddPage.TabIndex = 34;
            this.toolTip1.SetToolTip(this.buttonAddPage, "Add Page To Current Pitch Book");
            this.buttonAddPage.UseVisualStyleBackColor = true;
            this.buttonAddPage.Visible = false;
            this.buttonAddPage.Click += new System.EventHandler(this.buttonAddPage_Click);
            // 
            // buttonDeletePage
            // 
            this.buttonDeletePage.Enabled = false;
            this.buttonDeletePage.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonDeletePage.FlatAppearance.BorderSize = 0;
            this.buttonDeletePage.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonDeletePage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonDeletePage.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonDeletePage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDeletePage.ImageIndex = 7;
            this.buttonDeletePage.ImageList = this.imageList1;
            this.buttonDeletePage.Location = new System.Drawing.Point(424, 12);
            this.buttonDeletePage.Name = "buttonDeletePage";
            this.buttonDeletePage.Size = new System.Drawing.Size(18, 22);
            this.buttonDeletePage.TabIndex = 33;
            this.toolTip1.SetToolTip(this.buttonDeletePage, "Remove current page from Pitch Book");
            this.buttonDeletePage.UseVisualStyleBackColor = true;
            this.buttonDeletePage.Visible = false;
            this.buttonDeletePage.Click += new System.EventHandler(this.buttonDeletePage_Click);
            // 
            // buttonPageRefresh
            // 
            this.buttonPageRefresh.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonPageRefresh.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonPageRefresh.FlatAppearance.BorderSize = 0;
            this.buttonPageRefresh.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonPageRefresh.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonPageRefresh.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.buttonPageRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPageRefresh.ImageIndex = 2;
            this.buttonPageRefresh.ImageList = this.imageList1;
            this.buttonPageRefresh.Location = new System.Drawing.Point(385, 12);
            this.buttonPageRefresh.Name = "buttonPageRefresh";
            this.buttonPageRefresh.Size = new System.Drawing.Size(16, 22);
            this.buttonPageRefresh.TabIndex = 31;
            this.toolTip1.SetToolTip(this.buttonPageRefresh, "Reload Page");
            this.buttonPageRefresh.UseVisualStyleBackColor = false;
            this.buttonPageRefresh.Visible = false;
            this.buttonPageRefresh.Click += new System.EventHandler(this.buttonPageRefresh_Click);
            // 
            // toolTip2
            // 
            this.toolTip2.AutomaticDelay = 5;
            this.toolTip2.AutoPopDelay = 1000;
            this.toolTip2.InitialDelay = 5;
            this.toolTip2.OwnerDraw = true;
            this.toolTip2.ReshowDelay = 1;
            this.toolTip2.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip2_Draw);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(2, 46);
            this.panel1.TabIndex = 32;
            // 
            // chartBookListControl
            // 
            this.chartBookListControl.BackColor = System.Drawing.Color.AliceBlue;
            this.chartBookListControl.ChartBook = "NONE";
            this.chartBookListControl.Location = new System.Drawing.Point(63, 11);
            this.chartBookListControl.Name = "chartBookListControl";
            this.chartBookListControl.Size = new System.Drawing.Size(121, 25);
            this.chartBookListControl.TabIndex = 13;
            // 
            // chartBookPageControl
            // 
            this.chartBookPageControl.BackColor = System.Drawing.Color.AliceBlue;
            this.chartBookPageControl.chartBookPage = "NONE";
            this.chartBookPageControl.Location = new System.Drawing.Point(243, 11);
            this.chartBookPageControl.Name = "chartBookPageControl";
            this.chartBookPageControl.Size = new System.Drawing.Size(141, 25);
            this.chartBookPageControl.TabIndex = 15;
            this.chartBookPageControl.Visible = false;
            // 
            // ChartBookNavigationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.Controls.Add(this.buttonFullManage);
            this.Controls.Add(this.buttonAddPage);
            this.Controls.Add(this.buttonDeletePage);
            this.Controls.Add(this.chartBookListControl);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.buttonPageRefresh);
            this.Controls.Add(this.chartBookPageControl);
            this.Controls.Add(this.labelChartBook);
            this.Controls.Add(this.labelPage);
            this.Name = "ChartBookNavigationControl";
            this.Size = new System.Drawing.Size(449, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
        #endregion Component Designer generated code
    }
}
