/*
 * Builds the tooltip text for the event series on the technical chart and switches which of those
 * overlays is shown. A group of show flags (splits, dividends, sales surprise, EPS surprise,
 * insider) is shared state: the menu handlers set at most one of them, keep the menu check marks
 * in step, then call DoDisplay. The tooltip handler reads the same flags to choose its series and
 * layout. The compare-option buttons save the extra-ticker text to the settings, and only the OK
 * button redraws. ClearData drops the stored SurpriseNFM rows.
 */
#pragma warning disable

namespace DorteRo.PriceActions.Technical
{
    using System;
    using global::System.Data;
    using global::System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Steema.TeeChart;
    using Steema.TeeChart.Styles;
    using DorteRo;
    using DorteRo.BaseControls;
    using DorteRo.commonManagement;
    using DorteRo.KeyStats;

    public partial class TechnicalLevelHolder : BaseHolderControl
    {

        public enum HolderTopState
        {
            hsLineAbsolute,
            hsLineRelative
        }

        public enum RelativeTopButtonState
        {
            hrvAbsolute,
            hrvRelative
        }

        public enum stateOfTopChart
        {
            topPercent, topDollar
        }

        #region method
        /// <summary>
        /// Picks a series from the first set flag, in the order splits, dividends, sales surprise,
        /// EPS surprise. It then finds the hovered point by its X value and fills e.Text in one of
        /// three layouts, or with an empty string when no point matches.
        /// </summary>
        private void marksTip1_GetText(Steema.TeeChart.Tools.MarksTip sender, Steema.TeeChart.Tools.MarksTipGetTextEventArgs e)
        {


            string newLine = "\r\n";
            string seriesTitle = "";
            string seriesSeparationLine = "";
            string tipDivider = "";
            Line useLine = null;
            int index = -1;
            double x = Convert.ToDouble(e.Text);

            string decimalFormat = null;

            if (showSplits)
            {
                useLine = line11;
                seriesTitle = "Split";
                seriesSeparationLine = "¯¯¯¯¯¯¯¯¯";
                tipDivider = "_________";
            }
            else if (showDividends) {
                useLine = line11;
                seriesTitle = "Dividend";
                seriesSeparationLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                tipDivider = "______________________";
            }
            else if (showSalesSurp)
            {
                useLine = line10;
                seriesTitle = "Sales Surprise";
                seriesSeparationLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                tipDivider = "________________";
                // decimalFormat is only set for the two surprise layouts, the only ones that use
                // it; values above 50 ignore it.
                decimalFormat = "#,##0";
            }
            else if (showEpsSurp)
            {
                useLine = line8;
                seriesTitle = (!ItIsNFMSurp ? "Earning Surprise" : "NFM Surprise");
                seriesSeparationLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                tipDivider = "__________________";
                decimalFormat = "#,##0.00";
            }

            // This is an exact match on X, so a value that differs at all gives -1 and falls
            // through to the empty tooltip.
            index = useLine.XValues.IndexOf(x);

            if (index != -1)
            {
                double y = useLine.YValues[index];

                if (!showSplits && !showDividends)
                {
      
            double histVal = double.NaN;
            double prevHistVal = double.NaN;
            double estVal = double.NaN;
            int prevIndex = -1;

            if (lineHist != null && lineEst != null)
            {
                prevIndex = DorteRo.commonManagement.CommonFunctions.NearestPointDouble(lineHist, x);
                if (prevIndex != -1)
                {
                    histVal = lineHist.YValues[prevIndex];
                }
                // Reads the historical value four points before the nearest one. For example,
                // nearest index 6 reads index 2, while nearest index 3 leaves prevHistVal as NaN.
                if (prevIndex != -1 && prevIndex - 4 >= 0)
                {
                    prevHistVal = lineHist.YValues[prevIndex - 4];
                }


                // prevIndex is reused here for the estimate line, so the historical index found
                // above is no longer available.
                prevIndex = DorteRo.commonManagement.CommonFunctions.NearestPointDouble(lineEst, x);
                if (prevIndex != -1)
                {
                    estVal = lineEst.YValues[prevIndex];
                }
            }

            // Values above 50 use "#,###" with no decimals, so 1234.5 shows as "1,235", while 0.42
            // under "#,##0.00" shows as "0.42". A NaN value leaves only the dotted label with no
            // number.
            string actualValue = double.IsNaN(histVal) ? "Actual...........": "Actual..........." + histVal.ToString((histVal > 50 ? "#,###" : decimalFormat));
            string consensusValue = double.IsNaN(estVal) ? "Estimate.......": "Estimate......." + estVal.ToString((estVal > 50 ? "#,###" : decimalFormat));
            string prevActualValue = double.IsNaN(prevHistVal) ? "Actual Y-1...." : "Actual Y-1...." + prevHistVal.ToString((prevHistVal > 50 ? "#,###" : decimalFormat));


            // The surprise line's own Y value is shown with two decimals. The date comes from the
            // matched point's X value and is shown as MM/dd/yy.
            e.Text = seriesTitle + newLine +
                          Convert.ToDateTime(Utils.DateTimeToStr(useLine.XValues[index])).ToString("MM/dd/yy") +
                newLine + seriesSeparationLine +
                newLine + consensusValue +
                newLine + actualValue +
                newLine + prevActualValue +
                //surprise(%)
                newLine + "Surprise(%) " + y.ToString("0.00") +
                newLine + tipDivider;
                }
                //splitted section start
                else if (showSplits && !showDividends)
                {
                    string splitRatio = null;
                    // Ratios of 1 or more are rounded to whole numbers, so 2 gives "   2 : 1".
                    // Smaller ratios keep two decimals, so 0.5 gives " 0.50 : 1"; the leading
                    // spaces differ between the two cases.
                    if (y >= 1)
                    {
                        splitRatio = "   " + y.ToString("0") + " : 1";
                    }
                    else
                    {
                        splitRatio = " " + y.ToString("0.00") + " : 1";
                    }

                    e.Text = seriesTitle + newLine +
                      Convert.ToDateTime(Utils.DateTimeToStr(useLine.XValues[index])).ToString("MM/dd/yy") +
                        newLine + splitRatio;
                };
                //splitted section end

                //dividending section start
                if (!showSplits && showDividends)
                {
                    string explanation = null;
                    explanation = "Amount: $" + y.ToString("0.00");

                    // Dividend dates use a four-digit year, unlike the other two layouts.
                    e.Text = seriesTitle + newLine + "Ex-Date: " + Convert.ToDateTime(Utils.DateTimeToStr(useLine.XValues[index])).ToString("MM/dd/yyyy") + newLine + explanation;
                };
                //dividending section end
            }
            else
            {
                e.Text = "";
            }
        }

