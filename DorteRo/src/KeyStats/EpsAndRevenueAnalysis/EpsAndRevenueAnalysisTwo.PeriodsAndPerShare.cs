/*
 * Lays out and fills the quarterly EPS and revenue grids, and handles their sizing, paging and
 * per-share or size switching. ClearSpread_ActualAndEstimated resets a grid.
 * FillSpread_ActualAndEstimated then writes one column per fiscal year, with quarters in rows 2-5,
 * an annual figure in row 6 and estimate cells in green. A growth grid must be filled after its
 * level grid with the same dictionary, because it reads the yearly totals that the level pass
 * stores. rightPanel_Resize scales fpSpread1, the scroll handler pages four grids in eight-column
 * windows, and the two buttons switch modes.
 */
using Steema.TeeChart.Drawing;
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;


using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;

namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    public partial class EpsAndRevenueAnalysisTwo : BaseHolderControl
    {
        /// <summary>
        /// Only rows from 1 and columns from 2 are restyled and emptied; row 0 and the two label
        /// columns keep their content. Row 1 gets the underlined style used for year headers. The
        /// column count is reset to CountColumnByHist first, and the fill later trims it to the
        /// years written.
        /// </summary>
        void ClearSpread_ActualAndEstimated(FpSpread spread)
        {
            spread.SuspendLayout();

            Color backColor = CommonFunctions.commonReportPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;

            spread.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

            int colCount = Properties.Settings.Default.CountColumnByHist;
            spread.Sheets[0].ColumnCount = colCount;

            string value = String.Empty;

            for (int row = 1; row < spread.Sheets[0].RowCount; row++)
            {
                for (int col = 2; col < spread.Sheets[0].ColumnCount; col++)
                {
                    if (row == 1)
                    {
                        spread.Sheets[0].Cells[row, col].Font = new Font("Arial", 9, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
                        spread.Sheets[0].Cells[row, col].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        spread.Sheets[0].Cells[row, col].ForeColor = spreadBodyForeColor;
                        spread.Sheets[0].Cells[row, col].Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, 0);
                    }

                    spread.Sheets[0].Cells[row, col].BackColor = backColor;
                    spread.Sheets[0].Cells[row, col].Value = value;
                    spread.Sheets[0].Cells[row, col].HorizontalAlignment = CellHorizontalAlignment.Right;
                    spread.Sheets[0].Cells[row, col].VerticalAlignment = CellVerticalAlignment.Center;

                    spread.Sheets[0].Columns[col].Width = 60;
                }
            }

            spread.ResumeLayout(true);
        }

        /// <summary>
        /// Always clears the formula of fpSpread1's cell at row, col, whatever the key. MMddyyyy
        /// rewrites yyyyMMdd text, so 20110331 becomes 03/31/2011, and gives empty text when the
        /// trimmed value is under 8 characters. MMMM ignores svalue and returns the fiscal year-end
        /// month name, December when the setting does not validate. NameTicker appends the ticker
        /// in brackets, except in composite mode, where the full composite name replaces svalue. A
        /// null result becomes an empty string.
        /// </summary>
        string Transform(int row, int col, string svalue, string transformKey)
        {
            DateTime dtNow = DateTime.Now;

            string transformedValue = null;

            fpSpread1.Sheets[0].Cells[row, col].Formula = "";

            switch (transformKey)
            {
                case "MMddyyyy":
                    {
                        if (svalue.Trim().Length >= 8)
                        {
                            transformedValue = svalue.Substring(4, 2) + "/" + svalue.Substring(6, 2) + "/" + svalue.Substring(0, 4);
                        }
                        break;
                    }
                case "MMMM":
                    {
                        int month = 12;

                        string value = CommonFunctions.GetFiscalMonthEnd(this);

                        if (CommonFunctions.ValidateValue(value))
                        {
                            month = Convert.ToInt32(value.Trim());
                        }
                        else
                        {
                            month = 12;
                        }

                        transformedValue = new DateTime(2011, month, 1).ToString("MMMM");
                        break;
                    }
                case "NameTicker":
                    {
                        if (mainForm.navigationMode != MainForm.NavigationMode.Composites)
                        {
                            transformedValue = svalue + " (" + context.ticker + ")";
                        }
                        else
                        {
                            transformedValue = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                        }
                        break;
                    }
                default:
                    {
                        transformedValue = svalue;
                        break;
                    }
            }

            return transformedValue ?? String.Empty;
        }


        /// <summary>
        /// Labels quoters.Length periods starting at startDate and moving step months each time;
        /// fyes needs at least that length. A positive step marks estimates: the first label is
        /// already one step past startDate and each label ends in ' E'. A '*' marks the fiscal
        /// year-end month, which is 12 when the setting is invalid. Example: Mar 2011, step 3 and
        /// month 12 give Jun 11 E, Sep 11 E, Dec 11 E with a '*', then Mar 12 E.
        /// </summary>
        public void GetFiscalQuoters(string[] quoters, string[] fyes, int step)
        {
            int fiscalMonth = 12;

            string value = CommonFunctions.GetFiscalMonthEnd(this);

            if (CommonFunctions.ValidateValue(value))
            {
                fiscalMonth = Convert.ToInt32(value.Trim());
            }
            else
            {
                fiscalMonth = 12;
            }

            DateTime dtTemp = startDate;

            if (step > 0) //Estimates
            {
                dtTemp = dtTemp.AddMonths(step);
            }

            for (var i = 0; i < quoters.Length; i++)
            {
                if (step > 0)
                {
                    quoters[i] = dtTemp.ToString("MMM yy") + " E";

                }
                else
                {
                    quoters[i] = dtTemp.ToString("MMM yy");
                }


                if (dtTemp.Month == fiscalMonth)
                {
                    fyes[i] = "*";
                }
                else
                {
                    fyes[i] = string.Empty;
                }

                dtTemp = dtTemp.AddMonths(step);
            }
        }

        void FillSpread_ActualAndEstimated(DataRow[] compaundQDate, DataRow[] compaundQValue,
            int indexOfEndEstimateQuoters, FpSpread spread, string format, bool itIsGrowth, Dictionary<int, double> dictSum, bool plus4, double f0Est, double f1Est, double f2Est, double f3Est)
        {

            spread.SuspendLayout();

            var ContectControl = CommonFunctions.main.executeManager.GetContextControl();

            // year1..year4 are the last completed fiscal year and the three after it; they decide
            // which of f0Est..f3Est may replace an estimated annual total.
            DateTime dtLastFiscalY0 = ContectControl.LastComplitedFiscalYearDate;

            int year1 = dtLastFiscalY0.Year;
            int year2 = dtLastFiscalY0.Year + 1;
            int year3 = dtLastFiscalY0.Year + 2;
            int year4 = dtLastFiscalY0.Year + 3;

            double[] array = new double[100];

            string quoter1 = null, quoter2 = null, quoter3 = null, quoter4 = null;
            int month1 = 3, month2 = 6, month3 = 9, month4 = 12;
            int fiscalMonth = 12;

            DateTime dtNow = DateTime.Now;

            // Supplies the fiscal year-end month and the calendar month that ends each fiscal
            // quarter. Those months map quarter dates to rows 2-5, and the labels go into column
            // 0.
            CommonFunctions.CalculateFiscalQuoters(this, ref fiscalMonth, out quoter1, out quoter2, out quoter3, out quoter4, ref month1, ref month2, ref month3, ref month4);

            spread.Sheets[0].OperationMode = OperationMode.Normal;
            spread.Sheets[0].Cells[2, 0].Value = quoter1;
            spread.Sheets[0].Cells[3, 0].Value = quoter2;
            spread.Sheets[0].Cells[4, 0].Value = quoter3;
            spread.Sheets[0].Cells[5, 0].Value = quoter4;

            int startFirstForecastDate = -1;
            // Take the first not empty value
            for (int i = compaundQValue.Length - 1; i >= 0; i--)
            {
                if (CommonFunctions.ValidateValue((string)compaundQValue[i]["value"]))
                {
                    // Because the scan runs downward, it stops at the highest index with a valid
                    // value. plus4 moves four rows further toward the end, clamped to the last
                    // row.
                    startFirstForecastDate = (plus4) ? Math.Min(i + 4, compaundQDate.Length - 1) : i;
                    break;
                }
            }

            // Start anyway quoter
            DateTime startAnyQuoterDt = Convert.ToDateTime(compaundQDate[compaundQValue.Length - 1]["value"]);
            // When no value validates, the last row's date is the cut-off. Rows dated before the
            // cut-off never reach the grid.
            if (startFirstForecastDate != -1)
            {
                startAnyQuoterDt = Convert.ToDateTime(compaundQDate[startFirstForecastDate]["value"]);
            }

            int numberOfYear = 0;
            DateTime dtLastFiscalQuoterEnd = new DateTime(1975, 1, 1);
            DateTime dtFiscalQuoterEnd_temp = DateTime.Now;

            // A first pass counts the fiscal years the fill will meet, using the same checks. A
            // year counts when its fiscal year end is later than any seen so far.
            for (int i = compaundQDate.Length - 1; i >= 0; i--)
            {
                string value = (string)compaundQDate[i]["value"];
                if (!CommonFunctions.ValidateDate(value))
                {
                    continue;
                }
                dtNow = Convert.ToDateTime(value);
                if (DateTime.Compare(dtNow, startAnyQuoterDt) < 0)
                {
                    continue;
                }
                dtFiscalQuoterEnd_temp = CommonFunctions.GetEndOfFiscalYear(dtNow, fiscalMonth);

                if (dtFiscalQuoterEnd_temp > dtLastFiscalQuoterEnd)
                {
                    numberOfYear++;
                    dtLastFiscalQuoterEnd = dtFiscalQuoterEnd_temp;
                }
            }

            // Example: with ColumnCount 12 and 12 years this gives 12 - 9 = 3. The fill then drops
            // the first two years it meets and shows ten in columns 2-11, exactly ColumnCount - 2.
            // A value of 1 or less skips nothing.
            int leftColToSkip = numberOfYear - (spread.Sheets[0].ColumnCount - 2 - 1);

            // columnIndex is raised before each year is written, so the first year lands in column
            // 2; columnCount ends as the number of years written plus one.
            int columnIndex = 1, columnCount = 1;

            dtLastFiscalQuoterEnd = new DateTime(1975, 1, 1);
            dtFiscalQuoterEnd_temp = DateTime.Now;

            bool isEstimate = false;
            int row = -1;
            double sumValue = double.NaN;
            for (int i = compaundQDate.Length - 1; i >= 0; i--)
            {
                // The estimate rows sit at the front of the series, so every index up to
                // indexOfEndEstimateQuoters is an estimate; with -1 no row is.
                isEstimate = i <= indexOfEndEstimateQuoters;
                string value = (string)compaundQDate[i]["value"];
                string valueEps = (string)compaundQValue[i]["value"];
                if (CommonFunctions.ValidateDate(value))
                {
                    dtNow = Convert.ToDateTime(value);

                    // Do not take values before startAnyQuoterDt
                    if (DateTime.Compare(dtNow, startAnyQuoterDt) >= 0)
                    {
                        dtFiscalQuoterEnd_temp = CommonFunctions.GetEndOfFiscalYear(dtNow, fiscalMonth);
                        if (dtFiscalQuoterEnd_temp > dtLastFiscalQuoterEnd)
                        {
                            // The year that brings leftColToSkip to zero is still shown. Skipped
                            // years still advance dtLastFiscalQuoterEnd, so their remaining
                            // quarters take the else branch and are skipped as well.
                            if (leftColToSkip > 0)
                            {
                                leftColToSkip--;
                                dtLastFiscalQuoterEnd = dtFiscalQuoterEnd_temp;
                                if (leftColToSkip > 0)
                                {
                                    continue;
                                }
                            }

                            columnIndex++;
                            columnCount++;

                            spread.Sheets[0].Cells[1, columnIndex].Value = dtFiscalQuoterEnd_temp.ToString("yyyy");
                            dtLastFiscalQuoterEnd = dtFiscalQuoterEnd_temp;
                        }
                        else
                        {
                            if (leftColToSkip > 0)
                            {
                                continue;
                            }
                        }

                        // Calculate index of row
                        row = -1;
                        // A month matching none of the four quarter ends leaves row at -1, and
                        // nothing is written. Only the first fiscal quarter resets sumValue, so a
                        // year without a first-quarter row carries on from the earlier running
                        // value.
                        if (dtNow.Month == month1)
                        {
                            row = 2;
                            sumValue = double.NaN;
                        }
                        if (dtNow.Month == month2)
                        {
                            row = 3;
                        }
                        if (dtNow.Month == month3)
                        {
                            row = 4;
                        }
                        if (dtNow.Month == month4)
                        {
                            row = 5;
                        }

                        // Invalid values are shown as N/A text and left out of the sum, so an
                        // annual total may cover fewer than four quarters.
                        if (!CommonFunctions.ValidateValue(valueEps))
                        {
                            valueEps = "N/A";
                        }

                        if (row != -1)
                        {
                            if (isEstimate)
                            {
                                SetEstimateColor(row, columnIndex, spread);
                            }
                            if (CommonFunctions.ValidateValue(valueEps))
                            {
                                spread.Sheets[0].Cells[row, columnIndex].Value = Convert.ToDouble(valueEps).ToString(format);
                                // In growth mode sumValue keeps only the first valid quarter;
                                // growth rows read dictSum instead.
                                if (double.IsNaN(sumValue))
                                {
                                    sumValue = Convert.ToDouble(valueEps);
                                }
                                else
                                {
                                    if (!itIsGrowth)
                                    {
                                        sumValue += Convert.ToDouble(valueEps);
                                    }
                                }
                            }
                            else
                            {
                                spread.Sheets[0].Cells[row, columnIndex].Value = valueEps;
                            }

                            // Last fiscal row
                            if (row == 5)
                            {
                                if (isEstimate)
                                {
                                    SetEstimateColor(row + 1, columnIndex, spread);
                                }

                                // Row 6 under the fiscal year-end quarter holds the annual figure
                                // and stays N/A unless a value is computed below.
                                string newValue = "N/A";

                                // For level data, the annual value is the quarter sum. An
                                // estimated year-end row for year1..year4 takes the matching
                                // f0Est..f3Est instead when that is not NaN. The first value
                                // stored for a year in dictSum is kept, even across later calls
                                // that share the dictionary.
                                if (!itIsGrowth)
                                {
                                    if (year1 == dtFiscalQuoterEnd_temp.Year)
                                    {
                                        if (isEstimate && !double.IsNaN(f0Est))
                                        {
                                            sumValue = f0Est;
                                        }
                                    }

                                    if (year2 == dtFiscalQuoterEnd_temp.Year)
                                    {
                                        if (isEstimate && !double.IsNaN(f1Est))
                                        {
                                            sumValue = f1Est;
                                        }
                                    }

                                    if (year3 == dtFiscalQuoterEnd_temp.Year)
                                    {
                                        if (isEstimate && !double.IsNaN(f2Est))
                                        {
                                            sumValue = f2Est;
                                        }
                                    }

                                    if (year4 == dtFiscalQuoterEnd_temp.Year)
                                    {
                                        if (isEstimate && !double.IsNaN(f3Est))
                                        {
                                            sumValue = f3Est;
                                        }
                                    }

                                    if (!double.IsNaN(sumValue))
                                    {
                                        newValue = sumValue.ToString(format);
                                        if (!dictSum.ContainsKey(dtFiscalQuoterEnd_temp.Year))
                                        {
                                            dictSum.Add(dtFiscalQuoterEnd_temp.Year, sumValue);
                                        }
                                    }
                                }
                                else
                                {
                                    // Growth for year Y compares Y's stored total with Y-1's
                                    // through CalculationOfRelativeGrowthInPercentage. It needs
                                    // both years in dictSum, and a result of 99999 is shown as
                                    // N/A.
                                    if (dictSum.ContainsKey(dtFiscalQuoterEnd_temp.Year) &&
                                        dictSum.ContainsKey(dtFiscalQuoterEnd_temp.Year - 1))
                                    {
                                        var v1 = dictSum[dtFiscalQuoterEnd_temp.Year];
                                        var v2 = dictSum[dtFiscalQuoterEnd_temp.Year - 1];

                                        if (!double.IsNaN(v1) && !double.IsNaN(v2))
                                        {
                                            var g = CommonFunctions.CalculationOfRelativeGrowthInPercentage(v1, v2);
                                            if (g != 99999)
                                            {
                                                newValue = g.ToString(format);
                                            }
                                        }
                                    }
                                }

                                spread.Sheets[0].Cells[row + 1, columnIndex].Value = newValue;
                            }
                        }
                    }
                }
            }

            // get actual columns count
            spread.Sheets[0].ColumnCount = columnCount + 1;
            // The column count becomes the years written plus the two label columns, which removes
            // unused columns left by the clear step.
            spread.Sheets[0].OperationMode = OperationMode.ReadOnly;

            spread.ResumeLayout(true);

            // correct colIndex
            int colIndex = columnCount - 1;
            // The last year column becomes active, or the column six earlier when there are more
            // than ten columns, and it is shown at the left edge. Example: ten years give 12
            // columns and colIndex 10 - 6 = 4.
            if (spread.Sheets[0].ColumnCount > 10)
            {
                colIndex -= 6;
            }

            spread.Sheets[0].SetActiveCell(0, colIndex);
            spread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
        }

        void SetEstimateColor(int row, int col, FpSpread spread)
        {
            spread.Sheets[0].Cells[row, col].ForeColor = Color.Green;
        }

        /// <summary>
        /// Scales fpSpread1 from its start size startW by startH to the panel, keeping a 21-pixel
        /// strip at the top. If both ratios are positive, the grid grows by the smaller one; if
        /// only one is negative, it shrinks by that one; if both are negative, it shrinks by the
        /// larger magnitude. A ratio of exactly zero matches no branch and leaves the zoom at 1.
        /// </summary>
        private void rightPanel_Resize(object sender, EventArgs e)
        {
            int fpSpreadWidth = 0;
            int fpSpreadHeight = 0;
            // set size fpSpread
            Rectangle fpSpreadRect = fpSpread1.ClientRectangle;

            Rectangle rect = rightPanel.ClientRectangle;
            double zoomFactor = 1;

            double ratioH = 0;
            double ratioW = 0;

            // Example: startW 800, startH 400 and a 1600 by 821 panel give both ratios 1 and zoom
            // 2. The grid becomes 1600 by 800 at left 0 and top 21.
            ratioH = (rect.Height - 21 - startH) / startH;
            ratioW = (rect.Width - startW) / startW;

            if (ratioH > 0 && ratioW > 0)
            {
                zoomFactor += Math.Min(ratioH, ratioW);
            }
            else
            {
                if (ratioH > 0 && ratioW < 0)
                {
                    zoomFactor += ratioW;
                }
                else
                {
                    if (ratioH < 0 && ratioW > 0)
                    {
                        zoomFactor += ratioH;
                    }
                    else
                    {
                        if (ratioH < 0 && ratioW < 0)
                        {
                            zoomFactor -= Math.Max(Math.Abs(ratioH), Math.Abs(ratioW));
                        }
                    }
                }
            }


            // The zoom is held between 0.1 and 3.99, though a value of exactly 4 is kept as it is.
            if (zoomFactor > 4)
            {
                zoomFactor = 3.99;
            }
            else
            {
                if (zoomFactor < 0.1)
                {
                    zoomFactor = 0.1;
                }
            }

            fpSpreadWidth = (int)(startW * zoomFactor);
            fpSpreadHeight = (int)(startH * zoomFactor);

            // The scaled size is capped to the panel below the strip, and the grid is then centred
            // in the width and in the remaining height.
            if (rect.Width < fpSpreadWidth)
            {
                fpSpreadRect.Width = rect.Width;
            }
            else
            {
                fpSpreadRect.Width = fpSpreadWidth;
            }

            if (rect.Height - 21 < fpSpreadHeight)
            {
                fpSpreadRect.Height = rect.Height - 21;
            }
            else
            {
                fpSpreadRect.Height = fpSpreadHeight;
            }

            fpSpread1.Bounds = fpSpreadRect;

            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)zoomFactor;
            fpSpread1.AllowUserZoom = false;
            fpSpread1.Left = (rect.Width - fpSpread1.Width) / 2;
            fpSpread1.Top = 21 + (rect.Height - 21 - fpSpread1.Height) / 2;

            ResizeControl(fpSpreadEPS, 4, 1, 0, 0, false);
            ResizeControl(fpSpreadRevenue, 4, 10, 0, 0, false);
            ResizeControl(fpSpreadEpsChg, 16, 1, 0, 0, false);
            ResizeControl(fpSpreadRevenueChg, 16, 10, 0, 0, false);
            ResizeControl(hScrollBarPageManagement, 27, 1, 0, 0, true);
        }


        /// <summary>
        /// Replaces each SHAR value in place with the average of itself and the next three rows,
        /// formatted #0.00. Indexes rise and each step writes only its own row, so every average
        /// reads unchanged later values. Example: 10, 12, 14, 16, 18 average only row 0, giving
        /// 13.00. The last four rows keep their values, as does any row whose date or any of whose
        /// four values fails validation.
        /// </summary>
        void PrepareSharesWAverage()
        {
            DataRow[] quoterDate = null;
            DataRow[] quoterValue = null;

            quoterDate = requestManager.GetResponseByKey(action.initStateKey,
                    "SHAR", null,
                    null, "D");
            quoterValue = requestManager.GetResponseByKey(action.initStateKey,
            "SHAR", null,
            null, "V");

            string date = null;
            string val = null;
            string val2 = null;
            string val3 = null;
            string val4 = null;

            for (var i = 0; i < quoterDate.Length - 4; i++)
            {
                date = (string)quoterDate[i]["value"];

                val = (string)quoterValue[i]["value"];
                val2 = (string)quoterValue[i + 1]["value"];
                val3 = (string)quoterValue[i + 2]["value"];
                val4 = (string)quoterValue[i + 3]["value"];


                if (CommonFunctions.ValidateDate(date) &&
                    CommonFunctions.ValidateValue(val) &&
                    CommonFunctions.ValidateValue(val2) &&
                    CommonFunctions.ValidateValue(val3) &&
                    CommonFunctions.ValidateValue(val4))
                {
                    var newVal = (Convert.ToDouble(val) + Convert.ToDouble(val2) + Convert.ToDouble(val3) + Convert.ToDouble(val4)) / 4;
                    quoterValue[i]["value"] = newVal.ToString("#0.00");
                }
            }
        }

        /// <summary>
        /// Rebuilds the line with revenue divided by shares for each index below the shorter date
        /// array; value arrays are read at the same indexes. A point is added only when both dates
        /// and values validate and the two date strings compare equal. Rows are therefore paired by
        /// position, not searched by date. A zero share count gives an infinite or NaN ratio rather
        /// than an exception.
        /// </summary>
        public void FillRevPerShareData(Line line,
            DataRow[] reqDateRev, DataRow[] reqValueRev, DataRow[] reqDateShar, DataRow[] reqValueShare)
        {
            int k = 0;
            line.Clear();

            string dateRev = null;
            string valRev = null;

            string dateShar = null;
            string valShar = null;

            int count = (reqDateRev.Length <= reqDateShar.Length) ? reqDateRev.Length : reqDateShar.Length;

            for (k = 0; k < count; k++)
            {
                dateRev = (string)reqDateRev[k]["value"];
                valRev = (string)reqValueRev[k]["value"];

                dateShar = (string)reqDateShar[k]["value"];
                valShar = (string)reqValueShare[k]["value"];

                if (CommonFunctions.ValidateDate(dateRev) &&
                    CommonFunctions.ValidateValue(valRev) &&
                    CommonFunctions.ValidateDate(dateShar) &&
                    CommonFunctions.ValidateValue(valShar) &&
                    String.Compare(dateRev, dateShar) == 0)
                {
                    line.Add(Convert.ToDateTime(dateRev), Convert.ToDouble(valRev) / Convert.ToDouble(valShar));
                }
            }
        }

        /// <summary>
        /// The EndScroll notification is skipped. Every other event pages all four grids by the
        /// same change in scrollbar value.
        /// </summary>
        private void hScrollBarPageManagement_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.Type != ScrollEventType.EndScroll)
            {
                HideViewColumnsOnScroll(fpSpreadEPS, e);
                HideViewColumnsOnScroll(fpSpreadEpsChg, e);
                HideViewColumnsOnScroll(fpSpreadRevenue, e);
                HideViewColumnsOnScroll(fpSpreadRevenueChg, e);
            }
        }
        /// <summary>
        /// Shows one window of eight data columns and hides the other data columns. Nothing happens
        /// when the scrollbar value did not change.
        /// </summary>
        void HideViewColumnsOnScroll(FpSpread spread, ScrollEventArgs e)
        {
            if (e.NewValue != e.OldValue)
            {
                int start = spread.GetViewportLeftColumn(0);
                int end = spread.GetViewportRightColumn(0);

                // When the viewport starts at column 2 but does not span nine columns, the window
                // is found from visibility instead. It runs from the first visible column after
                // the labels to the last visible column.
                if (start == 2 && end - start != 8)
                {
                    start = -1;
                    end = -1;

                    for (int col = 0; col < spread.Sheets[0].ColumnCount; col++)
                    {
                        if (col > 1 && spread.Sheets[0].Columns[col].Visible)
                        {
                            if (start == -1) start = col;
                            for (int k = col; k < spread.Sheets[0].ColumnCount; k++)
                            {
                                if (spread.Sheets[0].Columns[k].Visible)
                                    end = k;
                            }
                            break;
                        }
                    }

                }

                // Forward: the new window ends 7 columns per unit after the column that follows
                // the old end, so 2-9 plus one unit becomes 10-17. Past the last column, the
                // window becomes the final eight columns, such as 6-13 with 14 columns.
                if (e.NewValue > e.OldValue)
                {
                    int n = end + 1 + (e.NewValue - e.OldValue) * 7;

                    if (n > spread.Sheets[0].ColumnCount - 1)
                    {
                        end = spread.Sheets[0].ColumnCount - 1;
                        start = end - 7;
                    }
                    else
                    {
                        start = n - 7;
                        end = n;
                    }
                }
                else
                {
                    // Back: the new window starts 7 columns per unit before the column that
                    // precedes the old start, so 10-17 back one unit becomes 2-9. Anything below
                    // column 2 is clamped to 2-9.
                    int n = start - 1 - (e.OldValue - e.NewValue) * 7;

                    if (n < 2)
                    {
                        start = 2;
                        end = start + 7;
                    }
                    else
                    {
                        start = n;
                        end = n + 7;
                    }
                }

                // && binds tighter than ||, so a column is hidden when it lies after the labels
                // but before start, or after end. Every other column is made visible.
                for (int i = 0; i < spread.Sheets[0].ColumnCount; i++)
                {
                    if (i > 1 && i < start ||
                        i > end)
                    {
                        spread.Sheets[0].Columns[i].Visible = false;
                    }
                    else
                    {
                        if (i > 1 && i >= start ||
                            i <= end)
                        {
                            spread.Sheets[0].Columns[i].Visible = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hides data columns outside the current viewport but never shows any; OpenAllColumns
        /// shows them again.
        /// </summary>
        void HideColumnsOnPrint(FpSpread spread)
        {
            int start = spread.GetViewportLeftColumn(0);
            int end = spread.GetViewportRightColumn(0);

            for (int i = 0; i < spread.Sheets[0].ColumnCount; i++)
            {
                if (i > 1 &&
                    i < start ||
                    i > end)
                {
                    spread.Sheets[0].Columns[i].Visible = false;
                }
            }
        }

        /// <summary>
        /// Columns whose width is zero or less keep whatever visibility they have.
        /// </summary>
        void OpenAllColumns(FpSpread spread)
        {
            for (int i = 0; i < spread.Sheets[0].ColumnCount; i++)
            {
                if (spread.Sheets[0].Columns[i].Width > 0)
                {
                    spread.Sheets[0].Columns[i].Visible = true;
                }
            }
        }

        /// <summary>
        /// selCol becomes active first. The active cell then moves to the column the viewport
        /// reports as leftmost, which is shown at pos, and the grid returns to read-only.
        /// </summary>
        void CorrectTitleAndPosition(FpSpread spread, HorizontalPosition pos, int selCol)
        {
            spread.Sheets[0].SetActiveCell(0, selCol);

            int startColIndex = spread.GetViewportLeftColumn(0);
            spread.Sheets[0].SetActiveCell(0, startColIndex);

            spread.ShowActiveCell(VerticalPosition.Top, pos);

            spread.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }


        #region Management PerShare/Size

        /// <summary>
        /// Acts only when per-share mode is not already selected, since the flat style marks the
        /// selected button. It reopens every column hidden by paging, switches the mode and the
        /// fpSpread1 titles, and redraws through DoDisplay.
        /// </summary>
        private void buttonPerShare_Click(object sender, EventArgs e)
        {
            if (buttonPerShare.FlatStyle != FlatStyle.Flat)
            {
                OpenAllColumns(fpSpreadEPS);
                OpenAllColumns(fpSpreadEpsChg);
                OpenAllColumns(fpSpreadRevenue);
                OpenAllColumns(fpSpreadRevenueChg);

                buttonSize.FlatStyle = FlatStyle.Standard;
                buttonPerShare.FlatStyle = FlatStyle.Flat;
                displayAsSize = false;
                fpSpread1.Sheets[0].Cells[3, 1].Value = "Earnings Per Share";
                fpSpread1.Sheets[0].Cells[3, 10].Value = "Revenues Per Share";

                DoDisplay();
            }
        }

        /// <summary>
        /// DoDisplay runs on every click, even when size mode was already selected and nothing
        /// changed.
        /// </summary>
        private void buttonSize_Click(object sender, EventArgs e)
        {
            PrepareToDisplayAsSize();

            DoDisplay();
        }

        /// <summary>
        /// Changes state only when size mode is not already selected. It does not redraw, so
        /// callers run DoDisplay themselves.
        /// </summary>
        void PrepareToDisplayAsSize()
        {
            if (buttonSize.FlatStyle != FlatStyle.Flat)
            {
                OpenAllColumns(fpSpreadEPS);
                OpenAllColumns(fpSpreadEpsChg);
                OpenAllColumns(fpSpreadRevenue);
                OpenAllColumns(fpSpreadRevenueChg);

                buttonPerShare.FlatStyle = FlatStyle.Standard;
                buttonSize.FlatStyle = FlatStyle.Flat;
                displayAsSize = true;
                fpSpread1.Sheets[0].Cells[3, 1].Value = "Earnings ($M)";
                fpSpread1.Sheets[0].Cells[3, 10].Value = "Revenues ($M)";
            }
        }
        #endregion.
    }
}
