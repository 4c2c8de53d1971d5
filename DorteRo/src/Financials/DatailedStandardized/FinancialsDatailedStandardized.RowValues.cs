/*
 * Writes each financial line item's values into the first sheet of fpSpread1, then derives change
 * or common-size figures from the same data. FillRows picks the annual or quarterly items by
 * rbAnnual, groups runs of level-0 rows, records the common-size base item in indexOfBase, and
 * passes each value to FillRowMainValue, which writes it into column 3 + 2 × slot. FillCalculation
 * then walks the same items and writes change figures through FillRowChangeValue into the column
 * right after each value, or hands base and item values to FillRowCommonSizeValue; it depends on
 * the indexOfBase that FillRows sets, so it belongs after FillRows. PrepereCalculationLikeDataRows
 * computes the same figures for one item as detached date/value DataRow pairs through
 * CalculateDiff and CalculateComSize instead of writing cells. Radio buttons for date order,
 * thousands, aggregate and change mode choose the path, and the per-share series perShareValueA or
 * perShareValueQ can turn amounts into ratios.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.BaseControls;
using DorteRo.commonManagement;


namespace DorteRo.Financials.DatailedStandardized
{
    public partial class FinancialsDatailedStandardized : DorteRo.BaseControls.BaseHolderControl
    {
        #region Helping methods

        /// <summary>
        /// Fills the cells amounts.
        /// </summary>
        private void FillRows()
        {
            string format = string.Empty;
            int k;
            int n;
            int i, j;
            string value = null;
            string perShareValue = null;
            // indexOfBase is reset on every fill and stays -1 when no item is flagged
            // baseForCommonSize; FillCalculation and PrepereCalculationLikeDataRows then skip
            // common-size output.
            indexOfBase = -1;
            // countRowInGroup counts the level-0 rows seen since the last level-1 row, and
            // groupIndex is the sheet row of the item being visited.
            int countRowInGroup = 0;
            int groupIndex = -1;

            // rbAnnual selects the annual items dataA with their per-share rows perShareValueA;
            // otherwise the quarterly branch below does the same walk over dataQ and
            // perShareValueQ.
            if (this.rbAnnual.Checked)
            {
                for (k = 0; k < dataContainer.dataA.Count; k++)
                {
                    // Item key k + 1 is drawn on sheet row 3 + k, so the first item lands on row 3
                    // and rows 0 to 2 are not written here.
                    groupIndex = k + 3;
                    // A level-1 item closes the run of level-0 rows just above it into one range
                    // group. For example, with item levels 1, 0, 0, 1 the count reaches 2 after
                    // items 2 and 3, and at item 4 (row 6) the group starts at row 6 - 2 = 4 and
                    // spans rows 4 and 5.
                    if (dataContainer.dataA[k + 1].level == 1 && countRowInGroup > 0)
                    {
                        fpSpread1.Sheets[0].AddRangeGroup(groupIndex - countRowInGroup, countRowInGroup, true);
                        countRowInGroup = 0;
                    }
                    // Only level-0 items add to the running count; items of any other level leave
                    // it unchanged.
                    countRowInGroup += dataContainer.dataA[k + 1].level == 0 ? 1 : 0;
                    // When several items are flagged as the base, the last one visited wins,
                    // because indexOfBase is overwritten with each flagged item key.
                    if (dataContainer.dataA[k + 1].baseForCommonSize)
                    {
                        indexOfBase = k + 1;
                    }
                    // format is the item's .NET numeric format string; FillRowMainValue replaces
                    // it with #,##0.00 only when it prints a per-share ratio.
                    format = dataContainer.dataA[k + 1].format;
                    // In descending mode the data index n is also the column slot, since max is
                    // passed as -1. In ascending mode the same indexes are walked from the end,
                    // and FillRowMainValue mirrors them through max so that the last index lands
                    // in slot 0.
                    if (rbDescendingDate.Checked)
                    {
                        for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1, n = i; n <= j; n++)
                        {
                            // perShareValue is cleared on every pass, so an item without
                            // PerShareCalculate passes null and is shown as a plain amount.
                            perShareValue = null;
                            // The per-share row at index n supplies the divisor for period n of
                            // the item. The per-share series is therefore expected to cover every
                            // date index of an item flagged PerShareCalculate.
                            value = (string)dataContainer.dataA[k + 1].responseValue[n]["value"];
                            if (dataContainer.dataA[k + 1].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueA[n]["value"];
                            }
                            FillRowMainValue(format, k, n, value, -1, perShareValue, dataContainer.dataA[k + 1].ItIsMillions);
                        }
                    }
                    else
                    {
                        // With 5 dates, max is 4, so index 4 goes to slot 0 (column 3) and index 0
                        // goes to slot 4 (column 11).
                        for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1, n = j; n >= i; n--)
                        {
                            perShareValue = null;
                            value = (string)dataContainer.dataA[k + 1].responseValue[n]["value"];
                            if (dataContainer.dataA[k + 1].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueA[n]["value"];
                            }
                            FillRowMainValue(format, k, n, value, dataContainer.dataA[k + 1].responseDate.Length - 1, perShareValue, dataContainer.dataA[k + 1].ItIsMillions);
                        }
                    }
                }
            }
            else
            {
                // The quarterly walk is the same as the annual one, with the same grouping, base
                // and slot rules, over dataQ and perShareValueQ.
                for (k = 0; k < dataContainer.dataQ.Count; k++)
                {
                    groupIndex = k + 3;
                    if (dataContainer.dataQ[k + 1].level == 1 && countRowInGroup > 0)
                    {
                        fpSpread1.Sheets[0].AddRangeGroup(groupIndex - countRowInGroup, countRowInGroup, true);
                        countRowInGroup = 0;
                    }
                    countRowInGroup += dataContainer.dataQ[k + 1].level == 0 ? 1 : 0;
                    if (dataContainer.dataQ[k + 1].baseForCommonSize)
                    {
                        indexOfBase = k + 1;
                    }
                    format = dataContainer.dataQ[k + 1].format;
                    if (rbDescendingDate.Checked)
                    {
                        for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1, n = i; n <= j; n++)
                        {
                            perShareValue = null;
                            value = (string)dataContainer.dataQ[k + 1].responseValue[n]["value"];
                            if (dataContainer.dataQ[k + 1].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueQ[n]["value"];
                            }
                            FillRowMainValue(format, k, n, value, -1, perShareValue, dataContainer.dataQ[k + 1].ItIsMillions);
                        }
                    }
                    else
                    {
                        for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1, n = j; n >= i; n--)
                        {
                            perShareValue = null;
                            value = (string)dataContainer.dataQ[k + 1].responseValue[n]["value"];
                            if (dataContainer.dataQ[k + 1].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueQ[n]["value"];
                            }
                            FillRowMainValue(format, k, n, value, dataContainer.dataQ[k + 1].responseDate.Length - 1, perShareValue, dataContainer.dataQ[k + 1].ItIsMillions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the row main value.
        /// </summary>
        /// <param name="in_format">The format.</param>
        /// <param name="k">The k.</param>
        /// <param name="in_n">The in_n.</param>
        /// <param name="value">The value.</param>
        private void FillRowMainValue(string in_format, int k, int in_n, string value, int max, string perShareValue, bool itIsMilions)
        {
            string format = in_format;
            int n = in_n;
            // A max of -1 means in_n is already the column slot; any other max mirrors it, so with
            // max 4 index 1 becomes slot 3.
            if (max != -1)
            {
                n = max - in_n;
            }
                // The value cell for item row 3 + k and slot n is column 3 + 2n; the odd column
                // after it is where FillRowChangeValue writes the change figure.
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
                // Bold or regular Arial 8.25 follows the item's typeOfFontIsBold flag, read from
                // dataA or dataQ by the same rbAnnual test that FillRows uses.
                bool typeOfFontIsBold = rbAnnual.Checked ? dataContainer.dataA[k + 1].typeOfFontIsBold : dataContainer.dataQ[k + 1].typeOfFontIsBold;
                if (typeOfFontIsBold)
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                }
                // When ValidateValue rejects the amount, the cell is emptied in the final else
                // instead, and no per-share value is read.
                if (CommonFunctions.ValidateValue(value))
                {
                    // doubleValue (lower case) is the per-share divisor and DoubleValue is the
                    // item amount; NaN in the divisor marks that no per-share value was supplied.
                    double doubleValue = double.NaN;
                    // A per-share value that is supplied but rejected becomes 0. Unless the format
                    // contains % or rbAggregate is checked, that later shows NMN instead of a
                    // ratio.
                    if (perShareValue != null)
                    {
                        if (CommonFunctions.ValidateValue(perShareValue))
                        {
                            doubleValue = Convert.ToDouble(perShareValue);
                        }
                        else
                        {
                            doubleValue = 0.0;
                        }
                    }
                    // The amount is parsed only after ValidateValue accepted it, and the per-share
                    // string only after its own check above.
                    double DoubleValue = Convert.ToDouble(value);
                    // With rbThousands checked, an item stored in millions is scaled to thousands,
                    // so 2.5 becomes 2500. The divisor is scaled too, so a ratio such as 2.5 / 0.5
                    // = 5 is unchanged after both become 2500 / 500.
                    if (rbThousands.Checked)
                    {
                        if (itIsMilions)
                        {
                            DoubleValue *= 1000;
                            if (!double.IsNaN(doubleValue))
                            {
                                doubleValue *= 1000;
                            }
                        }
                    }
                    // On the payout-rate row a negative amount is shown as NEG and the method
                    // returns without further formatting; the test uses the amount after any
                    // thousands scaling, which keeps its sign.
                    if (this.payoutRateRow != -1)
                    {
                        if (this.payoutRateRow == (3 + k))
                        {
                            if (DoubleValue < 0)
                            {
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = "NEG";
                                return;
                            }
                        }
                    }
                    // In .NET a format containing % multiplies by 100 when applied, so the stored
                    // percentage is divided by 100 first; 12.5 with 0.0% prints 12.5%. This branch
                    // ignores any per-share divisor.
                    if (format.IndexOf('%') != -1)
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = (DoubleValue / 100.0).ToString(format);
                    }
                    else if (rbAggregate.Checked ||
                        double.IsNaN(doubleValue))
                    {
                        // Aggregate mode, or an item that supplied no per-share value, prints the
                        // amount as it is with the item's own format.
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = DoubleValue.ToString(format);
                    }
                    else if (!double.IsNaN(doubleValue))
                    {
                        // Per-share mode prints amount divided by divisor with two decimals, so
                        // 1500 / 300 gives 5.00. A zero divisor, including one from a rejected
                        // per-share value, gives NMN.
                        if (doubleValue != 0)
                        {
                            format = "#,##0.00";
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = (DoubleValue / doubleValue).ToString(format);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = "NMN";
                        }
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = string.Empty;
                    }
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2].Value = string.Empty;
                }
        }

        /// <summary>
        /// Writes the derived figure for every item next to the values FillRows placed. When
        /// rbChange, rbChangeQ4 or rbNoneChange is checked it writes changes through
        /// FillRowChangeValue; otherwise, when a base item exists, it passes base and item values
        /// to FillRowCommonSizeValue. It uses the same row 3 + k and slot scheme, including
        /// mirroring through max in ascending mode.
        /// </summary>
        private void FillCalculation()
        {
            int k;
            int i, j;
            int n;
            string value = null;
            string valuePrev = null;
            string base_value = null;
            if (this.rbAnnual.Checked)
            {
                // Items are visited by key from 1 to Count, the same rows FillRows filled.
                for (k = 0; k < dataContainer.dataA.Count; k++)
                {
                    if (rbDescendingDate.Checked)
                    {
                        // rbNoneChange still computes the changes; FillRowChangeValue hides their
                        // columns instead.
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            // Each index i pairs with i + 1, so the last index has no partner and
                            // the loop stops one short: 5 dates give 4 changes, in slots 0 to 3.
                            for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1; i < j; i++)
                            {
                                value = (string)dataContainer.dataA[k + 1].responseValue[i]["value"];
                                valuePrev = (string)dataContainer.dataA[k + 1].responseValue[i + 1]["value"];
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (dataContainer.dataA[k + 1].PerShareCalculate)
                                {
                                    perShareValue = (string)perShareValueA[i]["value"];
                                    perShareValuePrev = (string)perShareValueA[i + 1]["value"];
                                }
                                // A max of -1 keeps slot i, so the change sits in column 3 + 2i +
                                // 1, right after the value of index i.
                                FillRowChangeValue(k, i, value, valuePrev, -1, perShareValue, perShareValuePrev);
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            // Common size reads the base item's values at the same index as the
                            // item's value; the base item is found by the key FillRows stored, not
                            // by k.
                            DataRow[] baseValues = dataContainer.dataA[indexOfBase].responseValue;
                            for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1; i <= j; i++)
                            {
                                base_value = (string)baseValues[i]["value"];
                                value = (string)dataContainer.dataA[k + 1].responseValue[i]["value"];
                                FillRowCommonSizeValue(k, i, base_value, value, -1);
                            }
                        }
                    }
                    else
                    {
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            // Ascending mode walks from the end. valuePrev is taken at n and value
                            // at n - 1, and the slot of n - 1 is mirrored through max, so each change
                            // lands next to the newer period it belongs to.
                            for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1, n = j; n > i; n--)
                            {
                                valuePrev = (string)dataContainer.dataA[k + 1].responseValue[n]["value"];
                                value = (string)dataContainer.dataA[k + 1].responseValue[n - 1]["value"];
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (dataContainer.dataA[k + 1].PerShareCalculate)
                                {
                                    perShareValue = (string)perShareValueA[n-1]["value"];
                                    perShareValuePrev = (string)perShareValueA[n]["value"];
                                }
                                // With 5 dates (max 4), n = 4 passes index 3, which mirrors to
                                // slot 1 and column 6, next to index 3's value in column 5. Index
                                // 4, in slot 0, gets no change.
                                FillRowChangeValue(k, n - 1, value, valuePrev, dataContainer.dataA[k + 1].responseDate.Length - 1, perShareValue, perShareValuePrev);
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            DataRow[] baseValues = dataContainer.dataA[indexOfBase].responseValue;
                            // Ascending common size walks every index from the end and passes max,
                            // so the slots mirror the same way as the value columns.
                            for (i = 0, j = dataContainer.dataA[k + 1].responseDate.Length - 1, n = j; n >= i; n--)
                            {
                                base_value = (string)baseValues[n]["value"];
                                value = (string)dataContainer.dataA[k + 1].responseValue[n]["value"];
                                FillRowCommonSizeValue(k, n, base_value, value, dataContainer.dataA[k + 1].responseDate.Length - 1);
                            }
                        }
                    }
                }
            }
            else
            {
                // The quarterly calculation repeats the annual walk over dataQ and perShareValueQ
                // and adds the year-ago mode rbChangeQ4.
                for (k = 0; k < dataContainer.dataQ.Count; k++)
                {
                    if (rbDescendingDate.Checked)
                    {
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            // Plain quarterly change pairs neighbouring indexes as the annual walk
                            // does; rbChangeQ4 instead pairs each quarter with the one four
                            // indexes later.
                            if (!rbChangeQ4.Checked)
                                for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1; i < j; i++)
                                {
                                    value = (string)dataContainer.dataQ[k + 1].responseValue[i]["value"];
                                    valuePrev = (string)dataContainer.dataQ[k + 1].responseValue[i + 1]["value"];
                                    string perShareValue = null;
                                    string perShareValuePrev = null;
                                    if (!rbChangeQ4.Checked)
                                    {
                                        if (dataContainer.dataQ[k + 1].PerShareCalculate)
                                        {
                                            perShareValue = (string)perShareValueQ[i]["value"];
                                            perShareValuePrev = (string)perShareValueQ[i + 1]["value"];
                                        }
                                    }
                                    FillRowChangeValue(k, i, value, valuePrev, -1, perShareValue, perShareValuePrev);
                                }
                            else
                            {
                                // j is Length - 4 and i stays below it, so i + 4 never passes the
                                // last index. With 8 quarters, i runs from 0 to 3 and pairs 0-4,
                                // 1-5, 2-6 and 3-7; with four or fewer quarters no change is
                                // written.
                                for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 4; i < j; i++)
                                {
                                    value = (string)dataContainer.dataQ[k + 1].responseValue[i]["value"];
                                    valuePrev = (string)dataContainer.dataQ[k + 1].responseValue[i + 4]["value"];

                                    string perShareValue = null;
                                    string perShareValuePrev = null;
                                    if (rbChangeQ4.Checked)
                                    {
                                        if (dataContainer.dataQ[k + 1].PerShareCalculate)
                                        {
                                            perShareValue = (string)perShareValueQ[i]["value"];
                                            perShareValuePrev = (string)perShareValueQ[i + 4]["value"];
                                        }
                                    }
                                    // The year-ago change is written in slot i, next to the value
                                    // of index i.
                                    FillRowChangeValue(k, i, value, valuePrev, -1, perShareValue, perShareValuePrev);
                                }
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            DataRow[] baseValues = dataContainer.dataQ[indexOfBase].responseValue;
                            for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1; i <= j; i++)
                            {
                                base_value = (string)baseValues[i]["value"];
                                value = (string)dataContainer.dataQ[k + 1].responseValue[i]["value"];
                                FillRowCommonSizeValue(k, i, base_value, value, -1);
                            }
                        }
                    }
                    else
                    {
                        // For the year-ago change, the four quarters at indexes 0 to 3 have no
                        // counterpart at n - 4, so the walk stops at index 4.
                        int rangStart;
                        if (!rbChangeQ4.Checked)
                            rangStart = 0;
                        else
                            rangStart = 4;
                        if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                        {
                            // For example, with 8 quarters and rbChangeQ4, n runs from 7 down to 4
                            // and pairs 7 with 3, 6 with 2, 5 with 1 and 4 with 0.
                            for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1, n = j;
                                    n >= Math.Max(rangStart, 1);
                                    n--)
                            {
                                // The lower bound Math.Max(rangStart, 1) keeps n - 1 at 0 or above
                                // in plain change mode, where rangStart is 0.
                                if (!rbChangeQ4.Checked)
                                {
                                    valuePrev = (string)dataContainer.dataQ[k + 1].responseValue[n]["value"];
                                    value = (string)dataContainer.dataQ[k + 1].responseValue[n - 1]["value"];
                                }
                                else
                                {
                                    valuePrev = (string)dataContainer.dataQ[k + 1].responseValue[n]["value"];
                                    value = (string)dataContainer.dataQ[k + 1].responseValue[n - 4]["value"];
                                }
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (!rbChangeQ4.Checked)
                                {
                                    if (dataContainer.dataQ[k + 1].PerShareCalculate)
                                    {
                                        perShareValue = (string)perShareValueQ[n - 1]["value"];
                                        perShareValuePrev = (string)perShareValueQ[n]["value"];
                                    }
                                }
                                else if (dataContainer.dataQ[k + 1].PerShareCalculate)
                                {
                                    perShareValue = (string)perShareValueQ[n - 4]["value"];
                                    perShareValuePrev = (string)perShareValueQ[n]["value"];
                                }

                                // The value index, n - 4 or n - 1, is mirrored through max so the
                                // change lands next to that quarter's value. With 8 quarters and
                                // rbChangeQ4, n = 7 passes index 3, which becomes slot 7 - 3 = 4.
                                FillRowChangeValue(k, rbChangeQ4.Checked ? n - 4 : n - 1, value, valuePrev, dataContainer.dataQ[k + 1].responseDate.Length - 1, perShareValue, perShareValuePrev);
                            }
                        }
                        else if (indexOfBase != -1)
                        {
                            DataRow[] baseValues = dataContainer.dataQ[indexOfBase].responseValue;
                            // Ascending common size stops at rangStart, so indexes 0 to 3 are
                            // skipped whenever rbChangeQ4 is checked.
                            for (i = 0, j = dataContainer.dataQ[k + 1].responseDate.Length - 1, n = j; n >= rangStart; n--)
                            {
                                base_value = (string)baseValues[n]["value"];
                                value = (string)dataContainer.dataQ[k + 1].responseValue[n]["value"];
                                FillRowCommonSizeValue(k, n, base_value, value, dataContainer.dataQ[k + 1].responseDate.Length - 1);
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Prepares the calculated values as data rows.
        /// </summary>
        /// <param name="arrDate">The arr date.</param>
        /// <param name="arrValue">The arr value.</param>
        /// <param name="index">The index.</param>
        private void PrepereCalculationLikeDataRows(out DataRow[] arrDate, out DataRow[] arrValue, int index)
        {
            // Both outputs are set first, as out parameters must be, and are replaced by arrays at
            // the end.
            arrDate = null;
            arrValue = null;
            // Each computed figure becomes a pair of rows made with Table.NewRow from the item's
            // own value and date tables. NewRow returns a row with the table's columns that is not
            // added to the table.
            List<DataRow> alDate = new List<DataRow>();
            List<DataRow> alValue = new List<DataRow>();
            int i, j;
            // k stays 0 here and is passed to CalculateDiff only for its payout-rate test, which
            // therefore compares payoutRateRow with sheet row 3.
            int k = 0;
            int n;
            string value = null;
            string valuePrev = null;
            string base_value = null;
            DataRow valueRow = null;
            DataRow dateRow = null;
            // index is the item key in dataA or dataQ, the same key that FillRows reads as k + 1.
            if (this.rbAnnual.Checked)
            {
                if (rbDescendingDate.Checked)
                {
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // Pairs and ranges match FillCalculation: i pairs with i + 1 and the last
                        // index gets no row, so n dates yield n - 1 rows in index order.
                        for (i = 0, j = dataContainer.dataA[index].responseDate.Length - 1; i < j; i++)
                        {
                            value = (string)dataContainer.dataA[index].responseValue[i]["value"];
                            valuePrev = (string)dataContainer.dataA[index].responseValue[i + 1]["value"];
                            string perShareValue = null;
                            string perShareValuePrev = null;
                            if (dataContainer.dataA[index].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueA[i]["value"];
                                perShareValuePrev = (string)perShareValueA[i + 1]["value"];
                            }
                            // The N/A default is overwritten at once by CalculateDiff, which
                            // returns N/A itself when its input is rejected.
                            string calculateValue = "N/A";
                            calculateValue = CalculateDiff(index, k, value, valuePrev, perShareValue, perShareValuePrev);
                            valueRow = dataContainer.dataA[index].responseValue[i].Table.NewRow();
                            dateRow = dataContainer.dataA[index].responseDate[i].Table.NewRow();
                            // The date row carries the date of value index i, the same period
                            // whose value column the change sits beside in the sheet.
                            dateRow["value"] = dataContainer.dataA[index].responseDate[i]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] baseValues = dataContainer.dataA[indexOfBase].responseValue;
                        for (i = 0, j = dataContainer.dataA[index].responseDate.Length - 1; i <= j; i++)
                        {
                            base_value = (string)baseValues[i]["value"];
                            value = (string)dataContainer.dataA[index].responseValue[i]["value"];
                            string calculateValue = "N/A";
                            // CalculateComSize takes the item value and the base value at the same
                            // index; a rejected value gives N/A.
                            calculateValue = CalculateComSize(value, base_value);
                            valueRow = dataContainer.dataA[index].responseValue[i].Table.NewRow();
                            dateRow = dataContainer.dataA[index].responseDate[i].Table.NewRow();
                            dateRow["value"] = dataContainer.dataA[index].responseDate[i]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                }
                else
                {
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // Ascending pairs are emitted from the highest index down, and each row
                        // takes the date of index n - 1, whose value is compared against index n.
                        for (i = 0, j = dataContainer.dataA[index].responseDate.Length - 1, n = j; n > i; n--)
                        {
                            valuePrev = (string)dataContainer.dataA[index].responseValue[n]["value"];
                            value = (string)dataContainer.dataA[index].responseValue[n - 1]["value"];
                            string perShareValue = null;
                            string perShareValuePrev = null;
                            if (dataContainer.dataA[index].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueA[n - 1]["value"];
                                perShareValuePrev = (string)perShareValueA[n]["value"];
                            }
                            string calculateValue = "N/A";
                            calculateValue = CalculateDiff(index, k, value, valuePrev, perShareValue, perShareValuePrev);
                            // The new value row comes from the table of index n while its date is
                            // copied from index n - 1; the tables only supply the column schema.
                            valueRow = dataContainer.dataA[index].responseValue[n].Table.NewRow();
                            dateRow = dataContainer.dataA[index].responseDate[n].Table.NewRow();
                            dateRow["value"] = dataContainer.dataA[index].responseDate[n - 1]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] baseValues = dataContainer.dataA[indexOfBase].responseValue;
                        // Ascending common size yields one row per index, from the last index down
                        // to 0.
                        for (i = 0, j = dataContainer.dataA[index].responseDate.Length - 1, n = j; n >= i; n--)
                        {
                            base_value = (string)baseValues[n]["value"];
                            value = (string)dataContainer.dataA[index].responseValue[n]["value"];
                            string calculateValue = "N/A";
                            calculateValue = CalculateComSize(value, base_value);
                            valueRow = dataContainer.dataA[index].responseValue[n].Table.NewRow();
                            dateRow = dataContainer.dataA[index].responseDate[n].Table.NewRow();
                            dateRow["value"] = dataContainer.dataA[index].responseDate[n]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                }
            }
            else
            {
                if (rbDescendingDate.Checked)
                {
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        if (!rbChangeQ4.Checked)
                            for (i = 0, j = dataContainer.dataQ[index].responseDate.Length - 1; i < j; i++)
                            {
                                value = (string)dataContainer.dataQ[index].responseValue[i]["value"];
                                valuePrev = (string)dataContainer.dataQ[index].responseValue[i + 1]["value"];
                                string perShareValue = null;
                                string perShareValuePrev = null;
                                // This quarterly path reads perShareValueQ only for a per-share
                                // item. CalculateDiff then divides only when
                                // rbAggregate is not checked and both per-share values are above
                                // 0.001.
                                if (!rbChangeQ4.Checked && dataContainer.dataQ[index].PerShareCalculate)
                                {
                                    perShareValue = (string)perShareValueQ[i]["value"];
                                    perShareValuePrev = (string)perShareValueQ[i + 1]["value"];
                                }
                                string calculateValue = "N/A";
                                calculateValue = CalculateDiff(index, k, value, valuePrev, perShareValue, perShareValuePrev);
                                valueRow = dataContainer.dataQ[index].responseValue[i].Table.NewRow();
                                dateRow = dataContainer.dataQ[index].responseDate[i].Table.NewRow();
                                dateRow["value"] = dataContainer.dataQ[index].responseDate[i]["value"];
                                valueRow["value"] = calculateValue;
                                alValue.Add(valueRow);
                                alDate.Add(dateRow);
                            }
                        else
                        {
                            // Year-ago mode gives Length - 4 rows, pairing i with i + 4 and dating
                            // each row by index i; 8 quarters give 4 rows.
                            for (i = 0, j = dataContainer.dataQ[index].responseDate.Length - 4; i < j; i++)
                            {
                                value = (string)dataContainer.dataQ[index].responseValue[i]["value"];
                                valuePrev = (string)dataContainer.dataQ[index].responseValue[i + 4]["value"];

                                string perShareValue = null;
                                string perShareValuePrev = null;
                                if (rbChangeQ4.Checked && dataContainer.dataQ[index].PerShareCalculate)
                                {
                                    perShareValue = (string)perShareValueQ[i]["value"];
                                    perShareValuePrev = (string)perShareValueQ[i + 4]["value"];
                                }
                                string calculateValue = "N/A";
                                calculateValue = CalculateDiff(index, k, value, valuePrev, perShareValue, perShareValuePrev);
                                valueRow = dataContainer.dataQ[index].responseValue[i].Table.NewRow();
                                dateRow = dataContainer.dataQ[index].responseDate[i].Table.NewRow();
                                dateRow["value"] = dataContainer.dataQ[index].responseDate[i]["value"];
                                valueRow["value"] = calculateValue;
                                alValue.Add(valueRow);
                                alDate.Add(dateRow);
                            }
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] baseValues = dataContainer.dataQ[indexOfBase].responseValue;
                        for (i = 0, j = dataContainer.dataQ[index].responseDate.Length - 1; i <= j; i++)
                        {
                            base_value = (string)baseValues[i]["value"];
                            value = (string)dataContainer.dataQ[index].responseValue[i]["value"];
                            string calculateValue = "N/A";
                            calculateValue = CalculateComSize(value, base_value);
                            valueRow = dataContainer.dataQ[index].responseValue[i].Table.NewRow();
                            dateRow = dataContainer.dataQ[index].responseDate[i].Table.NewRow();
                            dateRow["value"] = dataContainer.dataQ[index].responseDate[i]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                }
                else
                {
                    int rangStart;
                    if (!rbChangeQ4.Checked)
                        rangStart = 0;
                    else
                        rangStart = 4;
                    if (rbChange.Checked || rbChangeQ4.Checked || rbNoneChange.Checked)
                    {
                        // Ascending quarterly pairs run from the last index down to
                        // Math.Max(rangStart, 1), so with 8 quarters plain change gives 7 rows and
                        // rbChangeQ4 gives 4.
                        for (i = 0, j = dataContainer.dataQ[index].responseDate.Length - 1, n = j; n >= Math.Max(rangStart, 1); n--)
                        {
                            if (!rbChangeQ4.Checked)
                            {
                                valuePrev = (string)dataContainer.dataQ[index].responseValue[n]["value"];
                                value = (string)dataContainer.dataQ[index].responseValue[n - 1]["value"];
                            }
                            else
                            {
                                valuePrev = (string)dataContainer.dataQ[index].responseValue[n]["value"];
                                value = (string)dataContainer.dataQ[index].responseValue[n - 4]["value"];
                            }
                            string perShareValue = null;
                            string perShareValuePrev = null;
                            // Per-share inputs use the same offset as the values: n - 1 in plain
                            // change and n - 4 with rbChangeQ4. An item without PerShareCalculate
                            // gets neither.
                            if (!rbChangeQ4.Checked && dataContainer.dataQ[index].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueQ[n - 1]["value"];
                                perShareValuePrev = (string)perShareValueQ[n]["value"];
                            }
                            else if (dataContainer.dataQ[index].PerShareCalculate)
                            {
                                perShareValue = (string)perShareValueQ[n - 4]["value"];
                                perShareValuePrev = (string)perShareValueQ[n]["value"];
                            }

                            string calculateValue = "N/A";
                            calculateValue = CalculateDiff(index, k, value, valuePrev, perShareValue, perShareValuePrev);
                            valueRow = dataContainer.dataQ[index].responseValue[n].Table.NewRow();
                            dateRow = dataContainer.dataQ[index].responseDate[n].Table.NewRow();
                            // The date comes from the compared-to index, n - 4 or n - 1, which
                            // matches the slot FillCalculation uses for the same figure.
                            dateRow["value"] = dataContainer.dataQ[index].responseDate[rbChangeQ4.Checked ? n - 4 : n - 1]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                    else if (indexOfBase != -1)
                    {
                        DataRow[] baseValues = dataContainer.dataQ[indexOfBase].responseValue;
                        // With rbChangeQ4 checked, indexes 0 to 3 produce no common-size rows,
                        // because the walk stops at rangStart.
                        for (i = 0, j = dataContainer.dataQ[index].responseDate.Length - 1, n = j; n >= rangStart; n--)
                        {
                            base_value = (string)baseValues[n]["value"];
                            value = (string)dataContainer.dataQ[index].responseValue[n]["value"];
                            string calculateValue = "N/A";
                            calculateValue = CalculateComSize(value, base_value);
                            valueRow = dataContainer.dataQ[index].responseValue[n].Table.NewRow();
                            dateRow = dataContainer.dataQ[index].responseDate[n].Table.NewRow();
                            dateRow["value"] = dataContainer.dataQ[index].responseDate[n]["value"];
                            valueRow["value"] = calculateValue;
                            alValue.Add(valueRow);
                            alDate.Add(dateRow);
                        }
                    }
                }
            }
            // ToArray returns an array even when nothing was added, so a call that finds no
            // matching mode gives empty arrays, not null.
            arrDate = alDate.ToArray();
            arrValue = alValue.ToArray();
        }

		/// <summary>
		/// Calculates the com size.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="valueBase">The value base.</param>
		/// <returns></returns>
		private static string CalculateComSize(string value, string valueBase)
		{
			// Returns N/A unless both strings pass ValidateValue and CalculationOfSizeOfPart(base,
			// value) returns something other than 99999. Otherwise the result is printed with one
			// decimal, so 12.34 prints 12.3. The method is static and reads no control state.
			string result = "N/A";
			if (CommonFunctions.ValidateValue(valueBase) && CommonFunctions.ValidateValue(value))
			{
				double diff = CommonFunctions.CalculationOfSizeOfPart(Convert.ToDouble(valueBase), Convert.ToDouble(value));
				
				if (diff != 99999d)
				{
					result = diff.ToString("#0.0");
				}
			}
			return result;
		}

        /// <summary>
        /// Calculates the diff.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="k">The k.</param>
        /// <param name="value">The value.</param>
        /// <param name="valuePrev">The value prev.</param>
        /// <returns></returns>
        private string CalculateDiff(int index, int k, string value, string valuePrev, string perShareValue, string perShareValuePrev)
        {
            // Uses the same arithmetic as FillRowChangeValue but returns the text instead of
            // writing a cell, and keeps the raw amounts when the per-share inputs are rejected.
            string result = "N/A";
            if (CommonFunctions.ValidateValue(value) && CommonFunctions.ValidateValue(valuePrev))
            {
                double currentValue = Convert.ToDouble(value);
                double previousValue = Convert.ToDouble(valuePrev);
                // Amounts are divided by their per-share values only when rbAggregate is unchecked
                // and both per-share values are valid and above 0.001; 1000 / 50 = 20 is then
                // compared with 900 / 45 = 20. Otherwise the raw amounts are compared.
                if (!rbAggregate.Checked && perShareValue != null && perShareValuePrev != null &&
                    CommonFunctions.ValidateValue(perShareValue) && CommonFunctions.ValidateValue(perShareValuePrev))
                {
                    double perShareCurent = Convert.ToDouble(perShareValue);
                    double perSharePrevious = Convert.ToDouble(perShareValuePrev);
                    if (perShareCurent > 0.001 && perSharePrevious > 0.001)
                    {
                        currentValue /= perShareCurent;
                        previousValue /= perSharePrevious;
                    }
                }
                // On the payout-rate row, a negative value on either side gives NMN; this is
                // checked after any per-share division.
                if (this.payoutRateRow != -1)
                {
                    if (this.payoutRateRow == (3 + k))
                    {
                        if (currentValue < 0 || previousValue < 0)
                        {
                            result = "NMN";
                            return result;
                        }
                    }
                }

                // Growth mode needs the same Math.Sign result (-1, 0 or 1) for both values, so a
                // change from -5 to 10, or from 0 to 10, gives NMN.
                if (!calculateChangeAsDiff)
                {
                    if (Math.Sign(currentValue) == Math.Sign(previousValue))
                    {
                        // The growth is printed with one decimal unless the helper returns 99999,
                        // which leaves N/A.
                        double diff = CommonFunctions.CalculationOfRelativeGrowthInPercentage(currentValue, previousValue);
                        if (diff != 99999d)
                        {
                            result = diff.ToString("#0.0");
                        }
                        else
                        {
                            result = "N/A";
                        }
                    }
                    else
                    {
                        result = "NMN";
                    }
                }
                else
                {
                    // Difference mode prints current minus previous with the format of
                    // dataA[index]; 15 against 12 with a 0.0% format gives 0.03, printed as 3.0%.
                    string format = dataContainer.dataA[index].format;
                    double diff = currentValue - previousValue;

                    if (format.IndexOf('%') != -1)
                    {
                        result = (diff / 100.0).ToString(format);
                    }
                    else
                    {
                        result = diff.ToString(format);
                    }
                }
            }
            else
            {
                result = "N/A";
            }
            return result;
        }

		/// <summary>
		/// Fills the row change value.
		/// </summary>
		/// <param name="k">The k.</param>
		/// <param name="in_n">The in_n.</param>
		/// <param name="value">The value.</param>
		/// <param name="valuePrev">The value prev.</param>
		private void FillRowChangeValue(int k, int in_n, string value, string valuePrev, int max, string perShareValue, string perShareValuePrev)
		{
			// Slot mirroring works as in FillRowMainValue, and the target is the odd column 3 + 2n
			// + 1, right after the value cell.
			int n = in_n;
			if (max != -1)
			{
				n = max - in_n;
			}
			// Column visibility is set on every call, so with rbNoneChange checked every column
			// this method touches is hidden while its content is still computed.
			this.fpSpread1.Sheets[0].Columns[3+ n*2+1].Visible = !this.rbNoneChange.Checked;
			// The cell is cleared first so that every early return leaves it empty instead of
			// holding an earlier figure.
			fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
			fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			bool typeOfFontIsBold = rbAnnual.Checked ? dataContainer.dataA[k + 1].typeOfFontIsBold : dataContainer.dataQ[k + 1].typeOfFontIsBold;
			if (typeOfFontIsBold)
			{
				fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
			else
			{
				fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			}
            if (CommonFunctions.ValidateValue(value) && CommonFunctions.ValidateValue(valuePrev))
            {
                    double DoubleValue = Convert.ToDouble(value);
                    double DoubleValuePrevious = Convert.ToDouble(valuePrev);
                    // Unlike CalculateDiff, a per-share pair that fails ValidateValue empties the
                    // cell instead of falling back to raw amounts. Valid per-share values at or
                    // below 0.001 still fall back to raw amounts.
                    if (!rbAggregate.Checked && perShareValue != null && perShareValuePrev != null)
                    {
                        if (CommonFunctions.ValidateValue(perShareValue) && CommonFunctions.ValidateValue(perShareValuePrev))
                        {
                            double perSharePer = Convert.ToDouble(perShareValue);
                            double perSharePerPrev = Convert.ToDouble(perShareValuePrev);
                            if (perSharePer > 0.001 && perSharePerPrev > 0.001)
                            {
                                DoubleValue /= perSharePer;
                                DoubleValuePrevious /= perSharePerPrev;
                            }
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
                            return;
                        }
                    }
                    // The payout-rate rule matches CalculateDiff: a negative value on either side
                    // of that row shows NMN.
                    if (this.payoutRateRow != -1)
                    {
                        if (this.payoutRateRow == (3 + k))
                        {
                            if (DoubleValue < 0 || DoubleValuePrevious < 0)
                            {
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = "NMN";
                                return;
                            }
                        }
                    }
                    if (!calculateChangeAsDiff)
                    {
                        // Same-sign growth is printed with one decimal, in red when negative and
                        // black otherwise. A helper result of 99999 leaves the cell empty, and a
                        // sign mismatch shows NMN.
                        if (Math.Sign(DoubleValue) == Math.Sign(DoubleValuePrevious))
                        {
                            double value_output = CommonFunctions.CalculationOfRelativeGrowthInPercentage(DoubleValue, DoubleValuePrevious);
                            if (value_output != 99999d)
                            {
                                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = value_output.ToString("#0.0");
                                if (value_output < 0)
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
                        // Difference mode takes its format from dataA[k + 1], divides by 100 first
                        // for % formats, and colours negative differences red.
                        string format = dataContainer.dataA[k + 1].format;
                        double diff = DoubleValue - DoubleValuePrevious;

                        if (format.IndexOf('%') != -1)
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = (diff / 100.0).ToString(format);
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = diff.ToString(format);
                        }

                        if (diff < 0)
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
                // A value or previous value that ValidateValue rejects leaves the cell empty.
                fpSpread1.Sheets[0].Cells[3 + k, 3 + n * 2 + 1].Value = string.Empty;
            }
		}

        #endregion
    }
}
