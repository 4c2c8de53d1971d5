/*
 * Draws the top EPS chart and fills the actual-and-estimates table for the main ticker
 * ("tkrFakeCell") and the comparison series ("cmpFakeCell"). correctTopView fetches compound
 * quarterly and twelve-month EPS series, newest first, with estimates at the front up to an
 * end-estimate index. It splits each series at that index into actual and estimate arrays, then
 * draws them on line1/line2 (ticker) and line3/line4 (comparison) as TTM dollars or Q/Q-4 growth,
 * depending on topState. The two buttons switch topState, clear all four lines and call
 * CorrectTop. The table is filled only for the ticker, from the raw quarterly values, before those
 * values are turned into growth rates.
 */
#region Using directives

using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Text;
using DorteRo.commonManagement;


#endregion

namespace DorteRo.KeyStats.EarningsPerShare
{
    public partial class EarningsPerShareHolderControl : BaseControls.BaseHolderControl
    {
        #region correct
        /// <summary>
        /// Rebuilds one side of the top chart: for "tkrFakeCell" it also refills the table, and for
        /// "cmpFakeCell" it trims estimate points that run past the ticker's data. Any other cell
        /// name skips the line reset and data fetch but still reaches the drawing step with null
        /// arrays.
        /// </summary>
        private void correctTopView(string cellName)
        {
            SetTitleOnTopView();
            InitTitles();

            switch (cellName)
            {
                // Ticker lines are always shown and emptied before redrawing, so points from an
                // earlier mode or ticker never remain.
                case "tkrFakeCell":

                    line1.Active = true;
                    line2.Active = true;

                    line1.Clear();
                    line2.Clear();
                    break;
                case "cmpFakeCell":

                    line3.Clear();
                    line4.Clear();

                    // With no comparison chosen, the comparison lines are emptied and hidden, and
                    // nothing further is fetched or drawn.
                    if (context.compareCode == "NONE")
                    {
                        line3.Active = false;
                        line4.Active = false;

                        return;
                    }
                    else
                    {
                        line3.Active = true;
                        line4.Active = true;
                    }

                    break;
            }

            // These stay null until one of the branches below fills them; the peer-group path
            // leaves the quarterly compound arrays null and fetches its own data instead.
            DataRow[] compaundEpsQDate = null;
            DataRow[] compaundEpsQValue = null;
            DataRow[] compaundEps12MonthDate = null;
            DataRow[] compaundEps12MonthValue = null;

            DataRow[] EPSQQ4ActualDate = null;
            DataRow[] EPSQQ4ActualValue = null;
            DataRow[] EPSQQ4EstimatesDate = null;
            DataRow[] EPSQQ4EstimatesValue = null;

            // -1 means no estimates. Indices 0 up to this value are estimates and later indices
            // are actuals, because each series runs newest first with future quarters at the
            // front.
            int indexOfEndEstimateQuoters = -1;
            int indexOfEndEstimate12Month = -1;

            StringBuilder badCompanys = new StringBuilder();
            // The peer-group builder updates these counters by ref; numberBadCompany minus one
            // then serves as the last estimate index for that series.
            int totalBadCompany = 0;
            int numberBadCompany = 0;

            switch (cellName)
            {
                case "tkrFakeCell":
                    // A false result stops the redraw, leaving the lines just cleared above.
                    if (!calcManager.GenerateCompaundTimeSerias(out compaundEpsQDate,
                    out compaundEpsQValue,
                        ref indexOfEndEstimateQuoters,
                        out compaundEps12MonthDate,
                        out compaundEps12MonthValue,
                        ref indexOfEndEstimate12Month,
                        cellName,
                        requestManager,
                        context,
                        action.initStateKey))
                    {
                        return;
                    }
                    break;
                case "cmpFakeCell":
                    // Peer-group comparisons are not built by calcManager; they are assembled from
                    // requestManager further down.
                    if (context.compareCode != "PeerGroup")
                    {
                        if (!calcManager.GenerateCompaundTimeSerias(out compaundEpsQDate,
                        out compaundEpsQValue,
                        ref indexOfEndEstimateQuoters,
                        out compaundEps12MonthDate,
                        out compaundEps12MonthValue,
                        ref indexOfEndEstimate12Month,
                        cellName,
                        requestManager,
                        context,
                        action.initStateKey))
                        {
                            return;
                        }
                    }
                    break;
                default:
                    break;
            }
            if (cellName == "tkrFakeCell")
            {
                // The table needs both quarterly and twelve-month rows; if either is empty it is
                // blanked instead of filled.
                if (compaundEpsQDate.Length != 0 && compaundEps12MonthDate.Length != 0)
                {
                    FillSpread_ActualAndEstimated(compaundEpsQDate,
                        compaundEpsQValue,
                        compaundEps12MonthDate,
                        compaundEps12MonthValue,
                        indexOfEndEstimateQuoters,
                        indexOfEndEstimate12Month);
                }
                else
                {
                    ClearSpread_ActualAndEstimated();
                }

                // This must come after FillSpread_ActualAndEstimated, because ConvertToEpsQQ4
                // overwrites compaundEpsQValue in place with growth rates, and the table shows the
                // raw EPS values.
                PrepareQQ4dataForCompany(cellName, compaundEpsQDate, compaundEpsQValue,
                    ref EPSQQ4ActualDate, ref EPSQQ4ActualValue, ref EPSQQ4EstimatesDate,
                    ref EPSQQ4EstimatesValue, ref indexOfEndEstimateQuoters);
            }
            else if (cellName == "cmpFakeCell")
            {
                if (context.compareCode != "PeerGroup")
                {
                    PrepareQQ4dataForCompany(cellName, compaundEpsQDate, compaundEpsQValue,
                        ref EPSQQ4ActualDate, ref EPSQQ4ActualValue, ref EPSQQ4EstimatesDate,
                        ref EPSQQ4EstimatesValue, ref indexOfEndEstimateQuoters);
                }
                else
                {
                    // The aggregate type is request-manager state read by the calls that follow;
                    // value aggregation is used for the quarterly growth and estimate fetch, and
                    // index aggregation for the twelve-month series.
                    requestManager.aggregateType = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atValue;

                    // The "D" and "V" keys select the date rows and the value rows of the same
                    // response.
                    EPSQQ4ActualDate = requestManager.GetResponseByKey(action.initStateKey, "EPSQtrGr", null, cellName, "D");
                    EPSQQ4ActualValue = requestManager.GetResponseByKey(action.initStateKey, "EPSQtrGr", null, cellName, "V");

                    EPSQQ4EstimatesValue = requestManager.BuildCompareByPeerGroup(action.initStateKey,
                        "EPSBeforeNRIQtr", "EPSQtrEst", ref totalBadCompany, ref numberBadCompany, ref EPSQQ4EstimatesDate);
                    // Only the peer-group estimates go through the Q/Q-4 conversion here; the
                    // actual growth rows are scaled by 1/100 when drawn instead.
                    ConvertToEpsQQ4(EPSQQ4EstimatesValue);
                    indexOfEndEstimateQuoters = numberBadCompany - 1;

                    requestManager.aggregateType = KeyStats.KeyStatsCommon.KeyStatsCommonRequest.AggregateType.atIndex;
                    compaundEps12MonthValue = requestManager.BuildCompareByPeerGroup(action.initStateKey, "12monthActualEPS",
                        consensusName, ref totalBadCompany, ref numberBadCompany, ref compaundEps12MonthDate);
                    indexOfEndEstimate12Month = numberBadCompany - 1;
                }
            }

            // topState picks which pair of arrays is drawn; both pairs are prepared above,
            // whatever the mode.
            if (topState == stateOfTopChart.topDollar)
            {
                FillActAdnEstEPS_TTM_Dollar(cellName, compaundEps12MonthDate, compaundEps12MonthValue,
                    indexOfEndEstimate12Month);
            }
            else
            {
                FillActAndEstEPS_QQ4(cellName, EPSQQ4ActualDate, EPSQQ4ActualValue, EPSQQ4EstimatesDate,
                    EPSQQ4EstimatesValue);
            }

            // Comparison estimates dated after line2's last stored point are dropped, so the
            // comparison estimate line ends where the ticker's estimate line ends.
            if (cellName == "cmpFakeCell" &&
                line2.XValues.Count > 0)
            {
                int lastIndexAct = line2.XValues.Count - 1;
                DateTime lastActDate = Steema.TeeChart.Utils.DateTime(line2.XValues[lastIndexAct]);

                // The loop walks backwards so RemoveAt never shifts an index that is still to be
                // visited.
                for (int i = line4.XValues.Count - 1; i >= 0; i--)
                {
                    DateTime curEstDate = Steema.TeeChart.Utils.DateTime(line4.XValues[i]);

                    if (DateTime.Compare(lastActDate, curEstDate) < 0)
                    {
                        line4.XValues.RemoveAt(i);
                        line4.YValues.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the quarterly values into Q/Q-4 growth and splits the series at
        /// indexOfEndEstimateQuoters. For example, with 10 rows and index 2, rows 0–2 become the
        /// estimates and rows 3–9 the actuals. The same DataRow objects are shared with the input
        /// arrays, so later edits to them show in both.
        /// </summary>
        private void PrepareQQ4dataForCompany(string cellName,
            DataRow[] compaundEpsQDate, DataRow[] compaundEpsQValue,
            ref DataRow[] EPSQQ4ActualDate, ref DataRow[] EPSQQ4ActualValue, ref DataRow[] EPSQQ4EstimatesDate,
            ref DataRow[] EPSQQ4EstimatesValue, ref int indexOfEndEstimateQuoters)
        {
            // The conversion runs on the full series before splitting, so each quarter can reach
            // the row four places later, even when that row falls on the other side of the split.
            ConvertToEpsQQ4(compaundEpsQValue);

            ArrayList EPSQQ4ActualDateArray = new ArrayList();
            ArrayList EPSQQ4ActualValueArray = new ArrayList();

            for (int i = indexOfEndEstimateQuoters + 1; i < compaundEpsQDate.Length; i++)
            {
                EPSQQ4ActualDateArray.Add(compaundEpsQDate[i]);
                EPSQQ4ActualValueArray.Add(compaundEpsQValue[i]);
            }

            EPSQQ4ActualDate = (DataRow[])EPSQQ4ActualDateArray.ToArray(typeof(DataRow));
            EPSQQ4ActualValue = (DataRow[])EPSQQ4ActualValueArray.ToArray(typeof(DataRow));

            ArrayList EPSQQ4EstimatesDateArray = new ArrayList();
            ArrayList EPSQQ4EstimatesValueArray = new ArrayList();

            for (int i = 0; i <= indexOfEndEstimateQuoters; i++)
            {
                EPSQQ4EstimatesDateArray.Add(compaundEpsQDate[i]);
                EPSQQ4EstimatesValueArray.Add(compaundEpsQValue[i]);
            }

            EPSQQ4EstimatesDate = (DataRow[])EPSQQ4EstimatesDateArray.ToArray(typeof(DataRow));
            EPSQQ4EstimatesValue = (DataRow[])EPSQQ4EstimatesValueArray.ToArray(typeof(DataRow));
        }

        /// <summary>
        /// Replaces each value in place with its growth against the row four places later, which is
        /// the same quarter a year earlier since rows run newest first. For example, if the growth
        /// helper returns 20 for rows 0 and 4, row 0 becomes "0.2". The last four rows have no
        /// year-ago partner and become "N/A", as do rows where either value fails validation.
        /// </summary>
        private void ConvertToEpsQQ4(DataRow[] compaundEpsQValue)
        {
            // The loop must run upwards: row i reads row i+4 before that row is overwritten, so
            // reversing the order would compare growth against growth.
            for (int i = 0; i < compaundEpsQValue.Length; i++)
            {
                if (i >= compaundEpsQValue.Length - 4)
                {
                    compaundEpsQValue[i]["value"] = "N/A";
                    continue;
                }

                string curValueStr = (string)compaundEpsQValue[i]["value"];
                string yearAgoValueStr = (string)compaundEpsQValue[i + 4]["value"];

                if (CommonFunctions.ValidateValue(yearAgoValueStr) &&
                    CommonFunctions.ValidateValue(curValueStr))
                {
                    double curValue = Convert.ToDouble(curValueStr);
                    double yearAgoValue = Convert.ToDouble(yearAgoValueStr);

                    // Dividing by 100 stores a fraction rather than a percentage, which the
                    // percent-formatted axis labels expect.
                    double val = CommonFunctions.CalculationOfRelativeGrowthInPercentage(curValue, yearAgoValue) / 100; //changed percentage values to counted value 

                    if (val == 999.99)
                    {
                        compaundEpsQValue[i]["value"] = "N/A";
                        continue;
                    }

                    compaundEpsQValue[i]["value"] = val.ToString();
                }
                else
                {
                    compaundEpsQValue[i]["value"] = "N/A";
                }
            }
        }

        /// <summary>
        /// If the newest actual value is not valid, this takes the value for the same date from the
        /// quarterly compound series, copies it into that row and moves the end-estimate index to
        /// the matched position. If the date is not found, nothing changes.
        /// </summary>
        private void CompleteByMostRecentActual(ref DataRow[] EPSQQ4ActualDate, ref DataRow[] EPSQQ4ActualValue,
           DataRow[] compaundQQ4EpsQDate, DataRow[] compaundQQ4EpsQValue, ref int indexOfEndEstimateQuoters)
        {
            if (!CommonFunctions.ValidateValue((string)EPSQQ4ActualValue[0]["value"]))
            {
                int indexQueter = GetIndexOfDate((string)EPSQQ4ActualDate[0]["value"],
                                                            compaundQQ4EpsQDate, 0);

                if (indexQueter != -1)
                {
                    indexOfEndEstimateQuoters = indexQueter;
                    EPSQQ4ActualValue[0]["value"] = compaundQQ4EpsQValue[indexQueter]["value"];
                }

            }
        }

        /// <summary>
        /// Rebuilds the estimate arrays from rows 0 through indexOfEndEstimateQuoters of the
        /// compound series, the same slice PrepareQQ4dataForCompany takes.
        /// </summary>
        private void CompleteByEstimates(ref DataRow[] EPSQQ4EstimatesDate, ref DataRow[] EPSQQ4EstimatesValue,
            DataRow[] compaundEpsQDate, DataRow[] compaundEpsQValue, int indexOfEndEstimateQuoters)
        {
            ArrayList estimatesArrayValues = new ArrayList();
            ArrayList estimatesArrayDate = new ArrayList();

            for (int i = 0; i <= indexOfEndEstimateQuoters; i++)
            {
                estimatesArrayDate.Add(compaundEpsQDate[i]);
                estimatesArrayValues.Add(compaundEpsQValue[i]);
            }

            EPSQQ4EstimatesDate = (DataRow[])estimatesArrayDate.ToArray(typeof(DataRow));
            EPSQQ4EstimatesValue = (DataRow[])estimatesArrayValues.ToArray(typeof(DataRow));
        }

        /// <summary>
        /// Returns the highest index at or above startCompare whose date equals histDate, or -1
        /// when histDate is invalid or nothing matches. For example, with dates (Mar, Dec, Sep) and
        /// histDate Dec, the scan checks index 2 and then index 1, and returns 1. Rows with invalid
        /// dates are skipped.
        /// </summary>
        public int GetIndexOfDate(string histDate, DataRow[] reqDate, int startCompare)
        {
            int compareName = -1;
            int histIndex = -1;

            if (CommonFunctions.ValidateDate(histDate))
            {
                DateTime histDateTime = Convert.ToDateTime(histDate);

                for (int i = reqDate.Length - 1; i >= startCompare; i--)
                {
                    if (CommonFunctions.ValidateDate((string)reqDate[i]["value"]))
                    {
                        compareName = DateTime.Compare(Convert.ToDateTime((string)reqDate[i]["value"]), histDateTime);
                        if (compareName == 0)
                        {
                            histIndex = i;
                            break;
                        }
                    }
                }
            }
            return histIndex;
        }

        /// <summary>
        /// Draws the Q/Q-4 mode: valid actual points go to line1/line3 and valid estimate points to
        /// line2/line4. Rows whose date or value fails validation, including "N/A", are left out.
        /// </summary>
        private void FillActAndEstEPS_QQ4(string cellName,
            DataRow[] EPSQQ4ActualDate, DataRow[] EPSQQ4ActualValue, DataRow[] EPSQQ4EstimatesDate,
            DataRow[] EPSQQ4EstimatesValue)
        {
            string dateStr = null;
            string valueStr = null;

            for (int i = 0; i < EPSQQ4ActualDate.Length; i++)
            {
                dateStr = (string)(EPSQQ4ActualDate[i]["value"]);
                valueStr = (string)(EPSQQ4ActualValue[i]["value"]);
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            line1.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            break;
                        case "cmpFakeCell":
                            if (context.compareCode != "PeerGroup")
                            {
                                line3.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            }
                            else
                            {
                                // Peer-group actual rows come straight from the growth response
                                // without ConvertToEpsQQ4, so they are scaled from percent to a
                                // fraction here.
                                line3.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr) / 100);
                            }
                            break;
                    }
                }
            }

            for (int i = 0; i < EPSQQ4EstimatesDate.Length; i++)
            {
                dateStr = (string)(EPSQQ4EstimatesDate[i]["value"]);
                valueStr = (string)(EPSQQ4EstimatesValue[i]["value"]);
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            line2.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            break;
                        case "cmpFakeCell":
                            line4.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            break;
                    }
                }
            }

