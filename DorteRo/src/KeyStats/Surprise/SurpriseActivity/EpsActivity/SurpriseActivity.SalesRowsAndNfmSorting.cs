/*
 * Lays out comma-delimited company records in a sales and guidance grid in a chosen sort order,
 * and builds the sort table that an NFM view orders its records by. FillRowsSales has
 * PrepareSortingTableSales load dataSort, then reads the rows back ordered by the SortString or
 * SortDouble key. It keeps the reordered records in companysEPSActivity and writes each record's
 * fields into cells of fpSpread_Sales_Guide. It then derives four ratios, shows them, and writes
 * them back into the stored record in place of calcPartSales. PrepareSortingTableNFM uses
 * sortByColumn, prevSortByColumn and byClick to keep, flip or reset direction, then adds one
 * dataSort row per non-empty record. Both paths share dataSort, sortByColumn, prevSortByColumn and
 * direction, so a prepare call has to finish before dataSort is read, and prevSortByColumn has to
 * be updated after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    public partial class SurpriseActivity : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary>
        /// Header captions sit on row 3 of sheet 0, and each non-empty record gets its own row
        /// below, sometimes followed by an extra text row. Every field is read by its position in
        /// the record, so the case numbers in the switch below depend on the record layout and not
        /// on any names.
        /// </summary>
        private void FillRowsSales(string[] companysActivity)
        {
            // Has to run first, because it fills dataSort and may change direction, and the header
            // marker and the Select calls below read both.
            this.PrepareSortingTableSales(companysActivity);
            string[] m_CompanysActivity = null;
            System.Data.DataRow[] arrRows = null;
            // Row 3 is the header row, and the cast expects that cell to hold a string. The up or
            // down marker is added to the current caption, so the header shows which column the
            // rows are sorted by and in which direction.
            string columnCaption = (string)fpSpread_Sales_Guide.Sheets[0].Cells[3,sortByColumn].Value;
            fpSpread_Sales_Guide.Sheets[0].Cells[3, sortByColumn].Value = direction == " ASC " ? columnCaption + up : columnCaption + down;
            fpSpread_Sales_Guide.Sheets[0].Cells[3, sortByColumn].ForeColor = System.Drawing.Color.Blue;
            // Set only after the prepare call, so the next prepare compares the new column with
            // this one to decide whether to flip the direction.
            prevSortByColumn = sortByColumn;
            object[] arrValue = null;
            // Columns 0, 1, 2, 4 and 5 order by the SortString key, and every other column orders
            // by SortDouble. direction is " ASC " or " DESC ", spaces included, and is appended
            // straight to the sort expression, giving e.g. " SortString  ASC ".
            if((sortByColumn <= 2) || (sortByColumn == 4) || (sortByColumn == 5)) // columns sorted as text
            {
                // An empty filter returns every row of dataSort, so only the order changes. Value
                // holds the raw record string, which means the result is the same records
                // rearranged.
                arrRows = dataSort.Select("", " SortString " + direction);
                IEnumerable<object> list = from rowS in arrRows
                                           select rowS["Value"];
                arrValue = list.ToArray();
                m_CompanysActivity = new string[arrValue.Length];
                for (int i = 0; i < m_CompanysActivity.Length; i++)
                {
                    m_CompanysActivity[i] = (string)arrValue[i];
                }
            }
            else
            {
                // The numeric key is used the same way as the text key above. Only the order
                // changes; the records themselves are not altered.
                arrRows = dataSort.Select("", " SortDouble " + direction);
                IEnumerable<object> list = from rowS in arrRows
                                           select rowS["Value"];
                arrValue = list.ToArray();
                m_CompanysActivity = new string[arrValue.Length];
                for (int i = 0; i < m_CompanysActivity.Length; i++)
                {
                    m_CompanysActivity[i] = (string)arrValue[i];
                }
            }
            // The sorted array replaces companysEPSActivity. The calcPartSales rewrites further
            // down change this array, not the array the caller passed in.
            this.companysEPSActivity = m_CompanysActivity;

            // j is raised before each record is drawn, so the first record lands on row 4, just
            // under the header on row 3.
            int j = 3; // first data rows
            // Set when a record's exchange field writes a text line into row j+1. The next
            // iteration then moves j one extra step so that line is not overwritten. For example,
            // record A on row 4 with its text on row 5 puts the next record on row 6.
            bool toClearNextRow = false;
            for (int i = 0; i < this.companysEPSActivity.Length; i++)
            {
                // This also runs for an empty record, which otherwise leaves j alone, so the
                // pending extra step is taken exactly once.
                if (toClearNextRow)
                {
                    j += 1;
                    toClearNextRow = false;
                }
                // Every input starts at NaN for each record. NaN means the field was missing or
                // did not parse, and it blocks every derived value below that needs that input.
                double earningsTo = double.NaN;
                double standardDeviation = double.NaN;
                double surprise = double.NaN;
                double yrChg = double.NaN;
                double surpriseF1 = double.NaN;
                double realValueF1Stand = double.NaN;
                double surpriseF1Stand = double.NaN;
                double yearAgoEpsF1 = double.NaN;
                double standardDeviationF1 = double.NaN;
                double consensusEpsF1 = double.NaN;
                double realValueF1 = double.NaN;
                double surpriseSales = double.NaN;
                double salesYrToYr = double.NaN;
                double salesStand = double.NaN;
                double salesQ1 = double.NaN;
                double salesF1 = double.NaN;
                string stringZesBeat = string.Empty;
                // Blank or whitespace-only records get no row and leave j unchanged.
                if (this.companysEPSActivity[i].Trim().Length != 0)
                {
                    j += 1;
                    // The positions in this array are the case numbers of the switch below.
                    var fields = this.GetCommaDelimiterFields(this.companysEPSActivity[i]);
                    double value = 0;
                    for (int k = 0; k < fields.Length; k++)
                    {
                        // Reset for each field, so the guidance cases 29 and 44 end with 0 when
                        // neither bound parses.
                        value = 0;
                        // Positions 4 to 9, 30, 45, 49 and 50 fall into empty cases and show
                        // nothing, and unlisted positions go to default. Positions 30 and 45 are
                        // still read, as the high bounds in cases 29 and 44.
                        switch (k)
                        {
                            // Event
                            case 4:
                                break;
                            // rdq
                            case 5:
                                break;
                            // qtr
                            case 6:
                                break;
                            // rptType
                            case 7:
                                break;
                            // fiscalYear
                            case 8:
                                break;
                            // fiscalPer
                            case 9:
                                break;
                            // DEPRICATED
                            case 30:
                                break;
                            // DEPRICATED
                            case 45:
                                break;
                            // DEPRICATED
                            case 49:
                                break;
                            //nextrptdt
                            case 50:
                                break;
                            // time
                            case 0:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j,0].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                // A four-character time gets a colon in the middle, so "0930"
                                // becomes "09:30". The codes bto, dmt and amc, in any letter case,
                                // are shown trimmed as given. Any other text leaves the cell
                                // untouched.
                                if (fields[k].Trim().Length == 4)
                                {
                                    string hourS = fields[k].Trim().Substring(0,2) + ":" + fields[k].Trim().Substring(2,2);
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 0].Value = hourS;
                                }
                                else if ((fields[k].ToLower().Trim() == "bto")
                                    || (fields[k].ToLower().Trim() == "dmt")
                                    || (fields[k].ToLower().Trim() == "amc"))
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 0].Value = fields[k].Trim();
                                }
                                break;
                            // companyName
                            case 1:
                                // Double quote characters are removed anywhere in the field before
                                // trimming, so a quoted name shows without its quotes.
                                string companyName = fields[k].Replace("\"", "").Trim();
                             
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 1].Value = companyName;
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 1].ForeColor = System.Drawing.Color.Blue;

                                break;
                            // ticker
                            case 2:
                               
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 2].Value = fields[k].Replace("\"", "");
                                break;
                            // annDate
                            case 3:
                                // The two-digit groups are swapped around a slash. Four characters
                                // "0412" show as "12/04" (last pair, then first pair). Six
                                // characters "240412" also show as "12/04", using characters 4-5
                                // and then 2-3, so the first pair is dropped. Any other length
                                // leaves column 5 untouched.
                                if (((fields[k].Trim().Length) == 4))
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                    string reportDate = fields[k].Trim().Substring(2, 2) + "/" + fields[k].Trim().Substring(0, 2);
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 5].Value = reportDate;
                                }
                                else 
                                      if(fields[k].Trim().Length == 6)
                                      {
                                          fpSpread_Sales_Guide.Sheets[0].Cells[j, 5].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                          string reportDate = fields[k].Trim().Substring(4, 2) + "/" + fields[k].Trim().Substring(2, 2);
                                          fpSpread_Sales_Guide.Sheets[0].Cells[j, 5].Value = reportDate;
                                }
                                break;
                            // consEPS
                            case 10:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 8].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 8].Value = FormatValue(fields[k], 2, 4);
                                    if (((string)fpSpread_Sales_Guide.Sheets[0].Cells[j, 8].Value) != "")
                                    {
                                        consensusEpsF1 = Convert.ToDouble(fields[k]);
                                    }
                                }
                                break;
                            // estimateStandard
                            case 11:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 7].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 7].Value = FormatValue(fields[k], 2, 4);
                                    if (((string)fpSpread_Sales_Guide.Sheets[0].Cells[j, 7].Value) != "")
                                    {
                                        standardDeviation = Convert.ToDouble(fields[k]);
                                    }
                                }
                                break;
                            // percent surprise
                            case 12:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 13].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    // Shown with one decimal. A value that parses turns the cell
                                    // red when below zero and green from zero up. A field that
                                    // does not parse keeps its default color.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 13].Value = FormatValue(fields[k], 1, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        yrChg = value;
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 13].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 13].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                break;
                            // actual eps
                            case 13:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 9].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    // earningsTo is later used as the divisor of salesStand, so it
                                    // only matters when it is farther from zero than 0.00001.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 9].Value = FormatValue(fields[k], 2, 4);
                                    if (((string)fpSpread_Sales_Guide.Sheets[0].Cells[j, 9].Value) != "")
                                    {
                                        earningsTo = Convert.ToDouble(fields[k]);
                                    }
                                }
                                break;
                            // number of est
                            case 14:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 6].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    // A count of exactly "0" leaves column 6 blank instead of
                                    // showing zero.
                                    if (fields[k].Trim() != "0")
                                    {
                                        fpSpread_Sales_Guide.Sheets[0].Cells[j, 6].Value = FormatValue(fields[k], 0, 4);
                                    }
                                }
                                break;
                            // surprise (EPS)
                            case 15:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 10].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 10].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        surprise = value;
                                    }
                                }
                                break;
                            // sharesMode
                            case 16:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 4].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 4].Value = fields[k].Trim();
                                string sharesMode = fields[k].Trim();
                                // A and B show green, D and E show red, and every other code,
                                // including an empty one, shows black.
                                if ((sharesMode == "A") || (sharesMode == "B"))
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 4].ForeColor = System.Drawing.Color.Green;
                                }
                                else if ((sharesMode == "D") || (sharesMode == "E"))
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 4].ForeColor = System.Drawing.Color.Red;
                                }
                                else
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 4].ForeColor = System.Drawing.Color.Black;
                                }
                                break;
                            // shareWorking
                            case 17:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    // Only column 3 of this record's row receives this value. Case
                                    // 18 sets the alignment of the same column but writes its text
                                    // into the next row.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 3].Value = FormatValue(fields[k], 0, 2);
                                }
                                break;
                            // exchange
                            case 18:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 3].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // This writes into row j+1, not the record's own row. Column 0
                                // there is blanked with a span of 1. From column 1, the text spans
                                // 8 columns when it is longer than 70 characters and 4 columns
                                // otherwise.
                                fpSpread_Sales_Guide.Sheets[0].Cells[j + 1, 0].Value = string.Empty;
                                fpSpread_Sales_Guide.Sheets[0].Cells[j + 1, 0].ColumnSpan = 1;
                                if (fields[k].Trim().Length > 70)
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j + 1, 1].ColumnSpan = 8;
                                }
                                else
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j + 1, 1].ColumnSpan = 4;
                                }
                                fpSpread_Sales_Guide.Sheets[0].Cells[j + 1, 1].Value = fields[k].Trim();
                                fpSpread_Sales_Guide.Sheets[0].Cells.Get(j + 1, 1).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                                // Tells the next iteration to step past row j+1, so the next
                                // record does not draw over this text line.
                                toClearNextRow = true;
                                break;
                            // epsf1Adj
                            case 31:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 14].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 14].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        surpriseF1 = value;
                                    }
                                }
                                break;
                            // guidanceLowQ + guidanceHighQ
                            case 29:
                                // sue EPS F1
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 15].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // This field is the low bound and the next one (position 30) is
                                // the high bound, so the record needs a field after position 29.
                                // An empty or unparsable bound counts as 0, which means a real
                                // bound of zero is treated as missing.
                                if ((fields[k].Trim() != "") || (fields[k + 1].Trim() != ""))
                                {
                                    double lowValue = 0;
                                    double highValue = 0;
                                    if (!double.TryParse(fields[k], out lowValue))
                                    {
                                        lowValue = 0;
                                    }
                                    if (!double.TryParse(fields[k + 1], out highValue))
                                    {
                                        highValue = 0;
                                    }
                                    // When both bounds are present, value is their midpoint. For
                                    // example, low 1.10 and high 1.30 give 1.2, and the cell shows
                                    // both bounds joined by "-". With one bound, value is that
                                    // bound. With neither, value stays 0 and the cell stays blank.
                                    if ((lowValue != 0) && (highValue != 0))
                                    {
                                        value = (lowValue + highValue) / 2.0;
                                        fpSpread_Sales_Guide.Sheets[0].Cells[j, 15].Value = this.FormatValue(lowValue.ToString(), 0, 0) + "-" + this.FormatValue(highValue.ToString(), 0, 0);
                                    }
                                    else
                                        if ((lowValue == 0) && (highValue != 0))
                                        {
                                            value = highValue;
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 15].Value = FormatValue(value.ToString(), 0, 4);
                                        }
                                        else
                                            if ((lowValue != 0) && (highValue == 0))
                                            {
                                                value = lowValue;
                                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 15].Value = FormatValue(value.ToString(), 0, 4);
                                            }
                                    // When value is 0, realValueF1 stays NaN, so the computed
                                    // fallback in case 32 and salesQ1 are skipped.
                                    if (value != 0)
                                    {
                                        realValueF1 = value;
                                    }

                                }
                                break;
                            // epsF1 (actual)
                            case 32:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // A value supplied in the record wins. Otherwise the value is
                                // computed from realValueF1 (case 29) and surpriseF1 (case 31),
                                // which are already filled because the loop has passed their lower
                                // positions.
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].Value = FormatValue(fields[k], 1, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        surpriseF1Stand = value;
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].ForeColor = System.Drawing.Color.Green;
                                    }

                                }
                                else 
                                  if ((!double.IsNaN(realValueF1)) && (!double.IsNaN(surpriseF1)) && (Math.Abs(surpriseF1) > 0.00001))
                                  {
                                      // Example: realValueF1 1.2 and surpriseF1 1.0 give 20. With
                                      // surpriseF1 -1.0 the result is 220. Dividing by the
                                      // absolute value keeps the sign as the direction of
                                      // realValueF1 relative to surpriseF1. The 0.00001 check
                                      // keeps a near-zero divisor out.
                                      surpriseF1Stand = ((realValueF1 - surpriseF1) / (Math.Abs(surpriseF1))) * 100;
                                      fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].Value = this.FormatValue(surpriseF1Stand.ToString(), 1, 4);
                                      if (surpriseF1Stand < 0)
                                          fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].ForeColor = System.Drawing.Color.Red;
                                      else
                                          fpSpread_Sales_Guide.Sheets[0].Cells[j, 16].ForeColor = System.Drawing.Color.Green;
                                  }

                                break;
                            // EnterpriseValueF1
                            case 33:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 17].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 17].Value = FormatValue(fields[k], 2, 4);
                                    // value is not reset here, but TryParse overwrites it anyway
                                    // and sets it to 0 on failure.
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        yearAgoEpsF1 = value;
                                    }
                                }
                                break;
                            // guidanceLowRevQ + guidanceHighRevQ
                            case 44:
                                // sue F1 SALES
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 20].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // Same low/high rule as case 29, using positions 44 and 45,
                                // writing to column 20, and feeding realValueF1Stand, which case
                                // 47 and salesF1 use.
                                if ((fields[k].Trim() != "") || (fields[k + 1].Trim() != ""))
                                {
                                    double lowValue = 0;
                                    double highValue = 0;
                                    if (!double.TryParse(fields[k], out lowValue))
                                    {
                                        lowValue = 0;
                                    }
                                    if (!double.TryParse(fields[k + 1], out highValue))
                                    {
                                        highValue = 0;
                                    }
                                    if ((lowValue != 0) && (highValue != 0))
                                    {
                                        value = (lowValue + highValue) / 2.0;
                                        fpSpread_Sales_Guide.Sheets[0].Cells[j, 20].Value = this.FormatValue(lowValue.ToString(), 0, 0) + "-" + this.FormatValue(highValue.ToString(), 0, 0);
                                    }
                                    else
                                        if ((lowValue == 0) && (highValue != 0))
                                        {
                                            value = highValue;
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 20].Value = FormatValue(value.ToString(), 0, 4);
                                        }
                                        else
                                            if ((lowValue != 0) && (highValue == 0))
                                            {
                                                value = lowValue;
                                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 20].Value = FormatValue(value.ToString(), 2, 4);
                                            }
                                    // realValueF1Stand stays NaN when no bound gave a nonzero
                                    // value.
                                    if (value != 0)
                                    {
                                        realValueF1Stand = value;
                                    }

                                }
                                break;
                            // revF1AdjQ
                            case 46:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 19].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    // surpriseSales is the base for case 47's computed percentage
                                    // and is subtracted in salesF1.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 19].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        surpriseSales = value;
                                    }
                                }
                                break;
                            // f1RevJ4Q
                            case 47:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // A value supplied in the record wins. Otherwise the percentage is
                                // computed from realValueF1Stand (case 44) and surpriseSales (case
                                // 46), both of which the loop has already passed.
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].Value = FormatValue(fields[k], 1, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        surpriseF1Stand = value;
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                else
                                    if ((!double.IsNaN(realValueF1Stand)) && (!double.IsNaN(surpriseSales)) && (Math.Abs(surpriseSales) > 0.00001))
                                    {
                                        // Example: realValueF1Stand 110 and surpriseSales 100 give
                                        // 10. With surpriseSales -100 the result is 210, because
                                        // the divisor is absolute.
                                        double surpriseF1StandSales = ((realValueF1Stand - surpriseSales) / (Math.Abs(surpriseSales))) * 100;
                                        fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].Value = FormatValue(surpriseF1StandSales.ToString(), 1, 4);
                                        if (surpriseF1StandSales < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 21].ForeColor = System.Drawing.Color.Green;
                                    }

                                break;
                            // f1SUEDaysAgo
                            case 48:
                                // The column index comes from the columnGUI_F1STD field instead of
                                // a literal number. The parsed value becomes the divisor of
                                // salesF1.
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1STD].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1STD].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        standardDeviationF1 = value;
                                    }
                                }
                                break;
                            // earningTrendDaysAgo
                            case 51:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                // "999.000" marks a missing value. It is the same text written
                                // below for ratios that could not be computed, and such cells stay
                                // empty. The match is exact after trimming, so "999" or "999.00"
                                // would still be shown.
                                if (fields[k].Trim() != "999.000")
                                {
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].Value = FormatValue(fields[k], 1, 2);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                break;
                            // eps pct change
                            case 52:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "999.000")
                                {
                                    // Same marker rule as case 51, but shown with two decimals in
                                    // column 12.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                break;
                            // revTrendDaysAgo
                            case 53:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "999.000")
                                {
                                    // Same marker rule, writing to column 18. salesQ1 below writes
                                    // to the same cell.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                break;
                            // sales pct change
                            case 54:
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                                if (fields[k].Trim() != "999.000")
                                {
                                    // Same marker rule, writing to the column held in
                                    // columnGUI_F1SUE. salesF1 below writes to the same cell.
                                    fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].Value = FormatValue(fields[k], 2, 4);
                                    value = 0;
                                    if (double.TryParse(fields[k], out value))
                                    {
                                        if (value < 0)
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].ForeColor = System.Drawing.Color.Red;
                                        else
                                            fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].ForeColor = System.Drawing.Color.Green;
                                    }
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    // Ratios are computed only for records that still contain the calcPartSales
                    // text. That text is replaced further down, so a later pass over this same
                    // array skips the record. Every input comes from fields of this record read
                    // above.
                    if (this.companysEPSActivity[i].IndexOf(calcPartSales) != -1)
                    {
                        string newFields = null;
                        StringBuilder stNewSales = new StringBuilder();
                        if ((!double.IsNaN(consensusEpsF1)) && (!double.IsNaN(surprise))
                            && (Math.Abs(surprise) > 0.00001))
                        {
                            // Example: consensusEpsF1 1.1 and surprise 1.0 give 10.0. The result
                            // is a percentage, with the absolute value of surprise as the divisor.
                            salesYrToYr = ((consensusEpsF1 - surprise) / (Math.Abs(surprise))) * 100.0;
                        }
                        if ((!double.IsNaN(consensusEpsF1)) && (!double.IsNaN(standardDeviation)) && (!double.IsNaN(earningsTo))
                            && (Math.Abs(earningsTo) > 0.00001)) 
                        {
                            // Example: consensusEpsF1 1.1, standardDeviation 1.0 and earningsTo
                            // 0.05 give 2. This one has no percentage factor, and only the divisor
                            // earningsTo is checked against zero.
                            salesStand = (consensusEpsF1 - standardDeviation) / earningsTo;
                        }
                        if ((!double.IsNaN(yearAgoEpsF1)) && (!double.IsNaN(realValueF1)) && (!double.IsNaN(surpriseF1))
                            && (Math.Abs(yearAgoEpsF1) > 0.00001))
                        {
                            // Only yearAgoEpsF1, the divisor, is checked against near zero. The
                            // difference of the two guidance-derived values may be negative.
                            salesQ1 = (realValueF1 - surpriseF1) / yearAgoEpsF1;
                        }
                        if ((!double.IsNaN(standardDeviationF1)) && (!double.IsNaN(realValueF1Stand)) && (!double.IsNaN(surpriseSales))
                            && (Math.Abs(standardDeviationF1) > 0.00001))
                        {
                            // standardDeviationF1 comes from position 48, and the two operands
                            // come from cases 44 and 46.
                            salesF1 = (realValueF1Stand - surpriseSales) / standardDeviationF1;
                        }
                        // The four values are joined with commas in a fixed order: salesYrToYr,
                        // salesStand, salesQ1, salesF1. NaN becomes "999.000". ToString uses the
                        // current culture.
                        stNewSales.AppendFormat("{0}", !double.IsNaN(salesYrToYr) ? (salesYrToYr.ToString()) : "999.000");
                        stNewSales.AppendFormat(",{0}", !double.IsNaN(salesStand) ? (salesStand.ToString()) : "999.000");
                        stNewSales.AppendFormat(",{0}", !double.IsNaN(salesQ1) ? (salesQ1.ToString()) : "999.000");
                        stNewSales.AppendFormat(",{0}", !double.IsNaN(salesF1) ? (salesF1.ToString()) : "999.000");
                        newFields = stNewSales.ToString();
                        // Every occurrence of calcPartSales in the stored record is replaced with
                        // the four values.
                        this.companysEPSActivity[i] = this.companysEPSActivity[i].Replace(calcPartSales, newFields);
                        // The computed values go to columns 11, 12, 18 and columnGUI_F1SUE, the
                        // same cells that positions 51 to 54 fill, so they overwrite what those
                        // cases wrote. "#0.00" gives two decimals, e.g. 2 shows "2.00" and -0.456
                        // shows "-0.46".
                        if (!double.IsNaN(salesYrToYr))
                        {
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].Value = salesYrToYr.ToString("#0.00");
                            if (salesYrToYr < 0)
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].ForeColor = System.Drawing.Color.Red;
                            else
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 11].ForeColor = System.Drawing.Color.Green;
                        }
                        if (!double.IsNaN(salesStand))
                        {
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].Value = salesStand.ToString("#0.00");
                            if (salesStand < 0)
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].ForeColor = System.Drawing.Color.Red;
                            else
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 12].ForeColor = System.Drawing.Color.Green;
                        }
                        if (!double.IsNaN(salesQ1))
                        {
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].Value = salesQ1.ToString("#0.00");
                            if (salesQ1 < 0)
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].ForeColor = System.Drawing.Color.Red;
                            else
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, 18].ForeColor = System.Drawing.Color.Green;
                        }
                        if (!double.IsNaN(salesF1))
                        {
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Far;
                            fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].Value = salesF1.ToString("#0.00");
                            if (salesF1 < 0)
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].ForeColor = System.Drawing.Color.Red;
                            else
                                fpSpread_Sales_Guide.Sheets[0].Cells[j, columnGUI_F1SUE].ForeColor = System.Drawing.Color.Green;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds the dataSort rows for the NFM view. Each non-empty record gets a text key, a
        /// numeric key and the raw record. Only columns 0, 1 and 2 produce real keys.
        /// </summary>
        private void PrepareSortingTableNFM(string[] companysActivity)
        {
            // Removes the rows of any earlier sort so they do not mix with this one.
            dataSort.Clear();
            string stringToSort = string.Empty;
            // This start value is overwritten for every non-empty record before it is stored.
            double numForSort = -0.000000001;
            // Clicking the same column again flips the direction. The same column without byClick
            // keeps the direction. A different column resets it to ascending, unless
            // prevSortByColumn is -1, in which case the direction is kept.
            if (prevSortByColumn == sortByColumn)
            {
                if (byClick == true)
                {
                    if (direction == " ASC ")
                    {
                        direction = " DESC ";
                    }
                    else
                    {
                        direction = " ASC ";
                    }
                }
            }
            else if (prevSortByColumn != -1)
            {
                direction = " ASC ";
            }
            for (int i = 0; i < companysActivity.Length; i++)
            {

                if (companysActivity[i].Trim().Length != 0)
                {
                    // Records with no usable key get defaults. In ascending order these are a long
                    // run of Z and 999999999, placing them after ordinary keys. In descending
                    // order they are an empty string and NaN. This method never replaces
                    // numForSort, so within one call every row gets the same SortDouble.
                    if (direction == " ASC ")
                    {
                        stringToSort = "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ";
                        numForSort = 999999999.0;
                    }
                    else
                    {
                        stringToSort = string.Empty;
                        numForSort = double.NaN;
                    }
                    string[] m_CompanysActivity = GetCommaDelimiterFields(companysActivity[i]);
                    // This changes the shared sortByColumn field, and the change stays after the
                    // call. It happens only when at least one record is non-empty.
                    if ((sortByColumn != 0) && (sortByColumn != 1) && (sortByColumn != 2))
                        sortByColumn = 2; // sort by COMPANY_TICKER
                    if ((sortByColumn == 0) || (sortByColumn == 1) || (sortByColumn == 2)) // coll time, COMPANY_NAME or COMPANY_TICKER
                    {
                        switch (sortByColumn)
                        {
                            case 0:
                                
                                // A time must already be in "HH:MM" form, five characters with the
                                // colon at index 2, e.g. "09:30". Zero-padded times then compare
                                // correctly as text, so "09:30" sorts before "16:00". A four-digit
                                // time keeps the default key.
                                if ((m_CompanysActivity[0].Trim().Length == 5) && (m_CompanysActivity[0].Trim().IndexOf(':') == 2))
                                {
                                    stringToSort = m_CompanysActivity[0].Trim();
                                }
                                else
                                if ((m_CompanysActivity[0].ToLower().Trim() == "bto")
                                    || (m_CompanysActivity[0].ToLower().Trim() == "dmt")
                                    ||(m_CompanysActivity[0].ToLower().Trim() == "amc"))
                                {
                                    stringToSort = m_CompanysActivity[0].Trim();
                                }
                               
                                break;
                            case 1:
                                // Double quote characters are removed before trimming, so quoted
                                // and unquoted names compare alike.
                                stringToSort = m_CompanysActivity[1].Replace("\"", "").Trim(); // COMPANY_NAME
                                break;
                            case 2:
                                stringToSort = m_CompanysActivity[2].Replace("\"", "").Trim(); // COMPANY_TICKER
                                break;
                        
                        }
                    }
                    // dataSort must already have the columns SortDouble, SortString and Value.
                    // These are the same names the Sales path reads through Select.
                    System.Data.DataRow row = dataSort.NewRow();
                    row["SortDouble"] = numForSort;
                    row["SortString"] = stringToSort; // text sort key
                    row["Value"] = companysActivity[i]; // raw company record
                    dataSort.Rows.Add(row);

                }
            }
            // Commits the added rows, so dataSort holds only unchanged rows when it is read.
            dataSort.AcceptChanges();
        }
    }
}
