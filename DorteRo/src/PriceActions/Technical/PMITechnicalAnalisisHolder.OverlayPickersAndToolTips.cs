/*
 * Drives the settings panel of the technical chart. `updateButton_Click` turns the selected
 * indexes of five combo boxes (price style, two overlays, two indicators) into state enums, saves
 * the view and re-zooms a full-screen custom view. The overlay combo handlers reset the three
 * numeric parameter editors of their row, then apply defaults for the chosen overlay, then refresh
 * the tooltips. Tooltip texts for periods depend on the shared `frequency` field, as do the
 * default SMA/EMA periods. `GetIndex` maps an x coordinate to the nearest point index in an
 * ascending value list.
 */
using System;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinTabControl;
using Microsoft.Web.WebView2.WinForms;
using Infragistics.Win.UltraWinToolbars;

using System.Security.Cryptography;
using Newtonsoft.Json;
using DorteRo.KeyStats.KeyStatsCommon;



namespace DorteRo.PriceActions.Technical
{
	public partial class PMITechnicalAnalisisHolder : DorteRo.BaseControls.BaseHolderControl
	{
		#region properties

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the index of the X value nearest to xvalue, assuming XValues is in ascending
		/// order. It finds the first element not less than xvalue, then picks between it and its
		/// predecessor by their midpoint. Example with {10, 20, 30}: 24 stops at 30, the midpoint
		/// is 25, and 24 &lt;= 25 gives index 1. 26 gives 2, 5 gives 0 and 40 gives 2. An empty
		/// list returns -1.
		/// </summary>
		public int GetIndex(ValueList XValues, double xvalue)
		{
			int res = -1;
			for (int j = 0; j < XValues.Count; ++j)
			{
				if (xvalue <= XValues[j])
				{
					if (j == 0)
					{
						res = j;
						break;
					}
					else
					{
						double tm = XValues[j] - XValues[j - 1];
						// The comparison uses <=, so a value exactly halfway between two points
						// resolves to the earlier index.
						if (xvalue <= (XValues[j - 1] + tm / 2))
						{
							res = j - 1;
							break;
						}
						else
						{
							res = j;
							break;
						}
					}
				}
			}
			// No element was >= xvalue, so the value lies past the last point and clamps to the
			// last index; an empty list leaves -1.
			if ((res == -1) && (XValues.Count > 0))
				res = XValues.Count - 1;
			return res;
		}
		private string FormatValueByState(string value)
		{
			return value;
		}
		/// <summary>
		/// Commits all five combo selections at once. Any index outside the listed cases, including
		/// -1 when nothing is selected, falls back to a line chart and to no overlay or indicator.
		/// </summary>
		private void updateButton_Click(object sender, System.EventArgs e)
		{
			// These cases depend on the item order in the combo boxes. Reordering the items
			// changes which enum each index maps to here, in the overlay handlers and in both
			// tooltip methods.
			switch (priceTypeCB.SelectedIndex)
			{
				case 0: priceTypeState = ContextBase.PricePresentAs.prcCandlesticks;
					break;
				case 1: priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
					break;
				case 2: priceTypeState = ContextBase.PricePresentAs.prcLine;
                    break;

				default: priceTypeState = ContextBase.PricePresentAs.prcLine;
					break;

			}
			// The overlay index table is repeated for the second overlay and in both
			// SelectedIndexChanged handlers, so all copies must change together.
			switch (firstOverlayCB.SelectedIndex)
			{
				case 0: firstOverlayState = ContextBase.OverlayType.ovNone;
					break;
				case 1: firstOverlayState = ContextBase.OverlayType.ovSMA;
					break;
				case 2: firstOverlayState = ContextBase.OverlayType.ovEMA;
					break;
				case 3: firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
					break;
				case 4: firstOverlayState = ContextBase.OverlayType.ovLinRegr;
					break;
				case 5: firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6: firstOverlayState = ContextBase.OverlayType.ovSAR;
					break;

				default: firstOverlayState = ContextBase.OverlayType.ovNone;
					break;

			}
			switch (secondOverlayCB.SelectedIndex)
			{
				case 0: secondOverlayState = ContextBase.OverlayType.ovNone;
					break;
				case 1: secondOverlayState = ContextBase.OverlayType.ovSMA;
					break;
				case 2: secondOverlayState = ContextBase.OverlayType.ovEMA;
					break;
				case 3: secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
					break;
				case 4: secondOverlayState = ContextBase.OverlayType.ovLinRegr;
					break;
				case 5: secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				case 6: secondOverlayState = ContextBase.OverlayType.ovSAR;
					break;

				default: secondOverlayState = ContextBase.OverlayType.ovNone;
					break;

			}
			// Indicator indexes 0 through 12 must match the cases in CorrectIndicatorsToolTips,
			// which switches on the same combo indexes.
			switch (firstIndCB.SelectedIndex)
			{
				case 0: firstIndState = ContextBase.IndicatorType.indNone;
					break;
				case 1: firstIndState = ContextBase.IndicatorType.indRSI;
					break;
				case 2: firstIndState = ContextBase.IndicatorType.indMACD;
					break;		
				case 3: firstIndState=ContextBase.IndicatorType.indPPO;
					break;
				case 4: firstIndState = ContextBase.IndicatorType.indCCI;
					break;		
				case 5: firstIndState = ContextBase.IndicatorType.indROC;
					break;      
				case 6: firstIndState = ContextBase.IndicatorType.indULTOSC;
					break;	
				case 7: firstIndState = ContextBase.IndicatorType.indTRIX;
					break;		
				case 8: firstIndState = ContextBase.IndicatorType.indSTOCHF;
					break;
				case 9: firstIndState = ContextBase.IndicatorType.indAROON;
					break;
				case 10: firstIndState = ContextBase.IndicatorType.indAROONOSC;
					break;
				case 11: firstIndState = ContextBase.IndicatorType.indWilliamsR;
					break;
				case 12: firstIndState = ContextBase.IndicatorType.indPMI;
					break;
				default: firstIndState = ContextBase.IndicatorType.indNone;
					break;

			}
			switch (secondIndCB.SelectedIndex)
			{
				case 0: secondIndState = ContextBase.IndicatorType.indNone;
					break;		
				case 1: secondIndState = ContextBase.IndicatorType.indRSI;
					break;
				case 2: secondIndState = ContextBase.IndicatorType.indMACD;
					break;
				case 3: secondIndState = ContextBase.IndicatorType.indPPO;
					break;
				case 4: secondIndState = ContextBase.IndicatorType.indCCI;
					break;		
				case 5: secondIndState =ContextBase.IndicatorType.indROC;
					break;      
				case 6: secondIndState = ContextBase.IndicatorType.indULTOSC;
					break;	
				case 7: secondIndState = ContextBase.IndicatorType.indTRIX;
					break;		
				case 8: secondIndState = ContextBase.IndicatorType.indSTOCHF;
					break;
				case 9: secondIndState = ContextBase.IndicatorType.indAROON;
					break;
				case 10: secondIndState = ContextBase.IndicatorType.indAROONOSC;
					break;
				case 11: secondIndState = ContextBase.IndicatorType.indWilliamsR;
					break;
				case 12: secondIndState = ContextBase.IndicatorType.indPMI;
					break;
				default: secondIndState = ContextBase.IndicatorType.indNone;
					break;


			}
			// These calls run only after all five state fields have been assigned.
			correctTop();
			SaveToFileCurrentViewState();
			// Re-zooms only for a holder that is part of a custom view (at run time or design
			// time) and currently full screen.
			if (
				(whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView) ||
				(whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime))
			{
				if (this.viewState
					== DorteRo.BaseControls.BaseHolderControl.ViewState.isFullScreen)
				{
					// The `as` cast gives null when the owner is not a CustomViewHolderControl,
					// and in that case no zoom or caption update happens.
					DorteRo.BaseControls.CustomViewHolderControl customHolder 
						= this.customHolder as DorteRo.BaseControls.CustomViewHolderControl;
					if (customHolder != null)
					{						
						customHolder.DoZoom(this);
						this.CorrectButtonsCaptionsOnToolBar();
					}
				}
			}
		}

