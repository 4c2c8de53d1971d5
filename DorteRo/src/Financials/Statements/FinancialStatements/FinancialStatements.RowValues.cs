/*
 * Fills the financial statement spreadsheet from the item data in dataContainer, with one sheet
 * row per item and one pair of columns per period: a value column, then a second column for change
 * or common-size figures. FillRows writes the scaled and formatted values and records in
 * indexOfBase which item is the common-size base. FillCalculation fills the second column of each
 * pair, comparing each period with its neighbour, or with the entry four indexes away in quarterly
 * Q4 mode, or showing it as a part of the base item. PrepereCalculationLikeDataRows computes the
 * same figures for one item into detached date and value rows instead of the grid, through
 * CalculateDiff and CalculateComSize. Every method reads the radio buttons for annual or
 * quarterly, date order, aggregate or per share, thousands and change mode on each call, together
 * with the shared fields indexOfBase, payoutRateRow and calculateChangeAsDiff.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using DorteRo.BaseControls;

namespace DorteRo.Financials.Statements.FinancialStatements
{
    /// <summary>
    /// General class for view and work with financial statements
    /// </summary>
    public partial class FinancialStatements : BaseHolderControl
    {
        /// <summary>
        /// Main way to fill the spreadsheet with the all the information from the server 
        /// </summary>
        private void FillRows()
        {
            // Writes the value column for every item of the selected annual or quarterly set, and
            // sets indexOfBase for FillCalculation as a side effect. Item i goes to sheet row 3 +
            // i, but its data entry is read at key i + 1, so entries are addressed from 1 to
            // Count. The per-share arrays are indexed by the same period index j as the item, so
            // they need at least as many entries as any item that has PerShareCalculate set.
            string format = string.Empty;
            int i, j = 0, init, final;
            string value = null;
            string perShareValue = null;
            // The grid has a column pair for each period of the longest line (FillSpread), so
            // reversed lines are mirrored through its last period index, and a shorter line keeps
            // each value under its own date.
            int lastPeriod = (fpSpread1.Sheets[0].ColumnCount - 3) / 2 - 1;

            // Reset before the scan so that indexOfBase stays -1 when no item is flagged, and
            // FillCalculation then writes no common-size figures; when several items are flagged,
            // the last one reached in the loop wins.
            indexOfBase = -1;

            // The annual and quarterly branches differ only in using dataA and perShareValueA
            // versus dataQ and perShareValueQ, so a change to one branch usually has to be
            // repeated in the other.
            if (rbAnnual.Checked)
            {
                for (i = 0; i < dataContainer.dataA.Count; i++)
                {
                    if (dataContainer.dataA[i + 1].baseForCommonSize == true)
                    {
                        indexOfBase = i + 1;
                    }

                    // The format is fetched once per item and passed for every period, so all of
                    // that item's value cells share one number format.
                    format = dataContainer.dataA[i + 1].format;
                    // In descending order, max is -1 and array index j goes straight to column
                    // pair j, so index 0 lands in the first pair at column 3.
                    if (this.rbDescendingDate.Checked)
                    {
                        init = 0;
                        // final comes from responseDate, but responseValue is read at the same j,
                        // so an item's value array must be at least as long as its date array.
                        final = dataContainer.dataA[i + 1].responseDate.Length - 1;

                        for (j = init; j <= final; j++)
                        {
                            // Cleared for every period so that a per-share figure never carries
                            // over to an item without PerShareCalculate; null tells
                            // FillRowMainValue to show the plain value.
                            perShareValue = ((null as string));
                            value = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                            if (dataContainer.dataA[i + 1].PerShareCalculate == true)
                            {
                                perShareValue = (string)((perShareValueA[j])["value"]);
                            }
                            // The millions flag is passed per item, so thousands mode rescales
                            // only the items that are stored in millions.
                            bool itIsMilions = this.dataContainer.dataA[i + 1].ItIsMillions;
                            FillRowMainValue(format, i, j, value, -1, perShareValue, itIsMilions);
                        }
                    }
                    else
                    {
                        init = 0;
                        final = dataContainer.dataA[i + 1].responseDate.Length - 1;

                        // Walking j from the last index down to 0 fills the pairs from left to
                        // right. With ColumnCount 13, lastPeriod is (13 - 3) / 2 - 1 = 4, so j = 4
                        // goes to n = 0 (column 3) and j = 0 to n = 4 (column 11). A line with
                        // only 3 periods fills n = 4, 3 and 2 and leaves the first two pairs
                        // untouched.
                        for (j = final; j >= init; j--)
                        {
                            perShareValue = ((null as string));
                            value = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                            if (dataContainer.dataA[i + 1].PerShareCalculate == true)
                            {
                                perShareValue = (string)((perShareValueA[j])["value"]);
                            }
                            bool itIsMilions = this.dataContainer.dataA[i + 1].ItIsMillions;
                            // The grid's last period index is passed as max, so FillRowMainValue
                            // mirrors the columns and the oldest array entry is shown first.
                            FillRowMainValue(format, i, j, value, lastPeriod, perShareValue, itIsMilions);
                        }
                    }
                }
            }
            else
            {
                // Quarterly branch, the same steps as the annual one but reading dataQ and
                // perShareValueQ.
                for (i = 0; i < dataContainer.dataQ.Count; i++)
                {
                    if (dataContainer.dataQ[i + 1].baseForCommonSize == true)
                    {
                        indexOfBase = i + 1;
                    }

                    format = dataContainer.dataQ[i + 1].format;
                    if (this.rbDescendingDate.Checked)
                    {
                        init = 0;
                        final = dataContainer.dataQ[i + 1].responseDate.Length - 1;

                        for (j = init; j <= final; j++)
                        {
                            perShareValue = ((null as string));
                            value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                            if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                            {
                                // perShareValueQ is paired with the item only by position, so
                                // per-share entry j has to describe the same quarter as response
                                // entry j.
                                perShareValue = (string)(((perShareValueQ[j])["value"]));
                            }
                            bool itIsMilions = this.dataContainer.dataQ[i + 1].ItIsMillions;
                            FillRowMainValue(format, i, j, value, -1, perShareValue, itIsMilions);
                        }
                    }
                    else
                    {
                        init = 0;
                        final = dataContainer.dataQ[i + 1].responseDate.Length - 1;

                        for (j = final; j >= init; j--)
                        {
                            perShareValue = ((null as string));
                            value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                            if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                            {
                                perShareValue = (string)(((perShareValueQ[j])["value"]));
                            }
                            bool itIsMilions = this.dataContainer.dataQ[i + 1].ItIsMillions;
                            FillRowMainValue(format, i, j, value, lastPeriod, perShareValue, itIsMilions);
                        }
                    }

                }
            }

        }


        /// <summary>
        /// method for filling the cell with the value
        /// </summary>
        /// <param name="in_format">formatting within one cell</param>      
        /// <param name="k">Row of the item, like 0;1;2...</param>
        /// <param name="in_n">Index of the period, which gives the column number</param>
        /// <param name="value">A string value that is to be inserted into the cell</param>
        /// <param name="max">Last period index when the order is reversed, otherwise -1</param>
        /// <param name="itIsMilions">boolean flag to keep track of scale of calculations (1.000.000)</param>
        private void FillRowMainValue(string in_format, int k, int in_n, string value, int max, string perShareValue, bool itIsMilions)
        {
            // Kept as a local copy because the per-share branch replaces it with "#,##0.00" for
            // this one cell without changing the caller's format.
            string locFormat = in_format;
            int n = in_n;

            // A max of -1 means descending order and no mirroring; otherwise n = max - in_n, so
            // max 4 and in_n 1 give n = 3.
            if (max != -1)
            {
                n = max - in_n;
            }

            // Value cells sit at row 3 + k and column 3 + 2n; the column right after, 3 + 2n + 1,
            // belongs to FillRowChangeValue and FillRowCommonSizeValue. For k = 0 and n = 2 this
            // is the cell at row 3, column 7.
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            // Read from the set chosen by the annual radio button at key k + 1, which is the item
            // the caller wrote to row k.
            bool typeOfFontIsBold = this.rbAnnual.Checked ? this.dataContainer.dataA[k + 1].typeOfFontIsBold : this.dataContainer.dataQ[k + 1].typeOfFontIsBold;

            if (typeOfFontIsBold)
            {
                // A new Arial 8.25 point font is created for every cell; the bold and regular
                // fonts differ only in FontStyle.
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            }
            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            }
            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(value))
            {
                // perShareVal stays NaN when no per-share string was given, which later selects
                // the plain value; a per-share string that fails validation becomes 0.0, which
                // shows "NMN" unless aggregate is checked.
                double perShareVal = double.NaN;
                if (null != perShareValue)
                {
                    if (DorteRo.commonManagement.CommonFunctions.ValidateValue(perShareValue))
                    {
                        perShareVal = Convert.ToDouble(perShareValue);
                    }
                    else perShareVal = 0.0;
                }
                double valueForFormat = Convert.ToDouble(value);
                // In thousands mode an item stored in millions is multiplied by 1000, so 2.5
                // becomes 2500. The per-share figure is scaled by the same factor, so the
                // per-share ratio is unchanged: 2500 / 50 and 2.5 / 0.05 both give 50.
                if (rbThousands.Checked)
                {
                    if (itIsMilions)
                    {
                        valueForFormat = valueForFormat * 1000;
                        if (!(Double.IsNaN(perShareVal)))
                            perShareVal = perShareVal * 1000.0;
                    }
                }
                // On the payout rate row, which payoutRateRow gives as a sheet row and so is
                // compared with 3 + k, a negative value shows "NEG" and skips formatting; scaling
                // by 1000 does not change the sign that is tested.
                if (payoutRateRow != -1)
                {
                    if (payoutRateRow == 3 + k && valueForFormat < 0)
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = "NEG";
                        return;
                    }
                }
                // A '%' in the format makes ToString multiply by 100, so the value is divided by
                // 100 first: 12.5 with "0.0%" becomes 0.125 and prints as "12.5%". This branch
                // never applies the per-share division.
                if (locFormat.IndexOf('%') != -1)
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = (((double)(valueForFormat / 100))).ToString(locFormat);
                }

                else
                {
                    // In aggregate mode, or when there is no per-share figure, the value prints in
                    // the item's own format. Otherwise it is divided by the per-share figure and
                    // printed with two decimals, so 2500 / 50 gives "50.00", and a zero per-share
                    // figure shows "NMN" instead of being divided by.
                    if (rbAggregate.Checked || Double.IsNaN(perShareVal))
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = valueForFormat.ToString(locFormat);
                    else
                    {
                        if (!Double.IsNaN(perShareVal))
                        {
                            if (perShareVal != (double)0)
                            {
                                locFormat = "#,##0.00";
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = (valueForFormat / perShareVal).ToString(locFormat);
                            }
                            else fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = "NMN";
                        }
                        else fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = string.Empty;
                    }
                }
            }
            else
            {

                // Rejected values blank the cell, so nothing from an earlier fill stays in it.
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = string.Empty;
            }
        }

        /// <summary>
        /// Main method for calculation veiw of the financial statements
        /// </summary>
        private void FillCalculation()
        {
            // Fills the second column of each pair for every item of the selected set. In change
            // modes each period is compared with its neighbour, or in quarterly Q4 mode with the
            // entry four indexes away, through FillRowChangeValue. Otherwise each period is shown
            // as a part of the base item through FillRowCommonSizeValue. It reads indexOfBase as
            // FillRows last left it, so common-size output follows the most recent FillRows pass.
            // When no change option is checked and indexOfBase is -1, nothing is written.
            int i, j = 0, init, final;
            string value = null;
            string valuePrev = null;
            string valueBase = null;
            // Mirrored through the grid's last period index, as in FillRows.
            int lastPeriod = (fpSpread1.Sheets[0].ColumnCount - 3) / 2 - 1;

            if (rbAnnual.Checked)
            {
                for (i = 0; i < dataContainer.dataA.Count; i++)
                {

                    // Descending order compares index 0 with 1, 1 with 2 and so on. The j < final
                    // bound keeps j + 1 in range, so the last pair gets no change figure written:
                    // 5 periods give change figures in pairs 0 to 3.
                    if (this.rbDescendingDate.Checked)
                    {
                        init = 0;
                        final = dataContainer.dataA[i + 1].responseDate.Length - 1;
                        // All three change options share one path; rbNoneChange still computes the
                        // figures, and FillRowChangeValue hides their columns.
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            for (j = init; j < final; j++)
                            {
                                value = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                                valuePrev = (string)dataContainer.dataA[i + 1].responseValue[j + 1]["value"];
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (dataContainer.dataA[i + 1].PerShareCalculate == true)
                                {
                                    perShareValue = (string)((perShareValueA[j])["value"]);
                                    perShareValuePrev = (string)((perShareValueA[j + 1])["value"]);
                                }
                                FillRowChangeValue(i, j, value, valuePrev, -1, perShareValue, perShareValuePrev);
                            }
                        }

                        else if (indexOfBase != -1)
                        {
                            // The base item is read at the same period index j as the current
                            // item, so it needs at least as many periods as every item it is
                            // compared with.
                            DataRow[] dr = this.dataContainer.dataA[indexOfBase].responseValue;
                            for (j = init; j <= final; j++)
                            {
                                valueBase = (string)dr[j]["value"];
                                value = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                                FillRowCommonSizeValue(i, j, valueBase, value, -1);
                            }
                        }
                    }

                    else
                    {
                        init = 0;
                        final = dataContainer.dataA[i + 1].responseDate.Length - 1;
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            // This stops at init + 1, because each step compares index j - 1 with
                            // index j. The figure is placed in the column of the newer index j - 1,
                            // which after mirroring is max - (j - 1), as in descending order.
                            for (j = final; j > init; j--)
                            {
                                valuePrev = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                                value = (string)dataContainer.dataA[i + 1].responseValue[j - 1]["value"];
                                string perShareValuePrev = null;
                                string perShareValue = null;
                                if (dataContainer.dataA[i + 1].PerShareCalculate == true)
                                {
                                    // The per-share figures are paired the same way as the values,
                                    // the older one at j and the newer one at j - 1, so each ratio
                                    // compares matching periods.
                                    perShareValuePrev = (string)(perShareValueA[j])["value"];
                                    perShareValue = (string)((perShareValueA[j - 1])["value"]);
                                }
                                FillRowChangeValue(i, j - 1, value, valuePrev, lastPeriod, perShareValue, perShareValuePrev);
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            // In ascending order common-size figures are mirrored through
                            // lastPeriod like the value column, so each share sits beside its own
                            // value.
                            DataRow[] dr = this.dataContainer.dataA[indexOfBase].responseValue;
                            for (j = final; j >= init; j--)
                            {
                                valueBase = (string)dr[j]["value"];
                                value = (string)dataContainer.dataA[i + 1].responseValue[j]["value"];
                                FillRowCommonSizeValue(i, j, valueBase, value, lastPeriod);
                            }
                        }
                    }
                }
            }
            else
            {
                // Quarterly follows the annual steps and adds the Q4 option, which compares
                // entries four indexes apart instead of neighbours.
                for (i = 0; i < dataContainer.dataQ.Count; i++)
                {
                    if (this.rbDescendingDate.Checked)
                    {
                        init = 0;

                        // With rbChangeQ4 checked, final is Length - 4 so that j + 4 stays in
                        // range: for 12 quarters final is 8, j runs from 0 to 7, and the pairs go
                        // from 0 against 4 up to 7 against 11. The last four pairs get no figure,
                        // and with 4 or fewer quarters the loop does not run at all.
                        if (!rbChangeQ4.Checked)
                        {
                            final = dataContainer.dataQ[i + 1].responseDate.Length - 1;
                        }
                        else
                        {
                            final = dataContainer.dataQ[i + 1].responseDate.Length - 4;
                        }

                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            for (j = init; j < final; j++)
                            {
                                // The choice between j + 1 and j + 4 is made here for the values
                                // and again below for the per-share figures; both have to use the
                                // same offset.
                                if (!rbChangeQ4.Checked)
                                {
                                    value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                    valuePrev = (string)dataContainer.dataQ[i + 1].responseValue[j + 1]["value"];
                                }
                                else
                                {
                                    value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                    valuePrev = (string)dataContainer.dataQ[i + 1].responseValue[j + 4]["value"];
                                }
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (!rbChangeQ4.Checked)
                                {
                                    if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                                    {
                                        perShareValue = (string)(((perShareValueQ[j])["value"]));
                                        perShareValuePrev = (string)(((perShareValueQ[j + 1])["value"]));
                                    }
                                }
                                else
                                {
                                    if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                                    {
                                        perShareValue = (string)(((perShareValueQ[j])["value"]));
                                        perShareValuePrev = (string)(((perShareValueQ[j + 4])["value"]));
                                    }
                                }
                                FillRowChangeValue(i, j, value, valuePrev, -1, perShareValue, perShareValuePrev);
                            }
                        }

                        else if (indexOfBase != -1)
                        {
                            // rbChangeQ4 is not checked on this path, so final is Length - 1 and
                            // every quarter gets a common-size figure.
                            DataRow[] dr = this.dataContainer.dataQ[indexOfBase].responseValue;
                            for (j = init; j <= final; j++)
                            {
                                valueBase = (string)dr[j]["value"];
                                value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                FillRowCommonSizeValue(i, j, valueBase, value, -1);

                            }
                        }
                    }

                    else
                    {
                        init = 0;

                        // In ascending Q4 change, j runs from Length - 1 down to 4, and each step
                        // pairs j - 4 with j. With 12 quarters the pairs run from 7 against 11
                        // down to 0 against 4.
                        if (!rbChangeQ4.Checked)
                        {
                            init = 0;
                        }
                        else
                        {
                            // With init 3 the loop condition j > init ends at j = 4, the smallest
                            // index whose j - 4 is still 0.
                            init = 3;
                        }
                        final = dataContainer.dataQ[i + 1].responseDate.Length - 1;

                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            for (j = final; j > init; j--)
                            {
                                if (!rbChangeQ4.Checked)
                                {
                                    valuePrev = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                    value = (string)dataContainer.dataQ[i + 1].responseValue[j - 1]["value"];
                                }
                                else
                                {
                                    valuePrev = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                    value = (string)dataContainer.dataQ[i + 1].responseValue[j - 4]["value"];
                                }
                                string perShareValuePrev = null;
                                string perShareValue = null;
                                if (!rbChangeQ4.Checked)
                                {
                                    if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                                    {
                                        perShareValuePrev = (string)(((perShareValueQ[j])["value"]));
                                        perShareValue = (string)(((perShareValueQ[j - 1])["value"]));
                                    }
                                }
                                else
                                {
                                    if (dataContainer.dataQ[i + 1].PerShareCalculate == true)
                                    {
                                        perShareValuePrev = (string)(((perShareValueQ[j])["value"]));
                                        perShareValue = (string)(perShareValueQ[j - 4])["value"];
                                    }
                                }
                                // The figure goes to the column of the newer entry of the pair, j
                                // - 4 or j - 1, mirrored through lastPeriod. For Q4 with
                                // lastPeriod 11, j = 11 compares entry 7 and writes pair 11 - 7 =
                                // 4.
                                FillRowChangeValue(i, rbChangeQ4.Checked ? j - 4 : j - 1, value, valuePrev, lastPeriod, perShareValue, perShareValuePrev);
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            DataRow[] dr = this.dataContainer.dataQ[indexOfBase].responseValue;
                            // init is back to 0 on this path, because rbChangeQ4 is unchecked
                            // whenever the common-size branch runs, so the loop covers every
                            // quarter.
                            for (j = final; j >= init; j--)
                            {
                                valueBase = (string)dr[j]["value"];
                                value = (string)dataContainer.dataQ[i + 1].responseValue[j]["value"];
                                FillRowCommonSizeValue(i, j, valueBase, value, lastPeriod);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method for filling dates and values from the server in accordance with (desirable).
        /// </summary>
        /// <param name="arrDate">array of the dates OUT</param>
        /// <param name="arrValue">array of the values OUT</param>
        /// <param name="index">what item to calculate</param>
        private void PrepereCalculationLikeDataRows(out DataRow[] arrDate, out DataRow[] arrValue, int index)
        {
            // Produces, for the single item at key index, the change or common-size figures
            // FillCalculation would write, as two parallel arrays: arrValue[x] holds the formatted
            // text and arrDate[x] the date it belongs to. Unlike FillCalculation, index is used as
            // the key directly, without adding 1. After a normal return both arrays are set; they
            // are empty when no change option is checked and indexOfBase is -1, or when there are
            // too few periods to pair.
            arrDate = null;
            arrValue = null;
            // The lists collect rows in loop order, so descending output starts at index 0 and
            // ascending output starts at the highest index.
            List<DataRow> lstDate = new List<DataRow>();
            List<DataRow> lstValue = new List<DataRow>();

            int k = 0, init, final;
            string value = null;
            string valuePrev = null;
            string valueBase = null;
            // row and rowD come from Table.NewRow on the source rows' tables, so they have the
            // same columns but are not added to any table; only their "value" column is filled.
            DataRow row = null, rowD = null;

            if (rbAnnual.Checked)
            {
                if (rbDescendingDate.Checked)
                {

                    init = 0;
                    final = dataContainer.dataA[index].responseDate.Length - 1;

                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // Each step pairs k with k + 1 and the loop stops before final, so 5
                        // periods give 4 rows.
                        for (k = init; k < final; k++)
                        {
                            value = (string)(dataContainer.dataA[index].responseValue[k]["value"]);
                            valuePrev = (string)(dataContainer.dataA[index].responseValue[k + 1]["value"]);
                            string perShareValue = null;
                            string perShareValuePrev = null;
                            if (this.dataContainer.dataA[index].PerShareCalculate == true)
                            {
                                perShareValue = (string)(perShareValueA[k])["value"];
                                perShareValuePrev = (string)(perShareValueA[k + 1])["value"];
                            }
                            string diff = "N/A";
                            // Passing index - 1 as k means the payout rate check inside CalculateDiff
                            // compares payoutRateRow with the item's own sheet row.
                            diff = CalculateDiff(index, index - 1, value, valuePrev, perShareValue, perShareValuePrev);
                            // The value row takes the schema of responseValue[k]'s table and the
                            // date row that of responseDate[k]'s table, so each output row matches
                            // its source columns.
                            row = dataContainer.dataA[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataA[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataA[index].responseDate[k]["value"];
                            row["value"] = diff;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] dr = this.dataContainer.dataA[indexOfBase].responseValue;
                        // Common size gives one row per period, from k = 0 through final, each
                        // dated with that period's own date.
                        for (k = init; k <= final; k++)
                        {
                            valueBase = (string)(dr[k]["value"]);
                            value = (string)(dataContainer.dataA[index].responseValue[k]["value"]);
                            string comSz = "N/A";
                            // CalculateComSize returns "N/A" text rather than skipping, so the
                            // arrays keep one row per period even where the values fail
                            // validation.
                            comSz = CalculateComSize(value, valueBase);
                            row = dataContainer.dataA[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataA[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataA[index].responseDate[k]["value"];
                            row["value"] = comSz;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                }

                else
                {
                    init = 0;
                    final = dataContainer.dataA[index].responseDate.Length - 1;
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // The loop runs from final down to 1, so the first output row compares
                        // entry final - 1 with entry final.
                        for (k = final; k > init; k--)
                        {
                            valuePrev = (string)(dataContainer.dataA[index].responseValue[k]["value"]);
                            value = (string)(dataContainer.dataA[index].responseValue[k - 1]["value"]);
                            string perShareValuePrev = null;
                            string perShareValue = null; ;
                            if (this.dataContainer.dataA[index].PerShareCalculate == true)
                            {
                                perShareValuePrev = (string)(perShareValueA[k])["value"];
                                perShareValue = (string)(perShareValueA[k - 1])["value"];
                            }
                            string diff = "N/A";
                            diff = CalculateDiff(index, index - 1, value, valuePrev, perShareValue, perShareValuePrev);
                            row = dataContainer.dataA[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataA[index].responseDate[k].Table.NewRow();
                            // In ascending order index k holds valuePrev, so each row carries the
                            // date of the newer period, k - 1, as in descending order.
                            rowD["value"] = dataContainer.dataA[index].responseDate[k - 1]["value"];
                            row["value"] = diff;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }

                    else if (indexOfBase != -1)
                    {
                        DataRow[] dr = this.dataContainer.dataA[indexOfBase].responseValue;
                        for (k = final; k >= init; k--)
                        {
                            valueBase = (string)(dr[k]["value"]);
                            value = (string)(dataContainer.dataA[index].responseValue[k]["value"]);
                            string comSz = "N/A";
                            comSz = CalculateComSize(value, valueBase);
                            row = dataContainer.dataA[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataA[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataA[index].responseDate[k]["value"];
                            row["value"] = comSz;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                }
            }
            else
            {
                // Quarterly mirrors the annual steps and adds the Q4 option, which pairs entries
                // four indexes apart.
                if (rbDescendingDate.Checked)
                {
                    init = 0;

                    if (rbChangeQ4.Checked == false)
                    {
                        final = dataContainer.dataQ[index].responseDate.Length - 1;
                    }
                    else
                    {
                        // As in FillCalculation, Length - 4 keeps k + 4 in range: 12 quarters give
                        // 8 rows, from 0 against 4 through 7 against 11, each dated with entry k.
                        final = dataContainer.dataQ[index].responseDate.Length - 4;
                    }
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        for (k = init; k < final; k++)
                        {
                            if (rbChangeQ4.Checked == false)
                            {
                                value = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);
                                valuePrev = (string)(dataContainer.dataQ[index].responseValue[k + 1]["value"]);
                            }
                            else
                            {
                                value = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);
                                valuePrev = (string)(dataContainer.dataQ[index].responseValue[k + 4]["value"]);
                            }
                            string perShareValue = null;
                            string perShareValuePrev = null;
                            if (rbChangeQ4.Checked == false)
                            {
                                if (dataContainer.dataQ[index].PerShareCalculate == true)
                                {
                                    perShareValue = (string)((perShareValueQ[k])["value"]);
                                    perShareValuePrev = (string)(((perShareValueQ[k + 1])["value"]));
                                }
                            }
                            else
                            {
                                if (dataContainer.dataQ[index].PerShareCalculate == true)
                                {
                                    perShareValue = (string)(((perShareValueQ[k])["value"]));
                                    perShareValuePrev = (string)(((perShareValueQ[k + 4])["value"]));
                                }
                            }
                            string diff = "N/A";

                            // CalculateDiff takes no offset, so the four-index pairing depends
                            // entirely on which values are passed in here.
                            diff = CalculateDiff(index, index - 1, value, valuePrev, perShareValue, perShareValuePrev);
                            row = dataContainer.dataQ[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataQ[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataQ[index].responseDate[k]["value"];
                            row["value"] = diff;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }

                    }

                    else if (indexOfBase != -1)
                    {
                        DataRow[] dr = this.dataContainer.dataQ[indexOfBase].responseValue;
                        // rbChangeQ4 is unchecked on this path, so final is Length - 1 and every
                        // quarter gets a row.
                        for (k = init; k <= final; k++)
                        {
                            valueBase = (string)(dr[k]["value"]);
                            value = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);
                            string comSz = "N/A";
                            comSz = CalculateComSize(value, valueBase);
                            row = dataContainer.dataQ[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataQ[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataQ[index].responseDate[k]["value"];
                            row["value"] = comSz;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                }
                else
                {
                    init = 0;

                    if (rbChangeQ4.Checked == false)
                    {
                        init = 0;
                    }
                    else
                    {
                        // Starting above index 3 keeps k - 4 at 0 or higher.
                        init = 3;
                    }
                    final = dataContainer.dataQ[index].responseDate.Length - 1;

                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // With Q4 checked, k runs from final down to 4, so 12 quarters give 8 rows
                        // and the first compares entry 7 with entry 11.
                        for (k = final; k > init; k--)
                        {

                            if (rbChangeQ4.Checked == false)
                            {
                                valuePrev = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);
                                value = (string)(dataContainer.dataQ[index].responseValue[k - 1]["value"]);
                            }
                            else
                            {
                                valuePrev = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);
                                value = (string)(dataContainer.dataQ[index].responseValue[k - 4]["value"]);
                            }
                            string perShareValuePrev = null;
                            string perShareValue = null;
                            if (rbChangeQ4.Checked == false)
                            {
                                if (dataContainer.dataQ[index].PerShareCalculate == true)
                                {
                                    perShareValuePrev = (string)(((perShareValueQ[k])["value"]));
                                    perShareValue = (string)(((perShareValueQ[k - 1])["value"]));
                                }
                            }
                            else
                            {
                                if (dataContainer.dataQ[index].PerShareCalculate == true)
                                {
                                    perShareValuePrev = (string)(((perShareValueQ[k])["value"]));
                                    perShareValue = (string)(((perShareValueQ[k - 4])["value"]));
                                }
                            }
                            string diff = "N/A";
                            diff = CalculateDiff(index, index - 1, value, valuePrev, perShareValue, perShareValuePrev);
                            row = dataContainer.dataQ[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataQ[index].responseDate[k].Table.NewRow();
                            // The date is that of the newer entry of the pair, k - 4 for Q4 and k
                            // - 1 otherwise, which matches the column FillCalculation uses for the
                            // same figure.
                            rowD["value"] = dataContainer.dataQ[index].responseDate[rbChangeQ4.Checked ? k - 4 : k - 1]["value"];
                            row["value"] = diff;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] dr = this.dataContainer.dataQ[indexOfBase].responseValue;
                        // init is 0 here, because the common-size branch runs only when rbChangeQ4
                        // is unchecked, so every quarter is covered.
                        for (k = final; k >= init; k--)
                        {
                            valueBase = (string)(dr[k]["value"]);
                            value = (string)(dataContainer.dataQ[index].responseValue[k]["value"]);

                            string comSz = "N/A";
                            comSz = CalculateComSize(value, valueBase);
                            row = dataContainer.dataQ[index].responseValue[k].Table.NewRow();
                            rowD = dataContainer.dataQ[index].responseDate[k].Table.NewRow();
                            rowD["value"] = dataContainer.dataQ[index].responseDate[k]["value"];
                            row["value"] = comSz;
                            lstValue.Add(row);
                            lstDate.Add(rowD);
                        }
                    }
                }
            }
            // Every iteration adds one row to each list, so the two arrays always have equal
            // length and matching positions.
            arrDate = lstDate.ToArray();
            arrValue = lstValue.ToArray();
        }

        /// <summary>
        /// method to calculate single CommonSizeValue
        /// </summary>
        /// <param name="valueBase">Value (At Filing Date) that considers as Base for calculation</param>
        /// <param name="value">Value (At Filing Date) present value for calculation</param>
        /// <returns></returns>
        private static string CalculateComSize(string value, string valueBase)
        {
            // Returns the value's size relative to the base, computed by CalculationOfSizeOfPart
            // with the base passed first even though this method takes the value first. The result
            // prints with "#0.0", so 12.345 becomes "12.3". It returns "N/A" when either string
            // fails validation or the helper returns 99999. As a static method it reads no form
            // state.
            string comSz = "N/A";
            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(valueBase) &&
                 DorteRo.commonManagement.CommonFunctions.ValidateValue(value))
            {
                double numerator = DorteRo.commonManagement.CommonFunctions.CalculationOfSizeOfPart(
                     Convert.ToDouble(valueBase), Convert.ToDouble(value));
                if (numerator != 99999d)
                {
                    comSz = numerator.ToString("#0.0");
                }
            }
            return comSz;
        }

        /// <summary>
        /// method to calculate single Change value
        /// </summary>
        /// <param name="index">What item to calculate</param>
        /// <param name="k">Row offset compared with the payout rate row</param>
        /// <param name="value">Outcome calculation</param>
        /// <param name="valuePrev">Comparable position of pair (not base)</param>
        /// <param name="perShareValue">Per share value of the period, or null</param>
        /// <param name="perShareValuePrev">Per share value of the previous period, or null</param>
        private string CalculateDiff(int index, int k, string value, string valuePrev, string perShareValue, string perShareValuePrev)
        {
            // Builds one change figure as text with the same rules as FillRowChangeValue, but
            // without touching the grid. It returns "N/A" when either value fails validation or
            // the growth helper returns 99999, and "NMN" for a sign mismatch or for a negative
            // figure on the payout rate row. Otherwise it returns the growth or the difference,
            // formatted.
            string diff = "N/A";

            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(value) && DorteRo.commonManagement.CommonFunctions.ValidateValue(valuePrev))
            {
                double numerator = Convert.ToDouble(value);
                double denominator = Convert.ToDouble(valuePrev);
                // The per-share adjustment applies only outside aggregate mode, when both
                // per-share strings validate and both exceed 0.001; otherwise the raw values are
                // compared. For example, 200 / 4 against 150 / 3 compares 50 with 50.
                if (!rbAggregate.Checked && perShareValue != null && perShareValuePrev != null &&
                    DorteRo.commonManagement.CommonFunctions.ValidateValue(perShareValue) &&
                    DorteRo.commonManagement.CommonFunctions.ValidateValue(perShareValuePrev))
                {
                    double numeratorPerShare = Convert.ToDouble(perShareValue);
                    double denominatorPerShare = Convert.ToDouble(perShareValuePrev);
                    if (numeratorPerShare > 0.001 && denominatorPerShare > 0.001)
                    {
                        numerator = numerator / numeratorPerShare;
                        denominator = denominator / denominatorPerShare;
                    }
                }
                // This check runs after the per-share division; with divisors above 0.001 the
                // signs stay those of the raw values.
                if (payoutRateRow != -1)
                {
                    if (payoutRateRow == 3 + k)
                    {
                        if (numerator < 0 || denominator < 0)
                        {
                            diff = "NMN";
                            return diff;
                        }
                    }
                }
                // Growth needs numerator and denominator with the same Math.Sign, so zero against
                // a nonzero value, or a positive against a negative, gives "NMN"; two zeros share
                // sign 0 and still reach the helper.
                if (calculateChangeAsDiff == false)
                {
                    if (Math.Sign(numerator) == Math.Sign(denominator))
                    {
                        double numDiff = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(numerator, denominator);
                        if (numDiff != 99999d)
                        {
                            diff = numDiff.ToString("#0.0");
                        }
                        else
                        {
                            diff = "N/A";
                        }
                    }
                    else
                    {
                        diff = "NMN";
                    }
                }
                else
                {
                    // In difference mode the result is value minus previous value, in the format
                    // stored at dataA[index], with '%' formats divided by 100 first: 120 against
                    // 100 gives 20, which "0%" prints from 0.2 as "20%".
                    string locFormat = dataContainer.dataA[index].format;
                    double valDiff = numerator - denominator;
                    if (locFormat.IndexOf('%') != -1)
                    {

                        diff = (((double)(valDiff / 100))).ToString(locFormat);
                    }

                    else
                    {
                        diff = valDiff.ToString(locFormat);
                    }
                }

            }
            else
            {
                diff = "N/A";
            }

            return diff;
        }

        private void FillRowChangeValue(int k, int in_n, string value, string valuePrev, int max, string perShareValue, string perShareValuePrev)
        {
            // Writes one change figure into the second column of pair n on row 3 + k, comparing
            // value with valuePrev by the same rules as CalculateDiff. Where CalculateDiff would
            // return "N/A" it leaves the cell empty, and negative results print in red, others in
            // black. One difference: when both per-share strings are given but either fails
            // validation, this blanks the cell, while CalculateDiff falls back to the raw values.
            int n = in_n;
            if (max != -1)
            {
                n = max - in_n;

            }
            // Visibility is set for the whole column on every call, so rbNoneChange hides every
            // change column this method writes while the figures are still filled in.
            fpSpread1.Sheets[0].Columns[3 + n * 2 + 1].Visible = !rbNoneChange.Checked;

            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            // The bold flag is read at key k + 1, the same item FillRowMainValue styles on row 3 +
            // k.
            bool typeOfFontIsBold = this.rbAnnual.Checked ? this.dataContainer.dataA[k + 1].typeOfFontIsBold : this.dataContainer.dataQ[k + 1].typeOfFontIsBold;

            if (typeOfFontIsBold)
            {

                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold,
                                                                                                GraphicsUnit.Point, ((byte)(0)));
            }

            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular,
                                                                                                    GraphicsUnit.Point, ((byte)(0)));
            }
            // Both strings must pass ValidateValue; otherwise the final else leaves the cell
            // empty.
            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(value) && DorteRo.commonManagement.CommonFunctions.ValidateValue(valuePrev))
            {
                double numerator = Convert.ToDouble(value);
                double denominator = Convert.ToDouble(valuePrev);
                // Per-share adjustment happens only outside aggregate mode and only when both
                // per-share strings are present; with either null the raw values are compared.
                if (!rbAggregate.Checked && perShareValue != null && perShareValuePrev != null)
                {
                    if (DorteRo.commonManagement.CommonFunctions.ValidateValue(perShareValue) &&
                         DorteRo.commonManagement.CommonFunctions.ValidateValue(perShareValuePrev))
                    {
                        double numeratorPerShare = Convert.ToDouble(perShareValue);
                        double denominatorPerShare = Convert.ToDouble(perShareValuePrev);
                        // A per-share figure at or below 0.001 skips the division, so the raw
                        // values are compared rather than divided by a zero or negative figure.
                        if (numeratorPerShare > 0.001 && denominatorPerShare > 0.001)
                        {
                            numerator = numerator / numeratorPerShare;
                            denominator = denominator / denominatorPerShare;
                        }
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
                        return;
                    }
                }
                if (payoutRateRow != -1)
                {
                    if (payoutRateRow == 3 + k)
                    {
                        if (numerator < 0 || denominator < 0)
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = "NMN";
                            return;
                        }
                    }
                }

                // calculateChangeAsDiff picks relative growth when false and the plain difference
                // value minus valuePrev when true.
                if (calculateChangeAsDiff == false)
                {

                    if (Math.Sign(numerator) == Math.Sign(denominator))
                    {
                        double numDiff = DorteRo.commonManagement.CommonFunctions.CalculationOfRelativeGrowthInPercentage(numerator, denominator);
                        // A helper result of 99999 leaves the cell empty; any other result prints
                        // with one decimal, so 12.345 shows as "12.3", in red when below zero.
                        if (numDiff != 99999d)
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = numDiff.ToString("#0.0");
                            if (numDiff < 0)
                            {
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].ForeColor = System.Drawing.Color.Red;
                            }
                            else
                            {
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].ForeColor = System.Drawing.Color.Black;
                            }
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
                        }

                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = "NMN";
                    }
                }
                else
                {
                    // The difference is formatted with the format stored at dataA[k + 1], with '%'
                    // formats divided by 100 first, as in FillRowMainValue.
                    string locFormat = dataContainer.dataA[k + 1].format;
                    double valDiff = numerator - denominator;
                    if (locFormat.IndexOf('%') != -1)
                    {

                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = (((double)(valDiff / 100))).ToString(locFormat);
                    }

                    else
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = valDiff.ToString(locFormat);
                    }
                    // The difference follows the same colour rule as growth: red below zero, black
                    // otherwise, so 95 against 100 gives -5 in red.
                    if (valDiff < 0)
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].ForeColor = System.Drawing.Color.Red;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].ForeColor = System.Drawing.Color.Black;
                    }

                }
            }

            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            }
        }

        /// <summary>
        /// method to set up values for CommonSize calculation in certain area 
        /// </summary>
        /// <param name="valueAll">Value (At Filing Date) that considers as Base for calculation</param>
        /// <param name="valuePart">Value (At Filing Date) present value for calculation</param>
        /// <param name="k">Row of the item</param>
        /// <param name="max">Last period index when the order is reversed, otherwise -1</param>
        /// <param name="in_n">Index of the period, which gives the column number</param>
        private void FillRowCommonSizeValue(int k, int in_n, string valueAll, string valuePart, int max)
        {
            // Writes one common-size figure into the second column of the pair for row 3 + k, with
            // the same mirroring and cell styling as FillRowChangeValue. valueAll is the base
            // item's value for the period and valuePart the current item's; they are passed to
            // CalculationOfSizeOfPart in that order.
            int n = in_n;
            if (max != -1)
            {
                n = max - in_n;
            }
            // FillCalculation calls this only when none of the three change options is checked, so
            // from there the column is always made visible.
            fpSpread1.Sheets[0].Columns[3 + n * 2 + 1].Visible = !rbNoneChange.Checked;

            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            bool typeOfFontIsBold = this.rbAnnual.Checked ? this.dataContainer.dataA[k + 1].typeOfFontIsBold : this.dataContainer.dataQ[k + 1].typeOfFontIsBold;

            if (typeOfFontIsBold)
            {

                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Bold,
                                                                                                GraphicsUnit.Point, ((byte)(0)));
            }

            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25f, FontStyle.Regular,
                                                                                                    GraphicsUnit.Point, ((byte)(0)));
            }
            if (DorteRo.commonManagement.CommonFunctions.ValidateValue(valueAll) && DorteRo.commonManagement.CommonFunctions.ValidateValue(valuePart))
            {
                // Both strings must pass validation before conversion; a helper result of 99999
                // leaves the cell empty, and any other result prints with one decimal, like
                // "12.3".
                double numerator = DorteRo.commonManagement.CommonFunctions.CalculationOfSizeOfPart(Convert.ToDouble(valueAll), Convert.ToDouble(valuePart));

                if (numerator != 99999d)
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = numerator.ToString("#0.0");
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
                }
            }

            else
            {
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            }
        }
    }
}
