/*
 * Computes oscillator-style indicators with TA-Lib's Core functions and plots each result on
 * TeeChart series that the caller passes in. TRIX, ROC, PPO, MACD and RSI take mainLine's Y values
 * as input and place their output at mainLine's X values. Aroon, the Aroon oscillator, the
 * Ultimate Oscillator, the fast stochastic and CCI instead build date and price arrays from
 * DataRow arrays whose "value" column holds strings. Every method reads its periods from the
 * firstIndPrm or secondIndPrm controls according to isFirst, and shifts the library output by
 * outBegIdx so each value lands on the bar it belongs to. Each method then titles and activates
 * the series that received points, using GetFrequencyName(), and sets the caption of axis2 or
 * axis3, again chosen by isFirst.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TicTacTec.TA.Library;
using Infragistics.Win.UltraWinEditors;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Plots TRIX over the whole of mainLine's Y values, from startIdx 0 to Count - 1, with one
        /// period taken from firstIndPrm1 or secondIndPrm1.
        /// </summary>
        private void DisplayTRIX(Steema.TeeChart.Styles.Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            double[] mainX = new double[mainLine.YValues.Count];
            // Copies exactly Count values into an array of length Count, so the input given to
            // Core.Trix has one entry per plotted point.
            Array.Copy(inReal, mainX, mainLine.YValues.Count);


            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;


            int outBegIdx = 0;
            int outNbElement = 0;
            // One output slot per input value is always enough, because the library writes at most
            // endIdx - startIdx + 1 results, starting at index 0.
            double[] outReal = new double[mainLine.YValues.Count];
            Core.RetCode retCode = Core.Trix(startIdx, endIdx, mainX, indPrm, out outBegIdx, out outNbElement, outReal);
            // Any return code other than Success adds no points in this call.
            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;
                // Output element outIdx is plotted at X index outBegIdx + outIdx; the outIdx
                // guard stops once every computed element has been used.
                for (int i = (int)mainLine.XValues.Count, j = outBegIdx; j < i; j++)
                {
                    if (outIdx < outNbElement)
                    {
                        // With 50 points and outBegIdx 12, output 0 goes to XValues[12] and output
                        // 37 to XValues[49]. Bars before index 12 get no TRIX point.
                        lineTRIX.Add(mainLine.XValues[j], outReal[outIdx]);
                        outIdx++;
                    }
                }
            }

            // Title, activation and caption are set only when the series holds at least one point.
            if (lineTRIX.XValues.Count > 0)
            {
                lineTRIX.Title = string.Format("TRIX {0} {1}", GetFrequencyName(), indPrm);
                lineTRIX.Active = true;

                // isFirst picks axis2 or axis3, the same choice that picked the first or second
                // parameter controls above.
                if (isFirst)
                {
                    axis2.Title.Caption = "TRIX";
                }
                else
                {
                    axis3.Title.Caption = "TRIX";
                }
            }
        }

        /// <summary>
        /// Plots Aroon Down and Aroon Up from high and low prices kept as strings in DataRow
        /// arrays, with dates from reqDate.
        /// </summary>
        private void DisplayAROON(Steema.TeeChart.Styles.Line lineDOWN, Steema.TeeChart.Styles.Line lineUP, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string value = null;
            string svalueClose = null;
            string svalueHigh = null;
            string svalueLow = null;
            var IListCount = 0;

            // The first pass only counts usable rows so the arrays can be sized exactly. A row is
            // usable when its index exists in both the high and low arrays and its date, close,
            // high and low all pass validation.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueClose = ((string)reqValueClose[i]["value"]);
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);

                    // Close must also pass, although only high and low feed Aroon, so a row with
                    // an invalid close is dropped.
                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {
                        IListCount++;
                    }
                }
            }


            // Sized from the count. The second pass applies the same test, so it fills exactly
            // IListCount entries.
            DateTime[] arrDate = new DateTime[IListCount];
            double[] arrHigh = new double[IListCount];
            double[] arrLow = new double[IListCount];

            int avgIdx = 0;

            // Walks from the last row to the first, so the arrays reverse the DataRow order. With
            // three rows, arrDate holds reqDate[2], reqDate[1], reqDate[0], and this is the order
            // the indicator sees.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);
                    svalueClose = ((string)reqValueClose[i]["value"]);


                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {

                        // Convert parses using the current culture. The string cast throws if the
                        // column holds DBNull.
                        arrDate[avgIdx] = Convert.ToDateTime((string)reqDate[i]["value"]);
                        arrHigh[avgIdx] = Convert.ToDouble((string)reqHightValue[i]["value"]);
                        arrLow[avgIdx] = Convert.ToDouble((string)reqLowValue[i]["value"]);

                        avgIdx++;
                    }
                }
            }


            //Calculate AROON
            int startIdx = 0;
            // With no usable rows, endIdx is -1 and the arrays are empty. Points are added only if
            // the call still reports Success.
            int endIdx = avgIdx - 1;
            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outBegIdx = 0;
            int outNbElement = 0;
            // Buffers sized to the row count, which the library's output never exceeds.
            double[] outAroonDown = new double[avgIdx];
            double[] outAroonUp = new double[avgIdx];

            // Takes highs, then lows, then the period. It fills outAroonDown and outAroonUp in
            // step, and outBegIdx names the first input row that has a value.
            Core.RetCode retCode = Core.Aroon(startIdx, endIdx, arrHigh, arrLow, indPrm, out outBegIdx, out outNbElement, outAroonDown, outAroonUp);
            if (retCode == Core.RetCode.Success)
            {
                avgIdx = 0;
                // IListCount is reused as the number of rows, endIdx + 1, to bound the date index.
                IListCount = endIdx + 1;
                // Output element avgIdx is plotted at date index outBegIdx + avgIdx.
                for (i = outBegIdx; i < IListCount; i++)
                {
                    if (avgIdx < outNbElement)
                    {
                        // Both lines share one date and one output index, so Down and Up stay
                        // aligned bar by bar. With 30 rows and outBegIdx 25, outputs 0 to 4 go to
                        // arrDate[25] to arrDate[29].
                        lineDOWN.Add(arrDate[i], outAroonDown[avgIdx]);
                        lineUP.Add(arrDate[i], outAroonUp[avgIdx]);
                        avgIdx++;
                    }
                }
            }


            //display AROON as line

            if (lineDOWN.XValues.Count > 0)
            {
                // Each line is titled and activated separately, and only if it got points.
                lineDOWN.Title = string.Format("AROON Down {0} {1}", GetFrequencyName(), indPrm);
                lineDOWN.Active = true;
            }

            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0} {1}", GetFrequencyName(), indPrm);
                lineUP.Active = true;
            }

            // Unlike TRIX, the caption is set even when neither line received points.
            if (isFirst)
            {
                axis2.Title.Caption = "AROON";
            }
            else
            {
                axis3.Title.Caption = "AROON";
            }
        }

        /// <summary>
        /// Gathers rows exactly as DisplayAROON does, but plots the single Aroon oscillator series.
        /// </summary>
        private void DisplayAROONOSC(Steema.TeeChart.Styles.Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string value = null;
            string svalueClose = null;
            string svalueHigh = null;
            string svalueLow = null;
            var IListCount = 0;

            // The counting pass uses the same usability test as DisplayAROON. Close is checked
            // even though only high and low are stored.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueClose = ((string)reqValueClose[i]["value"]);
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);

                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {
                        IListCount++;
                    }
                }
            }


            DateTime[] arrDate = new DateTime[IListCount];
            double[] arrHigh = new double[IListCount];
            double[] arrLow = new double[IListCount];

            int avgIdx = 0;

            // Fills the arrays in the same last-to-first order with the same test, so avgIdx ends
            // equal to IListCount.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);
                    svalueClose = ((string)reqValueClose[i]["value"]);


                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {

                        arrDate[avgIdx] = Convert.ToDateTime((string)reqDate[i]["value"]);
                        arrHigh[avgIdx] = Convert.ToDouble((string)reqHightValue[i]["value"]);
                        arrLow[avgIdx] = Convert.ToDouble((string)reqLowValue[i]["value"]);

                        avgIdx++;
                    }
                }
            }


            //Calculate AROONOSC
            int startIdx = 0;
            int endIdx = avgIdx - 1;
            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outBegIdx = 0;
            int outNbElement = 0;
            // The library writes outNbElement oscillator values starting at index 0.
            double[] outAroonOsc = new double[mainLine.YValues.Count];

            // Highs come before lows, then the single period from control 1.
            Core.RetCode retCode = Core.AroonOsc(startIdx, endIdx, arrHigh, arrLow, indPrm, out outBegIdx, out outNbElement, outAroonOsc);
            if (retCode == Core.RetCode.Success)
            {
                avgIdx = 0;
                IListCount = endIdx + 1;
                // Output element avgIdx is plotted at date index outBegIdx + avgIdx, bounded
                // by outNbElement.
                for (i = outBegIdx; i < IListCount; i++)
                {
                    if (avgIdx < outNbElement)
                    {
                        // Output avgIdx lands on arrDate[outBegIdx + avgIdx]. With 40 rows and
                        // outBegIdx 14, the last of 26 outputs lands on arrDate[39].
                        lineAROONOSC.Add(arrDate[i], outAroonOsc[avgIdx]);
                        avgIdx++;
                    }
                }
            }


            //display AROONOSC as line

            if (lineAROONOSC.XValues.Count > 0)
            {
                lineAROONOSC.Title = string.Format("AROONOSC {0} {1}", GetFrequencyName(), indPrm);
                lineAROONOSC.Active = true;

                // The caption is set only when the oscillator line received points.
                if (isFirst)
                {
                    axis2.Title.Caption = "AROONOSC";
                }
                else
                {
                    axis3.Title.Caption = "AROONOSC";
                }
            }
        }

        /// <summary>
        /// Plots the Ultimate Oscillator from high, low and close rows, using three periods from
        /// controls 1, 2 and 3 of the chosen set.
        /// </summary>
        private void DisplayULTOSC(Steema.TeeChart.Styles.Line lineULTOSC, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string value = null;
            string svalueClose = null;
            string svalueHigh = null;
            string svalueLow = null;
            var IListCount = 0;

            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueClose = ((string)reqValueClose[i]["value"]);
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);

                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {
                        IListCount++;
                    }
                }
            }


            DateTime[] arrDate = new DateTime[IListCount];
            double[] arrHigh = new double[IListCount];
            double[] arrLow = new double[IListCount];

            int avgIdx = 0;
            // Unlike the Aroon methods, this method also stores close, because UltOsc takes it as
            // its third input.
            double[] arrClose = new double[IListCount];

            
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueClose = ((string)reqValueClose[i]["value"]);
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);

                    // Applies the same four checks as the counting pass in a different order, so
                    // both passes accept the same rows.
                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueLow))
                    {
                        arrDate[avgIdx] = Convert.ToDateTime((string)reqDate[i]["value"]);
                        arrHigh[avgIdx] = Convert.ToDouble((string)reqHightValue[i]["value"]);
                        arrLow[avgIdx] = Convert.ToDouble((string)reqLowValue[i]["value"]);
                        arrClose[avgIdx] = Convert.ToDouble((string)reqValueClose[i]["value"]);
                        avgIdx++;
                    }
                }
            }

            int startIdx = 0;
            int endIdx = avgIdx - 1;
            // The three periods are passed to UltOsc in this order, after the high, low and close
            // arrays.
            int indPrm1 = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int indPrm2 = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int indPrm3 = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;

            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            // Any return code other than Success leaves lineULTOSC without new points.
            Core.RetCode retCode = Core.UltOsc(startIdx, endIdx, arrHigh, arrLow, arrClose, indPrm1, indPrm2, indPrm3, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                avgIdx = 0;
                IListCount = endIdx + 1;
                // Uses the same placement as the Aroon methods: output avgIdx lands on
                // arrDate[outBegIdx + avgIdx], and no more than outNbElement values are used.
                for (i = outBegIdx; i < IListCount; i++)
                {
                    if (avgIdx < outNbElement)
                    {
                        lineULTOSC.Add(arrDate[i], outReal[avgIdx]);
                        avgIdx++;
                    }
                }
            }


            //display UTLOSC as line

            if (lineULTOSC.XValues.Count > 0)
            {
                // The title lists all three periods. With periods 7, 14 and 28 it ends in
                // "7,14,28".
                lineULTOSC.Title = string.Format("ULTOSC {0} {1},{2},{3}", GetFrequencyName(), indPrm1, indPrm2, indPrm3);
                lineULTOSC.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "ULTOSC";
                }
                else
                {
                    axis3.Title.Caption = "ULTOSC";
                }
            }
        }

        /// <summary>
        /// Plots ROC of mainLine's Y values, computed and placed exactly as TRIX is.
        /// </summary>
        private void DisplayROC(Steema.TeeChart.Styles.Line lineROC, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            double[] mainX = new double[mainLine.YValues.Count];
            // Copies Count values so the input has one entry per plotted point.
            Array.Copy(inReal, mainX, mainLine.YValues.Count);


            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;


            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];
            // Uses the one period from control 1. Only a Success result adds points.
            Core.RetCode retCode = Core.Roc(startIdx, endIdx, mainX, indPrm, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;
                // Output element outIdx is plotted at X index outBegIdx + outIdx.
                for (int i = (int)mainLine.XValues.Count, j = outBegIdx; j < i; j++)
                {
                    if (outIdx < outNbElement)
                    {
                        // Output outIdx goes to XValues[outBegIdx + outIdx]. Earlier bars get no
                        // ROC point.
                        lineROC.Add(mainLine.XValues[j], outReal[outIdx]);
                        outIdx++;
                    }
                }
            }

            if (lineROC.XValues.Count > 0)
            {
                // Built by concatenation. The result has the same shape as the other titles: name,
                // frequency name, then the period.
                lineROC.Title = "ROC " + GetFrequencyName() + " " + indPrm;
                lineROC.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "ROC";
                }
                else
                {
                    axis3.Title.Caption = "ROC";
                }
            }
        }

        /// <summary>
        /// Plots PPO of mainLine's Y values with a fast period, a slow period and a moving-average
        /// type.
        /// </summary>
        private void DisplayPPO(Steema.TeeChart.Styles.Line linePPO, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            double[] mainX = new double[mainLine.YValues.Count];
            Array.Copy(inReal, mainX, mainLine.YValues.Count);


            int optInFastPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The third control's integer is cast to Core.MAType without a range check, so the
            // number chosen selects the enum member with that value.
            Core.MAType optInMaType = (Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);


            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];
            // Fast period, slow period and MA type are passed in that order. Only a Success result
            // adds points.
            Core.RetCode retCode = Core.Ppo(startIdx, endIdx, mainX, optInFastPeriod, optInSlowPeriod, optInMaType, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;

                for (int i = (int)mainLine.XValues.Count, j = outBegIdx; j < i; j++)
                {
                    if (outIdx < outNbElement)
                    {
                        // Output is placed at XValues[outBegIdx + outIdx], the same as TRIX.
                        linePPO.Add(mainLine.XValues[j], outReal[outIdx]);
                        outIdx++;
                    }
                }
            }

            if (linePPO.XValues.Count > 0)
            {
                // The title shows the MA type as its number, not its name. With 12, 26 and type 0
                // it ends in "12,26,0".
                linePPO.Title = string.Format("PPO {0} {1},{2},{3}", GetFrequencyName(), optInFastPeriod, optInSlowPeriod, (int)optInMaType);
                linePPO.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "PPO";
                }
                else
                {
                    axis3.Title.Caption = "PPO";
                }
            }
        }

        /// <summary>
        /// Plots the MACD line, its signal line and a histogram from mainLine's Y values, with
        /// fast, slow and signal periods.
        /// </summary>
        private void DisplayMACD(Steema.TeeChart.Styles.Line lineMACD, Steema.TeeChart.Styles.Line lineSignal, Steema.TeeChart.Styles.Bar3D histogram, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            double[] mainX = new double[mainLine.YValues.Count];
            Array.Copy(inReal, mainX, mainLine.YValues.Count);


            int optInFastPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInSlowPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int optInSignalPeriod = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;


            int outBegIdx = 0;
            int outNbElement = 0;
            // The three buffers are filled in step, so one output index refers to the same bar in
            // all of them.
            double[] outMACD = new double[mainLine.YValues.Count];
            double[] outMACDSignal = new double[mainLine.YValues.Count];
            double[] outMACDHist = new double[mainLine.YValues.Count];
            // Returns MACD, signal and histogram arrays together. outBegIdx and outNbElement apply
            // to all three.
            Core.RetCode retCode = Core.Macd(startIdx, endIdx, mainX, optInFastPeriod, optInSlowPeriod, optInSignalPeriod, out outBegIdx, out outNbElement, outMACD, outMACDSignal, outMACDHist);
            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;

                for (int i = (int)mainLine.XValues.Count, j = outBegIdx; j < i; j++)
                {
                    if (outIdx < outNbElement)
                    {
                        // All three series get a point at the same X for each output element, so
                        // they stay aligned.
                        lineMACD.Add(mainLine.XValues[j], outMACD[outIdx]);
                        lineSignal.Add(mainLine.XValues[j], outMACDSignal[outIdx]);
                        histogram.Add(mainLine.XValues[j], outMACDHist[outIdx]);
                        outIdx++;
                    }
                }
            }

            if (lineMACD.XValues.Count > 0)
            {

                // Colors every bar the histogram holds by its sign: zero or below is red, above
                // zero is green. Values of -0.3 and 0 turn red, and 0.2 turns green.
                for (int i = 0; i < histogram.Count; i++)
                {
                    if (histogram.YValues[i] <= 0)
                        histogram.Colors[i] = Color.Red;
                    else
                        histogram.Colors[i] = Color.Green;
                }

                lineMACD.Title = string.Format("MACD {0} {1},{2},{3}", GetFrequencyName(), optInFastPeriod, optInSlowPeriod, optInSignalPeriod);
                // The signal title carries no frequency or periods. Those appear only in the MACD
                // title.
                lineSignal.Title = "MACD Signal";

                lineMACD.Active = true;
                lineSignal.Active = true;
                // The histogram is activated because lineMACD has points, not because of its own
                // count.
                histogram.Active = true;

                if (isFirst)
                {
                    axis2.Title.Caption = "MACD";
                }
                else
                {
                    axis3.Title.Caption = "MACD";
                }
            }
        }

        /// <summary>
        /// Plots Fast-K and Fast-D from high, low and close rows, using the same two-pass row
        /// gathering as the Aroon methods.
        /// </summary>
        private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK, Steema.TeeChart.Styles.Line lineFastD, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string value = null;
            string svalueClose = null;
            string svalueHigh = null;
            string svalueLow = null;
            // reqCount plays the role IListCount plays elsewhere: first the usable-row count,
            // later the row bound for plotting.
            var reqCount = 0;

            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueClose = ((string)reqValueClose[i]["value"]);
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);

                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {
                        reqCount++;
                    }
                }
            }


            var arrDate = new DateTime[reqCount];
            var arrHigh = new double[reqCount];
            var arrLow = new double[reqCount];

            int avgIdx = 0;
            // Close is stored here because StochF takes high, low and close.
            var arrClose = new double[reqCount];

            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if ((i < reqHightValue.Length) && (i < reqLowValue.Length))
                {
                    svalueHigh = ((string)reqHightValue[i]["value"]);
                    svalueLow = ((string)reqLowValue[i]["value"]);
                    svalueClose = ((string)reqValueClose[i]["value"]);


                    if (CommonFunctions.ValidateDate(value) && CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                    {

                        arrDate[avgIdx] = Convert.ToDateTime((string)reqDate[i]["value"]);
                        arrHigh[avgIdx] = Convert.ToDouble((string)reqHightValue[i]["value"]);
                        arrLow[avgIdx] = Convert.ToDouble((string)reqLowValue[i]["value"]);
                        arrClose[avgIdx] = Convert.ToDouble((string)reqValueClose[i]["value"]);
                        avgIdx++;
                    }
                }
            }



            int startIdx = 0;
            int endIdx = avgIdx - 1;
            int optInFastK_Period = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optInFastD_Period = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // The Fast-D smoothing type is cast from control 3 without a range check, as in
            // DisplayPPO.
            Core.MAType optInFastD_MAType = (Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);


            int outBegIdx = 0;
            int outNbElement = 0;
            // Buffers sized to the row count, which the library's output never exceeds.
            double[] outFastK = new double[avgIdx];
            double[] outFastD = new double[avgIdx];

            // Takes high, low and close, the Fast-K period, then the Fast-D period and its MA
            // type, and fills Fast-K and Fast-D in step.
            Core.RetCode retCode = Core.StochF(startIdx, endIdx, arrHigh, arrLow, arrClose, optInFastK_Period, optInFastD_Period, optInFastD_MAType, out outBegIdx, out outNbElement, outFastK, outFastD);
            if (retCode == Core.RetCode.Success)
            {
                avgIdx = 0;
                reqCount = endIdx + 1;
                for (i = outBegIdx; i < reqCount; i++)
                {
                    if (avgIdx < outNbElement)
                    {
                        // Both lines share the date arrDate[outBegIdx + avgIdx]. With 20 rows and
                        // outBegIdx 6, the fourteen outputs cover arrDate[6] to arrDate[19].
                        lineFastK.Add(arrDate[i], outFastK[avgIdx]);
                        lineFastD.Add(arrDate[i], outFastD[avgIdx]);

                        avgIdx++;
                    }
                }
            }


            //plot fast k and fast d as lines

            if (lineFastK.XValues.Count > 0)
            {
                // Each title shows only its own period.
                lineFastK.Title = string.Format("Fast-K {0} {1}", GetFrequencyName(), optInFastK_Period);
                lineFastK.Active = true;
            }

            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = string.Format("Fast-D {0} {1}", GetFrequencyName(), optInFastD_Period);
                lineFastD.Active = true;
            }


            // The caption is set even when no points were added, as in DisplayAROON.
            if (isFirst)
            {
                axis2.Title.Caption = "Stochastic Fast";
            }
            else
            {
                axis3.Title.Caption = "Stochastic Fast";
            }
        }

        /// <summary>
        /// Plots RSI of mainLine's Y values, computed and placed exactly as TRIX is.
        /// </summary>
        private void DisplayRSI(Steema.TeeChart.Styles.Line lineRSI, DataRow[] reqDate, bool isFirst)
        {

            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] inReal = mainLine.YValues.Value;

            double[] mainX = new double[mainLine.YValues.Count];
            Array.Copy(inReal, mainX, mainLine.YValues.Count);


            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;


            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            // Uses the single period from control 1. Only a Success result adds points.
            Core.RetCode retCode = Core.Rsi(startIdx, endIdx, mainX, indPrm, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                int outIdx = 0;

                // Output element outIdx is plotted at X index outBegIdx + outIdx.
                for (int i = (int)mainLine.XValues.Count, j = outBegIdx; j < i; j++)
                {
                    if (outIdx < outNbElement)
                    {
                        // Output outIdx goes to XValues[outBegIdx + outIdx]. Bars before outBegIdx
                        // get no RSI point.
                        lineRSI.Add(mainLine.XValues[j], outReal[outIdx]);
                        outIdx++;
                    }
                }
            }

            // Title, activation and caption are set only when the line holds points.
            if (lineRSI.XValues.Count > 0)
            {
                lineRSI.Title = string.Format("RSI {0} {1}", GetFrequencyName(), indPrm);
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

        /// <summary>
        /// Plots CCI. Unlike the other high/low methods, it pairs rows by date, not by index: close
        /// comes from reqCloseValue at the reqDate index, and high and low come from the row whose
        /// reqHighDate matches.
        /// </summary>
        private void DisplayCCI(Steema.TeeChart.Styles.Line lineCCI, DataRow[] reqDate, DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            // find date whether it is same with high date
            // if so, prepare values for the CCI calculation

            int i = 0;
            string value = null;
            string svalueClose = null;
            string svalueHigh = null;
            string svalueLow = null;
            // Parallel lists: entry k of each belongs to the same matched date.
            var highList = new List<DateTime>();
            var highListClose = new List<double>();
            var highListHigh = new List<double>();
            var highListLow = new List<double>();

            var priceRespCnt = 0;

            // highLen is the highest reqHighDate index still searched. Each match lowers it, so
            // the search is a single downward merge over both date arrays.
            int highLen = reqHighDate.Length - 1;
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                value = ((string)reqDate[i]["value"]);

                if (CommonFunctions.ValidateDate(value))
                {
                    DateTime tempDate = Convert.ToDateTime(value);

                    // Searches downward from highLen. A date with no equal high date scans to
                    // index 0, adds nothing and leaves highLen unchanged.
                    for (int j = highLen; j >= 0; j--)
                    {
                        // A high date that is not a valid date is skipped.
                        if (!CommonFunctions.ValidateDate((string)reqHighDate[j]["value"]))
                            continue;
                        DateTime dt = Convert.ToDateTime((string)reqHighDate[j]["value"]);
                        if (DateTime.Compare(dt, tempDate) == 0)
                        {

                            // Close uses index i of reqDate, while high and low use index j of
                            // reqHighDate, one index for each side of the match.
                            svalueClose = ((string)reqCloseValue[i]["value"]);
                            svalueHigh = ((string)reqHightValue[j]["value"]);
                            svalueLow = ((string)reqLowValue[j]["value"]);

                            // A match whose prices fail validation is skipped but still consumed,
                            // because highLen moves past it below.
                            if (CommonFunctions.ValidateValue(svalueClose) && CommonFunctions.ValidateValue(svalueHigh) && CommonFunctions.ValidateValue(svalueLow))
                            {
                                highList.Add(tempDate);
                                highListClose.Add(Convert.ToDouble((string)reqCloseValue[i]["value"]));
                                highListHigh.Add(Convert.ToDouble((string)reqHightValue[j]["value"]));
                                highListLow.Add(Convert.ToDouble((string)reqLowValue[j]["value"]));
                                priceRespCnt++;
                            }

                            // Later dates search only below j, so each high row is matched at most
                            // once. With reqDate D1,D2,D3 and reqHighDate D1,D3: i=2 matches j=1
                            // (highLen becomes 0), i=1 finds no D2 at j=0, and i=0 matches j=0.
                            // The lists then hold D3, then D1.
                            highLen = j - 1;

                            break;
                        }
                    }
                }
            }
    

            // The arrays keep the lists' order, which is reqDate's last-to-first order.
            DateTime[] rDate = highList.ToArray();
            double[] rHigh = highListHigh.ToArray();
            double[] rLow = highListLow.ToArray();
            double[] rClose = highListClose.ToArray();



            //Calculate CCI
            int startIdx = 0;
            // endIdx covers all matched rows, and is -1 when nothing matched.
            int endIdx = rClose.Length - 1;
            int indPrm = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;

            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[rDate.Length];

            // Takes high, low and close plus the period from control 1. Only a Success result adds
            // points.
            Core.RetCode retCode = Core.Cci(startIdx, endIdx, rHigh, rLow, rClose, indPrm, out outBegIdx, out outNbElement, outReal);
            if (retCode == Core.RetCode.Success)
            {
                // highLen and priceRespCnt are reused as the output counter and the row count.
                highLen = 0;
                priceRespCnt = endIdx + 1;

                for (i = outBegIdx; i < priceRespCnt; i++)
                {
                    if (highLen < outNbElement)
                    {
                        // Output highLen lands on rDate[outBegIdx + highLen]. With 25 matched rows
                        // and outBegIdx 19, six outputs cover rDate[19] to rDate[24].
                        lineCCI.Add(rDate[i], outReal[highLen]);
                        highLen++;
                    }
                }
            }


            //display 

            if (lineCCI.XValues.Count > 0)
            {
                // Title, activation and caption are set only when the CCI line holds points.
                lineCCI.Title = string.Format("CCI {0} {1}", GetFrequencyName(), indPrm);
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

    } // end class CustomChartPriceActionHolder
}
