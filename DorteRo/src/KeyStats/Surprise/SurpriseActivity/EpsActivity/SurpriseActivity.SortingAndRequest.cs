/*
 * Turns comma-delimited activity lines into rows of the shared dataSort table for one of three
 * record layouts: EPS, sales, and the layout read by PrepareSortingTableCons. Each row carries a
 * numeric key, a string key and the untouched line. All three preparers share the same state.
 * sortByColumn picks the field that feeds the key, and prevSortByColumn, byClick and direction
 * decide whether the order flips before any row is built. A row with no usable value gets a
 * placeholder key that depends on the direction. The rest of this part formats numbers for
 * display, shades grid rows, builds a raw time-series request through overlaysWrapper, and sets
 * the grid cursor as the mouse moves.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

using Newtonsoft.Json;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.PriceActions;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity {
    public partial class SurpriseActivity : BaseHolderControl {
        #region PrepareSortingTableEps Eps
        /// <summary>
        /// Rebuilds dataSort from EPS-layout lines. The direction is settled first, then each
        /// non-blank line with at least 16 fields becomes one row keyed by the field that
        /// sortByColumn selects. Numeric columns fill the SortDouble key and text columns fill
        /// SortString. Whichever key is not filled keeps its placeholder, so under that key the
        /// row's position depends only on the direction.
        /// </summary>
        private void PrepareSortingTableEps(string[] companysActivity) {
            // clear dataSort befor processing
            dataSort.Clear();
            // t and dd are reassigned at the top of every iteration, so these starting values
            // never reach a row.
            string t = string.Empty;
            double dd = -1e-9;

            // Choosing the same column again flips between ASC and DESC, but only when byClick is
            // set; without it the order is kept. Choosing a different column resets the order to
            // ASC, unless prevSortByColumn is -1, in which case the current direction stays. The
            // values include the surrounding spaces and every comparison matches them exactly.
            if (prevSortByColumn.Equals(sortByColumn)) {
                if (byClick) {
                    if (direction.Equals(" ASC ")) {
                        direction = " DESC ";
                    } else {
                        direction = " ASC ";
                    }
                }
            } else if (!prevSortByColumn.Equals(-1)) {
                direction = " ASC ";
            }

            // Rows are added in input order; this loop only builds keys and does not reorder
            // anything.
            for (int i = 0; i < companysActivity.Length; ++i) {
                // Blank or whitespace-only lines produce no row, so dataSort can end up with fewer
                // rows than the input has entries.
                if (companysActivity[i].Trim().Length == 0)
                    continue;

                // These are the keys for a missing value, reset for each line so one row's value
                // never carries into the next. In ascending order, forty Z characters and
                // 999999999 compare after ordinary text and numbers, so such rows land at the end.
                // In descending order the empty string does the same for text, and the numeric
                // placeholder becomes NaN.
                if (direction.Equals(" ASC ")) {
                    t = "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ";
                    dd = 999999999d;
                } else {
                    t = string.Empty;
                    dd = double.NaN;
                }

                // The field indexes used below are positions in the array returned by
                // GetCommaDelimiterFields.
                string[] arr = GetCommaDelimiterFields(companysActivity[i]);
                // In this layout a line with fewer than 16 fields is dropped entirely rather than
                // given placeholder keys.
                if(arr.Length >= 16){
                    // On lines shorter than 40 fields, any column above 13 falls back to 13. This
                    // rewrites the shared sortByColumn field itself, so the fallback holds for the
                    // rest of the loop and for later calls, even when a later line is long enough.
                    if (arr.Length < 40)
                        if (sortByColumn > 13)
                            sortByColumn = 13;

                    // d is 0 for each line unless a parse succeeds; the averaging cases rely on 0
                    // meaning no value.
                    double d = 0d;
                    // Each case reads one field, or derives one value, for the chosen column.
                    switch (sortByColumn) {
                        case 0:
                            // A four-character field becomes its first two and last two characters
                            // joined by a colon, e.g. 0930 gives 09:30. Otherwise only bto, dmt or
                            // amc in any letter case are kept, and anything else keeps the
                            // placeholder.
                            if (arr[0].Trim().Length == 4) {
                                t = arr[0].Trim().Substring(0, 2) + ":" + arr[0].Trim().Substring(2, 2);
                            } else {
                                if (arr[0].ToLower().Trim().Equals("bto") ||
                                    arr[0].ToLower().Trim().Equals("dmt") ||
                                    arr[0].ToLower().Trim().Equals("amc")) {
                                    t = arr[0].Trim();
                                }
                            }
                            break;
                        case 1:
                            // Text columns 1 and 2 remove every double quote before trimming, so
                            // quoted and unquoted values compare alike.
                            t = arr[1].Replace("\"", "").Trim();
                            break;
                        case 2:
                            t = arr[2].Replace("\"", "").Trim();
                            break;
                        case 4:
                            // Column 4 sorts by the letter in field 16, turned into a two-digit
                            // code so the codes order correctly as text. The codes run opposite to
                            // the letters: A becomes 10 and E becomes 06.
                            t = arr[16].Trim();

                            // it is string
                            switch (t) {
                                case "A":
                                    t = "10";
                                    break;
                                case "B":
                                    t = "09";
                                    break;
                                case "C":
                                    t = "08";
                                    break;
                                case "D":
                                    t = "07";
                                    break;
                                case "E":
                                    t = "06";
                                    break;
                                // Any other letter, or none, gets 11 when ascending and 05 when
                                // descending. That is one step past the lettered codes in either
                                // direction, so those rows always come last.
                                default:
                                    if (direction.Equals(" ASC ")) {
                                        t = "11";
                                    } else {
                                        t = "05";
                                    }
                                    break;
                            }
                            break;
                        case 5:
                            // Column 5 uses field 3 as plain text, trimmed but with any quotes
                            // kept.
                            t = arr[3].Trim();
                            break;
                        // Unmapped column numbers leave both placeholders. The default label sits
                        // before case 3, but C# matches cases by value, so its position changes
                        // nothing.
                        default:
                            break;
                        case 3:
                            // The numeric columns share one pattern: a blank field, or one that
                            // double.TryParse rejects, leaves the placeholder in dd, and otherwise
                            // the parsed value replaces it. Column 3 reads field 17.
                            if (arr[17].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[17], out d))
                                    dd = d;
                            }
                            break;
                        case 6:
                            // Column 6 reads field 8 and accepts only values above zero; zero or a
                            // negative keeps the placeholder, as in columns 14 and 19.
                            if (arr[8].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[8], out d)) {
                                    if (d > 0)
                                        dd = d;
                                }
                            }
                            break;
                        case 7:
                            // Column 7 reads field 5.
                            if (arr[5].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[5], out d))
                                    dd = d;
                            }
                            break;
                        case 8:
                            // Column 8 reads field 4.
                            if (arr[4].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[4], out d))
                                    dd = d;
                            }
                            break;
                        case 9:
                            // Column 9 reads field 7.
                            if (arr[7].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[7], out d))
                                    dd = d;
                            }
                            break;
                        case 10:
                            // Column 10 reads field 9.
                            if (arr[9].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[9], out d))
                                    dd = d;
                            }
                            break;
                        case 11:
                            // Columns 11, 12, 18 and 23 read fields 51 to 54, which exist only on
                            // long lines. The length check keeps short lines from indexing past
                            // the array. A field equal to 999.000 after trimming counts as no
                            // value and keeps the placeholder.
                            if (arr.Length > 51 && !arr[51].Trim().Equals("999.000")) {
                                d = 0d;
                                if (double.TryParse(arr[51], out d))
                                    dd = d;
                            }
                            break;
                        case 12:
                            // Column 12 reads field 52 under the same length check and 999.000
                            // rule.
                            if (arr.Length > 52  && !arr[52].Trim().Equals("999.000")) {
                                d = 0d;
                                if (double.TryParse(arr[52], out d))
                                    dd = d;
                            }
                            break;
                        case 13:
                            // Column 13, which is also the fallback for short lines, reads field
                            // 6.
                            if (arr[6].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[6], out d))
                                    dd = d;
                            }
                            break;
                        case 14:
                            // Column 14 reads field 25 when the line is long enough, keeping only
                            // positive values.
                            if (arr.Length > 25 && arr[25].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[25], out d)) {
                                    if (d > 0)
                                        dd = d;
                                }
                            }
                            break;
                        case 15:
                            // Column 15 combines field columnGUI_F1SUE with field 24, and a value
                            // that is zero or fails to parse counts as missing. Two present values
                            // are averaged and a lone one is used as it is, e.g. 2 and 4 give 3,
                            // while 0 and 4 give 4. When both are missing, d stays 0 and dd keeps
                            // the placeholder.
                            if (arr.Length > 24 && (arr[columnGUI_F1SUE].Trim() != string.Empty || arr[24].Trim() != string.Empty)) {
                                double d1 = 0d;
                                double d2 = 0d;

                                if (!double.TryParse(arr[columnGUI_F1SUE], out d1))
                                    d1 = 0;

                                if (!double.TryParse(arr[24], out d2))
                                    d2 = 0;

                                if (d1 != 0 && d2 != 0)
                                    d = (d1 + d2) / 2;
                                else if (d1 == 0 && d2 != 0)
                                    d = d2;
                                else if (d1 != 0 && d2 == 0)
                                    d = d1;

                                if (d != 0)
                                    dd = d;
                            }
                            break;
                        case 16:
                            // Column 16 uses a ready value from field 26 when present. Only when
                            // that field is absent or blank is the value worked out from the parts
                            // below.
                            if (arr.Length > 26 && arr[26].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[26], out d))
                                    dd = d;
                            } else {
                                // The derived value is the percentage by which f1sue differs from
                                // f1mean: ((f1sue - f1mean) / abs(f1mean)) * 100, e.g. f1sue 1.2
                                // and f1mean 1.0 give 20. NaN marks a part that was not found. dd
                                // is set only when both parts exist and abs(f1sue) exceeds
                                // 0.00001; otherwise the placeholder stays.
                                double f1sue = double.NaN;
                                double f1mean = double.NaN;

                                // f1sue is the same average of field columnGUI_F1SUE and field 24
                                // that column 15 uses.
                                if (arr[columnGUI_F1SUE].Trim() != string.Empty || arr[24].Trim() != string.Empty) {
                                    double d1 = 0d;
                                    double d2 = 0d;

                                    if (!double.TryParse(arr[columnGUI_F1SUE], out d1))
                                        d1 = 0;

                                    if (!double.TryParse(arr[24], out d2))
                                        d2 = 0;

                                    if (d1 != 0 && d2 != 0)
                                        d = (d1 + d2) / 2;
                                    else if (d1 == 0 && d2 != 0)
                                        d = d2;
                                    else if (d1 != 0 && d2 == 0)
                                        d = d1;

                                    if (d != 0)
                                        f1sue = d;
                                }

                                // f1mean comes from field 25 and must be positive, which also
                                // keeps the divisor from being zero.
                                if (arr[25].Trim() != string.Empty) {
                                    d = 0d;
                                    if (double.TryParse(arr[25], out d)) {
                                        if (d > 0)
                                            f1mean = d;
                                    }
                                }

                                // drill for value.
                                if (!double.IsNaN(f1sue) && !double.IsNaN(f1mean) && Math.Abs(f1sue) > 0.00001) // diff div zero !!!!
                                    dd = ((f1sue - f1mean) / Math.Abs(f1mean)) * 100;
                            }
                            break;
                        case 17:
                            // Column 17 reads field 27.
                            if (arr.Length > 27 && arr[27].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[27], out d))
                                    dd = d;
                            }
                            break;
                        case 18:
                            // Column 18 reads field 53 under the length check and 999.000 rule.
                            if (arr.Length > 53 && !arr[53].Trim().Equals("999.000")) {
                                d = 0d;
                                if (double.TryParse(arr[53], out d))
                                    dd = d;
                            }
                            break;
                        case 19:
                            // Column 19 reads field 40, positive values only.
                            if (arr.Length > 40 && arr[40].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[40], out d)) {
                                    if (d > 0)
                                        dd = d;
                                }
                            }
                            break;
                        case 20:
                            // Column 20 averages fields 36 and 37, where zero or unparseable
                            // counts as missing, just as column 15 does.
                            if (arr.Length > 37 && (arr[36].Trim() != string.Empty || arr[37].Trim() != string.Empty)) {
                                double d1 = 0d;
                                double d2 = 0d;

                                if (!double.TryParse(arr[36], out d1))
                                    d1 = 0;

                                if (!double.TryParse(arr[37], out d2))
                                    d2 = 0;

                                if (d1 != 0 && d2 != 0)
                                    d = (d1 + d2) / 2;
                                else if (d1 == 0 && d2 != 0)
                                    d = d2;
                                else if (d1 != 0 && d2 == 0)
                                    d = d1;

                                if (d != 0)
                                    dd = d;
                            }
                            break;
                        case 21:
                            // Column 21 uses field 41 when present. Otherwise it derives a
                            // percentage as column 16 does, from the average of fields 36 and 37
                            // and the positive value of field 40.
                            if (arr.Length > 41 && arr[41].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[41], out d))
                                    dd = d;
                            } else {
                                double f1sue = double.NaN;
                                double f1mean = double.NaN;

                                if (arr[36].Trim() != string.Empty || arr[37].Trim() != string.Empty) {
                                    double d1 = 0d;
                                    double d2 = 0d;

                                    if (!double.TryParse(arr[36], out d1))
                                        d1 = 0;

                                    if (!double.TryParse(arr[37], out d2))
                                        d2 = 0;

                                    if (d1 != 0 && d2 != 0)
                                        d = (d1 + d2) / 2;
                                    else if (d1 == 0 && d2 != 0)
                                        d = d2;
                                    else if (d1 != 0 && d2 == 0)
                                        d = d1;

                                    if (d != 0)
                                        f1sue = d;
                                }

                                if (arr[40].Trim() != string.Empty) {
                                    d = 0d;
                                    if (double.TryParse(arr[40], out d)) {
                                        if (d > 0)
                                            f1mean = d;
                                    }
                                }

                                if (!double.IsNaN(f1sue) && !double.IsNaN(f1mean) && Math.Abs(f1sue) > 0.00001) // diff div zero !!!!
                                    dd = ((f1sue - f1mean) / Math.Abs(f1mean)) * 100;
                            }
                            break;
                        case 22:
                            // Column 22 reads field 42.
                            if (arr.Length > 42 && arr[42].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[42], out d))
                                    dd = d;
                            }
                            break;
                        case 23:
                            // Column 23 reads field 54 under the length check and 999.000 rule.
                            if (arr.Length > 54 && !arr[54].Trim().Equals("999.000")) {
                                d = 0d;
                                if (double.TryParse(arr[54], out d))
                                    dd = d;
                            }
                            break;
                    }

                    // Every kept line yields exactly one row. Value holds the original line
                    // unchanged next to both keys, and the key that was not filled keeps its
                    // placeholder.
                    DataRow r = dataSort.NewRow();
                    r["SortDouble"] = dd;
                    r["SortString"] = t;
                    r["Value"] = companysActivity[i];
                    dataSort.Rows.Add(r);
                }
            }
            // commit
            dataSort.AcceptChanges();
        }
        #endregion
        #region PrepareSortingTable
        /// <summary>
        /// Sales-layout counterpart of PrepareSortingTableEps. It uses the same direction rule and
        /// placeholder keys, but most columns read a different field. Unlike the EPS version, it
        /// adds a row for a non-blank line of any length, with no minimum field count.
        /// </summary>
        private void PrepareSortingTableSales(string[] companysActivity) {
            // clear dataSort befor processing
            dataSort.Clear();

            string t = string.Empty;
            double dd = -1e-9;
            // This is the same direction rule as the EPS version: flip only when byClick is set
            // and the column is unchanged, and reset to ASC on a new column unless
            // prevSortByColumn is -1.
            if (prevSortByColumn.Equals(sortByColumn)) {
                if (byClick) {
                    if (direction.Equals(" ASC ")) {
                        direction = " DESC ";
                    } else {
                        direction = " ASC ";
                    }
                }
            } else if (!prevSortByColumn.Equals(-1)) {
                direction = " ASC ";
            }

            for (int i = 0; i < companysActivity.Length; ++i) {
                if (companysActivity[i].Trim().Length == 0)
                    continue;

                // The placeholders are reset for each line, so a previous row's value never leaks
                // into this one.
                if (direction.Equals(" ASC ")) {
                    t = "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ";
                    dd = 999999999d;
                } else {
                    t = string.Empty;
                    dd = double.NaN;
                }

                string[] arr = GetCommaDelimiterFields(companysActivity[i]);
                // As in the EPS version, this fallback rewrites the shared sortByColumn field.
                if(arr.Length < 40) // old call does not have columns.
                  if (sortByColumn > 13)
                    sortByColumn = 13;

                double d = 0d;
                // Columns 0 to 5 read the same fields, in the same way, as the EPS layout.
                switch (sortByColumn) {
                    case 0:
                        if (arr[0].Trim().Length == 4) {
                            t = arr[0].Trim().Substring(0, 2) + ":" + arr[0].Trim().Substring(2, 2);
                        } else {
                            if (arr[0].ToLower().Trim().Equals("bto") ||
                                arr[0].ToLower().Trim().Equals("dmt") ||
                                arr[0].ToLower().Trim().Equals("amc")) {
                                t = arr[0].Trim();
                            }
                        }
                        break;
                    case 1:
                        t = arr[1].Replace("\"", "").Trim();
                        break;
                    case 2:
                        t = arr[2].Replace("\"", "").Trim();
                        break;
                    case 4:
                        t = arr[16].Trim();

                        // it is string
                        switch (t) {
                            case "A":
                                t = "10";
                                break;
                            case "B":
                                t = "09";
                                break;
                            case "C":
                                t = "08";
                                break;
                            case "D":
                                t = "07";
                                break;
                            case "E":
                                t = "06";
                                break;
                            default:
                                if (direction.Equals(" ASC ")) {
                                    t = "11";
                                } else {
                                    t = "05";
                                }
                                break;
                        }
                        break;
                    case 5:
                        t = arr[3].Trim();
                        break;
                    default:
                        break;
                    // Column 3 reads field 17, as in the EPS layout; from column 6 on, the fields
                    // differ.
                    case 3:
                        if (arr[17].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[17], out d))
                                dd = d;
                        }
                        break;
                    case 6:
                        // Column 6 reads field 14, positive values only.
                        if (arr[14].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[14], out d)) {
                                if (d > 0)
                                    dd = d;
                            }
                        }
                        break;
                    case 7:
                        // Column 7 reads field 11.
                        if (arr[11].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[11], out d))
                                dd = d;
                        }
                        break;
                    case 8:
                        // Column 8 reads field 10.
                        if (arr[10].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[10], out d))
                                dd = d;
                        }
                        break;
                    case 9:
                        // Column 9 reads field 13.
                        if (arr[13].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[13], out d))
                                dd = d;
                        }
                        break;
                    case 10:
                        // Column 10 reads field 15.
                        if (arr[15].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[15], out d))
                                dd = d;
                        }
                        break;
                    case 11:
                        // Columns 11 and 12 read fields 51 and 52 under the length check and
                        // 999.000 rule, as in the EPS layout.
                        if (arr.Length > 51 && !arr[51].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[51], out d))
                                dd = d;
                        }
                        break;
                    case 12:
                        if (arr.Length > 52 && !arr[52].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[52], out d))
                                dd = d;
                        }
                        break;
                    case 13:
                        // Column 13, the fallback for short lines, reads field 12.
                        if (arr[12].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[12], out d))
                                dd = d;
                        }
                        break;
                    case 14:
                        // Column 14 reads field 31, positive values only.
                        if (arr[31].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[31], out d)) {
                                if (d > 0)
                                    dd = d;
                            }
                        }
                        break;
                    case 15:
                        // Column 15 averages fields 29 and 30, where zero or unparseable counts as
                        // missing, e.g. 0 and 5 give 5.
                        if (arr[29].Trim() != string.Empty || arr[30].Trim() != string.Empty) {
                            double d1 = 0d;
                            double d2 = 0d;

                            if (!double.TryParse(arr[29], out d1))
                                d1 = 0;

                            if (!double.TryParse(arr[30], out d2))
                                d2 = 0;

                            if (d1 != 0 && d2 != 0)
                                d = (d1 + d2) / 2;
                            else if (d1 == 0 && d2 != 0)
                                d = d2;
                            else if (d1 != 0 && d2 == 0)
                                d = d1;

                            if (d != 0)
                                dd = d;
                        }
                        break;
                    case 16:
                        // Column 16 uses field 32 when present. Otherwise it derives a percentage
                        // from the average of fields 29 and 30 (f1sue) and the positive value of
                        // field 31 (f1mean).
                        if (arr[32].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[32], out d))
                                dd = d;
                        } else {
                            // In this layout the difference is divided by abs(f1sue): f1sue 1.2
                            // and f1mean 1.0 give (0.2 / 1.2) * 100, about 16.67. dd changes only
                            // when both parts exist and abs(f1sue) exceeds 0.00001.
                            double f1sue = double.NaN;
                            double f1mean = double.NaN;

                            if (arr[29].Trim() != string.Empty || arr[30].Trim() != string.Empty) {
                                double d1 = 0d;
                                double d2 = 0d;

                                if (!double.TryParse(arr[29], out d1))
                                    d1 = 0;

                                if (!double.TryParse(arr[30], out d2))
                                    d2 = 0;

                                if (d1 != 0 && d2 != 0)
                                    d = (d1 + d2) / 2;
                                else if (d1 == 0 && d2 != 0)
                                    d = d2;
                                else if (d1 != 0 && d2 == 0)
                                    d = d1;

                                if (d != 0)
                                    f1sue = d;
                            }

                            if (arr[31].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[31], out d)) {
                                    if (d > 0)
                                        f1mean = d;
                                }
                            }

                            if (!double.IsNaN(f1sue) && !double.IsNaN(f1mean) && Math.Abs(f1sue) > 0.00001)    // diff div zero !!!!
                                dd = ((f1sue - f1mean) / Math.Abs(f1sue)) * 100;
                        }
                        break;
                    case 17:
                        // Column 17 reads field 33.
                        if (arr[33].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[33], out d))
                                dd = d;
                        }
                        break;
                    case 18:
                        // Column 18 reads field 53 with no length check, so the line needs at
                        // least 54 fields to reach it.
                        if (!arr[53].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[53], out d))
                                dd = d;
                        }
                        break;
                    case 19:
                        // Column 19 reads field 46, positive values only.
                        if (arr[46].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[46], out d)) {
                                if (d > 0)
                                    dd = d;
                            }
                        }
                        break;
                    case 20:
                        // Column 20 averages fields 44 and 45 under the same missing-value rule.
                        if (arr[44].Trim() != string.Empty || arr[45].Trim() != string.Empty) {
                            double d1 = 0d;
                            double d2 = 0d;

                            if (!double.TryParse(arr[44], out d1))
                                d1 = 0;

                            if (!double.TryParse(arr[45], out d2))
                                d2 = 0;

                            if (d1 != 0 && d2 != 0)
                                d = (d1 + d2) / 2;
                            else if (d1 == 0 && d2 != 0)
                                d = d2;
                            else if (d1 != 0 && d2 == 0)
                                d = d1;

                            if (d != 0)
                                dd = d;
                        }
                        break;
                    case 21:
                        // Column 21 uses field 41 when present. Otherwise it derives the
                        // percentage as column 16 does, from the average of fields 44 and 45 and
                        // the positive value of field 46, again dividing by abs(f1sue).
                        if (arr[41].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[41], out d))
                                dd = d;
                        } else {
                            double f1sue = double.NaN;
                            double f1mean = double.NaN;

                            if (arr[44].Trim() != string.Empty || arr[45].Trim() != string.Empty) {
                                double d1 = 0d;
                                double d2 = 0d;

                                if (!double.TryParse(arr[44], out d1))
                                    d1 = 0;

                                if (!double.TryParse(arr[45], out d2))
                                    d2 = 0;

                                if (d1 != 0 && d2 != 0)
                                    d = (d1 + d2) / 2;
                                else if (d1 == 0 && d2 != 0)
                                    d = d2;
                                else if (d1 != 0 && d2 == 0)
                                    d = d1;

                                if (d != 0)
                                    f1sue = d;
                            }

                            if (arr[46].Trim() != string.Empty) {
                                d = 0d;
                                if (double.TryParse(arr[46], out d)) {
                                    if (d > 0)
                                        f1mean = d;
                                }
                            }

                            if (!double.IsNaN(f1sue) && !double.IsNaN(f1mean) && Math.Abs(f1sue) > 0.00001)    // diff div zero !!!!
                                dd = ((f1sue - f1mean) / Math.Abs(f1sue)) * 100;
                        }
                        break;
                    case 22:
                        // Column 22 reads field 48.
                        if (arr[48].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[48], out d))
                                dd = d;
                        }
                        break;
                    case 23:
                        // Column 23 reads field 54 under the 999.000 rule, with no length check.
                        if (!arr[54].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[54], out d))
                                dd = d;
                        }
                        break;
                }

                // One row per non-blank line, holding both keys and the original line.
                DataRow r = dataSort.NewRow();
                r["SortDouble"] = dd;
                r["SortString"] = t;
                r["Value"] = companysActivity[i];
                dataSort.Rows.Add(r);
            }
            // commit
            dataSort.AcceptChanges();
        }

        /// <summary>
        /// Sorting
        /// </summary>
        /// <param name="companysActivity"></param>
        private void PrepareSortingTableCons(string[] companysActivity) {
            // clear dataSort befor processing
            dataSort.Clear();

            // This third layout uses the same direction rule and placeholders as the other two.
            // Its valid columns run from 0 to 21, and fields 19 to 22 take the place of the
            // long-line fields.
            string t = string.Empty;
            double dd = -1E-09;
            // Flip only when byClick is set and the column is unchanged; reset to ASC on a new
            // column unless prevSortByColumn is -1.
            if (prevSortByColumn.Equals(sortByColumn)) {
                if (byClick) {
                    if (direction.Equals(" ASC ")) {
                        direction = " DESC ";
                    } else {
                        direction = " ASC ";
                    }
                }
            } else if (!prevSortByColumn.Equals(-1)) {
                direction = " ASC ";
            }

            for (int i = 0; i < companysActivity.Length; ++i) {
                if (companysActivity[i].Trim().Length == 0)
                    continue;

                // Placeholders are reset per line, with the same values and meaning as in the
                // other layouts.
                if (direction.Equals(" ASC ")) {
                    t = "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ";
                    dd = 999999999d;
                } else {
                    t = string.Empty;
                    dd = double.NaN;
                }

                string[] arr = GetCommaDelimiterFields(companysActivity[i]);
                // Any column above 21 falls back to 13 for every line, whatever its length. As in
                // the other preparers, the shared sortByColumn field is rewritten.
                if (sortByColumn > 21)
                    sortByColumn = 13;

                double d = 0d;
                // Columns 0 to 10 and 13 read the same fields as the EPS layout. There is no
                // default label, so a negative column number matches no case and leaves both
                // placeholders.
                switch (sortByColumn) {
                    case 0:
                        if (arr[0].Trim().Length == 4) {
                            t = arr[0].Trim().Substring(0, 2) + ":" + arr[0].Trim().Substring(2, 2);
                        } else {
                            if (arr[0].ToLower().Trim().Equals("bto") ||
                                arr[0].ToLower().Trim().Equals("dmt") ||
                                arr[0].ToLower().Trim().Equals("amc")) {
                                t = arr[0].Trim();
                            }
                        }
                        break;
                    case 1:
                        t = arr[1].Replace("\"", "").Trim();
                        break;
                    case 2:
                        t = arr[2].Replace("\"", "").Trim();
                        break;
                    case 4:
                        t = arr[16].Trim();

                        // it is string
                        switch (t) {
                            case "A":
                                t = "10";
                                break;
                            case "B":
                                t = "09";
                                break;
                            case "C":
                                t = "08";
                                break;
                            case "D":
                                t = "07";
                                break;
                            case "E":
                                t = "06";
                                break;
                            default:
                                if (direction.Equals(" ASC ")) {
                                    t = "11";
                                } else {
                                    t = "05";
                                }
                                break;
                        }
                        break;
                    case 5:
                        t = arr[3].Trim();
                        break;
                    case 3:
                        if (arr[17].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[17], out d))
                                dd = d;
                        }
                        break;
                    case 6:
                        if (arr[8].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[8], out d)) {
                                if (d > 0)
                                    dd = d;
                            }
                        }
                        break;
                    case 7:
                        if (arr[5].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[5], out d))
                                dd = d;
                        }
                        break;
                    case 8:
                        if (arr[4].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[4], out d))
                                dd = d;
                        }
                        break;
                    case 9:
                        if (arr[7].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[7], out d))
                                dd = d;
                        }
                        break;
                    case 10:
                        if (arr[9].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[9], out d))
                                dd = d;
                        }
                        break;
                    case 11:
                        // Columns 11, 12, 19 and 20 read fields 19 to 22 under the 999.000 rule,
                        // without a length check.
                        if (!arr[19].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[19], out d))
                                dd = d;
                        }
                        break;
                    case 12:
                        if (!arr[20].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[20], out d))
                                dd = d;
                        }
                        break;
                    case 13:
                        if (arr[6].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[6], out d))
                                dd = d;
                        }
                        break;
                    case 14:
                        // Column 14 reads field 14, positive values only.
                        if (arr[14].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[14], out d)) {
                                if (d > 0)
                                    dd = d;
                            }
                        }
                        break;
                    case 15:
                        // Columns 15 to 18 read fields 11, 10, 13 and 15, the same fields the
                        // sales layout uses for columns 7 to 10.
                        if (arr[11].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[11], out d))
                                dd = d;
                        }
                        break;
                    case 16:
                        if (arr[10].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[10], out d))
                                dd = d;
                        }
                        break;
                    case 17:
                        if (arr[13].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[13], out d))
                                dd = d;
                        }
                        break;
                    case 18:
                        if (arr[15].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[15], out d))
                                dd = d;
                        }
                        break;
                    case 19:
                        if (!arr[21].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[21], out d))
                                dd = d;
                        }
                        break;
                    case 20:
                        if (!arr[22].Trim().Equals("999.000")) {
                            d = 0d;
                            if (double.TryParse(arr[22], out d))
                                dd = d;
                        }
                        break;
                    case 21:
                        // Column 21 reads field 12, the field the sales layout uses for column 13.
                        if (arr[12].Trim() != string.Empty) {
                            d = 0d;
                            if (double.TryParse(arr[12], out d))
                                dd = d;
                        }
                        break;
                }

                // One row per non-blank line, holding both keys and the original line.
                DataRow r = dataSort.NewRow();
                r["SortDouble"] = dd;
                r["SortString"] = t;
                r["Value"] = companysActivity[i];
                dataSort.Rows.Add(r);
            }
            // commit
            dataSort.AcceptChanges();
        }
        #endregion

        /// <summary>
        /// Parses value as a double and formats it with pres decimals. A pres of 0 groups thousands
        /// with no decimals, while 1 and 2 give one or two decimals, using the current culture's
        /// separators. For example, 12345.6 with pres 0 gives 12,346 under a culture that groups
        /// with commas, and 3.14159 with pres 1 gives 3.1.
        /// </summary>
        private string FormatValue(string value, int pres, int addPad) {    // addPad =[0, 2, 4]
            string out_fmtStr = null;
            string in_pad = null;

            // addPad chooses 0, 2 or 4 trailing spaces; any other value leaves in_pad null.
            switch (addPad) {
                case 0:
                    in_pad = string.Empty;
                    break;
                case 2:
                    in_pad = "  ";
                    break;
                case 4:
                    in_pad = "    ";
                    break;
            }

            double d = 0d;
            // Text that does not parse yields an empty string, and a pres outside 0 to 2 leaves
            // out_fmtStr null.
            if (double.TryParse(value, out d)) {
                switch (pres) {
                    case 0:
                        out_fmtStr = d.ToString("#,##0");
                        break;
                    case 1:
                        out_fmtStr = d.ToString("#0.0");
                        break;
                    case 2:
                        out_fmtStr = d.ToString("#0.00");
                        break;
                }
            } else {
                out_fmtStr = string.Empty;
            }

            // Padding goes on the right and is never added to an empty result, e.g. 3.1 with
            // addPad 2 becomes "3.1  ", while unparseable input stays empty.
            return addPad == 0 || out_fmtStr == string.Empty ? out_fmtStr : out_fmtStr + in_pad;
        }

        #region UI
        /// <summary>
        /// Shades sheet 0 from row 2 down, alternating white and light grey for ordinary rows and
        /// starting with white. Rows 0 and 1 are left as they are.
        /// </summary>
        private void SetRowsCollor(FpSpread spread) {
            // oddColor and evenColor start out equal, which is why the first ordinary row turns
            // white: the equality test switches oddColor to additionColor, and the next ordinary
            // row switches it back to evenColor.
            Color oddColor = Color.FromArgb(235, 235, 235);
            Color evenColor = Color.FromArgb(235, 235, 235);
            Color additionColor = Color.White;
            int highlight = 0;

            highlight = 2;

            for (; highlight < spread.Sheets[0].RowCount; ++highlight) {
                // A row whose column-1 cell spans 4 columns takes the colour of the row before it,
                // or grey if none came first. It does not advance the alternation, so the stripes
                // stay in step across it.
                if (spread.Sheets[0].Cells[highlight, 1].ColumnSpan == 4) {
                    spread.Sheets[0].Rows[highlight].BackColor = oddColor;
                    continue;
                }

                if (Equals(oddColor, evenColor)) {
                    oddColor = additionColor;
                } else {
                    oddColor = evenColor;
                }

                spread.Sheets[0].Rows[highlight].BackColor = oddColor;
            }
        }
        #endregion

        #region overlays
        /// <summary>
        /// Builds one combined raw time-series request for all tickers by registering each ticker
        /// with overlaysWrapper and then collecting the result. The state returned by each
        /// PrepareRawTSRequestForTickersAndDBNoCompare call is passed into the next one, starting
        /// from startPrepare, so the calls form a single chain in list order.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey, StringCollection listOfTickers) {
            // This formula column is sent for every ticker under the title MrkCap, against the
            // DBCM source.
            string formulaColumn = "i21|(i5*i20)";
            string localRawTSRequest = null;
            string[] columns = null;


            string[] columnTitles = null;
            string[] dbs = null;
            string[] tickers = null;

            OverlaysWrapper.PrepareState prevState = OverlaysWrapper.PrepareState.startPrepare;

            for (int symbolNumber = 0; symbolNumber < listOfTickers.Count; ++symbolNumber) {
                // Fresh one-element arrays are built for each ticker, so each call sees only its
                // own ticker.
                dbs = new string[] { "DBCM" };
                columns = new string[] { formulaColumn };
                columnTitles = new string[] { "MrkCap" };
                tickers = new string[] { listOfTickers[symbolNumber] };

                prevState =
                  overlaysWrapper.PrepareRawTSRequestForTickersAndDBNoCompare(columns,
                    columnTitles,
                    tickers,
                    dbs,
                    listOfTickers[symbolNumber],
                    prevState
                  );
            }
            // The request is collected once, after the loop; with an empty list no prepare call is
            // made and the wrapper is asked for its request directly.
            localRawTSRequest = overlaysWrapper.GetCollectRawTSRequest();
            return localRawTSRequest;
        }
        #endregion

        /// <summary>
        /// Shows a hand cursor when the pointer is in a particular band of the grid over a row that
        /// passes a content check, and the default cursor elsewhere. For rows past the header it
        /// also adds one cell of the row under the pointer to the sheet selection. Instances used
        /// as part of a report ignore mouse movement.
        /// </summary>
        private void spread_MouseMove(object sender, MouseEventArgs e) {
            if (whoI == whoIam.partOfReport)
                return;

            // Only an FpSpread sender is handled; any other sender is ignored.
            FpSpread spread = sender as FpSpread;
            if (spread is null)
                return;

            int col = 0;
            int row = 0;

            // secnd is the pixel width of the leading columns. In vmNFM mode it covers columns 0
            // to 4; in other modes it covers columns 0 and 1 plus one pixel, e.g. widths 40 and
            // 120 give 161.
            int secnd = 0;
            if (viewMode == CommonFunctions.ViewMode.vmNFM) {
                secnd = (int)(spread.Sheets[0].Columns[0].Width + spread.Sheets[0].Columns[1].Width + spread.Sheets[0].Columns[2].Width + spread.Sheets[0].Columns[3].Width + spread.Sheets[0].Columns[4].Width);
            } else {
                secnd = (int)(spread.Sheets[0].Columns[0].Width + spread.Sheets[0].Columns[1].Width + 1);
            }

            // transform coordinates
            int x = e.X;
            int y = e.Y;

            bool cur = false;
            // The pointer counts as a candidate (cur) only inside one band. Outside vmNFM the band
            // runs from the right edge of column 0 up to secnd; in vmNFM it runs from secnd across
            // the width of column 5 plus one pixel. Inside the band x is moved right by secnd
            // before the hit test, so the cell looked up lies that far to the right of the
            // pointer.
            if (viewMode != CommonFunctions.ViewMode.vmNFM) {
                if (x > spread.Sheets[0].Columns[0].Width && x < secnd) {
                    cur = true;
                    x += secnd;
                }
            } else {
                if (x > secnd && x < secnd + spread.Sheets[0].Columns[5].Width + 1) {
                    cur = true;
                    x += secnd;
                }
            }

            // The hit test uses the first row and column viewports.
            CellRange cr = spread.GetCellFromPixel(0, 0, x, y);
            col = cr.Column;
            row = cr.Row;

            // Rows 0 to 3, and any hit in column 1, always get the default cursor.
            if (col != 1 && row > 3) {
                if (viewMode != CommonFunctions.ViewMode.vmNFM) {
                    // Outside vmNFM the row qualifies only if its column-0 cell holds non-blank
                    // text. The column-0 cell of that row is added to the selection either way.
                    if (spread.Sheets[0].Cells[row, 0].Value == null || ((string)spread.Sheets[0].Cells[row, 0].Value).Trim() == string.Empty) {
                        cur = false;
                    }

                    spread.Sheets[0].AddSelection(row, 0, 1, 1);
                } else {
                    // In vmNFM the column-5 cell must hold non-blank text and the column-3 text
                    // must contain a q in either case. The column-5 cell is added to the selection
                    // either way.
                    if (spread.Sheets[0].Cells[row, 5].Value == null ||
                        ((string)spread.Sheets[0].Cells[row, 5].Value).Trim() == string.Empty ||
                        ((string)spread.Sheets[0].Cells[row, 3].Value).ToLower().IndexOf('q') == -1) {
                        cur = false;
                    }

                    spread.Sheets[0].AddSelection(row, 5, 1, 1);
                }

                // The hand appears only when the pointer was inside the band and the row passed
                // its check.
                if (cur) {
                    spread.SetCursor(CursorType.Normal, System.Windows.Forms.Cursors.Hand);
                } else {
                    spread.SetCursor(CursorType.Normal, defaultCursor);
                }
            } else {
                spread.SetCursor(CursorType.Normal, defaultCursor);
            }
        }
    }
}
