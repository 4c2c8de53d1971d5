/*
 * Computes a valuation model for one company and shows it in a FarPoint spread sheet and as chart
 * markers. The calculators share three-slot arrays (RFRate, EQRisk, CSRisk, TDRate, ActualPE,
 * ModelPE, ModelPrice, ModelEPSF12M, ModelReturn) whose slots 0, 1 and 2 are written to spread
 * columns 2, 3 and 4. FillValuationModelTable runs the chain from TDRate to ModelReturn, and each
 * step reads arrays the previous one wrote, so that order must be kept. TDRate reads RFRate,
 * EQRisk and CSRisk, so their calculators must already have run. It then loads estimate cells from
 * request responses and projects EPS backward and forward by GrowthRate. The relative-value
 * helpers match company and helper rows by date into a DataTable and plot it on a line.
 */
using System;
using FarPoint.Win.Spread;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Data;
using System.Drawing;
using Steema.TeeChart.Styles;
using System.Windows.Forms;
using DorteRo.commonManagement;
using FarPoint.Win.Spread.CellType;
using DorteRo.BaseControls;




namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    /// <summary>
    /// This control Displays the Dorvera Value Model
    /// </summary>
    public partial class DorveraValuationModelHolder : BaseHolderControl
    {
        #region Private methods

        /// <summary>
        /// FillValuationModel Table
        /// </summary>
        /// <param name="checkScale"></param>
        /// <param name="lagingIsStart"></param>
        private void FillValuationModelTable(Boolean checkScale, Boolean lagingIsStart)
        {
            // Layout is suspended and the sheet switched to Normal while cells are written. Both
            // are undone at the end, which returns the sheet to ReadOnly.
            this.fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            int i = 0;
            double Return = 0.0;
            int col = 0;
            int row = 0;

            // The order matters. ModelPECalculate overwrites the ActualPE just computed and sets
            // ModelEPSF12M to NaN when its conditions fail. Because NaN > 0 is false,
            // ModelPriceCalculate and ModelReturnCalculate then take their NaN branches.
            TDRateCalculate();
            ActualPE12MCalculate();
            ModelPECalculate();
            ModelPriceCalculate();
            ModelReturnCalculate();

            // points1 is emptied on every fill and only refilled when the conditions below hold,
            // so the EPS marker disappears otherwise.
            points1.Clear();

            DateTime dtNow = DateTime.Now;
            // The time of day is dropped so both markers sit at midnight, exactly two years after
            // today's date.
            DateTime dtNow1 = new DateTime(dtNow.Year, dtNow.Month, dtNow.Day);
            if ((Month12Plus) && (GrowthRateLessOrEqualThen75) && (line12.YValues.Count > 0))
            {
                if ((!double.IsNaN(ModelEPSF12M[2])) && (ModelEPSF12M[2] != 0))
                {
                    // The EPS marker is drawn at ten times its value (2.50 is plotted at 25),
                    // matching the line12 scale that is divided by 10 further down.
                    points1.Add(dtNow1.AddYears(2), ModelEPSF12M[2] * 10);
                    points1.Active = true;
                }

                points2.Clear();
                points2.Active = false;
                if (!double.IsNaN(ModelPrice[2]))
                {
                    points2.Add(dtNow1.AddYears(2), ModelPrice[2]);
                    points2.Active = true;
                    if (dataIsDisplayed)
                    {
                        // The x value is a TeeChart date number. It is turned back into a string,
                        // parsed, and formatted as MM/dd/yy for the legend title.
                        points2.Title = "Model Price: " + FormatValueByStateByLog(points2.YValues[0]) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(points2.XValues[0])).ToString("MM/dd/yy");
                    }
                }
            }

            // Each block below writes one table row. Index j runs 0..2 while col runs 2..4. Column
            // 3 gets a number divided by 100, so the cell's own format controls how it shows.
            // Columns 2 and 4 get text: RFRate 4.25 gives "4.25%" in column 2 and 0.0425 in column
            // 3. NaN leaves the cell blank.
            row = 2;
            int j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = RFRate[j];
                if (double.IsNaN(Return))
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                }
                else
                {
                    if (col == 3)
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return / 100;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00") + "%";
                    }
                }
            }

            row = 3;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = EQRisk[j];
                if (double.IsNaN(Return))
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                }
                else
                {
                    if (col == 3)
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return / 100;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00") + "%";
                    }
                }
            }

            row = 4;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = CSRisk[j];
                if (double.IsNaN(Return))
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                }
                else
                {
                    if (col == 3)
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return / 100;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00") + "%";
                    }
                }
            }

            // TDRate holds a fraction rather than a percent, so it is multiplied by 100 here. For
            // example, 0.0925 is shown as "9.25%" in every column.
            row = 5;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = TDRate[j];
                if (double.IsNaN(Return))
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                }
                else
                {
                    Return = Return * 100;
                    fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00") + "%";
                }
            }

            // Actual and model P/E rows show plain two-decimal numbers with no percent sign.
            row = 6;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = ActualPE[j];
                if (double.IsNaN(Return))
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                else
                    fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00");
            }
            row = 7;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = ModelPE[j];
                if (double.IsNaN(Return))
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                else
                    fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00");
            }
            row = 8;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = ModelPrice[j];
                if (double.IsNaN(Return))
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                else
                    fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00");

                // The loop also colours cells 5, 6 and 7 of this row. Cell 5 takes the points2
                // marker colour when the column-2 price is valid. A pure-red component (R == 255)
                // is swapped for a gold shade. Every other case sets the foreground to the
                // background colour, which hides the text.
                if ((col == 2) && (!double.IsNaN(Return)))
                {
                    if (points2.Pointer.Brush.Color.R == 255)
                        fpSpread1.Sheets[0].Cells[row, col + 3].ForeColor = Color.FromArgb(255, 194, 14);
                    else
                        fpSpread1.Sheets[0].Cells[row, col + 3].ForeColor = points2.Pointer.Brush.Color;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[row, col + 3].ForeColor = fpSpread1.Sheets[0].Cells[row, col + 3].BackColor;
                }
            }
            row = 9;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = ModelEPSF12M[j];

                // Slot 1 (column 3) is skipped, so that cell keeps whatever was there before.
                if (j != 1)
                {
                    if (double.IsNaN(Return))
                        fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                    else
                        fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00");

                    // A valid column-2 EPS puts the first image of imageListF12M, tiled at the
                    // bottom left, into cell 5 of this row as a legend marker.
                    if ((col == 2) && (!double.IsNaN(Return)))
                    {
                        ImageCellType imageCell = new ImageCellType();
                        imageCell.Style = FarPoint.Win.RenderStyle.Tile;
                        fpSpread1.Sheets[0].Cells[row, col + 3].CellType = imageCell;
                        fpSpread1.Sheets[0].Cells[row, col + 3].HorizontalAlignment = CellHorizontalAlignment.Left;
                        fpSpread1.Sheets[0].Cells[row, col + 3].VerticalAlignment = CellVerticalAlignment.Bottom;
                        fpSpread1.Sheets[0].Cells[row, col + 3].Value = imageListF12M.Images[0];
                    }
                }
            }
            // ModelReturn is already a percent (multiplied by 100 in ModelReturnCalculate), so
            // only the sign is appended.
            row = 10;
            j = -1;
            for (col = 2; col < 5; col++)
            {
                j++;
                Return = ModelReturn[j];
                if (double.IsNaN(Return))
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = string.Empty;
                }
                else
                {
                    fpSpread1.Sheets[0].Cells[row, col].Value = Return.ToString("0.00") + "%";
                }
            }
            row = 1;

            // Header row 1, columns 8–10, show three consecutive fiscal years starting at the year
            // of endOfCurrentFY: Y, Y+1, Y+2.
            int year = endOfCurrentFY.Year;
            fpSpread1.Sheets[0].Cells[row, 8].Value = year.ToString();
            year++;
            fpSpread1.Sheets[0].Cells[row, 9].Value = year.ToString();
            year++;
            fpSpread1.Sheets[0].Cells[row, 10].Value = year.ToString();
            DataRow[] response = requestManager.GetResponseByKey("METEstimate", null, null, null, null);
            FillSpreadPartTwo(response, fpSpread1);
            
            BaseContextControl Context = mainForm.executeManager.GetContextControl();
            DateTime lfd = Context != null ? Context.LastReportedFiscalYearDate : DateTime.MinValue;
            DateTime lcfd = Context != null ? Context.LastComplitedFiscalYearDate : DateTime.MinValue;
            // When the last reported fiscal year date differs from the last completed one, the
            // headers move back one year and a second response set overwrites the estimate cells.
            // With no context both dates are MinValue and nothing shifts.
            bool estimate_not_rep = lfd != lcfd;
            if (estimate_not_rep)
            {
               year = endOfCurrentFY.Year - 1;
               fpSpread1.Sheets[0].Cells[row, 8].Value = year.ToString();
               year++;
               fpSpread1.Sheets[0].Cells[row, 9].Value = year.ToString();
               year++;
               fpSpread1.Sheets[0].Cells[row, 10].Value = year.ToString();
               response = requestManager.GetResponseByKey("METEstimate_NOT_REP", null, null, null, null);
               FillSpreadPartTwo(response, fpSpread1);
            }

            // Cell (9,7) holds the label of the estimate row. It is rewritten only when it does
            // not already match the current estimate type.
            string METrow4 = (string)fpSpread1.Sheets[0].Cells[9, 7].Value;

            switch (currentTypeOfEst)
            {
                case TypeOfEstimate.tesConcencus:
                    if (METrow4 != "Mean Estimate")
                    {
                        fpSpread1.Sheets[0].Cells[9, 7].Value = "Mean Estimate";
                    }
                    break;
                case TypeOfEstimate.tesInHouse:
                    if (METrow4 != "House Estimate")
                    {
                        fpSpread1.Sheets[0].Cells[9, 7].Value = "House Estimate";
                    }
                    break;
                default: break;
            }
            InitValuesOfCurrentEstimates(9, 7);

            string METrow4C1 = null;
            string METrow4C2 = null;
            string METrow4C3 = null;

            switch (currentTypeOfEst)
            {
                case TypeOfEstimate.tesConcencus: break;
                case TypeOfEstimate.tesInHouse:
                    // For in-house estimates, row 10 columns 8–10 show PEIntradadayPartOne divided
                    // by each house mean estimate. Each cell is blank when that value cannot be
                    // computed.
                    METrow4C1 = calculatePEIntraday(MeanEstimateHouse[0]);
                    METrow4C2 = calculatePEIntraday(MeanEstimateHouse[1]);
                    METrow4C3 = calculatePEIntraday(MeanEstimateHouse[2]);
                    fpSpread1.Sheets[0].Cells[10, 8].Value = METrow4C1;
                    fpSpread1.Sheets[0].Cells[10, 9].Value = METrow4C2;
                    fpSpread1.Sheets[0].Cells[10, 10].Value = METrow4C3;
                    break;
                default:break;
            }

            if ((Month12Plus) && (GrowthRateLessOrEqualThen75))
            {
                row = 1;
                col = 12;
                // The fiscal year-end month comes from a text value and defaults to 12 when the
                // text does not validate. For example, "6" is shown as "FYE: June" in the current
                // culture's month names.
                string dateString = CommonFunctions.GetFiscalMonthEnd(this);
                if (CommonFunctions.ValidateValue(dateString))
                {
                    FYEMonth = Convert.ToInt32(dateString.Trim());
                }
                else
                {
                    FYEMonth = 12;
                }
                DateTime dt = System.DateTime.Now;
                string formatString = "FYE: {0}";
                dt = new DateTime(dt.Year, FYEMonth, 1);
                fpSpread1.Sheets[0].Cells[row, col].Value = string.Format(formatString, dt.ToString("MMMM"));
                // Columns 12 and 13, rows 2–10, show a year and a projected Model EPS F12M. Row 4
                // is the base year taken from line12. When lagingIsStart is true, these cells are
                // left as they are.
                if (!lagingIsStart)
                {
                    row = 4;
                    // IndexOf looks for a point whose x value exactly equals the TeeChart number
                    // for endOfCurrentFY. With no such point (-1), the projection is blanked.
                    int idx1 = line12.XValues.IndexOf(Steema.TeeChart.Utils.DateTime(endOfCurrentFY));
                    if (idx1 != -1)
                    {
                        double EPS = line12.YValues[idx1];
                        // On a linear scale the line values carry an added offset, which is
                        // removed before the tenfold chart scaling is undone. A value of 40 with
                        // deltas 10 and 5 gives an EPS of 2.50.
                        if (GetScale() == TypeOfScale.isLinear)
                            EPS = EPS - commonDeltaPanelOne - standardDelta;

                        EPS = EPS / 10;
                        fpSpread1.Sheets[0].Cells[row, 12].Value = endOfCurrentFY.ToString("yyyy");
                        fpSpread1.Sheets[0].Cells[row, 13].Value = EPS.ToString("0.00");

                        // Rows 3 and 2 step backward by dividing by (1 + GrowthRate/100). prev is
                        // then reset to the base EPS, because the backward chain changed it. Rows
                        // 5–10 step forward by multiplying. With EPS 2.00 and GrowthRate 10: row 5
                        // is 2.20, row 6 is 2.42, row 3 is 1.82, row 2 is 1.65.
                        double prev = EPS;
                        row = 3;
                        prev = FillPrevYear(row, prev, endOfCurrentFY.AddYears(-1));
                        row = 2;
                        prev = FillPrevYear(row, prev, endOfCurrentFY.AddYears(-2));

                        prev = EPS;

                        row = 5;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(1));
                        row = 6;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(2));
                        row = 7;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(3));
                        row = 8;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(4));
                        row = 9;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(5));
                        row = 10;
                        prev = FillNextYear(row, prev, endOfCurrentFY.AddYears(6));
                    }
                    else
                    {
                        for (i = 2; i < 11; i++)
                        {
                            fpSpread1.Sheets[0].Cells[i, 12].Value = string.Empty;
                            fpSpread1.Sheets[0].Cells[i, 13].Value = string.Empty;
                        }
                    }
                }
            }
            else
            {
                // When the model applies to neither condition, the whole projection block is
                // blanked.
                for (i = 2; i < 11; i++)
                {
                    fpSpread1.Sheets[0].Cells[i, 12].Value = string.Empty;
                    fpSpread1.Sheets[0].Cells[i, 13].Value = string.Empty;
                }
            }
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
            this.fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Calculate values for PriceMultiplier and  Model PE, with revision
        /// </summary>
        private string calculatePEIntraday(double znamenatel)
        {
            // An empty string is returned when either value is NaN or the divisor is within
            // 0.00001 of zero. For example, 30 / 2.4 gives "12.5".
            string front_pe = string.Empty;
            if ((!double.IsNaN(this.PEIntradadayPartOne)) && (!double.IsNaN(znamenatel)))
            {
                if (Math.Abs(znamenatel) > .00001)
                {
                    front_pe = (this.PEIntradadayPartOne / znamenatel).ToString("#0.0");
                }
            }
            return front_pe;
        }

        /// <summary>
        /// Fill data for the row Model EPS F12M with previous year
        /// </summary>
        /// <param name="row">Row</param>
        /// <param name="prev">Previous EPS</param>
        /// <param name="year">Year</param>
        /// <returns>Model EPS F12M for previous year</returns>
        private double FillPrevYear(int row, double prev, DateTime year)
        {
            // Each call divides the later year's value once by the growth factor. Values of
            // 0.00001 or less, including negatives, show as blank but are still returned, so the
            // next call keeps chaining from them.
            double d = prev / (1 + GrowthRate / 100);
            fpSpread1.Sheets[0].Cells[row, 12].Value = year.ToString("yyyy");

            if (d > 0.00001)
            {
                fpSpread1.Sheets[0].Cells[row, 13].Value = d.ToString("0.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[row, 13].Value = string.Empty;
            }
            return d;
        }

        /// <summary>
        /// Fill data for the row Model EPS F12M with next year
        /// </summary>
        /// <param name="row">Fow</param>
        /// <param name="prev">Previous EPS</param>
        /// <param name="year">Year</param>
        /// <returns>Model EPS F12M for next year</returns>
        private double FillNextYear(int row, double prev, DateTime year)
        {
            // This mirrors FillPrevYear but multiplies. With prev 2.00 and GrowthRate 10, d is
            // 2.20, and the next call receives 2.20.
            double d = prev * (1 + GrowthRate / 100);
            fpSpread1.Sheets[0].Cells[row, 12].Value = year.ToString("yyyy");

            if (d > 0.00001)
            {
                fpSpread1.Sheets[0].Cells[row, 13].Value = d.ToString("0.00");
            }
            else
            {
                fpSpread1.Sheets[0].Cells[row, 13].Value = string.Empty;
            }
            return d;
        }

        /// <summary>
        /// Display message box with information about calculation Model P/E projection
        /// </summary>
        private void fpSpread1_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            // Only a right-button double-click on data cell (0,0), outside row and column headers,
            // opens the explanation.
            if (e.Button == MouseButtons.Right)
            {
                if ((e.Column == 0) && (e.Row == 0) && (!e.RowHeader) && (!e.ColumnHeader))
                {
                    double last = 0;
                    string lastStr = string.Empty;
                    DataRow[] response = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");
                    // lastStr stays empty when no close price is returned or it cannot be parsed,
                    // so item 10 shows "<>".
                    if ((response.Length != 0) && (double.TryParse((string)response[0]["value"], out last)))
                        lastStr = last.ToString("0.00");

                    // The text embeds live values: the default slots [0] of each rate, the
                    // discount total that prefers slot [1] over slot [0] just as TDRateCalculate
                    // does, and the return35Year, totalDiscountRate and EDFR fields left by the
                    // last GetModelPE call.
                    string Summary = "01.  Risk Free Rate(10 Year Treasury): " + "\r\n" + "         ECONOVL.dbs Ticker: 10yryield Item: i11 < " + RFRate[0].ToString("0.00") +
                                  "% >" + "\r\n" + "\r\n" + "02.  EQ Risk: ECONOVL.dbs Ticker: ERP Item: i10 < " + EQRisk[0].ToString("0.00") + "% >" + "\r\n" + "\r\n" +
                                  "03.  Company Specific Risk Factor = < 0% > (Hard Coded)" + "\r\n" + "       CALCULATION: The value is a number between 1 and 9." +
                                  "\r\n" + "       For default functionality all companies will receive a factor of 5 or 0%." +
                                  "\r\n" + "       Users still retain the option to override the Risk Factor to " +
                                  "\r\n" + "       any value between 1 and 9.  " + "\r\n" +
                                  "       I7 = Rank between 1 and 9" + "\r\n" + "       I8 = (i7-5)*.2)     (D14-5)*0.002" + "\r\n" + "\r\n" +
                                  "04.  Total Discount Rate = RF Rate + EQ Risk + Company Specific Risk Factor" + "\r\n" + "         < " + ((double)(TDRate[0] * 100)).ToString("#0.00") +
                                  "% >  =  < " + (!double.IsNaN(RFRate[1]) ? RFRate[1].ToString("0.00") : RFRate[0].ToString("0.00")) + "% > +  < " + (!double.IsNaN(EQRisk[1]) ? EQRisk[1].ToString("0.00") : EQRisk[0].ToString("0.00")) + "% > +  < " + (!double.IsNaN(CSRisk[1]) ? CSRisk[1].ToString("0.00") : CSRisk[0].ToString("0.00")) + "% > " + "\r\n" + "\r\n" +
                                  "05.  ModelPE:" + "\r\n" + "       3-5 Year Growth Rate  = GRE Mean DBCM:i68  - Mean Std Dev DBCM:i69  " +
                                  "\r\n" + "       Current = <" + GrowthRate.ToString("0.00") + "% >,  Default = < " + ((double)((GREMean - MeanStdDev) * 100)).ToString("#0.00") + " > = < " + ((double)(GREMean * 100)).ToString("#0.00") + "% > - < " + ((double)(MeanStdDev * 100)).ToString("#0.00") + " %> " + "\r\n" +
                                  "       Return 3- 5 Year =  1 + 3-5 Year Growth Rate/100" + "\r\n" + "       < " + return35Year.ToString("0.00") + " > = 1 + < " + GrowthRate.ToString("0.00") + " >/100 " +
                                  "\r\n" + "       Total Discount = 1 + Total Discount Rate" + "\r\n" + "       < " + totalDiscountRate.ToString("#0.000") + " > =  1 + < " + (TDRate[0]).ToString("0.00") + " >" + "\r\n" +
                                  "       Equity Discount Factor Ratio ( EDFR ) =  Return 3- 5 Year / Total Discount  " + "\r\n" + "       < " + EDFR.ToString("0.00") + " > = <" + return35Year.ToString("0.00") + " > / < " + totalDiscountRate.ToString("0.00") +
                                  " > " + "\r\n" + "       ModelPE = POWER(EDFR,1) + POWER(EDFR,2) +...+ POWER(EDFR,17) " + "\r\n" + "\r\n" +
                                  "06.  Model EPS F12M = Current = < " + Month12_Forward_Estimate.ToString("0.00") + " >,  Default DBCM:i642 = < " + Month12_Forward_Estimate_ForTitle + " >" + "\r\n" + "\r\n" +
                                  "07.  Model EPS F12M 1 Year = Model EPS F12M*( 1 + 3-5 Year Growth Rate Current - Mean Std Dev DBCM:i69 )" + 
                                  "\r\n" + "( modelEpsF12MYearPlus = (prev * (1 - (GrowthRate / 100) * ((365 - FiscalDays) / 365)));" + "\r\n" + "\r\n" +
                                  "08.  Model Price Current = ModelPE *  Model EPS F12M" + "\r\n" + "\r\n" +
                                  "09.  Model Price 1 Year =  Model P/E 1 Year  * Model EPS F12M 1 Year" + "\r\n" + "\r\n" +
                                  "10.  Model Return Current =( Model Price Current -  Price DBQUOTE:i6 ) / Price DBQUOTE:i6 <" + lastStr + ">" +
                                  "\r\n" + "\r\n" +
                                  "11.  Model Return 1 Year =( Model Price Current -  Price DBQUOTE:i6 +     Indicated Dividend Yield DBCM:i23 )/Price DBQUOTE:i6 " +
                                  "\r\n" + "\r\n" +
                                  "12.  Actual PE 12M Current:  Price DBQUOTE:i6 / Model EPS F12M" + "\r\n" + "\r\n" +
                                  "13.  Actual PE 12M 1 Year:  Price DBQUOTE:i6 / Model EPS F12M 1 Year  ";

                    MessageBox.Show(Summary, "Dorvera Valuatiom Model");

                }

            }
        }

        /// <summary>
        /// Calculate value of RFRate
        /// </summary>
        private void RFRateCalculate()
        {
            double Return = 0.0;
            // All slots start as NaN, so a missing or unparsable response leaves the row blank in
            // every column.
            RFRate[0] = double.NaN;
            RFRate[1] = double.NaN;
            RFRate[2] = double.NaN;

            DataRow[] response = requestManager.GetResponseByKey("METValuation", "RFRateAAA", null, null, "V");
            if ((response.Length != 0) && (double.TryParse((string)response[0]["value"], out Return)))
            {
                // The response is a fraction and is stored as a percent: 0.0425 becomes 4.25.
                // Because slot 1 was just reset, it always takes this value, or CustomRFRate when
                // existsCustomValues, firstDisplay and userModel all hold and CustomRFRate is a
                // number.
                RFRate[0] = (Return * 100); //default value
                if (double.IsNaN(RFRate[1]))
                {
                    RFRate[1] = Return * 100;
                    if (existsCustomValues && firstDisplay && userModel)
                    {
                        if (!double.IsNaN(CustomRFRate))
                        {
                            RFRate[1] = CustomRFRate;
                        }
                    }
                }
                RFRate[2] = (Return * 100);
            }
        }

        /// <summary>
        /// Calculate value of Equity Risk
        /// </summary>
        private void EQRiskCalculate()
        {
            // This follows the same pattern as RFRateCalculate: reset to NaN, then fill slots 0
            // and 2 with the fetched fraction times 100. Slot 1 gets the same value unless the
            // custom-value conditions put CustomEQRisk there instead.
            EQRisk[0] = double.NaN;
            EQRisk[1] = double.NaN;
            EQRisk[2] = double.NaN;
            double Return = 0.0;
            DataRow[] response = requestManager.GetResponseByKey("METValuation", "EQRisk", null, null, "V");
            if ((response.Length != 0) && (double.TryParse((string)response[0]["value"], out Return)))
            {
                EQRisk[0] = (Return * 100); //default value
                if (double.IsNaN(EQRisk[1]))
                {
                    EQRisk[1] = Return * 100;
                    if (existsCustomValues && firstDisplay && userModel)
                    {
                        if (!double.IsNaN(CustomEQRisk))
                        {
                            EQRisk[1] = CustomEQRisk;
                        }
                    }
                }
                EQRisk[2] = (Return * 100);
            }
        }

        /// <summary>
        /// Calculate value of Company Specific
        /// </summary>
        private void CSRiskCalculate()
        {
            // Unlike the other rate calculators, slot 1 is not reset here, so an existing value is
            // kept. Only when it is NaN does it default to 0 or, under the custom-value
            // conditions, to CustomCSRisk. All three slots end up equal.
            if (double.IsNaN(CSRisk[1]))
            {
                CSRisk[1] = 0;
                if (existsCustomValues && firstDisplay && userModel)
                {
                    if (!double.IsNaN(CustomCSRisk))
                    {
                        CSRisk[1] = CustomCSRisk;
                    }
                }
            }
            CSRisk[0] = CSRisk[1];
            CSRisk[2] = CSRisk[1];
        }

        /// <summary>
        /// Calculate value of Total Discount Rate
        /// </summary>
        private void TDRateCalculate()
        {
            //	1	Risk Free Rate (10 Year Treasury)
            //	2	EQ Risk 
            //	3	Company Specific Risk
            //	4	Total Discount Rate

            TDRate[0] = (!double.IsNaN(RFRate[1]) ? RFRate[1] / 100 : RFRate[0] / 100) + (!double.IsNaN(EQRisk[1]) ? EQRisk[1] / 100 : EQRisk[0] / 100) + (!double.IsNaN(CSRisk[1]) ? CSRisk[1] / 100 : CSRisk[0] / 100);
            // TDRate[0], summed just above, adds the three percents divided by 100, preferring
            // slot 1 and falling back to slot 0 when slot 1 is NaN. For example, 4.25 + 5.00 + 0
            // gives 0.0925. Slot 2 copies it.
            TDRate[2] = TDRate[0];
        }

        /// <summary>
        /// Calculated the Actual P/E 12M 
        /// </summary>
        private void ActualPE12MCalculate()
        {
            // ActualPE slot 1 is never written here. Slots 0 and 2 are price divided by EPS, for
            // example 50 / 2.50 = 20, and NaN when the price is missing or unparsable or either
            // EPS is not positive.
            double price = 0;
            DataRow[] response = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");
            if ((response.Length != 0) && (ModelEPSF12M[0] > 0) && (ModelEPSF12M[2] > 0))
            {
                if (double.TryParse((string)response[0]["value"], out price))
                {
                    ActualPE[0] = price / ModelEPSF12M[0];
                    ActualPE[2] = price / ModelEPSF12M[2];
                }
                else
                {
                    ActualPE[0] = double.NaN;
                    ActualPE[2] = double.NaN;
                }
            }
            else
            {
                ActualPE[0] = double.NaN;
                ActualPE[2] = double.NaN;
            }
        }

        /// <summary>
        /// Cacaculate the Model P/E for current and 1 year
        /// </summary>
        private void ModelPECalculate()
        {
            // The model P/E is computed only when the growth-rate flag holds and both EPS slots
            // are positive. Otherwise the P/E, actual P/E, return and EPS arrays are all set to
            // NaN, which also drives the later price and return steps to NaN.
            if ((GrowthRateLessOrEqualThen75) && (ModelEPSF12M[0] > 0) && (ModelEPSF12M[2] > 0))
            {
                double result = GetModelPE(); //Current

                ModelPE[0] = result;
                ModelPE[2] = ModelPE[0];
            }
            else
            {
                ModelPE[0] = double.NaN;
                ModelPE[1] = double.NaN;
                ModelPE[2] = double.NaN;

                ActualPE[0] = double.NaN;
                ActualPE[2] = double.NaN;

                ModelReturn[0] = double.NaN;
                ModelReturn[1] = double.NaN;
                ModelReturn[2] = double.NaN;

                ModelEPSF12M[0] = double.NaN;
                ModelEPSF12M[1] = double.NaN;
                ModelEPSF12M[2] = double.NaN;
            }


        }

        /// <summary>
        /// get Model PE
        /// </summary>
        /// <returns>Model PE</returns>
        private double GetModelPE()
        {
            // This also stores return35Year, totalDiscountRate, EDFR and GrowthRateCurrent in
            // fields that the double-click summary reads back.
            double porPower = 0;
            return35Year = 0;
            GrowthRateCurrent = GrowthRate / 100;
            return35Year = 1 + GrowthRateCurrent;

            totalDiscountRate = 0;
            totalDiscountRate = 1 + TDRate[0];
            EDFR = 0;
            EDFR = return35Year / totalDiscountRate;

            // The result is the sum of EDFR to the powers 1 through 17. With GrowthRate 10 and
            // TDRate 0.0925, EDFR = 1.10 / 1.0925 ≈ 1.00686, and the sum is about 18.09. An EDFR
            // of exactly 1 gives 17.
            for (int i = 1; i <= 17; i++)
            {
                porPower += Math.Pow(EDFR, i);
            }

            return porPower;
        }

        /// <summary>
        /// Calculates the Model Price
        /// </summary>
        private void ModelPriceCalculate()
        {
            //Model Price Current(DBPDIGGERTEXT i2616) = Model PE current * Model EPS F12M Current
            //Model Price 1 Year  (DBPDIGGERTEXT i2657) = Model PE 1 Year * Model EPS F12M 1 Year

            if ((ModelEPSF12M[0] > 0) && (ModelEPSF12M[2] > 0))
            {
                // The current price uses the unrounded product. The one-year price first rounds
                // P/E and EPS to two decimals through "#.00" text: 18.093 × 2.456 becomes 18.09 ×
                // 2.46 = 44.50.
                ModelPrice[0] = ModelPE[0] * ModelEPSF12M[0];

                string sModelPE_2 = ModelPE[2].ToString("#.00");
                string sModelEPSF12M_2 = ModelEPSF12M[2].ToString("#.00");
                ModelPrice[2] = Convert.ToDouble(sModelPE_2) * Convert.ToDouble(sModelEPSF12M_2);
            }
            else
            {
                ModelPrice[0] = double.NaN;
                ModelPrice[2] = double.NaN;
            }
        }

        /// <summary>
        /// Calculate the Model Return
        /// </summary>
        private void ModelReturnCalculate()
        {
            double price = 0;
            IndicatedDividendYield = 0;
            DataRow[] response = requestManager.GetResponseByKey("METValuation", "PriceClose", null, null, "V");
            if ((response.Length != 0) && (ModelEPSF12M[0] > 0) && (ModelEPSF12M[2] > 0))
            {

                if (double.TryParse((string)response[0]["value"], out price))
                {

                    // Returns are percents of the close price. A model price of 44.50 against a
                    // price of 40 gives 11.25. Slot 2 also adds IndicatedDividendYield as parsed,
                    // and is set only when that value is returned and parses.
                    ModelReturn[0] = ((ModelPrice[0] - price) / price) * 100;
                    response = requestManager.GetResponseByKey("METValuation", "IndicatedDividendYield", null, null, "V");
                    if ((response.Length != 0) && (double.TryParse((string)response[0]["value"], out IndicatedDividendYield)))
                    {
                        ModelReturn[2] = ((ModelPrice[2] - price + IndicatedDividendYield) / price) * 100;
                    }

                }

            }
            else
            {
                ModelReturn[0] = double.NaN;
                ModelReturn[1] = double.NaN;
                ModelReturn[2] = double.NaN;
            }
        }

        /// <summary>
        /// Fill the data for spread by response
        /// </summary>
        /// <param name="response">Response from database</param>
        /// <param name="spread">Spread</param>
        private void FillSpreadPartTwo(DataRow[] response, FpSpread spread)
        {
            string value = null;
            string format = null;
            string multi = null;
            int column = -1;
            int row = -1;
            string tkrFakeCell = string.Empty;
            string translate = string.Empty;
            for (int i = 0; i < response.Length; i++)
            {
                // tkrCell holds a spreadsheet-style address such as "J10". Rows with an empty
                // address are skipped.
                tkrFakeCell = (string)response[i]["tkrCell"];
                if (tkrFakeCell == "")
                    continue;
                value = (string)response[i]["value"];
                multi = (string)response[i]["srvFrm"];
                format = (string)response[i]["frm"];
                translate = (string)response[i]["trnsf"];
                // An empty value or one containing "ERROR" becomes "N/A". Any value containing
                // "N/A" leaves cellValue null, so the target cell is cleared.
                if ((value.Length == 0) || (value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1))
                {
                    format = "";
                    value = "N/A";
                }
                else
                {
                    // When no display format is given, srvFrm picks one: "1" gives whole numbers,
                    // "2" gives one decimal, and "3" gives none. The format "Aw" is also treated
                    // as no format.
                    if ((format == "") || (format == null))
                    {
                        switch (multi)
                        {
                            case "1":
                                 format = "#0";
                                 break;
                            case "2":
                                 format = "#0.0";
                                 break;
                            case "3":
                                 format = "";
                                 break;
                        }
                    }
                    if (format == "Aw")
                    {
                        format = "";
                    }
                }
                

                // Only the first character is read as the column and the rest as a 1-based row.
                // "J10" maps to row 9, column 9.
                row = Convert.ToInt32(tkrFakeCell.Substring(1));
                row = row - 1;
                column = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(tkrFakeCell[0]);
                string cellValue = null;
                // A format containing '%' multiplies by 100 when applied, so the value is divided
                // first. "12.5" with "0.0%" becomes 0.125, shown as "12.5%". Values that do not
                // validate as numbers are written as is.
                bool needDivideByHundred = (format.IndexOf('%') == -1) ? (false) : (true);
                if (value.IndexOf("N/A") == -1)
                {
                    if (format.Length != 0)
                    {

                        if (CommonFunctions.ValidateValue(value))
                        {
                            if (!needDivideByHundred)
                            {
                                cellValue = Convert.ToDouble(value).ToString(format);
                            }
                            else
                            {
                                cellValue = ((Convert.ToDouble(value) / 100).ToString(format));
                            }
                        }
                        else
                        {
                            cellValue = value;
                        }

                    }
                    else
                    {
                        cellValue = value;
                    }
                }

                spread.Sheets[0].Cells[row, column].Value = cellValue;
            }
        }

        /// <summary>
        /// Calculate all data for spread only by dateOfValue
        /// </summary>
        private void CalculateRelativeValues()
        {
            // All three tables are reset to null first, so any table whose inputs are missing
            // stays null. The consensus table is built only when needConsensusLine is set.
            tblRelative = null;
            tblRelativeConsensus = null;
            tblPriceRelative = null;

            CalculateRelativeValuesByKey(keyFirstPart, keyFirstPart, null, out tblRelative);
            CalculateRelativeValuesByKey(keyFirstPart, "PriceClose", null, out tblPriceRelative);
            if (needConsensusLine)
            {
                CalculateRelativeValuesByKey(keyFirstPart, keyFirstPart, consensusName, out tblRelativeConsensus);
            }
        }

        /// <summary>
        /// Calculate relative values only by dateOfValue
        /// </summary>
        /// <param name="group">Key group</param>
        /// <param name="name">Key name</param>
        /// <param name="tableRelative">Table for filling</param>
        private void CalculateRelativeValuesByKey(string group, string name, string consName, out DataTable tableRelative)
        {
            tableRelative = null;
            DataRow[] rowsCompany = null;
            DataRow[] rowsCompanyHelper = null;
            DataRow[] rowsHelper = null;
            DataRow[] rowsHelperHelper = null;

            // Four row sets are fetched: dates ("D") and values ("V") for the company addresses
            // (tkrFakeCell) and for the helper addresses (cmpFakeCell).
            rowsCompany = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "D");
            rowsCompanyHelper = requestManager.GetResponseByKey(group, name, consName, "tkrFakeCell", "V");
            rowsHelper = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "D");
            rowsHelperHelper = requestManager.GetResponseByKey(group, name, consName, "cmpFakeCell", "V");

            int startCompanyPosition = 0;
            int startRowsPosition = 0;
            int endCompanyPosition = 0;
            int endRowsPosition = 0;
            // The output table is created, as an empty copy of the company table's schema, only
            // when the company dates, company values and helper dates are all non-empty. It stays
            // null when helper values are empty.
            if ((rowsCompany != null) && (rowsCompany.Length != 0) && (rowsCompanyHelper.Length != 0) && (rowsHelper != null) && (rowsHelper.Length != 0))
            {
                CommonFunctions.GetStartPeriods(rowsCompany, rowsHelper, ref startCompanyPosition, ref startRowsPosition);
                CommonFunctions.GetEndPeriods(rowsCompany, rowsHelper, ref endCompanyPosition, ref endRowsPosition);
                tableRelative = rowsCompany[0].Table.Clone();
            }
            if ((tableRelative == null) || (rowsHelperHelper.Length == 0) || (rowsCompanyHelper == null))
            {
                return;
            }

            int maxRowsCompanyCount = rowsCompany.Length;
            string METestValue = null;
            string METestHelperValue = null;

            // current is the index of the helper row matched to each company date. Each search
            // starts from the previous match, so the scan only moves forward. Once a search
            // returns -1, current stays -1 and no further rows are added.
            int current = startCompanyPosition;
            string date = null;

            for (int i = 0; i < maxRowsCompanyCount; i++)
            {
                if ((i >= startRowsPosition) && (i <= endRowsPosition) && (rowsCompanyHelper[i] != null))
                {
                    date = (string)rowsCompany[i]["value"];
                    if (current == startCompanyPosition)
                    {
                        current = CommonFunctions.GetIndexForCalculateRelativeFast(date, rowsHelper, startCompanyPosition);
                    }
                    else if (current != -1)
                    {
                        current = CommonFunctions.GetIndexForCalculateRelativeFast(date, rowsHelper, current);
                    }
                    if (current != -1)
                    {
                        // Each matched date gets a row seeded with "N/A", which
                        // CalculateRelativeValue then fills from the company value and the helper
                        // value at the matched index.
                        DataRow newRow = tableRelative.NewRow();
                        newRow["value"] = "N/A";
                        newRow["dateOfValue"] = date;
                        tableRelative.Rows.Add(newRow);
                        METestHelperValue = (string)rowsCompanyHelper[i]["value"];
                        METestValue = (string)rowsHelperHelper[current]["value"];

                        CommonFunctions.CalculateRelativeValue(METestValue, METestHelperValue, newRow, null);
                    }
                }
            }
        }

        /// <summary>
        /// Fill Lines
        /// </summary>
        private void FillRelativeLines()
        {
            // Only tblRelative is plotted, on line3. The price and consensus tables are not drawn
            // here.
            FillRelativeLineByKey(line3, keyFirstPart, keyFirstPart, tblRelative);
        }

        /// <summary>
        /// Fill line for all values by dateOfValue that not Null
        /// </summary>
        /// <param name="line">Line</param>
        /// <param name="group">Group</param>
        /// <param name="name">Name</param>
        /// <param name="tableRelative">DataTable with data</param>
        private void FillRelativeLineByKey(Line line, string group, string name, DataTable tableRelative)
        {
            // The line is cleared first, so a null table leaves it empty.
            line.Clear();
            if (tableRelative == null)
            {
                return;
            }

            DataRow[] theRow = tableRelative.Select();
            string date = null;
            string valueStr = null;
            double value = 0;

            // Rows are plotted only when both the value and the date validate and the value is
            // finite. Other rows are skipped without leaving a gap marker.
            for (int i = 0; i < theRow.Length; i++)
            {
                date = (string)theRow[i]["dateOfValue"];
                valueStr = (string)theRow[i]["value"];
                if ((CommonFunctions.ValidateValue(valueStr)) && (CommonFunctions.ValidateDate(date)))
                {
                    DateTime d = Convert.ToDateTime(date);
                    value = Convert.ToDouble(valueStr);
                    if (!double.IsInfinity(value) && !double.IsNaN(value))
                    {
                        line.Add(d, value);
                    }
                }
            }
        }
        #endregion
    }
}
