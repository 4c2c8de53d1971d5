/*
 * Computes technical indicators and price overlays with TA-Lib's Core functions and loads the
 * results into TeeChart series. Williams %R and Parabolic SAR first gather valid date, high, low
 * and close strings from DataRow arrays into double arrays. SMA, EMA, Bollinger Bands, linear
 * regression and the Hilbert trendline read the values already held by mainLine, while PMI is
 * computed by hand from weekly closes and drawn as stacked bars. Each TA-Lib call runs over
 * indices 0 to count-1, and output element i belongs to input point retBeginIdx + i. Parameters
 * come from the first or second set of numeric controls, chosen by isFirst, and a series gets its
 * title and is activated only when it received at least one point.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinDock;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using TicTacTec.TA.Library;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// DorteRo. CustomChart. CustomChartPriceActionHolder.
	/// </summary>
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// DisplayWilliamsR.
		/// </summary>
		private void DisplayWilliamsR(Steema.TeeChart.Styles.Line lineWilliamsR,DataRow[] reqDate,DataRow[] reqHighDate, DataRow[] reqCloseValue, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
		{
			int i = 0;	
			string dt = null;
			string close = null;
			string high = null;
			string low = null;

			List <DateTime> dts = new List <DateTime>();
			List <double> closes = new List <double>();
			List <double> highs = new List <double>();
			List <double> lows = new List <double>();
			
			int validCnt = 0;
			
			// j is the search cursor into reqHighDate and only moves downward, so matches are
			// found only when both date arrays list their dates in the same order.
			int j = reqHighDate.Length - 1;
			DateTime currDT; 
			i = reqDate.Length - 1;
			
			// Rows are walked from the last index to the first, so the collected lists hold points
			// in reverse row order.
			for (; i >= 0; i--)
			{
				dt = (string) reqDate[i]["value"];
				
				//Check cell
				if(CommonFunctions.ValidateDate(dt)) 
				{
					currDT = Convert.ToDateTime(dt);
					//Synch two series.
					for (int k = j; k >= 0; k--)
					{
						if (CommonFunctions.ValidateDate((string)reqHighDate[k]["value"]) && DateTime.Compare(Convert.ToDateTime((string)reqHighDate[k]["value"]), currDT)==0)
						{
							close =  (string) reqCloseValue[i]["value"];
							high = (string) reqHightValue[k]["value"];
							low = (string) reqLowValue[k]["value"];
							if(CommonFunctions.ValidateValue(close) && CommonFunctions.ValidateValue(high) && CommonFunctions.ValidateValue(low))
							{
								dts.Add(currDT);
								closes.Add(Convert.ToDouble(close));
								highs.Add(Convert.ToDouble(high));
								lows.Add(Convert.ToDouble(low));
								validCnt++;
							}
							// The cursor moves past the matched row even when one of its values
							// fails validation, so that row is never matched again.
							j = k - 1;
							break;
						}
					}
				}
			}

			DateTime[] DTs = dts.ToArray();
            double[] highArr = highs.ToArray();
            double[] lowArr = lows.ToArray();
            double[] closeArr = closes.ToArray();

			int start = 0;
			int end = closeArr.Length - 1;
			
			int timePeriod;
			
			// For Williams %R only the first parameter control is used, as the lookback period.
			timePeriod = isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value;
			
			int retBeginIdx = 0;
			int retCnt = 0;
			double[] omerWillR = new double[closeArr.Length];
            Core.RetCode retCode = Core.WillR(start, end, highArr, lowArr, closeArr, timePeriod, out retBeginIdx, out retCnt, omerWillR);

			if(retCode == Core.RetCode.Success)
			{
				i = 0;
				// validCnt is reset to the number of collected points; e.g. with 100 points and
				// retBeginIdx 13, omerWillR[0] is drawn at DTs[13] and at most retCnt points
				// follow.
				validCnt = end + 1;
                int j1 = retBeginIdx;
			    for (; j1 < validCnt; j1++)
			    {
			        if (i < retCnt)
			        {
			            lineWilliamsR.Add(DTs[j1], omerWillR[i]);
			            i++;
			        }
			    }
			}

			// When nothing was added, because no rows matched or the call failed, the series stays
			// inactive and the axis caption is left unchanged.
			if (lineWilliamsR.XValues.Count > 0)
			{
				lineWilliamsR.Title = string.Format("Williams %R {0} {1}", GetFrequencyName(), timePeriod);
				lineWilliamsR.Active = true;
				// The first indicator's caption goes on axis2 and the second's on axis3.
				if (isFirst)
					axis2.Title.Caption =  "Williams %R";
				else
					axis3.Title.Caption =  "Williams %R";
			}
		}

		/// <summary>
		/// DisplayPMI.
		/// </summary>
		private void DisplayPMI(Steema.TeeChart.Styles.Line linePMI, Steema.TeeChart.Styles.Bar UpBar, Steema.TeeChart.Styles.Bar midlleBarPlus, Steema.TeeChart.Styles.Bar midlleBarMinus, Steema.TeeChart.Styles.Bar buttomBar, bool isFirst)
		{
		   // Both the PMI's custom bottom axis and the top chart's bottom axis step one week,
		   // matching the weekly data.
		   axis5.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
		   topChart.Axes.Bottom.Increment = Utils.GetDateTimeStep(DateTimeSteps.OneWeek);
           linePMI.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
           linePMI.CustomHorizAxis = axis5;
           // The line and its pointers are hidden; linePMI carries the values while the four
           // stacked bar series draw them.
           linePMI.LinePen.Visible = false;
           linePMI.Pointer.Visible = false;
           System.Drawing.Color middleClr = Color.Yellow;
           System.Drawing.Color redClr = System.Drawing.Color.Red;
           System.Drawing.Color greenClr = System.Drawing.Color.Green;
           // In report mode, and with the "lightDefault" palette, the middle colour becomes
           // (112,112,255); otherwise it stays yellow. middleClr is also the colour given to the
           // individual bar points added further down, so this choice affects them too.
           if (whoI == BaseHolderControl.whoIam.partOfReport)
           {
               UpBar.Pen.Color = System.Drawing.Color.Red;
               middleClr = System.Drawing.Color.FromArgb(112, 112, 255);
               midlleBarPlus.Pen.Color = middleClr;
               midlleBarMinus.Pen.Color = middleClr;
               buttomBar.Pen.Color = System.Drawing.Color.Green;
           }
           else
           {
               if (CommonFunctions.commonPalete.paletteName == "lightDefault")
               {
                   UpBar.Pen.Color = System.Drawing.Color.Red;
                   middleClr = System.Drawing.Color.FromArgb(112, 112, 255);
                   midlleBarPlus.Pen.Color = middleClr;
                   midlleBarMinus.Pen.Color = middleClr;
                   buttomBar.Pen.Color = System.Drawing.Color.Green;
               }
               else
               {
                   UpBar.Pen.Color = redClr;
                   midlleBarPlus.Pen.Color = middleClr;
                   midlleBarMinus.Pen.Color = middleClr;
                   buttomBar.Pen.Color = greenClr;
               }
           }

           // Clearing here means points from an earlier call are not kept when the bars are
           // refilled.
           UpBar.Clear();
		   midlleBarPlus.Clear();
		   midlleBarMinus.Clear();          
		   buttomBar.Clear();
		   
           // Stacked mode puts the middle and outer bars at the same date on top of each other,
           // e.g. a middle bar of 1.0 plus an upper bar of 0.6 reaches 1.6.
           UpBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
		   midlleBarPlus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
		   midlleBarMinus.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;          
		   buttomBar.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;

		   double avr = 0;

		   Line myLineCopy = new Line();
           Line myLine = new Line();
		   
		   // PMIprmt1 is the smoothing length of the averaged weekly change; PMIprmt2 is how many
		   // weekly values are produced, counted in weeks of history.
		   int PMIprmt1 = 11;
		   int PMIprmt2 = 260;

		    // Fixed periods map to 52 weeks per year, and anything from ten years up is capped at
		    // 520.
		    switch (context.HistoryPeriod.ToLower())
		    {
		        case "year1":
		            PMIprmt2 = 52;
		            break;
		        case "year2":
		            PMIprmt2 = 104;
		            break;
		        case "year3":
		            PMIprmt2 = 156;
		            break;
		        case "year5":
		            PMIprmt2 = 260;
		            break;
		        case "year10":
		        case "year15":
		        case "year20":
		        case "year25":
		        case "year30":
		            PMIprmt2 = 520;
		            break;
		        // Weeks since baseDate come from integer division of whole days, so 100 days gives
		        // 14; the result is clamped to the range 2..520.
		        case "max":
		            TimeSpan ts3 = DateTime.Now - baseDate;
		            PMIprmt2 = (int)(ts3.Days / 7);
		            if (PMIprmt2 < 2)
		                PMIprmt2 = 2;
		            else if (PMIprmt2 > 520)
		                PMIprmt2 = 520;
		            break;
		        case "custom":
		            TimeSpan ts4 = endDate - baseDate;
		            PMIprmt2 = (int)(ts4.Days / 7);
		            if (PMIprmt2 < 2)
		                PMIprmt2 = 2;
		            else if (PMIprmt2 > 520)
		                PMIprmt2 = 520;
		            break;
		        // Any other value is read as a "from;to" date pair. When a second part exists,
		        // endDate is overwritten with it, or with today if it does not parse, and this
		        // change to the field lasts beyond the call. The week count then runs from
		        // baseDate to endDate with the same clamping, and an unparseable first part falls
		        // back to 520.
		        default:
		            string[] arr = context.HistoryPeriod.Split(';');
		            if (CommonFunctions.TryParseHistoryDate(arr[0], out DateTime savedFrom))
		            {
		                DateTime tmp1 = savedFrom;
		                if (arr.Length > 1)
		                {
		                    if (CommonFunctions.TryParseHistoryDate(arr[1], out DateTime savedTo))
		                        endDate = savedTo;
		                    else
		                        endDate = DateTime.Today;
		                }
		                PMIprmt2 = (int)((endDate - baseDate).Days / 7);
		                if (PMIprmt2 < 2)
		                    PMIprmt2 = 2;
		                else if (PMIprmt2 > 520)
		                    PMIprmt2 = 520;
		            }
		            else
		            {
		                PMIprmt2 = 520;
		            }
		            break;
		    }
           
		   // Maximum is set one above the value before the value is assigned, so the new value
		   // never exceeds the control's maximum.
		   if (isFirst)
		   {
               firstIndPrm1.Maximum = PMIprmt1 + 1;
               firstIndPrm2.Maximum = PMIprmt2 + 1;
			   firstIndPrm1.Value = PMIprmt1;
			   firstIndPrm2.Value = PMIprmt2;
		   }
		   else
		   {
               secondIndPrm1.Maximum = PMIprmt1 + 1;
               secondIndPrm2.Maximum = PMIprmt2 + 1;
			   secondIndPrm1.Value = PMIprmt1;
			   secondIndPrm2.Value = PMIprmt2;
		   }

		   //Get data source.
		   int i = 0;
		   // If the first weekly date is not a Friday but the second one is, the first row's
		   // value is replaced with "N/A" before the series is built.
		   if (reqWeeklyPriceCloseDate.Length > 2)
		   {
		   		string dtValueNext = (string)reqWeeklyPriceCloseDate[0]["value"];
                string dtValueCurr = (string)reqWeeklyPriceCloseDate[1]["value"];
                if (CommonFunctions.ValidateDate(dtValueNext) && CommonFunctions.ValidateDate(dtValueCurr))
                {
                    DateTime firstWeeklyDate = Convert.ToDateTime(dtValueNext);
                    DateTime secondWeeklyDate = Convert.ToDateTime(dtValueCurr);
                    if ((firstWeeklyDate.DayOfWeek != DayOfWeek.Friday) && (secondWeeklyDate.DayOfWeek == DayOfWeek.Friday))
                    {
                    	// The write goes into the shared DataRow, so the "N/A" stays in
                    	// reqWeeklyPriceCloseValue after this call.
                    	reqWeeklyPriceCloseValue[0]["value"] = "N/A";
                    }
                }
            }
    
		   // myLineCopy receives the weekly closes; with fewer than 10 points the method returns
		   // with the bars already cleared and the controls already updated, and nothing is drawn.
		   CommonFunctions.DisplayCompanyData(myLineCopy, reqWeeklyPriceCloseDate, reqWeeklyPriceCloseValue, false);
		   if (myLineCopy.XValues.Count < 10) 
			   return;
		   

		   // The length is clamped to the available weeks and the control is updated, so the title
		   // later shows the value actually used.
		   if (PMIprmt2 > myLineCopy.XValues.Count)
		   {
			   PMIprmt2 = myLineCopy.XValues.Count;
			   if (isFirst)
				   firstIndPrm2.Value = PMIprmt2;
			   else
				   secondIndPrm2.Value = PMIprmt2;
		   }

		   // Given the 10-point minimum and PMIprmt1 of 11, this branch runs only for exactly 10
		   // points, which gives PMIprmt1 = 8.
		   if (PMIprmt1 > myLineCopy.XValues.Count)
		   {
			   PMIprmt1 = myLineCopy.XValues.Count - 2;
			   if (isFirst)
				   firstIndPrm1.Value = PMIprmt1;
			   else
				   secondIndPrm1.Value = PMIprmt1;
		   }

		   int j = 0;
		   int end = myLineCopy.XValues.Count - 1;
           double[] closeValues = new double[myLineCopy.XValues.Count];

		   // closeValues is the series reversed: closeValues[0] is myLineCopy's last point.
		   i = myLineCopy.XValues.Count - 1;
		   for (; i >= 0 ; i--)
		   {
			   closeValues[j] = myLineCopy.YValues[i];
			   j++;
		   }
		   
		   int k = 0;
           double[] retPC = new double[myLineCopy.XValues.Count];

		   i = 0;
		   // Each entry is the fractional change from the following element, e.g. 110 followed by
		   // 100 gives 0.1. Entries whose divisor is not above 0.00001 stay 0, as does the final
		   // entry, and k ends at the last index that was computed.
		   for (; i < closeValues.Length - 1; i++)
		   {
			   if (closeValues[i+1] > 0.00001)
			   {
				   retPC[i] = (closeValues[i] - closeValues[i + 1]) / closeValues[i + 1];
				   k = i;
			   }
		   }

		   double tmpV1 = 0.0;
		   double[] retAvr = new double[PMIprmt2];

		   // hh2 is the lower of PMIprmt2 + 9 and k. The seed sum covers up to PMIprmt1 changes
		   // from hh2 downward, e.g. hh2 61 and PMIprmt1 11 add retPC[61] through retPC[51].
		   int hh2 = ((PMIprmt2 - 1 + 10) < k) ? (PMIprmt2 - 1 + 10) :  k;

		   i = hh2;
		   for (; (i > hh2-PMIprmt1) && (i >= 0); i--)
		   {
			   tmpV1 += retPC[i];
		   }

		   // The seed fills the last slot; each earlier slot then keeps (1 - 1/PMIprmt1) of the
		   // slot after it and adds its own change. With PMIprmt1 11, a following slot of 0.11 and
		   // a change of 0.02 give 0.02 + 0.11 - 0.01 = 0.12.
		   retAvr[PMIprmt2-1] = tmpV1;

		   i = PMIprmt2 - 2;
		   for (; i >= 0; i--)
		   {
			   retAvr[i] = retPC[i] + retAvr[i + 1] - retAvr[i + 1] / PMIprmt1;
		   }
		   
		   // Dividing by PMIprmt1 turns the running sums into averages, e.g. 0.12 / 11 ≈ 0.0109;
		   // retPC is reused to hold these PMIprmt2 values.
		   retPC = new double[PMIprmt2];
		   i = 0;
		   for (; i < retAvr.Length ; i++)
		   {
			   retPC[i] = retAvr[i] / PMIprmt1;
		   }

		   // retPC[0] is paired with myLineCopy's last date, matching the reversal above, so
		   // myLine holds PMIprmt2 points in the reverse order of myLineCopy.
		   j = myLineCopy.XValues.Count - 1;
		   int upCnt = retPC.Length;
		   i = 0;
		   for(; i < upCnt; i++)
		   {
			   myLine.Add(myLineCopy.XValues[j], retPC[i]);
			   j--;
		   }

		   // The mean and the sample standard deviation (dividing by n - 1) of the averaged
		   // changes are used to standardise each value.
		   double retMean = 0.0;
		   i = 0;
		   for(; i < myLine.XValues.Count; i++)
			   retMean += myLine.YValues[i];

		   avr = retMean / myLine.XValues.Count;
           double retStdDeviation = 0.0;
		   double retVar = 0.0;
		   i = 0;
		   for(; i < myLine.XValues.Count; i++)
		   {
			   retVar += (myLine.YValues[i] - avr) * (myLine.YValues[i] - avr);
		   }
		   retStdDeviation = (double)Math.Sqrt(retVar / (myLine.XValues.Count-1.0));
		   
		   // A deviation below 0.0001 skips plotting, which also avoids dividing by a near-zero
		   // number.
		   if (retStdDeviation >= 0.0001)
		   {
               double PMIValue = 0.0;
               upCnt = myLine.XValues.Count;
		       i = 0;
		       for(; i < upCnt; i++)
		       {
                    DateTime xDT = Steema.TeeChart.Utils.DateTime(myLine.XValues[i]);
                	// Points dated before baseDate feed the statistics but are not drawn.
                	if(DateTime.Compare(xDT, baseDate) >= 0) 
                	{
			           // PMI is a z-score: with mean 0.01 and deviation 0.02, a value of 0.05
			           // gives 2.0.
			           PMIValue = (myLine.YValues[i] - avr) / retStdDeviation;

			           linePMI.Add(myLine.XValues[i], PMIValue);
			           if (PMIValue >= 0.0)
			           {
					       // Above 1.0 the middle bar is capped at 1.0 and the red upper bar
					       // carries the excess, so 2.0 gives 1.0 + 1.0. Between 0 and 1 the upper
					       // bar gets a tiny negative placeholder so it still has a point at that
					       // date, and exactly 0 adds 0 to both.
					       if (PMIValue > 1.0)
					       {
						       UpBar.Add(myLine.XValues[i], PMIValue - 1.0, redClr);
						       midlleBarPlus.Add(myLine.XValues[i], 1.0, middleClr);
					       }
					       else if (PMIValue > 0.0)
					       {
						       UpBar.Add(myLine.XValues[i], -0.000001, middleClr);
						       midlleBarPlus.Add(myLine.XValues[i], PMIValue, middleClr);
					       }
                           else
                           {
						       UpBar.Add(myLine.XValues[i], PMIValue, middleClr);
						       midlleBarPlus.Add(myLine.XValues[i], PMIValue, middleClr);
                           }
			           }
			           else
			           {
					       // This mirrors the positive case: below -1.0 the middle bar is -1.0 and
					       // the green lower bar carries the rest, so -1.5 gives -1.0 and -0.5.
					       // Between -1 and 0 the lower bar gets a tiny positive placeholder.
					       if (PMIValue < -1.0)
					       {
						       buttomBar.Add(myLine.XValues[i], PMIValue + 1.0, greenClr);
						       midlleBarMinus.Add(myLine.XValues[i], -1.0, middleClr);
					       }
					       else if (PMIValue < 0.0)
					       {
						       buttomBar.Add(myLine.XValues[i], +0.000001, middleClr);
						       midlleBarMinus.Add(myLine.XValues[i], PMIValue, middleClr);
					       }
					   }
				    }
			   }
		   }

		   if (linePMI.XValues.Count > 0)
		   {
               // The title reads back the controls, so it shows the clamped lengths rather than
               // the defaults.
               linePMI.Title = string.Format("PMI {0}, {1}", isFirst ? (int)firstIndPrm1.Value : (int)secondIndPrm1.Value, isFirst ? (int)firstIndPrm2.Value : (int)secondIndPrm2.Value);
			   linePMI.Active = true;
               linePMI.LinePen.Visible = false;
               linePMI.Pointer.Visible = false;

			   UpBar.Active = true;
			   midlleBarPlus.Active = true;
			   midlleBarMinus.Active = true;
			   buttomBar.Active = true;

			   if (isFirst)
				   axis2.Title.Caption =  "PMI";
			   else
				   axis3.Title.Caption =  "PMI";

			   // points3 and points4 both get a zero line spanning the top chart's bottom axis
			   // range, but only the one for this slot is activated.
			   points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0.0);
			   points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue), 0.0);

			   points3.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0.0);
			   points4.Add(Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue), 0.0);

			   if (isFirst)
				   points3.Active = true;
			   else
				   points4.Active = true;	 
		   }
		   
		}
		
		/// <summary>
		/// Overlays a simple moving average of mainLine's Y values, with the period taken from the
		/// first overlay control; points are added only when the call returns Success and at least
		/// one value.
		/// </summary>
		private void DisplaySMA(Steema.TeeChart.Styles.Line line,DataRow[] reqDate, bool isFirst)
		{
			
			int start = 0;
			// end is taken from Count, so the call reads only the first Count values of
			// closePrice.
			int end = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            int MAPeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int retBeginIdx = 0;
            int retCnt = 0;

            double[] outMA = new double[mainLine.YValues.Count];

            Core.RetCode retCode_SMA = Core.Sma(start, end, closePrice, MAPeriod, out retBeginIdx, out retCnt, outMA);

			if(retCode_SMA == Core.RetCode.Success && retCnt > 0)
			{
				int i = 0;
			    int cnt = mainLine.XValues.Count;
			    int j = retBeginIdx;
                // outMA[i] belongs to mainLine point retBeginIdx + i; e.g. if retBeginIdx is 19,
                // outMA[0] is plotted at mainLine's 20th point.
                for (; j < cnt; j++)
				{
					if (i < retCnt)
					{
                        line.Add(mainLine.XValues[j], outMA[i]);
						i++;
					}
				}
			}
		
			if (line.XValues.Count > 0)
			{
                line.Title = string.Format("SMA {0} {1}", GetFrequencyName(), MAPeriod);
                // Sharing mainLine's vertical axis draws the overlay on the price scale.
                line.VertAxis = mainLine.VertAxis;
				line.Active = true;
			}
		}
		
		/// <summary>
		/// Builds an exponential moving average overlay in the same way as the SMA one.
		/// </summary>
		private void DisplayEMA(Steema.TeeChart.Styles.Line line,DataRow[] reqDate, bool isFirst)
		{
			
			int start = 0;
			int end = mainLine.YValues.Count - 1;
            double[] closePrice = (double[])mainLine.YValues.Value;

            double[] closePrice2 = new double[mainLine.YValues.Count];
			
			// Ema is given a separate array holding exactly the first Count values of mainLine.
			Array.Copy(closePrice, closePrice2, mainLine.YValues.Count);
						
            int MAPeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int retBeginIdx = 0;
            int retCnt = 0;
           
            double[] outMA = new double[mainLine.YValues.Count];
            
            Core.RetCode retCode_EMA = Core.Ema(start, end, closePrice2, MAPeriod, out retBeginIdx, out retCnt, outMA);

			// Only Success is checked here; an empty result adds nothing because points are added
			// only while i is below retCnt.
			if(retCode_EMA == Core.RetCode.Success)
			{
				int i = 0;
                int cnt = mainLine.XValues.Count;
                int j = retBeginIdx;
				for (; j < cnt; j++)
				{
					if (i < retCnt)
					{
						line.Add(mainLine.XValues[j], outMA[i]);
						i++;
					}
				}
			}
		
			if (line.XValues.Count > 0)
			{
                line.Title = string.Format("EMA {0} {1}", GetFrequencyName(), MAPeriod);
                line.VertAxis = mainLine.VertAxis;
				line.Active = true;
			}
		}


        /// <summary>
        /// DisplayBBANDS.
        /// </summary>
        private void DisplayBBANDS(Steema.TeeChart.Styles.Line lineU, Steema.TeeChart.Styles.Line lineM, Steema.TeeChart.Styles.Line lineL, DataRow[] reqDate, bool isFirst)
        {
            int start = 0;
            int end = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            int MAPeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int retBeginIdx = 0;
            int retCnt = 0;

            double[] outU = new double[mainLine.YValues.Count];
            // The same deviation multiplier from the second overlay control is used for both the
            // upper and the lower band.
            double optInNbDevUp = isFirst ? (double) firstOvrPrm2.Value : (double) secondOvrPrm2.Value;
            double optInNbDevDn = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            // The third control's integer is cast to Core.MAType, which picks the average used for
            // the middle band (e.g. 0 selects Sma).
            Core.MAType mAType = (Core.MAType)(isFirst ? (int)firstOvrPrm3.Value : (int)secondOvrPrm3.Value);
            double[] outM = new double[mainLine.YValues.Count];
            double[] outL = new double[mainLine.YValues.Count];
           
            Core.RetCode retCode = Core.Bbands(start, end, closePrice, MAPeriod, optInNbDevUp, optInNbDevDn, mAType, out retBeginIdx, out retCnt, outU, outM, outL);

            if (retCode == Core.RetCode.Success)
            {
                int i = 0;
                int cnt = mainLine.XValues.Count;
                int j = retBeginIdx;
                // All three bands share retBeginIdx and retCnt, so the same index i is read from
                // each output array.
                for (; j < cnt; j++)
                {
                    if (i < retCnt)
                    {
                        lineU.Add(mainLine.XValues[j], outU[i]);
                        lineM.Add(mainLine.XValues[j], outM[i]);
                        lineL.Add(mainLine.XValues[j], outL[i]);
                        i++;
                    }
                }
            }

            // Checking lineU alone is enough because all three lines receive the same number of
            // points.
            if (lineU.XValues.Count > 0)
            {
                lineU.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), MAPeriod);
                lineU.VertAxis = mainLine.VertAxis;
                lineM.VertAxis = mainLine.VertAxis;
                lineL.VertAxis = mainLine.VertAxis;
                lineU.Active = true;
                lineL.Active = true;
                lineM.Active = true;
                lineL.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), MAPeriod);
                lineM.Title = string.Format("B.Bands {0} {1}", GetFrequencyName(), MAPeriod);
            }
        }

		private void DisplayLinearRegression(Steema.TeeChart.Styles.Line line,DataRow[] reqDate, bool isFirst)
		{
           
			int start = 0;
			int end = mainLine.YValues.Count - 1;
            double[] closePrice = mainLine.YValues.Value;
            int timePeriod = isFirst ? (int)firstOvrPrm1.Value : (int)secondOvrPrm1.Value;
            int retBeginIdx = 0;
            int retCnt = 0;
						
            double[] linearRegValue = new double[mainLine.YValues.Count];
			
            // Each output is the value of the least-squares line over the last timePeriod values,
            // taken at its end point.
            Core.RetCode retCode = Core.LinearReg(start, end, closePrice, timePeriod, out retBeginIdx, out retCnt, linearRegValue);

			if(retCode == Core.RetCode.Success)
			{
				int i = 0;
                int cnt = mainLine.XValues.Count;
                int j = retBeginIdx;
				for (; j < cnt; j++)
				{
					if (i < retCnt)
					{
                        line.Add(mainLine.XValues[j], linearRegValue[i]);
						i++;
					}
				}
			}

			if (line.XValues.Count > 0)
			{
				// Unlike the other overlays, this title omits the frequency name.
				line.Title = string.Format("Lin.Reg.{0}", timePeriod);
                line.VertAxis = mainLine.VertAxis;
				line.Active = true;
			}
		}
		
		private void DisplayParabolicSAR(Steema.TeeChart.Styles.Points points, DataRow[] reqDate, DataRow[] reqHightValue, DataRow[] reqLowValue, bool isFirst)
		{
			
			int i = 0;
			string dt = null;
			string vh = null;
			string vl = null;
			
			int validCnt = 0;

            // The first pass counts rows whose index exists in both value arrays and whose date,
            // high and low all validate, so the arrays below can be sized exactly.
            i = reqDate.Length - 1;
         
            for (; i >= 0; i--)
            {
                dt = (string)reqDate[i]["value"];
                if (i < reqHightValue.Length && i < reqLowValue.Length)
                {
                    vh = (string)reqHightValue[i]["value"];
                    vl = (string)reqLowValue[i]["value"];

                    if (CommonFunctions.ValidateDate(dt) && CommonFunctions.ValidateValue(vh) && CommonFunctions.ValidateValue(vl))
                    {
                        validCnt++;
                    }
                }
            }

            DateTime[] DTs = new DateTime[validCnt];
            double[] VHs = new double[validCnt];
            double[] VLs = new double[validCnt];

            int l = 0;
            // The second pass repeats the same tests in the same descending order, so l fills
            // exactly validCnt slots.
            i = reqDate.Length - 1;
            for (; i >= 0; i--)
            {
                dt = (string)reqDate[i]["value"];
                if (i < reqHightValue.Length && i < reqLowValue.Length)
                {

                    vh = (string)reqHightValue[i]["value"];
                    vl = (string)reqLowValue[i]["value"];

                    if (CommonFunctions.ValidateDate(dt) && CommonFunctions.ValidateValue(vh) && CommonFunctions.ValidateValue(vl))
                    {
                        DTs[l] = Convert.ToDateTime(dt);
                        VHs[l] = Convert.ToDouble(vh);
                        VLs[l] = Convert.ToDouble(vl);
                        l++;
                    }
                }
            }

			int start = 0;
			int end = validCnt - 1;
            // The acceleration comes from the second control and the maximum from the first; the
            // title shows the maximum first.
            double optInAcceleration = isFirst ? (double)firstOvrPrm2.Value : (double)secondOvrPrm2.Value;
            double optInMaximum = isFirst ? (double)firstOvrPrm1.Value : (double)secondOvrPrm1.Value;
            int retBeginIdx = 0;
            int retCnt = 0;
			
            double[] SAR = new double[validCnt];
           
            Core.RetCode retCode = Core.Sar(start, end, VHs, VLs, optInAcceleration, optInMaximum, out retBeginIdx, out retCnt, SAR);
	
			if(retCode == Core.RetCode.Success)
			{
				l = 0;
			    int j = retBeginIdx;
                // SAR[l] belongs to DTs[retBeginIdx + l].
                for (; j < validCnt; j++)
				{
					if (l < retCnt)
					{
					    points.Add(DTs[j], SAR[l]);
						l++;
					}
				}
			}

			if (points.XValues.Count > 0)
			{
                points.Title = string.Format("SAR ({0}, {1})", optInMaximum, optInAcceleration);
                points.VertAxis = mainLine.VertAxis;
				points.Active = true;
			}
		}
		
		/// <summary>
		/// Draws the Hilbert transform trendline of mainLine's values; it takes no user parameter.
		/// </summary>
		private void DisplayHilbertTransformTrendline(Steema.TeeChart.Styles.Line line,DataRow[] reqDate)
		{
			int start = 0;
			int end = mainLine.YValues.Count - 1;
            double[] closePrice = (double[])mainLine.YValues.Value;
            int retBeginIdx = 0;
            int retCnt = 0;

            double[] outReal = new double[mainLine.YValues.Count];
			
            // retBeginIdx reflects the function's fixed lookback, so a series too short to cover
            // it gets no points and stays inactive.
            Core.RetCode retCode = Core.HtTrendline(start, end, closePrice, out retBeginIdx, out retCnt, outReal);

			if(retCode == Core.RetCode.Success)
			{
				int i = 0;
                int cnt = mainLine.XValues.Count;
                int j = retBeginIdx;
				for (; j < cnt; j++)
				{
					if (i < retCnt)
					{
                        line.Add(mainLine.XValues[j], outReal[i]);
						i++;
					}
				}
			}

		
			if (line.XValues.Count > 0)
			{
                line.Title = "H.Trendline";
                line.VertAxis = mainLine.VertAxis;
				line.Active = true;
			}
		}
	}
}
