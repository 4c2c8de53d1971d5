/*
 * Checks that once a compare-vs. ticker is typed and Go is pressed, the Price Performance Overlays
 * view draws that ticker's price performance. The program is started through private static
 * helpers of ChartViewsTests, reached by reflection: StartProgramTree gives the data server,
 * OpenProgram the main form and KeyOfHolder the navigation key of a holder, so this test shares
 * their setup. The chart is read from the holder's private topChart field. The expected value is
 * recomputed from the test data's prices.csv. The finally block disposes the form and stops the
 * server even when an assertion fails.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // The context bar's "Compare vs." ticker, taken by Go into the view's context.
    public class CompareVsTests
    {
        // Interactive > Price Performance Overlays draws the compare vs. ticker's price performance
        // beside the ticker's: BRVX's change since the base date of the data set's closes.
        [Fact]
        public void OverlaysDrawThePricePerformanceOfTheCompareVsTicker()
        {
            global::DataServer.Server server = (global::DataServer.Server)typeof(ChartViewsTests).GetMethod("StartProgramTree", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            MainForm main = (MainForm)typeof(ChartViewsTests).GetMethod("OpenProgram", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            try
            {
                main.Size = new System.Drawing.Size(1280, 1000);
                string key = (string)typeof(ChartViewsTests).GetMethod("KeyOfHolder", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { main, "TechnicalLevelHolderPricePerformanceOverlays" });
                main.executeManager.DisplayContextByKey(key, true);
                Directory.CreateDirectory(Path.Combine(global::DorteRo.Constants.ConstantsHolder.userRootDir, "ViewsSavedLayout"));
                KeyStatsContextControl bar = (KeyStatsContextControl)main.executeManager.GetContextControl();
                bar.compareTextBox.Text = "BRVX";
                bar.GO();

                // Controls indexed by a string finds a control by its Name, and the holder is
                // named after the action's mainGUID.
                Control holder = main.holdersPadPanel.Controls[main.executeManager.GetActionByKey(key).mainGUID];
                TChart chart = (TChart)holder.GetType().GetField("topChart", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(holder);
                // Only BRVX lines are kept, sorted as text; since the date follows the ticker year
                // first, the last line is the latest close.
                string[] closes = File.ReadAllLines(Path.Combine(global::Tests.DataServer.StandIn.DataDir(), "prices.csv")).Where(l => l.StartsWith("BRVX,")).OrderBy(l => l).ToArray();
                // The close is the sixth comma field, parsed with the invariant culture so that a
                // decimal point is read the same under every culture.
                Func<string, double> close = l => double.Parse(l.Split(',')[5], CultureInfo.InvariantCulture);
                // Change since the base date is the latest close over the base-date close, less 1:
                // closes of 110 and 100 give 0.10. Last with a predicate throws when no base-date
                // line exists.
                double change = close(closes.Last()) / close(closes.Last(l => l.StartsWith("BRVX,2025-12-31"))) - 1;
                Assert.Equal("TKR", bar.context.compareCode);
                // Any series passes whose last Y value matches the change within 1e-6. The Count
                // check skips empty series, which also keeps the index from being -1.
                Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count > 0 && Math.Abs(s.YValues[s.Count - 1] - change) < 1e-6);
            }
            finally
            {
                main.Dispose();
                server.Stop();
            }
        }
    }
}