        /// <summary>
        /// Removes every row of the "elm" table whose grpKey is SurpriseNFM. AcceptChanges then
        /// commits the deletions, so the rows leave the table instead of staying marked as deleted.
        /// </summary>
        public void ClearData() {



            DataTable dataTable = requestManager.responseStorageDoc.Tables["elm"];
            DataRow[] result = null;
            string query = " grpKey = '" + "SurpriseNFM" + "' ";
            result = dataTable.Select(query);
            for (int i = result.Length - 1; i >= 0; i--)
            {
                result[i].Delete();
            }
            requestManager.responseStorageDoc.Tables["elm"].AcceptChanges();
        }

        private void buttonCloseCompare_Click(object sender, EventArgs e)
        {
            CloseCompareOptions();
        }

        /// <summary>
        /// The steps run in this order: hide the options, reset the interval change, re-initialise,
        /// save the ticker text, and only then redraw. Because of this order, DoDisplay sees the
        /// new settings value.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            CloseCompareOptions();

            ClearIntervalChange();
            InitSet(null);
            AdditionalServices.Default.PerformanceChartAdditionalTickers = textBoxAddTickers.Text;
            AdditionalServices.Default.Save();
            DoDisplay();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            CloseCompareOptions();
        }

        /// <summary>
        /// The emptied ticker list is saved at once, but no redraw happens until a later DoDisplay.
        /// </summary>
        private void buttonClearAdd_Click(object sender, EventArgs e)
        {
            textBoxAddTickers.Text = String.Empty;
            InitSet(null);
            AdditionalServices.Default.PerformanceChartAdditionalTickers = textBoxAddTickers.Text;
            AdditionalServices.Default.Save();
        }

        /// <summary>
        /// Works as a toggle: if splits are already shown, the click turns every overlay off,
        /// otherwise splits become the only overlay. Either way every menu check mark is rewritten
        /// to match the flags before DoDisplay, and line10 is dropped from the legend.
        /// </summary>
        private void splitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            line10.ShowInLegend = false;

            if (showSplits)
            {
                salesSurpriseToolStripMenuItem.Checked = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();

                return;
            }

            ePSSurpriseToolStripMenuItem.Checked = false;
            salesSurpriseToolStripMenuItem.Checked = false;
            insiderTradersMenuItem.Checked = false;
            splitsToolStripMenuItem.Checked = true;
            dividendsToolStripMenuItem.Checked = false;

            showEpsSurp = false;
            showSalesSurp = false;
            showInsider = false;
            showSplits = true;
            showDividends = false;

            DoDisplay();
        }

        /// <summary>
        /// Mirrors the splits handler for dividends: a second click clears all overlays, and a
        /// first click makes dividends the only overlay.
        /// </summary>
        private void dividendsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            line10.ShowInLegend = false;

            if (showDividends)
            {
                salesSurpriseToolStripMenuItem.Checked = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();

                return;
            }

            ePSSurpriseToolStripMenuItem.Checked = false;
            salesSurpriseToolStripMenuItem.Checked = false;
            insiderTradersMenuItem.Checked = false;
            splitsToolStripMenuItem.Checked = false;
            dividendsToolStripMenuItem.Checked = true;

            showEpsSurp = false;
            showSalesSurp = false;
            showInsider = false;
            showSplits = false;
            showDividends = true;

            DoDisplay();
        }

        /// <summary>
        /// The handler is empty, so clicking this item changes nothing.
        /// </summary>
        private void scaleToolStripMenuItem_Click_1(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
#pragma warning restore
