using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Styles;

namespace DorteRo.PriceActions.Technical
{
    /// <summary>
    /// Regression of one series (Y) on another (X) for the price–economics relationships dialog:
    /// the points of both series matched by date (X shifted by shiftBase periods) are listed as
    /// slope, intercept, correlation and R squared, and drawn as a scatter with the fitted line.
    /// </summary>
    public class RelationshipsRegression : SplitContainer
    {
        public PriceEconomicsRelationships owner;
        public ContextBase context;
        public MainForm mainForm;
        public int shiftBase;
        public bool Active = true;

        private readonly ListView tableRegression = new ListView();
        private readonly Steema.TeeChart.TChart chartRegression = new Steema.TeeChart.TChart();
        private readonly Points pointsXY = new Points();
        private readonly Line lineFit = new Line();
        private string titleOfPeriod = "months";
        private Series lastY;
        private Series lastX;

        public RelationshipsRegression()
        {
            tableRegression.View = View.Details;
            tableRegression.Dock = DockStyle.Fill;
            tableRegression.Columns.Add("Measure", 160);
            tableRegression.Columns.Add("Value", 120);
            Panel1.Controls.Add(tableRegression);
            chartRegression.Dock = DockStyle.Fill;
            chartRegression.Series.Add(pointsXY);
            chartRegression.Series.Add(lineFit);
            // The scatter and its fit need no legend: the table beside them names the measures.
            chartRegression.Legend.Visible = false;
            Panel2.Controls.Add(chartRegression);
        }

        /// <summary>
        /// The shift is counted in periods of the chart's frequency; the table says which.
        /// </summary>
        public void SetTitleOfPeriodByFriquency(KeyStatsCommonRequest.Frequency frequency)
        {
            switch (frequency)
            {
                case KeyStatsCommonRequest.Frequency.daily: titleOfPeriod = "days"; break;
                case KeyStatsCommonRequest.Frequency.weekly: titleOfPeriod = "weeks"; break;
                default: titleOfPeriod = "months"; break;
            }
        }

        /// <summary>
        /// Computes and shows the regression of lineY on lineX.
        /// </summary>
        public void FillRelatioshipTable(Series lineY, Series lineX)
        {
            lastY = lineY;
            lastX = lineX;
            Recalulate();
        }

        /// <summary>
        /// Computes the regression again for the last pair of series, with the current shift.
        /// </summary>
        public void Recalulate()
        {
            tableRegression.Items.Clear();
            pointsXY.Clear();
            lineFit.Clear();
            if (lastY == null || lastX == null)
                return;

            int count = 0;
            double sumX = 0, sumY = 0, sumXX = 0, sumYY = 0, sumXY = 0;
            double minX = double.MaxValue, maxX = double.MinValue;
            for (int i = 0; i < lastY.Count; i++)
            {
                int j = IndexOfDate(lastX, lastY.XValues[i]) - shiftBase;
                if (j < 0 || j >= lastX.Count)
                    continue;
                double x = lastX.YValues[j];
                double y = lastY.YValues[i];
                if (double.IsNaN(x) || double.IsNaN(y))
                    continue;
                pointsXY.Add(x, y);
                count++;
                sumX += x; sumY += y; sumXX += x * x; sumYY += y * y; sumXY += x * y;
                minX = Math.Min(minX, x); maxX = Math.Max(maxX, x);
            }

            AddRow("Observations", count.ToString());
            AddRow("Shift (" + titleOfPeriod + ")", shiftBase.ToString());
            double varX = count * sumXX - sumX * sumX;
            double varY = count * sumYY - sumY * sumY;
            if (count < 2 || varX == 0)
                return;
            double slope = (count * sumXY - sumX * sumY) / varX;
            double intercept = (sumY - slope * sumX) / count;
            double correlation = varY == 0 ? double.NaN : (count * sumXY - sumX * sumY) / Math.Sqrt(varX * varY);
            AddRow("Slope", slope.ToString("0.0000"));
            AddRow("Intercept", intercept.ToString("0.0000"));
            AddRow("Correlation", correlation.ToString("0.0000"));
            AddRow("R squared", (correlation * correlation).ToString("0.0000"));
            lineFit.Add(minX, intercept + slope * minX);
            lineFit.Add(maxX, intercept + slope * maxX);
        }

        private void AddRow(string measure, string value)
        {
            tableRegression.Items.Add(new ListViewItem(new[] { measure, value }));
        }

        private static int IndexOfDate(Series series, double date)
        {
            for (int i = 0; i < series.Count; i++)
            {
                if (series.XValues[i] >= date)
                    return i;
            }
            return -1;
        }
    }
}
