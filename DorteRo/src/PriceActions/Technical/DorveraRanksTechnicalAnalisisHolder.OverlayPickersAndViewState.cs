/*
 * Reconfigures the second chart overlay's three numeric parameter boxes when its picker changes,
 * keeps the tooltips of the indicator and overlay pickers in step with their selections and the
 * data frequency, keeps the chart subheader placed beside the header on resize, and saves the view
 * state as XML. A picker change sets ranges, defaults and visibility plus secondOverlayState, then
 * refreshes tooltips and display options, in that order. Saving runs in two steps that share
 * internalStateXml: SaveToFileCurrentViewState builds the XML string into it, and
 * SaveCurrentViewStateToFile parses and writes it, doing nothing while it is still null.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using System.IO;
using System.Drawing;
using Steema.TeeChart;

namespace DorteRo.PriceActions.Technical              
{
    public partial class DorveraRanksTechnicalAnalisisHolder:BaseControls.BaseHolderControl
    {
        #region Internal event handlers


        #region Second Overlay handlers
        /// <summary>
        /// Maps the second overlay picker's index to an overlay type and prepares its parameter
        /// boxes; the indices 1 to 6 must match the cases in CorrectOverlaysToolTips so that each
        /// box gets the right tooltip.
        /// </summary>
        private void secondOverlayCB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All three boxes are hidden first so each case only shows the ones it uses; cases 0
            // and 5 and the default leave every box hidden.
            secondOvrPrm1.Visible = false;
            secondOvrPrm2.Visible = false;
            secondOvrPrm3.Visible = false;

            //default
            secondOvrPrm1.DecimalPlaces = 0;
            // Each box is reset to whole numbers from 0 to 365 before the switch because the SAR
            // case narrows the boxes to 0..1 with two decimals; without this reset, moving from
            // SAR to SMA would cap the period at 1.
            secondOvrPrm1.Maximum = 365;
            secondOvrPrm1.Minimum = 0;
            secondOvrPrm1.Increment = 1;

            secondOvrPrm2.DecimalPlaces = 0;
            secondOvrPrm2.Maximum = 365;
            secondOvrPrm2.Minimum = 0;
            secondOvrPrm2.Increment = 1;

            secondOvrPrm3.DecimalPlaces = 0;
            secondOvrPrm3.Maximum = 365;
            secondOvrPrm3.Minimum = 0;
            secondOvrPrm3.Increment = 1;

            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:
                    {
                        // No overlay: every value goes to 0 and every box stays hidden.
                        secondOverlayState = ContextBase.OverlayType.ovNone;
                        secondOvrPrm1.Value=0;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;
                        break;
                    }
                case 1:
                    {
                        secondOverlayState = ContextBase.OverlayType.ovSMA;
                        // SMA and EMA below share the same setup: a single visible period box
                        // defaulting to 200.
                        secondOvrPrm1.Value = 200;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;

                        //Controls
                        secondOvrPrm1.Visible = true;
                        break;
                    }
                case 2:
                    {
                        secondOverlayState = ContextBase.OverlayType.ovEMA;
                        secondOvrPrm1.Value = 200;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;

                        //Controls
                        secondOvrPrm1.Visible = true;
                        break;
                    }
                case 3:
                    {
                        // Bollinger Band: period 20 and band multiplier 1 are shown, while the
                        // third box is given value 1 and range 0..1 but stays hidden, so its value
                        // can't be changed from here.
                        secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        secondOvrPrm1.Value = 20;
                        secondOvrPrm2.Value = 1;
                        // Whether the multiplier shows two decimals (for example 1.00) or whole
                        // numbers depends on this shared flag; its Increment stays at 1 in both
                        // cases.
                        if (commonManagement.CommonFunctions.existNewPoint == true)
                            secondOvrPrm2.DecimalPlaces = 2;
                        else
                            secondOvrPrm2.DecimalPlaces = 0;
                        secondOvrPrm3.Value = 1;
                        secondOvrPrm3.Minimum = 0;
                        secondOvrPrm3.Maximum = 1;

                        //Controls
                        secondOvrPrm1.Visible = true;
                        secondOvrPrm2.Visible = true;
                        secondOvrPrm3.Visible = false;
                        break;
                    }
                case 4:
                    {
                        secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                        // Linear regression uses one period box defaulting to 30.
                        secondOvrPrm1.Value = 30;
                        secondOvrPrm2.Value = 0;
                        secondOvrPrm3.Value = 0;
                        //Controls
                        secondOvrPrm1.Visible = true;
                        break;
                    }
                case 5:
                    {
                        // Only the state is set; no value is assigned, so the hidden boxes keep
                        // whatever values the previous selection left in them.
                        secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;

                        break;
                    }
                case 6:
                    {
                        // Parabolic SAR overrides the 0..365 defaults for the first two boxes with
                        // two decimals, a 0..1 range and a 0.01 step; the first defaults to 0.2
                        // and the second to 0.02.
                        secondOverlayState = ContextBase.OverlayType.ovSAR;

                        //default
                        secondOvrPrm1.DecimalPlaces = 2;
                        secondOvrPrm1.Maximum = 1;
                        secondOvrPrm1.Minimum = 0;
                        secondOvrPrm1.Increment = 0.01M;

                        secondOvrPrm2.DecimalPlaces = 2;
                        secondOvrPrm2.Maximum = 1;
                        secondOvrPrm2.Minimum = 0;
                        secondOvrPrm2.Increment = 0.01M;

                        secondOvrPrm1.Value = 0.2M;
                        secondOvrPrm2.Value = 0.02M;
                        secondOvrPrm3.Value = 0;

                        //Controls
                        secondOvrPrm1.Visible = true;
                        secondOvrPrm2.Visible = true;
                        break;
                    }
                // Any other index, including -1 when nothing is selected, falls back to no overlay
                // without touching the values, and every box stays hidden.
                default: { secondOverlayState = ContextBase.OverlayType.ovNone; break; }
            }
					
            		
            // Tooltips are refreshed only after the state and visibility above are set, and
            // display options are applied last.
            CorrectOverlaysToolTips();
			CorrectDisplayAndOverlaysOptions();
        }
        #endregion

        #endregion

        #region Support methods
        /// <summary>
        /// Rebuilds the tooltips of both indicator pickers and their parameter boxes from the
        /// selected indices; clearing everything to "" first removes tooltips left by the previous
        /// selection, so index 0 or an unlisted index ends with all of them blank.
        /// </summary>
        private void CorrectIndicatorsToolTips()
        {
        	string prmToolTip;
        	int tmpIndex;

			// The period text depends on frequency; for daily data it is "Number of period
			// (days)", and for MACD the fast box then reads "Number of period (days) for the fast
			// MA".
			prmToolTip = GetPeriodToolTip();
			
        	toolTip1.SetToolTip(firstIndCB, "");
			toolTip1.SetToolTip(firstIndPrm1,"");
			toolTip1.SetToolTip(firstIndPrm2,"");
			toolTip1.SetToolTip(firstIndPrm3,"");
        	
			tmpIndex = firstIndCB.SelectedIndex;
			switch (tmpIndex)
			{
				case 1:						
						toolTip1.SetToolTip(firstIndPrm1,prmToolTip);
						toolTip1.SetToolTip(firstIndCB, "RSI - Relative Strength Index");
			            break;
	            case 2:
						toolTip1.SetToolTip(firstIndCB,"MACD - Moving Average Convergence/Divergence");
						toolTip1.SetToolTip(firstIndPrm1,prmToolTip+" for the fast MA");
						toolTip1.SetToolTip(firstIndPrm2,prmToolTip+" for the slow MA");
						toolTip1.SetToolTip(firstIndPrm3,"Smoothing for the signal line (nb of period)");
				    	break;
	            case 3:
						toolTip1.SetToolTip(firstIndCB,"PPO - Percentage Price Oscillator");
						toolTip1.SetToolTip(firstIndPrm1,prmToolTip+" for the fast MA");
						toolTip1.SetToolTip(firstIndPrm2,prmToolTip+" for the slow MA");
						toolTip1.SetToolTip(firstIndPrm3,"Type of Moving Average. 0 - Simple; 1 - Exponential");
						break;
	            case 4:
						toolTip1.SetToolTip(firstIndCB,"CCI - Commodity Channel Index");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip);
				    	break;
	            case 5:
						toolTip1.SetToolTip(firstIndCB,"ROC - Rate of change : ((price/prevPrice)-1)*100");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip);
				    	break;
	            case 6:
						toolTip1.SetToolTip(firstIndCB,"ULTOSC - Ultimate Oscillator");
						toolTip1.SetToolTip(firstIndPrm1, "Number of bars for 1rd period");
						toolTip1.SetToolTip(firstIndPrm2, "Number of bars for 2rd period");
						toolTip1.SetToolTip(firstIndPrm3, "Number of bars for 3rd period");
				    	break;
	            case 7:
						toolTip1.SetToolTip(firstIndCB,"TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip);
				    	break;
	            case 8:
						toolTip1.SetToolTip(firstIndCB,"STOCHF - Stochastic Fast");
						toolTip1.SetToolTip(firstIndPrm1, "Time period for building the Fast-K line");
						toolTip1.SetToolTip(firstIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
						toolTip1.SetToolTip(firstIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
				    	break;
	            case 9:
						toolTip1.SetToolTip(firstIndCB,"Aroon Indicator");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip);
				    	break;
	            case 10:
						toolTip1.SetToolTip(firstIndCB,"Aroon Oscillator");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip);
				    	break;
	            case 11:
						toolTip1.SetToolTip(firstIndCB,"Williams %R");
						toolTip1.SetToolTip(firstIndPrm1, prmToolTip); 	
						break;
	            case 12:
						// PMI sets a tooltip only on the third box; the first two stay blank from
						// the clearing above.
						toolTip1.SetToolTip(firstIndCB,"PMI - Price Momentum Index");
						toolTip1.SetToolTip(firstIndPrm3, "Scale");
						break;
				default: break;
			}

        	// The second indicator picker repeats the same index-to-text mapping, so any change to
        	// the combo items has to be made in both switches.
        	toolTip1.SetToolTip(secondIndCB, "");
			toolTip1.SetToolTip(secondIndPrm1,"");
			toolTip1.SetToolTip(secondIndPrm2,"");
			toolTip1.SetToolTip(secondIndPrm3,"");
        	
			switch (secondIndCB.SelectedIndex)
			{
				case 1:						
						toolTip1.SetToolTip(secondIndCB, "RSI - Relative Strength Index");
						toolTip1.SetToolTip(secondIndPrm1,prmToolTip);
			            break;
	            case 2:
						toolTip1.SetToolTip(secondIndCB,"MACD - Moving Average Convergence/Divergence");
						toolTip1.SetToolTip(secondIndPrm1,prmToolTip+" for the fast MA");
						toolTip1.SetToolTip(secondIndPrm2,prmToolTip+" for the slow MA");
						toolTip1.SetToolTip(secondIndPrm3,"Smoothing for the signal line (nb of period)");
				    	break;
	            case 3:
						toolTip1.SetToolTip(secondIndCB,"PPO - Percentage Price Oscillator");
						toolTip1.SetToolTip(secondIndPrm1,prmToolTip+" for the fast MA");
						toolTip1.SetToolTip(secondIndPrm2,prmToolTip+" for the slow MA");
						toolTip1.SetToolTip(secondIndPrm3,"Type of Moving Average. 0 - Simple; 1 - Exponential");
						break;
	            case 4:
						toolTip1.SetToolTip(secondIndCB,"CCI - Commodity Channel Index");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip);
				    	break;
	            case 5:
						toolTip1.SetToolTip(secondIndCB,"ROC - Rate of change : ((price/prevPrice)-1)*100 ");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip);
				    	break;
	            case 6:
						toolTip1.SetToolTip(secondIndCB,"ULTOSC - Ultimate Oscillator");
						toolTip1.SetToolTip(secondIndPrm1, "Number of bars for 1rd period");
						toolTip1.SetToolTip(secondIndPrm2, "Number of bars for 2rd period");
						toolTip1.SetToolTip(secondIndPrm3, "Number of bars for 3rd period");
				    	break;
	            case 7:
						toolTip1.SetToolTip(secondIndCB,"TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip);
				    	break;
	            case 8:
						toolTip1.SetToolTip(secondIndCB,"STOCHF - Stochastic Fast");
						toolTip1.SetToolTip(secondIndPrm1, "Time period for building the Fast-K line");
						toolTip1.SetToolTip(secondIndPrm2, "Smoothing for making the Fast-D line. Usually set to 3");
						toolTip1.SetToolTip(secondIndPrm3, "Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
				    	break;
	            case 9:
						toolTip1.SetToolTip(secondIndCB,"Aroon Indicator");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip);
				    	break;
	            case 10:
						toolTip1.SetToolTip(secondIndCB,"Aroon Oscillator");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip);
				    	break;
	            case 11:
						toolTip1.SetToolTip(secondIndCB,"Williams %R");
						toolTip1.SetToolTip(secondIndPrm1, prmToolTip); 	
						break;
	            case 12:
						toolTip1.SetToolTip(secondIndCB, "PMI - Price Momentum Index");
						toolTip1.SetToolTip(secondIndPrm3, "Scale");
						break;						
				default: break;
			}
			
        }      
        
        /// <summary>
        /// Applies the same clear-then-set scheme to the two overlay pickers, using the index order
        /// from secondOverlayCB_SelectedIndexChanged (1 SMA through 6 Parabolic SAR).
        /// </summary>
        private void CorrectOverlaysToolTips()
        {
        	string prmToolTip;
        	int tmpIndex;

			prmToolTip = GetPeriodToolTip();
			
        	toolTip1.SetToolTip(firstOverlayCB, "");
			toolTip1.SetToolTip(firstOvrPrm1,"");
			toolTip1.SetToolTip(firstOvrPrm2,"");
			toolTip1.SetToolTip(firstOvrPrm3,"");
        	
			tmpIndex = firstOverlayCB.SelectedIndex;
			switch (tmpIndex)
			{
				case 1:						
						toolTip1.SetToolTip(firstOverlayCB,"Simple Moving Average");
						toolTip1.SetToolTip(firstOvrPrm1,prmToolTip);
				        break;
	            case 2:
						toolTip1.SetToolTip(firstOverlayCB,"Exponential Moving Average");
						toolTip1.SetToolTip(firstOvrPrm1,prmToolTip);
				    	break;
	            case 3:
						toolTip1.SetToolTip(firstOverlayCB,"Bollinger Band");
						toolTip1.SetToolTip(firstOvrPrm1,prmToolTip);
						toolTip1.SetToolTip(firstOvrPrm2,"Standard Deviation multiplier for upper/lower band");
						toolTip1.SetToolTip(firstOvrPrm3,"Type of Moving Average: 0 - Simple; 1 - Exponential");
						break;
	            case 4:
						toolTip1.SetToolTip(firstOverlayCB,"Linear Regression");
						toolTip1.SetToolTip(firstOvrPrm1, prmToolTip);
				    	break;
	            case 5:
						// The Hilbert Trend Line takes no parameters, so only the picker gets a
						// tooltip, matching its hidden boxes.
						toolTip1.SetToolTip(firstOverlayCB,"Hilbert Trend Line");
				    	break;
	            case 6:
						toolTip1.SetToolTip(firstOverlayCB,"Parabolic SAR");
						toolTip1.SetToolTip(firstOvrPrm1, "Maximum value of Acceleration Factor");
						toolTip1.SetToolTip(firstOvrPrm2, "Acceleration Factor used up to the Maximum value");
				    	break;
				default: break;
			}

        	// The second overlay picker mirrors the first one's mapping.
        	toolTip1.SetToolTip(secondOverlayCB, "");
			toolTip1.SetToolTip(secondOvrPrm1,"");
			toolTip1.SetToolTip(secondOvrPrm2,"");
			toolTip1.SetToolTip(secondOvrPrm3,"");
        	
			switch (secondOverlayCB.SelectedIndex)
			{
				case 1:						
						toolTip1.SetToolTip(secondOverlayCB, "Simple Moving Average");
						toolTip1.SetToolTip(secondOvrPrm1,prmToolTip);
			            break;
	            case 2:
						toolTip1.SetToolTip(secondOverlayCB,"Exponential Moving Average");
						toolTip1.SetToolTip(secondOvrPrm1,prmToolTip);
				    	break;
	            case 3:
						toolTip1.SetToolTip(secondOverlayCB,"Bollinger Band");
						toolTip1.SetToolTip(secondOvrPrm1,prmToolTip);
						toolTip1.SetToolTip(secondOvrPrm2,"Standard Deviation multiplier for upper/lower band");
						toolTip1.SetToolTip(secondOvrPrm3,"Type of Moving Average: 0 - Simple; 1 - Exponential");
						break;
	            case 4:
						toolTip1.SetToolTip(secondOverlayCB,"Linear Regression");
						toolTip1.SetToolTip(secondOvrPrm1, prmToolTip);
				    	break;
	            case 5:
						toolTip1.SetToolTip(secondOverlayCB,"Hilbert Trend Line");
				    	break;
	            case 6:
						toolTip1.SetToolTip(secondOverlayCB, "Parabolic SAR");
						toolTip1.SetToolTip(secondOvrPrm1, "Maximum value of Acceleration Factor");
						toolTip1.SetToolTip(secondOvrPrm2, "Acceleration Factor used up to the Maximum value");
						break;
				default: break;
			}

        }

        /// <summary>
        /// Returns the period-unit label for the current frequency; any value not listed falls back
        /// to the months label, so the result is never null.
        /// </summary>
        string GetPeriodToolTip()
        {
			string tmpStr=null;
			switch (frequency)
			{
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
					tmpStr = "Number of period (months)";break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
					tmpStr = "Number of period (weeks)";break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
					tmpStr = "Number of period (days)";break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay:
					tmpStr = "Number of period (momentums)";break;	
				default: tmpStr = "Number of period (months)";break;
			}
			return tmpStr;
        }
        
        /// <summary>
        /// Only monthly, weekly and daily have names; any other frequency, intraDay included,
        /// returns "Monthly".
        /// </summary>
        string GetFrequencyName()
        {
			string tmpStr=null;
			switch (frequency)
			{
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
					tmpStr = "Monthly";break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
					tmpStr = "Weekly";break;
				case KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
					tmpStr = "Daily";break;
				default: tmpStr = "Monthly";break;
			}
			return tmpStr;
        }        
        
        #endregion

        #region Chart and panel events handlers
        /// <summary>
        /// On resize the subheader is placed again, the axis labels are corrected, and the panel
        /// visibility handler is rerun with the same sender and arguments.
        /// </summary>
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            CorrectSubHeaderPos();
            CorrectAxesLebels();
            panelControls_VisibleChanged(sender, e);
        }

        /// <summary>
        /// Places the subheader just after the header's right edge, assuming the header is centred,
        /// and gives it the header's font colour.
        /// </summary>
        private void CorrectSubHeaderPos()
        {
            // Invalidate asks the chart to repaint so the moved subheader is drawn in its new
            // place.
            this.topChart.Invalidate();
		 	this.topChart.SubHeader.Font.Brush.Color = this.topChart.Header.Font.Brush.Color;
            // Top is the header top plus the header font size plus 5, which puts the subheader
            // below the header's baseline.
            this.topChart.SubHeader.Top = this.topChart.Header.Top + topChart.Header.Font.Size + 5;
            // Integer arithmetic: with a chart 800 wide and a header 200 wide, 400 - 100 + 200 + 5
            // = 505, which is 5 pixels right of a centred header.
            this.topChart.SubHeader.Left = topChart.Width / 2 - topChart.Header.Width/2 + topChart.Header.Width + 5;
        }
        #endregion


        /// <summary>
        /// Serializes the picker selections and each parameter box's DecimalPlaces, Maximum,
        /// Minimum, Increment and Value as attributes under one root, so a reload can restore a
        /// box's range as well as its value.
        /// </summary>
        private void SaveToFileCurrentViewState()
        {
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The format string has no placeholder, so the argument 1 is ignored and only "<root>"
			// is written.
			sb.AppendFormat("<root>",1);
			sb.AppendFormat("<holderVersion>{0}</holderVersion>",holderVersion);

			sb.AppendFormat("<display ");
			sb.AppendFormat("priceAs=\"{0}\" ",priceTypeCB.SelectedIndex);
			// A bool formats as "True" or "False".
			sb.AppendFormat("volume=\"{0}\" ",volumeCheckBox.Checked);
			sb.Append("/> ");

			sb.Append("<overlayFirst ");			
			sb.AppendFormat("SelectedIndex=\"{0}\" ",firstOverlayCB.SelectedIndex);
			sb.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ",firstOvrPrm1.DecimalPlaces);
			// Decimal properties are formatted with the current culture, so 0.02 may be written as
			// "0,02" on a comma-decimal system.
			sb.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ",firstOvrPrm1.Maximum);
			sb.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ",firstOvrPrm1.Minimum);
			sb.AppendFormat("firstOvrPrm1Increment=\"{0}\" ",firstOvrPrm1.Increment);
			sb.AppendFormat("firstOvrPrm1Value=\"{0}\" ",firstOvrPrm1.Value);

			sb.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ",firstOvrPrm2.DecimalPlaces);
			sb.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ",firstOvrPrm2.Maximum);
			sb.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ",firstOvrPrm2.Minimum);
			sb.AppendFormat("firstOvrPrm2Increment=\"{0}\" ",firstOvrPrm2.Increment);
			sb.AppendFormat("firstOvrPrm2Value=\"{0}\" ",firstOvrPrm2.Value);

			sb.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ",firstOvrPrm3.DecimalPlaces);
			sb.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ",firstOvrPrm3.Maximum);
			sb.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ",firstOvrPrm3.Minimum);
			sb.AppendFormat("firstOvrPrm3Increment=\"{0}\" ",firstOvrPrm3.Increment);
			sb.AppendFormat("firstOvrPrm3Value=\"{0}\" ",firstOvrPrm3.Value);
			sb.Append("/> ");

			sb.Append("<overlaySecond ");			
			sb.AppendFormat("SelectedIndex=\"{0}\" ",secondOverlayCB.SelectedIndex);
			sb.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ",secondOvrPrm1.DecimalPlaces);
			sb.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ",secondOvrPrm1.Maximum);
			sb.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ",secondOvrPrm1.Minimum);
			sb.AppendFormat("secondOvrPrm1Increment=\"{0}\" ",secondOvrPrm1.Increment);
			sb.AppendFormat("secondOvrPrm1Value=\"{0}\" ",secondOvrPrm1.Value);

			sb.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ",secondOvrPrm2.DecimalPlaces);
			sb.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ",secondOvrPrm2.Maximum);
			sb.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ",secondOvrPrm2.Minimum);
			sb.AppendFormat("secondOvrPrm2Increment=\"{0}\" ",secondOvrPrm2.Increment);
			sb.AppendFormat("secondOvrPrm2Value=\"{0}\" ",secondOvrPrm2.Value);

			sb.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ",secondOvrPrm3.DecimalPlaces);
			sb.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ",secondOvrPrm3.Maximum);
			sb.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ",secondOvrPrm3.Minimum);
			sb.AppendFormat("secondOvrPrm3Increment=\"{0}\" ",secondOvrPrm3.Increment);
			sb.AppendFormat("secondOvrPrm3Value=\"{0}\" ",secondOvrPrm3.Value);
			sb.Append("/> ");

			sb.Append("<indicatorFirst ");			
			// The first indicator is stored as the constant index 12, whatever firstIndCB shows,
			// and none of its parameter boxes are written.
			sb.AppendFormat("SelectedIndex=\"{0}\" ",12);
			sb.Append("/> ");

			sb.Append("<indicatorSecond ");			
			sb.AppendFormat("SelectedIndex=\"{0}\" ",secondIndCB.SelectedIndex);
			sb.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ",secondIndPrm1.DecimalPlaces);
			sb.AppendFormat("secondIndPrm1Maximum=\"{0}\" ",secondIndPrm1.Maximum);
			sb.AppendFormat("secondIndPrm1Minimum=\"{0}\" ",secondIndPrm1.Minimum);
			sb.AppendFormat("secondIndPrm1Increment=\"{0}\" ",secondIndPrm1.Increment);
			sb.AppendFormat("secondIndPrm1Value=\"{0}\" ",secondIndPrm1.Value);

			sb.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ",secondIndPrm2.DecimalPlaces);
			sb.AppendFormat("secondIndPrm2Maximum=\"{0}\" ",secondIndPrm2.Maximum);
			sb.AppendFormat("secondIndPrm2Minimum=\"{0}\" ",secondIndPrm2.Minimum);
			sb.AppendFormat("secondIndPrm2Increment=\"{0}\" ",secondIndPrm2.Increment);
			sb.AppendFormat("secondIndPrm2Value=\"{0}\" ",secondIndPrm2.Value);

			sb.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ",secondIndPrm3.DecimalPlaces);
			sb.AppendFormat("secondIndPrm3Maximum=\"{0}\" ",secondIndPrm3.Maximum);
			sb.AppendFormat("secondIndPrm3Minimum=\"{0}\" ",secondIndPrm3.Minimum);
			sb.AppendFormat("secondIndPrm3Increment=\"{0}\" ",secondIndPrm3.Increment);
			sb.AppendFormat("secondIndPrm3Value=\"{0}\" ",secondIndPrm3.Value);
			sb.Append("/> ");

			sb.Append("</root> ");

			// The string must be stored before the write because SaveCurrentViewStateToFile reads
			// it from this field and not from a parameter.
			this.internalStateXml = sb.ToString();
			this.SaveCurrentViewStateToFile();		            
        }
        
      
        /// <summary>
        /// Writes internalStateXml to a state file under the user root directory whose name is
        /// chosen by the action's init key.
        /// </summary>
        public override void SaveCurrentViewStateToFile()
        {
            // Returns quietly, writing nothing, if there is no action or no XML has been built
            // yet.
            if (action == null) return;
            if (this.internalStateXml == null) return;

            string statePath = null;
            // Only the "DorveraRank" key maps to the DorveraRank file. Every other key,
            // including null, writes to the InsiderRank file.
            if (action.initStateKey == "DorveraRank") statePath = string.Format("{0}\\Inputs\\DorveraRankChart.state", Constants.ConstantsHolder.userRootDir);
            else statePath = string.Format("{0}\\Inputs\\InsiderRankChart.state", Constants.ConstantsHolder.userRootDir);
            

            // An existing file is emptied before the new content is parsed and saved.
            if (File.Exists(statePath))
                File.WriteAllText(statePath, "");

            XmlDocument xmlStateDoc = new XmlDocument();
            // LoadXml throws XmlException on malformed text; by then an existing file has already
            // been emptied, so it stays empty.
            xmlStateDoc.LoadXml(this.internalStateXml);
            // Save creates or overwrites the file, but the Inputs folder has to exist already or a
            // DirectoryNotFoundException is thrown.
            xmlStateDoc.Save(statePath);
        }        
    }
}
