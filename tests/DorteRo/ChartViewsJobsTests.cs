using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // Jobs of the chart views opened from the side navigation, each through the program's own code
    // with the data-server stand-in behind it.
    public class ChartViewsJobsTests
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        static T Field<T>(object holder, string name)
        {
            return (T)holder.GetType().GetField(name, Own).GetValue(holder);
        }

        // Charting > Technical Level Price Performance: the statistics header under the chart fills
        // High, Low and Median of the ticker's row from the chart's series statistics.
        [Fact]
        public void StatisticsHeaderShowsHighLowAndMedian()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            string key = ChartViewsTests.KeyOf(main, "PricePerformance");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            SeriesStatistics statistics = ChartViewsTests.Controls(main.holdersPadPanel.Controls[ad.mainGUID]).OfType<SeriesStatistics>().First();
            FarPoint.Win.Spread.SheetView sheet = statistics.fpSpreadStatistics.Sheets[0];
            int row = Enumerable.Range(0, sheet.RowCount).First(r => Convert.ToString(sheet.Cells[r, 0].Value).Contains("ALPHA"));
            foreach (int column in new[] { 2, 3, 4 })
            {
                Assert.False(string.IsNullOrEmpty(Convert.ToString(sheet.Cells[row, column].Value)), "column " + column);
            }
            main.Dispose();
            server.Stop();
        }

        // Charting > Technical Analisis: the chart stands in the holder's top panel above the control
        // panels and gets the panel's height less the panel shown, not a strip of one pixel.
        [Fact]
        public void TechnicalAnalysisChartFillsItsTopPanel()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            main.Size = new System.Drawing.Size(1200, 900);
            string key = ChartViewsTests.KeyOf(main, "TechnicalAnalysis");
            ActionDescription ad = main.executeManager.GetActionByKey(key);

            main.executeManager.DisplayContextByKey(key, true);

            Control holder = main.holdersPadPanel.Controls[ad.mainGUID];
            TChart chart = Field<TChart>(holder, "topChart");
            Panel topPanel = Field<Panel>(holder, "topPanel");
            Assert.Same(topPanel, chart.Parent);
            Assert.True(chart.Height > topPanel.Height / 2, "chart " + chart.Height + " of " + topPanel.Height);
            Assert.True(chart.Series.Cast<Steema.TeeChart.Styles.Series>().Any(s => s.Active && s.Count > 200));
            main.Dispose();
            server.Stop();
        }
    }
}