		/// <summary>
		/// Puts all three editors back to hidden, integer, range 0..365, step 1 before applying the
		/// new overlay's defaults. The reset must come first because a NumericUpDown throws when
		/// Value is set outside Minimum..Maximum. Without it, switching from SAR (range 0..1) to
		/// SMA on daily data would try to set 55 into a 0..1 editor.
		/// </summary>
		private void firstOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			firstOvrPrm1.Visible = false;
			firstOvrPrm2.Visible = false;
			firstOvrPrm3.Visible = false;
			firstOvrPrm1.DecimalPlaces=0;
			firstOvrPrm1.Maximum=365;
			firstOvrPrm1.Minimum=0;
			firstOvrPrm1.Increment=1;
			firstOvrPrm2.DecimalPlaces=0;
			firstOvrPrm2.Maximum=365;
			firstOvrPrm2.Minimum=0;
			firstOvrPrm2.Increment=1;
			firstOvrPrm3.DecimalPlaces=0;
			firstOvrPrm3.Maximum=365;			
			firstOvrPrm3.Minimum=0;
			firstOvrPrm3.Increment=1;
			switch (firstOverlayCB.SelectedIndex)
			{
				// "None" zeroes all three values and leaves every editor hidden.
				case 0: firstOverlayState = ContextBase.OverlayType.ovNone;
					firstOvrPrm1.Value=0;
					firstOvrPrm2.Value=0;
					firstOvrPrm3.Value=0;
					break;
				// SMA and EMA share the frequency-based period default and show only the first
				// editor.
				case 1: firstOverlayState = ContextBase.OverlayType.ovSMA;
					CorrectFirstEMSByFrequency();
					firstOvrPrm2.Value=0;
					firstOvrPrm3.Value=0;
					firstOvrPrm1.Visible = true;
					break;
				case 2: firstOverlayState = ContextBase.OverlayType.ovEMA;
					CorrectFirstEMSByFrequency();
					firstOvrPrm2.Value=0;
					firstOvrPrm3.Value=0;
					firstOvrPrm1.Visible = true;
					break;
				// Bollinger Band defaults to period 20 and multiplier 1. The third value is set to
				// 1 and its range narrowed to 0..1, but it stays hidden; per its tooltip it
				// selects the moving-average type.
				case 3: firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
					firstOvrPrm1.Value=20;
					firstOvrPrm2.Value=1;
					firstOvrPrm3.Value=1;
					firstOvrPrm3.Minimum=0;
					firstOvrPrm3.Maximum=1;					
					firstOvrPrm1.Visible = true;
					firstOvrPrm2.Visible = true;
					firstOvrPrm3.Visible = false;
					break;
				case 4: firstOverlayState = ContextBase.OverlayType.ovLinRegr;
					firstOvrPrm1.Value=30;
					firstOvrPrm2.Value=0;
					firstOvrPrm3.Value=0;
					firstOvrPrm1.Visible = true;
					break;
				// The Hilbert trend line has no parameters, so the editors stay hidden and keep
				// their values.
				case 5: firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				// SAR switches the first two editors to two decimals, range 0..1, step 0.01.
				// Maximum is lowered before Value is set, so 0.2 and 0.02 land inside the new
				// range.
				case 6: firstOverlayState = ContextBase.OverlayType.ovSAR;
					firstOvrPrm1.DecimalPlaces=2;
					firstOvrPrm1.Maximum=1;
					firstOvrPrm1.Minimum=0;
					firstOvrPrm1.Increment=0.01M;
					firstOvrPrm2.DecimalPlaces=2;
					firstOvrPrm2.Maximum=1;
					firstOvrPrm2.Minimum=0;
					firstOvrPrm2.Increment=0.01M;
					firstOvrPrm1.Value=0.2M;
					firstOvrPrm2.Value=0.02M;
					firstOvrPrm3.Value=0;
					firstOvrPrm1.Visible = true;
					firstOvrPrm2.Visible = true;
					break;

				// An unexpected index, including -1, clears the state but leaves the editor values
				// untouched.
				default: firstOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}
			// Called after the switch so the tooltips follow the overlay just chosen.
			CorrectOverlaysToolTips();
		}

