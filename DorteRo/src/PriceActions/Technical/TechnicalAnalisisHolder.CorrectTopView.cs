/*
 * Rebuilds the top price chart for one cell key. It first empties and hides the series and
 * indicator axes, then refetches price and volume rows as "D"/"V" array pairs. It shows price as a
 * line, OHLC bars or candlesticks, depending on frequency and priceTypeState. Outside intraday,
 * when the key is "tkrFakeCell" and exactly one of the EPS surprise, sales surprise, insider,
 * splits or dividends flags is set, that flag chooses which extra series to load into line22,
 * line23 or line24. Overlays are then drawn from a second request manager's rows, and indicators
 * only outside intraday. Finally the indicator and volume axes are stacked downward from the top
 * of the right-axis range. The method relies on fields shared across the partial class: frequency,
 * the show flags, keyFirstPart, the request managers, and the series and axes of topChart.
 */
#region Using
using System;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.PriceActions.Technical;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using static DorteRo.ContextBase;
using Steema.TeeChart.Tools;

#endregion

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        /// <summary>
        /// cellName is sent only with the close and volume requests to requestManager; every other
        /// request uses "tkrFakeCell". The extra-series section near the end runs only when
        /// cellName itself equals "tkrFakeCell". All clearing happens before any fetch, so a series
        /// with no returned rows is left empty rather than showing stale points.
        /// </summary>
        private void correctTopView(System.String cellName)
        {
            // These arrays always come back in pairs, one requested with "D" and one with "V" for
            // the same field, and each pair is handed to a display helper together. The price
            // arrays are later reused to hold surprise, insider, split and dividend rows once the
            // price series are drawn.
            System.Data.DataRow[] priceCloseDataD = null;

            System.Data.DataRow[] tchOverlayPriceCloseDataV = null;
            System.Data.DataRow[] tchOverlayPriceCloseDataD = null;
            System.Data.DataRow[] tchOverlayPriceOpenDataV = null;
            System.Data.DataRow[] tchOverlayPriceHighDataD = null;
            System.Data.DataRow[] tchOverlayPriceHighDataV = null;
            System.Data.DataRow[] tchOverlayPriceLowDataV = null;
            System.Data.DataRow[] tchOverlayVolumeDataV = null;
            System.Data.DataRow[] tchOverlayVolumeDataD = null;

            System.Data.DataRow[] priceCloseDataV = null;

            System.Data.DataRow[] priceOpenDataD = null;
            System.Data.DataRow[] priceOpenDataV = null;
            System.Data.DataRow[] priceHighDataD = null;
            System.Data.DataRow[] priceHighDataV = null;
            System.Data.DataRow[] priceLowDataD = null;
            System.Data.DataRow[] priceLowDataV = null;
            System.Data.DataRow[] volumeDataD = null;
            System.Data.DataRow[] volumeDataV = null;

            System.Data.DataRow[] dbcmDataD = null;
            System.Data.DataRow[] dbcmDataV = null;

            //Invisible for indicators axies
            axis1.Visible = false;
            // Every indicator axis starts hidden; only the non-intraday layout step near the end
            // can make axis1, axis2 or axis3 visible again.
            axis2.Visible = false;
            axis3.Visible = false;
            axis4.Visible = false;
            axis2.Title.Caption = "";
            axis3.Title.Caption = "";
            // Resetting to 100 gives the right axis full height; the non-intraday path then lowers
            // it by the space taken by each stacked axis.
            topChart.Axes.Right.EndPosition = 100;

            points8.Clear();
            points8.Active = false;

            line22.Clear();
            line23.Clear();
            line24.Clear();
            
            // In intraday mode line1 is not cleared, so it keeps whatever points it already holds.
            // Those points are copied into line15 further down, and line1 is also the series shown
            // as price in intraday.
            if (this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
            {
                line1.Clear();
                line8.Clear();
                line8.Active = false;
            }
            else 
            {
                // line8 is shown only in intraday; otherwise it is emptied and hidden.
                line8.Active = true;
            }            

            candle1.Clear();
            candle2.Clear();

            volume1.Clear();
            line2.Clear();

            line3.Clear();
            line4.Clear();
            line5.Clear();
            line6.Clear();
            line7.Clear();
            points1.Clear();
            points2.Clear();
            points5.Clear();
            points6.Clear();

            line9.Clear();
            line10.Clear();
            line11.Clear();
            line12.Clear();
            line13.Clear();
            line14.Clear();
            line16.Clear();
            line17.Clear();
            line18.Clear();
            line19.Clear();
            line20.Clear();
            line21.Clear();

            bar3D1.Clear();
            bar3D2.Clear();

            // Because line9 and line12 are switched off here, the axis-layout step counts them as
            // active only if something later in this call turns them on again.
            line2.Active = false;
            line3.Active = false;
            line4.Active = false;
            line5.Active = false;
            line6.Active = false;
            line7.Active = false;
            line9.Active = false;
            line10.Active = false;
            line11.Active = false;
            line12.Active = false;
            line13.Active = false;
            line14.Active = false;
            line16.Active = false;
            line17.Active = false;
            line18.Active = false;
            line19.Active = false;
            line20.Active = false;
            line21.Active = false;

            points1.Active = false;
            points2.Active = false;
            points5.Active = false;
            points6.Active = false;
            bar3D1.Active = false;
            bar3D2.Active = false;

            points3.Active = false;
            points4.Active = false;

            //Just zero
            bar1.Clear();
            bar2.Clear();
            bar3.Clear();
            bar4.Clear();
            bar5.Clear();
            bar6.Clear();
            bar7.Clear();
            bar8.Clear();

            bar1.Active = false;
            bar2.Active = false;
            bar3.Active = false;
            bar4.Active = false;
            bar5.Active = false;
            bar6.Active = false;
            bar7.Active = false;
            bar8.Active = false;

            //Before gettind data from dataprovider I have to specify a key; coud be a security symbol or FakeCell
            //The second param order is important!
            //keyFirstPart+tkrFakeCell
            //Data for lines
            priceCloseDataD = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "D");
            priceCloseDataV = requestManager.GetResponseByKey(keyFirstPart, "PriceClose", null, cellName, "V");

            //Data for candle
            priceOpenDataD = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "D");
            priceOpenDataV = requestManager.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
            priceHighDataD = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "D");
            priceHighDataV = requestManager.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
            priceLowDataD = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "D");
            priceLowDataV = requestManager.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
            // Volume follows cellName like the close price, while open, high and low always use
            // "tkrFakeCell". The volume arrays fetched here are not the ones drawn; volume1 is
            // filled from the overlay manager's volume rows below.
            volumeDataD = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, cellName, "D");
            volumeDataV = requestManager.GetResponseByKey(keyFirstPart, "Volume", null, cellName, "V");

            // All eight price arrays must be non-empty before the candles are filled; volume is
            // not part of the test. If any array is empty, candle1 and candle2 stay cleared, and
            // so does line1 outside intraday.
            if (priceCloseDataD.Length != 0 && priceCloseDataV.Length != 0 && priceOpenDataD.Length != 0 && priceOpenDataV.Length != 0 && priceHighDataD.Length != 0 && priceHighDataV.Length != 0 && priceLowDataD.Length != 0 && priceLowDataV.Length != 0)
            {
                //display four-cotance-chart
                CommonFunctions.DisplayCompanyOHLCPriceData(candle1, CandleStyles.CandleBar, priceCloseDataD, priceOpenDataV, priceHighDataV, priceLowDataV, priceCloseDataV);
                // Both candle series get the same rows in different styles. The presentation
                // switch below then only has to toggle Active and never refetch.
                CommonFunctions.DisplayCompanyOHLCPriceData(candle2, CandleStyles.CandleStick, priceCloseDataD, priceOpenDataV, priceHighDataV, priceLowDataV, priceCloseDataV);
                
                if (this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
                {
                    // line1 is refilled from the close pair only outside intraday, matching the
                    // clear above that skips intraday.
                    CommonFunctions.DisplayCompanyData(line1, priceCloseDataD, priceCloseDataV, false);
                }
            }

            if (this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
            {
                // Exactly one of line1, candle1 and candle2 ends up active for each known
                // presentation; an unknown value leaves their Active flags as they were.
                switch (this.priceTypeState)
                {
                    case PricePresentAs.prcCandlesticks:
                        line1.Active = false;
                        candle2.Active = true;
                        candle1.Active = false;                        
                        break;
                    case PricePresentAs.prcOHLCBars:
                        line1.Active = false;
                        candle2.Active = false;
                        candle1.Active = true;                        
                        break;
                    case PricePresentAs.prcLine:
                        line1.Active = true;
                        candle1.Active = false;
                        candle2.Active = false;
                        break;
                    default: break;
                }
            }
            else
            {
                // Intraday always draws price as a line, whatever priceTypeState holds.
                line1.Active = true;
                candle1.Active = false;
                candle2.Active = false;
            }

            //Data for overlaies
            line15.Clear();

            //Data for TChart indicators and overlays
            tchOverlayPriceCloseDataD = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "D");
            tchOverlayPriceCloseDataV = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceClose", null, "tkrFakeCell", "V");
            tchOverlayPriceOpenDataV = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceOpen", null, "tkrFakeCell", "V");
            tchOverlayPriceHighDataV = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "V");
            tchOverlayPriceLowDataV = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceLow", null, "tkrFakeCell", "V");
            tchOverlayVolumeDataV = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "Volume", null, "tkrFakeCell", "V");
            tchOverlayVolumeDataD = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "Volume", null, "tkrFakeCell", "D");
            tchOverlayPriceHighDataD = this.requestManagerForDPforTchIndAndOvr.GetResponseByKey(keyFirstPart, "PriceHigh", null, "tkrFakeCell", "D");

            // line15 gets the overlay close pair only outside intraday, and only when close, high
            // and low are all non-empty.
            if (tchOverlayPriceCloseDataD != null && tchOverlayPriceCloseDataD.Length != 0 && tchOverlayPriceCloseDataV.Length != 0 && tchOverlayPriceHighDataV.Length != 0 && tchOverlayPriceHighDataV.Length != 0 && tchOverlayPriceLowDataV.Length != 0 && this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
            {
                CommonFunctions.DisplayCompanyData(line15, tchOverlayPriceCloseDataD, tchOverlayPriceCloseDataV, false);
            }

            // In intraday line15 becomes a point-by-point copy of line1. If line1 holds points
            // (t1,p1),(t2,p2),(t3,p3), line15 gets the same three pairs.
            if (this.frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                line15.Clear();
                for (int i = 0; i < line1.XValues.Count; i++)
                {
                    line15.Add(line1.XValues[i], line1.YValues[i]);
                }
            }
            else if (cellName == "tkrFakeCell")
            {
                // Each branch requires one flag true and the other four false. If two or more
                // flags are set, no extra series is loaded.
                if (this.showEpsSurp == true && this.showSalesSurp == false && this.showInsider == false && this.showSplits == false && this.showDividends == false)
                {
                    // ItIsNFMSurp switches both the cell and the command: false gives keyFirstPart
                    // with "EpsSurp", and true gives "SurpriseNFM" with "SurprisePers".
                    System.String epsSurpCell = (this.ItIsNFMSurp == false) ? "EpsSurp" : "SurprisePers";
                    System.String surpCmd = (this.ItIsNFMSurp == false) ? this.keyFirstPart : "SurpriseNFM";

                    priceCloseDataD = requestManager.GetResponseByKey(surpCmd, epsSurpCell, null, "tkrFakeCell", "D");
                    priceCloseDataV = requestManager.GetResponseByKey(surpCmd, epsSurpCell, null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(line22, priceCloseDataD, priceCloseDataV, false);


                    // Fresh Line objects are created on every call, so points merged during an
                    // earlier call cannot leak into this one.
                    lineHist = new Line();
                    lineHistDBCM = new Line();
                    lineEst = new Line();
                    lineEstDBCM = new Line();

                    // The non-NFM path merges a DBCM series into both the history and the estimate
                    // lines. The NFM path loads actual and estimate lines directly, without a
                    // merge.
                    if (!this.ItIsNFMSurp)
                    {
                        priceOpenDataD = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsHist", null, "tkrFakeCell", "D");
                        priceOpenDataV = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsHist", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHist, priceOpenDataD, priceOpenDataV, false);

                        dbcmDataD = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsDBCM", null, "tkrFakeCell", "D");
                        dbcmDataV = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsDBCM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHistDBCM, dbcmDataD, dbcmDataV, false);

                        // Merges lineHistDBCM into lineHist by X value: a matching X has its Y
                        // overwritten, and an unmatched X is appended. For example, lineHist X
                        // {1,2} with DBCM points (2,5),(3,7) gives Y 5 at X 2, plus a new point
                        // (3,7). IndexOf needs an exact double match, so X values that differ
                        // slightly count as new points.
                        for (int i = 0; i < lineHistDBCM.Count; i++)
                        {
                            int index = lineHist.XValues.IndexOf(lineHistDBCM.XValues[i]);

                            if (index != -1)
                            {
                                lineHist.YValues[index] = lineHistDBCM.YValues[i];
                            }
                            else
                            {
                                lineHist.Add(lineHistDBCM.XValues[i], lineHistDBCM.YValues[i]);
                            }
                        }

                        priceHighDataD = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstHist", null, "tkrFakeCell", "D");
                        priceHighDataV = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstHist", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEst, priceHighDataD, priceHighDataV, false);

                        priceLowDataD = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstDBCM", null, "tkrFakeCell", "D");
                        priceLowDataV = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstDBCM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEstDBCM, priceLowDataD, priceLowDataV, false);

                        // The same overwrite-or-append merge, applied to the estimate line with
                        // its DBCM counterpart.
                        for (int i = 0; i < lineEstDBCM.Count; i++)
                        {
                            int index = lineEst.XValues.IndexOf(lineEstDBCM.XValues[i]);

                            if (index != -1)
                            {
                                lineEst.YValues[index] = lineEstDBCM.YValues[i];
                            }
                            else
                            {
                                lineEst.Add(lineEstDBCM.XValues[i], lineEstDBCM.YValues[i]);
                            }
                        }
                    }
                    else
                    {
                        // The NFM data comes from requestManager rather than requestEpsAddManager,
                        // and lineHistDBCM and lineEstDBCM stay empty.
                        priceOpenDataD = requestManager.GetResponseByKey("SurpriseNFM", "ActNFM", null, "tkrFakeCell", "D");
                        priceOpenDataV = requestManager.GetResponseByKey("SurpriseNFM", "ActNFM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHist, priceOpenDataD, priceOpenDataV, false);

                        priceHighDataD = requestManager.GetResponseByKey("SurpriseNFM", "EstNFM", null, "tkrFakeCell", "D");
                        priceHighDataV = requestManager.GetResponseByKey("SurpriseNFM", "EstNFM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEst, priceHighDataD, priceHighDataV, false);
                    }
                }
                else if (this.showEpsSurp == false && this.showSalesSurp == true && this.showInsider == false && this.showSplits == false && this.showDividends == false)
                {
                    // Sales surprise fills line23 and rebuilds lineHist and lineEst the same way
                    // as the non-NFM EPS path, but through requestSalesAddManager and the Sales
                    // fields.
                    priceCloseDataD = requestManager.GetResponseByKey(keyFirstPart, "SalesSurp", null, "tkrFakeCell", "D");
                    priceCloseDataV = requestManager.GetResponseByKey(keyFirstPart, "SalesSurp", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(line23, priceCloseDataD, priceCloseDataV, false);


                    lineHist = new Line();
                    lineHistDBCM = new Line();
                    lineEst = new Line();
                    lineEstDBCM = new Line();

                    priceOpenDataD = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesHist", null, "tkrFakeCell", "D");
                    priceOpenDataV = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesHist", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineHist, priceOpenDataD, priceOpenDataV, false);

                    dbcmDataD = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesDBCM", null, "tkrFakeCell", "D");
                    dbcmDataV = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesDBCM", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineHistDBCM, dbcmDataD, dbcmDataV, false);

                    // Same overwrite-or-append merge as for EPS: a DBCM point replaces the Y of a
                    // history point with the same X, or is added if no such X exists.
                    for (int i = 0; i < lineHistDBCM.Count; i++)
                    {
                        int index = lineHist.XValues.IndexOf(lineHistDBCM.XValues[i]);

                        if (index != -1)
                        {
                            lineHist.YValues[index] = lineHistDBCM.YValues[i];
                        }
                        else
                        {
                            lineHist.Add(lineHistDBCM.XValues[i], lineHistDBCM.YValues[i]);
                        }
                    }

                    priceHighDataD = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstHist", null, "tkrFakeCell", "D");
                    priceHighDataV = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstHist", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineEst, priceHighDataD, priceHighDataV, false);

                    priceLowDataD = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstDBCM", null, "tkrFakeCell", "D");
                    priceLowDataV = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstDBCM", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineEstDBCM, priceLowDataD, priceLowDataV, false);

                    for (int i = 0; i < lineEstDBCM.Count; i++)
                    {
                        int index = lineEst.XValues.IndexOf(lineEstDBCM.XValues[i]);

                        if (index != -1)
                        {
                            lineEst.YValues[index] = lineEstDBCM.YValues[i];
                        }
                        else
                        {
                            lineEst.Add(lineEstDBCM.XValues[i], lineEstDBCM.YValues[i]);
                        }
                    }
                }
                else if (this.showEpsSurp == false && this.showSalesSurp == false && this.showInsider == true && this.showSplits == false && this.showDividends == false)
                {
                    // Insider rows go to line24 through the up/down variant of the display helper,
                    // with an extra true argument the other branches do not pass.
                    priceCloseDataD = requestManager.GetResponseByKey(keyFirstPart, "Insider", null, "tkrFakeCell", "D");
                    priceCloseDataV = requestManager.GetResponseByKey(keyFirstPart, "Insider", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyDataUpDown(line24, priceCloseDataD, priceCloseDataV, false, true);
                }
                else if (this.showEpsSurp == false && this.showSalesSurp == false && this.showInsider == false && this.showSplits == true && this.showDividends == false)
                {
                    // Splits share line24 with insider and dividends. This works because the flag
                    // test lets only one of these branches run per call.
                    priceCloseDataD = requestSplitsManager.GetResponseByKey("SplitsAdd", "SplitsDBCM", null, "tkrFakeCell", "D");
                    priceCloseDataV = requestSplitsManager.GetResponseByKey("SplitsAdd", "SplitsDBCM", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(line24, priceCloseDataD, priceCloseDataV, false);
                }
                else if (this.showEpsSurp == false && this.showSalesSurp == false && this.showInsider == false && this.showSplits == false && this.showDividends == true)
                {
                    // Daily uses a single combined ex-date-plus-value field. Weekly and every
                    // other frequency that reaches here (intraday cannot) fetch the ex-date and
                    // ex-value fields separately and pass all four arrays to one helper. The
                    // weekly and default cases make the same calls.
                    switch (this.frequency)
                    {
                        case KeyStatsCommonRequest.Frequency.daily:
                            {
                                priceCloseDataD = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDatePlusValue", null, "tkrFakeCell", "D");
                                priceCloseDataV = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDatePlusValue", null, "tkrFakeCell", "V");
                                CommonFunctions.DisplayCompanyDataNoZiro(line24, priceCloseDataD, priceCloseDataV, false);
                                break;
                            }
                        case KeyStatsCommonRequest.Frequency.weekly:
                            {
                                System.Data.DataRow[] dividendsExDate = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "D");
                                System.Data.DataRow[] dividendsExDateValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "V");

                                System.Data.DataRow[] dividendsExValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "D");
                                System.Data.DataRow[] dividendsExValueValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "V");

                                CommonFunctions.DisplayCompanyDivByExDataNoZiro(line24, dividendsExDate, dividendsExDateValue, dividendsExValue, dividendsExValueValue);
                                break;
                            }
                        default:
                            {
                                System.Data.DataRow[] dividendsExDate = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "D");
                                System.Data.DataRow[] dividendsExDateValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "V");

                                System.Data.DataRow[] dividendsExValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "D");
                                System.Data.DataRow[] dividendsExValueValue = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "V");

                                CommonFunctions.DisplayCompanyDivByExDataNoZiro(line24, dividendsExDate, dividendsExDateValue, dividendsExValue, dividendsExValueValue);

                                break;
                            }
                    }
                }
            }

            // line15 keeps its points but is hidden before the overlay step runs.
            line15.Active = false;
            // Overlays are drawn in both modes, while indicators are skipped in intraday. Both get
            // the arrays fetched from the overlay manager, not the cellName-based price arrays.
            DisplayOverlays(tchOverlayPriceCloseDataD, tchOverlayPriceHighDataD, tchOverlayPriceCloseDataV, tchOverlayPriceHighDataV, tchOverlayPriceLowDataV);
            if (this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
            {
                DisplayIndicators(tchOverlayPriceCloseDataD, tchOverlayPriceHighDataD, tchOverlayPriceCloseDataV, tchOverlayPriceHighDataV, tchOverlayPriceLowDataV);
            }
            if (this.frequency != KeyStatsCommonRequest.Frequency.intraDay)
            {
                // The axes are stacked from the top of the chart down, each 19 units tall with a
                // 2-unit gap. With all three shown, axis3 spans 81–100, axis2 60–79 and axis1
                // 39–58, and the right axis ends at 37. With only volume shown, axis1 spans 81–100
                // and the right axis ends at 79.
                int axisHeigh = 19;
                int distBetweenAxes = 2;
                int curHeigh = 100;

                // The order of these three blocks fixes the vertical order: the second indicator
                // sits on top, then the first indicator, then volume. Each axis is shown only if
                // its state is not tchNone and its line was left active by DisplayIndicators.
                if (this.secondIndState != IndicatorType.tchNone && line12.Active)
                {
                    this.axis3.Visible = true;
                    this.axis3.StartPosition = (curHeigh - axisHeigh);
                    this.axis3.EndPosition = curHeigh;
                    curHeigh -= axisHeigh + distBetweenAxes;
                }
                else
                {
                    this.axis3.Visible = false;
                }

                if (this.firstIndState != IndicatorType.tchNone && line9.Active)
                {
                    this.axis2.Visible = true;
                    this.axis2.StartPosition = (curHeigh - axisHeigh);
                    this.axis2.EndPosition = curHeigh;
                    curHeigh -= axisHeigh + distBetweenAxes;
                }
                else
                {
                    this.axis2.Visible = false;
                }

                // Volume is shown only when the checkbox is ticked and the second header line does
                // not contain "Indices". Reading Lines[1] assumes the header has at least two
                // lines.
                if (this.volumeCheckBox.Checked && topChart.Header.Lines[1].IndexOf("Indices") == -1)
                {
                    this.axis1.Visible = true;
                    this.axis1.StartPosition = (curHeigh - axisHeigh);
                    this.axis1.EndPosition = curHeigh;
                    curHeigh -= axisHeigh + distBetweenAxes;

                    // The volume axis takes its slot even when the volume rows are empty. In that
                    // case volume1 is not filled and its Active flag is not changed here.
                    if (tchOverlayVolumeDataD.Length != 0 && tchOverlayVolumeDataV.Length != 0)
                    {
                        CommonFunctions.DisplayCompanyVolumeData(volume1, tchOverlayVolumeDataD, tchOverlayVolumeDataV);
                        volume1.Active = true;
                    }
                }
                else
                {
                    volume1.Active = false;
                    this.axis1.Visible = false;
                }

                // The main price area ends where the top stacked axis begins, so price and
                // indicator panes do not overlap.
                topChart.Axes.Right.EndPosition = curHeigh;

                // These calls run only after every series has been filled, so they act on this
                // call's new points rather than on cleared series.
                ClearChartByBaseDate();
                ClearChartByEndDate();
                ClearChartByZoom();
                ClearOverlaysAndIndicatorsByMainPrice();
                // points4 gets two zero-valued points at line1's first and last X, spanning the
                // price range. If line1 is empty it stays empty; points3 is emptied and hidden.
                points3.Clear();
                points4.Clear();

                if (line1.XValues.Count > 0)
                {
                    points4.Add(line1.XValues[0], 0);
                    points4.Add(line1.XValues[line1.XValues.Count - 1], 0);                    
                }

                // One explicit refresh after all the data and layout changes on the non-intraday
                // path.
                topChart.Refresh();
            }
            else
            {
                // Intraday resets the layout to a single full-height price pane and turns off
                // every indicator line, volume and the 3D bars, whatever DisplayOverlays set.
                this.axis1.Visible = false;
                this.axis2.Visible = false;
                this.axis3.Visible = false;
                topChart.Axes.Right.EndPosition = 100;

                line9.Active = false;
                line10.Active = false;
                line11.Active = false;
                line12.Active = false;
                line13.Active = false;
                line14.Active = false;
               
                // Hide Volumes
                volume1.Active= false;
                
                bar3D1.Active = false;
                bar3D2.Active = false;
            }
        }
    }   
}
