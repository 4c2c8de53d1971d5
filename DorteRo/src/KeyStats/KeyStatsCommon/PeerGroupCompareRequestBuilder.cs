/*
 * Builds a DataSet of peer-group metrics from embedded resources and fills each metric's value
 * with the median of the numbers in a response file. Both constructors read the same embedded
 * schema first and then load a metrics XML; the bool constructor can pick a short metrics list
 * instead of the full one. PrepareCurrentDataResponse asks CommonFunctions for the response file
 * for a ticker and records the response in StatisticsManager.currentAction by its key. It then
 * walks the '|'-separated items, groups consecutive items by their first comma field, and writes
 * each group's median into the matching row of the "elm" table.
 */
using System;
using System.Reflection;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.KeyStatsCommon
{
    class PeerGroupCompareRequestBuilder
    {
        /// <summary>
        /// Its "elm" table rows are matched by their item column, and PrepareCurrentDataResponse
        /// writes medians into their value column.
        /// </summary>
        public DataSet dataSetPeerGroup = new DataSet();
        bool forCurrentTicker = false;

        public PeerGroupCompareRequestBuilder()
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            Stream xmlStreamRequest = ass.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");

            // The schema is read before the data so that ReadXml loads the rows into the tables
            // and columns it defines.
            dataSetPeerGroup.ReadXmlSchema(xmlStreamRequest);

            Stream stream = null;
            stream = ass.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCenter.PeerGroupCompareMetrics.xml");

            dataSetPeerGroup.ReadXml(stream);
        }

        public PeerGroupCompareRequestBuilder(bool shortRequest)
        {
            Assembly ass = Assembly.GetExecutingAssembly();
            Stream xmlStreamRequest = ass.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescription.xsd");

            dataSetPeerGroup.ReadXmlSchema(xmlStreamRequest);

            Stream stream = null;
            // False loads the same metrics list as the parameterless constructor; true loads the
            // short list.
            if (!shortRequest)
                stream = ass.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCenter.PeerGroupCompareMetrics.xml");
            else
                stream = ass.GetManifestResourceStream("DorteRo.CustomViewParts.ShortKeyStatsCenter.ShortPeerGroupCompareMetrics.xml");

            dataSetPeerGroup.ReadXml(stream);
        }

        public void PrepareCurrentDataResponse(string ticker)
        {
            List<double> lMedianValue = null;

            string fileNameMedianValues = null;
            DataTable dataTableMetrics = dataSetPeerGroup.Tables["elm"];

            // The file name comes back through the out parameter; when it is null nothing in the
            // DataSet is updated.
            CommonFunctions.LoadCurrentMetricsForPeerGroupByTicker(ticker, out fileNameMedianValues, forCurrentTicker);

            if (fileNameMedianValues != null)
            {
                lMedianValue = new List<double>();

                string firstResponseString;
                string sTickerForMedian = null;
                string sTickerFromString = null;
                string sSearchString = null;
                using (StreamReader sr = new StreamReader(fileNameMedianValues))
                {
                    firstResponseString = sr.ReadLine();
                    if (firstResponseString != null)
                    {
                        // Only the first line of the file is read, and it is used only when it
                        // contains DONE and no ERROR, compared in upper case.
                        if (firstResponseString.ToUpper().IndexOf("DONE") != -1 && firstResponseString.ToUpper().IndexOf("ERROR") == -1)
                        {
                            string[] tempValues = firstResponseString.Split('|');
                            // The first field carries a five-character prefix before the key. The
                            // stored response text starts after that prefix, the key and the
                            // following '|', hence Length + 6. A key already in the dictionary
                            // keeps its stored entry.
                            tempValues[0] = tempValues[0].Substring(5);
                            standardRequestResponce rs;
                            if (DorteRo.commonManagement.StatisticsManager.currentAction.standardRequestResponce.ContainsKey(tempValues[0]))
                                rs = DorteRo.commonManagement.StatisticsManager.currentAction.standardRequestResponce[tempValues[0]];
                            else
                            {
                                rs = new standardRequestResponce(tempValues[0], firstResponseString.Substring(tempValues[0].Length + 6));
                                DorteRo.commonManagement.StatisticsManager.currentAction.standardRequestResponce.Add(tempValues[0], rs);
                            }

                            // Fields 1 to Length-2 are walked; the last field is never read, and i
                            // == j - 1 marks the final field processed.
                            int i = 1, j = tempValues.Length - 1;
                            while (i < j)
                            {
                                string[] tempItemValues = tempValues[i].Split(',');
                                // Only three-part items count: the first part names the group,
                                // matched against the item column, and the third part is the
                                // value. Consecutive items with the same first part form one
                                // group.
                                if (tempItemValues.Length == 3)
                                {
                                    if (sTickerForMedian == null)
                                    {
                                        sTickerForMedian = tempItemValues[0];
                                        sTickerFromString = tempItemValues[0];
                                    }
                                    else
                                        sTickerFromString = tempItemValues[0];

                                    // Values equal to "-999900.00" or rejected by ValidateValue
                                    // are left out of the median.
                                    if (sTickerForMedian == sTickerFromString && String.CompareOrdinal("-999900.00", tempItemValues[2]) != 0 && CommonFunctions.ValidateValue(tempItemValues[2]))
                                        lMedianValue.Add(Convert.ToDouble(tempItemValues[2]));

                                    // A group closes when the name changes or the final field is
                                    // reached. On a change the current item belongs to the next
                                    // group, so it was not added above and is seeded into the
                                    // emptied list after the median is written.
                                    if (sTickerForMedian != sTickerFromString || i == (j - 1))
                                    {
                                        double[] dvalues = lMedianValue.ToArray();


                                        Array.Sort(dvalues);


                                        double dl = 0;
                                        if (dvalues.Length > 0)
                                        {
                                            // Median of the sorted values: an odd count takes the
                                            // middle one, so {1,3,5} gives 3; an even count
                                            // averages the two middle ones, so {1,3,5,7} gives
                                            // (3+5)/2 = 4. A group with no usable values leaves
                                            // its row unchanged.
                                            if (dvalues.Length / 2 * 2 != dvalues.Length)
                                                dl = dvalues[dvalues.Length / 2];
                                            else
                                                dl = (dvalues[dvalues.Length / 2 - 1] + dvalues[dvalues.Length / 2]) / 2;
                                            sSearchString = string.Format(" item='{0}' ", sTickerForMedian);
                                            DataRow[] drMed = dataTableMetrics.Select(sSearchString);
                                            // Only the first matching row is updated, and a group
                                            // with no row is ignored.
                                            if (drMed.Length > 0)
                                                drMed[0]["value"] = dl.ToString();

                                        }

                                        // A last item of a different metric forms a group of one,
                                        // whose median is its own value.
                                        if (i == (j - 1) && sTickerForMedian != sTickerFromString && String.CompareOrdinal("-999900.00", tempItemValues[2]) != 0 && CommonFunctions.ValidateValue(tempItemValues[2]))
                                        {
                                            DataRow[] drLast = dataTableMetrics.Select(string.Format(" item='{0}' ", sTickerFromString));
                                            if (drLast.Length > 0)
                                                drLast[0]["value"] = Convert.ToDouble(tempItemValues[2]).ToString();
                                        }

                                        sTickerForMedian = sTickerFromString;
                                        lMedianValue.Clear();
                                        if (String.CompareOrdinal("-999900.00", tempItemValues[2]) != 0 && CommonFunctions.ValidateValue(tempItemValues[2]))
                                            lMedianValue.Add(Convert.ToDouble(tempItemValues[2]));
                                    }
                                }
                                i++;
                            }
                        }
                    }
                }
            }
        }
    }
}
