/*
 * Computes a weekly PMI panel and several price overlays for a chart holder control, using
 * TeeChart series and TA-Lib functions. All but the trendline method read their parameters from
 * one of two sets of up-down controls, chosen by isFirst, so the same code serves two indicator
 * slots. DisplayPMI loads weekly close rows through a request manager and may patch or extend the
 * newest week with a quote price. It then turns prices into smoothed weekly returns, normalises
 * them by mean and standard deviation, and splits each value into stacked bars around a threshold.
 * The overlay methods run one TA-Lib call on the prices in line15 (SAR on high and low rows) and
 * map outputs back to dates from outBegIdx, activating their series only when at least one point
 * was added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using System.Data;
using DorteRo.KeyStats.KeyStatsCommon;
using System.DirectoryServices;
using TicTacTec.TA.Library;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;

namespace DorteRo.PriceActions.Technical
{   
    public partial class PMITechnicalAnalisisHolder:BaseHolderControl
    {
        /// <summary>
        /// Builds the normalised weekly momentum series and splits each value into stacked bars.
        /// Up/down bars hold the part beyond the threshold from the third box, and the middle bars
        /// hold the part within it. isFirst selects which set of parameter controls is read and
        /// written back.
        /// </summary>
        private void DisplayPMI(Steema.TeeChart.Styles.Line linePMI, Steema.TeeChart.Styles.Bar UpBar, Steema.TeeChart.Styles.Bar midlleBarPlus, Steema.TeeChart.Styles.Bar midlleBarMinus, Steema.TeeChart.Styles.Bar buttomBar, bool isFirst)
        {
            // Both the PMI axis and the top chart's bottom axis step one week, matching the weekly
            // samples the series is built from.
            axis4.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
            topChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
            // The PMI line is bound to custom axis4 and kept without pen or pointer; it holds the
            // normalised values used for the subheader and title, while the stacked bars do the
            // visible drawing.
            linePMI.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            linePMI.CustomHorizAxis = axis4;
            linePMI.LinePen.Visible = false;
            linePMI.Pointer.Visible = false;
            // These set pen colours only; each bar point also gets its own colour when added
            // below, so a point's fill can differ from its series pen. The report view and the
            // "lightDefault" palette both use FromArgb(112, 112, 255) for the middle bars, and any
            // other palette keeps yellow.
            Color middleClr = Color.Yellow;
            Color redClr = Color.Red;
            Color greenClr = Color.Green;
            if (whoI == whoIam.partOfReport)
            {
                UpBar.Pen.Color = redClr;
                middleClr = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = middleClr;
                midlleBarMinus.Pen.Color = middleClr;
                buttomBar.Pen.Color = greenClr;
            }
            else if (CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                UpBar.Pen.Color = redClr;
                middleClr = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = middleClr;
                midlleBarMinus.Pen.Color = middleClr;
                buttomBar.Pen.Color = greenClr;
            }
            else
            {
                UpBar.Pen.Color = redClr;
                midlleBarPlus.Pen.Color = middleClr;
                midlleBarMinus.Pen.Color = middleClr;
                buttomBar.Pen.Color = greenClr;
            }
            // All four bar series are emptied and stacked so that, for each date, the part beyond
            // the threshold and the part within it add up to the normalised value.
            UpBar.Clear();
            midlleBarPlus.Clear();
            midlleBarMinus.Clear();
            buttomBar.Clear();
            UpBar.MultiBar = MultiBars.Stacked;
            midlleBarPlus.MultiBar = MultiBars.Stacked;
            midlleBarMinus.MultiBar = MultiBars.Stacked;
            buttomBar.MultiBar = MultiBars.Stacked;

            // firstIndicatorPrm1 is the smoothing period (11) and firstIndicatorPrm2 the number of
            // weekly values kept; the switch below replaces the second from the history period.
            double mean = 0.0;
            double stdDev = 0.0;
            int firstIndicatorPrm1 = 11;
            int firstIndicatorPrm2 = 260;

            // Fixed periods map to 52 weekly samples per year and are capped at 520, so "year10"
            // through "year30" all give 520. The lower-cased period is compared, so "YEAR3"
            // matches "year3".
            switch (context.HistoryPeriod.ToLower())
            {
                case "year1":
                    firstIndicatorPrm2 = 52;
                    break;
                case "year2":
                    firstIndicatorPrm2 = 104;
                    break;
                case "year3":
                    firstIndicatorPrm2 = 156;
                    break;
                case "year5":
                    firstIndicatorPrm2 = 260;
                    break;
                case "year10":
                    firstIndicatorPrm2 = 520;
                    break;
                case "year15":
                    firstIndicatorPrm2 = 520;
                    break;
                case "year20":
                    firstIndicatorPrm2 = 520;
                    break;
                case "year25":
                    firstIndicatorPrm2 = 520;
                    break;
                case "year30":
                    firstIndicatorPrm2 = 520;
                    break;
                case "custom":
                    // Custom range: whole weeks between baseDate and endDate, clamped to 2..520;
                    // for example 700 days gives 100, and 10 days gives 1, which is raised to 2.
                    TimeSpan span = endDate - baseDate;
                    firstIndicatorPrm2 = span.Days / 7;
                    if (firstIndicatorPrm2 < 2)
                    {
                        firstIndicatorPrm2 = 2;
                    }
                    else if (firstIndicatorPrm2 > 520)
                    {
                        firstIndicatorPrm2 = 520;
                    }
                    break;
                default:
                    // Any other period is read as a "from;to" string. When the from part parses, a
                    // to part (if present) replaces endDate, or today is used if it does not
                    // parse, and the week count from baseDate to endDate gets the same 2..520
                    // clamp.
                    string[] strs = context.HistoryPeriod.Split(';');
                    if (CommonFunctions.TryParseHistoryDate(strs[0], out DateTime savedFrom))
                    {
                        DateTime baseD = savedFrom;
                        if (strs.Length > 1)
                        {
                            if (CommonFunctions.TryParseHistoryDate(strs[1], out DateTime savedTo))
                                endDate = savedTo;
                            else
                                endDate = System.DateTime.Today;
                        }
                        firstIndicatorPrm2 = (endDate - baseDate).Days/7;
                        if (firstIndicatorPrm2 < 2)
                        {
                            firstIndicatorPrm2 = 2;
                        }
                        else if (firstIndicatorPrm2 > 520)
                        {
                            firstIndicatorPrm2 = 520;
                        }
                        
                    }
                    else
                    {
                        // An unparseable period falls back to three years, and the stored period
                        // is rewritten to "YEAR3" so later calls take the year3 case directly.
                        firstIndicatorPrm2 = 156;
                        context.HistoryPeriod = "YEAR3";
                    }
                    break;
            }
            // koeff is the threshold that splits each normalised value into outer and middle bars.
            int koeff = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            if (isFirst)
            {
                // Maximum is raised to value + 1 before Value is assigned, because a NumericUpDown
                // throws when Value exceeds Maximum. The second set of controls gets the same
                // treatment when isFirst is false.
                firstIndPrm1.Maximum = firstIndicatorPrm1 + 1;
                firstIndPrm2.Maximum = firstIndicatorPrm2 + 1;
                firstIndPrm1.Value = firstIndicatorPrm1;
                firstIndPrm2.Value = firstIndicatorPrm2;
            }
            else
            {
                secondIndPrm1.Maximum = firstIndicatorPrm1 + 1;
                secondIndPrm2.Maximum = firstIndicatorPrm2 + 1;
                secondIndPrm1.Value = firstIndicatorPrm1;
                secondIndPrm2.Value = firstIndicatorPrm2;
            }
            int i = 0;
            
            DataRow[] reqDate;
            DataRow[] getReqValue;
            // Working buffers: lineClosePrice receives the weekly closes, and
            // linePMIOjbShortTernMov the smoothed returns before normalisation.
            Steema.TeeChart.Styles.Line linePMIOjbShortTernMov = new Steema.TeeChart.Styles.Line();
            Steema.TeeChart.Styles.Line lineClosePrice =new Steema.TeeChart.Styles.Line();
            
            // Cached rows outside baseDate..endDate are cleared first. The date rows ("D") and
            // value rows ("V") for the same key are then fetched as parallel arrays, row k of one
            // matching row k of the other.
            requestManagerForPMI_WeeklyPriceForTchInd.ClearDataByMinMaxDate(baseDate, endDate, "PMIIndicator", "PriceClose", "tkrFakeCell");
            reqDate = requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator", "PriceClose", null, "tkrFakeCell", "D");
            getReqValue = requestManagerForPMI_WeeklyPriceForTchInd.GetResponseByKey("PMIIndicator", "PriceClose", null, "tkrFakeCell", "V");
            bool hasLatestClosePrice = false;
            String dBQuotePrice = "0.0";
            // The newest-week patch runs only with more than two rows, since rows 0 and 1 are both
            // read; row 0 is treated as the newest week and row 1 as the week before.
            if (reqDate.Length > 2)
            {
                // Request for the latest close price
                dBQuotePrice = CommonFunctions.GetDBQUOTEPrice(this);

                String reqDate0 = (String)reqDate[0]["value"]; 
                String reqDate1 = (String)reqDate[1]["value"];                           
                // Both dates must validate before Convert.ToDateTime is called on them.
                if (CommonFunctions.ValidateDate(reqDate0)
                    && CommonFunctions.ValidateDate(reqDate1))
                {
                    DateTime rdDT0 = Convert.ToDateTime(reqDate0);
                    DateTime rdDT1 = Convert.ToDateTime(reqDate1);
                    // If row 0 is not a Friday but row 1 is, row 0 is an unfinished week, so its
                    // value is overwritten with the quote and its date with today's. Otherwise row
                    // 0 is a completed week, and the quote is appended later as an extra intraday
                    // point.
                    if (endDate >= rdDT0) // take Friday price when it's trading                        
                    {
                        if (rdDT0.DayOfWeek != DayOfWeek.Friday
                            && rdDT1.DayOfWeek == DayOfWeek.Friday)
                        {
                            // "0.0" is the initial value of dBQuotePrice; any other string is
                            // taken as a usable quote.
                            if ( dBQuotePrice != "0.0")
                            {
                                getReqValue[0]["value"] = dBQuotePrice; 
                                reqDate[0]["value"] = DateTime.Now.ToString("MM/dd/yy"); 
                            }
                        }
                        else
                        {
                            hasLatestClosePrice = true; // Friday price when it's weekend
                        }
                    }
                }
            }

            CommonFunctions.DisplayCompanyData(lineClosePrice, reqDate, getReqValue, false); 

            // With five or fewer weekly closes nothing is computed, so the bar series stay empty
            // after the Clear calls above and no subheader is written.
            if (lineClosePrice.YValues.Count > 5)
            {
                if (hasLatestClosePrice && (dBQuotePrice!="0.0"))
                {
                    // The quote is appended at DateTime.Now, after the last weekly close, so it
                    // becomes the newest sample and ends up as price[0] after the reversal below.
                    lineClosePrice.Add(DateTime.Now, Convert.ToDouble(dBQuotePrice)); // add intraday
                }

                // Both periods are clamped to the number of closes and written back to the
                // controls. For example, with 80 closes a period of 104 becomes 80, and a
                // smoothing period of 11 drops to count - 2 only when count is 11 or less (8
                // closes give 6).
                if (firstIndicatorPrm2 > lineClosePrice.YValues.Count)
                {
                    firstIndicatorPrm2 = lineClosePrice.YValues.Count;
                    if (isFirst)
                    {
                        firstIndPrm2.Value = firstIndicatorPrm2;
                    }
                    else
                    {
                        secondIndPrm2.Value = firstIndicatorPrm2;
                    }
                }
                if (firstIndicatorPrm1 >= lineClosePrice.YValues.Count)
                {
                    firstIndicatorPrm1 = lineClosePrice.YValues.Count - 2;
                    if (isFirst)
                    {
                        firstIndPrm1.Value = firstIndicatorPrm1;
                    }
                    else
                    {
                        secondIndPrm1.Value = firstIndicatorPrm1;
                    }
                }
                int index = 0;
                int val = lineClosePrice.YValues.Count - 1;
                double[] price = new double[lineClosePrice.YValues.Count];
                double R_U = 0.0;

                // Reverse the weekly prices from order earlest->latest to latest->earlest
                // This is to sync the price dates order as sma for PMI Diverg.
                for (i = lineClosePrice.YValues.Count - 1; i >= 0; i--)
                {
                    price[index] = lineClosePrice.YValues[i];
                    index++;                   
                }

                // rval[i] is the one-week return of week i over week i+1 (newest first), so 105
                // after 100 gives 0.05. Weeks whose older price is not above 0.00001 keep 0, and
                // val ends as the last index that was set.
                val = 0;
                double[] rval = new double[lineClosePrice.YValues.Count];
                for (i = 0; i < price.Length - 1; i++)
                {
                    if (price[i+1] > 0.00001)
                    {
                        rval[i] = (price[i] - price[i+1])/price[i+1];
                        val = i;
                    }
                }
               
                // mas holds a decaying running sum. The oldest kept slot starts as the plain sum
                // of firstIndicatorPrm1 returns ending at index n, and each newer slot takes the
                // previous sum, minus 1/period of it, plus the new return.
                double[] mas=new double[firstIndicatorPrm2];
                // n is the seed position: firstIndicatorPrm2 - 1 + 10 when that lies below val,
                // otherwise val. This lets the seed window reach up to ten weeks past the oldest
                // kept slot when the data allows.
                int n = (((firstIndicatorPrm2 - 1 + 10) < val) ? (firstIndicatorPrm2 - 1 + 10) : val);
                double tmp = 0.0;
                for (i = n; i > n - firstIndicatorPrm1; i--)
                {
                    tmp += rval[i];
                }
                mas[firstIndicatorPrm2-1] = tmp;
                for (i = firstIndicatorPrm2-2; i >= 0; i--)
                {
                    // For example, with period 11, a previous sum of 0.11 and a return of 0.02
                    // give 0.02 + 0.11 - 0.01 = 0.12.
                    mas[i] = rval[i] + mas[i + 1] - mas[i+1]/firstIndicatorPrm1;
                }
                // Dividing each running sum by the period gives an average weekly return, e.g.
                // 0.12 / 11 ≈ 0.0109. rval is reused here, now with length firstIndicatorPrm2.
                rval = new double[firstIndicatorPrm2];
                for (i = 0; i < mas.Length; i++)
                {
                    rval[i] =  mas[i]/firstIndicatorPrm1;
                }
				// Slot i is paired with the i-th date counting back from the newest close, so the
				// working series is filled newest first and covers the last firstIndicatorPrm2
				// dates.
				val = lineClosePrice.XValues.Count - 1;
                int topRange = rval.Length;
                for (i = 0; i < topRange; i++)
                {
                    linePMIOjbShortTernMov.Add(lineClosePrice.XValues[val], rval[i]);
                    val--;
                }
                
                // Mean and sample standard deviation (divided by count - 1) are taken over all
                // smoothed values, including those dated outside baseDate..endDate.
                for (i = 0; i < linePMIOjbShortTernMov.YValues.Count; i++)
                {
                    R_U += linePMIOjbShortTernMov.YValues[i];
                }
                mean = R_U / linePMIOjbShortTernMov.YValues.Count;
                stdDev = 0.0;
                double sum = 0.0;
                for (i = 0; i < linePMIOjbShortTernMov.YValues.Count; i++)
                {
                    sum += (linePMIOjbShortTernMov.YValues[i] - mean) * (linePMIOjbShortTernMov.YValues[i] - mean);

                }
                stdDev = Math.Sqrt(sum / (linePMIOjbShortTernMov.YValues.Count - 1));
                // A standard deviation below 0.0001 skips normalisation entirely, leaving the PMI
                // line and bars empty.
                if (stdDev >= 0.0001)
                {
                    double PMI;
                    double valPMI;

                    int size = linePMIOjbShortTernMov.XValues.Count;
                    for (i = 0; i < size; i++)
                    {
                        // Only points dated within baseDate..endDate are plotted, each as a
                        // z-score; for example, a value of 0.015 with mean 0.005 and deviation
                        // 0.004 gives 2.5.
                        DateTime d = Utils.DateTime(linePMIOjbShortTernMov.XValues[i]);
                        if ((DateTime.Compare(d, baseDate) >= 0) && (DateTime.Compare(d, endDate) <= 0))
                        {
                            PMI = linePMIOjbShortTernMov.YValues[i];
                            valPMI = (PMI - mean) / stdDev;
                            linePMI.Add(linePMIOjbShortTernMov.XValues[i], valPMI);
                            // A positive value stacks a red part above koeff on a middle part
                            // capped at koeff: with koeff 2, 2.5 becomes 0.5 + 2. A value of 1.2
                            // goes wholly into the middle part, and UpBar gets a tiny -0.000001
                            // point in the middle colour, so it still has a point for that date.
                            if (valPMI >= 0.0)
                            {
                                if (valPMI > koeff)
                                {
                                    UpBar.Add(linePMIOjbShortTernMov.XValues[i], valPMI - koeff, redClr);
                                    midlleBarPlus.Add(linePMIOjbShortTernMov.XValues[i], koeff, middleClr);
                                }
                                else if (valPMI > 0.0)
                                {
                                    UpBar.Add(linePMIOjbShortTernMov.XValues[i], -0.000001, middleClr);
                                    midlleBarPlus.Add(linePMIOjbShortTernMov.XValues[i], valPMI, middleClr);
                                }
                                else
                                {
                                    // Reached only when valPMI is exactly 0; both series get a
                                    // zero point.
                                    UpBar.Add(linePMIOjbShortTernMov.XValues[i], valPMI, middleClr);
                                    midlleBarPlus.Add(linePMIOjbShortTernMov.XValues[i], valPMI, middleClr);
                                }
                            }
                            else
                            {
                                // Negative values mirror this downwards: with koeff 2, -3 becomes
                                // a green -1 plus a middle -2, while -1.2 goes wholly into the
                                // middle part with a tiny 0.000001 bottom point.
                                if (valPMI < -koeff)
                                {
                                    buttomBar.Add(linePMIOjbShortTernMov.XValues[i], valPMI + koeff, greenClr);
                                    midlleBarMinus.Add(linePMIOjbShortTernMov.XValues[i], -koeff, middleClr);
                                }
                                else if (valPMI < 0.0)
                                {
                                    buttomBar.Add(linePMIOjbShortTernMov.XValues[i], 0.000001, middleClr);
                                    midlleBarMinus.Add(linePMIOjbShortTernMov.XValues[i], valPMI, middleClr);
                                }
                            }
                        }
                    }
                }
                // Display subHeader with current PMI value

                if (linePMI.XValues.Count > 0)
                {                   
                    CorrectSubHeaderPos();                       

                    // The subheader shows the newest PMI value with two decimals, e.g. 1.234 as
                    // "1.23". It is labelled Intraday when a quote point was appended and Current
                    // otherwise.
                    topChart.SubHeader.Lines[0] = hasLatestClosePrice ? "  Intraday PMI " + linePMI.YValues[linePMI.YValues.Count - 1].ToString("#0.00") : "  Current PMI " + linePMI.YValues[linePMI.YValues.Count - 1].ToString("#0.00");
                    // The title reads the periods back from the controls, so it shows the values
                    // after any clamping above.
                    linePMI.Title = string.Format("PMI {0}, {1}",(isFirst?(int)firstIndPrm1.Value:(int)secondIndPrm1.Value),(isFirst?(int)firstIndPrm2.Value:(int)secondIndPrm2.Value));
                    linePMI.Active = true;
                    linePMI.LinePen.Visible = false;
                    linePMI.Pointer.Visible = false;
                    UpBar.Active = true;
                    midlleBarPlus.Active = true;
                    midlleBarMinus.Active = true;
                    buttomBar.Active = true;
                    
                    // The first slot labels axis2 and shows points4; the second labels axis3 and
                    // shows points3.
                    if (isFirst)
                    {
                        axis2.Title.Caption = "PMI";    
                    }
                    else
                    {
                        axis3.Title.Caption = "PMI";
                    }
                    if (isFirst)
                    {
                        points4.Active = true;
                    }
                    else
                    {
                        points3.Active = true;
                    }
                }
            }
        }
        /// <summary>
        /// Adds a simple moving average of the line15 values to line, using the period from the
        /// chosen first overlay control. Nothing is added unless TA-Lib returns Success with at
        /// least one output.
        /// </summary>
        private void DisplaySMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] vals = line15.YValues.Value;
            int ind1 = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            // TA-Lib writes outNBElement results from outReal[0], and the first belongs to input
            // index outBegIdx. With 100 values and period 10, outBegIdx is 9 and outNBElement 91,
            // so line15 point 9 gets outReal[0].
            Core.RetCode rc = Core.Sma(startIdx, endIdx, vals, ind1, out outBegIdx, out outNBElement, outReal);
            if (rc == Core.RetCode.Success && outNBElement > 0)
            {
                int m = 0;
                int len = line15.XValues.Count;
                // m counts the outputs used, so adding stops once all outNBElement values are
                // placed, even though i runs to the end of line15.
                for (int i = outBegIdx; i < len; i++)
                {
                    if (m < outNBElement)
                    {
                        line.Add(line15.XValues[i], outReal[m]);
                        m++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                // The title combines the name from GetFrequencyName with the period.
                line.Title = string.Format("SMA {0} {1}",GetFrequencyName(),ind1);
                line.Active = true;
            }
        }

        /// <summary>
        /// Adds an exponential moving average over line15, with the same period control and the
        /// same mapping from outBegIdx as DisplaySMA. Only rc is checked here, since a Success with
        /// zero outputs adds nothing anyway.
        /// </summary>
        private void DisplayEMA(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] vals = line15.YValues.Value;
            double[] inReal = new double[line15.YValues.Count];
            // inReal is a copy holding exactly line15.YValues.Count elements.
            Array.Copy(vals, inReal, line15.YValues.Count);
            int ind1 = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            Core.RetCode rc = Core.Ema(startIdx, endIdx, inReal, ind1, out outBegIdx, out outNBElement, outReal);
            if (rc == Core.RetCode.Success)
            {
                int m = 0;
                int len = line15.XValues.Count;
                for (int i = outBegIdx; i < len; i++)
                {
                    if (m < outNBElement)
                    {
                        line.Add(line15.XValues[i], outReal[m]);
                        m++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("EMA {0} {1}", GetFrequencyName(), ind1);
                line.Active = true;
            }
        }

        /// <summary>
        /// Bollinger Bands over line15: one call fills the upper, middle and lower arrays, which
        /// share outBegIdx and outNBElement, so each date gets all three values.
        /// </summary>
        private void DisplayBBANDS(Steema.TeeChart.Styles.Line lineU, Steema.TeeChart.Styles.Line lineM, Steema.TeeChart.Styles.Line lineL, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count-1;
            double[] vals = line15.YValues.Value;
            int ind1 = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outRealU = new double[line15.YValues.Count];
            // The same multiplier from the second overlay control is used above and below the
            // middle band, e.g. 2 places the bands two standard deviations either side.
            double optInNbDevUp = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInNbDevDn = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            // The third control's integer is cast straight to TA-Lib's MAType, so its value picks
            // how the middle band is averaged; 0 is Sma in TA-Lib.
            Core.MAType optInMAType = (Core.MAType)(isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
            double[] outRealM = new double[line15.YValues.Count];
            double[] outRealL = new double[line15.YValues.Count];
            Core.RetCode rc = Core.Bbands(startIdx, endIdx, vals, ind1, optInNbDevUp, optInNbDevDn, optInMAType, out outBegIdx, out outNBElement, outRealU, outRealM, outRealL);
            if (rc == Core.RetCode.Success)
            {
                int m = 0;
                int len = line15.XValues.Count;
                for (int i = outBegIdx; i < len; i++)
                {
                    if (m < outNBElement)
                    {
                        lineU.Add(line15.XValues[i], outRealU[m]);
                        lineM.Add(line15.XValues[i], outRealM[m]);
                        lineL.Add(line15.XValues[i], outRealL[m]);
                        m++;
                    }
                }
            }
            // All three band lines get the same title and are activated together once the upper
            // line has any point.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), ind1);
                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;
                lineL.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), ind1);
                lineM.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), ind1);
            }
            
        }

        /// <summary>
        /// Linear regression overlay: for each window of ind1 values of line15, LinearReg gives the
        /// value of the fitted least-squares line at the window's last point. Outputs are mapped to
        /// dates from outBegIdx as in DisplaySMA.
        /// </summary>
        private void DisplayLinearRegression(Steema.TeeChart.Styles.Line line, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count - 1;
            double[] vals = line15.YValues.Value;
            int ind1 = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;

            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];
            Core.RetCode rc = Core.LinearReg(startIdx, endIdx, vals, ind1, out outBegIdx, out outNBElement, outReal);
            if (rc == Core.RetCode.Success)
            {
                int m = 0;
                int len = line15.XValues.Count;
                for (int i = outBegIdx; i < len; i++)
                {
                    if (m < outNBElement)
                    {
                        line.Add(line15.XValues[i], outReal[m]);
                        m++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = string.Format("Lin.Reg.{0} {1}",GetFrequencyName(),ind1);
                line.Active = true;
            }
        }
        /// <summary>
        /// // Parabolic SAR
        /// </summary>
        /// <param name="points"></param>
        /// <param name="reqDate"></param>
        /// <param name="reqCloseValue"></param>
        /// <param name="reqHightValue"></param>
        /// <param name="reqLowValue"></param>
        /// <param name="isFirst"></param>
        private void DisplayParabolicSAR(Steema.TeeChart.Styles.Points points, DataRow[] reqDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            // Builds its own high and low arrays from the row arrays instead of line15. A first
            // pass counts usable rows so the arrays can be sized exactly, and a second pass fills
            // them. Both passes must keep identical conditions, or listIndex and listCount drift
            // apart.
            int startIdx = 0;
            String reqD = null;
            String reqCV = null;
            String reqHV = null;
            String reqLV = null;
            int listCount = 0;
            int index;
            // Rows are walked from last to first, so array slot 0 holds the last row of reqDate.
            startIdx = reqDate.Length - 1;
            for (index = startIdx; index >= 0; index--)
            {
                reqD = (String)reqDate[index]["value"];
                // The close, high and low lengths are all checked before the row is read.
                if ( index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length )
                {
                    reqCV = (String)reqCloseValue[index]["value"];
                    reqHV = (String)reqHightValue[index]["value"];
                    reqLV = (String)reqLowValue[index]["value"];
                    // A row counts only when its date and its close, high and low strings all
                    // validate. The close is checked, but only high and low feed the SAR.
                    if (CommonFunctions.ValidateDate(reqD) && CommonFunctions.ValidateValue(reqCV) && CommonFunctions.ValidateValue(reqHV) && CommonFunctions.ValidateValue(reqLV))
                    {
                        listCount++;
                    }
                }
            }
            DateTime[] listDates = new DateTime[listCount];
            double[] hDataCount = new double[listCount];
            double[] lDataCount = new double[listCount];
            int listIndex = 0;
            startIdx = reqDate.Length - 1;
            for (index = startIdx; index >= 0; index--)
            {
                reqD = (String)reqDate[index]["value"];
                if (index < reqCloseValue.Length && index < reqHightValue.Length && index < reqLowValue.Length)
                {
                    reqHV = (String)reqHightValue[index]["value"];
                    reqLV = (String)reqLowValue[index]["value"];
                    reqCV = (String)reqCloseValue[index]["value"];
                    if (CommonFunctions.ValidateDate(reqD) && CommonFunctions.ValidateValue(reqCV) && CommonFunctions.ValidateValue(reqHV) && CommonFunctions.ValidateValue(reqLV))
                    {
                        listDates[listIndex] = Convert.ToDateTime(reqD);
                        hDataCount[listIndex] = Convert.ToDouble(reqHV);
                        lDataCount[listIndex] = Convert.ToDouble(reqLV);
                        listIndex++;
                    }
                }
            }
            int pInStartIdx = 0;
            int pInEndIdx = listIndex - 1;
            // The acceleration comes from the second overlay control and the maximum from the
            // first, e.g. 0.02 and 0.2. The title lists them as maximum, then acceleration.
            double pInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double pOptInMaximum = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;
            int pOutBegIdx = 0;
            int pOutNBElement = 0;
            double[] pOutReal = new double[listIndex];
            Core.RetCode rc = Core.Sar(pInStartIdx, pInEndIdx, hDataCount, lDataCount, pInAcceleration, pOptInMaximum, out pOutBegIdx, out pOutNBElement, pOutReal);
            if (rc == Core.RetCode.Success)
            {
                // Output k belongs to listDates[pOutBegIdx + k]; the loop pairs them and stops
                // after pOutNBElement points.
                listIndex = 0;
                int val;
                int endPos;
                endPos = pOutBegIdx;
                for (val = endPos; val < listCount; val++)
                {
                    if (listIndex < pOutNBElement)
                    {
                        points.Add(listDates[val], pOutReal[listIndex]);
                        listIndex++;
                    }
                }
            }
            if (points.XValues.Count > 0)
            {
                points.Title = string.Format("SAR {0} ({1}, {2})",GetFrequencyName(),pOptInMaximum,pInAcceleration);
                points.Active = true;
            }
        }

        /// <summary>
        /// Hilbert transform trendline over line15. HtTrendline takes no period, so no control is
        /// read and the title carries only the frequency name. Outputs are mapped from outBegIdx as
        /// in DisplaySMA.
        /// </summary>
        private void DisplayHilbertTransformTrendline(Steema.TeeChart.Styles.Line line, DataRow[] reqDate)
        {
            int startIdx = 0;
            int endIdx = line15.YValues.Count-1;
            double[] inReal = line15.YValues.Value;
            int outBegIdx = 0;
            int outNBElement = 0;
            double[] outReal = new double[line15.YValues.Count];

            // HtTrendline needs a long warm-up, so outBegIdx is large; a short series may give no
            // points, and the line then stays inactive with no title set.
            Core.RetCode rc = Core.HtTrendline(startIdx,endIdx,inReal,out outBegIdx,out outNBElement,outReal);
            if (rc == Core.RetCode.Success)
            {
                int m = 0;
                int len = line15.XValues.Count;
                for (int i = outBegIdx; i < len; i++)
                {
                    if (m < outNBElement)
                    {
                        line.Add(line15.XValues[i], outReal[m]);
                        m++;
                    }
                }
            }
            if (line.XValues.Count > 0)
            {
                line.Title = "H.Trendline " + GetFrequencyName();
                line.Active = true;
            }
        }
    }
}
