/*
 * Computes technical indicators with the TicTacTec TA library and draws them on the main chart in
 * two indicator areas. The first area uses line9, line10 and bar3D1 on axis2, and the second uses
 * line12, line13 and bar3D2 on axis3. DisplayIndicators picks one indicator for each area from
 * firstIndState and secondIndState. It calls the matching Display method with isFirst, which
 * selects the parameter set (firstIndPrm1-3 or secondIndPrm1-3) and the axis caption, then fits
 * that axis to whichever series are active. TRIX, ROC, PPO and MACD read closes and X positions
 * from mainLine, so mainLine must already hold points; AROON, AROONOSC, ULTOSC and fast stochastic
 * parse date, close, high and low strings from the DataRow arrays. Each method appends library
 * results to its series, aligned by the library's outBegIdx, and sets series titles and Active
 * only when points were added.
 */
#region ================== USING =================

using System;
using System.Windows.Forms;
using System.Data;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread;

using TicTacTec.TA.Library;

using static DorteRo.ContextBase;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

#endregion =============================================

namespace DorteRo.CustomChart
{		
	public partial class MFMainChartHolder : BaseCustomChartHolderControl
	{		
        #region ============ MODULE LEVEL PROCEDURES ============

        /// <summary>
        /// Fills the first area and fits axis2, then fills the second area and fits axis3. Each
        /// axis fit must follow its switch because it reads the Active flags and Y ranges that
        /// switch has just produced.
        /// </summary>
        private void DisplayIndicators(DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHighValue, DataRow[] reqLowValue)
        {
            // isFirst true makes the called method read the firstIndPrm slots and write its
            // caption to axis2.
            switch (firstIndState)
            {
                case IndicatorType.indRSI:
				    this.DisplayRSI(line9, reqDate, true);
					break;
                case IndicatorType.indMACD:
                    DisplayMACD(line9, line10, bar3D1, reqDate, true);
                    break;
                case IndicatorType.indPPO:
                    DisplayPPO(line9, reqDate, true);
                    break;
                case IndicatorType.indCCI:
                    // Indicators that need high and low are skipped entirely when either array is
                    // null. The area then gets no new points, and its series keep whatever Active
                    // state they already had.
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line9, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case IndicatorType.indROC:
                    DisplayROC(line9, reqDate, true);
                    break;
                case IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line9, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case IndicatorType.indTRIX:
                    DisplayTRIX(line9, reqDate, true);
                    break;
                case IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line9, line10, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line9, line10, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line9, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                case IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line9, reqDate, reqValueClose, reqHighValue, reqLowValue, true);
                    }
                    break;
                // Nothing is drawn for indNone, so the fit below sees only series that were
                // already active.
                case IndicatorType.indNone:                   
                    break;
            }

            
            // The axis range covers the active series of the area, tried from three series down to
            // one. If line9 and bar3D1 are active but line10 is not, the line9-only branch is
            // used; if line9 is inactive, axis2 is left unchanged. Example: a MACD line from -2 to
            // 3, a signal from -1 to 2 and a histogram from -1.5 to 1 give Minimum -2 and Maximum
            // 3.
            if (line9.Active == true && line10.Active == true && bar3D1.Active == true)
            {
                axis2.Maximum = Math.Max(Math.Max(line9.MaxYValue(), line10.MaxYValue()), bar3D1.MaxYValue());
                axis2.Minimum = Math.Min(Math.Min(line9.MinYValue(), line10.MinYValue()), bar3D1.MinYValue());
            }
            else if (line9.Active == true && line10.Active == true)
            {
                axis2.Maximum = Math.Max(line9.MaxYValue(), line10.MaxYValue());
                axis2.Minimum = Math.Min(line9.MinYValue(), line10.MinYValue());
            }
            else if (line9.Active == true)
            {
                axis2.Maximum = line9.MaxYValue();
                axis2.Minimum = line9.MinYValue();
            }            
                        
