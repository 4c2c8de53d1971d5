/*
 * Builds derived financial lines by summing or netting several raw statement fields, and handles
 * the grid, layout and floating-chart events of the detailed statement view. Each Calculate method
 * parses its string inputs and skips any that fail to parse. The first value that parses seeds the
 * total, and the result is formatted with two decimals, or "N/A" when nothing parses. The history
 * combo box drives SetHistoryView, which shows or hides grid columns using values from
 * fiscalYearsEnd as column boundaries, and InitHistoryForChart, which zooms the floating chart to
 * the same span. A click on a column 0 label opens the floating chart through InitFloatChart, a
 * click on a blue header cell calls GoToSECReport, and MouseMove uses that same blue color to show
 * a hand cursor.
 */
using System;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Steema.TeeChart;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace DorteRo.Financials.DatailedStandardized
{
    public partial class FinancialsDatailedStandardized : BaseHolderControl
    {
        #region Methods
        /// <summary>
        /// Adds PPD, DCGC, DTAC, CTADX and OCABS, using only the inputs that parse as doubles.
        /// value starts as NaN, so a set where nothing parses returns "N/A" rather than "0.00".
        /// Example: PPD "10", DCGC "N/A", DTAC "2.5" and the other two empty gives 12.5, returned
        /// as "12.50".
        /// </summary>
        private string CalculatedtOtherCurrentAssets(string PPD, string DCGC, string DTAC, string CTADX,
            string OCABS)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;

            try
            {
                if (double.TryParse(PPD, out part1))
                {
                    // No NaN test is needed for the first input, because value is still NaN at
                    // this point.
                    value = part1;
                }
                if (double.TryParse(DCGC, out part2))
                {
                    // The NaN test separates "nothing parsed yet" from a real running total. The
                    // first input that parses replaces the NaN instead of being swallowed by it,
                    // and every later block repeats this pattern.
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                if (double.TryParse(DTAC, out part3))
                {
                    value = !double.IsNaN(value) ? value + part3 : part3;
                }
                if (double.TryParse(CTADX, out part4))
                {
                    value = !double.IsNaN(value) ? value + part4 : part4;
                }
                if (double.TryParse(OCABS, out part5))
                {
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }

                // The custom format "##.00" always prints two decimals but drops a zero integer
                // part, so 0.5 becomes ".50" and -0.25 becomes "-.25".
                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                // Any exception during parsing or formatting ends in the same "N/A" that is
                // returned when no input parses.
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Sums up to eleven inputs with the same NaN-seeded pattern. Every parseable field is
        /// added and every unparseable one is skipped, so a single parseable field is returned on
        /// its own.
        /// </summary>
        private string CalculatedOtherNonCurrentAssets(string NPPER, string SWA, string MSLTB, string ZADVA, string ARLT,
            string LINV, string DCG, string DTALT, string LTADX, string PPRA, string OLTAB)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;
            double part6 = 0;
            double part7 = 0;
            double part8 = 0;
            double part9 = 0;
            double part10 = 0;
            double part11 = 0;

            try
            {
                if (double.TryParse(NPPER, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(SWA, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                if (double.TryParse(MSLTB, out part3))
                {
                    value = !double.IsNaN(value) ? value + part3 : part3;
                }
                if (double.TryParse(ZADVA, out part4))
                {
                    value = !double.IsNaN(value) ? value + part4 : part4;
                }
                if (double.TryParse(ARLT, out part5))
                {
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }
                if (double.TryParse(LINV, out part6))
                {
                    value = !double.IsNaN(value) ? value + part6 : part6;
                }
                if (double.TryParse(DCG, out part7))
                {
                    value = !double.IsNaN(value) ? value + part7 : part7;
                }
                if (double.TryParse(DTALT, out part8))
                {
                    value = !double.IsNaN(value) ? value + part8 : part8;
                }
                if (double.TryParse(LTADX, out part9))
                {
                    value = !double.IsNaN(value) ? value + part9 : part9;
                }
                if (double.TryParse(PPRA, out part10))
                {
                    value = !double.IsNaN(value) ? value + part10 : part10;
                }
                if (double.TryParse(OLTAB, out part11))
                {
                    value = !double.IsNaN(value) ? value + part11 : part11;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Adds LPCBS and ZCCAP. If only one of them parses, that value is the result; for example
        /// LPCBS "7" and ZCCAP "" give "7.00".
        /// </summary>
        private string CalculatedCurrentDebt(string LPCBS, string ZCCAP)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;

            try
            {
                if (double.TryParse(LPCBS, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(ZCCAP, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";

            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Totals eight fields, all added, under the shared rules: inputs that fail to parse are
        /// skipped, and the result is "N/A" when none parse.
        /// </summary>
        private string CalculatedOtherLongTermLiabilities(string MINC, string URNC, string PPRL, string DTLNC,
            string MRPST, string PSS, string LTDOP, string ONCLB)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;
            double part6 = 0;
            double part7 = 0;
            double part8 = 0;

            try
            {
                if (double.TryParse(MINC, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(URNC, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                if (double.TryParse(PPRL, out part3))
                {
                    value = !double.IsNaN(value) ? value + part3 : part3;
                }
                if (double.TryParse(DTLNC, out part4))
                {
                    value = !double.IsNaN(value) ? value + part4 : part4;
                }
                if (double.TryParse(MRPST, out part5))
                {
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }
                if (double.TryParse(PSS, out part6))
                {
                    value = !double.IsNaN(value) ? value + part6 : part6;
                }
                if (double.TryParse(LTDOP, out part7))
                {
                    value = !double.IsNaN(value) ? value + part7 : part7;
                }
                if (double.TryParse(ONCLB, out part8))
                {
                    value = !double.IsNaN(value) ? value + part8 : part8;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Nets fifteen fields with mixed signs. ICAPX, NRIE, AW, RC, GWIMP and LITIG are
        /// subtracted; ME, RENTI, GLSAI, GLSII, PSDS, EQIIS, PTMIN, IIXTC and NOIEI are added.
        /// Example: ICAPX "100", ME "30" and the rest unparseable gives -100 + 30 = -70, returned
        /// as "-70.00".
        /// </summary>
        private string CalculateNonOperating(string ICAPX, string NRIE, string AW, string RC, string ME, string RENTI,
            string GWIMP, string LITIG, string GLSAI, string GLSII, string PSDS, string EQIIS, string PTMIN, string IIXTC, string NOIEI)
        {

            double value = double.NaN;
            string result = "N/A";
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;
            double part6 = 0;
            double part7 = 0;
            double part8 = 0;
            double part9 = 0;
            double part10 = 0;
            double part11 = 0;
            double part12 = 0;
            double part13 = 0;
            double part14 = 0;
            double part15 = 0;

            try
            {
                if (double.TryParse(ICAPX, out part1))
                {
                    // When a subtracted field is the first to parse, the total is seeded with its
                    // negation. This keeps the sign rule intact whichever fields are missing.
                    value = !double.IsNaN(value) ? value - part1 : -part1;
                }
                if (double.TryParse(NRIE, out part2))
                {
                    value = !double.IsNaN(value) ? value - part2 : -part2;
                }
                if (double.TryParse(AW, out part3))
                {
                    value = !double.IsNaN(value) ? value - part3 : -part3;
                }
                if (double.TryParse(RC, out part4))
                {
                    value = !double.IsNaN(value) ? value - part4 : -part4;
                }
                if (double.TryParse(ME, out part5))
                {
                    // ME and RENTI switch to addition.
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }
                if (double.TryParse(RENTI, out part6))
                {
                    value = !double.IsNaN(value) ? value + part6 : part6;
                }
                if (double.TryParse(GWIMP, out part7))
                {
                    // GWIMP and LITIG go back to subtraction.
                    value = !double.IsNaN(value) ? value - part7 : -part7;
                }
                if (double.TryParse(LITIG, out part8))
                {
                    value = !double.IsNaN(value) ? value - part8 : -part8;
                }
                if (double.TryParse(GLSAI, out part9))
                {
                    // Every field from GLSAI onward is added.
                    value = !double.IsNaN(value) ? value + part9 : part9;
                }
                if (double.TryParse(GLSII, out part10))
                {
                    value = !double.IsNaN(value) ? value + part10 : part10;
                }
                if (double.TryParse(PSDS, out part11))
                {
                    value = !double.IsNaN(value) ? value + part11 : part11;
                }
                if (double.TryParse(EQIIS, out part12))
                {
                    value = !double.IsNaN(value) ? value + part12 : part12;
                }
                if (double.TryParse(PTMIN, out part13))
                {
                    value = !double.IsNaN(value) ? value + part13 : part13;
                }
                if (double.TryParse(IIXTC, out part14))
                {
                    value = !double.IsNaN(value) ? value + part14 : part14;
                }
                if (double.TryParse(NOIEI, out part15))
                {
                    value = !double.IsNaN(value) ? value + part15 : part15;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Adds RD and IPRDX, returning either one alone when the other does not parse.
        /// </summary>
        private string CalculateRandD(string RD, string IPRDX)
        {
            double value = double.NaN;
            string result = "N/A";
            double part1 = 0;
            double part2 = 0;

            try
            {
                if (double.TryParse(RD, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(IPRDX, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Adds IEXO, IINCO, RENTX, PENSX and RMA, and subtracts OTIEI. Example: IEXO "50", RMA "5"
        /// and OTIEI "8" give 47, shown as "47.00". OTIEI "8" alone gives "-8.00".
        /// </summary>
        private string CalculateOtherOperatingExpense(string IEXO, string IINCO, string RENTX, string PENSX, string RMA,
            string OTIEI)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;
            double part6 = 0;

            try
            {
                if (double.TryParse(IEXO, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(IINCO, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                if (double.TryParse(RENTX, out part3))
                {
                    value = !double.IsNaN(value) ? value + part3 : part3;
                }
                if (double.TryParse(PENSX, out part4))
                {
                    value = !double.IsNaN(value) ? value + part4 : part4;
                }
                if (double.TryParse(RMA, out part5))
                {
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }
                if (double.TryParse(OTIEI, out part6))
                {
                    // The negated seed keeps OTIEI subtracted even when it is the only field that
                    // parsed.
                    value = !double.IsNaN(value) ? value - part6 : -part6;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Adds eight cash-flow fields. The out variables are numbered out of parameter order, and
        /// CFRC is read after ONCT. Since every term is added, the visit order only affects
        /// floating-point rounding, and the result is the sum of the parseable inputs.
        /// </summary>
        private string CalculatedTotalNonCashItems(string ZCFTO, string CFDT, string CFDO, string CFEXT, string CEAC,
            string CFENL, string CFRC, string ONCT)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;
            double part3 = 0;
            double part4 = 0;
            double part5 = 0;
            double part6 = 0;
            double part7 = 0;
            double part8 = 0;

            try
            {
                if (double.TryParse(ZCFTO, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(CFDT, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }
                if (double.TryParse(CFDO, out part3))
                {
                    value = !double.IsNaN(value) ? value + part3 : part3;
                }
                if (double.TryParse(CFEXT, out part4))
                {
                    value = !double.IsNaN(value) ? value + part4 : part4;
                }
                if (double.TryParse(CEAC, out part7))
                {
                    value = !double.IsNaN(value) ? value + part7 : part7;
                }
                if (double.TryParse(CFENL, out part8))
                {
                    value = !double.IsNaN(value) ? value + part8 : part8;
                }
                if (double.TryParse(ONCT, out part6))
                {
                    value = !double.IsNaN(value) ? value + part6 : part6;
                }
                if (double.TryParse(CFRC, out part5))
                {
                    value = !double.IsNaN(value) ? value + part5 : part5;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }


        /// <summary>
        /// Adds CFAMI and CFAMD under the shared rule: unparseable inputs are skipped and the total
        /// is seeded from NaN.
        /// </summary>
        private string CalculateAmortizationofIntangibleAssets(string CFAMI, string CFAMD)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;

            try
            {
                if (double.TryParse(CFAMI, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(CFAMD, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Adds FERA and OT4 the same way, returning "N/A" only when neither parses.
        /// </summary>
        private string CalculatedOtherCashFlows(string FERA, string OT4)
        {
            string result = "N/A";

            double value = double.NaN;
            double part1 = 0;
            double part2 = 0;

            try
            {
                if (double.TryParse(FERA, out part1))
                {
                    value = !double.IsNaN(value) ? value + part1 : part1;
                }
                if (double.TryParse(OT4, out part2))
                {
                    value = !double.IsNaN(value) ? value + part2 : part2;
                }

                result = !double.IsNaN(value) ? value.ToString("##.00") : "N/A";
            }
            catch
            {
                result = "N/A";
            }

            return result;
        }

        /// <summary>
        /// Grid columns are re-filtered first. The floating chart is then zoomed to the same
        /// interval text, but only while its panel is visible.
        /// </summary>
        private void comboBoxHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetHistoryView();
            if (panelFloatChart.Visible)
            {
                // The selected item is a string such as "5 Years", which the switch statements in
                // SetHistoryView and InitHistoryForChart compare literally.
                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

                InitHistoryForChart(interval);
            }
        }

        /// <summary>
        /// Shows only the grid columns that cover the chosen history span. The span for N years
        /// reads fiscalYearsEnd at index N+1, so "1 Year" uses index 2 and "10 Years" uses index
        /// 11. Descending order keeps the leftmost columns; ascending order keeps the rightmost
        /// columns plus the first three. ShowHideEst runs at the end of every call.
        /// </summary>
        private void SetHistoryView()
        {
            // When notChangePiriods is true, column visibility is left as it is and only
            // ShowHideEst runs.
            if (!notChangePiriods)
            {
                int hide = 0;
                int rightHide = fpSpread1.Sheets[0].ColumnCount - 3;

                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];
                int additional = 0;


                if (rbDescendingDate.Checked)
                {
                    // In descending order with rbChange checked, the boundary moves one column
                    // left, so one fewer column is shown.
                    additional = rbChange.Checked ? 1 : 0;

                    // The span is applied only when fiscalYearsEnd has more than 30 entries, which
                    // covers every index up to 26 read below. Otherwise hide stays 0 and every
                    // column is shown.
                    if (fiscalYearsEnd.Count > 30)
                    {
                        switch (interval)
                        {
                            case "1 Year":
                                hide = fiscalYearsEnd[2] - additional;
                                break;

                            case "2 Years":
                                hide = fiscalYearsEnd[3] - additional;
                                break;

                            case "3 Years":
                                hide = fiscalYearsEnd[4] - additional;
                                break;

                            case "5 Years":
                                hide = fiscalYearsEnd[6] - additional;
                                break;

                            case "10 Years":
                                hide = fiscalYearsEnd[11] - additional;
                                break;

                            case "15 Years":
                                hide = fiscalYearsEnd[16] - additional;
                                break;

                            case "20 Years":
                                hide = fiscalYearsEnd[21] - additional;
                                break;

                            case "25 Years":
                                hide = fiscalYearsEnd[26] - additional;
                                break;

                            // A value of 0 means "show all" to the loop below.
                            case "Max":
                                hide = 0;
                                break;
                        }
                    }

                    rightHide = fpSpread1.Sheets[0].ColumnCount;

                    // Columns left of the boundary stay visible and the rest are hidden. Example:
                    // "5 Years" with fiscalYearsEnd[6] = 25 and rbChange checked gives hide = 24,
                    // so columns 0 to 23 show and column 24 onward is hidden.
                    for (int i = 0; i < fpSpread1.Sheets[0].ColumnCount; i++)
                    {
                        if (hide == 0)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else if (i < hide)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                        }
                    }
                }
                else
                {
                    // Ascending order reads fiscalYearsEnd without a length check, so the list
                    // must hold an entry at the index the chosen span uses.
                    switch (interval)
                    {
                        case "1 Year":
                            hide = fiscalYearsEnd[2];
                            break;

                        case "2 Years":
                            hide = fiscalYearsEnd[3];
                            break;

                        case "3 Years":
                            hide = fiscalYearsEnd[4];
                            break;

                        case "5 Years":
                            hide = fiscalYearsEnd[6];
                            break;

                        case "10 Years":
                            hide = fiscalYearsEnd[11];
                            break;

                        case "15 Years":
                            hide = fiscalYearsEnd[16];
                            break;

                        case "20 Years":
                            hide = fiscalYearsEnd[21];
                            break;

                        case "25 Years":
                            hide = fiscalYearsEnd[26];
                            break;

                        case "Max":
                            hide = 0;
                            break;
                    }

                    additional = 0;

                    // Annual mode moves the cut two columns to the right, which hides two more of
                    // the leading data columns.
                    if (rbAnnual.Checked)
                    {
                        additional = 2;
                    }
                    else
                    {
                        additional = 0;
                    }

                    // leaveToDisplay is the last index that can be hidden; every column after it
                    // stays visible. Example: 60 columns, hide = 25 and annual mode give 60 - 25 +
                    // 2 = 37, so columns 38 to 59 show, along with columns 0 to 2.
                    int leaveToDisplay = hide != 0 ? fpSpread1.Sheets[0].ColumnCount - hide + additional : 0;

                    for (int i = fpSpread1.Sheets[0].ColumnCount - 1; i >= 0; i--)
                    {
                        if (hide == 0)
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else if (i == 0 || i == 1 || i == 2 || i > leaveToDisplay)
                        {
                            // Columns 0, 1 and 2 are kept whatever the span.
                            fpSpread1.Sheets[0].Columns[i].Visible = true;
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Columns[i].Visible = false;
                        }
                    }

                    // This runs after the loop and overrides its result for the last column,
                    // including when hide is 0. The last column is hidden when either change
                    // option is checked and shown otherwise.
                    if (rbChange.Checked || rbChangeQ4.Checked)
                    {
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = false;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Columns[fpSpread1.Sheets[0].ColumnCount - 1].Visible = true;
                    }
                }
            }

            ShowHideEst();
        }

        /// <summary>
        /// After a resize, row and column sizes are recomputed. With more than three columns, cell
        /// (3, 3) becomes active and is scrolled to the top-left corner of the view.
        /// </summary>
        private void fpSpread1_Resize(object sender, System.EventArgs e)
        {
            SetRowsAndColsSize(true);
            if (fpSpread1.Sheets[0].Columns.Count > 3)
            {
                fpSpread1.Sheets[0].SetActiveCell(3, 3, true);
                fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
            }
        }

        /// <summary>
        /// Switching between annual and quarterly relabels rbChange, shows rbChangeQ4 only in
        /// quarterly mode, closes the floating chart and reloads the data. Nothing happens while
        /// timeOfInitRequest or notChangePiriods is set.
        /// </summary>
        private void rbAnnual_CheckedChanged(object sender, EventArgs e)
        {
            if (!timeOfInitRequest && !notChangePiriods)
            {
                if (rbAnnual.Checked)
                {
                    rbChange.Text = "% Y/Y [Y-1]";
                    rbChangeQ4.Visible = false;
                    // rbChangeQ4 is about to be hidden, so if it was checked, rbChange is checked
                    // instead.
                    if (rbChangeQ4.Checked)
                    {
                        rbChange.Checked = true;
                    }
                }
                else
                {
                    rbChange.Text = "% Q/Q [Q-1]";
                    rbChangeQ4.Visible = true;
                }

                // The floating chart is cleared before the reload so it does not keep series built
                // for the other period type.
                ClearFloatChart();

                // The income statement and cash flow keys reload through DoDisplay, unless itIsADR
                // is set. Every other case, including the ADR case, refills the grid with
                // FillSpread.
                if (action.initStateKey == "IncomeStatementTableDetailed" ||
                    action.initStateKey == "CashFlowAnalysisTableDetailed")
                {
                    if (!itIsADR)
                    {
                        DoDisplay();
                        return;
                    }
                }

                FillSpread();
            }
        }

        /// <summary>
        /// Lays out the title pad and the management group box across the panel width. At 1050
        /// pixels or less, the group box sits at a fixed left of 648 and the title pad is 644 wide.
        /// When the box is hidden and the panel is wider than 644, the pad takes the full panel
        /// width instead. Wider panels pin the box to the right edge with a 4-pixel margin and
        /// stretch the pad to 2 pixels short of it. Example: width 1400 and box width 300 give box
        /// left 1096 and pad width 1094.
        /// </summary>
        private void panelManagement_Resize(object sender, System.EventArgs e)
        {
            if (panelManagement.Width <= 1050)
            {
                panelTitlePad.Anchor = AnchorStyles.Left;
                groupBoxManage.Anchor = AnchorStyles.Left;
                groupBoxManage.Left = 648;
                if (groupBoxManage.Visible)
                {
                    panelTitlePad.Width = 644;
                }
                else
                {
                    if (panelManagement.Width <= 644)
                    {
                        panelTitlePad.Width = 644;
                    }
                    else
                    {
                        panelTitlePad.Width = panelManagement.Width;
                    }
                }
            }
            else
            {
                groupBoxManage.Left = panelManagement.Width - groupBoxManage.Width - 4;
                groupBoxManage.Anchor = AnchorStyles.Right;
                if (groupBoxManage.Visible)
                {
                    panelTitlePad.Width = groupBoxManage.Left - 2;
                }
                else
                {
                    panelTitlePad.Width = panelManagement.Width;
                }
                panelTitlePad.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            }
        }

        /// <summary>
        /// Refills the grid when the common-size option changes, unless notChangePiriods is set.
        /// </summary>
        private void rbCommonSize_CheckedChanged(object sender, EventArgs e)
        {
            if (!notChangePiriods)
            {
                FillSpread();
            }
        }

        /// <summary>
        /// Gives hover feedback: the label of the row under the pointer turns blue, and a hand
        /// cursor shows over a non-empty label or a blue header cell. Nothing happens when the
        /// management group box is hidden or whoI is partOfReport, the same conditions under which
        /// CellClick cancels every click.
        /// </summary>
        private void fpSpread1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                return;
            }

            int column = 0;
            int row = 0;

            // Combined width of columns 0 and 1, plus one pixel.
            int firstColumnWidth = (int)(fpSpread1.Sheets[0].Columns[0].Width + fpSpread1.Sheets[0].Columns[1].Width + 1);

            int X = e.X;
            int Y = e.Y;
            bool specialHand = false;

            // Over the first two columns, the hit test is shifted right by their width so it lands
            // on a later cell in the same row. specialHand records that the pointer is actually
            // over the label area.
            if (X < firstColumnWidth)
            {
                specialHand = true;
                X += firstColumnWidth;
            }

            // The else branch below treats a column of -1 as a point outside the grid cells.
            FarPoint.Win.Spread.Model.CellRange cr = fpSpread1.GetCellFromPixel(0, 0, X, Y);
            column = cr.Column;
            row = cr.Row;

            // Rows 0 to 2 never get row highlighting; only rows from 3 onward do.
            if (column >= 0 && row > 2)
            {
                // CellClick cancels clicks on a blank label, so the hand cursor is withheld for
                // it.
                if (((string)(object)fpSpread1.Sheets[0].Cells[row, 0].Value).Trim() == string.Empty)
                {
                    specialHand = false;
                }
                // Making the row active and selecting its first cell gives the row highlight.
                fpSpread1.Sheets[0].ActiveRowIndex = row;
                fpSpread1.Sheets[0].AddSelection(row, 0, 1, 1);
                if (specialHand)
                {
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                }
                else
                {
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, this.defaultCursor);
                }
                // Every label is reset to black before the current one turns blue, so at most one
                // label is highlighted at a time.
                for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                {
                    fpSpread1.Sheets[0].Cells[i, 0].ForeColor = System.Drawing.Color.Black;
                }
                fpSpread1.Sheets[0].Cells[row, 0].ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                if (column == -1)
                {
                    // Outside the cells, the hit test is repeated 20 pixels lower, so a pointer
                    // just above the grid can resolve to row 0.
                    cr = fpSpread1.GetCellFromPixel(0, 0, e.X, e.Y + 20);
                    column = cr.Column;
                    row = cr.Row;

                    // A blue cell in row 0, from column 3 on, gets the hand cursor. CellClick also
                    // requires a valid date in row 1 before opening a report for it.
                    if (column >= 3 && row == 0 && fpSpread1.Sheets[0].Cells[row, column].ForeColor == System.Drawing.Color.Blue)
                    {
                        fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, Cursors.Hand);
                    }
                    else
                    {
                        for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                        {
                            fpSpread1.Sheets[0].Cells[i, 0].ForeColor = System.Drawing.Color.Black;
                        }
                        fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, this.defaultCursor);
                    }
                }
                else
                {
                    // The pointer is over a cell that gets no highlight, so the labels and cursor
                    // are reset.
                    for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
                    {
                        fpSpread1.Sheets[0].Cells[i, 0].ForeColor = System.Drawing.Color.Black;
                    }
                    fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, this.defaultCursor);
                }
            }
        }


        /// <summary>
        /// Routes clicks. A non-empty label in column 0, below row 2, opens the floating chart. Row
        /// 0, columns 0 and 1, expand or collapse all rows. Other row 0 cells open a report when
        /// linked. Every other click is cancelled, as is any click while the management box is
        /// hidden or whoI is partOfReport.
        /// </summary>
        private void fpSpread1_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            if (!groupBoxManage.Visible || whoI == whoIam.partOfReport)
            {
                e.Cancel = true;
                return;
            }

            int column = e.Column;
            int row = e.Row;

            if (column == 0 && row > 2)
            {
                // Rows with an empty label get no chart, and the click is cancelled.
                if ((string)(object)fpSpread1.Sheets[0].Cells[row, column].Value != string.Empty)
                {
                    InitFloatChart(row, column, e);
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                if (row == 0)
                {
                    if (column == 0 || column == 1)
                    {
                        // Selection switches to whole rows while expanding or collapsing, then
                        // back to single cells before returning. Row 3 is made active and the
                        // selection is cleared.
                        fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                        if (column == 0)
                        {
                            ExpandAll();
                        }
                        if (column == 1)
                        {
                            CollapsAll();
                        }
                        fpSpread1.Sheets[0].ActiveRowIndex = 3;
                        fpSpread1.Sheets[0].ClearSelection();
                        e.Cancel = true;
                        fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;
                        return;
                    }
                }

                if (row == 0)
				{
					// A header cell opens a report only when it is drawn in blue and row 1 below
					// it holds a string that CommonFunctions.ValidateDate accepts. MouseMove uses
					// the same blue test for its hand cursor.
					if (fpSpread1.Sheets[0].Cells[1, column].Value != null &&
						fpSpread1.Sheets[0].Cells[0, column].ForeColor == System.Drawing.Color.Blue &&
						CommonFunctions.ValidateDate((string)((object)(fpSpread1.Sheets[0].Cells[1, column].Value))))
					{
						DateTime Ddate = System.Convert.ToDateTime((string)((object)(fpSpread1.Sheets[0].Cells[1, column].Value)));
						int type = 0;
						// The report type code follows the statement key: 0 for income statement,
						// 1 for balance sheet, 2 for cash flow, and 0 for any other key.
						switch (action.initStateKey)
						{
							case "IncomeStatementTableDetailed":
								type = 0;
								break;

							case "BalanceSheetTableDetailed":
								type = 1;
								break;

							case "CashFlowAnalysisTableDetailed":
								type = 2;
								break;

							default:
								type = 0;
								break;
						}

						// The date string from row 1 is passed as it stands, together with "A" for
						// annual or "Q" for quarterly periods.
						GoToSECReport(context.ticker, (string)((object)(fpSpread1.Sheets[0].Cells[1, column].Value)), type,
							rbAnnual.Checked ? "A" : "Q", true);
					}

					// Whether or not a report opened, the selection is reset to row 4 from column
					// 1 across ColumnCount columns, row 3 is made active and the click is
					// cancelled.
					fpSpread1.Sheets[0].ClearSelection();
					fpSpread1.Sheets[0].ActiveRowIndex = 3;
					fpSpread1.Sheets[0].AddSelection(4, 1, 1, fpSpread1.Sheets[0].ColumnCount);
					fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Cell;

					e.Cancel = true;
					return;
				}
                // Any cell outside the column 0 labels and row 0 has its click cancelled.
                e.Cancel = true;
            }
        }



        /// <summary>
        /// Undoes the hover state left by MouseMove: the selection is cleared, all labels go back
        /// to black and the default cursor returns.
        /// </summary>
        private void fpSpread1_MouseLeave(object sender, System.EventArgs e)
        {
            fpSpread1.Sheets[0].ClearSelection();

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                fpSpread1.Sheets[0].Cells[i, 0].ForeColor = System.Drawing.Color.Black;
            }
            fpSpread1.SetCursor(FarPoint.Win.Spread.CursorType.Normal, defaultCursor);
        }


        /// <summary>
        /// Closing the panel goes through ClearFloatChart, so the series, axes and menu checks are
        /// reset as well.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearFloatChart();
        }

        #region

        /// <summary>
        /// Hides the floating chart and returns it to its default state: both series empty, the
        /// bottom axis automatic, only maxToolStripMenuItem checked among the history items, and
        /// the scale handler run when the scale is not linear.
        /// </summary>
        private void ClearFloatChart()
        {
            floatChartIsDisplayed = false;
            panelFloatChart.Visible = false;
            panelFloatChart.SendToBack();
            this.line1.Clear();
            this.bar1.Clear();

            this.topChart.Axes.Bottom.Automatic = true;

            // All history items are unchecked first, so maxToolStripMenuItem ends up the only
            // checked one.
            for (int i = 0; i < historyToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)historyToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
            maxToolStripMenuItem.Checked = true;

            // The scale handler is called only when GetScale reports a scale other than linear. It
            // is called with null sender and arguments, as InitFloatChart also does.
            if (GetScale() != TypeOfScale.isLinear)
            {
                scaleToolStripMenuItem_Click(null, null);
            }
        }


        /// <summary>
        /// Opens the floating chart for a grid row. The panel is hidden while the chart is filled,
        /// positioned for the row, and shown again only if FillFloatChart returns true. The scale
        /// and series type in effect before filling are captured, then re-applied afterwards
        /// through the menu handlers.
        /// </summary>
        private void InitFloatChart(int row, int col, FarPoint.Win.Spread.CellClickEventArgs e)
        {
            floatChartIsDisplayed = false;
            panelFloatChart.Visible = false;
            // DoEvents processes pending window messages, so hiding the panel takes effect before
            // the chart is rebuilt.
            Application.DoEvents();

            MoveFloatChart(row, e);

            // The scale and series flags are read before FillFloatChart runs, so the earlier
            // choice can be re-applied afterwards.
            bool isLogarithmic = false;
            if (GetScale() != TypeOfScale.isLinear)
            {
                isLogarithmic = true;
            }

            bool isBar = false;
            if (this.bar1.Active)
            {
                isBar = true;
            }
            bool isLine = false;
            if (this.line1.Active)
            {
                isLine = true;
            }

            if (FillFloatChart(row, col))
            {
                string interval = (string)comboBoxHistory.Items[comboBoxHistory.SelectedIndex];

                // The chart is zoomed to the same history interval the grid uses.
                InitHistoryForChart(interval);

                // How settings are restored depends on defaultFlowIsBar. With a line default, a
                // logarithmic scale is restored with one scale call, and a bar view with two scale
                // calls followed by one bar call. With a bar default, a line view is restored with
                // one bar call and a logarithmic scale with one scale call. Each handler receives
                // null sender and arguments.
                if (!defaultFlowIsBar)
                {
                    if (isLogarithmic)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                    }

                    if (isBar)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                        scaleToolStripMenuItem_Click(null, null);
                        barToolStripMenuItem_Click(null, null);
                    }
                }
                else
                {
                    if (isLine)
                    {
                        barToolStripMenuItem_Click(null, null);
                    }
                    if (isLogarithmic)
                    {
                        scaleToolStripMenuItem_Click(null, null);
                    }
                }

                // The panel is shown and flagged as displayed only after the chart is complete. If
                // FillFloatChart returns false, the panel stays hidden and floatChartIsDisplayed
                // stays false.
                panelFloatChart.BringToFront();
                panelFloatChart.Visible = true;
                floatChartIsDisplayed = true;
                topChart.Invalidate();
                Application.DoEvents();
            }
        }


        /// <summary>
        /// Zooms the floating chart to a history interval. It counts back from the last completed
        /// fiscal year date to an earliest date, finds the line1 point nearest that date, and fixes
        /// both axes to the points from there on. It also checks the matching History menu item and
        /// sets the chart's time increment.
        /// </summary>
        private void InitHistoryForChart(string interval)
        {
            // The context control supplies LastComplitedFiscalYearDate, the date every minDate is
            // counted back from.
            BaseContextControl bcc = mainForm.executeManager.GetContextControl();
            DateTime lastFinancialStatementDate = bcc.LastComplitedFiscalYearDate;

            int yearsCount = 0;
            DateTime minDate = lastFinancialStatementDate;

            int additionalInterval = rbAnnual.Checked ? 1 : 2; //1 additional period for Annual and 2 for Quarter
            // If interval matches no case, the tag stays "max", yearsCount stays 0 (so the axes
            // are left automatic) and minDate stays the last fiscal year date.
            string toolStripItemTag = "max";
            // A span of N years sets minDate N-1 years before the last fiscal year date, less a
            // few days ("1 Year" uses the date itself), and reads fiscalYearsEnd at index N+1.
            // That entry is halved and reduced by additionalInterval; for example,
            // fiscalYearsEnd[6] = 24 on an annual view gives 24 / 2 - 1 = 11. A list too short for
            // the index gives 0.
            switch (interval)
            {
                case "1 Year":
                    minDate = lastFinancialStatementDate.AddYears(0); //to include additional periods when building the chart in full
                    yearsCount = this.fiscalYearsEnd.Count > 2 ? (int)this.fiscalYearsEnd[2] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year1";
                    break;

                case "2 Years":
                    yearsCount = this.fiscalYearsEnd.Count > 3 ? (int)this.fiscalYearsEnd[3] / 2 - additionalInterval : 0;
                    minDate = lastFinancialStatementDate.AddYears(-1);
                    minDate = minDate.AddDays(-5); // to include additional periods when building the chart in full
                    toolStripItemTag = "year2";
                    break;

                case "3 Years":
                    minDate = lastFinancialStatementDate.AddYears(-2);
                    minDate = minDate.AddDays(-5); // to include additional periods when building the chart in full
                    yearsCount = this.fiscalYearsEnd.Count > 4 ? (int)this.fiscalYearsEnd[4] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year3";
                    break;

                case "5 Years":
                    minDate = lastFinancialStatementDate.AddYears(-4);
                    minDate = minDate.AddDays(-5); // to include additional periods when building the chart in full
                    yearsCount = this.fiscalYearsEnd.Count > 6 ? (int)this.fiscalYearsEnd[6] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year5";
                    break;

                case "10 Years":
                    minDate = lastFinancialStatementDate.AddYears(-9);
                    minDate = minDate.AddDays(-5); //to include additional periods when building the chart in full
                    yearsCount = this.fiscalYearsEnd.Count > 11 ? (int)this.fiscalYearsEnd[11] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year10";
                    break;

                case "15 Years":
                    yearsCount = this.fiscalYearsEnd.Count > 16 ? (int)this.fiscalYearsEnd[16] / 2 - additionalInterval : 0;
                    minDate = lastFinancialStatementDate.AddYears(-14);
                    minDate = minDate.AddDays(-5); // to include additional periods when building the chart in full
                    toolStripItemTag = "year15";
                    break;

                case "20 Years":
                    yearsCount = this.fiscalYearsEnd.Count > 21 ? (int)this.fiscalYearsEnd[21] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year20";
                    minDate = lastFinancialStatementDate.AddYears(-19);
                    minDate = minDate.AddDays(-20); // to include additional periods when building the chart in full
                    break;

                case "25 Years":
                    minDate = lastFinancialStatementDate.AddYears(-24);
                    minDate = minDate.AddDays(-25); // to include additional periods when building the chart in full
                    yearsCount = this.fiscalYearsEnd.Count > 26 ? (int)this.fiscalYearsEnd[26] / 2 - additionalInterval : 0;
                    toolStripItemTag = "year25";
                    break;

                case "max":
                    minDate = lastFinancialStatementDate.AddYears(-70);
                    minDate = minDate.AddDays(-5); // to include additional periods when building the chart
                    yearsCount = 0;
                    toolStripItemTag = "max";
                    break;

            }

            // Quarterly views move the start date ten more months back; annual views leave it
            // unchanged.
            minDate = rbAnnual.Checked ? minDate.AddDays(0) : minDate.AddMonths(-10);

            // x-axe
            if (yearsCount == 0)
            {
                // With a yearsCount of 0, both axes go back to automatic scaling.
                this.topChart.Axes.Bottom.Automatic = true;
                this.topChart.Axes.Left.Automatic = true;
                this.topChart.Invalidate();
            }
            else
            {
                // Fixed limits are set only when line1 has points; otherwise the axes keep their
                // current settings.
                if (this.line1.XValues.Count > 0)
                {
                    double minDateColl = Steema.TeeChart.Utils.DateTime(minDate); // convert in double
                    // GetIndex returns the point nearest minDate. Stepping one index back, when
                    // possible, keeps one extra earlier point in view.
                    int startValue = GetIndex(this.line1.XValues, minDateColl);
                    if (startValue > 0)
                    {
                        startValue--;
                    }
                    double maxValueX = this.line1.XValues[line1.XValues.Count - 1];
                    double minValueX = this.line1.XValues[startValue];
                    this.topChart.Axes.Bottom.Automatic = false;
                    // The bottom axis runs from 3 x-units before the start point to the last point
                    // of line1.
                    this.topChart.Axes.Bottom.SetMinMax(minValueX - 3, maxValueX);
                    // left - y-axe
                    maxValueX = 0;
                    minValueX = this.line1.YValues.Maximum;
                    for (int i = startValue; i < this.line1.XValues.Count; i++)
                    {

                        if (maxValueX < this.line1.YValues[i])
                        {
                            maxValueX = this.line1.YValues[i];
                        }
                        if (minValueX > this.line1.YValues[i])
                        {
                            minValueX = this.line1.YValues[i];
                        }

                    }
                    // A flat range is widened by one on each side. Example: if every visible value
                    // is 5, the maximum rises from 0 to 5, the minimum is 5, and the axis spans 4
                    // to 6.
                    if (minValueX == maxValueX)
                    {
                        minValueX--;
                        maxValueX++;
                    }
                    this.topChart.Axes.Left.Automatic = false;
                    this.topChart.Axes.Left.SetMinMax(minValueX, maxValueX);
                }
            }


            ToolStripMenuItem menuItem = null;
            // Checks the History items whose Tag equals toolStripItemTag and unchecks the rest.
            // Every drop-down item must be a ToolStripMenuItem for the cast to succeed.
            for (int i = 0; i < historyToolStripMenuItem.DropDown.Items.Count; i++)
            {
                menuItem = (ToolStripMenuItem)historyToolStripMenuItem.DropDown.Items[i];
                if (toolStripItemTag == (string)menuItem.Tag)
                {
                    menuItem.Checked = true;
                }
                else
                {
                    menuItem.Checked = false;
                }
            }
            // The one-year annual view uses a weekly time increment and leaves the frequency field
            // unchanged. Other cases store annual or quarterly in frequency and apply it.
            if (rbAnnual.Checked && interval == "1 Year")
            {
                CommonFunctions.SetTimeIncrement(this.topChart, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly);
            }
            else
            {
                this.frequency = rbAnnual.Checked ? DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual : DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.quarterly;
                CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
            }
        }

        /// <summary>
        /// Returns the index of the XValues point nearest to xvalue, assuming XValues ascend. It
        /// finds the first point at or above xvalue, then chooses between that point and the
        /// previous one by their midpoint, with ties going to the earlier point. Example with 10,
        /// 20, 30: 14 gives 0, 15 gives 0, 16 gives 1, 5 gives 0 and 35 gives 2.
        /// </summary>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            int result = -1;
            int j = 0;
            for (j = 0; j < XValues.Count; j++)
            {
                if (xvalue <= XValues[j])
                {
                    if (j == 0)
                    {
                        result = j;
                        break;
                    }
                    else
                    {
                        // beforeIncrement is the gap to the previous point; comparing against half
                        // of it picks the closer of the two points.
                        double beforeIncrement = XValues[j] - XValues[j - 1];
                        if (xvalue <= XValues[j - 1] + beforeIncrement / 2)
                        {
                            result = j - 1;
                            break;
                        }
                        else
                        {
                            result = j;
                            break;
                        }
                    }
                }
            }
            // If no point is at or above xvalue, it lies past the last point, so the last index is
            // returned. Only an empty list keeps -1.
            if (result == -1 && XValues.Count > 0)
            {
                result = XValues.Count - 1;
            }

            return result;
        }



        #endregion
        #endregion
    }
}
