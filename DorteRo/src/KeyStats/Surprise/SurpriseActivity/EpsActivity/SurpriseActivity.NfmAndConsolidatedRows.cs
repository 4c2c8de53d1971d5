/*
 * Fills two spreadsheet grids, NFM and consolidated, from comma-delimited company records. Each
 * method first has a preparation helper load the shared dataSort table. It then marks the sort
 * column in header row 3 and reads the records back sorted by a text or numeric key. The sorted
 * array is stored in companysEPSActivity, and the method writes one record per grid row from row
 * 4, reading fields by position. Both methods share sortByColumn, direction, prevSortByColumn,
 * dataSort and companysEPSActivity. The NFM method also groups runs of equal column-1 values,
 * while the consolidated method uses a second row for a text line and computes four ratios.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.Serialization.Formatters;



namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    public partial class SurpriseActivity: BaseHolderControl
    {

        /// <summary>
        /// Fills the NFM grid. It depends on PrepareSortingTableNFM loading dataSort, on
        /// sortByColumn naming a column of header row 3, and on direction being exactly " ASC " for
        /// ascending. Any other direction text gives the header the down suffix. Blank or
        /// whitespace records are skipped and use no row. Consecutive records whose column-1 text
        /// matches, ignoring case, are collected into row outline groups. Each record must split
        /// into at least twelve fields.
        /// </summary>
        private void FillRowsNFM(string[] companysActivity)
        {

            // Must run first: the Select calls below read dataSort, and the records come back only
            // from its Value column, so the order of companysActivity itself is not used
            // afterwards.
            PrepareSortingTableNFM(companysActivity);

            string[] strArrayNFM = null;
            DataRow[] rowsSortedNFM = null;

            // Row 3 is the header row. The label of the sorted column is read as a string and
            // written back with a suffix, so that cell must hold a string or nothing.
            string fldLableNFM = (string)this.fpSpread_NFM.Sheets[0].Cells[3, sortByColumn].Value;

            // The suffix is up only when direction matches " ASC " with its spaces. For example, a
            // label "Rank" becomes "Rank" followed by up. The cell is coloured blue, and the
            // column is then kept in prevSortByColumn.
            fpSpread_NFM.Sheets[0].Cells[3, sortByColumn].Value = (direction == " ASC " ? fldLableNFM + up : fldLableNFM + down);
            fpSpread_NFM.Sheets[0].Cells[3, sortByColumn].ForeColor = Color.Blue;

            // The first three header cells are coloured blue on every call, whatever column is
            // sorted.
            fpSpread_NFM.Sheets[0].Cells[3, 0].ForeColor = Color.Blue;
            fpSpread_NFM.Sheets[0].Cells[3, 1].ForeColor = Color.Blue;
            fpSpread_NFM.Sheets[0].Cells[3, 2].ForeColor = Color.Blue;

            prevSortByColumn = sortByColumn;

            object[] objectArrayNFM = null;


            // Columns 0 to 2 sort by the text key SortString, and every other column sorts by the
            // numeric key SortDouble. The direction string is appended to the key name to form the
            // DataTable sort expression, for example " SortString  ASC ". The empty filter selects
            // every row.
            if (sortByColumn == 0 || sortByColumn == 1 || sortByColumn == 2)         // sort ticker , name
            {

                rowsSortedNFM = dataSort.Select("", " SortString " + direction);

                // Only the Value column is kept. Each value is cast to string, so the preparation
                // step must store text there.
                var values = from rowS in rowsSortedNFM select rowS["Value"];

                objectArrayNFM = values.ToArray<object>();

                strArrayNFM = new string[objectArrayNFM.Length];

                for (int i = 0; i < strArrayNFM.Length; i++)
                {
                    strArrayNFM[i] = (string)objectArrayNFM[i];
                }
            }
            else
            {
                rowsSortedNFM = dataSort.Select("", " SortDouble " + direction);

                // Same extraction as the text branch above; only the sort key differs.
                var values = from rowS in rowsSortedNFM select rowS["Value"];

                objectArrayNFM = values.ToArray<object>();

                strArrayNFM = new string[objectArrayNFM.Length];

                for (int i = 0; i < strArrayNFM.Length; i++)
                {
                    strArrayNFM[i] = (string)objectArrayNFM[i];
                }
            }

            // Later steps in this method read companysEPSActivity[iT] to look for calcPartNFM, so
            // they see the records in this sorted order.
            companysEPSActivity = strArrayNFM;

            // rowToInsert starts on the header row and is advanced before each record is written,
            // so the first record lands on row 4.
            int rowToInsert = 3;
            bool isInsert = false;

            // currentGropupStartIndex is the grid row where the current run of equal column-1 text
            // began, and it is -1 before any record. currentGroupLenth counts the rows after that
            // first row, and prevTicker holds the run's text.
            int currentGropupStartIndex = -1;
            int currentGroupLenth = -1;
            string currentTicker = string.Empty;
            string prevTicker = string.Empty;

            for (int iT = 0; iT < strArrayNFM.Length; iT++)
            {

                if (isInsert)
                {
                    rowToInsert++;
                    isInsert = false;
                }

                // The inputs and result of the computed column restart as NaN for each record. A
                // blank field therefore leaves NaN, which blocks the calculation below.
                double sue_eps_yr_to_yrNFM = double.NaN;
                double nfm_RecentQtr = double.NaN;
                double nfm_prevQtr = double.NaN;
                double eps_chg_yr_to_yr_rcntqtrNFM = double.NaN;


                if (strArrayNFM[iT].Trim().Length != 0)
                {
                    rowToInsert++;

                    // Fields are read by position. Indices 0 to 11 are always read, and index 12
                    // is also read when column 3 contains a q, so a shorter record goes out of
                    // range.
                    string[] companyInfo = this.GetCommaDelimiterFields(strArrayNFM[iT]);

                    double dblTempForColouringNFM = 0;

                    string fiscalQtr = null;

                    // Each k writes field k into a grid column. Field 10 goes to column 11, which
                    // leaves column 10 for the computed value.
                    for (int k = 0; k < 12; k++)
                    {

                        switch (k)
                        {
                            case 0:                                                 //ticker
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 0].Value = companyInfo[k];
                                break;
                            case 1:                                                 //stock name

                                // Field 1 goes to column 1 with quotes removed and trimmed. This
                                // same text is the key for the row grouping at the end of the
                                // record.
                                fiscalQtr = companyInfo[k].Replace("\"", "").Trim();
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 1].Value = fiscalQtr;
                                break;
                            case 2:                                                 //rank
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 2].Value = companyInfo[k].Replace("\"", "");
                                break;
                            case 3:                                                 //fiscal year

                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 3].Value = companyInfo[k].Trim();

                                // A q in field 3, in either case, marks the record; for example
                                // "Q2" qualifies and "12" does not. Field 12 is then attached as
                                // the Tag of the column-1 cell instead of being shown.
                                if (companyInfo[k].ToLower().IndexOf('q') == -1)
                                    break;

                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 1].Tag = companyInfo[12];

                                break;
                            case 4:                                                 //Reporting Date


                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 4].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 4].Value = companyInfo[k];

                                break;
                            case 5:                                                 //quality
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 5].Value = CommonFunctions.CorrectUpperLow(companyInfo[k].Replace("\"", ""));

                                // Reads back the column-3 text written in case 3, so that case
                                // must run first. The column-5 text turns blue for the same q
                                // records.
                                if (((string)this.fpSpread_NFM.Sheets[0].Cells[rowToInsert, 3].Value).ToLower().IndexOf('q') == -1)
                                    break;


                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 5].ForeColor = Color.Blue;

                                break;
                            case 6:                                                 //rev est
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 6].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                // Both a blank field and the literal "0" leave column 6 empty, but
                                // text such as "0.0" would still be formatted.
                                if (companyInfo[k].Trim() != "" && companyInfo[k].Trim() != "0")
                                    fpSpread_NFM.Sheets[0].Cells[rowToInsert, 6].Value = FormatValue(companyInfo[k], 0, 4);

                                break;
                            case 7:                                                 //nfm Recent Qtr
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_NFM.Sheets[0].Cells[rowToInsert, 7].Value = FormatValue(companyInfo[k], 2, 0);

                                    if ((string)this.fpSpread_NFM.Sheets[0].Cells[rowToInsert, 7].Value != "")
                                        nfm_RecentQtr = Convert.ToDouble(companyInfo[k]);
                                }
                                break;
                            case 8:                                                 //nfm Prev Qtr

                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 8].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

                                if (companyInfo[k].Trim() != "")
                                {
                                    // Field 8 follows the same rule and becomes the other term of
                                    // the difference below.
                                    fpSpread_NFM.Sheets[0].Cells[rowToInsert, 8].Value = FormatValue(companyInfo[k], 2, 0);

                                    if ((string)this.fpSpread_NFM.Sheets[0].Cells[rowToInsert, 8].Value != "")
                                        nfm_prevQtr = Convert.ToDouble(companyInfo[k]);
                                }


                                break;
                            case 9:                                                 //eps_chg_yr_to_yr_rcntQtr

                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 9].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    // Field 9 is formatted like the others and becomes the divisor
                                    // of the computed value.
                                    fpSpread_NFM.Sheets[0].Cells[rowToInsert, 9].Value = FormatValue(companyInfo[k], 2, 4);

                                    if ((string)this.fpSpread_NFM.Sheets[0].Cells[rowToInsert, 9].Value != "")
                                        eps_chg_yr_to_yr_rcntqtrNFM = Convert.ToDouble(companyInfo[k]);
                                }



                                break;
                            case 10:                                                 //Date

                                // Field 10 goes to column 11. Its colour follows the parsed sign:
                                // red below zero, green for zero and above. Text that TryParse
                                // rejects keeps the default colour.
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 11].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_NFM.Sheets[0].Cells[rowToInsert, 11].Value = FormatValue(companyInfo[k], 2, 4);
                                    dblTempForColouringNFM = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouringNFM))
                                    {
                                        if (dblTempForColouringNFM < 0)
                                            fpSpread_NFM.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Red;
                                        else
                                            fpSpread_NFM.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Green;
                                    }
                                }


                                break;
                        }
                    }

                    // The calculation runs only when the record text contains calcPartNFM. It
                    // needs fields 7, 8 and 9 all present and a divisor larger than 0.00001 in
                    // size. For example, field 7 = 1.00, field 8 = 1.20 and field 9 = 0.10 give
                    // (1.20 - 1.00) / 0.10 = 2.00, and a zero divisor leaves column 10 empty.
                    if (companysEPSActivity[iT].IndexOf(calcPartNFM) != -1)
                    {
                        if (!double.IsNaN(nfm_RecentQtr) && !double.IsNaN(nfm_prevQtr) && !double.IsNaN(eps_chg_yr_to_yr_rcntqtrNFM)
                            && Math.Abs(eps_chg_yr_to_yr_rcntqtrNFM) > 0.00001)
                        {

                            sue_eps_yr_to_yrNFM = (nfm_prevQtr - nfm_RecentQtr) / eps_chg_yr_to_yr_rcntqtrNFM;
                        }



                        if (!double.IsNaN(sue_eps_yr_to_yrNFM))
                        {
                            fpSpread_NFM.Sheets[0].Cells[rowToInsert, 10].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            // Two decimals; a negative result is red and zero or above is green.
                            fpSpread_NFM.Sheets[0].Cells[rowToInsert, 10].Value = sue_eps_yr_to_yrNFM.ToString("#0.00");

                            if (sue_eps_yr_to_yrNFM < 0.0)
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 10].ForeColor = Color.Red;
                            else
                                fpSpread_NFM.Sheets[0].Cells[rowToInsert, 10].ForeColor = Color.Green;
                        }

                    }

                    // A new column-1 text, compared ignoring case, closes the previous run and
                    // starts a new run at this row. The run is passed to AddRangeGroup only when
                    // it had more than one row. For example, keys A, A, A on rows 4, 5 and 6 leave
                    // start 4 and length 2, and AddRangeGroup(4, 2, true) is called when a
                    // different key arrives or the data ends.
                    if (string.Compare(prevTicker, fiscalQtr, true) != 0)
                    {
                        // Both branches set the same state. The check only stops the very first
                        // record, whose start is still -1, from emitting a group.
                        if (currentGropupStartIndex != -1)
                        {
                            if (currentGroupLenth > 0)
                            {
                                this.fpSpread_NFM.Sheets[0].AddRangeGroup(currentGropupStartIndex, currentGroupLenth, true);

                            }

                            currentGropupStartIndex = rowToInsert;
                            currentGroupLenth = 0;
                            prevTicker = fiscalQtr;

                        }
                        else
                        {
                            currentGropupStartIndex = rowToInsert;
                            currentGroupLenth = 0;
                            prevTicker = fiscalQtr;
                        }
                    }
                    else
                    {
                        // A repeated key extends the current run by one row.
                        currentGroupLenth++;
                        prevTicker = fiscalQtr;
                    }
                }

            }

            // The last run never meets a different key, so it is closed here after the loop, again
            // only when it has more than one row.
            if (currentGroupLenth > 0)
            {

                this.fpSpread_NFM.Sheets[0].AddRangeGroup(currentGropupStartIndex, currentGroupLenth, true);

            }

        }

        /// <summary>
        /// Fills the consolidated grid using the same sort pattern as the NFM method. Up to 23
        /// fields per record are read by position. A record with a field 18 also writes a text line
        /// on the row below and reserves that row. When the record contains calcPart, four ratios
        /// are computed, written back into companysEPSActivity in place of calcPart, and shown over
        /// the columns that fields 19 to 22 filled.
        /// </summary>
        private void FillRowsConsolidated(string[] companysActivity)
        {
            PrepareSortingTableCons(companysActivity);

            string[] strArray = null;
            DataRow[] rowsSorted = null;

            // Only the sorted column's header is marked and coloured; unlike the NFM grid, columns
            // 0 to 2 are not recoloured.
            string fldLable = (string)this.fpSpread_Consolidated.Sheets[0].Cells[3, sortByColumn].Value;

            fpSpread_Consolidated.Sheets[0].Cells[3, sortByColumn].Value = (direction == " ASC " ? fldLable + up : fldLable + down);

            fpSpread_Consolidated.Sheets[0].Cells[3, sortByColumn].ForeColor = Color.Blue;
            prevSortByColumn = sortByColumn;

            object[] objectArray = null;

            // Columns 0, 1, 2, 4 and 5 sort by the text key SortString. Every other column sorts
            // by the numeric key SortDouble.
            if ((sortByColumn <= 2) || (sortByColumn == 4) || (sortByColumn == 5))         // sort ticker , name
            {

                rowsSorted = dataSort.Select("", " SortString " + direction);

                var values = from rowS in rowsSorted select rowS["Value"];

                objectArray = values.ToArray<object>();

                strArray = new string[objectArray.Length];

                for (int i = 0; i < strArray.Length; i++)
                {
                    strArray[i] = (string)objectArray[i];
                }
            }
            else
            {
                rowsSorted = dataSort.Select("", " SortDouble " + direction);

                var values = from rowS in rowsSorted select rowS["Value"];

                objectArray = values.ToArray<object>();

                strArray = new string[objectArray.Length];

                for (int i = 0; i < strArray.Length; i++)
                {
                    strArray[i] = (string)objectArray[i];
                }
            }

            // companysEPSActivity and strArray refer to the same array. The Replace further down
            // therefore changes the stored record text at this index, after its fields have
            // already been parsed.
            companysEPSActivity = strArray;

            int rowToInsert = 3;
            bool isInsert = false;


            for (int iT = 0; iT < strArray.Length; iT++)
            {

                // Field 18 of the previous record sets isInsert, and stepping here skips the row
                // that got its text line. For example, a record on row 4 writes text on row 5,
                // this step moves to 5, and the increment below puts the next record on row 6.
                if (isInsert)
                {
                    rowToInsert++;
                    isInsert = false;
                }

                // All calculation inputs and results restart as NaN for each record. A missing or
                // unparsed field therefore leaves the dependent ratio NaN, and it is written back
                // as 999.000.
                double sue_eps_yr_to_yr = double.NaN;
                double eps_chg_yr_to_yr_rcntqtr = double.NaN;
                double eps_chg_yr_to_yr = double.NaN;
                double sue_eps_chg_from_qrtr_ago = double.NaN;
                double eps_chg_from_qrtr_ago = double.NaN;
                double eps_chg_from_qrtr_ago_rcntqtr = double.NaN;
                double sue_sales_yr_to_yr = double.NaN;
                double sales_chg_yr_to_yr = double.NaN;
                double sales_chg_yr_to_yr_rcntqtr = double.NaN;
                double sue_sales_chg_from_qrtr_ago = double.NaN;
                double sales_chg_from_qrtr_ago_rcntqtr = double.NaN;
                double sales_chg_from_qrtr_ago = double.NaN;
                string fiscalQtr = string.Empty;



                if (strArray[iT].Trim().Length != 0)
                {
                    rowToInsert++;

                    string[] companyInfo = this.GetCommaDelimiterFields(strArray[iT]);

                    double dblTempForColouring = 0;

                    string fiscalQtrKey = null;

                    // Unlike the NFM loop, this loop walks only the fields present. A short record
                    // leaves later columns empty instead of failing, and fields past index 22 are
                    // ignored.
                    for (int k = 0; k < companyInfo.Length; k++)
                    {
                        switch (k)
                        {
                            case 0:
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                // A four-character field 0 is split after two characters with a
                                // colon, so "0930" becomes "09:30". Otherwise only bto, dmt or
                                // amc, in any case, are shown, trimmed; anything else leaves
                                // column 0 empty.
                                if (companyInfo[k].Trim().Length == 4)
                                {
                                    string eDate = companyInfo[k].Trim().Substring(0, 2) + ":" + companyInfo[k].Trim().Substring(2, 2);
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 0].Value = eDate;
                                }
                                else
                                {
                                    if (companyInfo[k].ToLower().Trim() == "bto" || companyInfo[k].ToLower().Trim() == "dmt" || companyInfo[k].ToLower().Trim() == "amc")
                                        fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 0].Value = companyInfo[k].Trim();

                                }
                                break;
                            case 1:          //ticker

                                fiscalQtrKey = companyInfo[k].Replace("\"", "").Trim();
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 1].Value = fiscalQtrKey;
                                // The column-1 text is always blue in this grid.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 1].ForeColor = Color.Blue;

                                break;
                            case 2:		//stock name
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 2].Value = companyInfo[k].Replace("\"", "");
                                break;
                            case 3:                                                 //Reporting Date
                                // Field 3 is shown in column 5 as two character pairs reversed
                                // around a slash. "1203" gives "03/12". Six characters such as
                                // "241203" also give "03/12", from positions 4 and 2, so the first
                                // pair is dropped. Other lengths leave column 5 empty.
                                if (companyInfo[k].Trim().Length == 4)
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                    string eDate = companyInfo[k].Trim().Substring(2, 2) + "/" + companyInfo[k].Trim().Substring(0, 2);
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 5].Value = eDate;
                                }
                                else
                                    if (companyInfo[k].Trim().Length == 6)
                                    {
                                        fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                        string eDate = companyInfo[k].Trim().Substring(4, 2) + "/" + companyInfo[k].Trim().Substring(2, 2);
                                        fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 5].Value = eDate;
                                    }

                                break;
                            case 4:                                                 //actual eps
                                // Field 4 goes to column 8 and is the current EPS term of two
                                // ratios. It is parsed only when the formatted text is non-empty.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 8].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 8].Value = FormatValue(companyInfo[k], 2, 4);

                                    if ((string)this.fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 8].Value != "")
                                        eps_chg_yr_to_yr_rcntqtr = Convert.ToDouble(companyInfo[k]);
                                }
                                break;
                            case 5:                                                 //consesus
                                // Field 5 goes to column 7 and is subtracted in the quarter-ago
                                // EPS ratio.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 7].Value = FormatValue(companyInfo[k], 2, 4);
                                    if ((string)this.fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 7].Value != "")
                                        eps_chg_yr_to_yr = Convert.ToDouble(companyInfo[k]);
                                }




                                break;
                            case 6:                                                 //actual revenue

                                // Field 6 goes to column 13 with sign colouring and takes no part
                                // in the ratios.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 13].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 13].Value = FormatValue(companyInfo[k], 1, 4);
                                    dblTempForColouring = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 13].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 13].ForeColor = Color.Green;

                                    }

                                }




                                break;
                            case 7:                                                 //revest
                                // Field 7 goes to column 9 and is the signed divisor of the
                                // quarter-ago EPS ratio.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 9].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 9].Value = FormatValue(companyInfo[k], 2, 4);

                                    if ((string)this.fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 9].Value != "")
                                        eps_chg_from_qrtr_ago = Convert.ToDouble(companyInfo[k]);
                                }


                                break;
                            case 8:                                                 //no of est
                                // A blank field or the literal "0" leaves column 6 empty.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 6].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "" && companyInfo[k].Trim() != "0")
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 6].Value = FormatValue(companyInfo[k], 0, 4);

                                break;
                            case 9:                                                 //revshake
                                // Field 9 goes to column 10 and is parsed with TryParse, so text
                                // that does not parse leaves NaN instead of throwing. It is the
                                // base of the year-over-year EPS percentage.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 10].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 10].Value = FormatValue(companyInfo[k], 2, 4);

                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                        eps_chg_from_qrtr_ago_rcntqtr = dblTempForColouring;
                                }



                                break;
                            case 10:                                                 //revser qrtrage
                                // Field 10 goes to column 16 and is the current sales term of both
                                // sales ratios.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 16].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 16].Value = FormatValue(companyInfo[k], 1, 2);

                                    if ((string)this.fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 16].Value != "")
                                        sales_chg_from_qrtr_ago_rcntqtr = Convert.ToDouble(companyInfo[k]);
                                }

                                break;
                            case 11:                                                 //yoyqtrage
                                // Field 11 goes to column 15 and is subtracted in the quarter-ago
                                // sales ratio.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 15].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 15].Value = FormatValue(companyInfo[k], 1, 2);

                                    if ((string)this.fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 15].Value != "")
                                        sales_chg_yr_to_yr = Convert.ToDouble(companyInfo[k]);
                                }


                                break;
                            case 12:                                                 //	prev eps
                                // Field 12 goes to column 21 with sign colouring only.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 21].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 21].Value = FormatValue(companyInfo[k], 1, 4);
                                    dblTempForColouring = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 21].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 21].ForeColor = Color.Green;
                                    }
                                }


                                break;
                            case 13:                                                 //epssame qtr

                                // Field 13 goes to column 17 and is parsed with TryParse. It is
                                // the signed divisor of the quarter-ago sales ratio.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 17].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 17].Value = FormatValue(companyInfo[k], 2, 4);

                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                        sales_chg_from_qrtr_ago = dblTempForColouring;
                                }


                                break;
                            case 14:                                                 //noest
                                // A blank field or the literal "0" leaves column 14 empty.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 14].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "" && companyInfo[k].Trim() != "0")
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 14].Value = FormatValue(companyInfo[k], 0, 4);

                                break;
                            case 15:                                                 //rptd higr


                                // Field 15 goes to column 18 and is the base of the year-over-year
                                // sales percentage.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 18].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 18].Value = FormatValue(companyInfo[k], 1, 2);
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                        sales_chg_yr_to_yr_rcntqtr = dblTempForColouring;
                                }
                                break;
                            case 16:                                                 //quality
                                // The quality text goes to column 4 and is matched exactly, with
                                // case. A or B is green, D or E is red, and anything else,
                                // lowercase letters included, is black.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 4].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 4].Value = companyInfo[k].Trim();

                                string quality1 = companyInfo[k].Trim();

                                if (quality1 == "A" || quality1 == "B")
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 4].ForeColor = Color.Green;
                                else
                                    if (quality1 == "D" || quality1 == "E")
                                        fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 4].ForeColor = Color.Red;
                                    else
                                        fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 4].ForeColor = Color.Black;

                                break;
                            case 17:                                                 //rank
                                // Field 17 goes to column 3 with no decimals, and only when it is
                                // non-blank.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;

                                if (companyInfo[k].Trim() != "")
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 3].Value = FormatValue(companyInfo[k], 0, 2);

                                break;
                            case 18:                                                 //comp name
                                // Field 18 writes to the row below, not the current row. Column 0
                                // is cleared with a span of 1, and column 1 spans 8 columns for
                                // text longer than 70 characters or 4 otherwise. The font is set
                                // through fpSpreadConcolidated_Sheet1. Setting isInsert makes the
                                // next record skip that row, so records without field 18 reserve
                                // no second row.
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert + 1, 0].Value = string.Empty;
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert + 1, 0].ColumnSpan = 1;

                                if (companyInfo[k].Trim().Length > 70)
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert + 1, 1].ColumnSpan = 8;
                                else
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert + 1, 1].ColumnSpan = 4;

                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert + 1, 1].Value = companyInfo[k].Trim();
                                fpSpreadConcolidated_Sheet1.Cells.Get(rowToInsert + 1, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);

                                isInsert = true;
                                break;
                            case 19:                                                 //rev est srpise pc
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                // Fields 19 to 22 treat the trimmed text 999.000 as no value and
                                // leave their column empty. This is the same marker the
                                // calculation writes for a NaN ratio, and only an exact match
                                // counts, so "999" is formatted as a number.
                                if (companyInfo[k].Trim() != "999.000")
                                {
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].Value = FormatValue(companyInfo[k], 1, 2);
                                    dblTempForColouring = 0;

                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Green;
                                    }
                                }


                                break;
                            case 20:                                                 //eps est surprise

                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "999.000")
                                {

                                    // Field 20 goes to column 12, which the quarter-ago EPS ratio
                                    // can overwrite below.
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].Value = FormatValue(companyInfo[k], 2, 4);

                                    dblTempForColouring = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].ForeColor = Color.Green;
                                    }
                                }

                                break;
                            case 21:                                                 //rev consensus

                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "999.000")
                                {

                                    // Field 21 goes to column 19, which the year-over-year sales
                                    // percentage can overwrite below.
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].Value = FormatValue(companyInfo[k], 1, 2);

                                    dblTempForColouring = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].ForeColor = Color.Green;
                                    }


                                }

                                break;
                            case 22:                                                 //seqtrprev

                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                                if (companyInfo[k].Trim() != "999.000")
                                {
                                    // Field 22 goes to column 20, which the quarter-ago sales
                                    // ratio can overwrite below.
                                    fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].Value = FormatValue(companyInfo[k], 2, 4);
                                    dblTempForColouring = 0;
                                    if (Double.TryParse(companyInfo[k], out dblTempForColouring))
                                    {
                                        if (dblTempForColouring < 0)
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].ForeColor = Color.Red;
                                        else
                                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].ForeColor = Color.Green;
                                    }
                                }


                                break;

                        }
                    }

                    // The four ratios run only when the record text contains calcPart. Each needs
                    // its inputs non-NaN and a divisor larger than 0.00001 in size.
                    if (companysEPSActivity[iT].IndexOf(calcPart) != -1)
                    {

                        string remaingPart = null;

                        StringBuilder sbRemainingPart = new StringBuilder();

                        if (!double.IsNaN(eps_chg_yr_to_yr_rcntqtr) && !double.IsNaN(eps_chg_from_qrtr_ago_rcntqtr) && Math.Abs(eps_chg_from_qrtr_ago_rcntqtr) > 0.00001)
                        {

                            // Percent change of field 4 against field 9, divided by the absolute
                            // base. 1.10 against 1.00 gives (1.10 - 1.00) / 1.00 * 100 = 10. A
                            // base of -1.00 with 0.50 gives 150, because the sign follows the
                            // numerator only.
                            sue_eps_yr_to_yr = (eps_chg_yr_to_yr_rcntqtr - eps_chg_from_qrtr_ago_rcntqtr) / Math.Abs(eps_chg_from_qrtr_ago_rcntqtr) * 100.0;
                        }

                        if (!double.IsNaN(eps_chg_yr_to_yr_rcntqtr) && !double.IsNaN(eps_chg_yr_to_yr) && !double.IsNaN(eps_chg_from_qrtr_ago) && Math.Abs(eps_chg_from_qrtr_ago) > 0.00001)
                        {

                            // Field 4 minus field 5, divided by the signed field 7. 1.10, 1.00 and
                            // 0.05 give 2.00, while a divisor of -0.05 gives -2.00.
                            sue_eps_chg_from_qrtr_ago = (eps_chg_yr_to_yr_rcntqtr - eps_chg_yr_to_yr) / (eps_chg_from_qrtr_ago);
                        }

                        if (!double.IsNaN(sales_chg_from_qrtr_ago_rcntqtr) && !double.IsNaN(sales_chg_yr_to_yr_rcntqtr) && Math.Abs(sales_chg_yr_to_yr_rcntqtr) > 0.00001)
                        {

                            // Same percentage form for sales: field 10 against the absolute base
                            // in field 15.
                            sue_sales_yr_to_yr = (sales_chg_from_qrtr_ago_rcntqtr - sales_chg_yr_to_yr_rcntqtr) / Math.Abs(sales_chg_yr_to_yr_rcntqtr) * 100.0;
                        }

                        if (!double.IsNaN(sales_chg_from_qrtr_ago_rcntqtr) && !double.IsNaN(sales_chg_yr_to_yr) && !double.IsNaN(sales_chg_from_qrtr_ago) && Math.Abs(sales_chg_from_qrtr_ago) > 0.00001)
                        {

                            // Field 10 minus field 11, divided by the signed field 13.
                            sue_sales_chg_from_qrtr_ago = (sales_chg_from_qrtr_ago_rcntqtr - sales_chg_yr_to_yr) / (sales_chg_from_qrtr_ago);
                        }


                        //EPS_YR_TO_YR,SUE_EPS,SALES_YR_TO_YR,SUE_SALES


                        sbRemainingPart.AppendFormat("{0}", !double.IsNaN(sue_eps_yr_to_yr) ? sue_eps_yr_to_yr.ToString() : "999.000");
                        sbRemainingPart.AppendFormat(",{0}", !double.IsNaN(sue_eps_chg_from_qrtr_ago) ? sue_eps_chg_from_qrtr_ago.ToString() : "999.000");
                        sbRemainingPart.AppendFormat(",{0}", !double.IsNaN(sue_sales_yr_to_yr) ? sue_sales_yr_to_yr.ToString() : "999.000");
                        sbRemainingPart.AppendFormat(",{0}", !double.IsNaN(sue_sales_chg_from_qrtr_ago) ? sue_sales_chg_from_qrtr_ago.ToString() : "999.000");

                        // The four values above are joined with commas in the order EPS
                        // year-over-year, EPS quarter-ago, sales year-over-year, sales
                        // quarter-ago. A NaN is written as 999.000. Plain ToString keeps full
                        // precision here, unlike the two-decimal display below.
                        remaingPart = sbRemainingPart.ToString();

                        // Every occurrence of calcPart in the stored record is replaced by the
                        // joined values. The grid was already filled from this record's earlier
                        // text.
                        companysEPSActivity[iT] = companysEPSActivity[iT].Replace(calcPart, remaingPart);


                        // Computed ratios overwrite columns that fields 19 to 22 filled: column 11
                        // gets the EPS year-over-year percentage. A NaN ratio leaves the field's
                        // own value in place.
                        if (!double.IsNaN(sue_eps_yr_to_yr))
                        {
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].Value = sue_eps_yr_to_yr.ToString("#0.00");

                            if (sue_eps_yr_to_yr < 0.0)
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Red;
                            else
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 11].ForeColor = Color.Green;
                        }



                        // Column 12 gets the quarter-ago EPS ratio, replacing field 20 only when
                        // the ratio exists.
                        if (!double.IsNaN(sue_eps_chg_from_qrtr_ago))
                        {
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].Value = sue_eps_chg_from_qrtr_ago.ToString("#0.00");

                            if (sue_eps_chg_from_qrtr_ago < 0.0)
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].ForeColor = Color.Red;
                            else
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 12].ForeColor = Color.Green;
                        }



                        // Column 20 gets the quarter-ago sales ratio, replacing field 22 only when
                        // the ratio exists.
                        if (!double.IsNaN(sue_sales_chg_from_qrtr_ago))
                        {
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].Value = sue_sales_chg_from_qrtr_ago.ToString("#0.00");

                            if (sue_sales_chg_from_qrtr_ago < 0.0)
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].ForeColor = Color.Red;
                            else
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 20].ForeColor = Color.Green;
                        }



                        // Column 19 gets the year-over-year sales percentage, replacing field 21
                        // only when it exists; red below zero, otherwise green.
                        if (!double.IsNaN(sue_sales_yr_to_yr))
                        {
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                            fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].Value = sue_sales_yr_to_yr.ToString("#0.00");

                            if (sue_sales_yr_to_yr < 0.0)
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].ForeColor = Color.Red;
                            else
                                fpSpread_Consolidated.Sheets[0].Cells[rowToInsert, 19].ForeColor = Color.Green;
                        }
                    }

                }

            }

        }

    }
}
