/*
 * Turns the selection in the aggregate filter combo box into a list of tickers in aggFilterList
 * and records that choice in AdditionalServices.Default. It also expands, collapses and colors
 * grouped rows in the fpSpread_NFM grid. PrepareFilter maps the combo index to a member file: the
 * context tickers written to Temp, a user-chosen ticker list, or a file named by the selected data
 * row. It downloads that file when it is missing and parses its first tab-separated column.
 * ChooseTickersList supplies the user-chosen file, and the combo switches its DisplayMember
 * between TableFilters and TableFiltersEx so that row 4 can show the loaded list's name; filter
 * code -3 marks an absolute path to such a list, while other codes name files under the user Temp
 * folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using Infragistics.Shared;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinTabbedMdi;
using static DorteRo.commonManagement.CommonFunctions;
using DorteRo.BaseControls;
using DorteRo.Properties;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    public partial class SurpriseActivity : BaseHolderControl
    {

        /// <summary>
        /// Rebuilds aggFilterList from the current combo selection; firstTime suppresses the file
        /// dialog for index 2 and instead restores the previously loaded list if it is still
        /// usable. The finally block always clears fromIndexChanged, even when reading or
        /// downloading throws.
        /// </summary>
        private void PrepareFilter(bool firstTime)
        {

            try
            {

                // A fresh collection on each call, so the no-filter cases leave an empty list
                // rather than the previous tickers.
                aggFilterList = new StringCollection();
                string selectedFilterFile = null;
                switch (comboBoxAggFilter.SelectedIndex)
                {

                    // With no selection or index 0 the file stays null; the Temp path then names
                    // the folder itself, File.Exists is false, and nothing is downloaded or read.
                    case -1:    // No Filter
                        AdditionalServices.Default.SurpriseActivityFilterCode = 0;
                        break;

                    // NO Filter 
                    case 0:
                        AdditionalServices.Default.SurpriseActivityFilterCode = 0;
                        break;

                    // Context List 
                    case 1:
                        // Code -1 marks the context list; the current context tickers are written
                        // one per line to Temp\ActiveTickerList.txt so the shared read step below
                        // loads them like any other member file.
                        AdditionalServices.Default.SurpriseActivityFilterCode = -1;
                        selectedFilterFile = "ActiveTickerList.txt";
                        BaseContextControl ctx = CommonFunctions.main.executeManager.GetContextControl();
                        string[] tickers = new string[ctx.context.tickersList.Count];
                        ctx.context.tickersList.CopyTo(tickers, 0);
                        File.WriteAllLines(ConstantsHolder.userRootDir + "\\Temp\\" + selectedFilterFile, tickers);
                        break;

                    // Choose List
                    case 2:
                        // Only a later call opens the dialog; on first load the saved path is
                        // reused when it is non-empty, exists and passes the ticker-list check.
                        if (!firstTime)
                        {
                            selectedFilterFile = ChooseTickersList();
                        }
                        else
                        {

                            if (AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList != string.Empty
                                && File.Exists(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList)
                                && ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList))
                            {
                                selectedFilterFile = AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList;
                            }

                        }

                        // Null here means the dialog was cancelled, the chosen file was invalid,
                        // or the saved list was unusable, so the combo goes back to the previous
                        // index.
                        if (selectedFilterFile == null)
                        {

                            comboBoxAggFilter.SelectedIndex = indexOfLastSelected;
                            // If that previous index is row 4, still shown from TableFiltersEx,
                            // and the saved list is valid, it keeps being used; otherwise the file
                            // and numeric Code come from the reselected data row.
                            if (AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList != string.Empty
                                && File.Exists(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList)
                                && ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList)
                                && comboBoxAggFilter.SelectedIndex == 4
                                && comboBoxAggFilter.DisplayMember == "TableFiltersEx.NameOfFilter")
                            {
                                AdditionalServices.Default.SurpriseActivityFilterCode = -3;
                                selectedFilterFile = AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList;
                            }
                            else
                            {
                                selectedFilterFile = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["FileOfMembers"];
                                string code = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["Code"];
                                AdditionalServices.Default.SurpriseActivityFilterCode = Convert.ToInt32(code);
                            }

                        }
                        else
                        {
                            // Row 4 of TableFiltersEx is relabelled with the file's name, e.g.
                            // "C:\Ports\tech.txt" shows as "Loaded Ticker List: tech.txt", and the
                            // combo is pointed at that table before row 4 is selected.
                            string fileName = Path.GetFileName(selectedFilterFile);
                            TableFiltersEx.Rows[4]["NameOfFilter"] = "Loaded Ticker List: " + fileName;
                            TableFiltersEx.AcceptChanges();
                            comboBoxAggFilter.DisplayMember = "TableFiltersEx.NameOfFilter";

                            AdditionalServices.Default.SurpriseActivityFilterCode = -3;
                            // The full path is stored so a later firstTime call can restore the
                            // same list.
                            AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList = selectedFilterFile;

                            comboBoxAggFilter.SelectedIndex = 4;
                        }

                        break;
                    // Index 3 leaves loaded-list mode: when TableFiltersEx is displayed it
                    // switches back to TableFilters, clears the saved path and selects the last
                    // index, falling back to 0 when that was 4 or is past the row count.
                    case 3:
                        if (comboBoxAggFilter.DisplayMember == "TableFiltersEx.NameOfFilter")
                        {
                            comboBoxAggFilter.DisplayMember = "TableFilters.NameOfFilter";
                            AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList = String.Empty;

                            comboBoxAggFilter.SelectedIndex = (indexOfLastSelected == 4) ? 0
                                : ((indexOfLastSelected) < TableFilters.Rows.Count) ? (indexOfLastSelected) : 0;
                        }

                        // Whatever row the combo now shows, the member file and code come from its
                        // DataRowView.
                        selectedFilterFile = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["FileOfMembers"];
                        string codeCheked = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["Code"];
                        AdditionalServices.Default.SurpriseActivityFilterCode = Convert.ToInt32(codeCheked);
                        break;
                    case 4:

                        // Index 4 is either the loaded list (TableFiltersEx with a valid saved
                        // file, code -3) or the ordinary row 4 of TableFilters.
                        if (comboBoxAggFilter.DisplayMember == "TableFiltersEx.NameOfFilter" &&
                        AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList != string.Empty
                            && File.Exists(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList)
                            && ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList))
                        {
                            selectedFilterFile = AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList;
                            AdditionalServices.Default.SurpriseActivityFilterCode = -3;
                        }


                        // A loaded list that can no longer be used makes the combo fall back to
                        // TableFilters while staying on row 4.
                        if (selectedFilterFile == null && comboBoxAggFilter.DisplayMember != "TableFilters.NameOfFilter")
                        {

                            comboBoxAggFilter.DisplayMember = "TableFilters.NameOfFilter";
                            comboBoxAggFilter.SelectedIndex = 4;
                        }


                        // For the ordinary row the saved path is cleared so it is not restored on
                        // a later first load.
                        if (selectedFilterFile == null)
                        {
                            AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList = String.Empty;
                            selectedFilterFile = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["FileOfMembers"];
                            string codeSelected4 = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["Code"];
                            AdditionalServices.Default.SurpriseActivityFilterCode = Convert.ToInt32(codeSelected4);
                        }

                        break;
                    // Indexes above 4 are plain rows whose FileOfMembers and Code columns drive
                    // the filter.
                    default:
                        selectedFilterFile = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["FileOfMembers"];
                        string codeSelected = (string)((DataRowView)comboBoxAggFilter.SelectedItem)["Code"];
                        AdditionalServices.Default.SurpriseActivityFilterCode = Convert.ToInt32(codeSelected);
                        break;
                }

                // The drop-down is sized to the widest filter name, never below 120, plus 25 for
                // padding; e.g. a longest name measuring 180 gives 205.
                float maxWidth = 120;
                Graphics graphics = null;

                try
                {

                    // A Graphics object is needed only for MeasureString and is disposed in the
                    // finally block even if measuring fails.
                    graphics = this.CreateGraphics();

                    for (int i = 0; i < comboBoxAggFilter.Items.Count; i++)
                    {

                        string filterName = (string)((DataRowView)comboBoxAggFilter.Items[i])["NameOfFilter"];

                        maxWidth = Math.Max(maxWidth, graphics.MeasureString(filterName,
                            comboBoxAggFilter.Font).Width);
                    }

                }
                finally
                {
                    if (graphics != null)
                    {
                        graphics.Dispose();
                    }
                }

                maxWidth = maxWidth + 25;
                comboBoxAggFilter.DropDownWidth = (int)maxWidth;

                string strResult = null;
                StringBuilder strBld = new StringBuilder();

                string memderFilePath = null;

                // Code -3 means selectedFilterFile already holds a full path from a loaded list;
                // every other code names a file inside the user Temp folder.
                if (AdditionalServices.Default.SurpriseActivityFilterCode == -3)
                {
                    memderFilePath = selectedFilterFile;
                }
                else
                {
                    memderFilePath = ConstantsHolder.userRootDir + "\\Temp\\" + selectedFilterFile;
                }

                // A named file not yet on disk is passed with its target path to DownloadFile,
                // using the TE URL setting when TEnvironment is on and the regular one otherwise.
                if (selectedFilterFile != null && !File.Exists(memderFilePath))
                {

                    string fileURL = null;
                    if (Properties.Settings.Default.TEnvironment)
                    {
                        fileURL = SettingsURLs.Default.AggCompositesTikersListTE;    // Aggregate Composites site
                    }
                    else
                    {
                        fileURL = SettingsURLs.Default.AggCompositesTikersList;    // Aggregate Composites site
                    }

                    CommonFunctions.DownloadFile(fileURL, selectedFilterFile,
                        memderFilePath, 10000, "Prepare Filter", true);

                }

                // The file may still be absent after the download step, in which case
                // aggFilterList stays empty.
                if (File.Exists(memderFilePath))
                {

                    string readLine = null;

                    using (StreamReader sr = new StreamReader(memderFilePath))
                    {

                        while ((readLine = sr.ReadLine()) != null)
                        {
                            // Only the first tab-separated column is kept, each followed by a
                            // semicolon; lines "A\tx", "" and "B" build "A;;B;".
                            string[] partsForMembers = readLine.Split(new char[] { '\t' });
                            strBld.AppendFormat("{0};", partsForMembers[0]);
                        }

                    }

                    if (strBld.Length > 0)
                    {
                        // Dropping the last character removes the trailing semicolon, giving
                        // "A;;B" for the example above.
                        strResult = strBld.ToString(0, strBld.Length - 1);
                    }

                    if (strResult != null && strResult.Length > 0)
                    {

                        string[] filtersStringArr = strResult.Split(new char[] { ';' });

                        for (int i = 0; i < filtersStringArr.Length; i++)
                        {

                            // Empty or whitespace-only entries, such as the one from the blank
                            // line, are skipped, so the example yields ["A", "B"]; other entries
                            // are trimmed before being added.
                            if (filtersStringArr[i].Length == 0 || filtersStringArr[i].Trim().Length == 0)
                            {
                                continue;
                            }

                            aggFilterList.Add(filtersStringArr[i].Trim());

                        }

                    }

                }

            }
            finally
            {
                fromIndexChanged = false;
            }

        }

        /// <summary>
        /// Opens the ticker-list dialog in the Ports folder of the sharing area when one is
        /// configured, otherwise in the one under the user root. Returns the chosen path only when
        /// it passes ItIsValidTickersList; an invalid file shows a message and, like a cancelled
        /// dialog, returns null.
        /// </summary>
        private string ChooseTickersList()
        {

            if (Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                openFileDialogTL.InitialDirectory = string.Format(@"{0}\Ports", Properties.Settings.Default.DirectotyOfSharingArea);
            }
            else
            {
                openFileDialogTL.InitialDirectory = string.Format(@"{0}\Ports", ConstantsHolder.userRootDir);
            }

            if (openFileDialogTL.ShowDialog() == DialogResult.OK)
            {

                // Check that is valid ticker list or or choose agn or cancel and return null
                if (!ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(openFileDialogTL.FileName))
                {
                    MessageBox.Show("Contents of file not in valid format. \r\nPlease "
                    + "choose another file and try again.", "LANSARO",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
                else
                {
                    return openFileDialogTL.FileName;
                }

            }

            return null;
        }

        #region MNU 

        /// <summary>
        /// Walks every range-group level from 1 up to the count reported by the active sheet and
        /// expands each group on it.
        /// </summary>
        private void ExpandAll()
        {
            FarPoint.Win.Spread.RangeGroupInfo[] ranges;
            int levels = fpSpread_NFM.ActiveSheet.GetRangeGroupLevels(true);
            for (int i = 1; i <= levels; i++)
            {
                ranges = fpSpread_NFM.ActiveSheet.GetRangeGroupInfo(i, true);
                foreach (FarPoint.Win.Spread.RangeGroupInfo range in ranges)
                {
                    fpSpread_NFM.ActiveSheet.ExpandRangeGroup(range, true, true);
                }
            }
        }

        /// <summary>
        /// Same walk as ExpandAll; only the last ExpandRangeGroup argument differs, collapsing each
        /// group instead.
        /// </summary>
        private void CollapsAll()
        {

            FarPoint.Win.Spread.RangeGroupInfo[] ranges;
            int levels = fpSpread_NFM.ActiveSheet.GetRangeGroupLevels(true);
            for (int i = 1; i <= levels; i++)
            {
                ranges = fpSpread_NFM.ActiveSheet.GetRangeGroupInfo(i, true);
                foreach (FarPoint.Win.Spread.RangeGroupInfo range in ranges)
                {
                    fpSpread_NFM.ActiveSheet.ExpandRangeGroup(range, true, false);
                }
            }

        }

        #endregion

        #region Support Methods

        private void SetRowsCollorNFM(FarPoint.Win.Spread.FpSpread spread)
        {
        }

        /// <summary>
        /// Recolors the rows of the group whose state changed: its start row gets LightSteelBlue
        /// and the rows after it through End get alternating colors, on Sheets[0], whether the
        /// group was expanded or collapsed.
        /// </summary>
        private void fpSpread_NFM_RangeGroupStateChanged(object sender,
        FarPoint.Win.Spread.RangeGroupStateChangedEventArgs e)
        {

            Color clr = Color.LightSteelBlue;
            FarPoint.Win.Spread.RangeGroupInfo rGroup = e.RangeGroupInfo;

            Color color1 = Color.FromArgb(235, 235, 235);
            Color color2 = Color.FromArgb(235, 235, 235);
            Color rowcolor = Color.White;

            int startRow = rGroup.Start;
            fpSpread_NFM.Sheets[0].Rows[startRow].BackColor = clr;

            // color1 and color2 start equal, so the first row after the header becomes white and
            // the next flips back to grey 235,235,235; rows therefore go white, grey, white and so
            // on down to End inclusive.
            for (int i = startRow + 1; i <= rGroup.End; i++)
            {
                if (color1.Equals(color2))
                {
                    color1 = rowcolor;
                }
                else
                {
                    color1 = color2;
                }
                fpSpread_NFM.Sheets[0].Rows[i].BackColor = color1;
            }

        }

        /// <summary>
        /// Owner drawing of each combo item is delegated to the shared DrawSourseItem helper.
        /// </summary>
        private void comboBoxAggFilter_DrawItem(object sender, DrawItemEventArgs e)
        {
            CommonFunctions.DrawSourseItem((ComboBox)sender, e);
        }

        #endregion

    }
}