            // Estimate points dated on or before the actual line's last stored point are removed.
            // That actual point is then appended to the estimate line so the two lines meet, but
            // only when some estimates remain.
            int valIndex = 0;
            int i0 = 0;
            if (cellName == "tkrFakeCell")
            {
                if (line1.XValues.Count > 0)
                {
                    valIndex = line1.YValues.Count - 1;

                    for (i0 = line2.XValues.Count - 1; i0 >= 0; i0--)
                    {
                        if (line1.XValues[valIndex] >= line2.XValues[i0])
                        {
                            line2.XValues.RemoveAt(i0);
                            line2.YValues.RemoveAt(i0);
                        }
                    }

                    if (line2.XValues.Count > 0)
                    {
                        line2.Add(line1.XValues[valIndex], line1.YValues[valIndex]);
                    }
                }
            }
            else
            {
                if (cellName == "cmpFakeCell")
                {
                    if (line3.XValues.Count > 0)
                    {
                        valIndex = line3.YValues.Count - 1;

                        for (i0 = line4.XValues.Count - 1; i0 >= 0; i0--)
                        {
                            if (line3.XValues[valIndex] >= line4.XValues[i0])
                            {
                                line4.XValues.RemoveAt(i0);
                                line4.YValues.RemoveAt(i0);
                            }
                        }

                        if (line4.XValues.Count > 0)
                        {
                            line4.Add(line3.XValues[valIndex], line3.YValues[valIndex]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the TTM dollar mode. Rows up to indexOfEndEstimate12Month go to the estimate line
        /// (line2/line4) and later rows to the actual line (line1/line3). With customEndDate set,
        /// no estimate points are drawn.
        /// </summary>
        private void FillActAdnEstEPS_TTM_Dollar(string cellName,
            DataRow[] compaundEps12MonthDate, DataRow[] compaundEps12MonthValue,
            int indexOfEndEstimate12Month)
        {
            string dateStr = null;
            string valueStr = null;

            int ElementCount = compaundEps12MonthDate.Length;
            int CurElement = indexOfEndEstimate12Month;
            // firstEstimatesElement records the first valid index past CurElement, so it points at
            // an actual row. For example, with CurElement 1 and valid rows 0–5, rows 0–1 go to
            // line2, rows 2–5 go to line1, and the value becomes 2.
            int firstEstimatesElement = -1;

            for (int i = 0; i < ElementCount; i++)
            {
                dateStr = (string)(compaundEps12MonthDate[i]["value"]);
                valueStr = (string)(compaundEps12MonthValue[i]["value"]);
                if (CommonFunctions.ValidateDate(dateStr) && CommonFunctions.ValidateValue(valueStr))
                {
                    if (i > CurElement && firstEstimatesElement == -1)
                    {
                        firstEstimatesElement = i;
                    }

                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            if (i <= CurElement)
                            {
                                if (!customEndDate)
                                {
                                    line2.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                                }
                            }
                            else
                            {
                                line1.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            }
                            break;
                        case "cmpFakeCell":
                            if (i <= CurElement)
                            {
                                if (!customEndDate)
                                {
                                    line4.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                                }
                            }
                            else
                            {
                                line3.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            }
                            break;
                    }
                }
            }

            // The row found above is added to the estimate line too, so the estimate line connects
            // to the actual line.
            if (firstEstimatesElement != -1)
            {
                if (!customEndDate)
                {
                    dateStr = (string)(compaundEps12MonthDate[firstEstimatesElement]["value"]);
                    valueStr = (string)(compaundEps12MonthValue[firstEstimatesElement]["value"]);

                    switch (cellName)
                    {
                        case "tkrFakeCell":
                            line2.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            break;
                        case "cmpFakeCell":
                            line4.Add(Convert.ToDateTime(dateStr), Convert.ToDouble(valueStr));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The header text follows topState; a state with no case leaves the title unchanged.
        /// </summary>
        private void SetTitleOnTopView()
        {
            switch (topState)
            {
                case stateOfTopChart.topPercent:
                    topChart.Header.Lines[0] = "EPS % Q/Q-4 – Actual & Est";
                    break;
                case stateOfTopChart.topDollar:
                    topChart.Header.Lines[0] = "EPS TTM $ – Actual & Est";
                    break;
            }
        }
        #endregion

        #region fp spread actual and estimates table
        /// <summary>
        /// Blanks the table's data cells and restores their colours and alignment. Columns 0 and 1
        /// keep their contents, and row 0 gets the underlined header style.
        /// </summary>
        private void ClearSpread_ActualAndEstimated()
        {
            fpSpread1.SuspendLayout();

            Color backColor = CommonFunctions.commonPalete.backColor;
            Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            // Inside a report, the report palette replaces the on-screen palette.
            if (whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }

            fpSpread1.HorizontalScrollBarPolicy = ScrollBarPolicy.Always;

            // The column count is reset from settings on every call, because a previous fill trims
            // it to the columns actually used.
            int historyCount = Properties.Settings.Default.CountColumnByHist;
            fpSpread1.Sheets[0].ColumnCount = historyCount;

            string formatedVal = String.Empty;

            for (int i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for (int j = 2; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    if (i == 0)
                    {
                        fpSpread1.Sheets[0].Cells[i, j].Font = new Font("Arial", 8.25F,
                            FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadLabelsColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i, j].ForeColor = spreadBodyForeColor;
                    }

                    fpSpread1.Sheets[0].Cells[i, j].BackColor = backColor;
                    fpSpread1.Sheets[0].Cells[i, j].Value = formatedVal;

                    fpSpread1.Sheets[0].Cells[i, j].HorizontalAlignment = CellHorizontalAlignment.Right;
                    fpSpread1.Sheets[0].Cells[i, j].VerticalAlignment = CellVerticalAlignment.Center;
                }
            }
            fpSpread1.ResumeLayout(true);
        }

        /// <summary>
        /// Fills the table from the quarterly rows. Row 0 holds fiscal years, row 1 the
        /// twelve-month value at each year's fourth quarter, row 2 its change from the previous
        /// column in percent, and rows 3–6 the four quarters. Columns from 2 onward hold one fiscal
        /// year each, oldest on the left.
        /// </summary>
        private void FillSpread_ActualAndEstimated(
            DataRow[] compaundEpsQDate, DataRow[] compaundEpsQValue,
            DataRow[] compaundEps12MonthDate, DataRow[] compaundEps12MonthValue,
            int indexOfEndEstimateQuoters, int indexOfEndEstimate12Month)
        {
            ClearSpread_ActualAndEstimated();
            leftPanel_Resize(null, null);

            fpSpread1.SuspendLayout();

            double[] epsPercentValues = new double[100];

            string q1Str;
            string q2Str;
            string q3Str;
            string q4Str;

            // These defaults stand for a calendar fiscal year; CalculateFiscalQuoters may shift
            // them and fiscalEndMonth to the company's fiscal calendar and supplies the quarter
            // row labels.
            int FirstQuarterEnd = 3;
            int SecondQuarterEnd = 6;
            int ThirdQuarterEnd = 9;
            int FourQuatrerEnd = 12;

            int fiscalEndMonth = 12;

            DateTime curCompaundEpsQDate = DateTime.Now;

            CommonFunctions.CalculateFiscalQuoters(this, ref fiscalEndMonth, out q1Str,
                out q2Str, out q3Str, out q4Str, ref FirstQuarterEnd,
                ref SecondQuarterEnd, ref ThirdQuarterEnd, ref FourQuatrerEnd);

            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;

            fpSpread1.Sheets[0].Cells[3, 0].Value = q1Str;
            fpSpread1.Sheets[0].Cells[4, 0].Value = q2Str;
            fpSpread1.Sheets[0].Cells[5, 0].Value = q3Str;
            fpSpread1.Sheets[0].Cells[6, 0].Value = q4Str;

            int index12Month = 0;
            int numberFisYears = 0;

            // The early start date makes the first valid row always count as a new fiscal year.
            DateTime prevDate = new DateTime(1975, 1, 1);
            DateTime curDate = DateTime.Now;

            // The first pass counts distinct fiscal years from oldest to newest, skipping dates
            // after endDate when a custom end date is set.
            for (int i = compaundEpsQDate.Length - 1; i >= 0; i--)
            {
                string cuQDate = (string)(compaundEpsQDate[i]["value"]);
                if (CommonFunctions.ValidateDate(cuQDate))
                {
                    curCompaundEpsQDate = Convert.ToDateTime(cuQDate);
                    if (customEndDate &&
                        DateTime.Compare(curCompaundEpsQDate, endDate) > 0)
                    {
                        continue;
                    }
                    curDate = CommonFunctions.GetEndOfFiscalYear(curCompaundEpsQDate, fiscalEndMonth);

                    if (curDate > prevDate)
                    {
                        numberFisYears++;
                        prevDate = curDate;
                    }
                }
            }

            // Of the columns available, columns 0 and 1 are labels, and fiscalYearStep is one more
            // than the number of oldest years that do not fit. For example, with 10 columns and 12
            // years, the step is 12 − 7 = 5. The next loop skips years 1–4 and places years 5–12
            // in columns 2–9.
            int fiscalYearStep = numberFisYears - (fpSpread1.Sheets[0].ColumnCount - 2 - 1);

            int columnIndex = 1;
            lastUsedColumn = 1;

            string val;

            prevDate = new DateTime(1975, 1, 1);
            curDate = DateTime.Now;

            bool IsEstimatesValue = false;
            int indexOfCurRow = -1;

            // The second pass repeats the walk from oldest to newest and writes the cells. A row
            // at or before indexOfEndEstimateQuoters is an estimate.
            for (int i = compaundEpsQDate.Length - 1; i >= 0; i--)
            {
                IsEstimatesValue = (i <= indexOfEndEstimateQuoters) ? true : false;

                string cuQDate = (string)(compaundEpsQDate[i]["value"]);
                string curQDateVal = (string)(compaundEpsQValue[i]["value"]);

                if (CommonFunctions.ValidateDate(cuQDate))
                {
                    curCompaundEpsQDate = Convert.ToDateTime(cuQDate);
                    if (customEndDate &&
                        DateTime.Compare(curCompaundEpsQDate, endDate) > 0)
                    {
                        continue;
                    }
                    curDate = CommonFunctions.GetEndOfFiscalYear(curCompaundEpsQDate, fiscalEndMonth);

                    // A new fiscal year uses up one step. While steps remain after that, the year
                    // and its quarters are skipped; otherwise a new column is opened and labelled
                    // with the year.
                    if (curDate > prevDate)
                    {
                        if (fiscalYearStep > 0)
                        {
                            fiscalYearStep--;
                            prevDate = curDate;

                            if (fiscalYearStep > 0)
                            {
                                continue;
                            }
                        }

                        columnIndex++;
                        lastUsedColumn++;
                        fpSpread1.Sheets[0].Cells[0, columnIndex].Value = curDate.ToString("yyyy");
                        prevDate = curDate;

                    }
                    else
                    {
                        if (fiscalYearStep > 0)
                        {
                            continue;
                        }
                    }

                    // The month of the quarter's end date selects rows 3 to 6. A date matching no
                    // quarter end keeps the row chosen for an earlier date.
                    if (curCompaundEpsQDate.Month == FirstQuarterEnd)
                    {
                        indexOfCurRow = 3;
                    }
                    if (curCompaundEpsQDate.Month == SecondQuarterEnd)
                    {
                        indexOfCurRow = 4;
                    }
                    if (curCompaundEpsQDate.Month == ThirdQuarterEnd)
                    {
                        indexOfCurRow = 5;
                    }
                    if (curCompaundEpsQDate.Month == FourQuatrerEnd)
                    {
                        indexOfCurRow = 6;
                    }

                    //Complete values
                    if (!CommonFunctions.ValidateValue(curQDateVal))
                    {
                        curQDateVal = "N/A";
                    }

                    if (indexOfCurRow != -1)
                    {
                        if (IsEstimatesValue)
                        {
                            SetEstimateColor(indexOfCurRow, columnIndex);
                        }

                        if (CommonFunctions.ValidateValue(curQDateVal))
                        {
                            fpSpread1.Sheets[0].Cells[indexOfCurRow, columnIndex].Value = Convert.ToDouble(curQDateVal).ToString("N");
                        }
                        else
                        {
                            fpSpread1.Sheets[0].Cells[indexOfCurRow, columnIndex].Value = curQDateVal;
                        }

                        // At the fourth quarter, the twelve-month value with the same date fills
                        // row 1 of the column and is also kept in epsPercentValues for the change
                        // row.
                        if (indexOfCurRow == 6)
                        {
                            string val12M = "N/A";

                            Get12MonthValueAndIndex(cuQDate,
                                 compaundEps12MonthDate,
                                 compaundEps12MonthValue,
                                 ref val12M,
                                 ref index12Month);

                            // If no twelve-month date matches, index12Month comes back as -1 and
                            // still passes this test.
                            if (index12Month <= indexOfEndEstimate12Month)
                            {
                                SetEstimateColor(1, columnIndex);
                            }

                            if (CommonFunctions.ValidateValue(val12M))
                            {
                                // Column 2 maps to slot 0, and so on; slots left at 0 count as
                                // missing in the change loop below.
                                epsPercentValues[columnIndex - 2] = Convert.ToDouble(val12M);
                                fpSpread1.Sheets[0].Cells[1, columnIndex].Value = Convert.ToDouble(val12M).ToString("N");
                            }
                            else
                            {
                                fpSpread1.Sheets[0].Cells[1, columnIndex].Value = val12M;
                            }
                        }
                    }

                }
            }

            double val2 = 0;
            columnIndex = 3;

            // Each pair of non-zero neighbouring slots yields a change in percent against the
            // older value. For example, slot 0 = 2.00 and slot 1 = 2.50 give (2.50 − 2.00) / 2.00
            // × 100 = 25.0 in row 2, column 3. A real twelve-month value of exactly zero is
            // treated as missing.
            for (int i = epsPercentValues.Length - 3; i > 0; i--)
            {
                if (epsPercentValues[i] != 0 && epsPercentValues[i - 1] != 0)
                {
                    val2 = (epsPercentValues[i] - epsPercentValues[i - 1]) / Math.Abs(epsPercentValues[i - 1]) * 100;

                    val = String.Format("{0}", Convert.ToDouble(val2).ToString("N1"));
                    fpSpread1.Sheets[0].Cells[2, i + 2].Value = val;
                    columnIndex++;
                }
            }

            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;

            fpSpread1.ResumeLayout(true);

            // The table is trimmed to the used columns, and the last one is made active so the
            // newest year scrolls into view at the right.
            fpSpread1.Sheets[0].ColumnCount = lastUsedColumn + 1;

            fpSpread1.Sheets[0].SetActiveCell(0, lastUsedColumn, true);
            fpSpread1.ShowActiveCell(VerticalPosition.Top,
                                           HorizontalPosition.Right);

            leftPanel_Resize(null, null);
        }

        /// <summary>
        /// Colours an estimate cell and also the twelve-month and change cells (rows 1 and 2) of
        /// the same column. The comparisons only skip assignments that would not change anything.
        /// </summary>
        private void SetEstimateColor(int row, int col)
        {
            fpSpread1.Sheets[0].Cells[row, col].ForeColor = Properties.Settings.Default.TableEstimateColor;

            if (fpSpread1.Sheets[0].Cells[1, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
            {
                fpSpread1.Sheets[0].Cells[1, col].ForeColor = Properties.Settings.Default.TableEstimateColor;
            }
            if (fpSpread1.Sheets[0].Cells[2, col].ForeColor != fpSpread1.Sheets[0].Cells[row, col].ForeColor)
            {
                fpSpread1.Sheets[0].Cells[2, col].ForeColor = Properties.Settings.Default.TableEstimateColor;
            }
        }

        private void Get12MonthValueAndIndex(string date,
            DataRow[] compaundEPS12MonthDate, DataRow[] compaundEPS12MonthValue,
            ref string val12M, ref int start12M)
        {
            string curCompaundEPS12MonthDate = null;
            int comparsionName = -1;

            // When no date matches, val12M stays "N/A".
            val12M = "N/A";

            // This searches from the end towards the start and stops at the first equal date;
            // start12M is left at the matched index, or at -1 if nothing matched. Twelve-month
            // entries with invalid dates are skipped.
            start12M = compaundEPS12MonthDate.Length - 1;

            while (start12M >= 0)
            {
                curCompaundEPS12MonthDate = (string)(compaundEPS12MonthDate[start12M]["value"]);
                if (!CommonFunctions.ValidateDate(curCompaundEPS12MonthDate))
                {
                    start12M--;
                    continue;
                }
                comparsionName = DateTime.Compare(Convert.ToDateTime(date),
                    Convert.ToDateTime(curCompaundEPS12MonthDate));

                if (comparsionName == 0)
                {
                    val12M = (string)(compaundEPS12MonthValue[start12M]["value"]);
                    return;
                }
                start12M--;
            }
        }

        private void rightChart_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll event moves the right chart's date window by four years, whatever the scroll
        /// distance, and snaps both ends to December 31. Scrolling right past bar2's last bar pulls
        /// the window back to end there. For example, with 10 bars and a last bar at Dec 31 of year
        /// Y, the window becomes Nov 30 of Y−6 to Jan 31 of Y+1; with six bars or fewer, it runs
        /// from the first bar to the last, padded by three months on each side. Scrolling left has
        /// no such limit.
        /// </summary>
        private void hScrollBarRightChart_Scroll(object sender, ScrollEventArgs e)
        {
            if (e.NewValue > lastScrollValue) //  scroll to right
            {
                minValueToRightChart = new DateTime(minValueToRightChart.Year + 4, 12, 31);
                maxValueToRightChart = new DateTime(maxValueToRightChart.Year + 4, 12, 31);
                if (bar2.XValues.Count > 0 &&
                    maxValueToRightChart > Steema.TeeChart.Utils.DateTime(bar2.XValues[bar2.XValues.Count - 1]))
                {
                    maxValueToRightChart = Steema.TeeChart.Utils.DateTime(bar2.XValues[bar2.XValues.Count - 1]);
                    minValueToRightChart = bar2.XValues.Count > 6 ? maxValueToRightChart.AddYears(-6) :
                        Steema.TeeChart.Utils.DateTime(bar2.XValues[0]);
                    maxValueToRightChart = bar2.XValues.Count > 6 ? maxValueToRightChart.AddMonths(1) :
                        maxValueToRightChart.AddMonths(3);
                    minValueToRightChart = bar2.XValues.Count > 6 ? minValueToRightChart.AddMonths(-1) :
                        minValueToRightChart.AddMonths(-3);
                }
                rightChart.Axes.Bottom.SetMinMax(minValueToRightChart, maxValueToRightChart);
            }
            else if (e.NewValue < lastScrollValue) // scroll to left
            {
                minValueToRightChart = new DateTime(minValueToRightChart.Year - 4, 12, 31);
                maxValueToRightChart = new DateTime(maxValueToRightChart.Year - 4, 12, 31);
                rightChart.Axes.Bottom.SetMinMax(minValueToRightChart, maxValueToRightChart);
            }
            // The last value is kept so the next event can tell its direction; an event with an
            // unchanged value does nothing.
            lastScrollValue = e.NewValue;
        }
        #endregion

        #region prcButton_Click
        /// <summary>
        /// Switches the top chart to Q/Q-4 percent mode. All four lines are emptied before
        /// CorrectTop redraws them, and the active mode's button is disabled so it cannot be
        /// clicked again.
        /// </summary>
        private void prcButton_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            line1.Clear();
            line2.Clear();
            line3.Clear();
            line4.Clear();

            topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
            topChart.Axes.Right.Labels.ValueFormat = "#0.0%";

            topState = stateOfTopChart.topPercent;

            prcButton.Enabled = false;
            dollarButton.Enabled = true;

            CorrectTop();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion

        /// <summary>
        /// Switches the top chart to TTM dollar mode, clears all four lines and redraws them
        /// through CorrectTop.
        /// </summary>
        private void dollarButton_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            line1.Clear();
            line2.Clear();
            line3.Clear();
            line4.Clear();

            topChart.Axes.Left.Labels.ValueFormat = "##,###.#0";

            // The right axis, used by the comparison series, shows dollars only when the
            // comparison is "SP500MW" or not an aggregation compare, and is not "PeerGroup"; in
            // every other case its labels stay in percent format.
            if (context.compareCode == "SP500MW" ||
                !requestManager.ItIsAggregationCompare(context.compareCode))
            {
                if (context.compareCode != "PeerGroup")
                {
                    topChart.Axes.Right.Labels.ValueFormat = "##,###.#0";
                }
                else
                {
                    topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
                }
            }
            else
            {
                topChart.Axes.Right.Labels.ValueFormat = "#0.0%";
            }

            topState = stateOfTopChart.topDollar;

            prcButton.Enabled = true;
            dollarButton.Enabled = false;

            CorrectTop();

            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
    }
}
