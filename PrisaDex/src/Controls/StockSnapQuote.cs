/*
 * Fills a fixed 16-row by 5-column quote grid for one ticker by merging two sources. Update first
 * computes last price, change and percent change from the main form's local snapshot and price
 * dictionaries, storing them in three string fields with "N/A" marking a missing value. It then
 * fetches a comma-separated KEY=VALUE quote from a web endpoint and hands it to
 * UpdateStockSnalQuote, which prefers those stored fields and falls back to the response. The grid
 * changes only when the fetch succeeds with a non-empty body, so the stored fields must be set
 * before the parse runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Net;
using System.IO;
using System.Xml.Serialization;

using PrisaDex.Management;
using PrisaDex.Constants;

namespace PrisaDex.Controls
{
    public partial class StockSnapQuote : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Must be assigned before Update is called, because Update reads mainform.dataManager with
        /// no null check.
        /// </summary>
        public FormNew mainform = null;
        /// <summary>
        /// Last price, net change and percent change computed from local data. They are written by
        /// Update and InitPriceData and read later by UpdateStockSnalQuote, where "N/A" means the
        /// response values should be used instead.
        /// </summary>
        private String sLastPricePub;
        private String sNetChangePub;
        private String sPrcNetChangePub;

        public StockSnapQuote()
        {
            // Builds the fixed layout: the title row, the label columns 0 and 3, and the image
            // cell at row 1, column 2 that later shows the direction arrow.
            InitializeComponent();
        }

        /// <summary>
        /// Runs in two stages: local data first, then the web fetch. The local results only reach
        /// the screen through UpdateStockSnalQuote, so a skipped or failed fetch leaves the grid
        /// unchanged.
        /// </summary>
        public void Update(String ticker)
        {
            // Resets the published values so nothing from a previous ticker survives. If no
            // dictionary holds the key, InitPriceData is not called and all three stay "N/A".
            sLastPricePub = "N/A";
            sNetChangePub = "N/A";
            sPrcNetChangePub = "N/A";

            XmlDocument mXmlDoc = new XmlDocument();
            string actualKey = ticker;
            // Builds a 12-field tab-separated row shaped like a delayed snapshot. {1} lands in
            // field 2, which InitPriceData reads as the last price, and {2} lands in field 11,
            // which it reads as the previous close. The other fields are fixed filler.
            string dummyDataTemplate = "00\t{0}\t  {1}\t00:00\t-999900.0000\t-999900.0000\t-999900.0000\t-999900.00\t -999900\t  0.0000\t  0.0000\t  {2}";
            #region
            // The delayed snapshot is checked first. Only when it is absent are the MF, ETF and
            // plain price dictionaries tried, in that order. The real-time snapshot is read
            // independently below, so both sources can feed InitPriceData.
            if (mainform.dataManager.SnapshotDelayedQuotesDictionary.ContainsKey(actualKey) ||
                mainform.dataManager.SnapshotRealTimeQuotesDictionary.ContainsKey(actualKey) || 
                mainform.dataManager.priceDictionary.ContainsKey(actualKey) || 
                mainform.dataManager.priceMFDictionary.ContainsKey(actualKey) || 
                mainform.dataManager.priceETFDictionary.ContainsKey(actualKey)) 
            {
                String[] delayedItems = null;
                XmlNode realTimeNode = null;
                if (mainform.dataManager.SnapshotDelayedQuotesDictionary.ContainsKey(actualKey))
                {
                    // A delayed snapshot row is passed through unchanged, and InitPriceData
                    // indexes fields 2 and 11 of it.
                    delayedItems = mainform.dataManager.SnapshotDelayedQuotesDictionary[actualKey].Split('\t');
                }
                else if (mainform.dataManager.priceMFDictionary.ContainsKey(actualKey))
                {
                    String[] priceMFItems = mainform.dataManager.priceMFDictionary[actualKey].Split('\t');
                    // The last tab field is taken as the price. If it fails validation or is below
                    // 0.01, delayedItems stays null and change and percent become "N/A" unless the
                    // real-time node supplies a last price.
                    if (Management.CommonFunctions.ValidateValue(priceMFItems[priceMFItems.Length - 1]) && //Last Price
                        (Convert.ToDouble(priceMFItems[priceMFItems.Length - 1]) >= 0.01))
                    {
                        // Puts the same price in both the last and previous-close fields. With a
                        // price of 12.34 and no real-time last, InitPriceData gets last 12.34 and
                        // prevClose 12.34, giving change "0.00" and percent "0.00".
                        string dummyDataMF = String.Format(dummyDataTemplate, actualKey, priceMFItems[priceMFItems.Length - 1], priceMFItems[priceMFItems.Length - 1]);
                        delayedItems = dummyDataMF.Split('\t');
                    }                    
                }
                else if (mainform.dataManager.priceETFDictionary.ContainsKey(actualKey))
                {
                    String[] priceETFItems = mainform.dataManager.priceETFDictionary[actualKey].Split('\t');
                    if (Management.CommonFunctions.ValidateValue(priceETFItems[priceETFItems.Length - 1]) && //Last Price
                        (Convert.ToDouble(priceETFItems[priceETFItems.Length - 1]) >= 0.01))
                    {
                        // Field 2 gets "0.0001", which InitPriceData rejects as below 0.01, so
                        // only the previous close comes from this dictionary. A last price must
                        // then come from the real-time node, or change and percent stay "N/A".
                        string dummyDataETF = String.Format(dummyDataTemplate, actualKey, "0.0001", priceETFItems[priceETFItems.Length - 1]);
                        delayedItems = dummyDataETF.Split('\t');
                    }
                }
                else if (mainform.dataManager.priceDictionary.ContainsKey(actualKey))
                {
                    String[] priceItems = mainform.dataManager.priceDictionary[actualKey].Split('\t');
                    if (Management.CommonFunctions.ValidateValue(priceItems[priceItems.Length - 1]) && //Last Price
                        (Convert.ToDouble(priceItems[priceItems.Length - 1]) >= 0.01))
                    {
                        // Same shape as the ETF case: only field 11 carries the dictionary price,
                        // so change needs a real-time last.
                        string dummyDataPrice = String.Format(dummyDataTemplate, actualKey, "0.0001", priceItems[priceItems.Length - 1]);
                        delayedItems = dummyDataPrice.Split('\t');
                    }
                }
                if (mainform.dataManager.SnapshotRealTimeQuotesDictionary.ContainsKey(actualKey))
                {
                    // The stored real-time value is XML. SelectNodes("*") on the document returns
                    // its root element, whose "last" attribute InitPriceData reads.
                    mXmlDoc.LoadXml(mainform.dataManager.SnapshotRealTimeQuotesDictionary[actualKey]);
                    XmlNodeList XmlDocNodes = mXmlDoc.SelectNodes("*");
                    if (XmlDocNodes != null && XmlDocNodes.Count > 0)
                    {
                        realTimeNode = XmlDocNodes[0];
                    }
                }
                // Sets the three published fields from whichever sources were found above. Either
                // argument may be null.
                InitPriceData(actualKey, delayedItems, realTimeNode);
            }
            #endregion
            WebRequest myReq = null;
            WebResponse wrs = null;
            // The shared counter is increased by every failed fetch below. Once it exceeds 1,
            // later calls skip the request entirely and only the stored fields are refreshed.
            if (Management.CommonFunctions.countOfExcNT3 > 1)
                return;
            string respStr = null;
            // The ticker is substituted into the configured StockSnapQuote URL template.
            string url = String.Format(SettingsURLs.Default.StockSnapQuote, ticker);
            try
            {
                myReq = WebRequest.Create(url);
                // Uses the shared timeout, which the catch block below may have raised after
                // earlier timeouts.
                myReq.Timeout = ConstantsHolder.commonTimeOut;
                myReq.UseDefaultCredentials = true;
                myReq.Proxy.Credentials = CredentialCache.DefaultCredentials;
                wrs = myReq.GetResponse();
                // Reads up to 8192 bytes per call into a slightly larger buffer, and stops when
                // Read returns 0. Each chunk is decoded as ASCII, one byte per character, so a
                // chunk boundary never splits a character.
                int iReadBuffer = 8192;
                StringBuilder builder = new StringBuilder();
                byte[] readBuffer = new byte[iReadBuffer+100];
                Stream responseStream = wrs.GetResponseStream();
                string line = null;
                int count = 0;
                do {
                    count = responseStream.Read(readBuffer, 0, iReadBuffer);
                    if (count != 0)
                    {
                        line = System.Text.Encoding.ASCII.GetString(readBuffer, 0, count);
                        builder.Append(line);
                    }
                } while (count > 0); // any more data to read?
                respStr = builder.ToString();
                // The response is closed before parsing, so an exception inside
                // UpdateStockSnalQuote cannot leave it open. A successful parse also stamps the
                // current time on the main form's snap-quote label.
                if (respStr != null && respStr.Length > 0)
                {
                    wrs.Close();
                    CommonFunctions.WebLogReport(url, null, "Read Stock Expanded Quote: " + respStr);
                    UpdateStockSnalQuote(respStr);
                    CommonFunctions.main.labelUpdateSnapQuote.Text = DateTime.Now.ToString("MMM dd, yyyy  h:mm:ss tt");
                }
                else {
                    CommonFunctions.WebLogReport(url, wrs, "Empty Stock Expanded Quote");
                    wrs.Close();
                }
            }
            catch (Exception exc)
            {
                // Every failure counts toward the limit checked at the top of Update, including a
                // parse error thrown from UpdateStockSnalQuote.
                CommonFunctions.countOfExcNT3++;
                if (wrs != null)
                {
                    wrs.Close();
                }
                // A timeout is recognised only by the text "timed out" in the exception message.
                if (exc.Message.ToLower().Contains("timed out"))
                {
                    // Both timeouts are doubled while the common timeout is below the maximum, so
                    // the result can exceed the maximum. With 10 and a maximum of 15, the next
                    // value is 20 and then doubling stops.
                    if (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut)
                    {
                        ConstantsHolder.commonTimeOut *= 2;
                        ConstantsHolder.commonTimeForAsk *= 2;
                    }
                }
                CommonFunctions.ExceptionReport(exc, "Update Stock Expanded Quote. Server NT3");
            }
        }

        /// <summary>
        /// Sets the three published fields. A real-time last of at least 0.01 wins. Otherwise
        /// delayed field 2 is used unless it is the missing marker or below 0.01. lastPrice stays 0 when no
        /// price is found, which makes change and percent N/A.
        /// </summary>
        protected void InitPriceData(string ticker, String[] delayedItems, XmlNode realTimeNode)
        {
            #region
            // Trimming removes the leading spaces the template puts in fields 2 and 11. That makes
            // the exact comparison with "-999900.0000" and the numeric conversions below work on
            // the bare values.
            if (delayedItems != null)
            {
                for (int i = 0; i < delayedItems.Length; i++)
                {
                    delayedItems[i] = delayedItems[i].Trim();
                }
            }
            XmlAttributeCollection attributes = null;
            if (realTimeNode != null)
            {
                attributes = realTimeNode.Attributes;
            }
            StringBuilder destString = new StringBuilder();
            double lastPrice = 0;
            bool isValidData = true;
            // Reading the real-time "last" attribute comes first. lastPrice is taken from it only
            // when it passes validation.
            if ((attributes != null) && CommonFunctions.ValidateValue(attributes["last"].Value))
            {
                lastPrice = Convert.ToDouble(attributes["last"].Value);
                isValidData = (lastPrice >= 0.01);
            }
            else
            {
                isValidData = false;
            }
            if (isValidData)
            {
                sLastPricePub = lastPrice.ToString("#0.00");
            }
            else
            {
                // Discards a real-time value below 0.01 so it cannot feed the change math. For
                // example, last "0.005" sets lastPrice to 0.005, then fails the check and is reset
                // to 0 here.
                lastPrice = 0;
                if ((delayedItems != null) && CommonFunctions.ValidateValue(delayedItems[2]) && (delayedItems[2] != "-999900.0000"))
                {
                    if (Convert.ToDouble(delayedItems[2]) < 0.01)
                    {
                        sLastPricePub = "N/A";
                    }
                    else
                    {
                        lastPrice = Convert.ToDouble(delayedItems[2]);
                        sLastPricePub = lastPrice.ToString("#0.00");
                    }
                }
                else
                {
                    sLastPricePub = "N/A";
                }
            }
            if (delayedItems != null)
            {
                String sNetChange = null, sPrcNetChange = null;
                double change = 0, prcChange = 0, prevClose = 0;
                // Field 11 is the previous close. Values that are missing, equal to the marker or
                // below 0.01 leave prevClose at 0.
                if (CommonFunctions.ValidateValue(delayedItems[11]) && (delayedItems[11] != "-999900.0000") &&
                   (Convert.ToDouble(delayedItems[11]) >= 0.01))
                {
                    prevClose = Convert.ToDouble(delayedItems[11]);
                }
                // Change needs both a previous close and a last price. With last 10.50 and
                // prevClose 10.00, the change is "0.50" and the percent is (0.50 / 10.00) × 100 =
                // "5.00".
                if ((prevClose != 0) && (lastPrice != 0))
                {
                    change = lastPrice - prevClose;
                    sNetChange = change.ToString("#0.00");
                }
                else
                {
                    sNetChange = "N/A";
                }
                sNetChangePub = sNetChange;
                if ((prevClose != 0) && (lastPrice != 0))
                {
                    prcChange = ((lastPrice - prevClose) / prevClose * 100.0);
                    sPrcNetChange = prcChange.ToString("#0.00");
                }
                else
                {
                    sPrcNetChange = "N/A";
                }
                sPrcNetChangePub = sPrcNetChange;
            }
            else
            {
                sNetChangePub = "N/A";
                sPrcNetChangePub = "N/A";
            }
            #endregion
        }

        /// <summary>
        /// Parses the web response, fills the value columns 1 and 4, and sets the direction arrow
        /// and colours. Values computed locally by InitPriceData take precedence over the response
        /// for price, change and percent.
        /// </summary>
        private void UpdateStockSnalQuote(string data)
        {
            int i = 0;
            // The response is read as comma-separated KEY=VALUE pairs. Pairs without exactly one
            // '=' are dropped, and a value containing a comma is cut at it. Any key containing
            // NAME in any case is stored as NAME, and a later such key replaces an earlier one.
            // Dictionary.Add throws on any other repeated key, which Update's catch reports and
            // counts as a failed fetch.
            String[] items = data.Split(',');
            Dictionary<String,String> xmlDict = new Dictionary<String,String>();
            for (i = 0; i < items.Length; i++) {
                String[] vals = items[i].Split('=');
                if (vals.Length == 2) {
                    if (!vals[0].Trim().ToUpper().Contains("NAME"))
                        xmlDict.Add(vals[0].Trim(), vals[1].Trim());
                    else
                        xmlDict["NAME"] = vals[1].Trim();
                }
            }

            // The sheet is switched to Normal while cells are written and set back to ReadOnly at
            // the end. Layout is suspended until the final ResumeLayout.
            fpSpread1.SuspendLayout();
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
            // Row 0 is the five-column title cell. It keeps its previous text when the response
            // has no NAME key.
            if (xmlDict.ContainsKey("NAME")) {
                fpSpread1.Sheets[0].Cells[0, 0].Value = xmlDict["NAME"];
            }

            String date;
            int i32UpDown = 0;
            double d;
            int vol;
            String price = null, change = null, pctChange = null, bid = null, ask = null, dayHigh = null, dayLow = null, prevClose = null;
            String frWkHigh = null, frWkLow = null, open = null, pe = null, exDivDate = null, div = null, divDate = null, yield = null;
            String tradeVol = null, tradeSize = null, exch = null, bidAskSize = null, earnings = null, divAmt = null;
            String askSize = null, bidSize = null;
            // A locally computed price wins. LAST from the response is used only when the local
            // price is "N/A".
            if (sLastPricePub == "N/A") {
                if (xmlDict.ContainsKey("LAST")) {
                    if (Double.TryParse(xmlDict["LAST"], out d))
                        price = d.ToString("#0.00");
                    else price = "N/A";
                }
                else price = "N/A";
            } else price = sLastPricePub;
            if (xmlDict.ContainsKey("CLOSE")) {
                if (Double.TryParse(xmlDict["CLOSE"], out d))
                    prevClose = d.ToString("#0.00");
                else prevClose = "N/A";
            }
            else prevClose = "N/A";
            // Direction comes only from the sign characters in NET, and '+' is checked first. A
            // NET with no sign, or a missing NET, leaves the direction at 0, which clears the
            // arrow and whitens the change cells.
            if (xmlDict.ContainsKey("NET")) {
                if (xmlDict["NET"].IndexOf('+') != -1)
                    i32UpDown = 1;
                else if (xmlDict["NET"].IndexOf('-') != -1)
                    i32UpDown = -1;
                else
                    i32UpDown = 0;
                // If either local change value is missing, both are rebuilt. Change comes from
                // NET, and percent is computed from price and prevClose, which may come from
                // different sources. Price "10.50" and prevClose "10.00" give pctChange "5.00".
                if ((sNetChangePub == "N/A") || (sPrcNetChangePub == "N/A"))
                {
                    if (Double.TryParse(xmlDict["NET"], out d))
                        change = d.ToString("#0.00");
                    else change = "N/A";
                    if ((prevClose != "N/A") && (price != "N/A"))
                    {
                        // Both strings were produced by "#0.00" formatting above, so they convert
                        // back to numbers.
                        double lastP = Convert.ToDouble(price);
                        double prevCloseP = Convert.ToDouble(prevClose);
                        double prcChange = 0;
                        // A previous close at or below 0.001 gives "N/A" instead of dividing by a
                        // near-zero value.
                        if (prevCloseP > 0.001)
                        {
                            prcChange = ((lastP - prevCloseP) / prevCloseP * 100.0);
                            pctChange = prcChange.ToString("#0.00");
                        }
                        else
                        {
                            pctChange = "N/A";
                        }
                    }
                    else
                    {
                        pctChange = "N/A";
                    }
                }
                else
                {
                    change = sNetChangePub;
                    pctChange = sPrcNetChangePub;
                }
            }
            else
            {
                if ((sNetChangePub == "N/A") || (sPrcNetChangePub == "N/A"))
                {
                    change = "N/A";
                    pctChange = "N/A";
                }
                else
                {
                    change = sNetChangePub;
                    pctChange = sPrcNetChangePub;
                }
            }
            // Integer parsing rejects decimals and values beyond Int32, which show "N/A". "#,###"
            // renders 1234567 as "1,234,567" and renders 0 as an empty string.
            if (xmlDict.ContainsKey("VOLUME")) {
                if (Int32.TryParse(xmlDict["VOLUME"], out vol))
                    tradeVol = vol.ToString("#,###");
                else tradeVol = "N/A";
            }
            else tradeVol = "N/A";
            if (xmlDict.ContainsKey("SIZE")) {
                if (Int32.TryParse(xmlDict["SIZE"], out vol))
                    tradeSize = vol.ToString("#,###");
                else tradeSize = "N/A";
            }
            else tradeSize = "N/A";
            if (xmlDict.ContainsKey("EXCHANGE"))
                exch = xmlDict["EXCHANGE"];
            else exch = "N/A";
            if (xmlDict.ContainsKey("BIDASKSIZE")) {
                // Expects two integers joined by 'x'. "300x500" gives bid size "300" and ask size
                // "500", and any other number of parts makes both "N/A".
                String[] bidAskSizes = xmlDict["BIDASKSIZE"].Split('x');
                if (bidAskSizes.Length == 2) {
                    if (Int32.TryParse(bidAskSizes[0], out vol))
                        bidSize = vol.ToString("#,###");
                    else bidSize = "N/A";
                    if (Int32.TryParse(bidAskSizes[1], out vol))
                        askSize = vol.ToString("#,###");
                    else askSize = "N/A";
                }
                else {
                    bidSize = "N/A";
                    askSize = "N/A";
                }
            }
            else {
                bidSize = "N/A";
                askSize = "N/A";
            }
            if (xmlDict.ContainsKey("EARNINGS")) {
                if (Double.TryParse(xmlDict["EARNINGS"], out d))
                    earnings = d.ToString("#0.00");
                else earnings = "N/A";
            }
            else earnings = "N/A";
            // Any value containing lowercase "na" is "N/A". An 8-character value is rearranged
            // from characters 0-3, 4-5 and 6-7 into 4-5/6-7/0-3 and kept only if
            // CommonFunctions.ValidateDate accepts it. The result goes into divAmt, shown beside
            // the "Dividend Date" label.
            if (xmlDict.ContainsKey("DIVDATE")) {
                if (xmlDict["DIVDATE"].IndexOf("na") == -1) {
                    if (xmlDict["DIVDATE"].Length == 8) {
                        date = xmlDict["DIVDATE"].Substring(4, 2) + "/" + xmlDict["DIVDATE"].Substring(6, 2) + "/" + xmlDict["DIVDATE"].Substring(0, 4);
                        if (CommonFunctions.ValidateDate(date))
                            divAmt = date;
                        else divAmt = "N/A";
                    } else divAmt = "N/A";
                }
                else divAmt = "N/A";
            }
            else divAmt = "N/A";
            if (xmlDict.ContainsKey("HIGH")) {
                if (Double.TryParse(xmlDict["HIGH"], out d))
                    dayHigh = d.ToString("#0.00");
                else dayHigh = "N/A";
            } else
                dayHigh = "N/A";
            if (xmlDict.ContainsKey("LOW")) {
                if (Double.TryParse(xmlDict["LOW"], out d))
                    dayLow = d.ToString("#0.00");
                else dayLow = "N/A";
            } else
                dayLow = "N/A";
            if (xmlDict.ContainsKey("YRHIGH_DEC")) {
                if (Double.TryParse(xmlDict["YRHIGH_DEC"], out d))
                    frWkHigh = d.ToString("#0.00");
                else frWkHigh = "N/A";
            } else
                frWkHigh = "N/A";
            if (xmlDict.ContainsKey("YRLOW_DEC")) {
                if (Double.TryParse(xmlDict["YRLOW_DEC"], out d))
                    frWkLow = d.ToString("#0.00");
                else frWkLow = "N/A";
            } else
                frWkLow = "N/A";
            if (xmlDict.ContainsKey("OPEN")) {
                if (Double.TryParse(xmlDict["OPEN"], out d))
                    open = d.ToString("#0.00");
                else open = "N/A";
            }
            else open = "N/A";
            if (xmlDict.ContainsKey("PERATIO")) {
                if (Double.TryParse(xmlDict["PERATIO"], out d))
                    pe = d.ToString("#0.00");
                else pe = "N/A";
            } else pe = "N/A";
            if (xmlDict.ContainsKey("EXDIVDATE"))
            {
                if (xmlDict["EXDIVDATE"].IndexOf("na") == -1)
                {
                    if (xmlDict["EXDIVDATE"].Length == 8)
                    {
                        // Uses the same character rearrangement and validation as DIVDATE, shown
                        // beside the "Ex Div. Date" label.
                        date = xmlDict["EXDIVDATE"].Substring(4,2) + "/" + xmlDict["EXDIVDATE"].Substring(6, 2) + "/" + xmlDict["EXDIVDATE"].Substring(0, 4);
                        if (CommonFunctions.ValidateDate(date))
                            exDivDate = date;
                        else exDivDate = "N/A";
                    }
                    else exDivDate = "N/A";
                }
                else exDivDate = "N/A";
            } else
                exDivDate = "N/A";
            if (xmlDict.ContainsKey("DIVIDEND")) {
                if (Double.TryParse(xmlDict["DIVIDEND"], out d))
                    div = d.ToString("#0.00");
                else div = "N/A";
            }
            else div = "N/A";
            if (xmlDict.ContainsKey("YIELD")) {
                if (Double.TryParse(xmlDict["YIELD"], out d))
                    yield = d.ToString("#0.00");
                else yield = "N/A";
            }
            else yield = "N/A";
            if (xmlDict.ContainsKey("ASK")) {
                if (Double.TryParse(xmlDict["ASK"], out d))
                    ask = d.ToString("#0.00");
                else ask = "N/A";
            } else
                ask = "N/A";
            if (xmlDict.ContainsKey("BID")) {
                if (Double.TryParse(xmlDict["BID"], out d))
                    bid = d.ToString("#0.00");
                else bid = "N/A";
            } else
                bid = "N/A";

            // Rows 1 to 15 of column 1 line up with the left-hand labels the designer placed in
            // column 0, starting with the last trade price in row 1.
            fpSpread1_Sheet1.Cells[1, 1].Value = price;
            fpSpread1_Sheet1.Cells[2, 1].Value = change;
            fpSpread1_Sheet1.Cells[3, 1].Value = pctChange;
            fpSpread1_Sheet1.Cells[4, 1].Value = bid;
            fpSpread1_Sheet1.Cells[5, 1].Value = ask;
            fpSpread1_Sheet1.Cells[6, 1].Value = dayHigh;
            fpSpread1_Sheet1.Cells[7, 1].Value = dayLow;
            fpSpread1_Sheet1.Cells[8, 1].Value = prevClose;
            fpSpread1_Sheet1.Cells[9, 1].Value = frWkHigh;
            fpSpread1_Sheet1.Cells[10, 1].Value = frWkLow;
            fpSpread1_Sheet1.Cells[11, 1].Value = open;
            fpSpread1_Sheet1.Cells[12, 1].Value = pe;
            fpSpread1_Sheet1.Cells[13, 1].Value = exDivDate;
            fpSpread1_Sheet1.Cells[14, 1].Value = div;
            fpSpread1_Sheet1.Cells[15, 1].Value = yield;

            // Cell [1,2] is the image cell set up in the designer. Image 0 is keyed as the down
            // bitmap and image 1 as the up bitmap. Change and percent take the configured down or
            // up colour.
            if (i32UpDown == -1) {
                if (fpSpread1_Sheet1.Cells[1, 2].CellType is FarPoint.Win.Spread.CellType.ImageCellType)
                    fpSpread1_Sheet1.Cells[1, 2].Value = imageList1.Images[0];
                fpSpread1_Sheet1.Cells[2, 1].ForeColor = Properties.Settings.Default.ColorPriceDown;
                fpSpread1_Sheet1.Cells[3, 1].ForeColor = Properties.Settings.Default.ColorPriceDown;
            } else if (i32UpDown == 1) {
                if (fpSpread1_Sheet1.Cells[1, 2].CellType is FarPoint.Win.Spread.CellType.ImageCellType)
                    fpSpread1_Sheet1.Cells[1, 2].Value = imageList1.Images[1];
                fpSpread1_Sheet1.Cells[2, 1].ForeColor = Properties.Settings.Default.ColorPriceUp;
                fpSpread1_Sheet1.Cells[3, 1].ForeColor = Properties.Settings.Default.ColorPriceUp;
            } else {
                // With no direction, the arrow is removed and change and percent return to white.
                fpSpread1_Sheet1.Cells[1, 2].Value = null;
                fpSpread1_Sheet1.Cells[2, 1].ForeColor = System.Drawing.Color.White;
                fpSpread1_Sheet1.Cells[3, 1].ForeColor = System.Drawing.Color.White;
            }
            // Column 4 is filled only in the rows whose column-3 label has a value here. Its other
            // rows are never written.
            fpSpread1_Sheet1.Cells[1, 4].Value = tradeVol;
            fpSpread1_Sheet1.Cells[2, 4].Value = tradeSize;
            fpSpread1_Sheet1.Cells[3, 4].Value = exch;
            fpSpread1_Sheet1.Cells[4, 4].Value = bidSize;
            fpSpread1_Sheet1.Cells[5, 4].Value = askSize;
            fpSpread1_Sheet1.Cells[12, 4].Value = earnings;
            fpSpread1_Sheet1.Cells[13, 4].Value = divAmt;
            // Moves the active cell to the title, locks the sheet read-only and applies the
            // configured zoom before layout resumes.
            fpSpread1.Sheets[0].SetActiveCell(0, 0, true);
            fpSpread1.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
            fpSpread1.Sheets[0].ZoomFactor = Properties.Settings.Default.Zoom;
            fpSpread1.ResumeLayout(true);
        }
    }
}
