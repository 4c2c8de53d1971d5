/*
 * Draws the indicator and rank panels of a technical chart holder from the price series line15.
 * DisplayPMI turns line15 prices into a smoothed rate of change, standardises it to z-scores over
 * its own window, and splits each score over four stacked bar series around a border read from a
 * numeric box. DisplayDorveraRanks loads rank history by request key and maps ranks 1 to 6 onto
 * coloured bars and a named current rank. DisplaySMA, DisplayEMA and DisplayBBANDS pass line15's Y
 * values to the TA-Lib Core functions and line each output value up with the price date it belongs
 * to. Each method uses isFirst to choose between the first and second parameter boxes and axes,
 * and switches its series on only when it has produced points.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Diagnostics;

using Infragistics.Win;
using Infragistics.Win.Misc;

using Newtonsoft.Json;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using TicTacTec.TA.Library;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// Fills linePMI with z-scores of a smoothed price rate of change and splits each score
        /// over the four stacked bars, using the parameter set that isFirst selects. The two window
        /// lengths are reset from the history period on every call, so any values typed into the
        /// first two boxes are overwritten before they are used.
        /// </summary>
        private void DisplayPMI(Steema.TeeChart.Styles.Line linePMI, Steema.TeeChart.Styles.Bar UpBar, Steema.TeeChart.Styles.Bar midlleBarPlus, Steema.TeeChart.Styles.Bar midlleBarMinus, Steema.TeeChart.Styles.Bar buttomBar, bool isFirst)
        {
            // Both the custom axis and the bottom axis step in half months. linePMI is bound to
            // axis4, with its line and pointer hidden.
            axis4.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.HalfMonth);
            this.topChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.HalfMonth);
            linePMI.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            linePMI.CustomHorizAxis = axis4;
            linePMI.LinePen.Visible = false;
            linePMI.Pointer.Visible = false;

            // colorBalls colours the inner band segments, sellColor colours the part above the
            // border and buyColor the part below it. Report mode and the lightDefault palette both
            // replace the yellow with a light blue (112,112,255) and both give red for the upper
            // bar.
            Color colorBalls = Color.Yellow;
            Color sellColor = Color.Red;
            Color buyColor = Color.Green;

            if (whoI == whoIam.partOfReport)
            {
                UpBar.Pen.Color = sellColor;
                colorBalls = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = colorBalls;
                midlleBarMinus.Pen.Color = colorBalls;
                buttomBar.Pen.Color = buyColor;
            }
            else if (CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                UpBar.Pen.Color = Color.Red;
                colorBalls = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = colorBalls;
                midlleBarMinus.Pen.Color = colorBalls;
                buttomBar.Pen.Color = buyColor;
            }
            else
            {
                UpBar.Pen.Color = sellColor;
                midlleBarPlus.Pen.Color = colorBalls;
                midlleBarMinus.Pen.Color = colorBalls;
                buttomBar.Pen.Color = buyColor;
            }
            // The bars are rebuilt from scratch on each call. Stacked means each upper pair adds
            // up and each lower pair adds down, so a stacked bar's total equals the score.
            UpBar.Clear();
            midlleBarPlus.Clear();
            midlleBarMinus.Clear();
            buttomBar.Clear();
            UpBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            midlleBarPlus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            midlleBarMinus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            buttomBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            double coAvg = 0;
            double sigma = 0;
            // _FirstPMIPer is the smoothing length (11). _FirstPMIPeer is the number of output
            // points, set below from the history period as a count of weeks: year1 gives 52, year5
            // gives 260, and every period of ten years or more is capped at 520.
            int _FirstPMIPer = 11;
            int _FirstPMIPeer = 260;
            // The band edge is truncated to an int, so fractional settings in the third box are
            // dropped. isFirst picks the first or the second set's box.
            int high_border = (isFirst) ? (int)this.firstIndPrm3.Value : (int)this.secondIndPrm3.Value;
            string frequncy = context.HistoryPeriod.ToLower();
            switch (frequncy)
            {
                case "year1":
                    _FirstPMIPeer = 52;
                    break;
                case "year2":
                    _FirstPMIPeer = 104;
                    break;
                case "year3":
                    _FirstPMIPeer = 156;
                    break;
                case "year5":
                    _FirstPMIPeer = 260;
                    break;
                case "year10":
                    _FirstPMIPeer = 520;
                    break;
                case "year15":
                    _FirstPMIPeer = 520;
                    break;
                case "year20":
                    _FirstPMIPeer = 520;
                    break;
                case "year25":
                    _FirstPMIPeer = 520;
                    break;
                case "year30":
                    _FirstPMIPeer = 520;
                    break;
                // Custom range: the whole days between baseDate and endDate are divided by 7 and
                // clamped to 2..520. For example, 100 days gives 14, while 10 days gives 1, which
                // is raised to 2.
                case "custom":
                    TimeSpan dif = endDate - baseDate;
                    _FirstPMIPeer = dif.Days / 7;
                    if (_FirstPMIPeer < 2)
                    {
                        _FirstPMIPeer = 2;
                    }
                    else if (_FirstPMIPeer > 520)
                        _FirstPMIPeer = 520;
                    break;
                // Any other period is read as "from;to". If the first part parses, an optional
                // second part replaces endDate (with today used when it fails to parse), and the
                // count is again weeks from baseDate to endDate, clamped to 2..520. If the first
                // part fails, the window falls back to 156 and the history period itself is
                // rewritten to YEAR3.
                default:
                    string[] parts = context.HistoryPeriod.Split(';');
                    if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
                    {
                        DateTime dtFrom = savedFrom;
                        if (parts.Length > 1)
                        {
                            if (CommonFunctions.TryParseHistoryDate(parts[1], out DateTime savedTo))
                                endDate = savedTo;
                            else
                                endDate = DateTime.Today;
                        }
                        TimeSpan difZ = endDate - baseDate;
                        _FirstPMIPeer = difZ.Days / 7;
                        if (_FirstPMIPeer < 2)
                        {
                            _FirstPMIPeer = 2;
                        }
                        else if (_FirstPMIPeer > 520)
                            _FirstPMIPeer = 520;
                    }
                    else
                    {
                        _FirstPMIPeer = 156;
                        context.HistoryPeriod = "YEAR3";
                    }
                    break;

            }

            // Maximum is raised to one above the value before Value is assigned, so the box has
            // room for it.
            if (isFirst)
            {
                firstIndPrm1.Maximum = _FirstPMIPer + 1;
                firstIndPrm2.Maximum = _FirstPMIPeer + 1;
                firstIndPrm1.Value = _FirstPMIPer;
                firstIndPrm2.Value = _FirstPMIPeer;
            }
            else
            {
                secondIndPrm1.Maximum = _FirstPMIPer + 1;
                secondIndPrm2.Maximum = _FirstPMIPeer + 1;
                secondIndPrm1.Value = _FirstPMIPer;
                secondIndPrm2.Value = _FirstPMIPeer;
            }

            Steema.TeeChart.Styles.Line _LinePMI_ = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line _LinePrices_ = new Steema.TeeChart.Styles.Line();

            bool showIntra = false;
            string DD = "0.0";

            //get intraday price of today
            DD = CommonFunctions.GetDBQUOTEPrice(this);
            string D1 = string.Empty;
            string D2 = string.Empty;

            // showIntra becomes true only when both D1 and D2 validate as dates, endDate is on or
            // after the start, and the pair is not a non-Friday start with a Friday end.
            if (CommonFunctions.ValidateDate(D1) && CommonFunctions.ValidateDate(D2))
            {
                DateTime _start = Convert.ToDateTime(D1);
                DateTime _end = Convert.ToDateTime(D2);
                if (DateTime.Compare(endDate, _start) >= 0)
                {
                    if (_start.DayOfWeek != DayOfWeek.Friday && _end.DayOfWeek == DayOfWeek.Friday)
                    {
                        if (DD != "0.0")
                        {
                        }
                    }
                    else
                        showIntra = true;
                }
            }
            // _LinePrices_ is filled from line15, the price series the overlays read. The guard
            // keeps the math below from running on five points or fewer.
            for (int ip = 0; ip < line15.XValues.Count; ip++)
                _LinePrices_.Add(line15.XValues[ip], line15.YValues[ip]);
            if (_LinePrices_.YValues.Count > 5)//zero(0) data not good for display
            {
                // The intraday point is stamped with DateTime.Now, so it lands after the last
                // historical point and takes part in every calculation below.
                if (showIntra && DD != "0.0")
                    _LinePrices_.Add(DateTime.Now, Convert.ToDouble(DD));


                // Both lengths are clamped to the data. For example, with 8 prices a 52-week
                // window drops to 8 and the 11-bar smoothing drops to 6, and the boxes are updated
                // so the title shows the lengths actually used.
                if (_FirstPMIPeer > _LinePrices_.YValues.Count)
                {
                    _FirstPMIPeer = _LinePrices_.YValues.Count;
                    if (isFirst)
                        this.firstIndPrm2.Value = _FirstPMIPeer;
                    else
                        this.secondIndPrm2.Value = _FirstPMIPeer;
                }
                if (_FirstPMIPer >= _LinePrices_.YValues.Count)
                {
                    _FirstPMIPer = _LinePrices_.YValues.Count - 2;
                    if (isFirst)
                        this.firstIndPrm1.Value = _FirstPMIPer;
                    else
                        this.secondIndPrm1.Value = _FirstPMIPer;
                }
                //reverse value of price
                int row_index = 0;
                // _temp_prices holds the prices reversed, so index 0 is the newest.
                int _prices_length = _LinePrices_.YValues.Count - 1;
                double[] _temp_prices = new double[_LinePrices_.YValues.Count];
                for (int ind = _LinePrices_.YValues.Count - 1; ind >= 0; ind--)
                {
                    _temp_prices[row_index] = Convert.ToDouble(_LinePrices_.YValues[ind]);
                    row_index++;
                }
                int row = 0;
                double[] _temp_reverse_prices = new double[_LinePrices_.YValues.Count];
                // Each entry is the fractional change from the older price to the newer one,
                // newest first; for example, 102 after 100 gives 0.02. A pair whose older price is
                // at or below 0.00001 leaves 0. row ends as the highest index that received a
                // change, and the last slot always stays 0.
                for (int ind = 0; ind < _temp_prices.Length - 1; ind++)
                {
                    if (_temp_prices[ind + 1] > 0.00001)
                    {
                        _temp_reverse_prices[ind] = (_temp_prices[ind] - _temp_prices[ind + 1]) / _temp_prices[ind + 1];
                        row = ind;
                    }
                }
                double sum = 0;
                double[] _pmi_value = new double[_FirstPMIPeer];
                // The seed is the sum of _FirstPMIPer changes counting down from max_terget, which
                // is the lesser of _FirstPMIPeer + 9 and row. For example, with Peer 52, Per 11
                // and row 200, max_terget is 61 and the indices 61 down to 51 are summed.
                int max_terget = ((_FirstPMIPeer - 1 + 10) < row) ? (_FirstPMIPeer - 1 + 10) : (row);
                for (int ind = max_terget; ind > max_terget - _FirstPMIPer; ind--)
                {
                    sum += _temp_reverse_prices[ind];
                }
                // The seed goes into the oldest output slot. Each newer slot adds its own change
                // and removes one Per-th of the previous running sum. For example, with Per 11, a
                // previous sum of 0.11 and a change of 0.01 give 0.01 + 0.11 − 0.01 = 0.11.
                _pmi_value[_FirstPMIPeer - 1] = sum;
                for (int ind = _FirstPMIPeer - 2; ind >= 0; ind--)
                {
                    _pmi_value[ind] = _temp_reverse_prices[ind] + _pmi_value[ind + 1] - (_pmi_value[ind + 1] / _FirstPMIPer);
                }
                // Dividing by Per turns each running sum into an average change per bar, so 0.11
                // becomes 0.01.
                _temp_reverse_prices = new double[_FirstPMIPeer];
                for (int ind = 0; ind < _pmi_value.Length; ind++)
                {
                    _temp_reverse_prices[ind] = _pmi_value[ind] / (double)_FirstPMIPer;
                }
                // Slot 0 (the newest) takes the last X of _LinePrices_, and each following slot
                // steps one date back. Peer never exceeds the price count at this point, so the
                // index never drops below 0.
                row_index = _LinePrices_.XValues.Count - 1;
                int _pmi_length = _temp_reverse_prices.Length;
                for (int ind = 0; ind < _pmi_length; ind++)
                {
                    _LinePMI_.Add(_LinePrices_.XValues[row_index], _temp_reverse_prices[ind]);
                    row_index--;
                }
                sum = 0;
                // The mean and the sample standard deviation (divided by n − 1) cover all Peer
                // smoothed values, not only the ones later drawn.
                for (int i = 0; i < _LinePMI_.YValues.Count; i++)
                {
                    sum += _LinePMI_.YValues[i];
                }
                coAvg = sum / _LinePMI_.YValues.Count;
                sigma = 0;
                sum = 0;
                for (int i = 0; i < _LinePMI_.YValues.Count; i++)
                {
                    sum += (_LinePMI_.YValues[i] - coAvg) * (_LinePMI_.YValues[i] - coAvg);
                }
                sigma = Math.Sqrt(sum / (_LinePMI_.YValues.Count - 1));
                // When sigma is below 0.0001 nothing is added, so linePMI and the bars stay empty
                // and the header block below is skipped.
                if (sigma < 0.0001)
                {
                    //any initial valuse is not allowed sigma eq zero
                }
                else
                {

                    double value = 0.0;
                    _pmi_length = _LinePMI_.XValues.Count;
                    // Only dates inside [baseDate, endDate] are drawn, each as a z-score. For
                    // example, a mean of 0.002, a sigma of 0.004 and a smoothed value of 0.01 give
                    // a score of 2.
                    for (int ind = 0; ind < _pmi_length; ind++)
                    {
                        DateTime date = Steema.TeeChart.Utils.DateTime(_LinePMI_.XValues[ind]);
                        if (DateTime.Compare(date, baseDate) >= 0 && DateTime.Compare(date, endDate) <= 0)
                        {
                            value = (_LinePMI_.YValues[ind] - coAvg) / sigma;
                            linePMI.Add(_LinePMI_.XValues[ind], value);
                            if (value >= 0)
                            {
                                // Above the border the bar is split: midlleBarPlus takes the
                                // border in colorBalls and UpBar takes the excess in sellColor.
                                // For example, with a border of 2, a score of 2.7 gives 2 and 0.7.
                                // Between 0 and the border, UpBar gets a −0.000001 stub and
                                // midlleBarPlus gets the whole score. A score of exactly 0 adds 0
                                // to both.
                                if (value > high_border)
                                {
                                    UpBar.Add(_LinePMI_.XValues[ind], value - high_border, sellColor);
                                    midlleBarPlus.Add(_LinePMI_.XValues[ind], high_border, colorBalls);
                                }
                                else if (value > 0)
                                {
                                    UpBar.Add(_LinePMI_.XValues[ind], -0.000001, colorBalls);
                                    midlleBarPlus.Add(_LinePMI_.XValues[ind], value, colorBalls);
                                }
                                else if (value <= 0)
                                {
                                    UpBar.Add(_LinePMI_.XValues[ind], value, colorBalls);
                                    midlleBarPlus.Add(_LinePMI_.XValues[ind], value, colorBalls);
                                }
                            }
                            else
                            {
                                // Negative scores mirror this. Below −border, midlleBarMinus takes
                                // −border and buttomBar takes the remaining negative part in
                                // buyColor; for example, −3.5 with a border of 2 gives −2 and
                                // −1.5. Otherwise buttomBar gets a +0.000001 stub. Each score adds
                                // points to either the upper pair or the lower pair, never to
                                // both.
                                if (value < -high_border)
                                {
                                    buttomBar.Add(_LinePMI_.XValues[ind], value + high_border, buyColor);
                                    midlleBarMinus.Add(_LinePMI_.XValues[ind], -high_border, colorBalls);
                                }
                                else if (value < 0)
                                {
                                    buttomBar.Add(_LinePMI_.XValues[ind], 0.000001, colorBalls);
                                    midlleBarMinus.Add(_LinePMI_.XValues[ind], value, colorBalls);
                                }
                            }
                        }
                    }
                }

                //for subwindow final total score
                if (linePMI.XValues.Count > 0)
                {
                    // The sub-header shows the value at the end of linePMI's Y list to two
                    // decimals, labelled Intraday when the live quote was included. The title
                    // reads the period boxes, which by now hold the clamped lengths.
                    CorrectSubHeaderPos();
                    this.topChart.SubHeader.Lines[0] = (showIntra) ? string.Format("  Intraday PMI {0}", linePMI.YValues[linePMI.YValues.Count - 1].ToString("#0.00")) : string.Format("  Current PMI {0}", linePMI.YValues[linePMI.YValues.Count - 1].ToString("#0.00"));
                    linePMI.Title = string.Format("PMI {0}, {1}", (isFirst) ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value, (isFirst) ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value);
                    linePMI.Active = true;
                    linePMI.LinePen.Visible = false;
                    linePMI.Pointer.Visible = false;
                    UpBar.Active = true;
                    midlleBarPlus.Active = true;
                    midlleBarMinus.Active = true;
                    buttomBar.Active = true;
                    // isFirst selects which axis gets the PMI caption and which point series is
                    // switched on.
                    if (isFirst)
                        axis2.Title.Caption = "PMI";
                    else
                        axis3.Title.Caption = "PMI";

                    if (isFirst)
                        points4.Active = true;
                    else
                        points3.Active = true;
                }

            }

        }
        /// <summary>
        /// This draws the rank history as coloured bars. Source ranks 1 to 6 are mapped onto the
        /// axis labels shown: from +2 to -2 for DorveraRank, or from +3 to -2 otherwise.
        /// </summary>
        private void DisplayDorveraRanks(Steema.TeeChart.Styles.Line lineRanks, Steema.TeeChart.Styles.Bar barRank, bool isFirst)
        {

            points3.Clear();

            // The labels on custom axis 1 are cleared and re-added on each call, so switching mode
            // leaves no stale text. There are five labels in DorveraRank mode and six otherwise,
            // all drawn in the right axis pen colour.
            this.topChart.Axes.Custom[1].Labels.Items.Clear();


            if (this.action.initStateKey == "DorveraRank")
            {
                this.topChart.Axes.Custom[1].Labels.Items.Add(2.0, "S.Buy").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(1.0, "Buy").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(0.0, "Hold").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(-1.0, "Sell").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(-2.0, "S.Sell").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
            }
            else
            {
                this.topChart.Axes.Custom[1].Labels.Items.Add(3.0, "H.Buy").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(2.0, "M.Buy").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(1.0, "L.Buy").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(0.0, "NoAct").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(-1.0, "M.Sell").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
                this.topChart.Axes.Custom[1].Labels.Items.Add(-2.0, "H.Sell").Font.Color = this.topChart.Axes.Right.AxisPen.Color;
            }

            axis4.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.HalfMonth);
            this.topChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.HalfMonth);
            lineRanks.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            lineRanks.CustomHorizAxis = axis4;
            lineRanks.LinePen.Visible = false;
            lineRanks.Pointer.Visible = false;
            // line16 is coloured black in report mode, blue on the lightDefault palette and yellow
            // otherwise.
            if (whoI == whoIam.partOfReport)
            {
                line16.Brush.Color = Color.FromArgb(0, 0, 0);
                line16.Color = Color.FromArgb(0, 0, 0);
                line16.LinePen.Color = Color.FromArgb(0, 0, 0);
            }
            else if (CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                line16.Brush.Color = Color.FromArgb(0, 0, 255);
                line16.Color = Color.FromArgb(0, 0, 255);
                line16.LinePen.Color = Color.FromArgb(0, 0, 255);

            }
            else
            {
                line16.Brush.Color = Color.FromArgb(255, 255, 0);
                line16.Color = Color.FromArgb(255, 255, 0);
                line16.LinePen.Color = Color.FromArgb(255, 255, 0);
            }
            barRank.Clear();
            Steema.TeeChart.Styles.Line _LinePMI_ = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line _LinePrices_ = new Steema.TeeChart.Styles.Line();
            // Dates ("D") and values ("V") come from two lookups with the same key. rankName is
            // read from the first value row, so the value lookup must return at least one row.
            // DisplayCompanyData then fills lineRanks from the two row sets.
            DataRow[] getDate = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "D");
            DataRow[] getValusByDate = requestManager.GetResponseByKey(this.keyFirstPart, this.keyFirstPart, null, "tkrFakeCell", "V");
            string rankName = (string)getValusByDate[0]["value"];
            CommonFunctions.DisplayCompanyData(lineRanks, getDate, getValusByDate, false);

            // Each rank is truncated to an int before the switch, so 2.9 counts as 2, and values
            // outside 1 to 6 add no bar. For example, rank 1 becomes a light green bar at 2 in
            // DorveraRank mode and a bright green bar at 3 otherwise.
            for (int ii = 0; ii < lineRanks.XValues.Count; ii++)
            {
                int rankValues = (int)lineRanks.YValues[ii];
                switch (rankValues)
                {
                    case 1:
                        rankValues = (this.action.initStateKey == "DorveraRank") ? 2 : 3;
                        barRank.Add(lineRanks.XValues[ii], rankValues, (this.action.initStateKey == "DorveraRank") ? Color.LightGreen : Color.FromArgb(83, 255, 83));
                        break;
                    case 2:
                        rankValues = (this.action.initStateKey == "DorveraRank") ? 1 : 2;
                        barRank.Add(lineRanks.XValues[ii], rankValues, (this.action.initStateKey == "DorveraRank") ? Color.DarkGreen : Color.FromArgb(0, 225, 0));
                        break;
                    case 3:
                        rankValues = (this.action.initStateKey == "DorveraRank") ? 0 : 1;
                        barRank.Add(lineRanks.XValues[ii], rankValues, (this.action.initStateKey == "DorveraRank") ? Color.Purple : Color.FromArgb(0, 106, 0));
                        break;
                    case 4:
                        rankValues = (this.action.initStateKey == "DorveraRank") ? -1 : 0;
                        barRank.Add(lineRanks.XValues[ii], rankValues, (this.action.initStateKey == "DorveraRank") ? Color.DarkRed : Color.Purple);
                        break;
                    case 5:
                        rankValues = (this.action.initStateKey == "DorveraRank") ? -2 : -1;
                        barRank.Add(lineRanks.XValues[ii], rankValues, (this.action.initStateKey == "DorveraRank") ? Color.Red : Color.DarkRed);
                        break;
                    case 6:
                        // Rank 6 maps to -2 in both modes. In DorveraRank mode that gives it the
                        // same bar as rank 5.
                        rankValues = -2;
                        barRank.Add(lineRanks.XValues[ii], rankValues, Color.Red);
                        break;
                }
            }
            //for subwindow final total score
            if (lineRanks.XValues.Count > 0)
            {
                CorrectSubHeaderPos();
                // The name is taken from the last rank in lineRanks unless the data's own name is
                // "N/A" (in any case), which is kept as it is. A last rank outside 1 to 6 keeps
                // the name from the data, and rank 6 in DorveraRank mode gives an empty name.
                if (string.Compare(rankName, "N/A", true) != 0)
                {
                    switch ((int)lineRanks.YValues[lineRanks.YValues.Count - 1])
                    {
                        case 1:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "Srong Buy" : "High Buying";
                            break;
                        case 2:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "Buy" : "Medium Buying";
                            break;
                        case 3:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "Hold" : "Low Buying";
                            break;
                        case 4:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "Sell" : "No Activity";
                            break;
                        case 5:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "Strong Sell" : "Medium Selling";
                            break;
                        case 6:
                            rankName = (this.action.initStateKey == "DorveraRank") ? "" : "High Selling";
                            break;
                    }
                }

                this.topChart.SubHeader.Lines[0] = string.Format("  Current Rank: {0}", rankName);
                barRank.Title = "Rank";
                lineRanks.Active = true;
                lineRanks.LinePen.Visible = false;
                lineRanks.Pointer.Visible = false;
                barRank.Active = true;
                barRank.Color = Color.Green;
                axis2.Title.Font.Color = axis2.AxisPen.Color;
                // The axis caption and the two point series change only for the first set; the
                // second set leaves axis2, points3 and points4 as they were.
                if (isFirst)
                    axis2.Title.Caption = (this.action.initStateKey == "DorveraRank") ? "Dorvera Rank" : "Ins. Rank(Activity)";

                if (isFirst)
                {
                    points3.Active = true;
                    points4.Active = true;
                }

            }
        }
        /// <summary>
        /// Computes a simple moving average of line15's Y values over the whole range, using the
        /// period from the first or second overlay box, and appends the points to line without
        /// clearing it first. TA-Lib starts its output at outBegIdx, so outReal[0] belongs to the X
        /// at that index; for example, a period of 20 over 100 prices gives outBegIdx 19 and 81
        /// values. Points are added only on success with at least one output.
        /// </summary>
        private void DisplaySMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {


            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] input = line15.YValues.Value;
            int optInTimePeriod = (isFirst) ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            Core.RetCode retCode = Core.Sma(startIdx, endIdx, input, optInTimePeriod, out outBegIdx, out outNBElement, outReal);
            if (retCode == Core.RetCode.Success && outNBElement > 0)
            {
                int i = 0;
                // j walks the input dates from outBegIdx while i walks the outputs, and the check
                // on i stops the writes at outNBElement.
                for (int date = line15.XValues.Count, j = outBegIdx; j < date; j++)
                {
                    if (i < outNBElement)
                    {
                        line.Add(line15.XValues[j], outReal[i]);
                        i++;
                    }
                }

            }
            // The title and the Active flag change only when line holds points, and that count
            // includes any points it held before the call.
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("SMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }

        }
        /// <summary>
        /// Computes an exponential moving average over a copy of line15's values, with the same
        /// period box and date alignment as DisplaySMA. Unlike DisplaySMA, success alone is enough
        /// to enter the loop; with zero outputs the loop adds nothing.
        /// </summary>
        private void DisplayEMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {


            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] input = line15.YValues.Value;

            //in EMA  recursion happens thats why we cant use data assigned new values in same memory
            //input has to be cloned into diffrenet memory 
            double[] clonedInput = new double[line15.YValues.Count];
            Array.Copy(input, clonedInput, line15.YValues.Count);
            //call Library function with proper values
            int optInTimePeriod = (isFirst) ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            Core.RetCode retCode = Core.Ema(startIdx, endIdx, clonedInput, optInTimePeriod, out outBegIdx, out outNBElement, outReal);
            //outNBElement how many number of elements are returned in out real 
            //outReal contains result data
            //OutBegIdx contains first date which is correspond to result of  outReal 

            if (retCode == Core.RetCode.Success)
            {
                int i = 0;
                for (int date = line15.XValues.Count, j = outBegIdx; j < date; j++)
                {
                    if (i < outNBElement)
                    {
                        line.Add(line15.XValues[j], outReal[i]);
                        i++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("EMA {0} {1}", GetFrequencyName(), optInTimePeriod);
                line.Active = true;
            }
        }
        /// <summary>
        /// Computes Bollinger bands over line15 with the period from box 1, the single deviation
        /// multiplier from box 2 for both bands, and the moving average type from box 3 cast to
        /// Core.MAType by its integer value. The three outputs share outBegIdx and outNBElement, so
        /// one loop writes the upper, middle and lower points at the same date.
        /// </summary>
        private void DisplayBBANDS(Steema.TeeChart.Styles.Line lineU, Steema.TeeChart.Styles.Line lineM, Steema.TeeChart.Styles.Line lineL, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] input = line15.YValues.Value;
            int optInTimePeriod = (isFirst) ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            double optInNbDevUp = (isFirst) ? (double)this.firstOvrPrm2.Value : (double)this.secondOvrPrm2.Value;
            double optInNbDevDn = (isFirst) ? (double)this.firstOvrPrm2.Value : (double)this.secondOvrPrm2.Value;
            TicTacTec.TA.Library.Core.MAType optInMAType = (Core.MAType)((isFirst) ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
            double[] outRealUpperBand = new double[line15.YValues.Count];
            double[] outRealMiddleBand = new double[line15.YValues.Count];
            double[] outRealLowerBand = new double[line15.YValues.Count];
            Core.RetCode retCode = TicTacTec.TA.Library.Core.Bbands(startIdx, endIdx, input, optInTimePeriod, optInNbDevUp, optInNbDevDn, optInMAType, out outBegIdx, out outNBElement, outRealUpperBand, outRealMiddleBand, outRealLowerBand);

            if (retCode == Core.RetCode.Success)
            {
                int i = 0;
                for (int date = line15.XValues.Count, j = outBegIdx; j < date; j++)
                {
                    if (i < outNBElement)
                    {
                        lineU.Add(line15.XValues[j], outRealUpperBand[i]);
                        lineM.Add(line15.XValues[j], outRealMiddleBand[i]);
                        lineL.Add(line15.XValues[j], outRealLowerBand[i]);
                        i++;
                    }
                }
            }
            // Activation depends on lineU alone, and all three lines get the same title.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;
                lineL.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
                lineM.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), optInTimePeriod);
            }
        }

    }
}
