/*
 * Keeps the ranks technical-analysis chart in step with the user, through three event handlers.
 * When the crosshair moves, cursorTool1_Change finds the nearest point on each active price,
 * overlay and indicator series. It writes those values into the series titles, using the overlay
 * and indicator kinds stored in the state fields (firstOverlayState, firstIndState and the rest).
 * It then relays the move to customHolder. updateButton_Click turns the five combo-box selections
 * into those same state fields, then calls correctTop and saves the view state.
 * firstOverlayCB_SelectedIndexChanged resets the first overlay's three numeric parameter boxes and
 * fills in default values for the chosen overlay.
 */
#region Imports

using System;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using DorteRo.commonManagement;
using DorteRo.BaseControls;

#endregion

namespace DorteRo.PriceActions.Technical
{

    /// <summary>
    /// This class represents the ranks Technical Analysis View
    /// </summary>
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        #region Procedures

        #region CursorChange

        /// <summary>
        /// Is FIRED ON CROSSHAIR-CHANGE
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
        {
            // Crosshair handler. Nothing is read or written until data has been loaded, so early
            // cursor events on an empty chart are ignored. Each series title is updated only when
            // its series is active and a nearest point is found; the checks treat a negative index
            // as no point.
            if (dataIsDisplayed == true)
            {
                int index = -1;
                // The price title defaults to plain "Price" when no point on line1 is near the
                // cursor. It is applied to the right price series only after all other series are
                // handled.
                String mainChartTitle = "Price";
                index = CommonFunctions.NearestPoint(this.line1, e.x, e.y);
                if (index > -1)
                {
                    // Daily and longer data show the point's date, while intraday data shows the
                    // time of day. For example, a close of 12.5 would read "Price: 12.5  03/14/24"
                    // for daily data or "Price: 12.5 on 2:30 PM" for intraday data.
                    if (frequency != DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
                    {
                        // The X value is turned into a date string and parsed back into a DateTime
                        // so it can be reformatted as MM/dd/yy. FormatValueByState currently
                        // passes the mark text through unchanged.
                        mainChartTitle = "Price: " + FormatValueByState(this.line1.ValueMarkText(index)) + "  " + System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line1.XValues[index])).ToString("MM/dd/yy");
                    }
                    else
                    {
                        // For intraday data the X value is converted straight to a DateTime,
                        // because only the hour and minute are shown.
                        DateTime dtm = Steema.TeeChart.Utils.DateTime(this.line1.XValues[index]);
                        mainChartTitle = "Price: " + this.line1.ValueMarkText(index) + " on " + dtm.ToString("h:mm tt");
                    }
                }
                // line8 carries the previous close. Its title is refreshed only while the series
                // is switched on.
                if (this.line8.Active == true)
                {
                    index = CommonFunctions.NearestPoint(this.line8, e.x, e.y);
                    if (index > -1)
                    {
                        this.line8.Title = "Previous Close Price: " + this.line8.ValueMarkText(index);
                    }
                }

                // first overlay
                if (this.line2.Active == true)
                {
                    // line2 is the first overlay's series. The switch chooses the title format
                    // from firstOverlayState, which updateButton_Click or the overlay combo
                    // handler last set.
                    index = CommonFunctions.NearestPoint(this.line2, e.x, e.y);
                    if (index > -1)
                    {
                        switch (firstOverlayState)
                        {
                            case ContextBase.OverlayType.ovNone:
                                {
                                    break;
                                }
                            case ContextBase.OverlayType.ovSMA:
                                {
                                    // The period shown in the title is read from the parameter box
                                    // at the moment the cursor moves, not from the values used
                                    // when the overlay was calculated.
                                    this.line2.Title = String.Format("SMA {0}: {1}",
                                            (int)this.firstOvrPrm1.Value,
                                            this.line2.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.OverlayType.ovEMA:
                                {
                                    this.line2.Title = String.Format("EMA {0}: {1}",
                                            (int)this.firstOvrPrm1.Value,
                                            this.line2.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.OverlayType.ovBollingerBand:
                                {
                                    // Bollinger bands span three series (line2, line3, line4), so
                                    // each gets its own nearest point instead of reusing index.
                                    int i1 = CommonFunctions.NearestPoint(this.line2, e.x, e.y);
                                    int i2 = CommonFunctions.NearestPoint(this.line3, e.x, e.y);
                                    int i3 = CommonFunctions.NearestPoint(this.line4, e.x, e.y);
                                    // Half the distance between the first and third band lines
                                    // gives the ± width. For example, with line2 at 52 and line4
                                    // at 48, diff is 2, so a middle value of 50 with period 20
                                    // gives "B.Bands 20: 50.00  ±2.00".
                                    double diff = (this.line2.YValues[i1] - this.line4.YValues[i3]) / 2;
                                    // The two outer band lines are taken out of the legend, so the
                                    // single combined title on line3 stands for all three lines.
                                    this.line2.ShowInLegend = false;
                                    this.line4.ShowInLegend = false;
                                    this.line3.Title = String.Format("B.Bands {0}: {1}  ±{2}",
                                        (int)this.firstOvrPrm1.Value,
                                        this.line3.YValues[i2].ToString("0.00"),
                                        diff.ToString("0.00"));
                                    break;
                                }
                            case ContextBase.OverlayType.ovLinRegr:
                                {
                                    this.line2.Title = String.Format("Lin.Reg.{0}: {1}",
                                            (int)this.firstOvrPrm1.Value,
                                            this.line2.ValueMarkText(index));
                                    break;
                                }
                            // This overlay takes no period parameter, so only the value is shown.
                            case ContextBase.OverlayType.ovHTTrendLine:
                                {
                                    this.line2.Title = String.Format("H.Trendline: {0}",
                                        this.line2.ValueMarkText(index));
                                    break;
                                }
                        }
                    }
                }

                // second overlay
                if (this.line5.Active == true)
                {
                    // line5 mirrors line2 for the second overlay and reads its period from
                    // secondOvrPrm1.
                    index = CommonFunctions.NearestPoint(this.line5, e.x, e.y);
                    if (index > -1)
                    {
                        switch (secondOverlayState)
                        {
                            case ContextBase.OverlayType.ovNone:
                                {
                                    break;
                                }
                            case ContextBase.OverlayType.ovSMA:
                                {
                                    this.line5.Title = String.Format("SMA {0}: {1}",
                                            (int)this.secondOvrPrm1.Value,
                                            this.line5.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.OverlayType.ovEMA:
                                {
                                    this.line5.Title = String.Format("EMA {0}: {1}",
                                            (int)this.secondOvrPrm1.Value,
                                            this.line5.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.OverlayType.ovBollingerBand:
                                {
                                    // For the second overlay, line5 and line7 are the outer bands
                                    // and line6 carries the combined title.
                                    this.line5.ShowInLegend = false;
                                    this.line7.ShowInLegend = false;
                                    int i1 = CommonFunctions.NearestPoint(this.line5, e.x, e.y);
                                    int i2 = CommonFunctions.NearestPoint(this.line6, e.x, e.y);
                                    int i3 = CommonFunctions.NearestPoint(this.line7, e.x, e.y);
                                    // The width is computed exactly as for the first overlay:
                                    // (line5 − line7) / 2, formatted to two decimals.
                                    double diff1 = (this.line5.YValues[i1] - this.line7.YValues[i3]) / 2;
                                    this.line6.Title = String.Format("B.Bands {0}: {1}  ±{2}",
                                            (int)this.secondOvrPrm1.Value,
                                            this.line6.YValues[i2].ToString("0.00"),
                                            diff1.ToString("0.00"));
                                    break;
                                }
                            case ContextBase.OverlayType.ovLinRegr:
                                {
                                    this.line5.Title = String.Format("Lin.Reg.{0}: {1}",
                                            (int)this.secondOvrPrm1.Value,
                                            this.line5.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.OverlayType.ovHTTrendLine:
                                {
                                    this.line5.Title = String.Format("H.Trendline: {0}",
                                        this.line5.ValueMarkText(index));
                                    break;
                                }
                        }
                    }
                }

                // first indicator
                if (this.line9.Active == true)
                {
                    // line9 is the first indicator's main series. For indicators with two lines,
                    // line10 holds the second one.
                    index = CommonFunctions.NearestPoint(this.line9, e.x, e.y);
                    if (index > -1)
                    {
                        switch (firstIndState)
                        {
                            case ContextBase.IndicatorType.indNone:
                                {
                                    break;
                                }
                            case ContextBase.IndicatorType.indRSI:
                                {
                                    this.line9.Title = String.Format("RSI {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indMACD:
                                {
                                    // For MACD, the signal line on line10 gets its own nearest
                                    // point. index is overwritten here, which is harmless because
                                    // line9's title has already been set.
                                    this.line9.Title = String.Format("MACD: {0}",
                                            this.line9.ValueMarkText(index));
                                    if (this.line10.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line10, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line10.Title = String.Format("MACD Signal: {0}",
                                                    this.line10.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indPPO:
                                {
                                    // PPO and ULTOSC take three periods, so all three parameter
                                    // boxes appear in the title.
                                    this.line9.Title = String.Format("PPO {0},{1},{2}: {3}",
                                            (int)this.firstIndPrm1.Value,
                                            (int)this.firstIndPrm2.Value,
                                            (int)this.firstIndPrm3.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indCCI:
                                {
                                    this.line9.Title = String.Format("CCI {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indROC:
                                {
                                    this.line9.Title = String.Format("ROC {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indULTOSC:
                                {
                                    this.line9.Title = String.Format("ULTOSC {0},{1},{2}: {3}",
                                            (int)this.firstIndPrm1.Value,
                                            (int)this.firstIndPrm2.Value,
                                            (int)this.firstIndPrm3.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indTRIX:
                                {
                                    this.line9.Title = String.Format("TRIX {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indSTOCHF:
                                {
                                    // In stochastic mode, the Fast-K title uses the first
                                    // parameter and the Fast-D line on line10 uses the second.
                                    this.line9.Title = String.Format("Fast-K {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    if (this.line10.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line10, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line10.Title = String.Format("Fast-D {0}: {1}",
                                                   (int)this.firstIndPrm2.Value,
                                                    this.line10.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indAROON:
                                {
                                    // In Aroon mode, line9 holds the Down line with the first
                                    // parameter, and line10 holds the Up line with the second.
                                    this.line9.Title = String.Format("AROON Down {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    if (this.line10.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line10, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line10.Title = String.Format("AROON Up {0}: {1}",
                                                   (int)this.firstIndPrm2.Value,
                                                    this.line10.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indAROONOSC:
                                {
                                    this.line9.Title = String.Format("AROONOSC {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indWilliamsR:
                                {
                                    this.line9.Title = String.Format("Williams %R {0}: {1}",
                                            (int)this.firstIndPrm1.Value,
                                            this.line9.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indPMI:
                                {
                                    // PMI looks up its index by X value alone, through GetIndex,
                                    // instead of by screen distance. The date shown is therefore
                                    // the bar whose time lies nearest the cursor's X position.
                                    index = GetIndex(this.line9.XValues, e.XValue);
                                    string dtm = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line9.XValues[index])).ToString("MM/dd/yy");
                                    // In the first-indicator slot the PMI text goes into bar2's
                                    // title, not into line9's title.
                                    this.bar2.Title = String.Format("Rank {0}: {1}", this.line9.ValueMarkText(index), dtm);
                                    break;
                                }
                        }
                    }
                }

                // second indicator
                if (this.line12.Active == true)
                {
                    // line12 and line13 play the same roles for the second indicator that line9
                    // and line10 play for the first, with the secondIndPrm boxes supplying the
                    // periods.
                    index = CommonFunctions.NearestPoint(this.line12, e.x, e.y);
                    if (index > -1)
                    {
                        switch (secondIndState)
                        {
                            case ContextBase.IndicatorType.indNone:
                                {
                                    break;
                                }
                            case ContextBase.IndicatorType.indRSI:
                                {
                                    this.line12.Title = String.Format("RSI {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indMACD:
                                {
                                    this.line12.Title = String.Format("MACD: {0}",
                                            this.line12.ValueMarkText(index));
                                    // line13 is updated only when it is active, and it uses its
                                    // own nearest point, just as line10 does above.
                                    if (this.line13.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line13, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line13.Title = String.Format("MACD Signal: {0}",
                                                    this.line13.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indPPO:
                                {
                                    this.line12.Title = String.Format("PPO {0},{1},{2}: {3}",
                                            (int)this.secondIndPrm1.Value,
                                            (int)this.secondIndPrm2.Value,
                                            (int)this.secondIndPrm3.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indCCI:
                                {
                                    this.line12.Title = String.Format("CCI {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indROC:
                                {
                                    this.line12.Title = String.Format("ROC {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indULTOSC:
                                {
                                    this.line12.Title = String.Format("ULTOSC {0},{1},{2}: {3}",
                                            (int)this.secondIndPrm1.Value,
                                            (int)this.secondIndPrm2.Value,
                                            (int)this.secondIndPrm3.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indTRIX:
                                {
                                    this.line12.Title = String.Format("TRIX {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indSTOCHF:
                                {
                                    this.line12.Title = String.Format("Fast-K {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    if (this.line13.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line13, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line13.Title = String.Format("Fast-D {0}: {1}",
                                                   (int)this.secondIndPrm2.Value,
                                                    this.line13.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indAROON:
                                {
                                    this.line12.Title = String.Format("AROON Down{0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    if (this.line13.Active == true)
                                    {
                                        index = CommonFunctions.NearestPoint(this.line13, e.x, e.y);
                                        if (index > -1)
                                        {
                                            this.line13.Title = String.Format("AROON Up {0}: {1}",
                                                   (int)this.secondIndPrm2.Value,
                                                    this.line13.ValueMarkText(index));
                                        }
                                    }
                                    break;
                                }
                            case ContextBase.IndicatorType.indAROONOSC:
                                {
                                    this.line12.Title = String.Format("AROONOSC {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indWilliamsR:
                                {
                                    this.line12.Title = String.Format("Williams %R {0}: {1}",
                                            (int)this.secondIndPrm1.Value,
                                            this.line12.ValueMarkText(index));
                                    break;
                                }
                            case ContextBase.IndicatorType.indPMI:
                                {
                                    // As in the first slot, PMI uses GetIndex on X values, but
                                    // here the title goes onto line12 itself.
                                    index = GetIndex(this.line12.XValues, e.XValue);
                                    string dtm = System.Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(this.line12.XValues[index])).ToString("MM/dd/yy");
                                    this.line12.Title = String.Format("PMI {0} : {1}", this.line12.ValueMarkText(index), dtm);
                                    break;
                                }
                        }
                    }
                }
                // The price title goes to whichever series currently draws prices: candle2 for
                // candlesticks, candle1 for OHLC bars, line1 for a line. Intraday data always uses
                // line1.
                if (frequency != DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.intraDay)
                {
                    switch (priceTypeState)
                    {
                        case ContextBase.PricePresentAs.prcCandlesticks:
                            {
                                this.candle2.Title = mainChartTitle;
                                break;
                            }
                        case ContextBase.PricePresentAs.prcOHLCBars:
                            {
                                this.candle1.Title = mainChartTitle;
                                break;
                            }
                        case ContextBase.PricePresentAs.prcLine:
                            {
                                this.line1.Title = mainChartTitle;
                                break;
                            }
                    }
                }
                else
                {
                    this.line1.Title = mainChartTitle;
                }
                // The move is relayed only when a linked custom holder exists.
                if (this.customHolder != null)
                {
                    // Only a change raised by a CursorTool is relayed. This call passes null as
                    // the sender, so a call carrying that null sender would not be relayed again.
                    if (sender is Steema.TeeChart.Tools.CursorTool)
                    {
                        // Legend widths are recalculated because the new titles can change their
                        // length.
                        SetLegendsWidth();
                        try
                        {
                            // сам главный холдер надо исключить из рассылки
                            this.itIsInitiatorOfUpdateCursor = true;
                            this.customHolder.CursorChange(null, e);
                        }
                        finally
                        {
                            // The finally block clears the initiator flag even if CursorChange
                            // throws, so later relayed updates are not skipped.
                            this.itIsInitiatorOfUpdateCursor = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get Nearest Index for XValue
        /// </summary>
        /// <param name="XValues"></param>
        /// <param name="xvalue"></param>
        /// <returns></returns>
        public int GetIndex(Steema.TeeChart.Styles.ValueList XValues, double xvalue)
        {
            // Returns the index whose X value lies nearest to xvalue. It assumes XValues is in
            // ascending order and picks between the first point at or above xvalue and the point
            // before it, using their midpoint. For XValues 10, 20, 30: an xvalue of 14 returns 0
            // (14 ≤ 10 + 10/2); 16 returns 1; 5 returns 0; 35 falls past every point and returns
            // 2. An empty list returns −1.
            int indexNum = -1;
            int i = 0;
            for (i = 0; i < XValues.Count; i++)
            {
                if (xvalue <= XValues[i])
                {
                    if (i == 0)
                    {
                        indexNum = i;
                        break;
                    }
                    else
                    {
                        double period = XValues[i] - XValues[i - 1];
                        // A value exactly on the midpoint goes to the earlier point.
                        if (xvalue <= XValues[i - 1] + period / 2)
                        {
                            indexNum = i - 1;
                            break;
                        }
                        else
                        {
                            indexNum = i;
                            break;
                        }
                    }
                }
            }
            // When xvalue is beyond the last point, the last index is used. The −1 result is left
            // only when the list is empty.
            if (indexNum == -1 && XValues.Count > 0)
            {
                indexNum = XValues.Count - 1;
            }
            return indexNum;
        }

        /// <summary>
        /// Returns the price text unchanged. It is called only for the non-intraday price title.
        /// </summary>
        private string FormatValueByState(string value)
        {
            return value;
        }

        #endregion

        #region ViewState management

        #region Update TA loaded data from control, save view state

        /// <summary>
        /// Update TA loaded data from control, save view state, zoom in case of Zoom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void updateButton_Click(object sender, System.EventArgs e)
        {
            // Reads the five combo boxes into the state fields that cursorTool1_Change and the
            // rest of the holder switch on. Each switch maps combo positions in order to enum
            // values, so the combo items must keep the same order as these cases. An unselected
            // (−1) or unknown index falls back to the default case.
            int selection = -1;


            // -1) Read types
            selection = this.priceTypeCB.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcCandlesticks;
                        break;
                    }
                case 1:
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
                        break;
                    }
                case 2:
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcLine;
                        break;
                    }
                // A missing price-type selection defaults to a line chart, not to ovNone-like
                // "nothing".
                default:
                    {
                        this.priceTypeState = ContextBase.PricePresentAs.prcLine;
                        break;
                    }
            }
            // Both overlay combos use the same seven-entry mapping, ending with SAR at position 6.
            selection = this.firstOverlayCB.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                    }
                case 1:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovSMA;
                        break;
                    }
                case 2:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovEMA;
                        break;
                    }
                case 3:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        break;
                    }
                case 4:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                        break;
                    }
                case 5:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                        break;
                    }
                case 6:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovSAR;
                        break;
                    }
                default:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                    }
            }
            selection = this.secondOverlayCB.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                    }
                case 1:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovSMA;
                        break;
                    }
                case 2:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovEMA;
                        break;
                    }
                case 3:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        break;
                    }
                case 4:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                        break;
                    }
                case 5:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                        break;
                    }
                case 6:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovSAR;
                        break;
                    }
                default:
                    {
                        this.secondOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                    }
            }
            // Both indicator combos use the same thirteen-entry mapping, ending with PMI at
            // position 12.
            selection = this.firstIndCB.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indNone;
                        break;
                    }
                case 1:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indRSI;
                        break;
                    }
                case 2:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indMACD;
                        break;
                    }
                case 3:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indPPO;
                        break;
                    }
                case 4:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indCCI;
                        break;
                    }
                case 5:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indROC;
                        break;
                    }
                case 6:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indULTOSC;
                        break;
                    }
                case 7:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indTRIX;
                        break;
                    }
                case 8:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indSTOCHF;
                        break;
                    }
                case 9:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indAROON;
                        break;
                    }
                case 10:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indAROONOSC;
                        break;
                    }
                case 11:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indWilliamsR;
                        break;
                    }
                case 12:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indPMI;
                        break;
                    }

                default:
                    {
                        this.firstIndState = ContextBase.IndicatorType.indNone;
                        break;
                    }
            }
            selection = this.secondIndCB.SelectedIndex;
            switch (selection)
            {
                case 0:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indNone;
                        break;
                    }
                case 1:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indRSI;
                        break;
                    }
                case 2:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indMACD;
                        break;
                    }
                case 3:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indPPO;
                        break;
                    }
                case 4:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indCCI;
                        break;
                    }
                case 5:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indROC;
                        break;
                    }
                case 6:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indULTOSC;
                        break;
                    }
                case 7:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indTRIX;
                        break;
                    }
                case 8:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indSTOCHF;
                        break;
                    }
                case 9:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indAROON;
                        break;
                    }
                case 10:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indAROONOSC;
                        break;
                    }
                case 11:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indWilliamsR;
                        break;
                    }
                case 12:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indPMI;
                        break;
                    }
                default:
                    {
                        this.secondIndState = ContextBase.IndicatorType.indNone;
                        break;
                    }
            }
            // -2) Correct
            correctTop();
            // -3) Save State
            SaveToFileCurrentViewState();
            // After correctTop and the save to file, a holder embedded in a custom view that is
            // currently full screen asks its parent to re-zoom it. The toolbar captions are then
            // refreshed to match.
            if ((this.whoI == BaseHolderControl.whoIam.partOfCustomView) || (this.whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime))
            {
                // Zoom
                if (this.viewState == BaseHolderControl.ViewState.isFullScreen)
                {
                    if (customHolder != null)
                    {
                        // DoZoom receives this holder, so the parent knows which child to zoom.
                        customHolder.DoZoom(this); // no update, just zoom
                        CorrectButtonsCaptionsOnToolBar();
                    }
                }
            }

        }

        #endregion

        /// <summary>
        /// Runs when the first overlay type changes. It resets all three parameter boxes to hidden,
        /// whole numbers in the range 0 to 365 with a step of 1. It then sets firstOverlayState and
        /// shows only the boxes that overlay uses, with its default values. Finally it refreshes
        /// the overlay tooltips.
        /// </summary>
        private void firstOverlayCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // All boxes start hidden, and each case turns on only the ones it needs.
            this.firstOvrPrm1.Visible = false;
            this.firstOvrPrm2.Visible = false;
            this.firstOvrPrm3.Visible = false;

            // The range and step are set before any Value, because NumericUpDown throws when Value
            // is outside Minimum..Maximum.
            this.firstOvrPrm1.DecimalPlaces = 0;

            this.firstOvrPrm1.Maximum = 365;
            this.firstOvrPrm1.Minimum = 0;
            this.firstOvrPrm1.Increment = 1;

            this.firstOvrPrm2.DecimalPlaces = 0;

            this.firstOvrPrm2.Maximum = 365;
            this.firstOvrPrm2.Minimum = 0;
            this.firstOvrPrm2.Increment = 1;

            this.firstOvrPrm3.DecimalPlaces = 0;

            this.firstOvrPrm3.Maximum = 365;
            this.firstOvrPrm3.Minimum = 0;
            this.firstOvrPrm3.Increment = 1;


            // The case order matches the overlay mapping in updateButton_Click, so both handlers
            // give the same state for the same combo position.
            switch (this.firstOverlayCB.SelectedIndex)
            {
                case 0:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovNone;
                        this.firstOvrPrm1.Value = 0;
                        this.firstOvrPrm2.Value = 0;
                        this.firstOvrPrm3.Value = 0;
                        break;
                    }
                case 1:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovSMA;
                        this.firstOvrPrm1.Value = 50;
                        this.firstOvrPrm2.Value = 0;
                        this.firstOvrPrm3.Value = 0;
                        this.firstOvrPrm1.Visible = true;
                        break;
                    }
                case 2:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovEMA;
                        this.firstOvrPrm1.Value = 50;
                        this.firstOvrPrm2.Value = 0;
                        this.firstOvrPrm3.Value = 0;
                        this.firstOvrPrm1.Visible = true;
                        break;
                    }
                case 3:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                        // For Bollinger bands, the defaults are a period of 20 and a second
                        // parameter of 1. The third box is limited to 0..1 and stays hidden.
                        this.firstOvrPrm1.Value = 20;
                        this.firstOvrPrm2.Value = 1;
                        this.firstOvrPrm3.Value = 1;
                        this.firstOvrPrm3.Minimum = 0;
                        this.firstOvrPrm3.Maximum = 1;

                        this.firstOvrPrm1.Visible = true;
                        this.firstOvrPrm2.Visible = true;
                        this.firstOvrPrm3.Visible = false;
                        break;
                    }
                case 4:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                        this.firstOvrPrm1.Value = 30;
                        this.firstOvrPrm2.Value = 0;
                        this.firstOvrPrm3.Value = 0;
                        this.firstOvrPrm1.Visible = true;
                        break;
                    }
                case 5:
                    {
                        // The trendline takes no parameters. The boxes stay hidden and keep
                        // whatever values they had, which the ranges set above now bound.
                        this.firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                        break;
                    }
                case 6:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovSAR;

                        // SAR uses fractional parameters between 0 and 1 with two decimals and a
                        // step of 0.01. The range is set here, before the fractional defaults
                        // below are assigned.
                        this.firstOvrPrm1.DecimalPlaces = 2;

                        this.firstOvrPrm1.Maximum = 1;
                        this.firstOvrPrm1.Minimum = 0;
                        this.firstOvrPrm1.Increment = 0.01M;


                        this.firstOvrPrm2.DecimalPlaces = 2;

                        this.firstOvrPrm2.Maximum = 1;
                        this.firstOvrPrm2.Minimum = 0;
                        this.firstOvrPrm2.Increment = 0.01M;


                        // The SAR defaults are 0.2 in the first box and 0.02 in the second, both
                        // of which lie inside the 0..1 range just set.
                        this.firstOvrPrm1.Value = 0.2M;
                        this.firstOvrPrm2.Value = 0.02M;
                        this.firstOvrPrm3.Value = 0;

                        this.firstOvrPrm1.Visible = true;
                        this.firstOvrPrm2.Visible = true;
                        break;
                    }
                default:
                    {
                        this.firstOverlayState = ContextBase.OverlayType.ovNone;
                        break;
                    }
            }
            // Called after the visibility and values are settled, so the tooltips match the
            // overlay now chosen.
            CorrectOverlaysToolTips();

        }
        #endregion

        #endregion

    }
}
