/*
 * Shows a grid of ticker rows and list-header rows, and turns grid clicks and context-menu picks
 * into actions on the owning form. A row whose first cell spans one column holds a ticker; a row
 * whose first cell spans ten columns holds a list header. Mouse movement records the cell under
 * the pointer; the menu's Opening handler makes that cell active, and the item handlers then read
 * the active row. Analysis requests are written as two files under the user root's Temp folder, a
 * data file first and a semaphore file last. These writes run only while the shared
 * FormNew.timerRun flag can be swapped from 0 to 1, and the flag is reset afterwards. Expand and
 * collapse actions flip state on WatchList objects or on the form, then ask the form to rebuild
 * the views.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using PrisaDex.Constants;
using PrisaDex.Management;
using FarPoint.Win.Spread.Model;

namespace PrisaDex.Controls
{
    public partial class MonitorPart : UserControl
    {
        /// <summary>
        /// Owning form; every handler except the edit, leave, mouse-move and constructor code
        /// dereferences it, so it must be assigned before the user can click.
        /// </summary>
        public FormNew mainForm;

        public MonitorPart partNext;
        public MonitorPart partPrev;

        public bool updateTime = false;

        public int saveTop;

        /// <summary>
        /// Cell under the pointer, refreshed on each mouse move; both start at 0 until the first
        /// move. The menu's Opening handler treats a negative row as no cell under the pointer and
        /// cancels the menu.
        /// </summary>
        int colUnderMouse;
        int rowUnderMouse;

        /// <summary>
        /// Builds the designer layout, then widens the row header to two 12-pixel columns; this
        /// must follow InitializeComponent because the sheet does not exist before it.
        /// </summary>
        public MonitorPart()
        {
            InitializeComponent();
            fpSpread1.Sheets[0].RowHeader.ColumnCount = 2;
            fpSpread1.Sheets[0].RowHeader.Columns[0].Width = 12;
            fpSpread1.Sheets[0].RowHeader.Columns[1].Width = 12;
        }

        // Company Analysis
        private void companyAnalysisToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The outer finally re-enables the form's update timer on every path, including the
            // early returns after a message box and any exception.
            try
            {
                mainForm.UpdateTimerEnable(false);

                // Reads the active row, which the menu's Opening handler set from the cell under
                // the pointer, or the double-clicked cell.
                int idxRow = fpSpread1.Sheets[0].ActiveCell.Row.Index;

                // Check if company there is company stock
                if ((fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 1) && (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 10))
                {
                    // Only ticker rows (span 1) and list-header rows (span 10) pass; any other
                    // span, such as a spacer row, is rejected here.
                    MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan == 1)
                {
                    bool itIsMF = false;
                    bool itIsETF = false;

                    // Check ticker
                    string ticker = fpSpread1.Sheets[0].Cells[idxRow, 0].Text.Trim();
                    // Cuts the trimmed cell text at the first '*', then at the mutual-fund marker,
                    // else at the ETF marker, flagging which marker matched. Example: "ABC*"
                    // becomes "ABC" with neither flag set when the remainder contains no marker.
                    // Without a '*' the same two marker checks run on the whole text.
                    int idxFind = ticker.IndexOf('*');
                    if (idxFind != -1)
                    {
                        ticker = ticker.Substring(0, idxFind);
                        idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                        if (idxFind != -1)
                        {
                            itIsMF = true;
                            ticker = ticker.Substring(0, idxFind);
                        }
                        else
                        {
                            idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                            if (idxFind != -1)
                            {
                                itIsETF = true;
                                ticker = ticker.Substring(0, idxFind);
                            }
                        }
                    }
                    else
                    {
                        idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                        if (idxFind != -1)
                        {
                            itIsMF = true;
                            ticker = ticker.Substring(0, idxFind);
                        }
                        else
                        {
                            idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                            if (idxFind != -1)
                            {
                                itIsETF = true;
                                ticker = ticker.Substring(0, idxFind);
                            }
                        }
                    }

                    // Major market indicator rows can sit in the grid but are refused for
                    // analysis.
                    if (mainForm.dataManager.ItIsMajorMarketIndicator(ticker))
                    {
                        MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Mutual funds pass only when the AllowMF setting is on; a ticker carrying the
                    // ETF marker is always refused.
                    if ((itIsMF) && (!Properties.Settings.Default.AllowMF))
                    {
                        MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    if (itIsETF)
                    {
                        MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The type comes from looking the stripped ticker up in the form's mutual
                    // fund, ETF and full tables; a ticker in none of them falls to the default
                    // branch and a warning.
                    CommonFunctions.TypeOfUniverseList tpeOfTicker = CommonFunctions.GetTickerType(ticker, mainForm.dataTableMF, mainForm.dataTableETF, mainForm.dataTableFull);
                    switch (tpeOfTicker)
                    {
                        case CommonFunctions.TypeOfUniverseList.individualCompanies:
                            // Proceeds only if the shared flag was 0, setting it to 1 atomically;
                            // if it is already 1 nothing is written and no message is shown.
                            if (Interlocked.CompareExchange(ref FormNew.timerRun, 1, 0) == 0)
                            {
                                try
                                {
                                    CommonFunctions.BringLansaro5ToTop();

                                    string pathName = null;
                                    // StreamWriter with a path overwrites any earlier file, so
                                    // each request replaces the previous data file rather than
                                    // adding to it.
                                    pathName = String.Format(@"{0}\Temp\tempMonitor.lansaro5", ConstantsHolder.userRootDir);
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pathName))
                                    {
                                        sw.WriteLine(ticker);
                                    }

                                    string strDirText = String.Format(@"{0}" + "\r\n" + @"{1}" + "\r\n" + @"{2}", DateTime.Now.ToString(), ticker, pathName);
                                    // The semaphore file is written last, after the file it names
                                    // has been closed. Its three CRLF-separated lines are time,
                                    // ticker and path. Example:
                                    // "<time>\r\nABC\r\n<root>\Temp\tempMonitor.lansaro5".
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(String.Format(@"{0}\Temp\Semaphore.lansaro5", ConstantsHolder.userRootDir)))
                                    {
                                        sw.Write(strDirText);
                                    }
                                }
                                finally
                                {
                                    // Resetting in finally frees the flag even if a write throws,
                                    // so later requests are not blocked for good.
                                    Interlocked.Exchange(ref FormNew.timerRun, 0);
                                }
                            }
                            break;
                        // Same hand-off as the company branch: one-line data file, then the
                        // semaphore file naming it.
                        case CommonFunctions.TypeOfUniverseList.mutualFunds:
                            if (Interlocked.CompareExchange(ref FormNew.timerRun, 1, 0) == 0)
                            {
                                try
                                {
                                    CommonFunctions.BringLansaro5ToTop();

                                    string pathName = null;
                                    pathName = String.Format(@"{0}\Temp\tempMonitor.lansaro5", ConstantsHolder.userRootDir);
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pathName))
                                    {
                                        sw.WriteLine(ticker);
                                    }

                                    string strDirText = String.Format(@"{0}" + "\r\n" + @"{1}" + "\r\n" + @"{2}", DateTime.Now.ToString(), ticker, pathName);
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(String.Format(@"{0}\Temp\Semaphore.lansaro5", ConstantsHolder.userRootDir)))
                                    {
                                        sw.Write(strDirText);
                                    }
                                }
                                finally
                                {
                                    Interlocked.Exchange(ref FormNew.timerRun, 0);
                                }
                            }
                            break;
                        // Same hand-off again; with the ETF check above, a ticker reaches here
                        // only if the lookup classes it as an ETF without the ETF marker in its
                        // text.
                        case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
                            if (Interlocked.CompareExchange(ref FormNew.timerRun, 1, 0) == 0)
                            {
                                try
                                {
                                    CommonFunctions.BringLansaro5ToTop();

                                    string pathName = null;
                                    pathName = String.Format(@"{0}\Temp\tempMonitor.lansaro5", ConstantsHolder.userRootDir);
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pathName))
                                    {
                                        sw.WriteLine(ticker);
                                    }

                                    string strDirText = String.Format(@"{0}" + "\r\n" + @"{1}" + "\r\n" + @"{2}", DateTime.Now.ToString(), ticker, pathName);
                                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(String.Format(@"{0}\Temp\Semaphore.lansaro5", ConstantsHolder.userRootDir)))
                                    {
                                        sw.Write(strDirText);
                                    }
                                }
                                finally
                                {
                                    Interlocked.Exchange(ref FormNew.timerRun, 0);
                                }
                            }
                            break;
                        default:
                            // Shown for any ticker the lookup could not class; no file is written.
                            string message = String.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (866-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", ticker);
                            MessageBox.Show(message, "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            break;
                    }
                }

                // List-header row: the whole list is sent as one request.
                if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan == 10)
                {
                    // Check if it is a list

                    string listName = fpSpread1.Sheets[0].Cells[idxRow, 0].Text;
                    // Drops the " - Continued" suffix so a continued header resolves to the same
                    // list name as its first header.
                    int idxName = listName.IndexOf(" - Continued");
                    if (idxName != -1)
                    {
                        listName = listName.Substring(0, idxName);
                    }

                    // A header starting with a space is refused.
                    if (listName[0] == ' ')
                    {
                        MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // Case-insensitive match of the header against the major-indicator setting's
                    // file name without extension, so that list is refused.
                    if (String.Compare(System.IO.Path.GetFileNameWithoutExtension(Properties.Settings.Default.MajorMarketIndicators), listName.Trim(), true) == 0)
                    {
                        MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }

                    // The data-set lookup uses the untrimmed name, while the ticker fetch below
                    // uses the trimmed name.
                    if (mainForm.marketMonitorDataSet.Tables.Contains(listName))
                    {
                        string pathName = null;
                        pathName = String.Format(@"{0}\Temp\tempMonitorDorveraResearchDelivery.lansaro5", ConstantsHolder.userRootDir);

                        System.Collections.Specialized.StringCollection sc = mainForm.dataManager.GetTickersListFromGroup(listName.Trim());

                        // The empty check also guarantees that sc[0] exists for the semaphore text
                        // below.
                        if (sc.Count == 0)
                        {
                            MessageBox.Show("The List does not have company stocks for research delivery.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return;
                        }

                        // Same atomic guard as the ticker branch; a busy flag skips the request
                        // silently.
                        if (Interlocked.CompareExchange(ref FormNew.timerRun, 1, 0) == 0)
                        {
                            try
                            {
                                CommonFunctions.BringLansaro5ToTop();
                                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(pathName))
                                {
                                    // One ticker per line, in the order the group returns them.
                                    for (int idx = 0; idx < sc.Count; idx++)
                                    {
                                        sw.WriteLine(sc[idx]);
                                    }
                                }

                                // The semaphore's second line holds only the first ticker of the
                                // list; the full list is in the data file it names.
                                string strDirText = String.Format(@"{0}" + "\r\n" + @"{1}" + "\r\n" + @"{2}", DateTime.Now.ToString(), sc[0], pathName);
                                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(String.Format(@"{0}\Temp\Semaphore.lansaro5", ConstantsHolder.userRootDir)))
                                {
                                    sw.Write(strDirText);
                                }
                            }
                            finally
                            {
                                Interlocked.Exchange(ref FormNew.timerRun, 0);
                            }
                        }
                    }
                }
            }
            finally
            {
                mainForm.UpdateTimerEnable(true);
            }
        }

        // DOUBLE CLICK
        private void fpSpread1_CellDoubleClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // A double-click on a column header is handled as a single header click (a sort);
            // anywhere else it runs the analysis action on the active row. The analysis handler
            // ignores its arguments, so null is passed.
            if (e.ColumnHeader)
            {
                fpSpread1_CellClick(sender, e);
            }
            else
            {
                companyAnalysisToolStripMenuItem_Click(null, null);
            }
        }

        // Dont't allow edit
        private void fpSpread1_EditModeOn(object sender, EventArgs e)
        {
            // Cancels editing as soon as it starts, so grid cells cannot be changed by typing.
            fpSpread1.CancelCellEditing();
        }

        private void fpSpread1_Leave(object sender, EventArgs e)
        {
            // Clearing the selection on focus loss keeps a stale highlight from staying on the
            // grid.
            fpSpread1.Sheets[0].ClearSelection();
        }

        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            // The corner cell reports both flags, so requiring "not row header" keeps corner
            // clicks out of sorting.
            if ((e.ColumnHeader) && (!e.RowHeader))
            {
                StatisticsManager.SetActionPrformance("Change Sort Order");

                // Cancelling stops the grid's own click handling so that only the form's
                // SetSingleSort orders the data.
                e.Cancel = true;

                StepPerformance stepPerformance = null;
                // The step is created on the action just begun above and must finish before the
                // action does.
                stepPerformance = StatisticsManager.currentAction.AddStep("Sort Column");

                mainForm.SetSingleSort(e.View.Sheets[0].Columns[e.Column]);

                stepPerformance.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
            else if ((e.RowHeader) && (!e.ColumnHeader) &&
                (fpSpread1.Sheets[0].Cells[e.Row, 0].ColumnSpan >= 10) &&
                (fpSpread1.Sheets[0].Cells[e.Row, 0].Tag != null))
            {
                StatisticsManager.SetActionPrformance("Expand/Colapse List");


                WatchList currentWatchList = fpSpread1.Sheets[0].Cells[e.Row, 0].Tag as WatchList;
                if (currentWatchList != null)
                {
                    // The old state is kept so that sub-lists get the parent's new state rather
                    // than each flipping their own. Example: parent collapsed and one child
                    // expanded; after the click both are expanded.
                    bool currentState = currentWatchList.expanded;
                    currentWatchList.expanded = !currentState;

                    if (currentWatchList.itIsMainList)
                    {
                        // Only a main list pushes its new state to the data manager's level state,
                        // passing it for both level arguments.
                        mainForm.dataManager.UpdateLevelsState(currentWatchList.watchListName, currentWatchList.expanded, currentWatchList.expanded);
                    }

                    foreach (KeyValuePair<string, WatchList> kvPair in currentWatchList.subWatchLists)
                    {
                        kvPair.Value.expanded = !currentState;
                    }

                    // The rebuild redraws the grid from the changed WatchList flags; the cell Tags
                    // and rows seen above may be replaced.
                    mainForm.UpdateViews(true, true);

                    StatisticsManager.currentAction.FinishAction();
                }
            }
        }

        /// <summary>
        /// Removes the sort arrow from every column header. Layout is suspended during the loop and
        /// resumed with a layout pass at the end.
        /// </summary>
        public void ClearHeaders()
        {
             fpSpread1.SuspendLayout();

                 for (int idx = 0; idx < fpSpread1.Sheets[0].Columns.Count; idx++)
                 {
                     fpSpread1.Sheets[0].Columns[idx].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
                 }

             fpSpread1.ResumeLayout(true);
        }

        // MENU

        private void contextMenuStripPart_Opening(object sender, CancelEventArgs e)
        {
            // Reset first because an earlier opening on a list header may have left the
            // list-delivery text in place.
            companyAnalysisToolStripMenuItem.Text = "Company Analysis";

            if (rowUnderMouse < 0)
            {
                e.Cancel = true;
                return;
            }

            // Making the pointed cell active is what lets the item handlers, which read
            // ActiveCell, act on the row that was right-clicked.
            fpSpread1.Sheets[0].SetActiveCell(rowUnderMouse, colUnderMouse, true);

            int idxRow = fpSpread1.Sheets[0].ActiveCell.Row.Index;
            // Ticker rows show both items. Rows with a span between 2 and 9 open the menu with the
            // quote item's visibility left as the previous opening set it.
            if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan == 1)
            {
                companyAnalysisToolStripMenuItem.Text = "Company Analysis";
                snapQuoteToolStripMenuItem.Visible = true;
            }
            else if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan >= 10)
            {
                // Check if it is a list
                snapQuoteToolStripMenuItem.Visible = false;

                string listName = fpSpread1.Sheets[0].Cells[idxRow, 0].Text;
                int idxName = listName.IndexOf(" - Continued");
                if (idxName != -1)
                {
                    listName = listName.Substring(0, idxName);
                }

                // A header starting with a space cancels the menu.
                if (listName[0] == ' ')
                {
                    e.Cancel = true;
                    return;
                }

                // Headers that name a table in the form's data set get the list-delivery caption;
                // any other header cancels the menu.
                if (mainForm.marketMonitorDataSet.Tables.Contains(listName))
                {
                    companyAnalysisToolStripMenuItem.Text = "Dorvera Research Delivery";
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }
        // Snap Quote
        private void snapQuoteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same row and ticker rules as the analysis action, without the mutual fund
            // and ETF refusals, so every classed ticker opens a quote.
            int idxRow = fpSpread1.Sheets[0].ActiveCell.Row.Index;

            // Check if company there is company stock
            if ((fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 1) && (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 10))
            {
                MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // A list-header row (span 10) passes the check above but does nothing here.
            if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan == 1)
            {
                // Check ticker
                string ticker = fpSpread1.Sheets[0].Cells[idxRow, 0].Text.Trim();
                int idxFind = ticker.IndexOf('*');
                if (idxFind != -1)
                {
                    ticker = ticker.Substring(0, idxFind);
                    idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                    if (idxFind != -1)
                    {
                        ticker = ticker.Substring(0, idxFind);
                    }
                    else
                    {
                        idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                        if (idxFind != -1)
                        {
                            ticker = ticker.Substring(0, idxFind);
                        }
                    }
                }
                else
                {
                    idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                    if (idxFind != -1)
                    {
                        ticker = ticker.Substring(0, idxFind);
                    }
                    else
                    {
                        idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                        if (idxFind != -1)
                        {
                            ticker = ticker.Substring(0, idxFind);
                        }
                    }
                }


                if (mainForm.dataManager.ItIsMajorMarketIndicator(ticker))
                {
                    MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;

                }

                // All three known types open the same quote view; only an unknown ticker gets the
                // warning.
                CommonFunctions.TypeOfUniverseList tpeOfTicker = CommonFunctions.GetTickerType(ticker, mainForm.dataTableMF, mainForm.dataTableETF, mainForm.dataTableFull);
                switch (tpeOfTicker)
                {
                    case CommonFunctions.TypeOfUniverseList.individualCompanies:
                        mainForm.ShowSnapQuote(ticker);
                        break;
                    case CommonFunctions.TypeOfUniverseList.mutualFunds:
                        mainForm.ShowSnapQuote(ticker);
                        break;
                    case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
                        mainForm.ShowSnapQuote(ticker);
                        break;
                    default:
                        string message = String.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (866-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", ticker);
                        MessageBox.Show(message, "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                }
            }
        }

        // Expand/Collapse all for level two
        private void buttonTwo_Click(object sender, EventArgs e)
        {
            // Flips the level-two expansion for all sub-lists and stores it in user settings so it
            // survives a restart.
            StatisticsManager.SetActionPrformance("Expand/Colapse All Sub-Lists");



            mainForm.levelTwoExpanded = !(mainForm.levelTwoExpanded);

            Properties.Settings.Default.LevelTwoExpanded = mainForm.levelTwoExpanded;

            Properties.Settings.Default.Save();

            // The clicked flag is set only around the rebuild, so UpdateViews can tell the change
            // came from this button; it is cleared right after.
            mainForm.levelTwoIsClicked = true;

            mainForm.UpdateViews(true, true);

            mainForm.levelTwoIsClicked = false;

            StatisticsManager.currentAction.FinishAction();
        }

        // Expand/Collapse all for level one
        private void buttonOne_Click(object sender, EventArgs e)
        {
            StatisticsManager.SetActionPrformance("Expand/Colapse All Lists");

            // Level two is forced to match level one, so expanding or collapsing all lists also
            // expands or collapses all sub-lists.
            mainForm.levelOneExpanded = !(mainForm.levelOneExpanded);
            mainForm.levelTwoExpanded = mainForm.levelOneExpanded;


            Properties.Settings.Default.LevelOneExpanded = mainForm.levelOneExpanded;
            Properties.Settings.Default.LevelTwoExpanded = mainForm.levelTwoExpanded;

            Properties.Settings.Default.Save();

            // Both clicked flags are raised only for the duration of the rebuild and cleared after
            // it.
            mainForm.levelOneIsClicked = true;

            mainForm.levelTwoIsClicked = true;

            mainForm.UpdateViews(true, true);

            mainForm.levelOneIsClicked = false;

            mainForm.levelTwoIsClicked = false;

            StatisticsManager.currentAction.FinishAction();
        }

        private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
        {
            // Maps the pointer to a cell in the first viewport (row 0, column 0) and stores it for
            // the menu's Opening handler.
            FarPoint.Win.Spread.Model.CellRange range = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y);
            colUnderMouse = range.Column;
            rowUnderMouse = range.Row;
        }

        private void companyNewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The news form is created up front; on any early return below it is never shown.
            GUI.NewsByEvent newsForm  = new PrisaDex.GUI.NewsByEvent();
            bool originalState;

            int idxRow = fpSpread1.Sheets[0].ActiveCell.Row.Index;

            // Check if company there is company stock
            if ((fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 1) && (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan != 10))
            {
                MessageBox.Show("Please select Company Stock for news.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (fpSpread1.Sheets[0].Cells[idxRow, 0].ColumnSpan == 1)
            {
                bool itIsMF = false;
                bool itIsETF = false;

                // Check ticker
                string ticker = fpSpread1.Sheets[0].Cells[idxRow, 0].Text.Trim();
                int idxFind = ticker.IndexOf('*');
                if (idxFind != -1)
                {
                    ticker = ticker.Substring(0, idxFind);
                    idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                    if (idxFind != -1)
                    {
                        itIsMF = true;
                        ticker = ticker.Substring(0, idxFind);
                    }
                    else
                    {
                        idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                        if (idxFind != -1)
                        {
                            itIsETF = true;
                            ticker = ticker.Substring(0, idxFind);
                        }
                    }
                }
                else
                {
                    idxFind = ticker.IndexOf(ConstantsHolder.modMFSearch);
                    if (idxFind != -1)
                    {
                        itIsMF = true;
                        ticker = ticker.Substring(0, idxFind);
                    }
                    else
                    {
                        idxFind = ticker.IndexOf(ConstantsHolder.modETFSearch);
                        if (idxFind != -1)
                        {
                            itIsETF = true;
                            ticker = ticker.Substring(0, idxFind);
                        }
                    }
                }

                if (mainForm.dataManager.ItIsMajorMarketIndicator(ticker))
                {
                    MessageBox.Show("Please select Company Stock for news.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                // Mutual funds need AllowMF and marked ETFs are refused, as in the analysis
                // action.
                if ((itIsMF) && (!Properties.Settings.Default.AllowMF))
                {
                    MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                if (itIsETF)
                {
                    MessageBox.Show("Please select Company Stock for analysis.", "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                string name;
                DataRow rowToFindName;
                // Same lookup as the analysis action, but also returns the matching data row when
                // one is found; its column 1 supplies the display name.
                CommonFunctions.TypeOfUniverseList tpeOfTicker = CommonFunctions.GetTickerTypeAndDescriptionEx(ticker, mainForm.dataTableMF, mainForm.dataTableETF, mainForm.dataTableFull, out rowToFindName);
                if(rowToFindName != null)
                {
                    name = (string) rowToFindName[1];
                } else
                {
                    name = null;
                }

                // Known types fall through to open the news form; an unknown ticker shows the
                // warning and returns before any layout change.
                switch (tpeOfTicker)
                {
                    case CommonFunctions.TypeOfUniverseList.individualCompanies:
                        break;
                    case CommonFunctions.TypeOfUniverseList.mutualFunds:
                        break;
                    case CommonFunctions.TypeOfUniverseList.exchangeTradedFunds:
                        break;
                    default:
                        string message = String.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (866-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", ticker);
                        MessageBox.Show(message, "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                }

                newsForm.ticker = ticker;

                // Without a name the dialog keeps its default title.
                if (name != null)
                {
                    newsForm.Text = "News for " + name + " (" + ticker + ")";
                }

                // Remembers whether the form's news panel was open, and collapses it while the
                // modal dialog is up.
                originalState = false;
                if (!mainForm.splitContainerMonitorNews.Panel2Collapsed)
                {
                    originalState = true;
                    mainForm.splitContainerMonitorNews.Panel2Collapsed = true;
                }

                // Settings are saved before the modal dialog opens, so they are stored even though
                // the dialog blocks here.
                Properties.Settings.Default.Save();

                newsForm.ShowDialog();

                // Reopens the panel only if it was open before, then calls the form's splitter
                // handler to re-apply its layout.
                if (originalState)
                {
                    mainForm.splitContainerMonitorNews.Panel2Collapsed = false;
                    mainForm.splitContainerMonitorNews_SplitterMoved(null, null);
                }
            }
        }

    }
}
