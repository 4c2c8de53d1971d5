/*
 * Fills the top chart's TeeChart Line series from row arrays returned by the request managers, and
 * derives a relative-performance table from the same responses. correctTopView runs once per chart
 * cell. For the ticker cell it may first draw one fundamentals or event overlay, chosen by the
 * show flags. For either cell it then fetches a paired "D"/"V" price response and passes both
 * arrays to CommonFunctions display helpers. CalculateRelativeValues rebuilds tblRelative by
 * matching ticker rows to comparison rows and dividing their growth values. The state methods flip
 * relativeTopButtonState, retitle the header and run the redisplay sequence under a wait cursor.
 */
using System;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using DorteRo.BaseControls;


using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalLevelHolder : BaseHolderControl
    {


        #region correct for changing complex scenario
        /// <summary>
        /// Clears and redraws the series that belong to cellName, which is "tkrFakeCell" for the
        /// ticker or "cmpFakeCell" for the comparison. Any other name skips all clearing, does the
        /// price fetch, and then returns without drawing. Every fetch is a pair of GetResponseByKey
        /// calls on the same keys, one with "D" and one with "V". In every display call below, the
        /// "D" array of a pair is passed before its "V" array.
        /// </summary>
        private void correctTopView(string cellName)
        {
            //strategy: not remove, but activate/deactivate
            //eps
            //sales
            //insiders
            //splits
            //dividends
            //totalReturn


            DataRow[] dr1 = null;
            DataRow[] vl1 = null;
            DataRow[] dr3 = null;
            DataRow[] vl11 = null;

            // drH/vlH hold the price response used by the final display branches; the other arrays
            // are scratch holders for the overlay and comparison fetches and are reassigned
            // freely.
            DataRow[] drH = null;
            DataRow[] vlH = null;

            DataRow[] drEH = null;
            DataRow[] vlEH = null;

            DataRow[] drE = null;
            DataRow[] vlE = null;

            DataRow[] vlEE = null;


            DataRow[] drEd1 = null;
            DataRow[] vlEd1 = null;


            DataRow[] drS1 = null;
            DataRow[] vlS1 = null;


            DataRow[] drDiv1 = null;
            DataRow[] vlDiv1 = null;
            DataRow[] drDiv2 = null;
            DataRow[] vlDiv2 = null;
            DataRow[] drDiv3 = null;
            DataRow[] vlDiv3 = null;



            // Ticker redraw: the four helper lines are set to null, so after this call they are
            // non-null only if the EPS or sales overlay branch below recreated them; the ticker
            // price, value and overlay series start empty.
            if (cellName == "tkrFakeCell")
            {
                lineHist = null;
                lineHistDBCM = null;
                lineEst = null;
                lineEstDBCM = null;

                line1.Clear();
                line7.Clear();
                line8.Clear();
                line10.Clear();
                line11.Clear();
            }

            // Comparison redraw: the comparison series are emptied first, so a "NONE" comparison
            // leaves them blank as well as inactive.
            if (cellName == "cmpFakeCell")
            {
                line2.Clear();
                line3.Clear();
                line6.Clear();
                if (context.compareCode == "NONE")
                {
                    line2.Active = false;
                    line3.Active = false;
                    line6.Active = false;
                    // The title shows the ticker name, with the ticker appended in parentheses
                    // when the name doesn't already contain it; for example, name "Alpha" and
                    // ticker "ALP" give "Alpha (ALP)", while a name that already includes "ALP" is
                    // used as is.
                    string title = CommonFunctions.GetTickerName(context.ticker);
                    if (!title.Contains(context.ticker))
                    {
                        title = string.Format("{0} ({1})", CommonFunctions.GetTickerName(context.ticker), context.ticker);
                    }
                    topChart.Header.Lines[1] = title;
                    return;
                }
                // Only line2 is switched back on here; line3 and line6 keep whatever Active value
                // they already had.
                line2.Active = true;
            }

            // sKeys is the second key for the main price fetch below; it defaults to keyFirstPart
            // and becomes "PriceAndDividend" only when price-plus-dividends is on and whoI isn't
            // partOfView.
            string sKeys = keyFirstPart;

            switch (cellName)
            {
                case "tkrFakeCell":
                    {
                        sKeys = showPricePlusDividends && whoI != whoIam.partOfView ? "PriceAndDividend" : keyFirstPart;
                        break;

                    }
                case "cmpFakeCell":
                    {
                        string valforswitch = context.compareCode;
                        // For the comparison cell the dividend-inclusive key is used only when
                        // compareCode is "TKR"; every other code keeps keyFirstPart.
                        switch (valforswitch)
                        {
                            case "TKR":
                                {
                                    sKeys = showPricePlusDividends && whoI != whoIam.partOfView ? "PriceAndDividend" : keyFirstPart;
                                    break;
                                }
                        }
                        break;
                    }
            }

            if (cellName == "tkrFakeCell")
            {
                // Exactly one of the five show flags must be set for an overlay to be drawn; with
                // none, or with two or more set, no branch matches and line8, line10 and line11
                // stay as cleared above.
                if (showEpsSurp && !showSalesSurp && !showInsider && !showSplits && !showDividends)
                {
                    // ItIsNFMSurp switches both keys: false gives (keyFirstPart, "EpsSurp") and
                    // true gives ("SurpriseNFM", "SurprisePers"); the result is drawn on line8.
                    string sCase1 = !ItIsNFMSurp ? "EpsSurp" : "SurprisePers";
                    string sCase2 = !ItIsNFMSurp ? keyFirstPart : "SurpriseNFM";
                    vlEE = requestManager.GetResponseByKey(sCase2, sCase1, null, "tkrFakeCell", "D");
                    drE = requestManager.GetResponseByKey(sCase2, sCase1, null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(line8, vlEE, drE, false);
                    // Fresh Line objects are created on every EPS pass; they are filled below, but
                    // this method does not add them to topChart.
                    lineHist = new Line();
                    lineHistDBCM = new Line();
                    lineEst = new Line();
                    lineEstDBCM = new Line();


                    // Outside NFM mode, history and estimates each come from two responses on
                    // requestEpsAddManager, a base one and a DBCM one, merged point by point.
                    if (!ItIsNFMSurp)
                    {

                        vlS1 = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsHist", null, "tkrFakeCell", "D");
                        drS1 = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsHist", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHist, vlS1, drS1, false);

                        vlEH = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsDBCM", null, "tkrFakeCell", "D");
                        drEH = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsDBCM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHistDBCM, vlEH, drEH, false);

                        // Merges DBCM points into lineHist by exact X match: a matching X has its
                        // Y overwritten, and an unmatched X is appended. For example, lineHist X
                        // {1, 2} with Y {10, 20} and DBCM X {2, 3} with Y {25, 30} ends with Y 25
                        // at X 2 and a new point (3, 30).
                        for (int i = 0; i < lineHistDBCM.Count; i++)
                        {
                            int index = lineHist.XValues.IndexOf(lineHistDBCM.XValues[i]);
                            if (index != -1) { lineHist.YValues[index] = lineHistDBCM.YValues[i]; }
                            else { lineHist.Add(lineHistDBCM.XValues[i], lineHistDBCM.YValues[i]); }
                        }

                        vlE = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstHist", null, "tkrFakeCell", "D");
                        drE = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstHist", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEst, vlE, drE, false);

                        drEd1 = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstDBCM", null, "tkrFakeCell", "D");
                        vlEd1 = requestEpsAddManager.GetResponseByKey("EpsAdd", "EpsEstDBCM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEstDBCM, drEd1, vlEd1, false);

                        // Same merge for estimates: DBCM values replace lineEst values at equal X,
                        // and DBCM-only X values are added.
                        for (int i = 0; i < lineEstDBCM.Count; i++)
                        {
                            int index = lineEst.XValues.IndexOf(lineEstDBCM.XValues[i]);
                            if (index != -1) { lineEst.YValues[index] = lineEstDBCM.YValues[i]; }
                            else { lineEst.Add(lineEstDBCM.XValues[i], lineEstDBCM.YValues[i]); }
                        }
                    }
                    else
                    {
                        // In NFM mode the actual and estimate series come from requestManager
                        // under "SurpriseNFM" with no DBCM merge, so lineHistDBCM and lineEstDBCM
                        // stay empty.
                        vlS1 = requestManager.GetResponseByKey("SurpriseNFM", "ActNFM", null, "tkrFakeCell", "D");
                        drS1 = requestManager.GetResponseByKey("SurpriseNFM", "ActNFM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineHist, vlS1, drS1, false);



                        vlE = requestManager.GetResponseByKey("SurpriseNFM", "EstNFM", null, "tkrFakeCell", "D");
                        drE = requestManager.GetResponseByKey("SurpriseNFM", "EstNFM", null, "tkrFakeCell", "V");
                        CommonFunctions.DisplayCompanyData(lineEst, vlE, drE, false);


                    }
                }
                else if (!showEpsSurp && showSalesSurp && !showInsider && !showSplits && !showDividends)
                {
                    // Sales surprise mirrors the EPS path but always uses keyFirstPart, draws on
                    // line10 and has no NFM variant.
                    vlEE = requestManager.GetResponseByKey(keyFirstPart, "SalesSurp", null, "tkrFakeCell", "D");
                    drE = requestManager.GetResponseByKey(keyFirstPart, "SalesSurp", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(line10, vlEE, drE, false);
                    lineHist = new Line();
                    lineHistDBCM = new Line();
                    lineEst = new Line();
                    lineEstDBCM = new Line();

                    // History and estimate lines again come from base plus DBCM responses, this
                    // time on requestSalesAddManager, and are merged the same way as for EPS.
                    vlS1 = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesHist", null, "tkrFakeCell", "D");
                    drS1 = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesHist", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineHist, vlS1, drS1, false);

                    vlEH = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesDBCM", null, "tkrFakeCell", "D");
                    drEH = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesDBCM", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineHistDBCM, vlEH, drEH, false);

                    for (int i = 0; i < lineHistDBCM.Count; i++)
                    {
                        int index = lineHist.XValues.IndexOf(lineHistDBCM.XValues[i]);
                        if (index != -1) { lineHist.YValues[index] = lineHistDBCM.YValues[i]; }
                        else { lineHist.Add(lineHistDBCM.XValues[i], lineHistDBCM.YValues[i]); }
                    }

                    vlE = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstHist", null, "tkrFakeCell", "D");
                    drE = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstHist", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineEst, vlE, drE, false);

                    drEd1 = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstDBCM", null, "tkrFakeCell", "D");
                    vlEd1 = requestSalesAddManager.GetResponseByKey("SalesAdd", "SalesEstDBCM", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyData(lineEstDBCM, drEd1, vlEd1, false);

                    for (int i = 0; i < lineEstDBCM.Count; i++)
                    {
                        int index = lineEst.XValues.IndexOf(lineEstDBCM.XValues[i]);
                        if (index != -1) { lineEst.YValues[index] = lineEstDBCM.YValues[i]; }
                        else { lineEst.Add(lineEstDBCM.XValues[i], lineEstDBCM.YValues[i]); }
                    }
                }
                else if (!showEpsSurp && !showSalesSurp && showInsider && !showSplits && !showDividends)
                {
                    // Insider rows are drawn on line11 with DisplayCompanyDataUpDown instead of
                    // DisplayCompanyData, and no helper lines are created for this overlay.
                    vlEE = requestManager.GetResponseByKey(keyFirstPart, "Insider", null, "tkrFakeCell", "D");
                    drE = requestManager.GetResponseByKey(keyFirstPart, "Insider", null, "tkrFakeCell", "V");
                    CommonFunctions.DisplayCompanyDataUpDown(line11, vlEE, drE, false, true);

                }
                else if (!showEpsSurp && !showSalesSurp && !showInsider && showSplits && !showDividends)
                {
                    // Splits use only the DBCM response from requestSplitsManager, drawn on
                    // line11.
                    vlS1 = requestSplitsManager.GetResponseByKey("SplitsAdd", "SplitsDBCM", null, "tkrFakeCell", "D");
                    drS1 = requestSplitsManager.GetResponseByKey("SplitsAdd", "SplitsDBCM", null, "tkrFakeCell", "V");

                    CommonFunctions.DisplayCompanyData(line11, vlS1, drS1, false);
                }
                else if (!showEpsSurp && !showSalesSurp && !showInsider && !showSplits && showDividends)
                {
                    // Daily frequency reads one combined ex-date-plus-value response. Weekly and
                    // every other frequency read the ex-date and ex-value responses separately and
                    // pass all four arrays to DisplayCompanyDivByExDataNoZiro. All three cases
                    // draw on line11.
                    switch (frequency)
                    {
                        case KeyStatsCommonRequest.Frequency.daily:
                            {
                                drDiv3 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDatePlusValue", null, "tkrFakeCell", "D");
                                vlDiv3 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDatePlusValue", null, "tkrFakeCell", "V");
                                CommonFunctions.DisplayCompanyDataNoZiro(line11, drDiv3, vlDiv3, false);
                                break;
                            }

                        case KeyStatsCommonRequest.Frequency.weekly:
                            {
                                drDiv1 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "D");
                                vlDiv1 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "V");
                                drDiv2 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "D");
                                vlDiv2 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "V");
                                CommonFunctions.DisplayCompanyDivByExDataNoZiro(line11, drDiv1, vlDiv1, drDiv2, vlDiv2);
                                break;
                            }
                        default:
                            {
                                drDiv1 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "D");
                                vlDiv1 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExDate", null, "tkrFakeCell", "V");
                                drDiv2 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "D");
                                vlDiv2 = requestDividendsManager.GetResponseByKey("DividendsAdd", "DividendsExValue", null, "tkrFakeCell", "V");
                                CommonFunctions.DisplayCompanyDivByExDataNoZiro(line11, drDiv1, vlDiv1, drDiv2, vlDiv2);
                                break;
                            }
                    }



                }
            }


            // The main price fetch runs for every cell name that reaches this point, after any
            // overlay above.
            drH = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, cellName, "D");
            vlH = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, cellName, "V");


            // If either array is empty, the fetch is retried with keyFirstPart as both keys, so a
            // missing "PriceAndDividend" response falls back to the plain series; when the retry
            // is also empty, nothing below draws and the cleared series stay empty.
            if (drH.Length == 0 || vlH.Length == 0)
            {
                drH = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "D");
                vlH = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, cellName, "V");
            }
            if (drH.Length != 0 && vlH.Length != 0)
            {
                // These negated checks route the ticker cell to the final else, the comparison
                // cell to the compareCode switch, and any other name to an early return.
                if (!(cellName == "tkrFakeCell"))
                {
                    if (!(cellName == "cmpFakeCell"))
                    {
                        return;
                    }
                    else
                    {
                        string valforswitch = context.compareCode;
                        switch (valforswitch)
                        {
                            case "TKR":
                                {
                                    // Dividend-inclusive comparison: line2 gets the total-return
                                    // performance line and line6 the same in dollars on the right
                                    // axis, both built from the "PriceAndDividend" and plain
                                    // responses.
                                    if (showPricePlusDividends && whoI != whoIam.partOfView)
                                    {
                                        line6.VertAxis = VerticalAxis.Right;
                                        dr1 = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "D");
                                        vl1 = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "cmpFakeCell", "V");
                                        dr3 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
                                        vl11 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");
                                        // Only the "PriceAndDividend" "D" array is checked; when
                                        // it is empty, both lines are drawn from drH/vlH instead,
                                        // as in the branch without dividends.
                                        if (dr1.Length != 0)
                                        {
                                            CommonFunctions.DisplayTotalReturnPerformance(line2, dr1, vl1, dr3, vl11);
                                            CommonFunctions.DisplayTotalReturnPerformanceInDollars(line6, dr1, vl1,
                                                                                                    dr3, vl11);
                                        }
                                        else
                                        {
                                            line6.VertAxis = VerticalAxis.Right;
                                            if (itIsReturnsPerformance)
                                            {
                                                CommonFunctions.DisplayReturnsGrowthLine(line2, drH, vlH, false, false);
                                            }
                                            else
                                            {
                                                CommonFunctions.DisplayGrowthLine(line2, drH, vlH, false);
                                            }
                                            CommonFunctions.DisplayCompanyData(line6, drH, vlH, false);
                                        }
                                    }
                                    else
                                    {
                                        // Without dividends, line2 shows growth (as a returns line
                                        // when itIsReturnsPerformance is set), and line6 shows the
                                        // raw values on the right axis.
                                        line6.VertAxis = VerticalAxis.Right;
                                        if (itIsReturnsPerformance)
                                        {
                                            CommonFunctions.DisplayReturnsGrowthLine(line2, drH, vlH, false, false);
                                        }
                                        else
                                        {
                                            CommonFunctions.DisplayGrowthLine(line2, drH, vlH, false);
                                        }
                                        CommonFunctions.DisplayCompanyData(line6, drH, vlH, false);
                                    }
                                    break;
                                }
                            case "MFTKR":
                                {
                                    // For "MFTKR" in returns mode only line2 is drawn, so line6
                                    // stays empty; the right-axis value line is drawn only in the
                                    // growth branch.
                                    if (itIsReturnsPerformance)
                                    {
                                        CommonFunctions.DisplayReturnsGrowthLine(line2, drH, vlH, false, false);
                                    }
                                    else
                                    {
                                        // Weekly data is converted by ConvertDataByFrequency
                                        // before drawing, and the converted arrays replace drH/vlH
                                        // for both line2 and line6.
                                        if (frequency == KeyStatsCommonRequest.Frequency.weekly)
                                        {
                                            DataRow[] drH1 = null;
                                            DataRow[] vlH1 = null;
                                            CommonFunctions.ConvertDataByFrequency(drH, vlH, out drH1, out vlH1, frequency);
                                            drH = drH1;
                                            vlH = vlH1;
                                        }
                                        CommonFunctions.DisplayGrowthLine(line2, drH, vlH, false);
                                        line6.VertAxis = VerticalAxis.Right;
                                        CommonFunctions.DisplayCompanyData(line6, drH, vlH, false);
                                    }
                                    break;
                                }
                            default:
                                {
                                    if (itIsReturnsPerformance)
                                    {
                                        CommonFunctions.DisplayReturnsGrowthLine(line2, drH, vlH, false, false);
                                    }
                                    else
                                    {
                                        CommonFunctions.DisplayGrowthLine(line2, drH, vlH, false);
                                    }

                                    // Here the dollar total return gets drH/vlH as both its
                                    // price-and-dividend input and its plain input, since no
                                    // separate plain fetch is made on this path.
                                    if (showPricePlusDividends && whoI != whoIam.partOfView)
                                    {
                                        line6.VertAxis = VerticalAxis.Right;
                                        CommonFunctions.DisplayTotalReturnPerformanceInDollars(line6, drH, vlH,
                                                                                                             drH, vlH);
                                    }
                                    else
                                    {
                                        line6.VertAxis = VerticalAxis.Right;
                                        CommonFunctions.DisplayCompanyData(line6, drH, vlH, false);
                                    }
                                    break;
                                }
                        }


                        // Each extra ticker's responses are keyed by prefixing the ticker to both
                        // keys, with "FakeTicker" as the cell name. Its "Price" response is
                        // fetched twice, into dr3/vl11 and into drH/vlH, which overwrites the main
                        // comparison arrays for the rest of the method.
                        for (int i = 0; i < setOfAdditionalTickers.Count; i++)
                        {
                            string tVariable = setOfAdditionalTickers[i];
                            dr1 = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                         tVariable + "PriceDividend", null, "FakeTicker",
                                                                         "D");
                            vl1 = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                         tVariable + "PriceDividend", null, "FakeTicker",
                                                                         "V");

                            dr3 = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                             tVariable + "Price", null, "FakeTicker", "D");
                            vl11 = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                              tVariable + "Price", null, "FakeTicker", "V");

                            drH = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                             tVariable + "Price", null, "FakeTicker", "D");
                            vlH = requestAddCommpareManager.GetResponseByKey(tVariable + keyFirstPart,
                                                                             tVariable + "Price", null, "FakeTicker", "V");

                            // These locals hide the line3 field within the loop, so the field
                            // line3 cleared at the start is not touched here.
                            Line line3 = null;
                            Line line4 = null;


                            // Index i picks a fixed pair of series: 0 gives line12/line13, 1 gives
                            // line14/line15, and so on up to 7 with line26/line27; only these
                            // eight indexes have a pair.
                            switch (i)
                            {
                                case 0:
                                    line3 = line12;
                                    line4 = line13;
                                    break;
                                case 1:
                                    line3 = line14;
                                    line4 = line15;
                                    break;
                                case 2:
                                    line3 = line16;
                                    line4 = line17;
                                    break;
                                case 3:
                                    line3 = line18;
                                    line4 = line19;
                                    break;
                                case 4:
                                    line3 = line20;
                                    line4 = line21;
                                    break;
                                case 5:
                                    line3 = line22;
                                    line4 = line23;
                                    break;
                                case 6:
                                    line3 = line24;
                                    line4 = line25;
                                    break;
                                case 7:
                                    line3 = line26;
                                    line4 = line27;
                                    break;
                            }

                            // Both series of a pair take the color at the same index of
                            // collorsList, so collorsList needs an entry for each extra ticker.
                            line3.Brush.Color = collorsList[i];
                            line4.Brush.Color = collorsList[i];

                            // Extra tickers follow the same choice as the "TKR" comparison: total
                            // return when the "PriceDividend" "D" array has rows, otherwise growth
                            // on line3 and raw values on line4.
                            if (showPricePlusDividends && whoI != whoIam.partOfView)
                            {
                                if (dr1.Length != 0)
                                {
                                    CommonFunctions.DisplayTotalReturnPerformance(line3, dr1, vl1, dr3, vl11);
                                    CommonFunctions.DisplayTotalReturnPerformanceInDollars(line4, dr1, vl1, dr3,
                                                                                           vl11);
                                }
                                else
                                {
                                    // In this fallback the value line goes on the right axis,
                                    // like the comparison path above.
                                    line4.VertAxis = VerticalAxis.Right;
                                    if (itIsReturnsPerformance)
                                    {
                                        CommonFunctions.DisplayReturnsGrowthLine(line3, drH, vlH, false, false);
                                    }
                                    else
                                    {
                                        CommonFunctions.DisplayGrowthLine(line3, drH, vlH, false);
                                    }
                                    CommonFunctions.DisplayCompanyData(line4, drH, vlH, false);
                                }
                            }
                            else
                            {
                                // Without dividends, line4 goes on the right axis, matching line6
                                // for the comparison and line7 for the ticker.
                                line4.VertAxis = VerticalAxis.Right;
                                if (itIsReturnsPerformance)
                                {
                                    CommonFunctions.DisplayReturnsGrowthLine(line3, drH, vlH, false, false);
                                }
                                else
                                {
                                    CommonFunctions.DisplayGrowthLine(line3, drH, vlH, false);
                                }
                                CommonFunctions.DisplayCompanyData(line4, drH, vlH, false);
                            }

                        }
                    }
                }
                else
                {
                    // Ticker cell: same dividend choice as the "TKR" comparison but on line1 and
                    // line7. The growth line here is never the returns variant, because
                    // itIsReturnsPerformance isn't checked on this path.
                    if (showPricePlusDividends && whoI != whoIam.partOfView)
                    {
                        line7.VertAxis = VerticalAxis.Right;
                        dr1 = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "D");
                        vl1 = requestManager.GetResponseByKey(keyFirstPart, "PriceAndDividend", null, "tkrFakeCell", "V");
                        dr3 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "D");
                        vl11 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "tkrFakeCell", "V");
                        if (dr1.Length != 0)
                        {
                            CommonFunctions.DisplayTotalReturnPerformance(line1, dr1, vl1, dr3, vl11);
                            CommonFunctions.DisplayTotalReturnPerformanceInDollars(line7, dr1, vl1,
                                                                                    dr3, vl11);
                        }
                        else
                        {
                            line7.VertAxis = VerticalAxis.Right;
                            CommonFunctions.DisplayGrowthLine(line1, drH, vlH, false);
                            CommonFunctions.DisplayCompanyData(line7, drH, vlH, false);
                        }
                    }
                    else
                    {
                        line7.VertAxis = VerticalAxis.Right;
                        CommonFunctions.DisplayGrowthLine(line1, drH, vlH, false);
                        CommonFunctions.DisplayCompanyData(line7, drH, vlH, false);
                    }
                }
            }
        }

        #endregion







        #region correct for relative performance

        /// <summary>
        /// Builds tblRelative with one row per ticker date that finds a comparison match. Both
        /// sides are converted to growth values. Each ticker row inside the start/end window is
        /// matched to a comparison row by its "D" value. The row's value is the ratio of the two
        /// growth factors as a string, or "N/A". Timing is recorded as two StatisticsManager steps.
        /// When either side has no rows, tblRelative stays null and the method returns after the
        /// first step.
        /// </summary>
        private void CalculateRelativeValues()
        {

            DataRow[] drH11 = null;
            DataRow[] vl11 = null;

            DataRow[] drH22 = null;
            DataRow[] vl22 = null;


            // Uses the same key choice as correctTopView's ticker cell, applied to both sides, so
            // ticker and comparison are compared on the same kind of series.
            string sKeys = showPricePlusDividends && whoI != whoIam.partOfView ? "PriceAndDividend" : keyFirstPart;

            drH11 = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, "tkrFakeCell", "D");
            vl11 = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, "tkrFakeCell", "V");

            // When the chosen series has no rows, the ticker falls back to the "PricePerformance"
            // response. The comparison side has its own fallback below.
            if (drH11.Length == 0)
            {
                drH11 = requestManager.GetResponseByKey(keyFirstPart, "PricePerformance", null, "tkrFakeCell", "D");
                vl11 = requestManager.GetResponseByKey(keyFirstPart, "PricePerformance", null, "tkrFakeCell", "V");
            }

            drH22 = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, "cmpFakeCell", "D");
            vl22 = requestManager.GetResponseByKey(keyFirstPart, sKeys, null, "cmpFakeCell", "V");

            // When the chosen series has no rows, the comparison falls back to its plain series,
            // as correctTopView does for the same cell.
            if (drH22.Length == 0)
            {
                drH22 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "D");
                vl22 = requestManager.GetResponseByKey(keyFirstPart, keyFirstPart, null, "cmpFakeCell", "V");
            }

            DataRow[] drH3 = null;
            DataRow[] vl3 = null;

            // These indexes are filled by GetStartPeriods and GetEndPeriods and stay 0 when those
            // helpers aren't reached.
            int startIndex = 0, startIndex1 = 0;
            int endIndex = 0, endIndex1 = 0;



            //clear
            tblRelative = null;

            //search the start
            //search the end

            StepPerformance step1 = null;
            // The step is opened before the data check and finished after it whether or not data
            // was prepared, so every call records a "Prepare Growth Lines" step.
            step1 = StatisticsManager.currentAction.AddStep("Prepare Growth Lines");
            // Requires ticker "D" and "V" rows and comparison "D" rows before any growth
            // conversion is attempted.
            if (drH11 != null && drH11.Length != 0 && vl11.Length != 0 && drH22 != null && drH22.Length != 0)
            {
                CommonFunctions.GetStartPeriods(drH11, drH22, ref startIndex, ref startIndex1);
                CommonFunctions.GetEndPeriods(drH11, drH22, ref endIndex, ref endIndex1);
                // Clone copies only the columns of the ticker table, so tblRelative starts empty
                // with the same schema; the rows built below fill its "value" and "dateOfValue"
                // columns.
                if (drH11.Length != 0) { tblRelative = drH11[0].Table.Clone(); }
                //convert to the growth values
                drH3 = new DataRow[vl11.Length];
                // drH3 receives the ticker growth rows and vl3 the comparison growth rows; vl3 is
                // later indexed by positions found in drH22, so the two comparison arrays must
                // stay in step.
                CommonFunctions.ConvertToGrowthValues(drH11, vl11, drH3);
                vl3 = new DataRow[vl22.Length];
                CommonFunctions.ConvertToGrowthValues(drH22, vl22, vl3);
            }
            step1.FinishStep();
            // Without a prepared table there is nothing to compute, and the second timing step is
            // never opened.
            if (tblRelative == null) { return; }
            step1 = StatisticsManager.currentAction.AddStep("Calculate Relative Line");
            // The loop walks the ticker rows, but only indexes from startIndex1 to endIndex1 with
            // a non-null growth row are used.
            int minLength = drH11.Length;
            string sV0 = null;
            string sV1 = null;
            // compareIndex starts at startIndex, so the first lookup in drH22 begins there and
            // later lookups begin at the previous match, keeping the search moving forward.
            int compareIndex = startIndex;
            string lookFor = null;
            for (int i = 0; i < minLength; i++)
            {
                if (i >= startIndex1 && i <= endIndex1 && drH3[i] != null)
                {
                    // The ticker's "D" value is the lookup key and is also stored as the relative
                    // row's dateOfValue.
                    lookFor = (string)drH11[i]["value"];
                    if (compareIndex == startIndex) { compareIndex = CommonFunctions.GetIndexForCalculateRelativeFast(lookFor, drH22, startIndex); }
                    else if (compareIndex != -1)
                    {
                        // Once a lookup returns -1, compareIndex stays -1 and no further relative rows are
                        // added for the rest of the loop.
                        compareIndex = CommonFunctions.GetIndexForCalculateRelativeFast(lookFor, drH22, compareIndex);
                    }
                    if (compareIndex != -1)
                    {
                        // The row is added with "N/A" before the values are checked, so every
                        // matched date gets a row even when a value is invalid or the ratio can't
                        // be formed.
                        DataRow dr1 = tblRelative.NewRow();
                        dr1["value"] = "N/A";
                        dr1["dateOfValue"] = lookFor;
                        tblRelative.Rows.Add(dr1);
                        //take the values - subst and - divide
                        sV0 = (string)drH3[i]["value"];
                        sV1 = (string)vl3[compareIndex]["value"];
                        if (CommonFunctions.ValidateValue(sV0))
                        {
                            if (CommonFunctions.ValidateValue(sV1))
                            {
                                double dd1 = Convert.ToDouble(sV0);
                                double dd2 = Convert.ToDouble(sV1);
                                double dd3 = 0;

                                // Each growth value v is scaled to a factor v * 100 + 100; a zero
                                // comparison factor, which happens at dd2 = -1, yields "N/A"
                                // instead of a division by zero.
                                if (dd2 * 100 + 100 == 0) { dr1["value"] = "N/A"; }
                                else
                                {
                                    // Worked example: dd1 = 0.2 and dd2 = 0.1 give (20 + 100) /
                                    // (10 + 100) = 120 / 110 ≈ 1.0909, which CorrectRelativeResult
                                    // adjusts before it is stored as a string.
                                    dd3 = (dd1 * 100 + 100) / (dd2 * 100 + 100);
// ReSharper disable AssignNullToNotNullAttribute
                                    dr1["value"] = CommonFunctions.CorrectRelativeResult(dd3).ToString();
// ReSharper restore AssignNullToNotNullAttribute
                                }
                            }
                            else
                            { dr1["value"] = "N/A"; }
                        }
                        else
                        { dr1["value"] = "N/A"; }
                    }
                }
            }
            // Finishes the "Calculate Relative Line" step, which every call that got past the null
            // table check reaches.
            step1.FinishStep();
        }

        /// <summary>
        /// True only in the hsLineRelative top state; other HolderTopState values give false.
        /// </summary>
        private bool NeedRelative()
        {
            return holderTopState == HolderTopState.hsLineRelative;
        }


        #endregion

        #region state methods

        /// <summary>
        /// Flips relativeTopButtonState between hrvAbsolute and hrvRelative; any other value is
        /// left unchanged.
        /// </summary>
        private void CorrectRelativeTopButton()
        {
            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    relativeTopButtonState = RelativeTopButtonState.hrvRelative;
                    break;
                case RelativeTopButtonState.hrvRelative:
                    relativeTopButtonState = RelativeTopButtonState.hrvAbsolute;
                    break;

            }
        }

        private void CorrectTitlesByState()
        {
            switch (relativeTopButtonState)
            {
                case RelativeTopButtonState.hrvAbsolute:
                    topChart.Header.Lines[0] = "Relative " + topChart.Header.Lines[0];
                    break;
                case RelativeTopButtonState.hrvRelative:
                    topChart.Header.Lines[0] = topChart.Header.Lines[0].Replace("Relative ", "");
                    break;
            }
        }


        /// <summary>
        /// Runs the relative/absolute toggle and redisplay in a fixed order: the button state flips
        /// first, so SetTopState, DoDisplay and DisplayCorrectPresentation all run after the
        /// change, and the wait cursor covers the whole sequence until Default is restored.
        /// </summary>
        private void SetHolderCommonState()
        {
            bool bSave = GetScale() == TypeOfScale.isLogarithmicE || GetScale() == TypeOfScale.isLogarithmic10;
            Cursor = Cursors.WaitCursor;
            //now set state of button
            CorrectRelativeTopButton();
            SetTopState();
            DoDisplay();
            DisplayCorrectPresentation();

            Cursor = Cursors.Default;
        }

        #endregion




    }
}