		/// <summary>
		/// Sets the default SMA/EMA period for the first overlay from `frequency`: monthly 3,
		/// weekly 11, daily 55, intraDay 11, anything else 50. All of these fit the 0..365 range
		/// applied just before it by the caller.
		/// </summary>
		private void CorrectFirstEMSByFrequency()
		{
			switch (frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					firstOvrPrm1.Value = 3;
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					firstOvrPrm1.Value = 11;
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					firstOvrPrm1.Value = 55;
					break;
				case KeyStatsCommonRequest.Frequency.intraDay:
					firstOvrPrm1.Value = 11;
					break;
				default:
					firstOvrPrm1.Value = 50;
					break;
			}	
		}

		/// <summary>
		/// The same period table as CorrectFirstEMSByFrequency, applied to the second overlay's
		/// first editor. The two tables must be kept equal for the rows to behave alike.
		/// </summary>
		private void CorrectSecondEMSByFrequency()
		{
			switch (frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					secondOvrPrm1.Value = 3;
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					secondOvrPrm1.Value = 11;
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					secondOvrPrm1.Value = 55;
					break;
				case KeyStatsCommonRequest.Frequency.intraDay:
					secondOvrPrm1.Value = 11;
					break;
				default:
					secondOvrPrm1.Value = 50;
					break;
			}
		}

