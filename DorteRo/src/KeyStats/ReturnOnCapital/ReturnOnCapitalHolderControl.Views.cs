using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.KeyStats.ReturnOnCapital
{
    /// <summary>
    /// Indexes of the panel button images in the toolbar image list.
    /// </summary>
    public class LansaroBitmap
    {
        public enum PanelButtonByBitmapIndex
        {
            AbsoluteHolderToolStripButton = 0,
            RelativeHolderToolStripButton = 2,
            MaximizeToolStripButton = 10,
            RestoreToolStripButton = 12
        }
    }

    /// <summary>
    /// The views of the return on capital holder: the top chart (line1 the ticker, line2 the
    /// compare of the metric chosen on top), the left table of the same series and the right
    /// panel (line6 the ticker, line7 the compare of the metric chosen on the right). The series
    /// come from the "D"/"V" rows of the ROC items request, keyed by metric ("ROE", "ROA", "ROI")
    /// and cell ("tkrFakeCell", "cmpFakeCell").
    /// </summary>
    public partial class ReturnOnCapitalHolderControl : BaseHolderControl
    {
        private string TopMetric()
        {
            switch (topPanelState)
            {
                case topPanelStateEnumerator.tpsROA: return "ROA";
                case topPanelStateEnumerator.tpsROI: return "ROI";
                default: return "ROE";
            }
        }

        private string RightMetric()
        {
            switch (rightPanelState)
            {
                case rightPanelStateEnumerator.rpsROA: return "ROA";
                case rightPanelStateEnumerator.rpsROI: return "ROI";
                default: return "ROE";
            }
        }

        /// <summary>
        /// Fills a line from the date and value rows of one metric and cell; rows whose date or
        /// value does not parse are skipped.
        /// </summary>
        private void FillLine(Steema.TeeChart.Styles.Line line, string metric, string cellName)
        {
            line.Clear();
            if (requestManager == null)
            {
                return;
            }
            DataRow[] dates = requestManager.GetResponseByKey(keyFirstPart, metric, null, cellName, "D");
            DataRow[] values = requestManager.GetResponseByKey(keyFirstPart, metric, null, cellName, "V");
            int count = Math.Min(dates.Length, values.Length);
            for (int i = count - 1; i >= 0; i--)
            {
                string date = dates[i]["value"] as string;
                string value = values[i]["value"] as string;
                DateTime when;
                double number;
                if (DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out when)
                    && double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                {
                    line.Add(when, number);
                }
            }
        }

        private void correctTopView(string cellName)
        {
            if (cellName == "cmpFakeCell")
            {
                FillLine(line2, TopMetric(), cellName);
                line2.Title = context != null ? context.compareTicker : string.Empty;
            }
            else
            {
                FillLine(line1, TopMetric(), cellName);
                line1.Title = context != null ? context.ticker : string.Empty;
            }
            InitTitles();
        }

        private void correctRightView()
        {
            FillLine(line6, RightMetric(), "tkrFakeCell");
            FillLine(line7, RightMetric(), "cmpFakeCell");
            line6.Active = line6.Count > 0;
            line7.Active = line7.Count > 0;
        }

        /// <summary>
        /// The right panel as an index: both series start at 100 at their first common point.
        /// </summary>
        private void correctRightViewAsIndex()
        {
            correctRightView();
            foreach (Steema.TeeChart.Styles.Line line in new Steema.TeeChart.Styles.Line[] { line6, line7 })
            {
                if (line.Count == 0 || line.YValues[0] == 0)
                {
                    continue;
                }
                double first = line.YValues[0];
                for (int i = 0; i < line.Count; i++)
                {
                    line.YValues[i] = line.YValues[i] / first * 100.0;
                }
            }
        }

        private void ActivateLines()
        {
            line1.Active = true;
            line2.Active = context != null && String.CompareOrdinal(context.compareCode, "NONE") != 0;
            InitTitles();
        }

        private void InitTitles()
        {
            string metric = TopMetric();
            string title = metric == "ROE" ? "Return on Equity" : metric == "ROA" ? "Return on Assets" : "Return on Investment";
            topChart.Header.Text = context != null ? String.Format("{0} - {1} (%)", context.ticker, title) : title;
        }

        private void corectTopButtons()
        {
            roeButton.Enabled = topPanelState != topPanelStateEnumerator.tpsROE;
            roaButton.Enabled = topPanelState != topPanelStateEnumerator.tpsROA;
            roiButton.Enabled = topPanelState != topPanelStateEnumerator.tpsROI;
        }

        private void corectLeftButtons()
        {
            switchButton.Text = leftPanelState == leftPanelStateEnumerator.lpsGraph ? "Table" : "Graph";
        }

        /// <summary>
        /// The left panel shows the top series as a table (date, ticker, compare) or hides it.
        /// </summary>
        private void correctLeftView()
        {
            fpSpread2.Visible = leftPanelState == leftPanelStateEnumerator.lpsSpread;
            int rows = Math.Max(line1.Count, line2.Count);
            fpSpread2.Sheets[0].RowCount = rows + 1;
            fpSpread2.Sheets[0].ColumnCount = 3;
            fpSpread2.Sheets[0].Cells[0, 0].Value = "Date";
            fpSpread2.Sheets[0].Cells[0, 1].Value = context != null ? context.ticker : string.Empty;
            fpSpread2.Sheets[0].Cells[0, 2].Value = context != null ? context.compareTicker : string.Empty;
            for (int i = 0; i < rows; i++)
            {
                int n = line1.Count - 1 - i;
                int m = line2.Count - 1 - i;
                fpSpread2.Sheets[0].Cells[i + 1, 0].Value = n >= 0 ? DateTime.FromOADate(line1.XValues[n]).ToString("MM/dd/yyyy") : string.Empty;
                fpSpread2.Sheets[0].Cells[i + 1, 1].Value = n >= 0 ? line1.YValues[n].ToString("#0.0") : "N/A";
                fpSpread2.Sheets[0].Cells[i + 1, 2].Value = m >= 0 ? line2.YValues[m].ToString("#0.0") : "N/A";
            }
        }

        private void ClearSpread_ROE_ROA_ROI()
        {
            foreach (FarPoint.Win.Spread.FpSpread spread in new FarPoint.Win.Spread.FpSpread[] { fpSpread1, fpSpread2 })
            {
                for (int i = 0; i < spread.Sheets[0].RowCount; i++)
                {
                    for (int j = 1; j < spread.Sheets[0].ColumnCount; j++)
                    {
                        spread.Sheets[0].Cells[i, j].Value = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// After the data arrive: the top chart, the left table and the right panel.
        /// </summary>
        private void FillDataByKeys()
        {
            ActivateLines();
            correctTop();
            correctLeftView();
            if (!AdditionalServices.Default.IndexRelativeChartMethodology)
            {
                correctRightView();
            }
            else
            {
                correctRightViewAsIndex();
            }
        }

        private void roiButton_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            topPanelState = topPanelStateEnumerator.tpsROI;
            corectTopButtons();
            ActivateLines();
            correctTop();
            FillStatistics();
            rightPanelState = rightPanelStateEnumerator.rpsROI;
            corectRightButtons();
            correctRightView();
            this.Cursor = Cursors.Default;
        }
    }
}
