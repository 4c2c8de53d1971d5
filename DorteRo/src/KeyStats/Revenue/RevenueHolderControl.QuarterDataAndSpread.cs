/*
 * Turns quarterly revenue rows into year-over-year growth series and into a fiscal-year grid, and
 * handles the control's chart buttons, toolbar and splitter. PrepareQQ4dataForCompany fetches the
 * actual and estimate responses, rewrites the quarter values in place as growth, fills a missing
 * newest actual from them and, when no estimates come back, builds estimates from the leading
 * compound rows. FillSpread_ActualAndEstimated clears the grid and places each in-range quarter
 * under its fiscal-year column and in its quarter row. It also adds the twelve-month values and
 * their change between adjacent columns, and colors estimate cells. The chart-line helpers trim
 * estimate points so estimates start at the last actual point and the compare estimate ends no
 * later than the company estimate.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Properties;

namespace DorteRo.KeyStats.Revenue
{
  public partial class RevenueHolderControl : BaseHolderControl
  {
    #region Connect actual and estimate QQ4 lines
    /// <summary>
    /// For the company cell ("tkrFakeCell"), line1 holds actuals and line2 estimates; for the
    /// compare cell ("cmpFakeCell"), line3 and line4 do. Estimate points at or before the last
    /// actual X are removed, then the last actual point is appended to the estimates so the two
    /// lines meet. If no estimate point remains, nothing is appended. Any other cellName changes
    /// nothing.
    /// </summary>
    private void ConnectActualAndEstimateQQ4Lines(string cellName)
    {
      int histQuoter = 0;
      int estimLastQuoter = 0;
      if (cellName == "tkrFakeCell")
      {
        //first case
        if (line1.XValues.Count > 0)
        { //extend estimate
          histQuoter = line1.YValues.Count - 1;
          estimLastQuoter = line2.XValues.Count - 1;

          // Walks backward so RemoveAt does not shift the indexes still to be visited; X and Y are
          // removed together to keep them paired.
          for (int i = estimLastQuoter; i >= 0; i--)
          { 
            if (line1.XValues[histQuoter] >= line2.XValues[i])
            {
              line2.XValues.RemoveAt(i);
              line2.YValues.RemoveAt(i);
            }
          }

          if (line2.XValues.Count > 0)
          {
            // Appends the last actual point to the estimate series so the estimate line joins the
            // actual line there.
            line2.Add(line1.XValues[histQuoter], line1.YValues[histQuoter]);
          }
        }
      }
      else if (cellName == "cmpFakeCell")
      {
        //second case
        if (line3.XValues.Count > 0)
        {
          histQuoter = line3.YValues.Count - 1;
          estimLastQuoter = line4.XValues.Count - 1;

          // Same trimming as the company case, applied to line3 against line4.
          for (int i = estimLastQuoter; i >= 0; i--)
          {
            if (line3.XValues[histQuoter] >= line4.XValues[i])
            {
              line4.XValues.RemoveAt(i);
              line4.YValues.RemoveAt(i);
            }
          }

          if (line4.XValues.Count > 0)
          {
            line4.Add(line3.XValues[histQuoter], line3.YValues[histQuoter]);
          }
        }
      }
      return;
    }

    /// <summary>
    /// Removes compare-estimate (line4) points dated after the date of line2's last point, so the
    /// compare estimate does not run past the company estimate. If line2 is empty, line4 is left as
    /// it is.
    /// </summary>
    private void ClearCompareEstimate()
    {
      int i = 0;
      if (line2.XValues.Count > 0)
      {
        int lastIndex = line2.XValues.Count - 1;
        // The series store X as doubles; Utils.DateTime turns them back into dates so they can be
        // compared with DateTime.Compare.
        DateTime lastArmDate = Steema.TeeChart.Utils.DateTime(line2.XValues[lastIndex]);

        for (i = line4.XValues.Count - 1; i >= 0; i--)
        {
          DateTime pointDate = Steema.TeeChart.Utils.DateTime(line4.XValues[i]);
          if (DateTime.Compare(lastArmDate, pointDate) < 0)
          {
            line4.XValues.RemoveAt(i);
            line4.YValues.RemoveAt(i);
          }
        }
      }

      return;
    }

    #endregion Connect actual and estimate q q4 lines
  
    #region Prepare QQ4 Data
    /// <summary>
    /// Fetches the QQ4 actual and estimate series for cellName into the ref arrays. It then
    /// converts the compound quarter values to growth and uses them to fill a missing newest actual
    /// and, when the estimates response is empty, to build the estimates. indexOfEndEstimateQuoters
    /// changes only when the newest actual is filled in.
    /// </summary>
    private void PrepareQQ4dataForCompany(string cellName,
                                          DataRow[] compaundRevenueQDate, DataRow[] compaundRevenueQValue,
                                          ref DataRow[] RevenueQQ4ActualDate, ref DataRow[] RevenueQQ4ActualValue,
                                          ref DataRow[] RevenueQQ4EstimatesDate, ref DataRow[] RevenueQQ4EstimatesValue,
                                          ref int indexOfEndEstimateQuoters)
    {
      // The four requests run with value aggregation, and the shared requestManager is set back to
      // index aggregation afterwards, so later requests run with atIndex again.
      requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atValue;

      RevenueQQ4ActualDate = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Actual", null, cellName, "D");
      RevenueQQ4ActualValue = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Actual", null, cellName, "V");
      RevenueQQ4EstimatesDate = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Estimates", null, cellName, "D");
      RevenueQQ4EstimatesValue = requestManager.GetResponseByKey(action.initStateKey, "RevenueQQ4Estimates", null, cellName, "V");

      requestManager.aggregateType = KeyStatsCommonRequest.AggregateType.atIndex;

      // Must run before the two fill-ins. It rewrites compaundRevenueQValue in place, and those
      // methods copy rows from it, so the copied values are growth figures, not raw revenue.
      ConvertToRevenueQQ4(compaundRevenueQValue);

      CompleteByMostRecentActual(ref RevenueQQ4ActualDate, ref RevenueQQ4ActualValue, compaundRevenueQDate, compaundRevenueQValue, ref indexOfEndEstimateQuoters);

      if (RevenueQQ4EstimatesDate.Length == 0)
      {
        CompleteByEstimates(ref RevenueQQ4EstimatesDate, ref RevenueQQ4EstimatesValue, compaundRevenueQDate, compaundRevenueQValue, indexOfEndEstimateQuoters);
      }
    }//F:PrepareQQ4dataForCompany

    /// <summary>
    /// Rewrites each row's value in place as the growth between it and the row four positions
    /// later: CalculationOfRelativeGrowthInPercentage gets row i first and row i + 4 second, and
    /// the result is divided by 100. The last four rows have no partner and become "N/A". So does
    /// any pair with an invalid value, or one whose result is exactly 999.99. Example: with 10
    /// rows, rows 6 to 9 become "N/A" and row 0 is computed from rows 0 and 4.
    /// </summary>
    private void ConvertToRevenueQQ4(DataRow[] compaundRevenueQValue)
    {
      int i = 0;
      double yearGrowth = 0;
      string newString = null;
      string oldString = null;

      // Ascending order matters: row i + 4 is read before the loop reaches and overwrites it, so
      // each growth is computed from raw values.
      for (i = 0; i < compaundRevenueQValue.Length; i++)
      {
        if( i >= (compaundRevenueQValue.Length - 4) ) 
        {
          compaundRevenueQValue[i]["value"] = "N/A";
        }else{
            oldString = (String)compaundRevenueQValue[i]["value"];
            newString = (String)compaundRevenueQValue[i + 4]["value"];

            if (newString.ValidateValue() && oldString.ValidateValue())
            {
                yearGrowth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(Convert.ToDouble(oldString), Convert.ToDouble(newString)) / 100;
                if (yearGrowth == 999.99) {
                    compaundRevenueQValue[i]["value"] = "N/A";
                } else {
                    compaundRevenueQValue[i]["value"] = yearGrowth.ToString();
                }
            }
            else
            {
                compaundRevenueQValue[i]["value"] = "N/A";
            }
        }
      }
    }
    
    /// <summary>
    /// Expects at least one row in each actual array, since row 0 is read without a length check.
    /// </summary>
    private void CompleteByMostRecentActual(ref DataRow[] RevenueQQ4ActualDate, ref DataRow[] RevenueQQ4ActualValue,
                                            DataRow[] compaundQQ4RevenueQDate, DataRow[] compaundQQ4RevenueQValue,
                                            ref int indexOfEndEstimateQuoters)
    {
      int indexOfDateInHistory = 0;

      // Only the newest actual value (row 0, rows run newest first) is validated, and the fill-in
      // below reads the date of that same row and writes its value. The index found becomes the
      // end of the estimate range.
      if (((string)RevenueQQ4ActualValue[0]["value"]).ValidateValue() == false)
      {
        indexOfDateInHistory = GetIndexOfDate((string)RevenueQQ4ActualDate[0]["value"], compaundQQ4RevenueQDate, 0);
        // When the date is not in the history, both the actual value and the end index stay
        // unchanged.
        if (indexOfDateInHistory != -1)
        {
          indexOfEndEstimateQuoters = indexOfDateInHistory;
          RevenueQQ4ActualValue[0]["value"] = compaundQQ4RevenueQValue[indexOfDateInHistory]["value"];
        }
      }
    }

    /// <summary>
    /// Builds the estimates from rows 0 through indexOfEndEstimateQuoters of the compound arrays,
    /// inclusive. With an index of -1 the loop does not run and both arrays come back empty; with 0
    /// they hold one row. The new arrays refer to the same DataRow objects, so later edits to those
    /// rows show in both.
    /// </summary>
    private void CompleteByEstimates(ref DataRow[] RevenueQQ4EstimatesDate, ref DataRow[] RevenueQQ4EstimatesValue, DataRow[] compaundRevenueQDate, DataRow[] compaundRevenueQValue, int indexOfEndEstimateQuoters)
    {
      ArrayList aValuesList = new ArrayList();
      ArrayList aDateList = new ArrayList();

      for (int i = 0; i <= indexOfEndEstimateQuoters; i++)
      {
        aDateList.Add(compaundRevenueQDate[i]);
        aValuesList.Add(compaundRevenueQValue[i]);
      }

      RevenueQQ4EstimatesDate = (DataRow[])(aDateList.ToArray(typeof(DataRow)));
      RevenueQQ4EstimatesValue = (DataRow[])(aValuesList.ToArray(typeof(DataRow)));
    }

    /// <summary>
    /// Returns the highest index at or above startCompare whose date equals histDate. It returns -1
    /// when histDate is not a valid date or no row matches. Rows with invalid dates are skipped,
    /// and because scanning runs from the end, the last of any duplicate dates wins.
    /// </summary>
    public int GetIndexOfDate(string histDate, DataRow[] reqDate, int startCompare)
    {
      int compareResult = -1;
      int n = -1;

      if (histDate.ValidateDate())
      {
        DateTime histDateTime = Convert.ToDateTime(histDate);

        for (int i = reqDate.Length - 1; i >= startCompare; i--)
        {
          if ( ((string)reqDate[i]["value"]).ValidateDate())
          {
            compareResult = DateTime.Compare(Convert.ToDateTime((string)reqDate[i]["value"]), histDateTime);
            if (compareResult == 0)
            {
              n = i;
              break;
            }
          }
        }
      }
      return n;
    }
    #endregion Prepare QQ4 Data

    #region Spread Funcs
    /// <summary>
    /// Resets the grid before a refill. It restores the column count from Settings, then, for
    /// columns 2 onward in every row, sets the back color and empties the value. Row 0 gets an
    /// underlined 8.25 pt Arial font with the label color, and other rows get the body color.
    /// Columns 0 and 1 keep their contents.
    /// </summary>
    private void ClearSpread_ActualAndEstimated()
    {
      fpSpread1.SuspendLayout();

      Color backColor = CommonFunctions.commonPalete.backColor;
      Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
      Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
      // Report instances use the report palette instead of the screen palette.
      if (whoI == whoIam.partOfReport)
      {
        backColor = CommonFunctions.commonReportPalete.backColor;
        spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
        spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
      }
      fpSpread1.Sheets[0].ColumnCount = Settings.Default.CountColumnByHist;

      string emptyStr = string.Empty;

      for (int j = 0; j < fpSpread1.Sheets[0].RowCount; j++)
      {
        for (int i = 2; i < fpSpread1.Sheets[0].ColumnCount; i++)
        {
          if( j==0 )
          {
            fpSpread1.Sheets[0].Cells[j, i].Font = new Font("Arial", 8.25f, FontStyle.Underline, GraphicsUnit.Point, ((Byte)(0)));
            fpSpread1.Sheets[0].Cells[j, i].ForeColor = spreadLabelsColor;
          }else
          {
            fpSpread1.Sheets[0].Cells[j, i].ForeColor = spreadBodyForeColor;
          }
          fpSpread1.Sheets[0].Cells[j, i].BackColor = backColor;
          fpSpread1.Sheets[0].Cells[j, i].Value = emptyStr;
        }
      }
      fpSpread1.ResumeLayout(true);
    }

    /// <summary>
    /// Fills the grid with one column per fiscal year, starting at column 2, and one row per fiscal
    /// quarter (rows 3 to 6). The year goes in row 0, the twelve-month value in row 1 and its
    /// change from the previous column in row 2. The grid is hidden while filling, and the column
    /// count is trimmed to the columns used at the end.
    /// </summary>
    private void FillSpread_ActualAndEstimated(DataRow[] compaundRevenueQDate, DataRow[] compaundRevenueQValue, 
      DataRow[] compaundRevenue12MonthDate, DataRow[] compaundRevenue12MonthValue, int indexOfEndEstimateQuoters, int indexOfEndEstimate12Month)
    {
      fpSpread1.Visible = false;

      ClearSpread_ActualAndEstimated();

      fpSpread1.SuspendLayout();

      // Twelve-month values by data column: mass[c - 2] holds the value for column c. A zero entry
      // counts as missing when percentages are computed.
      double[] mass = new double[100];

      string MMM_N = null;
      string MMM_Q = null;
      string MMM_12MON = null;
      string PRCNT12M = null;
      // Default quarter-end months and fiscal-year-end month. CalculateFiscalQuoters may change
      // them by ref and also supplies the row labels written to column 0.
      int mmm_N = 3;
      int mmm_Q = 6;
      int mmm_12MON = 9;
      int mmm_PRCNT12M = 12;

      int FISCYR = 12;
      DateTime histDateTime = DateTime.Now;

      CommonFunctions.CalculateFiscalQuoters(this, ref FISCYR, out MMM_N, out MMM_Q, out MMM_12MON, out PRCNT12M, ref mmm_N, ref mmm_Q, ref mmm_12MON, ref mmm_PRCNT12M);

      fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
      fpSpread1.Sheets[0].Cells[3, 0].Value = MMM_N;
      fpSpread1.Sheets[0].Cells[4, 0].Value = MMM_Q;
      fpSpread1.Sheets[0].Cells[5, 0].Value = MMM_12MON;
      fpSpread1.Sheets[0].Cells[6, 0].Value = PRCNT12M;

      int start12M = 0;
      int histLen = -1;

      // histLen becomes the highest index holding a valid value.
      int k = compaundRevenueQValue.Length - 1;
      while (k>=0)
      {
        if( ((string)compaundRevenueQValue[k]["value"]).ValidateValue()==true)
        {
          histLen = k;
          break;
        }
        k--;
      }

      // dt is the date at histLen, or the date at the last index when no value is valid. Quarters
      // dated before dt are left out of the grid below.
      DateTime dt = Convert.ToDateTime((string)compaundRevenueQDate[compaundRevenueQValue.Length-1]["value"]);
      if(histLen != -1)
      {
        dt = Convert.ToDateTime((string)compaundRevenueQDate[histLen]["value"]);
      }
      int startShifting = 0;
      DateTime lastYearEnd = new DateTime(1975, 1, 1);
      DateTime fiscalYearEnd = DateTime.Now;
      // First pass: counts fiscal years among rows with valid dates that pass the end-date filter,
      // adding one each time the fiscal year end rises above the highest seen so far. The count
      // sets how many years must be skipped.
      for (k = compaundRevenueQDate.Length - 1; k >= 0; k--)
      {
        if (((string)compaundRevenueQDate[k]["value"]).ValidateDate() == false) continue;
        histDateTime = Convert.ToDateTime((string)compaundRevenueQDate[k]["value"]);
        // A row passes when neither a custom end date nor the no-estimates mode is set, or when
        // its date is on or before endDate.
        if ((customEndDate == false && NoEstimates == false) || DateTime.Compare(endDate, histDateTime) >= 0)
        {
          fiscalYearEnd = CommonFunctions.GetEndOfFiscalYear(histDateTime, FISCYR);
          if (fiscalYearEnd > lastYearEnd)
          {
            startShifting++;
            lastYearEnd = fiscalYearEnd;
          }
        }
      }

      // Columns 0 and 1 are not data columns, so ColumnCount - 2 years fit. The second pass drops
      // the first startShifting - (ColumnCount - 2) years it visits. Example: 8 years and
      // ColumnCount 7 give 4, so three years are skipped and five fill columns 2 to 6, assuming
      // every counted year also passes the dt check. A value of zero or less skips nothing.
      int startPosOfResult = startShifting - (fpSpread1.Sheets[0].ColumnCount - 2 - 1);

      int columnToFill = 1;
      // lastUsedColumn is a field. It ends at the last column given a year, and later sets the
      // final column count and the active cell.
      lastUsedColumn = 1;

      string prc = null;
      lastYearEnd = new DateTime(1975, 1, 1);
      fiscalYearEnd = DateTime.Now;
      bool IsEstimateValues = false;
      int finQ = -1;

      for (k = compaundRevenueQDate.Length - 1; k >= 0; k--)
      {
        // Rows at or below indexOfEndEstimateQuoters are estimates.
        IsEstimateValues = (k <= indexOfEndEstimateQuoters);

        string quarterDate = (string)compaundRevenueQDate[k]["value"];
        string quarterValue = (string)compaundRevenueQValue[k]["value"];
        if (quarterDate.ValidateDate())
        {
          histDateTime = Convert.ToDateTime(quarterDate);
          if ((customEndDate == false && NoEstimates == false) || DateTime.Compare(endDate, histDateTime) >= 0)
          {
            if (DateTime.Compare(histDateTime, dt) >= 0)
            {
              fiscalYearEnd = CommonFunctions.GetEndOfFiscalYear(histDateTime, FISCYR);
              // A fiscal year end higher than the last one opens a new column, unless that year is
              // still being skipped.
              if (fiscalYearEnd > lastYearEnd)
              {
                if (startPosOfResult > 0)
                {
                  startPosOfResult--;
                  lastYearEnd = fiscalYearEnd;
                  if (startPosOfResult > 0)
                  {
                    continue;
                  }
                }
                columnToFill++;
                lastUsedColumn++;
                fpSpread1.Sheets[0].Cells[0, columnToFill].Value = fiscalYearEnd.ToString("yyyy");
                lastYearEnd = fiscalYearEnd;
              }
              else if (startPosOfResult > 0)
              {
                // The remaining quarters of a skipped year are skipped too.
                continue;
              }

              // Picks the quarter row from the month: the four fiscal quarter months map to rows
              // 3, 4, 5 and 6.
              if ( histDateTime.Month == mmm_N ) finQ = 3;
              if ( histDateTime.Month == mmm_Q ) finQ = 4;
              if ( histDateTime.Month == mmm_12MON ) finQ = 5;
              if ( histDateTime.Month == mmm_PRCNT12M ) finQ = 6;

              if( quarterValue.ValidateValue()==false) quarterValue = "N/A";

              if (finQ != -1)
              {
                if (IsEstimateValues) SetEstimateColor(finQ, columnToFill);
              
                if (quarterValue.ValidateValue() == true)
                {
                  fpSpread1.Sheets[0].Cells[finQ, columnToFill].Value = Convert.ToDouble(quarterValue).ToString("#,##0");
                }
                else fpSpread1.Sheets[0].Cells[finQ, columnToFill].Value = quarterValue;

                // Row 6 is the last fiscal quarter. Its date is looked up in the twelve-month
                // series, whose value goes in row 1 of this column.
                if (finQ == 6)
                {
                  string val12M = "N/A";
                  Get12MonthValueAndIndex(quarterDate, compaundRevenue12MonthDate, compaundRevenue12MonthValue, out val12M, out start12M);

                  // If no twelve-month date matches, start12M is -1, which is at or below any
                  // non-negative end index, so the cell is colored as an estimate.
                  if (start12M <= indexOfEndEstimate12Month) SetEstimateColor(1, columnToFill);
                  if (val12M.ValidateValue() == true)
                  {
                      mass[columnToFill - 2] = Convert.ToDouble(val12M);
                      fpSpread1.Sheets[0].Cells[1, columnToFill].Value = Convert.ToDouble(val12M).ToString("#,##0");
                  }
                  else fpSpread1.Sheets[0].Cells[1, columnToFill].Value = val12M;
                }
              }
            }
          }
        }
      }
      double percentChange = 0;
      int colToFill = 3;
      // For each adjacent pair of nonzero twelve-month values, writes the change from the earlier
      // column to the later one, in percent, in row 2 of the later column (k + 2). The divisor is
      // the absolute earlier value, so the sign follows the direction of change even from a
      // negative base. Example: mass[0] = 100 and mass[1] = 110 put a 10 percent change in row 2
      // of column 3.
      for (k = mass.Length - 3; k > 0; k--)
      {
        if ((mass[k] != 0) && (mass[k - 1] != 0))
        {
          percentChange = (mass[k] - mass[k - 1]) / Math.Abs(mass[k - 1]) * 100;
          prc = String.Format("{0}%", percentChange.ToString("N"));
          fpSpread1.Sheets[0].Cells[2, k + 2].Value = prc;
          colToFill++;
        }
      }

      // Trims the columns past the last one filled, then makes the grid read-only.
      fpSpread1.Sheets[0].ColumnCount = lastUsedColumn + 1;
      fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;

      rightPanel_Resize(null, null);

      fpSpread1.ResumeLayout( true );
      // Activates row 0 of the column before the last used one and scrolls it to the top left, so
      // the newest columns are in view.
      fpSpread1.Sheets[0].SetActiveCell(0, lastUsedColumn - 1);
      fpSpread1.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
      rightPanel_Resize(null, null);

      fpSpread1.Visible = true;
    }

    /// <summary>
    /// Paints cell (row, col) in the estimate color, and also paints rows 1 and 2 of the same
    /// column where they differ from it. Marking any quarter as an estimate therefore also marks
    /// that column's twelve-month and percent cells.
    /// </summary>
    private void SetEstimateColor(int row, int col)
    {
      fpSpread1.Sheets[0].Cells[row, col].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      if (fpSpread1.Sheets[0].Cells[1, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
      {
        fpSpread1.Sheets[0].Cells[1, col].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      }
      if (fpSpread1.Sheets[0].Cells[2, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
      {
        fpSpread1.Sheets[0].Cells[2, col].ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      }
    }

    /// <summary>
    /// Searches the twelve-month dates from the last index down for one equal to date. On a match,
    /// val12M gets that row's value and start12M its index; otherwise val12M stays "N/A" and
    /// start12M ends at -1. Rows with invalid dates count as no match.
    /// </summary>
    private void Get12MonthValueAndIndex(string date, DataRow[] compaundRevenue12MonthDate, DataRow[] compaundRevenue12MonthValue, out string val12M, out int start12M)
    {
      string current12MonthDate = null;
      int compareResult = -1;
      val12M = "N/A";
      start12M = compaundRevenue12MonthDate.Length - 1;

      while (start12M >= 0)
      {
        current12MonthDate = (string)compaundRevenue12MonthDate[start12M]["value"];
        compareResult = current12MonthDate.ValidateDate() ? DateTime.Compare(Convert.ToDateTime(date), Convert.ToDateTime(current12MonthDate)) : -1;
        if (compareResult == 0)
        {
          val12M = (string)compaundRevenue12MonthValue[start12M]["value"];
          return;
        }
        start12M--;
      }
    }

    #endregion Spread Funcs

    #region event handlers
    /// <summary>
    /// Switches the top chart to percent mode. It disables its own button, enables the other two
    /// and rebuilds through InitState and DoDisplay; only then does it set the percent label format
    /// on both axes.
    /// </summary>
    private void prcButton_Click(object sender, EventArgs e)
    {
      topState = stateOfTopChart.topPercent;
      prcButton.Enabled = false;
      dollarButton.Enabled = true;
      quoterButton.Enabled = true;
      InitState(action);
      DoDisplay();
      topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
      topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
    }

    private void dollarButton_Click(object sender, EventArgs e)
    {
      // Unlike the two percent modes, only the left axis format is set, and it is set before the
      // rebuild.
      topState = stateOfTopChart.topDollar;
      topChart.Axes.Left.Labels.ValueFormat = "##,##0";
      prcButton.Enabled = true;
      quoterButton.Enabled = true;
      dollarButton.Enabled = false;
      InitState(action);
      DoDisplay();
    }

    private void quoterButton_Click(object sender, EventArgs e)
    {
      // Same flow as the percent button, for the quarter mode.
      topState = stateOfTopChart.topQuoter;
      prcButton.Enabled = true;
      dollarButton.Enabled = true;
      quoterButton.Enabled = false;
      InitState(action);
      DoDisplay();
      topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
      topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
    }

    private void rightPanel_Resize(object sender, EventArgs e)
    {
      CommonFunctions.Panel_Resize(this, fpSpread1, rightPanel, rightLabel, null, topBottomMinMargin, leftRightMinMargin, false);
    }

    #endregion event handlers

    /// <summary>
    /// Keeps the splitter at its stored share of the height. It does nothing at 26 pixels or less,
    /// or when a panel is collapsed. Example: a ratio of 0.25 puts the splitter at 150 in a
    /// 600-pixel-high container.
    /// </summary>
    private void splitContainer1_Resize(object sender, EventArgs e)
    {
      if (splitContainer1.Height > 26
        && !splitContainer1.Panel1Collapsed
        && !splitContainer1.Panel2Collapsed
        )
      {
        splitContainer1.SplitterDistance =
          (int)((double)splitContainer1.Height * spliter1RelativePosition);
      }
    }

    private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
    {
      // Stores the splitter position as a share of the height for the resize handler; 100 out of
      // 400 gives 0.25.
      spliter1RelativePosition =
        (double)splitContainer1.SplitterDistance / (double)splitContainer1.Height;
    }

    /// <summary>
    /// Dispatches toolbar clicks by tool key. Keys "1", "2" and "3" select the quarter, percent and
    /// dollar modes through the button handlers. Each then refreshes the toolbar captions and the
    /// regression and statistic drawings.
    /// </summary>
    private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      // Read once before the switch, so the cases below act on the scale in effect at the time of
      // the click.
      bool IsLogarithmicScale = GetScale() == TypeOfScale.isLogarithmicE;
      switch (e.Tool.Key)
      {
        case "Scale":
          displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);
          break;
        case "ShowEst":
          // Toggles estimates and sets the tooltip to name the next action before redrawing.
          ShowEstimates = !ShowEstimates;
          e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
          DoDisplay();
          break;
        case "1":
          // Under a logarithmic scale the chart is set to linear while the mode handler rebuilds
          // it, then set back to logarithmic.
          if (IsLogarithmicScale)
          {
            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
            quoterButton_Click(null, null);
            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
          }
          else
          {
            quoterButton_Click(null, null);
          }
          CorrectButtonsCaptionsOnToolBar();
          zrsDrawings.RefreshRegressionAndStatictic();
          break;
        case "2":
          if (IsLogarithmicScale)
          {
            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
            prcButton_Click(null, null);
            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
          }
          else
          {
            prcButton_Click(null, null);
          }
          CorrectButtonsCaptionsOnToolBar();
          zrsDrawings.RefreshRegressionAndStatictic();
          break;
        case "3":
          if (IsLogarithmicScale)
          {
            SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
            dollarButton_Click(null, null);
            SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
          }
          else
          {
            dollarButton_Click(null, null);
          }
          CorrectButtonsCaptionsOnToolBar();
          zrsDrawings.RefreshRegressionAndStatictic();
          break;
        case "4":
          ShowMore(sender, e);
          break;
        case "Zoom":
          // Zoom acts only inside a custom view that has a holder. Afterwards, a logarithmic scale
          // is set to linear and back again.
          if (whoI == BaseHolderControl.whoIam.partOfCustomView && customHolder != null)
          {
            customHolder.DoZoom(this);
            CorrectButtonsCaptionsOnToolBar();
            if (IsLogarithmicScale) 
            {
              SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
              SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
          }
          break;
        case "ChartZoom":
          displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);
          break;
        case "History":
          displayShortContMenu(ShortMenu.History, topChart, e.Tool);
          break;
        case "Frequency":
          displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);
          break;
        case "Data":
          displayShortContMenu(ShortMenu.Data, topChart, e.Tool);
          break;
      }
      return;
    }//F:ToolbarsManager_ToolClick

    /// <summary>
    /// Opens a modal navigation dialog built from the first three characters of action.path, so the
    /// path must be at least three characters long. It preselects the current element and, on OK,
    /// runs DoLocalRequest with the chosen key. The dialog is disposed whether or not OK was
    /// chosen.
    /// </summary>
    public void ShowMore(object sender, EventArgs e)
    {
      ZrsLocalMap dlg = null;

      dlg = new ZrsLocalMap();
      mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(dlg.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == whoIam.partOfCustomView, true);
      dlg.Init();
      dlg.currentKey = action.executeElementInd;
      if (dlg.ShowDialog() == DialogResult.OK)
      {
        DoLocalRequest(dlg.key);
      }
      dlg.Dispose();
      dlg = null;
    }
  }
}