            // Same dispatch for the second area, with isFirst false, so parameters come from the
            // secondIndPrm slots and captions go to axis3.
            switch (secondIndState)
            {
                case IndicatorType.indRSI:
                    DisplayRSI(line12, reqDate, false);
                    break;
                case IndicatorType.indMACD:
                    DisplayMACD(line12, line13, bar3D2, reqDate, false);
                    break;
                case IndicatorType.indPPO:
                    DisplayPPO(line12, reqDate, false);
                    break;
                case IndicatorType.indCCI:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayCCI(line12, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indROC:
                    DisplayROC(line12, reqDate, false);
                    break;
                case IndicatorType.indULTOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayULTOSC(line12, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indTRIX:
                    DisplayTRIX(line12, reqDate, false);
                    break;
                case IndicatorType.indSTOCHF:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayStochasticFast(line12, line13, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indAROON:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROON(line12, line13, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indAROONOSC:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayAROONOSC(line12, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indWilliamsR:
                    if (reqHighValue != null && reqLowValue != null)
                    {
                        DisplayWilliamsR(line12, reqDate, reqValueClose, reqHighValue, reqLowValue, false);
                    }
                    break;
                case IndicatorType.indNone:
                    break;
            }
            
            // Same range rule as for axis2, applied to line12, line13 and bar3D2.
            if (line12.Active == true && line13.Active == true && bar3D2.Active == true)
            {
                axis3.Maximum = Math.Max(Math.Max(line12.MaxYValue(), line13.MaxYValue()), bar3D2.MaxYValue());
                axis3.Minimum = Math.Min(Math.Min(line12.MinYValue(), line13.MinYValue()), bar3D2.MinYValue());
            }
            else if (line12.Active == true && line13.Active == true)
            {
                axis3.Maximum = Math.Max(line12.MaxYValue(), line13.MaxYValue());
                axis3.Minimum = Math.Min(line12.MinYValue(), line13.MinYValue());
            }
            else if (line12.Active == true)
            {
                axis3.Maximum = line12.MaxYValue();
                axis3.Minimum = line12.MinYValue();
            }
        }        

        /// <summary>
        /// Computes TRIX over the closes already plotted on mainLine and draws it at mainLine's X
        /// values. Points are appended with Add to whatever lineTRIX already holds.
        /// </summary>
        private void DisplayTRIX(Steema.TeeChart.Styles.Line lineTRIX, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            // endIdx is the last plotted point. With an empty mainLine it is -1, and any return
            // code other than Success adds no points.
            int endIdx = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            double[] closeData = new double[mainLine.YValues.Count]; 
            // Exactly Count values are copied, so the input array holds only the plotted points
            // even if mainLine's value array is longer.
            System.Array.Copy(closePrice, closeData, mainLine.YValues.Count);
            // The period comes from slot 1 of the area's parameter set and is cast to int.
            int optTrixPeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outReal = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Trix(startIdx, endIdx, closeData, optTrixPeriod, out outBegIdx, out outNbElement, outReal);

			// On any other return code nothing is added, and the block below then changes nothing
			// unless lineTRIX already held points.
			if (retCode==TicTacTec.TA.Library.Core.RetCode.Success)
			{
				//update chart
				int idx = 0;
                // Result idx is plotted at mainLine X index outBegIdx + idx. For example, with
                // outBegIdx 10, outReal[0] goes at X index 10. The loop stops at the end of the X
                // values or after outNbElement points, whichever comes first.
                for (int i = outBegIdx; i < mainLine.XValues.Count; i++)
				{
					if (idx < outNbElement)
					{
                        // The Y value comes from outReal and the X value from mainLine's own X
                        // list, so each TRIX point sits at the X of the close it ends on.
                        lineTRIX.Add(mainLine.XValues[i], outReal[idx]);
						idx++;						
					}
					else
						break;
				}
			}
			// Update UI
            if (lineTRIX.XValues.Count > 0)
            {
                // Title, activation and axis caption change only when the line holds points, so an
                // empty result leaves the previous caption on the axis.
                lineTRIX.Title = string.Format("TRIX {0}", optTrixPeriod);
                lineTRIX.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "TRIX";
                else
                    axis3.Title.Caption = "TRIX";
            }
        }

        /// <summary>
        /// Builds the high and low arrays from the DataRow string columns in two passes. The first
        /// pass counts valid rows so the arrays can be sized exactly, and the second fills them
        /// using the same tests. Rows are walked from the last index to the first, so element 0 of
        /// each array comes from the last row; date[] gives the X position for each result.
        /// </summary>
        private void DisplayAROON(Steema.TeeChart.Styles.Line lineDOWN, Steema.TeeChart.Styles.Line lineUP, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null;
            string strClose = null;
            string strHigh = null;
            string strLow = null;
            int count = 0;

            // Get Data Length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                // Each array is read through its "value" column as a String. reqDate's length sets
                // how many rows are walked, and rows past the end of any price array are ignored.
                strDate = (String) reqDate[i]["value"];

                // Rows beyond the end of the close, high or low arrays are skipped.
                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strClose = (String)reqValueClose[i]["value"];
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];

                    // A row counts only if its date and all three prices validate, even though
                    // only high and low go to the Aroon call. The second pass repeats these exact
                    // tests, which keeps posIdx equal to count.
                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        count++;
                    }
                }
            }


            // Sized from the first pass. Example: 5 rows, one of which has an invalid high, give
            // count 4 and arrays of length 4.
            DateTime[] date = new DateTime[count];
            double[] valueHigh = new double[count];
            double[] valueLow = new double[count];

            int posIdx = 0;
            // Second pass with the same reverse walk and tests. posIdx is the next slot to fill
            // and, at the end, the number of valid rows.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String)reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];
                    strClose = (String)reqValueClose[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        // Convert parses with the current culture's date and number formats.
                        date[posIdx] = Convert.ToDateTime(strDate);
                        valueHigh[posIdx] = Convert.ToDouble(strHigh);
                        valueLow[posIdx] = Convert.ToDouble(strLow);
                        posIdx++;
                    }
                }
            }

            int startIdx = 0;
            // endIdx counts only valid rows. With none it is -1, and a non-Success return adds no
            // points.
            int endIdx = posIdx - 1;
            int optAroonPeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            // Both output arrays get one slot per valid row, which matches the input range passed
            // in.
            double[] outAroonDown = new double[posIdx];
            double[] outAroonUp = new double[posIdx];

            // Down values go to lineDOWN and up values to lineUP, following the order of the two
            // output arrays in the call.
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Aroon(startIdx, endIdx, valueHigh, valueLow, optAroonPeriod, out outBegIdx, out outNbElement, outAroonDown, outAroonUp);

			if (retCode==TicTacTec.TA.Library.Core.RetCode.Success)
			{
				//update chart
				int idx = 0;
                // As in the other indicators, result idx is plotted at date index outBegIdx +
                // idx. Each step adds one point to both the down line and the up line, so the two
                // always have the same count.
                for (i = outBegIdx; i < count; i++)
				{
					if (idx < outNbElement)
					{
						// Both lines use the same date[i], so each down and up pair shares an X
						// position.
						lineDOWN.Add(date[i],outAroonDown[idx]);
						lineUP.Add(date[i],outAroonUp[idx]);
						idx++;						
					}
					else
						break;
				}
			}

            // Update UI
            if (lineDOWN.XValues.Count > 0)
            {
                // Each line is titled and activated on its own count, although both are filled
                // together.
                lineDOWN.Title = string.Format("AROON Down {0}", optAroonPeriod);
                lineDOWN.Active = true;                
            }
            if (lineUP.XValues.Count > 0)
            {
                lineUP.Title = string.Format("AROON Up {0}", optAroonPeriod);
                lineUP.Active = true;
            }

            // Unlike TRIX, the axis caption is set even when no points were added.
            if (isFirst)
                axis2.Title.Caption = "AROON";
            else
                axis3.Title.Caption = "AROON";
        }

        /// <summary>
        /// Uses the same two-pass parse as DisplayAROON and feeds high and low into a single
        /// oscillator output drawn at the parsed dates. Rows with an invalid close are dropped here
        /// as well.
        /// </summary>
        private void DisplayAROONOSC(Steema.TeeChart.Styles.Line lineAROONOSC, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null;
            string strClose = null;
            string strHigh = null;
            string strLow = null;
            int count = 0;

            // Get Data Length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String) reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strClose = (String)reqValueClose[i]["value"];
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        count++;
                    }
                }
            }


            DateTime[] date = new DateTime[count];
            double[] valueHigh = new double[count];
            double[] valueLow = new double[count];

            int posIdx = 0;
            // The second pass mirrors the first, so posIdx ends equal to count.
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String)reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];
                    strClose = (String)reqValueClose[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        date[posIdx] = Convert.ToDateTime(strDate);
                        valueHigh[posIdx] = Convert.ToDouble(strHigh);
                        valueLow[posIdx] = Convert.ToDouble(strLow);
                        posIdx++;
                    }
                }
            }

            int startIdx = 0;
            int endIdx = posIdx - 1;
            int optAroonPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] valueAROONOSC = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.AroonOsc(startIdx, endIdx, valueHigh, valueLow, optAroonPeriod, out outBegIdx, out outNbElement, valueAROONOSC);


                        
			if (retCode==TicTacTec.TA.Library.Core.RetCode.Success)
			{
				//update chart
				int idx = 0;
                // Result idx is plotted at date index outBegIdx + idx, and plotting stops
                // after outNbElement points or at count.
                for (i = outBegIdx; i < count; i++)
				{
					if (idx < outNbElement)
					{
						// The X value is the parsed row date, not a mainLine X value.
						lineAROONOSC.Add(date[i], valueAROONOSC[idx]);
						idx++;						
					}
					else
						break;
				}
			}

            // Update UI
            if (lineAROONOSC.XValues.Count > 0)
            {
                // Caption and activation are gated on the line holding points, as in TRIX.
                lineAROONOSC.Title = string.Format("AROONOSC {0}", optAroonPeriod);
                lineAROONOSC.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "AROONOSC";
                else
                    axis3.Title.Caption = "AROONOSC";
            }
        }

        /// <summary>
        /// Parses date, high, low and close like DisplayAROON, but also keeps the closes, because
        /// the oscillator call takes all three price arrays and three periods.
        /// </summary>
        private void DisplayULTOSC(Steema.TeeChart.Styles.Line lineULTOSC, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {
            int i = 0;
            string strDate = null;
            string strClose = null;
            string strHigh = null;
            string strLow = null;
            int count = 0;

            // Get Data Length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String) reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strClose = (String)reqValueClose[i]["value"];
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        count++;
                    }
                }
            }


            DateTime[] date = new DateTime[count];
            double[] valueHigh = new double[count];
            double[] valueLow = new double[count];
            double[] valueClose = new double[count];

            int posIdx = 0;
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String)reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strClose = (String)reqValueClose[i]["value"];
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];

                    // The four tests run in a different order from the first pass but are the same
                    // checks, so every row counted there is filled here.
                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strLow))
                    {
                        date[posIdx] = Convert.ToDateTime(strDate);
                        valueHigh[posIdx] = Convert.ToDouble(strHigh);
                        valueLow[posIdx] = Convert.ToDouble(strLow);
                        valueClose[posIdx] = Convert.ToDouble(strClose);
                        posIdx++;
                    }
                }
            }

            int startIdx = 0;
            int endIdx = posIdx - 1;
            // The three periods come from slots 1, 2 and 3 in that order, both in the library call
            // and in the title. Example: values 7, 14 and 28 give the title "ULTOSC 7,14,28".
            int optULTOSCPeriod1 = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optULTOSCPeriod2 = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int optULTOSCPeriod3 = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] valueULTOSC = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.UltOsc(startIdx, endIdx, valueHigh, valueLow, valueClose, optULTOSCPeriod1, optULTOSCPeriod2, optULTOSCPeriod3, out outBegIdx, out outNbElement, valueULTOSC);




            // A non-Success return leaves lineULTOSC unchanged.
            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                //update chart
                int idx = 0;
                // Result idx is plotted at date index outBegIdx + idx, limited by outNbElement
                // and count.
                for (i = outBegIdx; i < count; i++)
                {
                    if (idx < outNbElement)
                    {
                        lineULTOSC.Add(date[i], valueULTOSC[idx]);
                        idx++;
                    }
                    else
                        break;
                }
            }
            
            // Update UI
            if (lineULTOSC.XValues.Count > 0)
            {
                lineULTOSC.Title = string.Format("ULTOSC {0},{1},{2}", optULTOSCPeriod1, optULTOSCPeriod2, optULTOSCPeriod3);
                lineULTOSC.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "ULTOSC";
                else
                    axis3.Title.Caption = "ULTOSC";
            }
        }

        /// <summary>
        /// Like DisplayTRIX, computes rate of change over mainLine's plotted closes and draws it at
        /// mainLine's X values.
        /// </summary>
        private void DisplayROC(Steema.TeeChart.Styles.Line lineROC, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            double[] closeData = new double[mainLine.YValues.Count];
            System.Array.Copy(closePrice, closeData, mainLine.YValues.Count);
            // Period from slot 1. Example: for 50 points, if the library reports outBegIdx 10 and
            // outNbElement 40, points land at X indexes 10 to 49.
            int optROCPeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] valueROC = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Roc(startIdx, endIdx, closeData, optROCPeriod, out outBegIdx, out outNbElement, valueROC);



            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                //update chart
                int idx = 0;
                // Result idx is plotted at mainLine X index outBegIdx + idx.
                for (int i = outBegIdx; i < mainLine.XValues.Count; i++)
                {
                    if (idx < outNbElement)
                    {
                        lineROC.Add(mainLine.XValues[i], valueROC[idx]);
                        idx++;
                    }
                    else
                        break;
                }
            }

            if (lineROC.XValues.Count > 0)
            {
                lineROC.Title = string.Format("ROC {0}", optROCPeriod);
                lineROC.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "ROC";
                else
                    axis3.Title.Caption = "ROC";
            }
        }
        /// <summary>
        /// Computes PPO over mainLine's closes using two periods and a moving-average type, drawn
        /// at mainLine's X values like DisplayROC.
        /// </summary>
        private void DisplayPPO(Steema.TeeChart.Styles.Line linePPO, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            double[] closeData = new double[mainLine.YValues.Count];
            System.Array.Copy(closePrice, closeData, mainLine.YValues.Count);
            // Slot 1 fills the first period argument of the Ppo call and slot 2 fills the second.
            int optPPOPeriodLong = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
            int optPPOPeriodShort = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            // Slot 3 is an integer cast straight to MAType, so only values matching an MAType
            // member select a known average type. The title shows the integer, not the enum name.
            TicTacTec.TA.Library.Core.MAType optPPOMAType = (TicTacTec.TA.Library.Core.MAType)(isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] valuePPO = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Ppo(startIdx, endIdx, closeData, optPPOPeriodLong, optPPOPeriodShort, optPPOMAType, out outBegIdx, out outNbElement, valuePPO);



            if (retCode == TicTacTec.TA.Library.Core.RetCode.Success)
            {
                //update chart
                int idx = 0;
                // Result idx goes at mainLine X index outBegIdx + idx. Example: 40 points with
                // outBegIdx 25 and outNbElement 15 fill X indexes 25 to 39.
                for (int i = outBegIdx; i < mainLine.XValues.Count; i++)
                {
                    if (idx < outNbElement)
                    {
                        linePPO.Add(mainLine.XValues[i], valuePPO[idx]);
                        idx++;
                    }
                    else
                        break;
                }
            }

            if (linePPO.XValues.Count > 0)
            {
                // Title example: slot values 12, 26 and 1 give "PPO 12,26, 1".
                linePPO.Title = string.Format("PPO {0},{1}, {2}", optPPOPeriodLong, optPPOPeriodShort, (int) optPPOMAType);
                linePPO.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "PPO";
                else
                    axis3.Title.Caption = "PPO";
            }
        }

        /// <summary>
        /// Computes MACD over mainLine's closes and draws three series at mainLine's X values: the
        /// MACD line, the signal line and the histogram bars.
        /// </summary>
        private void DisplayMACD(Steema.TeeChart.Styles.Line lineMACD, Steema.TeeChart.Styles.Line lineSignal, Steema.TeeChart.Styles.Bar3D histogram, DataRow[] reqDate, bool isFirst)
        {
            int startIdx = 0;
            int endIdx = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            double[] closeData = new double[mainLine.YValues.Count];
            System.Array.Copy(closePrice, closeData, mainLine.YValues.Count);

            // Slots 1, 2 and 3 fill the fast, slow and signal period arguments of the Macd call,
            // in that order.
            int optInFastPeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int optInSlowPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            int optInSignalPeriod = isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value;
            int outBegIdx = 0;
            int outNbElement = 0;
            double[] outMACD = new double[mainLine.YValues.Count];
            double[] outMACDSignal = new double[mainLine.YValues.Count];
            double[] outMACDHist = new double[mainLine.YValues.Count];

            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.Macd(startIdx, endIdx, closeData, optInFastPeriod, optInSlowPeriod, optInSignalPeriod, out outBegIdx, out outNbElement, outMACD, outMACDSignal, outMACDHist);
		
			if (retCode==TicTacTec.TA.Library.Core.RetCode.Success)
			{
				//update chart
				int idx=0;
                // The same idx is used for all three outputs, so the MACD value, signal value and
                // histogram value at one X position come from the same bar. Point idx goes at X
                // index outBegIdx + idx.
                for (int i = outBegIdx; i < mainLine.XValues.Count; i++)
				{
					if (idx < outNbElement)
					{
						lineMACD.Add(mainLine.XValues[i],outMACD[idx]);
						lineSignal.Add(mainLine.XValues[i],outMACDSignal[idx]);
						histogram.Add(mainLine.XValues[i],outMACDHist[idx]);
						idx++;
					}
					else
						break;
				}
			}

            // Update UI
            if (lineMACD.XValues.Count > 0)
            {
                // Only the MACD line's count gates this step. Because each loop pass adds one
                // point to all three series, the signal line and histogram have the same count and
                // are activated with it. The histogram gets no title here.
                lineMACD.Title = string.Format("MACD {0},{1}, {2}", optInFastPeriod, optInSlowPeriod, optInSignalPeriod);
                lineSignal.Title = "MACD Signal";
                

                lineMACD.Active = true;
                lineSignal.Active = true;
                histogram.Active = true;

                if (isFirst)
                    axis2.Title.Caption = "MACD";
                else
                    axis3.Title.Caption = "MACD";
            }
        }

        /// <summary>
        /// Parses date, high, low and close like DisplayULTOSC, then draws the fast K and D outputs
        /// on two lines at the parsed dates.
        /// </summary>
        private void DisplayStochasticFast(Steema.TeeChart.Styles.Line lineFastK, Steema.TeeChart.Styles.Line lineFastD, DataRow[] reqDate, DataRow[] reqValueClose, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
        {            
            int i = 0;
            string strDate = null;
            string strClose = null;
            string strHigh = null;
            string strLow = null;
            int count = 0;
            
            // Get Data Length
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String) reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strClose = (String)reqValueClose[i]["value"];
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        count++;
                    }
                }
            }


            DateTime[] date = new DateTime[count];
            double[] valueHigh = new double[count];
            double[] valueLow = new double[count];
            double[] valueClose = new double[count];

            int posIdx = 0;
            for (i = reqDate.Length - 1; i >= 0; i--)
            {
                strDate = (String)reqDate[i]["value"];

                if (i < reqValueClose.Length && i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    strHigh = (String)reqHightValue[i]["value"];
                    strLow = (String)reqLowValue[i]["value"];
                    strClose = (String)reqValueClose[i]["value"];

                    if (CommonFunctions.ValidateDate(strDate) && CommonFunctions.ValidateValue(strClose) && CommonFunctions.ValidateValue(strHigh) && CommonFunctions.ValidateValue(strLow))
                    {
                        date[posIdx] = Convert.ToDateTime(strDate);
                        valueHigh[posIdx] = Convert.ToDouble(strHigh);
                        valueLow[posIdx] = Convert.ToDouble(strLow);
                        valueClose[posIdx] = Convert.ToDouble(strClose);
                        posIdx++;
                    }
                }
            }
            
            int startIdx = 0;
            // endIdx counts only valid rows, so a data set with no valid rows gives -1 and no
            // points are added unless the call returns Success.
            int endIdx = posIdx - 1;
            // Slot 1 is the K period, slot 2 the D period, and slot 3 an integer cast to MAType
            // for the moving-average type.
            int optFastKPeriod = isFirst ? (int) firstIndPrm1.Value : (int) secondIndPrm1.Value;
            int optFastDPeriod = isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value;
            TicTacTec.TA.Library.Core.MAType optMAType = (TicTacTec.TA.Library.Core.MAType) (isFirst ? (int)firstIndPrm3.Value : (int)secondIndPrm3.Value);
            int outBegIdx = 0;
            int outNbElement = 0;
            // Each output gets one slot per valid row, which matches the range passed in.
            double[] valueFastK = new double[posIdx];
            double[] valueFastD = new double[posIdx];

            
            TicTacTec.TA.Library.Core.RetCode retCode = TicTacTec.TA.Library.Core.StochF(startIdx, endIdx, valueHigh, valueLow, valueClose, optFastKPeriod, optFastDPeriod, optMAType, out outBegIdx, out outNbElement, valueFastK, valueFastD);
		
			// Update Chart
			if (retCode==TicTacTec.TA.Library.Core.RetCode.Success)
			{
				//update chart
				int idx = 0;
                // As in the other indicators, this loop starts at outBegIdx itself, so result idx
                // is plotted at date index outBegIdx + idx.
                for (i = outBegIdx; i < count; i++)
				{
					if (idx < outNbElement)
					{
						// K and D points share date[i] and the same idx, so they stay paired.
						lineFastK.Add(date[i],valueFastK[idx]);
						lineFastD.Add(date[i],valueFastD[idx]);
						idx++;						
					}
					else
						break;
				}
			}

            // Update UI
            if (lineFastK.XValues.Count > 0)
            {
                // K and D are titled with their own periods, for example "Fast-K 5" and "Fast-D
                // 3".
                lineFastK.Title = string.Format("Fast-K {0}", optFastKPeriod);
                lineFastK.Active = true;
            }
            if (lineFastD.XValues.Count > 0)
            {
                lineFastD.Title = string.Format("Fast-D {0}", optFastDPeriod);
                lineFastD.Active = true;
            }
            // As in DisplayAROON, the axis caption is set whether or not any points were added.
            if (isFirst)
                axis2.Title.Caption = "Stochastic Fast";
            else
                axis3.Title.Caption = "Stochastic Fast";
        }
		#endregion
	}
}
