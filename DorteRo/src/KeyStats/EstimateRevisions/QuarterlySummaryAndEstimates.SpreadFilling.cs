/*
 * Fills the Estimate Revisions quarterly grid with consensus estimates and reported actuals, then
 * adds yearly totals, year-over-year changes and the header text. Each fiscal year uses a pair of
 * columns starting at column 2: the even column holds values and the next one holds the percent
 * change. Newer years sit further left. Rows 4–19 form four quarter blocks of four rows each
 * (revenue, net income, EPS, dividend), and rows 20–23 hold the year figures.
 * FillSpread_ActualAndEstimated fills the quarter cells, FillSummDataToYear then reads those cells
 * and their colors to build the year rows, and FillColumnsChange last compares each year column
 * with the one to its right.
 */
using FarPoint.Win.Spread;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.EstimateRevisions
{
    /// <summary>
    /// Quarterly Summary And Estimates control for Estimate Revisions form
    /// </summary>
    public partial class QuarterlySummaryAndEstimates : BaseHolderControl
    {
        /// <summary>
        /// Starts at the current quarter slot in column 2 and walks backwards one quarter at a
        /// time. It writes the estimate sets Q4 down to Q0, then actuals, moving two columns right
        /// each time the walk wraps past quarter 1. Before that it places any Q5–Q7 estimates in
        /// the later quarter slots of column 2. The state shared across the steps is the pair
        /// currentQQtrNumber/columnFF, plus rowForQ derived from them.
        /// </summary>
        private void FillSpread_ActualAndEstimated()
        {
            // This date decides below whether the actuals start on the Q0 slot or one quarter
            // earlier.
            BaseContextControl contextManager = mainForm.executeManager.GetContextControl();
            DateTime lastComplitedFiscalQuoterDate = contextManager.LastComplitedFiscalQuoterDate;

            // Clearing first matters because later steps only overwrite cells that have a valid
            // value, so stale text from a previous ticker would otherwise remain.
            ClearSpread_ActualAndEstimated();


            string serverValue = null;
            // Fallback used when FiscalQtrEndQ4 is missing or its value has no '.' after the
            // digits.
            DateTime currentFyeMonth = DateTime.Now.AddMonths(12);
            DataRow[] rows = requestManager.GetResponseByKey(action.initStateKey, "FiscalQtrEndQ4", null, "tkrFakeCell", "V");

            if (rows.Length != 0)
            {
                serverValue = (string)rows[0]["value"];

                // A value with no '.', or one starting with '.', is ignored and the fallback
                // stays.
                if (serverValue.IndexOf('.') > 0)
                {
                    string yearMonth = serverValue.Substring(0, serverValue.IndexOf('.'));
                    // The part before '.' is read as yyyyMM and turned into the last day of that
                    // month. For example, "202306.0" gives "06/30/2023", which is June 30, 2023;
                    // the invariant culture makes the MM/dd/yyyy text parse the same on every
                    // machine.
                    currentFyeMonth = Convert.ToDateTime(yearMonth.Substring(4, 2) + "/" + DateTime.DaysInMonth(int.Parse(yearMonth.Substring(0, 4)),
                        int.Parse(yearMonth.Substring(4, 2))).ToString() + "/" + yearMonth.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);

                }
            }

            // Defaults to the quarter-end date, so a missing F(1)FiscalYrEnd leaves the two dates
            // equal and no year shift happens.
            DateTime calendarFyeMonth = currentFyeMonth;

            // Parsed the same way as FiscalQtrEndQ4.
            DataRow[] rows2 = requestManager.GetResponseByKey(action.initStateKey, "F(1)FiscalYrEnd", null, "tkrFakeCell", "V");

            if (rows2.Length != 0)
            {
                serverValue = (string)rows2[0]["value"];

                if (serverValue.IndexOf('.') > 0)
                {
                    string yearMonth = serverValue.Substring(0, serverValue.IndexOf('.'));
                    calendarFyeMonth = Convert.ToDateTime(yearMonth.Substring(4, 2) + "/" + DateTime.DaysInMonth(int.Parse(yearMonth.Substring(0, 4)),
                        int.Parse(yearMonth.Substring(4, 2))).ToString() + "/" + yearMonth.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);

                }
            }

            int calendarFyeYear = calendarFyeMonth.Year;
            int indFy = 0;
            int colFy = 0;

            // When the F(1) fiscal year end falls before the quarter-end date, the leftmost header
            // is labelled with the following year.
            if (DateTime.Compare(calendarFyeMonth, currentFyeMonth) < 0)
            {
                calendarFyeYear += 1;
            }

            // The two increments step colFy by 2, while indFy steps by 1 per year. With
            // calendarFyeYear 2024, row 3 reads "FY-2024" in column 2, "FY-2023" in column 4, and
            // so on. FillSummDataToYear later strips the "FY-" prefix from these headers.
            for (colFy = 2; colFy < fpSpread1.Sheets[0].ColumnCount; colFy = colFy + 1, colFy = colFy + 1, indFy = indFy + 1)
            {
                fpSpread1.Sheets[0].Cells[3, colFy].Value = "FY-" + (calendarFyeYear - indFy).ToString();
            }

            // Paired with ResumeLayout(true) at the end of the method, so repainting waits until
            // the whole grid is filled.
            fpSpread1.SuspendLayout();


            string salesTitle = null;
            string epsTitle = null;
            string netIncomeTitle = null;
            string divTitle = null;

            // Calendar-quarter defaults, overwritten through ref by CalculateFiscalQuoters along
            // with lastIndex and the four titles.
            int firstQQtr = 3;
            int secondQQtr = 6;
            int thirdQQtr = 9;
            int lastQQtr = 12;
            int lastIndex = 12;

            DateTime lastMonthQQ = DateTime.Now;

            CommonFunctions.CalculateFiscalQuoters(this, ref lastIndex, out salesTitle, out epsTitle,
                out netIncomeTitle, out divTitle, ref firstQQtr, ref secondQQtr, ref thirdQQtr, ref lastQQtr);

            // Stays 1 when the quarter-end month matches none of the four quarter months.
            int currentQQtrNumber = 1;

            if (currentFyeMonth.Month == firstQQtr) currentQQtrNumber = 1;

            if (currentFyeMonth.Month == secondQQtr) currentQQtrNumber = 2;

            if (currentFyeMonth.Month == thirdQQtr) currentQQtrNumber = 3;

            if (currentFyeMonth.Month == lastQQtr) currentQQtrNumber = 4;

            // The sheet is kept in Normal mode while filling and switched back to ReadOnly near
            // the end.
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;

            // The four titles go into column 0 on the first row of each four-row block.
            fpSpread1.Sheets[0].Cells[4, 0].Value = salesTitle;
            fpSpread1.Sheets[0].Cells[8, 0].Value = epsTitle;
            fpSpread1.Sheets[0].Cells[12, 0].Value = netIncomeTitle;
            fpSpread1.Sheets[0].Cells[16, 0].Value = divTitle;

            // columnFF starts at column 2, the newest year. format and serverValue are scratch
            // values overwritten by each fill call.
            string format = null;
            int columnFF = 2;
            int rowForQ = GetStartQuoterRow(currentQQtrNumber);

            // Only when the current quarter is not the last block of column 2 are there later
            // slots in that column for Q5–Q7 estimates.
            if (rowForQ < 16)
            {
                DataRow[] estimateRev5 = requestManager.GetResponseByKey(action.initStateKey, "Q5RevenueEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateNet5 = requestManager.GetResponseByKey(action.initStateKey, "Q5NetIncEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateEPS5 = requestManager.GetResponseByKey(action.initStateKey, "Q5EpsEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateDiv5 = requestManager.GetResponseByKey(action.initStateKey, "Q5DivEstimate", null, "tkrFakeCell", "V");

                DataRow[] estimateRev6 = requestManager.GetResponseByKey(action.initStateKey, "Q6RevenueEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateNet6 = requestManager.GetResponseByKey(action.initStateKey, "Q6NetIncEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateEPS6 = requestManager.GetResponseByKey(action.initStateKey, "Q6EpsEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateDiv6 = requestManager.GetResponseByKey(action.initStateKey, "Q6DivEstimate", null, "tkrFakeCell", "V");

                DataRow[] estimateRev7 = requestManager.GetResponseByKey(action.initStateKey, "Q7RevenueEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateNet7 = requestManager.GetResponseByKey(action.initStateKey, "Q7NetIncEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateEPS7 = requestManager.GetResponseByKey(action.initStateKey, "Q7EpsEstimate", null, "tkrFakeCell", "V");
                DataRow[] estimateDiv7 = requestManager.GetResponseByKey(action.initStateKey, "Q7DivEstimate", null, "tkrFakeCell", "V");

                // Each later estimate set moves down one block of four rows. For example, rowForQ
                // 8 puts Q5 at row 12 and Q6 at row 16, and Q7 has no room, so it is not drawn.
                switch (rowForQ)
                {
                    case 4:
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 4, estimateRev5, estimateNet5, estimateEPS5, estimateDiv5);
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 8, estimateRev6, estimateNet6, estimateEPS6, estimateDiv6);
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 12, estimateRev7, estimateNet7, estimateEPS7, estimateDiv7);
                        break;
                    case 8:
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 4, estimateRev5, estimateNet5, estimateEPS5, estimateDiv5);
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 8, estimateRev6, estimateNet6, estimateEPS6, estimateDiv6);
                        break;
                    case 12:
                        FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ + 4, estimateRev5, estimateNet5, estimateEPS5, estimateDiv5);
                        break;
                    default:
                        break;
                }
            }

            // The Q4 estimate set goes into the current quarter's own slot.
            DataRow[] estimateRev4 = requestManager.GetResponseByKey(action.initStateKey, "Q4RevenueEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateNet4 = requestManager.GetResponseByKey(action.initStateKey, "Q4NetIncEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateEPS4 = requestManager.GetResponseByKey(action.initStateKey, "Q4EpsEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateDiv4 = requestManager.GetResponseByKey(action.initStateKey, "Q4DivEstimate", null, "tkrFakeCell", "V");

            FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ, estimateRev4, estimateNet4, estimateEPS4, estimateDiv4);

            // This step back repeats after every set. When the quarter drops below 1 it wraps to
            // 4, and the column moves two places right into the previous year. For example,
            // starting at quarter 2 in column 2, Q3 lands in quarter 1 of column 2 and Q2 in
            // quarter 4 of column 4.
            if (currentQQtrNumber > 1)
            {
                currentQQtrNumber -= 1;
            }
            else
            {
                currentQQtrNumber = 4;
                columnFF += 2;
            }

            rowForQ = GetStartQuoterRow(currentQQtrNumber);


            DataRow[] estimateRev3 = requestManager.GetResponseByKey(action.initStateKey, "Q3RevenueEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateNet3 = requestManager.GetResponseByKey(action.initStateKey, "Q3NetIncEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateEPS3 = requestManager.GetResponseByKey(action.initStateKey, "Q3EpsEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateDiv3 = requestManager.GetResponseByKey(action.initStateKey, "Q3DivEstimate", null, "tkrFakeCell", "V");

            // Q3 goes one quarter earlier than Q4.
            FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ, estimateRev3, estimateNet3, estimateEPS3, estimateDiv3);

            if (currentQQtrNumber > 1)
            {
                currentQQtrNumber -= 1;
            }
            else
            {
                currentQQtrNumber = 4;
                columnFF += 2;
            }

            rowForQ = GetStartQuoterRow(currentQQtrNumber);


            DataRow[] estimateRev2 = requestManager.GetResponseByKey(action.initStateKey, "Q2RevenueEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateNet2 = requestManager.GetResponseByKey(action.initStateKey, "Q2NetIncEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateEPS2 = requestManager.GetResponseByKey(action.initStateKey, "Q2EpsEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateDiv2 = requestManager.GetResponseByKey(action.initStateKey, "Q2DivEstimate", null, "tkrFakeCell", "V");

            FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ, estimateRev2, estimateNet2, estimateEPS2, estimateDiv2);

            if (currentQQtrNumber > 1)
            {
                currentQQtrNumber -= 1;
            }
            else
            {
                currentQQtrNumber = 4;
                columnFF += 2;
            }

            rowForQ = GetStartQuoterRow(currentQQtrNumber);

            DataRow[] estimateRev1 = requestManager.GetResponseByKey(action.initStateKey, "Q1RevenueEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateNet1 = requestManager.GetResponseByKey(action.initStateKey, "Q1NetIncEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateEPS1 = requestManager.GetResponseByKey(action.initStateKey, "Q1EpsEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateDiv1 = requestManager.GetResponseByKey(action.initStateKey, "Q1DivEstimate", null, "tkrFakeCell", "V");

            // Q1 goes one quarter earlier than Q2.
            FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ, estimateRev1, estimateNet1, estimateEPS1, estimateDiv1);


            if (currentQQtrNumber > 1)
            {
                currentQQtrNumber -= 1;
            }
            else
            {
                currentQQtrNumber = 4;
                columnFF += 2;
            }

            rowForQ = GetStartQuoterRow(currentQQtrNumber);


            DataRow[] estimateRev0 = requestManager.GetResponseByKey(action.initStateKey, "Q0RevenueEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateNet0 = requestManager.GetResponseByKey(action.initStateKey, "Q0NetIncEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateEPS0 = requestManager.GetResponseByKey(action.initStateKey, "Q0EpsEstimate", null, "tkrFakeCell", "V");
            DataRow[] estimateDiv0 = requestManager.GetResponseByKey(action.initStateKey, "Q0DivEstimate", null, "tkrFakeCell", "V");

            // After this call the slot is not advanced, so the state still points at the Q0 slot.
            FillEstimateQuoter(ref serverValue, ref format, columnFF, rowForQ, estimateRev0, estimateNet0, estimateEPS0, estimateDiv0);

            // These four calls run before the QSales/QNetIncome/QEPS/QDivShare responses are read
            // below, so the reads follow them.
            CorrectByDBCM("FiscalQuarterlyNetIncome", "QNetIncome");
            CorrectByDBCM("LastQDivPerShare", "QDivShare");

            CorrectByDBCM("QSalesDBCM", "QSales");
            CorrectByDBCM("QEPSDBCM", "QEPS");

            // Each metric is requested twice, with type "D" and type "V". The "D" rows of QSales
            // supply the date compared below.
            DataRow[] ritems1 = requestManager.GetResponseByKey(action.initStateKey, "QSales", null, "tkrFakeCell", "D");
            DataRow[] ritems2 = requestManager.GetResponseByKey(action.initStateKey, "QSales", null, "tkrFakeCell", "V");

            DataRow[] ritems3 = requestManager.GetResponseByKey(action.initStateKey, "QNetIncome", null, "tkrFakeCell", "D");
            DataRow[] ritems4 = requestManager.GetResponseByKey(action.initStateKey, "QNetIncome", null, "tkrFakeCell", "V");

            DataRow[] ritems5 = requestManager.GetResponseByKey(action.initStateKey, "QEPS", null, "tkrFakeCell", "D");
            DataRow[] ritems6 = requestManager.GetResponseByKey(action.initStateKey, "QEPS", null, "tkrFakeCell", "V");

            DataRow[] ritems7 = requestManager.GetResponseByKey(action.initStateKey, "QDivShare", null, "tkrFakeCell", "D");
            DataRow[] ritems8 = requestManager.GetResponseByKey(action.initStateKey, "QDivShare", null, "tkrFakeCell", "V");

            // Actuals are drawn only when QSales has "D" rows. Otherwise the quarter cells keep
            // just estimates.
            if (ritems1.Length != 0)
            {
                DateTime lastUpdateData = Convert.ToDateTime(ritems1[0]["value"]);
                // When the first QSales date differs from the context's last completed quarter
                // date, the actuals start one quarter before the Q0 slot. When the dates match,
                // they start on the Q0 slot itself.
                if (DateTime.Compare(lastComplitedFiscalQuoterDate, lastUpdateData) != 0)
                {
                    if (currentQQtrNumber > 1)
                    {
                        currentQQtrNumber -= 1;
                    }
                    else
                    {
                        currentQQtrNumber = 4;
                        columnFF += 2;
                    }

                    rowForQ = GetStartQuoterRow(currentQQtrNumber);
                }

                // ColumnCount * 4 is only an upper bound. The break below ends the loop once the
                // column runs past the sheet.
                for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount * 4; i++)
                {
                    // Fills one quarter slot from the actual responses, with i telling it which
                    // entry to use. Afterwards the slot steps back one quarter, like the estimate
                    // sets.
                    FillActualQuoter(i, ref serverValue, ref format, columnFF, rowForQ, ritems1,
                    ritems2, ritems3, ritems4, ritems5, ritems6, ritems7, ritems8);

                    if (currentQQtrNumber > 1)
                    {
                        currentQQtrNumber -= 1;
                    }
                    else
                    {
                        currentQQtrNumber = 4;
                        columnFF += 2;
                    }

                    rowForQ = GetStartQuoterRow(currentQQtrNumber);

                    // For example, with 10 columns, the loop stops when columnFF reaches 10, after
                    // filling columns 2, 4, 6 and 8.
                    if (columnFF > fpSpread1.Sheets[0].ColumnCount - 1) break;
                }
            }


            // Must run after every quarter cell is written, because it sums those cells and checks
            // their fore colors.
            FillSummDataToYear();

            int newColumn = 0;
            int prevColumn = 0;
            // Each year column is compared with the column two to its right, which holds the
            // previous fiscal year. The changes are computed after the year rows exist, so rows
            // 20–23 get changes too.
            for (int kol = 2; kol <= fpSpread1.Sheets[0].ColumnCount - 2; kol = kol + 2)
            {
                newColumn = kol;
                prevColumn = kol + 2;
                FillColumnsChange(newColumn, prevColumn);
            }

            // Composite mode shows the full composite name. Any other mode shows the company name
            // followed by the ticker in parentheses.
            if (mainForm.navigationMode == MainForm.NavigationMode.Composites)
            {
                compName = CommonFunctions.GetFullCompositeNameByTicker(context.ticker);
            }
            else compName = CommonFunctions.GetCompanyName(context.ticker, false) + " (" + context.ticker + ")";

            // Only the month of lastIndex matters here, so it must be in 1..12. For example, 6
            // gives "June" in the current culture.
            DateTime fDate = new DateTime(2000, lastIndex, 1);
            this.fyeMonth = fDate.ToString("MMMM");

            rightSubTitle = null;

            DataRow[] items = requestManager.GetResponseByKey(action.initStateKey, "NextEPS_ReportDate", null, "tkrFakeCell", "V");
            // Only an 8-character value is treated as a date. Anything else leaves the right
            // subtitle empty.
            if (items.Length != 0 && ((string)items[0]["value"]).Length == 8)

            {
                string value = (string)items[0]["value"];
                // For example, "20240115" becomes "Jan 15, 2024".
                DateTime date = DateTime.ParseExact(value, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                rightSubTitle = date.ToString("MMM dd, yyyy");
            }
            else
            {
                rightSubTitle = string.Empty;
            }

            string lastupdatetime = null;
            string lastTrade = null;

            items = requestManager.GetResponseByKey(action.initStateKey, "LastUpdateTime", null, "tkrFakeCell", "V");
            if (items.Length != 0) lastupdatetime = (string)items[0]["value"];

            items = requestManager.GetResponseByKey(action.initStateKey, "LastTrade", null, "tkrFakeCell", "V");
            if (items.Length != 0) lastTrade = (string)items[0]["value"];

            // The price is shown only when both values arrived and lastTrade passes ValidateValue.
            // Otherwise the left subtitle is just today's date.
            if (lastupdatetime != null && lastTrade != null && CommonFunctions.ValidateValue(lastTrade))
            {
                // For example, update time "4:00 PM" and trade "12.5" give "<date> 4:00 PM EST
                // $12.50". The time is dropped when it reads "N/A" or "#LinkError".
                if (lastupdatetime != "N/A" && lastupdatetime != "#LinkError")
                    leftSubTitle = String.Format("{0} {1} EST  ${2}", DateTime.Now.ToShortDateString(), lastupdatetime, double.Parse(lastTrade).ToString("#0.00"));
                else
                    leftSubTitle = String.Format("{0} ${1}", DateTime.Now.ToShortDateString(), double.Parse(lastTrade).ToString("#0.00"));
            }
            else
                leftSubTitle = String.Format("{0}", DateTime.Now.ToShortDateString());



            // Returns the sheet to ReadOnly now that filling is done.
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            // Row 3, column 2 is the header of the newest year. activeColumn is kept in step with
            // it.
            fpSpread1.Sheets[0].SetActiveCell(3, 2);
            activeColumn = 2;

            FillSubTitles();
            fpSpread1.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Nearest);
            // Ends the layout suspension begun before filling and forces a relayout.
            fpSpread1.ResumeLayout(true);
        }

        
        /// <summary>
        /// Writes the year-over-year change for each row of one year column into the cell just
        /// right of it, as (new − previous) / previous. For example, 110 against 100 gives 0.1,
        /// shown as "10.0%   ".
        /// </summary>
        private void FillColumnsChange(int colNew, int colPrev)
        {
            double change = double.NaN;
            
            double Snew = double.NaN;
            double Sprev = double.NaN;
            
            double cellValue = 0;

            // Covers all four quarter blocks and the four year rows, 4 through 23.
            for (int i = 4; i < 24; i++)
            {
                change = double.NaN;
                               
                Snew = double.NaN;
                Sprev = double.NaN;
                
                cellValue = 0;
                // Cells hold text with three trailing spaces and possibly group separators.
                // double.TryParse's default style accepts trailing white space and thousands
                // separators, so such text still parses. An empty or non-numeric cell leaves the
                // value NaN.
                if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, colNew].Value, out cellValue)) Snew = cellValue;
                cellValue = 0;
                if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, colPrev].Value, out cellValue)) Sprev = cellValue;

                // A previous value within 0.0001 of zero gives no change, which avoids dividing by
                // zero or a near-zero number.
                if (!(double.IsNaN(Sprev)) && !(double.IsNaN(Snew)) && Math.Abs(Sprev) > 0.0001) change = (Snew - Sprev) / Sprev;

                // When no change can be computed, the change cell is left as it is rather than
                // cleared.
                if (!double.IsNaN(change))
                    fpSpread1.Sheets[0].Cells[i, colNew + 1].Value = change.ToString("#0.0%") + "   ";
            
            }
        }

        /// <summary>
        /// Builds year rows 20–23 for each year column. When all four quarters of a metric are
        /// drawn in black, the row shows their sum, or a reported figure for net income and
        /// dividends. Otherwise it shows the consensus year estimate for that column's fiscal year,
        /// in the estimate color. The consensus is found only for columns whose header matches one
        /// of F(0), F(1) and F(2).
        /// </summary>
        private void FillSummDataToYear()
        {
            string svalue = null;
            string format = null;
            string yrReference = null;

            string activeYr1 = string.Empty;
            string activeYr2 = string.Empty;
            string activeYr3 = string.Empty;
            string activeYr4 = string.Empty;

            int column1 = -1;
            int column2 = -1;
            int column3 = -1;

            DataRow[] ritems = null;
            DataRow[] nritems = null;
                              

            // The year is the first four characters before '.', as in
            // FillSpread_ActualAndEstimated. A missing value or one with no '.' leaves the year
            // empty.
            DataRow[] rFiscalYrEnd = requestManager.GetResponseByKey(action.initStateKey, "F(0)FiscalYrEnd", null, "tkrFakeCell", "V");
            DataRow[] rNFiscalYrEnd = requestManager.GetResponseByKey(action.initStateKey, "F(1)FiscalYrEnd", null, "tkrFakeCell", "V");
            DataRow[] rNNFiscalYrEnd = requestManager.GetResponseByKey(action.initStateKey, "F(2)FiscalYrEnd", null, "tkrFakeCell", "V");


            if (rFiscalYrEnd.Length != 0)
            {
                svalue = (string)rFiscalYrEnd[0]["value"];

                if (svalue.IndexOf('.') > 0)
                {
                    format = svalue.Substring(0, svalue.IndexOf('.'));
                    activeYr1 = format.Substring(0, 4);
                }
            }

            if (rNFiscalYrEnd.Length != 0)
            {
                svalue = (string)rNFiscalYrEnd[0]["value"];

                if (svalue.IndexOf('.') > 0)
                {
                    format = svalue.Substring(0, svalue.IndexOf('.'));
                    activeYr2 = format.Substring(0, 4);
                }
            }

            if (rNNFiscalYrEnd.Length != 0)
            {
                svalue = (string)rNNFiscalYrEnd[0]["value"];

                if (svalue.IndexOf('.') > 0)
                {
                    format = svalue.Substring(0, svalue.IndexOf('.'));
                    activeYr3 = format.Substring(0, 4);
                }
            }


            // Only columns 2, 4 and 6 are checked, since the three fiscal-year references can only
            // match among the first three year columns. An unmatched reference keeps column −1.
            for (int kolFY = 2; kolFY < 8; kolFY = kolFY + 1, kolFY = kolFY + 1)
            {
                format = (string)fpSpread1.Sheets[0].Cells[3, kolFY].Value;
                // Drops the "FY-" prefix written by FillSpread_ActualAndEstimated, leaving just
                // the year.
                format = format.Substring(3);

                // The checks are else-if, so a column that matches activeYr1 is never assigned to
                // column2 or column3.
                if (string.Compare(activeYr1, format, true) == 0)
                {
                    column1 = kolFY;
                }
                else if (string.Compare(activeYr2, format, true) == 0)
                {
                    column2 = kolFY;
                }
                else if (string.Compare(activeYr3, format, true) == 0)
                {
                    column3 = kolFY;
                }
            }

            double valueD = 0;
            double srValueD = 0;
            double valueRD = 0;
            double srValueDD = 0;

            int i = 0;
            int count = 0;
            double value = 0;
            bool HAC = false;

            // The four sums and flags are reset for each year column. Each metric then follows the
            // same pattern: sum the parseable cells, and treat the quarters as actuals only if
            // none has a non-black fore color.
            for (int kol = 2; kol < fpSpread1.Sheets[0].ColumnCount; kol = kol + 2)
            {
                valueD = 0;
                srValueD = 0;
                valueRD = 0;
                srValueDD = 0;

                HAC = false;
                count = 0;

                yrReference = "";


                // Revenue uses rows 4, 8, 12, 16 and 20 of the column. The total needs exactly
                // four parseable values there.
                for (i = 4; i < 24; i = i + 4)
                {
                    value = 0;
                    if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, kol].Value, out value))
                    {
                        count++;
                        valueD += value;

                        // The estimate cells written by FillEstimateQuoter carry
                        // TableEstimateColor, so any cell that is not black marks the total as not
                        // fully reported.
                        if (fpSpread1.Sheets[0].Cells[i, kol].ForeColor != Color.Black) HAC = true;

                    }
                }

                // For example, quarters of 100, 120, 90 and 110, all in black, give "420   ".
                if (!HAC && count == 4)
                {
                    fpSpread1.Sheets[0].Cells[20, kol].Value = valueD.ToString("#,##0") + "   ";
                }
                else
                {
                    // Picks the consensus reference matching this column's fiscal year. A column
                    // that matches none keeps an empty reference.
                    if (kol == column1)
                        yrReference = "F(0)ConsensusSalesEstimate";
                    else if (kol == column2)
                        yrReference = "F(1)ConsensusSalesEstimate";
                    else if (kol == column3)
                        yrReference = "F(2)ConsensusSalesEstimate";

                    ritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (ritems.Length != 0)
                    {
                        svalue = (string)ritems[0]["value"];
                        format = (string)ritems[0]["frm"];

                        // The first row's "frm" is used as the numeric format. An invalid value
                        // leaves the cell unchanged.
                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[20, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[20, kol].ForeColor = Properties.Settings.Default.TableEstimateColor;
                        }
                    }
                }

                count = 0;

                yrReference = "";
                HAC = false;


                // Net income uses rows 5, 9, 13, 17 and 21.
                for (i = 5; i < 24; i = i + 4)
                {
                    value = 0;
                    if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, kol].Value, out value))
                    {
                        count++;
                        valueRD += value;
                        if (fpSpread1.Sheets[0].Cells[i, kol].ForeColor != Color.Black) HAC = true;
                    }
                }




                // Even when all four quarters are actual, the reported yearly figure is preferred
                // over the sum when it is valid.
                if (!HAC && count == 4)
                {
                    // Indexed by distance from column1: column1 uses 1, column1 + 2 uses 2, and so
                    // on up to 5. Other columns get an empty reference.
                    if (kol == column1)
                        yrReference = "NetIncomeReported1";
                    else if (kol == column1 + 2)
                        yrReference = "NetIncomeReported2";
                    else if (kol == column1 + 4)
                        yrReference = "NetIncomeReported3";
                    else if (kol == column1 + 6)
                        yrReference = "NetIncomeReported4";
                    else if (kol == column1 + 8)
                        yrReference = "NetIncomeReported5";

                    nritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (nritems.Length != 0)
                    {


                        svalue = (string)nritems[0]["value"];
                        format = (string)nritems[0]["frm"];

                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[21, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[21, kol].ForeColor = Color.Black;
                        }
                        else
                        {
                            // Falls back to the quarter sum when the reported value fails
                            // validation or no row comes back.
                            fpSpread1.Sheets[0].Cells[21, kol].Value = valueRD.ToString("#,##0") + "   ";
                        }
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[21, kol].Value = valueRD.ToString("#,##0") + "   ";
                    }
                }
                else
                {

                    // Same consensus lookup as revenue, for net income.
                    if (kol == column1)
                        yrReference = "F(0)ConsensusNetIncEstimate";
                    else if (kol == column2)
                        yrReference = "F(1)ConsensusNetIncEstimate";
                    else if (kol == column3)
                        yrReference = "F(2)ConsensusNetIncEstimate";


                    ritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (ritems.Length != 0)
                    {
                        svalue = (string)ritems[0]["value"];
                        format = (string)ritems[0]["frm"];

                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[21, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[21, kol].ForeColor = Properties.Settings.Default.TableEstimateColor;
                        }
                    }
                }

                count = 0;

                yrReference = "";
                HAC = false;

                // EPS uses rows 6, 10, 14, 18 and 22. It has no reported-year lookup, only the sum
                // or the consensus.
                for (i = 6; i < 24; i = i + 4)
                {
                    value = 0;
                    if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, kol].Value, out value))
                    {
                        count++;
                        srValueDD += value;
                        if (fpSpread1.Sheets[0].Cells[i, kol].ForeColor != Color.Black) HAC = true;
                    }
                }

                if (!HAC && count == 4)
                {
                    // "F" is the standard fixed-point format with the culture's default number of
                    // decimals.
                    fpSpread1.Sheets[0].Cells[22, kol].Value = srValueDD.ToString("F") + "   ";
                }
                else
                {
                    if (kol == column1)
                        yrReference = "F(0)ConsensusEstimateValue";
                    else if (kol == column2)
                        yrReference = "F(1)ConsensusEstimateValue";
                    else if (kol == column3)
                        yrReference = "F(2)ConsensusEstimateValue";


                    ritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (ritems.Length != 0)
                    {
                        svalue = (string)ritems[0]["value"];
                        format = (string)ritems[0]["frm"];

                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[22, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[22, kol].ForeColor = Properties.Settings.Default.TableEstimateColor;
                        }
                    }
                }



                count = 0;

                yrReference = "";
                HAC = false;
                // Dividends use rows 7, 11, 15, 19 and 23. They are handled like net income, but
                // with the ActYearDiv references and two-decimal sums.
                for (i = 7; i < 24; i = i + 4)
                {
                    value = 0;
                    if (double.TryParse((string)fpSpread1.Sheets[0].Cells[i, kol].Value, out value))
                    {
                        srValueD += value;
                        count++;
                        if (fpSpread1.Sheets[0].Cells[i, kol].ForeColor != Color.Black) HAC = true;
                    }
                }

                if (!HAC && count == 4)
                {
                    // Uses the same column1-offset mapping as NetIncomeReported1–5.
                    if (kol == column1)
                        yrReference = "ActYearDiv1";
                    else if (kol == column1 + 2)
                        yrReference = "ActYearDiv2";
                    else if (kol == column1 + 4)
                        yrReference = "ActYearDiv3";
                    else if (kol == column1 + 6)
                        yrReference = "ActYearDiv4";
                    else if (kol == column1 + 8)
                        yrReference = "ActYearDiv5";

                    nritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (nritems.Length != 0)
                    {
                        svalue = (string)nritems[0]["value"];
                        format = (string)nritems[0]["frm"];

                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[23, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[23, kol].ForeColor = Color.Black;
                        }
                        else
                        {
                            // Falls back to the summed quarterly dividends when the reported value
                            // is invalid.
                            fpSpread1.Sheets[0].Cells[23, kol].Value = srValueD.ToString("#,##0.00") + "   ";
                        }
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[23, kol].Value = srValueD.ToString("#,##0.00") + "   ";
                    }
                }
                else
                {
                    // Consensus dividend estimate for the matching fiscal year, drawn in the
                    // estimate color.
                    if (kol == column1)
                        yrReference = "F(0)ConsensusDivEstimate";
                    else if (kol == column2)
                        yrReference = "F(1)ConsensusDivEstimate";
                    else if (kol == column3)
                        yrReference = "F(2)ConsensusDivEstimate";

                    ritems = requestManager.GetResponseByKey(action.initStateKey, yrReference, null, "tkrFakeCell", "V");

                    if (ritems.Length != 0)
                    {
                        svalue = (string)ritems[0]["value"];
                        format = (string)ritems[0]["frm"];

                        if (CommonFunctions.ValidateValue(svalue))
                        {
                            fpSpread1.Sheets[0].Cells[23, kol].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                            fpSpread1.Sheets[0].Cells[23, kol].ForeColor = Properties.Settings.Default.TableEstimateColor;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Writes one quarter's estimate set down four consecutive rows of one column: revenue at
        /// firstRowForQuoter, then net income, EPS and dividend. Each comes from the first row of
        /// its response, formatted with that row's "frm" plus three trailing spaces, and colored
        /// TableEstimateColor. An empty array or a value failing ValidateValue leaves that cell
        /// untouched. svalue and format end up holding the last value and format read.
        /// </summary>
        private void FillEstimateQuoter(ref string svalue, ref string format, int columnForFiling, int firstRowForQuoter, DataRow[] estimateRev, DataRow[] estimateNet, DataRow[] estimateEPS, DataRow[] estimateDiv)
        {
            if (estimateRev.Length != 0)
            {
                svalue = (string)estimateRev[0]["value"];
                format = (string)estimateRev[0]["frm"];

                if (CommonFunctions.ValidateValue(svalue))
                {
                    // The estimate color set here is what FillSummDataToYear later detects as
                    // non-black to choose the consensus year value.
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter, columnForFiling].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter, columnForFiling].ForeColor = Properties.Settings.Default.TableEstimateColor;
                }
            }

            if (estimateNet.Length != 0)
            {
                svalue = (string)estimateNet[0]["value"];
                format = (string)estimateNet[0]["frm"];

                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 1, columnForFiling].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 1, columnForFiling].ForeColor = Properties.Settings.Default.TableEstimateColor;
                }
            }

            if (estimateEPS.Length != 0)
            {
                svalue = (string)estimateEPS[0]["value"];
                format = (string)estimateEPS[0]["frm"];

                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 2, columnForFiling].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 2, columnForFiling].ForeColor = Properties.Settings.Default.TableEstimateColor;
                }
            }

            if (estimateDiv.Length != 0)
            {
                svalue = (string)estimateDiv[0]["value"];
                format = (string)estimateDiv[0]["frm"];

                if (CommonFunctions.ValidateValue(svalue))
                {
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 3, columnForFiling].Value = Convert.ToDouble(svalue).ToString(format) + "   ";
                    fpSpread1.Sheets[0].Cells[firstRowForQuoter + 3, columnForFiling].ForeColor = Properties.Settings.Default.TableEstimateColor;
                }
            }
        }



    }
}
