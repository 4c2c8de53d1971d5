/*
 * Builds indicator series for the chart holder and adds their points to TeeChart series passed in
 * by the caller. Stochastic Fast, CCI and Williams %R pair close rows with high/low rows by date,
 * feed the aligned arrays to TA-Lib, and map each result back to its date through the returned
 * begin index. RSI, SMA and EMA take their input from the already plotted mainLine instead. PMI
 * turns weekly closes into a smoothed return series, standardises it to z-scores and splits those
 * into four stacked bar series. The isFirst flag picks the first or second set of parameter
 * controls and the axis (axis2 or axis3) that each call uses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        // Stochastic Fast
        private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK,
            Steema.TeeChart.Styles.Line lineFastD,
            System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqHighDate,
            System.Data.DataRow[] reqCloseValue,
            System.Data.DataRow[] reqHightValue,
            System.Data.DataRow[] reqLowValue,
            bool isFirst)
        {
            // The rows hold their data as strings in a "value" column, so dates and prices are
            // validated and converted here before any arithmetic.
            Int32 i = 0;
            String date_data = null;
            String close_data = null;
            String High_data = null;
            String Low_data = null;

            // The four lists grow in step, one entry per matched date whose three prices are all
            // valid, so index k is the same bar in each list; because the scan runs from the last
            // row to the first, entries come out in reverse row order.
            List<DateTime> xValues = new List<DateTime>();
            List<Double> InCloseValue = new List<Double>();
            List<Double> InHighValue = new List<Double>();
            List<Double> InLowValue = new List<Double>();
            Int32 Count_data = 0;

            // startHigh is the next reqHighDate index to search from and only moves downward, so
            // each high/low row is matched at most once and the search stays short when both
            // arrays share the same date order.
            Int32 startHigh = (Int32)(reqHighDate.Length - 1);

            for (i = (Int32)(reqDate.Length - 1); i >= 0; i--)
            {
                // Rows whose date fails ValidateDate are skipped without changing startHigh.
                date_data = (String)reqDate[i]["value"];
                if (!DorteRo.commonManagement.CommonFunctions.ValidateDate(date_data))
                {
                    continue;
                }
                // found the paire 
                DateTime currentDate = Convert.ToDateTime(date_data);
                // Searches downward from startHigh for the first row with an equal date. If none
                // matches, the loop runs down to index 0, startHigh stays as it was, and this
                // close row is dropped. Example: reqDate row 7 matching reqHighDate row 5 makes
                // the next search start at row 4.
                for (Int32 j = startHigh; j >= 0; j--)
                {
                    if (DorteRo.commonManagement.CommonFunctions.ValidateDate((String)reqHighDate[j]["value"])
                        && DateTime.Compare(Convert.ToDateTime((String)reqHighDate[j]["value"]), currentDate) == 0)
                    {
                        // found date for data
                        // add it to the list
                        close_data = (String)reqCloseValue[i]["value"];
                        // The close comes from index i but high and low come from index j, so
                        // reqCloseValue must line up with reqDate and reqHightValue/reqLowValue
                        // with reqHighDate.
                        High_data = (String)reqHightValue[j]["value"];
                        Low_data = (String)reqLowValue[j]["value"];
                        // A matched pair with any invalid price is still used up, because
                        // startHigh moves past it below, but it adds nothing to the lists.
                        if (DorteRo.commonManagement.CommonFunctions.ValidateValue(close_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(High_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(Low_data))
                        {
                            xValues.Add(currentDate);
                            InCloseValue.Add(Convert.ToDouble(close_data));
                            InHighValue.Add(Convert.ToDouble(High_data));
                            InLowValue.Add(Convert.ToDouble(Low_data));
                            Count_data++;
                        }
                        // Set only on a match; the break makes the first equal date found win.
                        startHigh = j - 1;
                        break;
                    }
                }
            }

            // These arrays are the TA-Lib inputs; tmpDate stays index-aligned with them so a
            // result index can be turned back into a date.
            DateTime[] tmpDate = xValues.ToArray();
            Double[] tMPHighValue = InHighValue.ToArray();
            Double[] tmpLowValues = InLowValue.ToArray();
            Double[] tmpCloseValue = InCloseValue.ToArray();

            Int32 beg_index = 0;
            // The range covers every matched bar, from index 0 to the last.
            Int32 end_index = tmpCloseValue.Length - 1;
            Int32 optInFastK_Period = isFirst ? (Int32)firstIndPrm1.Value : (Int32)secondIndPrm1.Value;
            Int32 optInFastD_Period = isFirst ? (Int32)firstIndPrm2.Value : (Int32)secondIndPrm2.Value;
            // The selected control value is cast directly to MAType, so it must be one of that
            // enum's underlying integers (in TA-Lib, 0 is a simple and 1 an exponential average).
            TicTacTec.TA.Library.Core.MAType optInFastD_MAType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (Int32)firstIndPrm3.Value : (Int32)secondIndPrm3.Value);
            // outBegIdx receives the first input index that has a result and outNBElement how many
            // results were written, starting at output index 0.
            Int32 outBegIdx = 0, outNBElement = 0;
            // Both output buffers are sized to the input length, the largest number of results
            // StochF can write.
            Double[] outFastK = new Double[tmpCloseValue.Length], outFastD = new Double[tmpCloseValue.Length];

            // StochF computes Fast %K over optInFastK_Period bars and Fast %D as an average of %K
            // of the chosen type; outFastK[j] and outFastD[j] both belong to input bar outBegIdx +
            // j.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.StochF(beg_index, end_index,
                            tMPHighValue,
                            tmpLowValues,
                            tmpCloseValue,
                            optInFastK_Period, optInFastD_Period, optInFastD_MAType,
                            out outBegIdx, out outNBElement, outFastK, outFastD);

            // With any other return code neither line gets points, but the axis caption below is
            // still set.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                Int32 j = 0;
                Int32 endIndex = (Int32)(end_index + 1);
                // Input index i and output index j advance together from outBegIdx, so tmpDate[i]
                // is the date of outFastK[j]; the j guard stops once results run out. Example: 30
                // bars with outBegIdx 6 and outNBElement 24 plot bars 6 to 29.
                for (i = outBegIdx; i < endIndex; i++)
                {
                    if (j < outNBElement)
                    {
                        lineFastK.Add(tmpDate[i], outFastK[j]);
                        lineFastD.Add(tmpDate[i], outFastD[j]);
                        j++;
                    }
                }
            }

            // Titles carry the frequency text and the period; Active is set to true only when the
            // series received points and is never set to false here.
            if (lineFastK.XValues.Count > 0)
            {
                lineFastK.Title = String.Format("Fast-K {0} {1}", GetFrequencyName(), optInFastK_Period);
                lineFastK.Active = true;
            }
            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = String.Format("Fast-D {0} {1}", GetFrequencyName(), optInFastD_Period);
                lineFastD.Active = true;
            }

            // Unlike the other indicators in this class, the caption is set even when no points
            // were added.
            if (isFirst)
            {
                axis2.Title.Caption = "Stochastic Fast";
            }
            else
            {
                axis3.Title.Caption = "Stochastic Fast";
            }
        }
        // rsi
        private void DisplayRSI(Steema.TeeChart.Styles.Line lineRSI,
            System.Data.DataRow[] reqDate,
            bool isFirst)
        {
            Int32 beg_index = 0;
            // RSI uses the plotted main series rather than the row arrays, so indexes into
            // mainLine.YValues and mainLine.XValues refer to the same points.
            Int32 end_index = (Int32)(mainLine.YValues.Count - 1);
            Double[] InValue = mainLine.YValues.Value;
            Double[] tmpValue = new double[mainLine.YValues.Count];
            // Exactly Count values are copied, so the array handed to Rsi holds just the plotted
            // points.
            Array.Copy(InValue, tmpValue, mainLine.YValues.Count);

            // The period comes from the first indicator parameter of the chosen slot.
            Int32 optInFastK_Period = isFirst ? (Int32)firstIndPrm1.Value : (Int32)secondIndPrm1.Value;

            Int32 outBegIdx = 0;
            Int32 outNBElement = 0;
            Double[] OuterRsi = new Double[mainLine.YValues.Count];
            // Rsi's first result belongs to input bar outBegIdx; for RSI that index equals the
            // period, e.g. period 14 on 50 points gives outBegIdx 14 and 36 results.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Rsi(
                                                beg_index,
                                                end_index,
                                                tmpValue,
                                                optInFastK_Period,
                                                out outBegIdx,
                                                out outNBElement,
                                                OuterRsi);

            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                Int32 j = 0;
                Int32 nTotal = mainLine.XValues.Count;
                // i walks the main series from outBegIdx while j walks the results; OuterRsi[j] is
                // plotted at mainLine.XValues[i].
                for (Int32 i = outBegIdx; i < nTotal; i++)
                {
                    if (j < outNBElement)
                    {
                        lineRSI.Add(mainLine.XValues[i], OuterRsi[j]);
                        j++;
                    }
                }
            }

            // Title, activation and axis caption are applied only when at least one RSI point was
            // added.
            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = String.Format("RSI {0} {1}", GetFrequencyName(), optInFastK_Period);
                lineRSI.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "RSI";
                }
                else
                {
                    axis3.Title.Caption = "RSI";
                }
            }
        }

        // CCI
        private void DisplayCCI(Steema.TeeChart.Styles.Line lineCCI,
            System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqHighDate,
            System.Data.DataRow[] reqCloseValue,
            System.Data.DataRow[] reqHightValue,
            System.Data.DataRow[] reqLowValue,
            bool isFirst)
        {
            // CCI builds its high/low/close arrays with the same date pairing as
            // DisplayStochasticFast; only the TA-Lib call and the output series differ.
            Int32 i = 0;
            String date_data = null;
            String close_data = null;
            String High_data = null;
            String Low_data = null;

            List<DateTime> xValues = new List<DateTime>();
            List<Double> InCloseValue = new List<Double>();
            List<Double> InHighValue = new List<Double>();
            List<Double> InLowValue = new List<Double>();
            Int32 Count_data = 0;

            Int32 startHigh = (Int32)(reqHighDate.Length - 1);

            // Walks close rows from the last one down; the matched bars end up in reverse row
            // order in the lists.
            for (i = (Int32)(reqDate.Length - 1); i >= 0; i--)
            {
                date_data = (String)reqDate[i]["value"];
                if (!DorteRo.commonManagement.CommonFunctions.ValidateDate(date_data))
                {
                    continue;
                }
                // found the paire 
                DateTime currentDate = Convert.ToDateTime(date_data);
                // The search resumes below the previous match, so a high/low row already paired is
                // never paired again.
                for (Int32 j = startHigh; j >= 0; j--)
                {
                    if (DorteRo.commonManagement.CommonFunctions.ValidateDate((String)reqHighDate[j]["value"])
                        && DateTime.Compare(Convert.ToDateTime((String)reqHighDate[j]["value"]), currentDate) == 0)
                    {
                        // found date for data
                        // add it to the list
                        close_data = (String)reqCloseValue[i]["value"];
                        // High and low use the matched index j, close uses i, so the two row
                        // groups may differ in length and order.
                        High_data = (String)reqHightValue[j]["value"];
                        Low_data = (String)reqLowValue[j]["value"];
                        if (DorteRo.commonManagement.CommonFunctions.ValidateValue(close_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(High_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(Low_data))
                        {
                            xValues.Add(currentDate);
                            InCloseValue.Add(Convert.ToDouble(close_data));
                            InHighValue.Add(Convert.ToDouble(High_data));
                            InLowValue.Add(Convert.ToDouble(Low_data));
                            Count_data++;
                        }
                        // Moves the search window below the match even when the prices were
                        // invalid and nothing was added.
                        startHigh = j - 1;
                        break;
                    }
                }
            }

            DateTime[] tmpDate = xValues.ToArray();
            Double[] tMPHighValue = InHighValue.ToArray();
            Double[] tmpLowValues = InLowValue.ToArray();
            Double[] tmpCloseValue = InCloseValue.ToArray();

            Int32 beg_index = 0;
            Int32 end_index = tmpCloseValue.Length - 1;
            Int32 optInFastK_Period = isFirst ? (Int32)firstIndPrm1.Value : (Int32)secondIndPrm1.Value;
            Int32 outBegIdx = 0, outNBElement = 0;
            // A single output buffer sized to the matched bars holds the CCI values.
            Double[] Output = new Double[tmpDate.Length];

            // Compute Cci 
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Cci(beg_index, end_index,
                            tMPHighValue,
                            tmpLowValues,
                            tmpCloseValue,
                            optInFastK_Period,
                            out outBegIdx, out outNBElement, Output);

            // Output[j] belongs to tmpDate[outBegIdx + j]; for TA-Lib CCI the begin index is
            // period − 1, e.g. period 20 on 60 bars gives outBegIdx 19 and 41 values.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                Int32 j = 0;
                Int32 endIndex = (Int32)(end_index + 1);
                for (i = outBegIdx; i < endIndex; i++)
                {
                    if (j < outNBElement)
                    {
                        lineCCI.Add(tmpDate[i], Output[j]);
                        j++;
                    }
                }
            }

            // The CCI series is titled, activated and its axis captioned only when it received
            // points.
            if (lineCCI.XValues.Count > 0)
            {
                lineCCI.Title = String.Format("CCI {0} {1}", GetFrequencyName(), optInFastK_Period);
                lineCCI.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "CCI";
                }
                else
                {
                    axis3.Title.Caption = "CCI";
                }
            }
        }

        // WILLIMAS 
        private void DisplayWilliamsR(Steema.TeeChart.Styles.Line lineWilliamsR,
            System.Data.DataRow[] reqDate,
            System.Data.DataRow[] reqHighDate,
            System.Data.DataRow[] reqCloseValue,
            System.Data.DataRow[] reqHightValue,
            System.Data.DataRow[] reqLowValue,
            bool isFirst)
        {
            // Williams %R repeats the same date pairing of close rows with high/low rows as the
            // two methods above.
            Int32 i = 0;
            String date_data = null;
            String close_data = null;
            String High_data = null;
            String Low_data = null;

            List<DateTime> xValues = new List<DateTime>();
            List<Double> InCloseValue = new List<Double>();
            List<Double> InHighValue = new List<Double>();
            List<Double> InLowValue = new List<Double>();
            Int32 Count_data = 0;

            Int32 startHigh = (Int32)(reqHighDate.Length - 1);

            // Iterates close rows from last to first; invalid dates are skipped.
            for (i = (Int32)(reqDate.Length - 1); i >= 0; i--)
            {
                date_data = (String)reqDate[i]["value"];
                if (!DorteRo.commonManagement.CommonFunctions.ValidateDate(date_data))
                {
                    continue;
                }
                // found the paire 
                DateTime currentDate = Convert.ToDateTime(date_data);
                // Stops at the first equal date below startHigh; an unmatched close row leaves
                // startHigh unchanged.
                for (Int32 j = startHigh; j >= 0; j--)
                {
                    if (DorteRo.commonManagement.CommonFunctions.ValidateDate((String)reqHighDate[j]["value"])
                        && DateTime.Compare(Convert.ToDateTime((String)reqHighDate[j]["value"]), currentDate) == 0)
                    {
                        // found date for data
                        // add it to the list
                        close_data = (String)reqCloseValue[i]["value"];
                        High_data = (String)reqHightValue[j]["value"];
                        Low_data = (String)reqLowValue[j]["value"];
                        if (DorteRo.commonManagement.CommonFunctions.ValidateValue(close_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(High_data)
                            && DorteRo.commonManagement.CommonFunctions.ValidateValue(Low_data))
                        {
                            xValues.Add(currentDate);
                            InCloseValue.Add(Convert.ToDouble(close_data));
                            InHighValue.Add(Convert.ToDouble(High_data));
                            InLowValue.Add(Convert.ToDouble(Low_data));
                            Count_data++;
                        }
                        // Advancing startHigh past j keeps later close rows from reusing this
                        // high/low row.
                        startHigh = j - 1;
                        break;
                    }
                }
            }

            DateTime[] tmpDate = xValues.ToArray();
            Double[] tMPHighValue = InHighValue.ToArray();
            Double[] tmpLowValues = InLowValue.ToArray();
            Double[] tmpCloseValue = InCloseValue.ToArray();

            Int32 beg_index = 0;
            Int32 end_index = tmpCloseValue.Length - 1;
            Int32 optInFastK_Period = isFirst ? (Int32)firstIndPrm1.Value : (Int32)secondIndPrm1.Value;
            Int32 outBegIdx = 0, outNBElement = 0;
            // One result slot per matched bar is the most WillR can produce.
            Double[] Output = new Double[tmpCloseValue.Length];

            // WillR compares each close with the highest high and lowest low of the last
            // optInFastK_Period bars; TA-Lib gives values from −100 to 0.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.WillR(beg_index,
                            end_index,
                            tMPHighValue,
                            tmpLowValues,
                            tmpCloseValue,
                            optInFastK_Period,
                            out outBegIdx, out outNBElement, Output);
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                Int32 j = 0;
                Int32 endIndex = (Int32)(end_index + 1);
                // Output[j] is plotted at tmpDate[outBegIdx + j] until outNBElement results have
                // been used.
                for (i = outBegIdx; i < endIndex; i++)
                {
                    if (j < outNBElement)
                    {
                        lineWilliamsR.Add(tmpDate[i], Output[j]);
                        j++;
                    }
                }
            }

            // Only a series that received points gets its title, activation and axis caption.
            if (lineWilliamsR.XValues.Count > 0)
            {
                lineWilliamsR.Title = String.Format("Williams %R {0} {1}", GetFrequencyName(), optInFastK_Period);
                lineWilliamsR.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "Williams %R";
                }
                else
                {
                    axis3.Title.Caption = "Williams %R";
                }
            }
        }

        // PMI
        private void DisplayPMI(Steema.TeeChart.Styles.Line linePMI,
            Steema.TeeChart.Styles.Bar UpBar,
            Steema.TeeChart.Styles.Bar midlleBarPlus,
            Steema.TeeChart.Styles.Bar midlleBarMinus,
            Steema.TeeChart.Styles.Bar buttomBar,
            bool isFirst)
        {
            // Change Axis of series
            axis5.Increment = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneWeek);
            // The PMI line is moved to the custom axis axis5, and both axis5 and the top chart's
            // bottom axis step by one week to match the weekly data.
            topChart.Axes.Bottom.Increment = Steema.TeeChart.Utils.GetDateTimeStep(Steema.TeeChart.DateTimeSteps.OneWeek);
            linePMI.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            linePMI.CustomHorizAxis = axis5;

            // The line's pen and pointer are hidden, so PMI is shown through the bars; the line
            // still holds the values used for the point count and title.
            linePMI.LinePen.Visible = false;
            linePMI.Pointer.Visible = false;

            // Get Colors
            Color cYellow = Color.Yellow;
            // In reports and with the "lightDefault" palette, the middle bars use RGB(112,112,255)
            // instead of yellow; cYellow is reassigned, so the bar points added later take that
            // color as well.
            Color cRed = Color.Red;
            Color cNice = Color.Green;
            if (whoI == whoIam.partOfReport)
            {
                UpBar.Pen.Color = cRed;
                cYellow = Color.FromArgb(112, 112, 255);
                midlleBarPlus.Pen.Color = cYellow;
                midlleBarMinus.Pen.Color = cYellow;
                buttomBar.Pen.Color = cNice;
            }
            else
            {
                if (commonManagement.CommonFunctions.commonPalete.paletteName == "lightDefault")
                {
                    UpBar.Pen.Color = cRed;
                    cYellow = Color.FromArgb(112, 112, 255);
                    midlleBarPlus.Pen.Color = cYellow;
                    midlleBarMinus.Pen.Color = cYellow;
                    buttomBar.Pen.Color = cNice;
                }
                else
                {
                    UpBar.Pen.Color = cRed;
                    midlleBarPlus.Pen.Color = cYellow;
                    midlleBarMinus.Pen.Color = cYellow;
                    buttomBar.Pen.Color = cNice;
                }
            }

            // Existing bar points are cleared before new ones are added; the bars are stacked so
            // that each date's segments sum to the PMI value.
            UpBar.Clear();
            midlleBarPlus.Clear();
            midlleBarMinus.Clear();
            buttomBar.Clear();

            UpBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            midlleBarPlus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            midlleBarMinus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            buttomBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;

            Double meanSPI = 0;
            Double sigmaSPI = 0;

            // Moving Average of Price (MOP) 
            // Standardized price (SPI)
            Steema.TeeChart.Styles.Line seriesMOP = new Steema.TeeChart.Styles.Line();
            // seriesMOP and seriesSPI are local work series that only carry weekly values and
            // dates during the calculation.
            Steema.TeeChart.Styles.Line seriesSPI = new Steema.TeeChart.Styles.Line();

            // Weekly Standardized Moving Average of Price for Given Look-backward Period
            Int32 mominalPeriodW = 11 /* 10+1 */;
            // calcPeriod is a number of weekly points. Named periods map to weeks, capped at 520;
            // "max", "custom" and saved "from;to" text use the week count from baseDate to now or
            // endDate, clamped to 2..520. Example: a span of 1095 days gives 156. The lower bound
            // of 2 keeps the sample deviation divisor below from being zero.
            int calcPeriod = 260 /* 52 weeks * 5 */;
            switch (context.HistoryPeriod.ToLower())
            {
                case "year1":
                    calcPeriod = 52;
                    break;
                case "year2":
                    calcPeriod = 104;
                    break;
                case "year3":
                    calcPeriod = 156;
                    break;
                case "year5":
                    calcPeriod = 260;
                    break;
                case "year10":
                    calcPeriod = 520;
                    break;
                case "year15":
                    calcPeriod = 520;
                    break;
                case "year20":
                    calcPeriod = 520;
                    break;
                case "year25":
                    calcPeriod = 520;
                    break;
                case "year30":
                    calcPeriod = 520;
                    break;
                case "max":
                    TimeSpan tSpLoc = DateTime.Now - baseDate;
                    calcPeriod = tSpLoc.Days / 7;
                    if (calcPeriod < 2)
                    {
                        calcPeriod = 2;
                    }
                    else if (calcPeriod > 520)
                    {
                        calcPeriod = 520;
                    }
                    break;
                case "custom":
                    TimeSpan tSp = endDate - baseDate;
                    calcPeriod = tSp.Days / 7;
                    if (calcPeriod < 2)
                    {
                        calcPeriod = 2;
                    }
                    else if (calcPeriod > 520)
                    {
                        calcPeriod = 520;
                    }
                    break;
                default:
                    String[] tmpSub = context.HistoryPeriod.Split(';');
                    // For saved text, endDate is replaced only when a second part exists (parsed,
                    // or today if parsing fails); the week count is measured from baseDate, and an
                    // unparsable first part gives 520.
                    if (commonManagement.CommonFunctions.TryParseHistoryDate(tmpSub[0], out DateTime savedFrom))
                    {
                        DateTime begDate = savedFrom;
                        if (tmpSub.Length > 1)
                        {
                            if (commonManagement.CommonFunctions.TryParseHistoryDate(tmpSub[1], out DateTime savedTo))
                            {
                                endDate = savedTo;
                            }
                            else
                            {
                                endDate = DateTime.Today;
                            }
                        }
                        TimeSpan timeSp = endDate - baseDate;
                        calcPeriod = timeSp.Days / 7;

                        if (calcPeriod < 2)
                        {
                            calcPeriod = 2;
                        }
                        else if (calcPeriod > 520)
                        {
                            calcPeriod = 520;
                        }
                    }
                    else
                    {
                        calcPeriod = 520;
                    }
                    break;
            }

            if (isFirst)
            {
                // Maximum is raised before Value is assigned, so the new value never lies above
                // the control's current maximum.
                firstIndPrm1.Maximum = mominalPeriodW + 1;
                firstIndPrm2.Maximum = calcPeriod + 1;
                firstIndPrm1.Value = mominalPeriodW;
                firstIndPrm2.Value = calcPeriod;
            }
            else
            {
                secondIndPrm1.Maximum = mominalPeriodW + 1;
                secondIndPrm2.Maximum = calcPeriod + 1;
                secondIndPrm1.Value = mominalPeriodW;
                secondIndPrm2.Value = calcPeriod;
            }

            Int32 i = 0;
            // Hidden N/A
            if (reqWeeklyPriceCloseDate.Length > 2)
            {
                // Check first data
                String strTmpFirstLoc = (String)reqWeeklyPriceCloseDate[0]["value"];
                // With more than two weekly rows and both dates valid, a first date that is not a
                // Friday followed by a Friday date causes the first close to be set to "N/A"; this
                // writes into the shared DataRow itself, so the change stays for later readers of
                // reqWeeklyPriceCloseValue.
                String strTmpSecondLoc = (String)reqWeeklyPriceCloseDate[1]["value"];
                if (DorteRo.commonManagement.CommonFunctions.ValidateDate(strTmpFirstLoc) && DorteRo.commonManagement.CommonFunctions.ValidateDate(strTmpSecondLoc))
                {
                    DateTime firstDateLoc = Convert.ToDateTime(strTmpFirstLoc);
                    DateTime secondDateLoc = Convert.ToDateTime(strTmpSecondLoc);
                    if (firstDateLoc.DayOfWeek != DayOfWeek.Friday && secondDateLoc.DayOfWeek == DayOfWeek.Friday)
                    {
                        reqWeeklyPriceCloseValue[0]["value"] = "N/A";
                    }
                }
            }
            // Create MPO
            commonManagement.CommonFunctions.DisplayCompanyData(seriesMOP, reqWeeklyPriceCloseDate, reqWeeklyPriceCloseValue, false);
            // With fewer than 10 weekly points the method ends here; the bars have already been
            // cleared and nothing is activated.
            if (seriesMOP.YValues.Count < 10)
            {
                return;
            }

            // The look-back period cannot exceed the available points, and the control is updated
            // to show the reduced value.
            if (calcPeriod > seriesMOP.YValues.Count)
            {
                calcPeriod = seriesMOP.YValues.Count;
                if (isFirst)
                {
                    firstIndPrm2.Value = calcPeriod;
                }
                else
                {
                    secondIndPrm2.Value = calcPeriod;
                }
            }

            // Since at least 10 points remain, this branch runs only when there are exactly 10,
            // giving 10 − 2 = 8.
            if (mominalPeriodW > seriesMOP.YValues.Count)
            {
                mominalPeriodW = seriesMOP.YValues.Count - 2;
                if (isFirst)
                {
                    firstIndPrm1.Value = mominalPeriodW;
                }
                else
                {
                    secondIndPrm1.Value = mominalPeriodW;
                }
            }

            // Create Rights for Price
            Int32 s = 0, endIndex = seriesMOP.YValues.Count - 1;
            // sownRightPrice holds the closes in reverse, so index 0 is the last point of
            // seriesMOP.
            Double[] sownRightPrice = new Double[seriesMOP.YValues.Count];

            for (i = seriesMOP.YValues.Count - 1; i >= 0; i--)
            {
                sownRightPrice[s] = seriesMOP.YValues[i];
                s++;
            }

            Int32 numCap = 0; // Count Caped
            double[] Ret = new Double[seriesMOP.YValues.Count];
            // Ret[i] is the relative change from element i+1 to element i, e.g. 100 to 105 gives
            // 0.05. Where the divisor is not above 0.00001 the entry stays 0, and numCap ends as
            // the last index that was computed.
            for (i = 0; i < sownRightPrice.Length - 1; i++)
            {
                if (sownRightPrice[i + 1] > 0.00001)
                {
                    Ret[i] = (sownRightPrice[i] - sownRightPrice[i + 1]) / sownRightPrice[i + 1];
                    numCap = i; // count cap for using
                }
            }

            // Compute MOVINA
            // First we create matrix
            Double SumYLoc = 0;
            // forSmooth holds one smoothed sum per output point, from the newest (index 0) to the
            // oldest (calcPeriod − 1).
            Double[] forSmooth = new Double[calcPeriod];

            // The seed starts up to 10 points past the oldest output point, limited to numCap, and
            // adds mominalPeriodW returns going toward newer points (or as many as exist down to
            // index 0).
            Int32 maxGo = calcPeriod - 1 /* begin from 1 */ + 10 /* take back 10 points*/;
            maxGo = (maxGo < numCap) ? maxGo : numCap;
            for (i = maxGo; i > maxGo - mominalPeriodW && i >= 0; i--)
            {
                SumYLoc += Ret[i];
            }
            forSmooth[calcPeriod - 1] = SumYLoc;
            for (i = calcPeriod - 2; i >= 0; i--)
            {
                // Each step adds the new return and removes one mominalPeriodW-th of the previous
                // sum, a running sum that decays. With a constant return r the sum settles at
                // mominalPeriodW × r, so after the division below the value settles at r.
                forSmooth[i] = Ret[i] + forSmooth[i + 1] - (forSmooth[i + 1] / mominalPeriodW);
            }

            // Smooth with mominalPeriodW parameter

            Ret = new Double[calcPeriod];
            // Ret is replaced by a calcPeriod-long array holding each smoothed sum divided by
            // mominalPeriodW.
            for (i = 0; i < forSmooth.Length; i++)
            {
                Ret[i] = forSmooth[i] / mominalPeriodW;
            }

            // Ret[0] is paired with the last date of seriesMOP and later entries with earlier
            // dates; calcPeriod never exceeds the point count, so s stays at 0 or above.
            s = seriesMOP.XValues.Count - 1;
            Int32 h = Ret.Length;
            for (i = 0; i < h; i++)
            {
                seriesSPI.Add(seriesMOP.XValues[s], Ret[i]);
                s--;
            }

            // Get mean
            SumYLoc = 0;
            // The mean and the sample standard deviation (divided by n − 1) are taken over all
            // calcPeriod smoothed values, which the earlier clamping keeps at 2 or more.
            for (i = 0; i < seriesSPI.YValues.Count; i++)
            {
                SumYLoc += seriesSPI.YValues[i];
            }
            meanSPI = SumYLoc / seriesSPI.YValues.Count;

            // Get sigma
            sigmaSPI = 0;
            Double SumDevQuadLoc = 0;
            for (i = 0; i < seriesSPI.YValues.Count; i++)
            {
                SumDevQuadLoc = SumDevQuadLoc + (seriesSPI.YValues[i] - meanSPI) * (seriesSPI.YValues[i] - meanSPI);
            }
            sigmaSPI = Math.Sqrt(SumDevQuadLoc / (seriesSPI.YValues.Count - 1 /* count > 1 */));

            // Add point if sigma >= 0.0001
            if (sigmaSPI >= 0.0001)
            {
                // Each value becomes a z-score, (value − mean) / sigma, but only for dates on or
                // after baseDate; no points are added when sigma is below 0.0001.
                Double pmiLoc = 0;
                h = seriesSPI.XValues.Count;
                for (i = 0; i < h; i++)
                {
                    DateTime tmpDate = Steema.TeeChart.Utils.DateTime(seriesSPI.XValues[i]);
                    if (DateTime.Compare(tmpDate, baseDate) >= 0)
                    {
                        pmiLoc = (seriesSPI.YValues[i] - meanSPI) / sigmaSPI;
                        linePMI.Add(seriesSPI.XValues[i], pmiLoc);
                        if (pmiLoc >= 0)
                        {
                            // Above 1, the red top bar takes the excess and the middle bar 1, e.g.
                            // 1.6 becomes 0.6 + 1. Between 0 and 1 the middle bar carries the
                            // value and the top bar gets a tiny negative amount; exactly 0 gives
                            // both bars 0.
                            if (pmiLoc > 1)
                            {
                                UpBar.Add(seriesSPI.XValues[i], pmiLoc - 1, cRed);
                                midlleBarPlus.Add(seriesSPI.XValues[i], 1, cYellow);
                            }
                            else if (pmiLoc > 0)
                            {
                                UpBar.Add(seriesSPI.XValues[i], -0.000001, cYellow);
                                midlleBarPlus.Add(seriesSPI.XValues[i], pmiLoc, cYellow);
                            }
                            else
                            {
                                UpBar.Add(seriesSPI.XValues[i], pmiLoc, cYellow);
                                midlleBarPlus.Add(seriesSPI.XValues[i], pmiLoc, cYellow);
                            }
                        }
                        else
                        {
                            // Below −1, the green bottom bar takes the part beyond −1 and the
                            // middle bar −1, e.g. −1.4 becomes −0.4 + −1. Between −1 and 0 the
                            // middle bar carries the value and the bottom bar gets a tiny positive
                            // amount.
                            if (pmiLoc < -1)
                            {
                                buttomBar.Add(seriesSPI.XValues[i], pmiLoc + 1, cNice);
                                midlleBarMinus.Add(seriesSPI.XValues[i], -1, cYellow);
                            }
                            else if (pmiLoc < 0)
                            {
                                buttomBar.Add(seriesSPI.XValues[i], 0.000001
                                    , cYellow);
                                midlleBarMinus.Add(seriesSPI.XValues[i], pmiLoc, cYellow);
                            }
                        }
                    }
                }
            }

            if (linePMI.XValues.Count > 0)
            {
                // The title shows the parameter control values, which may have been reduced above,
                // rather than the frequency text.
                linePMI.Title = String.Format("PMI {0}, {1}", (isFirst ? (Int32)firstIndPrm1.Value : (Int32)secondIndPrm1.Value)
                    , (isFirst ? (Int32)firstIndPrm2.Value : (Int32)secondIndPrm2.Value));
                linePMI.Active = true;
                linePMI.LinePen.Visible = false;
                linePMI.Pointer.Visible = false;
                UpBar.Active = true;
                midlleBarPlus.Active = true;
                midlleBarMinus.Active = true;
                buttomBar.Active = true;
                if (isFirst)
                {
                    axis2.Title.Caption = "PMI";
                }
                else
                {
                    axis3.Title.Caption = "PMI";
                }

                // points
                points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                // Zero-valued points at the bottom axis minimum and maximum draw a horizontal zero
                // line; both points3 and points4 get the points, but only the one for this slot is
                // activated.
                points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0);
                points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0);
                if (isFirst)
                {
                    points3.Active = true;
                }
                else
                {
                    points4.Active = true;
                }
            }

        }

        // SMA
        private void DisplaySMA(Steema.TeeChart.Styles.Line line,
            System.Data.DataRow[] reqDate,
            bool isFirst)
        {
            Int32 beg_index = 0;
            // SMA runs over every plotted main-series point; end_index limits the read to Count
            // values even though the array is passed directly.
            Int32 end_index = (Int32)(mainLine.YValues.Count - 1);
            Double[] InValue = mainLine.YValues.Value;
            // The overlay period comes from the overlay parameter controls, not the indicator
            // ones.
            Int32 optInFastK_Period = isFirst ? (Int32)firstOvrPrm1.Value : (Int32)secondOvrPrm1.Value;

            Int32 outBegIdx = 0;
            Int32 outNBElement = 0;
            Double[] OuterValue = new Double[mainLine.YValues.Count];
            // Sma results begin at input index period − 1, e.g. period 5 on 20 points gives
            // outBegIdx 4 and 16 averages.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Sma(
                                                beg_index,
                                                end_index,
                                                InValue,
                                                optInFastK_Period,
                                                out outBegIdx,
                                                out outNBElement,
                                                OuterValue);

            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                // Points are added only when at least one average was produced.
                if (outNBElement > 0)
                {
                    Int32 j = 0;
                    Int32 nTotal = mainLine.XValues.Count;
                    for (Int32 i = outBegIdx; i < nTotal; i++)
                    {
                        if (j < outNBElement)
                        {
                            line.Add(mainLine.XValues[i], OuterValue[j]);
                            j++;
                        }
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = String.Format("SMA {0} {1}", GetFrequencyName(), optInFastK_Period);
                // Sharing mainLine's vertical axis draws the average on the price scale.
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }

        // EMA
        private void DisplayEMA(Steema.TeeChart.Styles.Line line,
            System.Data.DataRow[] reqDate,
            bool isFirst)
        {
            Int32 beg_index = 0;
            Int32 end_index = (Int32)(mainLine.YValues.Count - 1);
            Double[] InValue = mainLine.YValues.Value;
            Double[] tmpValue = new double[mainLine.YValues.Count];
            // The copy limits the EMA input to exactly the plotted points.
            Array.Copy(InValue, tmpValue, mainLine.YValues.Count);

            Int32 optInFastK_Period = isFirst ? (Int32)firstOvrPrm1.Value : (Int32)secondOvrPrm1.Value;

            Int32 outBegIdx = 0;
            Int32 outNBElement = 0;
            Double[] OuterValue = new Double[mainLine.YValues.Count];
            // OuterValue[j] belongs to main-series point outBegIdx + j.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Ema(
                                                beg_index,
                                                end_index,
                                                tmpValue,
                                                optInFastK_Period,
                                                out outBegIdx,
                                                out outNBElement,
                                                OuterValue);

            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                Int32 j = 0;
                Int32 nTotal = mainLine.XValues.Count;
                // The loop pairs main-series dates from outBegIdx with EMA results until
                // outNBElement values are used.
                for (Int32 i = outBegIdx; i < nTotal; i++)
                {
                    if (j < outNBElement)
                    {
                        line.Add(mainLine.XValues[i], OuterValue[j]);
                        j++;
                    }
                }
            }

            if (line.XValues.Count > 0)
            {
                line.Title = String.Format("EMA {0} {1}", GetFrequencyName(), optInFastK_Period);
                // The EMA uses the same vertical axis as mainLine, so it overlays the prices.
                line.VertAxis = mainLine.VertAxis;
                line.Active = true;
            }
        }
    }
}