		/// <summary>
		/// Mirrors firstOverlayCB_SelectedIndexChanged for the second overlay row. It differs in
		/// two ways: the Bollinger multiplier's decimals depend on `CommonFunctions.existNewPoint`,
		/// and it finishes with CorrectDisplayAndOverlaysOptions.
		/// </summary>
		private void secondOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			secondOvrPrm1.Visible = false;
			secondOvrPrm2.Visible = false;
			secondOvrPrm3.Visible = false;
			secondOvrPrm1.DecimalPlaces=0;
			secondOvrPrm1.Maximum=365;
			secondOvrPrm1.Minimum=0;
			secondOvrPrm1.Increment=1;
			secondOvrPrm2.DecimalPlaces=0;
			secondOvrPrm2.Maximum=365;
			secondOvrPrm2.Minimum=0;
			secondOvrPrm2.Increment=1;
			secondOvrPrm3.DecimalPlaces=0;
			secondOvrPrm3.Maximum=365;
			secondOvrPrm3.Minimum=0;
			secondOvrPrm3.Increment=1;
			switch (secondOverlayCB.SelectedIndex)
			{
				case 0: secondOverlayState = ContextBase.OverlayType.ovNone;
					secondOvrPrm1.Value=0;
					secondOvrPrm2.Value=0;
					secondOvrPrm3.Value=0;
					break;
				case 1: secondOverlayState = ContextBase.OverlayType.ovSMA;
					CorrectSecondEMSByFrequency();
					secondOvrPrm2.Value=0;
					secondOvrPrm3.Value=0;
					secondOvrPrm1.Visible = true;
					break;
				case 2: secondOverlayState = ContextBase.OverlayType.ovEMA;
					CorrectSecondEMSByFrequency();
					secondOvrPrm2.Value=0;
					secondOvrPrm3.Value=0;
					secondOvrPrm1.Visible = true;
					break;
				case 3: secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
					secondOvrPrm1.Value=20;
					secondOvrPrm2.Value=1;
					// When the flag is set, the multiplier editor shows two decimals, so
					// fractional multipliers can be entered. The reset at the top of this method
					// sets it back to 0 decimals on every later change.
					if (CommonFunctions.existNewPoint)
					{
					    secondOvrPrm2.DecimalPlaces = 2;
					}
					else
					{
					    secondOvrPrm2.DecimalPlaces = 0;
					}
					secondOvrPrm3.Value=1;
					secondOvrPrm3.Minimum=0;
					secondOvrPrm3.Maximum=1;
					secondOvrPrm1.Visible = true;
					secondOvrPrm2.Visible = true;
					secondOvrPrm3.Visible = false;
					break;
				case 4: secondOverlayState = ContextBase.OverlayType.ovLinRegr;
					secondOvrPrm1.Value=30;
					secondOvrPrm2.Value=0;
					secondOvrPrm2.Value=0;
					secondOvrPrm1.Visible = true;
					break;
				case 5: secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
					break;
				// SAR defaults are 0.2 for the first editor (maximum acceleration factor per its
				// tooltip) and 0.02 for the second (acceleration step), both on a 0..1 scale.
				case 6: secondOverlayState = ContextBase.OverlayType.ovSAR;
					secondOvrPrm1.DecimalPlaces=2;
					secondOvrPrm1.Maximum=1;
					secondOvrPrm1.Minimum=0;
					secondOvrPrm1.Increment=0.01M;
					secondOvrPrm2.DecimalPlaces=2;
					secondOvrPrm2.Maximum=1;
					secondOvrPrm2.Minimum=0;
					secondOvrPrm2.Increment=0.01M;
					secondOvrPrm1.Value=0.2M;
					secondOvrPrm2.Value=0.02M;
					secondOvrPrm3.Value=0;
					secondOvrPrm1.Visible = true;
					secondOvrPrm2.Visible = true;
					break;

				default: secondOverlayState = ContextBase.OverlayType.ovNone;
					break;
			}
			// Tooltips are refreshed first, then CorrectDisplayAndOverlaysOptions runs, once the
			// new state is set.
			CorrectOverlaysToolTips();
			CorrectDisplayAndOverlaysOptions();			
		}

		/// <summary>
		/// Rebuilds the tooltips of both indicator rows from their current combo indexes. Each
		/// row's four tooltips are cleared first, so texts from an earlier selection do not linger
		/// on editors the new indicator does not use. Period texts come from GetPeriodToolTip; for
		/// example, daily MACD gives "Number of period (days) for the fast MA".
		/// </summary>
		private void CorrectIndicatorsToolTips()
		{
			string periodToolTip = GetPeriodToolTip();
			toolTip1.SetToolTip(firstIndCB,"");
			toolTip1.SetToolTip(firstIndPrm1,"");
			toolTip1.SetToolTip(firstIndPrm2,"");
			toolTip1.SetToolTip(firstIndPrm3,"");
			switch (firstIndCB.SelectedIndex)
			{
				case 1:
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					toolTip1.SetToolTip(firstIndCB,"RSI - Relative Strength Index");
					break;		
				case 2:
					toolTip1.SetToolTip(firstIndCB,"MACD - Moving Average Convergence/Divergence");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip+ " for the fast MA");
					toolTip1.SetToolTip(firstIndPrm2,periodToolTip+ " for the slow MA");
					toolTip1.SetToolTip(firstIndPrm3,"Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(firstIndCB,"PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip+ " for the fast MA");
					toolTip1.SetToolTip(firstIndPrm2,periodToolTip+ " for the slow MA");
					toolTip1.SetToolTip(firstIndPrm3,"Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;		
				case 4:
					toolTip1.SetToolTip(firstIndCB,"CCI - Commodity Channel Index");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;		
				case 5:
					toolTip1.SetToolTip(firstIndCB,"ROC - Rate of change : ((price/prevPrice)-1)*100");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;     
				case 6:
					toolTip1.SetToolTip(firstIndCB,"ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(firstIndPrm1,"Number of bars for 1rd period");
					toolTip1.SetToolTip(firstIndPrm2,"Number of bars for 2rd period");
					toolTip1.SetToolTip(firstIndPrm3,"Number of bars for 3rd period");
					break;	
				case 7:
					toolTip1.SetToolTip(firstIndCB,"TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;		
				case 8:
					toolTip1.SetToolTip(firstIndCB,"STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(firstIndPrm1,"Time period for building the Fast-K line");
					toolTip1.SetToolTip(firstIndPrm2,"Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(firstIndPrm3,"Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;		
				case 9:
					toolTip1.SetToolTip(firstIndCB,"Aroon Indicator");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;		
				case 10:
					toolTip1.SetToolTip(firstIndCB,"Aroon Oscillator");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;		
				case 11:
					toolTip1.SetToolTip(firstIndCB,"Williams %R");
					toolTip1.SetToolTip(firstIndPrm1,periodToolTip);
					break;
				// PMI sets tooltips only on the combo and the third editor; the first two editors
				// keep the cleared empty text.
				case 12:
					toolTip1.SetToolTip(firstIndCB, "PMI - Price Momentum Index");
					toolTip1.SetToolTip(firstIndPrm3, "Scale");
					break;
				case 0:
					break;
			}

			// The second row repeats the same table, so a change to one row's texts must also be
			// made here.
			toolTip1.SetToolTip(secondIndCB,"");
			toolTip1.SetToolTip(secondIndPrm1,"");
			toolTip1.SetToolTip(secondIndPrm2,"");
			toolTip1.SetToolTip(secondIndPrm3,"");
			switch (secondIndCB.SelectedIndex)
			{
				case 1: 
					toolTip1.SetToolTip(secondIndCB,"RSI - Relative Strength Index");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;		
				case 2:
					toolTip1.SetToolTip(secondIndCB,"MACD - Moving Average Convergence/Divergence");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip+ " for the fast MA");
					toolTip1.SetToolTip(secondIndPrm2,periodToolTip+ " for the slow MA");
					toolTip1.SetToolTip(secondIndPrm3,"Smoothing for the signal line (nb of period)");
					break;
				case 3:
					toolTip1.SetToolTip(secondIndCB,"PPO - Percentage Price Oscillator");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip+ " for the fast MA");
					toolTip1.SetToolTip(secondIndPrm2,periodToolTip+ " for the slow MA");
					toolTip1.SetToolTip(secondIndPrm3,"Type of Moving Average. 0 - Simple; 1 - Exponential");
					break;		
				case 4:
					toolTip1.SetToolTip(secondIndCB,"CCI - Commodity Channel Index");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;		
				case 5:
					toolTip1.SetToolTip(secondIndCB,"ROC - Rate of change : ((price/prevPrice)-1)*100 ");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;     
				case 6:
					toolTip1.SetToolTip(secondIndCB,"ULTOSC - Ultimate Oscillator");
					toolTip1.SetToolTip(secondIndPrm1,"Number of bars for 1rd period");
					toolTip1.SetToolTip(secondIndPrm2,"Number of bars for 2rd period");
					toolTip1.SetToolTip(secondIndPrm3,"Number of bars for 3rd period");
					break;	
				case 7:
					toolTip1.SetToolTip(secondIndCB,"TRIX - 1 - day Rate-Of-Change (ROC) of a Triple Smooth EMA ");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;		
				case 8:
					toolTip1.SetToolTip(secondIndCB,"STOCHF - Stochastic Fast");
					toolTip1.SetToolTip(secondIndPrm1,"Time period for building the Fast-K line");
					toolTip1.SetToolTip(secondIndPrm2,"Smoothing for making the Fast-D line. Usually set to 3");
					toolTip1.SetToolTip(secondIndPrm3,"Type of Moving Average for Fast-D. 0 - Simple; 1 - Exponential");
					break;		
				case 9:
					toolTip1.SetToolTip(secondIndCB,"Aroon Indicator");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;		
				case 10:
					toolTip1.SetToolTip(secondIndCB,"Aroon Oscillator");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;		
				case 11:
					toolTip1.SetToolTip(secondIndCB,"Williams %R");
					toolTip1.SetToolTip(secondIndPrm1,periodToolTip);
					break;
				case 12:
					toolTip1.SetToolTip(secondIndCB, "PMI - Price Momentum Index");
					toolTip1.SetToolTip(secondIndPrm3, "Scale");
					break;
				default : break;
			}
		}

		/// <summary>
		/// Rebuilds the tooltips of both overlay rows the same way: clear all four, then set the
		/// texts for the selected index. Index 0 and unknown indexes leave everything empty.
		/// </summary>
		private void CorrectOverlaysToolTips()
		{
			string periodToolTip = GetPeriodToolTip();
			toolTip1.SetToolTip(firstOverlayCB,"");
			toolTip1.SetToolTip(firstOvrPrm1,"");
			toolTip1.SetToolTip(firstOvrPrm2,"");
			toolTip1.SetToolTip(firstOvrPrm3,"");
			switch (firstOverlayCB.SelectedIndex)
			{
				case 1: 
					toolTip1.SetToolTip(firstOverlayCB,"Simple Moving Average");
					toolTip1.SetToolTip(firstOvrPrm1,periodToolTip);
					break;		
				case 2:
					toolTip1.SetToolTip(firstOverlayCB,"Exponential Moving Average");
					toolTip1.SetToolTip(firstOvrPrm1,periodToolTip);
					break;		
				// The third editor gets a moving-average-type tooltip here even though the overlay
				// handlers keep it hidden for Bollinger Band.
				case 3:
					toolTip1.SetToolTip(firstOverlayCB,"Bollinger Band");
					toolTip1.SetToolTip(firstOvrPrm1,periodToolTip);
					toolTip1.SetToolTip(firstOvrPrm2,"Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(firstOvrPrm3,"Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;		
				case 4:
					toolTip1.SetToolTip(firstOverlayCB,"Linear Regression");
					toolTip1.SetToolTip(firstOvrPrm1,periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(firstOverlayCB,"Hilbert Trend Line"); 
					break;     
				// Parabolic SAR describes only the first two editors, matching the two the
				// handlers make visible.
				case 6:
					toolTip1.SetToolTip(firstOverlayCB,"Parabolic SAR");
					toolTip1.SetToolTip(firstOvrPrm1,"Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(firstOvrPrm2,"Acceleration Factor used up to the Maximum value");
					break;		
				default: break;
			}

			// The second overlay row repeats the first row's texts case for case.
			toolTip1.SetToolTip(secondOverlayCB,"");
			toolTip1.SetToolTip(secondOvrPrm1,"");
			toolTip1.SetToolTip(secondOvrPrm2,"");
			toolTip1.SetToolTip(secondOvrPrm3,"");
			switch (secondOverlayCB.SelectedIndex)
			{
				case 1: 
					toolTip1.SetToolTip(secondOverlayCB,"Simple Moving Average");
					toolTip1.SetToolTip(secondOvrPrm1,periodToolTip);
					break;		
				case 2:
					toolTip1.SetToolTip(secondOverlayCB,"Exponential Moving Average");
					toolTip1.SetToolTip(secondOvrPrm1,periodToolTip);
					break;		
				case 3:
					toolTip1.SetToolTip(secondOverlayCB,"Bollinger Band");
					toolTip1.SetToolTip(secondOvrPrm1,periodToolTip);
					toolTip1.SetToolTip(secondOvrPrm2,"Standard Deviation multiplier for upper/lower band");
					toolTip1.SetToolTip(secondOvrPrm3,"Type of Moving Average: 0 - Simple; 1 - Exponential");
					break;		
				case 4:
					toolTip1.SetToolTip(secondOverlayCB,"Linear Regression");
					toolTip1.SetToolTip(secondOvrPrm1,periodToolTip);
					break;
				case 5:
					toolTip1.SetToolTip(secondOverlayCB,"Hilbert Trend Line");
					break;     
				case 6:
					toolTip1.SetToolTip(secondOverlayCB,"Parabolic SAR");
					toolTip1.SetToolTip(secondOvrPrm1,"Maximum value of Acceleration Factor");
					toolTip1.SetToolTip(secondOvrPrm2,"Acceleration Factor used up to the Maximum value");
					break;		
				default: break;
			}
		}

		/// <summary>
		/// Returns the unit wording for period parameters from `frequency`. Any value not listed
		/// falls back to the monthly wording.
		/// </summary>
		private string GetPeriodToolTip()
		{
			string res = null;
			switch (frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					res = "Number of period (months)";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					res = "Number of period (weeks)";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					res = "Number of period (days)";
					break;
				case KeyStatsCommonRequest.Frequency.intraDay:
					res = "Number of period (momentums)";
					break;
				default:
					res = "Number of period (months)";
					break;
			}
			return res;		
		}

		/// <summary>
		/// Maps `frequency` to a display name. There is no intraDay case, so intraDay and any
		/// unlisted value both return "Monthly".
		/// </summary>
		private string GetFrequencyName()
		{
			string res = null;
			switch (frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					res = "Monthly";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					res = "Weekly";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					res = "Daily";
					break;			
				default:
					res = "Monthly";
					break;
			}
			return res;
		}

		/// <summary>
		/// On each resize of the top chart, repositions the sub-header and axis labels, then reruns
		/// the panel's visibility handler with the same sender and arguments.
		/// </summary>
		private void topChart_SizeChanged(object sender, System.EventArgs e)
		{
			CorrectSubHeaderPos();
			CorrectAxesLebels();
			this.panelControls_VisibleChanged(sender, e);
		}
	}
}
	#endregion
