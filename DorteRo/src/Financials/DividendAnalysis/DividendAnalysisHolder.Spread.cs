/*
 * Fills and sizes a dividend table on the first sheet of fpSpread1 from series that requestManager
 * already holds under action.initStateKey. FillSpread first blanks the sheet through ClearSpread,
 * then writes the title and header statistics, then walks the dividend and ex-date rows in
 * returned order. Each amount goes into a quarter row of a fiscal-year column, and the year's
 * totals, yield, payout and free-cash-flow ratios are written whenever the walk moves to a new
 * column. FillColumnsChange then fills the change columns between adjacent years.
 * FormatLocalRawTSRequest builds the request for the series FillSpread reads, and
 * rightPanel_Resize zooms and centres the sheet inside rightPanel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinEditors;

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.PriceActions;
using DorteRo.commonGUI;

namespace DorteRo.Financials.DividendAnalysis {
    public partial class DividendAnalysisHolder : BaseHolderControl {

        /// <summary>
        /// Blanks every cell that FillSpread may write: the title, the header statistics, the
        /// fiscal-year labels and headers, and every body cell from row 5 and column 2 onward,
        /// whose fore color is also reset to black. Afterwards each of those body cells holds a
        /// non-null string, and FillColumnsChange relies on that when it casts these cells and
        /// calls Replace on them.
        /// </summary>
        private void ClearSpread() {
            fpSpread1.SuspendLayout();
            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Never;

            string emptyString = string.Empty;

            fpSpread1.Sheets[0].Cells[2, 0].Value = emptyString;
            fpSpread1.Sheets[0].Cells[3, 0].Value = emptyString;

            fpSpread1.Sheets[0].Cells[2, 7].Value = emptyString;
            fpSpread1.Sheets[0].Cells[2, 8].Value = emptyString;
            fpSpread1.Sheets[0].Cells[2, 8].Formula = "";
            fpSpread1.Sheets[0].Cells[2, 9].Value = emptyString;
            fpSpread1.Sheets[0].Cells[2, 12].Value = emptyString;
            fpSpread1.Sheets[0].Cells[3, 7].Value = emptyString;
            fpSpread1.Sheets[0].Cells[3, 8].Value = emptyString;
            fpSpread1.Sheets[0].Cells[3, 9].Value = emptyString;
            fpSpread1.Sheets[0].Cells[3, 12].Value = emptyString;

            for (int i = 5; i < fpSpread1.Sheets[0].RowCount; i++) {
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++) {
                    fpSpread1.Sheets[0].Cells[i, j].Value = emptyString;
                    fpSpread1.Sheets[0].Cells[i, j].ForeColor = Color.Black;
                }
            }

            fpSpread1.Sheets[0].Cells[5, 0].Value = emptyString;
            fpSpread1.Sheets[0].Cells[7, 0].Value = emptyString;
            fpSpread1.Sheets[0].Cells[9, 0].Value = emptyString;
            fpSpread1.Sheets[0].Cells[11, 0].Value = emptyString;

            fpSpread1.Sheets[0].Cells[4, 2].Value = emptyString;
            fpSpread1.Sheets[0].Cells[4, 4].Value = emptyString;
            fpSpread1.Sheets[0].Cells[4, 6].Value = emptyString;
            fpSpread1.Sheets[0].Cells[4, 8].Value = emptyString;
            fpSpread1.Sheets[0].Cells[4, 10].Value = emptyString;
            fpSpread1.Sheets[0].Cells[4, 12].Value = emptyString;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Sheet layout: row 4 holds FY headers in the even columns 2 to 12. For quarter q, the
        /// dividend goes in row 4+2q and the ex-date in row 5+2q. Rows 13 to 16 hold each year's
        /// total dividend, yield, payout and free-cash-flow ratio, and the odd columns 3 to 11
        /// receive changes. The first dividend row's fiscal year is column 2, one year earlier is
        /// column 4, and so on up to column 12.
        /// </summary>
        private void FillSpread() {
            // Many cells below are written only when data validates, so clearing first keeps
            // values from an earlier fill from showing where this fill writes nothing.
            ClearSpread();
            string colValue = null;
            // ClearSpread ends with ResumeLayout, so layout has to be suspended again for this
            // fill.
            fpSpread1.SuspendLayout();

            string fyEnd1 = null;
            string fyEnd2 = null;
            string fyEnd3 = null;
            string fyEnd4 = null;

            // 3,6,9,12
            int q1 = 3;
            int q2 = 6;
            int q3 = 9;
            int q4 = 12;
            
            // lastMonth and q1 to q4 are passed by ref, so these defaults stand unless
            // CalculateFiscalQuoters replaces them. The q values later classify each dividend date
            // by its month, and lastMonth fixes where fiscal years end.
            int lastMonth = 12;
            DateTime now = DateTime.Now;
            CommonFunctions.CalculateFiscalQuoters(this, ref lastMonth, out fyEnd1, out fyEnd2, out fyEnd3, out fyEnd4, ref q1, ref q2, ref q3, ref q4);

            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            // The labels go into column 0 beside the dividend rows of quarters 1 to 4.
            fpSpread1.Sheets[0].Cells[5, 0].Value = fyEnd1;
            fpSpread1.Sheets[0].Cells[7, 0].Value = fyEnd2;
            fpSpread1.Sheets[0].Cells[9, 0].Value = fyEnd3;
            fpSpread1.Sheets[0].Cells[11, 0].Value = fyEnd4;

            string companyTitle = String.Empty;
            string headerTitle = String.Empty;
            // In composite mode the ticker is appended in parentheses only if the composite name
            // does not already contain it, so a name already holding "(T)" for ticker T keeps it
            // once.
            if (mainForm.navigationMode == MainForm.NavigationMode.Composites) {
                companyTitle = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
                if (companyTitle.IndexOf("(" + context.ticker + ")") == -1) {
                    companyTitle = companyTitle + " (" + context.ticker + ")";
                }
            } else {
                companyTitle = CommonFunctions.GetCompanyName(context.ticker, false) + " (" + context.ticker + ")";
            }
            fpSpread1.Sheets[0].Cells[2, 0].Value = companyTitle;

            // Each header series is read from the first returned row's value column. A missing
            // series, or a value failing ValidateValue, leaves its cell blank as ClearSpread left
            // it.
            DataRow[] arRows = requestManager.GetResponseByKey(action.initStateKey, "AnnualizedDivG1", null, "tkrFakeCell", "v");
            DataRow[] arRows1 = requestManager.GetResponseByKey(action.initStateKey, "AnnualizedDivG3", null, "tkrFakeCell", "V");
            DataRow[] arRows2 = requestManager.GetResponseByKey(action.initStateKey, "AnnualizedDivG5", null, "tkrFakeCell", "V");

            DataRow[] arRows3 = requestManager.GetResponseByKey(action.initStateKey, "NumberDivInc1", null, "tkrFakeCell", "V");
            DataRow[] arRows4 = requestManager.GetResponseByKey(action.initStateKey, "NumberDivInc3", null, "tkrFakeCell", "V");
            DataRow[] arRows5 = requestManager.GetResponseByKey(action.initStateKey, "NumberDivInc5", null, "tkrFakeCell", "V");

            DataRow[] arRows6 = requestManager.GetResponseByKey(action.initStateKey, "IndAnnDiv", null, "tkrFakeCell", "V");
            DataRow[] arRows7 = requestManager.GetResponseByKey(action.initStateKey, "ForwardIndAnnDiv", null, "tkrFakeCell", "V");

            DataRow[] dvIndYLD = requestManager.GetResponseByKey(action.initStateKey, "IndAnnDivYield", null, "tkrFakeCell", "V");
            DataRow[] dvForYLD = requestManager.GetResponseByKey(action.initStateKey, "ForwardIndAnnDivYield", null, "tkrFakeCell", "V");

            DataRow[] ActualEPSDate = requestManager.GetResponseByKey(action.initStateKey, "ACTEPS12_D", null, "tkrFakeCell", "D");
            DataRow[] ActualEPSValue = requestManager.GetResponseByKey(action.initStateKey, "ACTEPS12_V", null, "tkrFakeCell", "V");

            double indAnnYLD = 0;
            double forwardAnnYLD = 0;

            double indAnnDiv = 0;
            double forwardAnnDiv = 0;

            string val = string.Empty;
            string dateValue = string.Empty;
            double doubleVal = 0;

            // Growth figures for the 1, 3 and 5 series go to row 2, columns 7 to 9, with one
            // decimal and a percent sign, so 5.26 shows as "5.3%". The increase counts below go to
            // row 3 with "#0", so 3.0 shows as "3".
            if (arRows.Length != 0) {
                dateValue = (string)arRows[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[2, 7].Value = doubleVal.ToString("0.0") + "%";
                }
            }
            if (arRows1.Length != 0) {
                dateValue = (string)arRows1[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[2, 8].Value = doubleVal.ToString("0.0") + "%";
                }
            }
            if (arRows2.Length != 0) {
                dateValue = (string)arRows2[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[2, 9].Value = doubleVal.ToString("0.0") + "%";
                }
            }

            if (arRows3.Length != 0) {
                dateValue = (string)arRows3[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[3, 7].Value = doubleVal.ToString("#0");
                }
            }
            if (arRows4.Length != 0) {
                dateValue = (string)arRows4[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[3, 8].Value = doubleVal.ToString("#0");
                }
            }
            if (arRows5.Length != 0) {
                dateValue = (string)arRows5[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    fpSpread1.Sheets[0].Cells[3, 9].Value = doubleVal.ToString("#0");
                }
            }

            if (arRows6.Length != 0) {
                dateValue = (string)arRows6[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    // indAnnDiv is kept as the fallback annual dividend for whenever the forward
                    // dividend is not positive or is zero.
                    indAnnDiv = doubleVal;
                    fpSpread1.Sheets[0].Cells[2, 12].Value = doubleVal.ToString("0.00");
                }
            }
            if (arRows7.Length != 0) {
                dateValue = (string)arRows7[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    forwardAnnDiv = doubleVal;
                }
            }
            if (dvIndYLD.Length != 0) {
                dateValue = (string)dvIndYLD[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    indAnnYLD = doubleVal;
                    fpSpread1.Sheets[0].Cells[3, 12].Value = doubleVal.ToString("0.0") + "%";
                }
            }
            if (dvForYLD.Length != 0) {
                dateValue = (string)dvForYLD[0]["value"];
                if (CommonFunctions.ValidateValue(dateValue)) {
                    doubleVal = Convert.ToDouble(dateValue);
                    forwardAnnYLD = doubleVal;

                    // The forward yield replaces the indicated one in cell (3, 12) only when the
                    // indicated yield is below 0.0001 and the forward yield is above it.
                    // forwardAnnYLD is also the fallback yield for column 2 further down.
                    if (indAnnYLD < 0.0001 && forwardAnnYLD > 0.0001) {
                        fpSpread1.Sheets[0].Cells[3, 12].Value = forwardAnnYLD.ToString("0.0") + "%";
                    }
                }
            }

            int i;

            // Each DivYield value row gets dateOfValue copied from the date row at the same index,
            // so the DataTable.Select lookups in the year loop can find a value by date. The date
            // array must therefore be at least as long as the value array.
            DataRow[] dvDate = requestManager.GetResponseByKey(action.initStateKey, "DivYield", null, null, "D");
            DataRow[] dvValue = requestManager.GetResponseByKey(action.initStateKey, "DivYield", null, null, "V");

            for (i = 0; i < dvValue.Length; i++) {
                dvValue[i]["dateOfValue"] = string.Copy((string)dvDate[i]["value"]);
            }

            string prevVal = null;
            string currVal = null;
            
            DataRow[] payOutDate = requestManager.GetResponseByKey(action.initStateKey, "Payout", null, null, "D");
            DataRow[] payOutValue = requestManager.GetResponseByKey(action.initStateKey, "Payout", null, null, "V");

            // Walking from the second-to-last entry down to index 0, each "N/A" takes the value of
            // the next entry. A run of them therefore fills from its nearest later real value:
            // ["N/A", "N/A", "0.4"] becomes ["0.4", "0.4", "0.4"].
            for (i = payOutValue.Length - 2; i >= 0; i--) {
                prevVal = (string)payOutValue[i]["value"];
                currVal = (string)payOutValue[i + 1]["value"];

                if (prevVal == "N/A" && currVal != "N/A") {
                    payOutValue[i]["value"] = currVal;
                }
            }

            // Dates are attached after the back-fill, so filled values are found by their own
            // dates.
            for (i = 0; i < payOutValue.Length; i++) {
                payOutValue[i]["dateOfValue"] = string.Copy((string)payOutDate[i]["value"]);
            }

            DataRow[] fcfPerShareDate = requestManager.GetResponseByKey(action.initStateKey, "FCFPerShare", null, null, "D");
            DataRow[] fcfPerShareValue = requestManager.GetResponseByKey(action.initStateKey, "FCFPerShare", null, null, "V");

            prevVal = null;
            currVal = null;

            // The same back-fill is applied to FCFPerShare. After it, fcfPerShareValue[0] is the
            // fallback free cash flow for column 2 whenever no dated row matches.
            for (i = fcfPerShareValue.Length - 2; i >= 0; i--) {
                prevVal = (string)fcfPerShareValue[i]["value"];
                currVal = (string)fcfPerShareValue[i + 1]["value"];

                if (prevVal == "N/A" && currVal != "N/A") {
                    fcfPerShareValue[i]["value"] = currVal;
                }
            }

            for (i = 0; i < fcfPerShareValue.Length; i++) {
                fcfPerShareValue[i]["dateOfValue"] = string.Copy((string)fcfPerShareDate[i]["value"]);
            }


            DataRow[] dvDateDlt = requestManager.GetResponseByKey(action.initStateKey, "Dividend", null, null, "D");
            DataRow[] dvValDlt = requestManager.GetResponseByKey(action.initStateKey, "Dividend", null, null, "V");

            DataRow[] dexDateDlt = requestManager.GetResponseByKey(action.initStateKey, "ExDate", null, null, "D");
            DataRow[] dexValDlt = requestManager.GetResponseByKey(action.initStateKey, "ExDate", null, null, "V");

            // The year table is built only when both the Dividend and ExDate date series have
            // rows. Otherwise the body and change columns stay as ClearSpread left them.
            if (dvDateDlt.Length != 0 && dexDateDlt.Length != 0) {

                BaseContextControl bcc = mainForm.executeManager.GetContextControl();
                DateTime quoterEnd = bcc.LastComplitedFiscalQuoterDate;
                DateTime yearEnd = bcc.LastComplitedFiscalYearDate;
                // closePrice stays 0 when the price text does not parse. Every yield computed from
                // it requires closePrice above 0.0001, and otherwise falls back to the forward
                // yield.
                string price = bcc.PriceDBCM;
                double closePrice = 0;
                if (!double.TryParse(price, out closePrice)) {
                    closePrice = 0;
                }


                // nn is the shorter of the two date series. The Dividend and ExDate value arrays
                // are indexed up to nn - 1 as well, so each must hold at least nn rows.
                int nn = Math.Min(dvDateDlt.Length, dexDateDlt.Length);
                DateTime firstDate = Convert.ToDateTime((string)dvDateDlt[0]["value"]);
                DateTime firstDateEnd = CommonFunctions.GetEndOfFiscalYear(firstDate, lastMonth);
                // The fiscal year ending after the first dividend date sets column 2. A row whose
                // fiscal year ends one year earlier lands in column 4.
                int maxYearFiveColumn = firstDateEnd.Year;

                int colFiveCounter = 2;
                int fyCounter = 0;
                // The counter steps by two, giving six headers in columns 2, 4, ..., 12. With a
                // first fiscal year of Y they read "FY-Y" down to "FY-(Y-5)".
                for (colFiveCounter = 2; colFiveCounter < 13; colFiveCounter++, colFiveCounter++) {
                    fpSpread1.Sheets[0].Cells[4, colFiveCounter].Value = "FY-" + (maxYearFiveColumn - fyCounter).ToString();
                    fyCounter++;
                }

                // A date whose month matches none of q1 to q4 keeps the previous row's quarter;
                // before any match that quarter is 4.
                int quot = 4;
                int divQuotNew = 12;

                int divQuotCurr = 2;
                int divQuotPrev = 0;
                int divYearsCounter = 0;

                bool q1Div = false;
                bool q2Div = false;
                bool q3Div = false;
                bool q4Div = false;

                // State for column 2: calcDivYear sums its valid amounts, divYearsDivCounter
                // counts them, annualDDiv and annualDDivQ keep the first amount above 0.001 and
                // its quarter, and annualDDivQ4 keeps the quarter-4 amount. For column 4, q1Div to
                // q4Div mark the quarters paid above 0.001. prevDivYears sums the column currently
                // being filled.
                int divYearsDivCounter = 0;
                double annualDDivQ4 = 0;
                double annualDDiv = 0;
                int annualDDivQ = 0;
                double calcDivYear = 0;
                double calcFreeCashPerShare = 0;
                string prevPO = null;
                double prevDivYears = 0;

                // divQuotPrevQuotPrevDate is the column being filled and divQuotPrevDate is its
                // fiscal year end. Both move on when a row lands in a new column, which first
                // writes the finished column's summary. divQuotCurrDate stays at the first row's
                // fiscal year end.
                int divQuotPrevQuotPrevDate = 2;
                DateTime divQuotPrevDate = DateTime.Now;
                DateTime divQuotCurrDate = DateTime.Now;


                // The loop runs nn + 1 times. The extra pass reuses the last row's date with its
                // fiscal year moved back by one, which forces a column change so the last column's
                // summary is written. The break below then stops it before any row is read.
                for (divYearsCounter = 0; divYearsCounter <= nn; divYearsCounter++) {

                    DateTime dt = Convert.ToDateTime((string)dvDateDlt[Math.Min(divYearsCounter, nn - 1)]["value"]);
                    DateTime dateEnd = CommonFunctions.GetEndOfFiscalYear(dt, lastMonth);
                    if (divYearsCounter == nn) {
                        dateEnd = dateEnd.AddYears(-1);
                    }

                    if (dt.Month == q1) {
                        quot = 1;
                    }
                    if (dt.Month == q2) {
                        quot = 2;
                    }
                    if (dt.Month == q3) {
                        quot = 3;
                    }
                    if (dt.Month == q4) {
                        quot = 4;
                    }

                    // The column is derived from the year offset: a fiscal year two before
                    // maxYearFiveColumn gives 2 + 2 * 2 = 6. Years more than five back give
                    // columns past 12, which end the loop once the previous column's summary is
                    // written.
                    divQuotNew = 2 + 2 * (maxYearFiveColumn - dateEnd.Year);


                    // The first row only seeds the column tracking; there is no earlier column to
                    // summarise.
                    if (divYearsCounter == 0) {
                        divYearsDivCounter = 0;
                        divQuotPrev = 0;
                        divQuotPrevQuotPrevDate = divQuotNew;
                        divQuotPrevDate = dateEnd;
                        divQuotCurrDate = dateEnd;
                    } else {
                        double tempY = 0;

                        // A change of column means the previous column is complete, so its summary
                        // rows 13 to 16 are written now.
                        if (divQuotPrevQuotPrevDate != divQuotNew) {
                            // Column 2 is the newest fiscal year, which may still be incomplete.
                            if (divQuotPrevQuotPrevDate == 2) {
                                if (divYearsDivCounter == 0) {
                                    fpSpread1.Sheets[0].Cells[13, divQuotPrevQuotPrevDate].Value = ((forwardAnnDiv > 0) ? forwardAnnDiv.ToString("#0.00") : indAnnDiv.ToString("#0.00"));
                                    fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = forwardAnnYLD.ToString("#0.0") + "%";
                                } else {
                                    // With fewer than four amounts, or with four amounts while
                                    // today is before that year's end and the quarter-4 amount is
                                    // about zero, the year counts as incomplete. In that case the
                                    // forward dividend, or the indicated one if the forward is not
                                    // positive, stands in. Otherwise the actual sum is used.
                                    if ((divYearsDivCounter < 4) || (divYearsDivCounter == 4 && DateTime.Compare(DateTime.Now, divQuotCurrDate) < 0 && annualDDivQ4 < 0.00001)) {
                                        fpSpread1.Sheets[0].Cells[13, divQuotPrevQuotPrevDate].Value = ((forwardAnnDiv > 0) ? forwardAnnDiv.ToString("#0.00") : indAnnDiv.ToString("#0.00"));
                                        fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = forwardAnnYLD.ToString("#0.0") + "%";
                                    } else {
                                        fpSpread1.Sheets[0].Cells[13, divQuotPrevQuotPrevDate].Value = prevDivYears.ToString("#0.00");

                                        if (closePrice > 0.0001 && prevDivYears > 0.001) {
                                            // Here calcDivYear equals the sum of column 2's
                                            // amounts, so a total of 2.00 at a close of 50 gives
                                            // 4.0%.
                                            double dividendYield = (calcDivYear / closePrice) * 100;
                                            fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = dividendYield.ToString("#0.0") + "%";
                                        } else {
                                            fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = forwardAnnYLD.ToString("#0.0") + "%";
                                        }
                                    }
                                }
                            } else {
                                // On finishing column 4, while column 2 holds one to four amounts,
                                // column 2's total, yield, payout and free-cash-flow ratio are
                                // re-estimated and overwritten. This relies on column 2's summary
                                // having run first, because that summary set prevPO and
                                // calcFreeCashPerShare.
                                if (divQuotPrevQuotPrevDate == 4 && divYearsDivCounter > 0 && divYearsDivCounter <= 4) {
                                    // If the prior year paid in both Q1 and Q2, or in both Q3 and
                                    // Q4, the missing quarters of the newest year are projected at
                                    // annualDDiv. Otherwise the forward or indicated dividend
                                    // replaces the total.
                                    if ((q1Div && q2Div != false) || (q3Div && q4Div != false)) {
                                        int numberOfEmptyQuoters = 0;
                                        // When the first paid quarter is one below the amount
                                        // count, the cut-off date tt decides between projecting
                                        // and the fallback. When it equals the count, 4 - count
                                        // quarters are projected. Any other combination uses the
                                        // forward or indicated dividend with nothing added.
                                        if (annualDDivQ != 0 && annualDDivQ == divYearsDivCounter - 1) {
                                            int qemty = 4 - divYearsDivCounter;
                                            // tt is the month-end three months per missing quarter
                                            // before divQuotCurrDate. With three amounts, one
                                            // quarter is missing, so tt is the end of the month
                                            // three months earlier.
                                            DateTime tt = divQuotCurrDate.AddMonths(-3 * qemty);
                                            tt = new DateTime(tt.Year, tt.Month, DateTime.DaysInMonth(tt.Year, tt.Month));
                                            if (DateTime.Compare(DateTime.Now, tt) < 0) {
                                                numberOfEmptyQuoters = 4 - annualDDivQ;
                                            } else {
                                                numberOfEmptyQuoters = 0;
                                                calcDivYear = (forwardAnnDiv != 0) ? forwardAnnDiv : indAnnDiv;
                                            }
                                        } else if (annualDDivQ == divYearsDivCounter) {
                                            numberOfEmptyQuoters = 4 - divYearsDivCounter;
                                        } else {
                                            numberOfEmptyQuoters = 0;
                                            calcDivYear = (forwardAnnDiv != 0) ? forwardAnnDiv : indAnnDiv;
                                        }

                                        // Worked example: with amounts 0.25 and 0.25, the first in
                                        // quarter 2, two quarters are missing, so 0.50 + 0.25 * 2
                                        // = 1.00.
                                        calcDivYear = calcDivYear + annualDDiv * numberOfEmptyQuoters;
                                        fpSpread1.Sheets[0].Cells[13, 2].Value = calcDivYear.ToString("#0.00");

                                        // calcFreeCashPerShare is non-zero only when column 2 had
                                        // no dated FCF row and its fallback value validated.
                                        if (calcFreeCashPerShare > 0.001) {
                                            tempY = calcDivYear / calcFreeCashPerShare * 100;
                                            fpSpread1.Sheets[0].Cells[16, 2].Value = tempY.ToString("#0.0") + "%";
                                        }

                                        // The payout is recomputed from trailing EPS only when
                                        // column 2's payout was "N/A" or missing, for example 1.00
                                        // / 4.00 * 100 = 25.0%.
                                        if (prevPO == "N/A" && ActualEPSValue.Length != 0) {
                                            string actualEpsValue = (string)ActualEPSValue[0]["value"];

                                            if (CommonFunctions.ValidateValue(actualEpsValue)) {
                                                tempY = calcDivYear / Convert.ToDouble(actualEpsValue) * 100;
                                                fpSpread1.Sheets[0].Cells[15, 2].Value = tempY.ToString("#0.0") + "%";
                                            }
                                        }

                                        if (closePrice > 0.0001 && calcDivYear > 0.001) {
                                            double dividendYield = (calcDivYear / closePrice) * 100;
                                            fpSpread1.Sheets[0].Cells[14, 2].Value = dividendYield.ToString("#0.0") + "%";
                                        } else {
                                            fpSpread1.Sheets[0].Cells[14, 2].Value = forwardAnnYLD.ToString("#0.0") + "%";
                                        }
                                    } else {
                                        calcDivYear = (forwardAnnDiv != 0) ? forwardAnnDiv : indAnnDiv;

                                        if (calcFreeCashPerShare > 0.001) {
                                            tempY = calcDivYear / calcFreeCashPerShare * 100;
                                            fpSpread1.Sheets[0].Cells[16, 2].Value = tempY.ToString("#0.0") + "%";
                                        }

                                        if (prevPO == "N/A" && ActualEPSValue.Length != 0) {
                                            string actualEpsValue = (string)ActualEPSValue[0]["value"];

                                            if (CommonFunctions.ValidateValue(actualEpsValue)) {
                                                tempY = calcDivYear / Convert.ToDouble(actualEpsValue) * 100;
                                                fpSpread1.Sheets[0].Cells[15, 2].Value = tempY.ToString("#0.0") + "%";
                                            }
                                        }

                                        if (closePrice > 0.0001 && calcDivYear > 0.001) {
                                            double dividendYield = (calcDivYear / closePrice) * 100;
                                            fpSpread1.Sheets[0].Cells[14, 2].Value = dividendYield.ToString("#0.0") + "%";
                                        } else {
                                            fpSpread1.Sheets[0].Cells[14, 2].Value = forwardAnnYLD.ToString("#0.0") + "%";
                                        }
                                    }
                                }

                                // Every column other than 2 shows the plain sum of its amounts in
                                // row 13.
                                fpSpread1.Sheets[0].Cells[13, divQuotPrevQuotPrevDate].Value = prevDivYears.ToString("#0.00");
                            }


                            // The lookups use the finished column's fiscal year end formatted
                            // "MM/dd/yy", so they match only date rows whose text has exactly that
                            // form. In a custom format, "/" becomes the current culture's date
                            // separator.
                            DateTime yearEndDate = divQuotPrevDate;
                            string yearEndDateText = yearEndDate.ToString("MM/dd/yy");

                            // The filter runs over the whole table behind the dividend rows,
                            // matching group key, series name and dateOfValue; only the first
                            // match is used.
                            DataRow[] rows = dvDateDlt[0].Table.Select(
                                string.Format(" grpKey='{0}' AND name='{1}' AND dateOfValue='{2}' ", action.initStateKey, "Payout", yearEndDateText));

                            double temporalY = 0;
                            string valueText = null;

                            // Payout values are scaled by 100, so 0.35 shows as 35.0%. For column
                            // 2 a missing row counts as "N/A", and prevPO remembers it for the
                            // re-estimate made later.
                            if (rows.Length != 0) {
                                valueText = (string)rows[0]["value"];
                                if (divQuotPrevQuotPrevDate == 2) {
                                    prevPO = valueText;
                                }
                            } else if (divQuotPrevQuotPrevDate == 2) {
                                valueText = "N/A";
                                prevPO = valueText;
                            }

                            if (valueText != null && CommonFunctions.ValidateValue(valueText)) {
                                temporalY = Convert.ToDouble(valueText) * 100;
                                fpSpread1.Sheets[0].Cells[15, divQuotPrevQuotPrevDate].Value = temporalY.ToString("#0.0") + "%";
                            } else {
                                fpSpread1.Sheets[0].Cells[15, divQuotPrevQuotPrevDate].Value = string.Empty;
                            }

                            rows = dvDateDlt[0].Table.Select(
                                string.Format(" grpKey='{0}' AND name='{1}' AND dateOfValue='{2}' ", action.initStateKey, "FCFPerShare", yearEndDateText));

                            temporalY = 0;
                            valueText = null;

                            // For column 2 with no dated row, the first back-filled FCF value is
                            // used and stored in calcFreeCashPerShare. The ratio is prevDivYears /
                            // FCF * 100, so 1.00 over 4.00 gives 25.0%.
                            if (rows.Length != 0) {
                                valueText = (string)rows[0]["value"];
                            } else if (divQuotPrevQuotPrevDate == 2) {
                                valueText = (fcfPerShareValue != null && fcfPerShareValue.Length != 0) ? (string)fcfPerShareValue[0]["value"] : "N/A";

                                if (valueText != null && CommonFunctions.ValidateValue(valueText)) {
                                    calcFreeCashPerShare = Convert.ToDouble(valueText);
                                }
                            }

                            if (valueText != null && CommonFunctions.ValidateValue(valueText)) {
                                double curFD = Convert.ToDouble(valueText);

                                // If the free cash flow is within 0.001 of zero, the cell is left
                                // blank rather than dividing by it.
                                if (Math.Abs(curFD) > 0.001) {
                                    temporalY = prevDivYears / curFD * 100;
                                    fpSpread1.Sheets[0].Cells[16, divQuotPrevQuotPrevDate].Value = temporalY.ToString("#0.0") + "%";
                                } else {
                                    fpSpread1.Sheets[0].Cells[16, divQuotPrevQuotPrevDate].Value = string.Empty;
                                }
                            } else {
                                fpSpread1.Sheets[0].Cells[16, divQuotPrevQuotPrevDate].Value = string.Empty;
                            }

                            rows = dvDateDlt[0].Table.Select(
                                string.Format(" grpKey='{0}' AND name='{1}' AND dateOfValue='{2}' ", action.initStateKey, "DivYield", yearEndDateText));

                            valueText = null;

                            if (rows.Length != 0) {
                                valueText = (string)rows[0]["value"];
                            }

                            // DivYield values are written unscaled for columns other than 2.
                            // Column 2's yield was already set above from price or the forward
                            // yield.
                            if (divQuotPrevQuotPrevDate != 2) {
                                if (valueText != null && CommonFunctions.ValidateValue(valueText)) {
                                    temporalY = Convert.ToDouble(valueText);
                                    fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = temporalY.ToString("#0.0") + "%";
                                } else {
                                    fpSpread1.Sheets[0].Cells[14, divQuotPrevQuotPrevDate].Value = string.Empty;
                                }
                            }

                            // The new column becomes current and its running sum restarts from
                            // zero.
                            divQuotPrevDate = dateEnd;
                            divQuotPrevQuotPrevDate = divQuotNew;
                            prevDivYears = 0;
                        }
                    }

                    if (divQuotNew > 12 || divYearsCounter == nn) {
                        break;
                    }

                    // The ex-date goes in the quarter's start row and the amount one row above it.
                    divQuotCurr = GetStartQuoterRow(quot);

                    dateValue = (string)dvValDlt[divYearsCounter]["value"];
                    string strExD = "";
                    strExD = (string)dexValDlt[divYearsCounter]["value"];

                    // Only an 8-character text that validates when read as YYYYMMDD is shown,
                    // reformatted as MM/DD/YY; anything else leaves the cell blank.
                    if (strExD.Length == 8 && CommonFunctions.ValidateDate(strExD.Substring(4, 2) + "/" + strExD.Substring(6, 2) + "/" + strExD.Substring(0, 4))) {
                        strExD = strExD.Substring(4, 2) + "/" + strExD.Substring(6, 2) + "/" + strExD.Substring(2, 2);
                    } else {
                        strExD = string.Empty;
                    }

                    // If two rows fall in the same quarter of one column, the later one overwrites
                    // these cells, but both still add to the sums.
                    fpSpread1.Sheets[0].Cells[divQuotCurr, divQuotNew].Value = strExD;

                    if (CommonFunctions.ValidateValue(dateValue)) {
                        doubleVal = Convert.ToDouble(dateValue);

                        // Only column 2 feeds the newest-year estimate state.
                        if (divQuotNew == 2) {
                            calcDivYear = calcDivYear + doubleVal;
                            divYearsDivCounter++;
                            if (doubleVal > 0.001 && annualDDiv == 0) {
                                annualDDiv = doubleVal;
                                annualDDivQ = quot;
                            }
                            if (quot == 4) {
                                annualDDivQ4 = doubleVal;
                            }
                        }

                        // The quarter flags come from column 4. A later row in the same quarter
                        // replaces the earlier flag.
                        if (divQuotNew == 4) {
                            divQuotPrev++;

                            switch (quot) {
                                case 1:
                                    q1Div = (doubleVal > 0.001);
                                    break;
                                case 2:
                                    q2Div = (doubleVal > 0.001);
                                    break;
                                case 3:
                                    q3Div = (doubleVal > 0.001);
                                    break;
                                case 4:
                                    q4Div = (doubleVal > 0.001);
                                    break;
                                default:
                                    break;
                            }
                        }

                        prevDivYears = prevDivYears + doubleVal;

                        // An amount is shown only if it is non-negative, and the very first row
                        // must also have a valid ex-date. Blanked amounts still count in the sums.
                        if (doubleVal >= 0 && ((divYearsCounter == 0 && strExD.Length > 0) || (divYearsCounter > 0))) {
                            fpSpread1.Sheets[0].Cells[divQuotCurr - 1, divQuotNew].Value = doubleVal.ToString("#0.00");
                        } else {
                            fpSpread1.Sheets[0].Cells[divQuotCurr - 1, divQuotNew].Value = string.Empty;
                        }

                    } else {
                        fpSpread1.Sheets[0].Cells[divQuotCurr - 1, divQuotNew].Value = string.Empty;
                    }
                }

                int from = 0;
                int to = 0;
                from = 2;
                to = 4;

                // Each call compares a column with the next older one, writing into the column
                // between them. Column 12 has no older neighbour and gets no change.
                FillColumnsChange(from, to);

                from = 4;
                to = 6;
                FillColumnsChange(from, to);

                from = 6;
                to = 8;
                FillColumnsChange(from, to);

                from = 8;
                to = 10;
                FillColumnsChange(from, to);

                from = 10;
                to = 12;
                FillColumnsChange(from, to);

            }

            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Fills column colNew + 1 with changes from the older colPrev to the newer colNew.
        /// Dividend rows 5, 7, 9, 11 and total row 13 get the relative change, while percent rows
        /// 14 to 16 get the difference in points.
        /// </summary>
        private void FillColumnsChange(int colNew, int colPrev) {
            double change = Double.NaN;
            double curr = Double.NaN;
            double prev = Double.NaN;
            double iVal;

            // Example: current 0.55 and previous 0.50 give 0.1, which the "#0.0%" format shows as
            // "10.0%   ".
            for (int i = 5; i < 14; i = i + 2) {
                change = Double.NaN;
                curr = Double.NaN;
                prev = Double.NaN;
                iVal = 0;

                if (Double.TryParse((string)fpSpread1.Sheets[0].Cells[i, colNew].Value, out iVal)) {
                    curr = iVal;
                }

                iVal = 0;

                if (Double.TryParse((string)fpSpread1.Sheets[0].Cells[i, colPrev].Value, out iVal)) {
                    prev = iVal;
                }

                // A previous value within 0.0001 of zero yields no change, leaving the cell as
                // cleared.
                if (!Double.IsNaN(prev) && !Double.IsNaN(curr) && Math.Abs(prev) > 0.0001) {
                    change = (curr - prev) / prev;
                }
                if (!Double.IsNaN(change)) {
                    fpSpread1.Sheets[0].Cells[i, colNew + 1].Value = change.ToString("#0.0%") + "   ";
                }
            }

            // The percent sign is stripped before parsing, so 3.5% against 3.0% writes "0.5%   ".
            for (int i = 14; i < 17; i++) {
                change = Double.NaN;
                curr = Double.NaN;
                prev = Double.NaN;
                iVal = 0;

                string st = (string)fpSpread1.Sheets[0].Cells[i, colNew].Value;

                if (Double.TryParse(st.Replace("%", ""), out iVal)) {
                    curr = iVal;
                }

                iVal = 0;

                st = (string)fpSpread1.Sheets[0].Cells[i, colPrev].Value;

                if (Double.TryParse(st.Replace("%", ""), out iVal)) {
                    prev = iVal;
                }

                if (!Double.IsNaN(prev) && !Double.IsNaN(curr)) {
                    change = curr - prev;
                }
                if (!Double.IsNaN(change)) {
                    fpSpread1.Sheets[0].Cells[i, colNew + 1].Value = change.ToString("#0.0") + "%" + "   ";
                }
            }
        }

        /// <summary>
        /// Maps quarter 1 to 4 onto rows 6, 8, 10 and 12; any other number falls back to the
        /// quarter-4 row.
        /// </summary>
        private int GetStartQuoterRow(int quoterNumber) {
            int startRow = 0;

            switch (quoterNumber) {
                case 1:
                    startRow = 6;
                    break;
                case 2:
                    startRow = 8;
                    break;
                case 3:
                    startRow = 10;
                    break;
                case 4:
                    startRow = 12;
                    break;
                default:
                    startRow = 12;
                    break;
            }

            return startRow;
        }

        /// <summary>
        /// The three arrays are parallel, so index i of each describes one series, and the names
        /// match the series FillSpread reads. For any other key the arrays remain null and are
        /// passed on as null.
        /// </summary>
        string FormatLocalRawTSRequest(string initStateKey) {
            string[] codeArray = null;
            string[] nameArray = null;
            string[] fileArray = null;

            string rawTSrequest = null;

            if (initStateKey == "DividendAnalysisTable") {
                codeArray = new string[] {
                    "11", "12", "751", "101", "712", "14"
                };
                nameArray = new string[] {
                    "Dividend", "ExDate", "DivYield", "Payout", "FCFPerShare", "DailyDividend"
                };
                fileArray = new string[] {
                    "DBHP", "DBHP", "FakeDataBase", "DBCMHIST", "FakeDataBase", "DBDP"
                };
            } 

            // compareCode is changed on the object returned by context.Clone(), not on context
            // itself.
            ContextBase contextBase = context.Clone();
            contextBase.compareCode = "NONE";
            rawTSrequest = overlaysWrapper.PrepareRawTSRequest(codeArray, nameArray, initStateKey, contextBase, fileArray);

            return rawTSrequest;
        }

        /// <summary>
        /// Scales the sheet to fit rightPanel. The natural size is the sum of column widths plus 5
        /// and of row heights plus 10, and the zoom comes from how much panel space is spare or
        /// missing.
        /// </summary>
        private void rightPanel_Resize(object sender, EventArgs e) {

            int width = 0;
            int height = 0;

            for (int ii = 0; ii < fpSpread1.Sheets[0].ColumnCount; ii++) {
                width += (int)fpSpread1.Sheets[0].Columns[ii].Width;
            }

            width += 5;

            for (int ii = 0; ii < fpSpread1.Sheets[0].RowCount; ii++) {
                height += (int)fpSpread1.Sheets[0].Rows[ii].Height;
            }

            height += 10;

            Rectangle r = fpSpread1.Bounds;
            Rectangle r0 = rightPanel.ClientRectangle;
            double zoomFactor = 1.0;

            double kH = 0;
            double kW = 0;

            // kH and kW are the spare fractions of height and width. A natural size of 500 by 300
            // in a panel of 750 by 600 gives kW 0.5 and kH 1.0, so the zoom is 1.5.
            kH = ((double)r0.Height - (double)height) / height;
            kW = ((double)r0.Width - (double)width) / width;

            // When either side is too small the zoom shrinks by that shortfall, and when both are,
            // by the larger one. If either fraction is exactly 0, no branch applies and the zoom
            // stays 1.0.
            if (kH > 0 && kW > 0) {
                zoomFactor = zoomFactor + Math.Min(kH, kW);
            } else if (kH > 0 && kW < 0) {
                zoomFactor = zoomFactor + kW;
            } else if (kH < 0 && kW > 0) {
                zoomFactor = zoomFactor + kH;
            } else if (kH < 0 && kW < 0) {
                zoomFactor = zoomFactor - Math.Max(Math.Abs(kH), Math.Abs(kW));
            }

            // The zoom is kept between 0.1 and 3.99.
            if (zoomFactor > 4) {
                zoomFactor = 3.99;
            } else if (zoomFactor < 0.1) {
                zoomFactor = 0.1;
            }

            width = (int)(width * zoomFactor);
            height = (int)(height * zoomFactor);

            // The width leaves leftRightMinMargin free in the panel, and the height is capped at
            // the panel height.
            if (r0.Width - leftRightMinMargin < width) {
                r.Width = r0.Width - leftRightMinMargin;
            } else {
                r.Width = width;
            }
            if (r0.Height < height) {
                r.Height = r0.Height;
            } else {
                r.Height = height;
            }

            fpSpread1.Bounds = r;

            // ZoomFactor is assigned while AllowUserZoom is on, and AllowUserZoom is left off
            // afterwards.
            fpSpread1.AllowUserZoom = true;
            fpSpread1.ZoomFactor = (float)zoomFactor;
            fpSpread1.AllowUserZoom = false;

            // Centres the sheet horizontally, and vertically within the panel height less a
            // 5-pixel top offset.
            fpSpread1.Left = (r0.Width - fpSpread1.Width) / 2;
            fpSpread1.Top = (r0.Height - fpSpread1.Height - 5) / 2 + 5;

            int topReportBoundaty = fpSpread1.Top - 5;

            if (topReportBoundaty <= 0) {
                topReportBoundaty = 0;
            }
        }

        private void fpSpread1_CellClick(object sender, CellClickEventArgs e) {
        }
    }
}
