using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorteRo;
using DorteRo.commonGUI;
using DorteRo.CustomChart;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // The interactive custom chart and the relative level charts, opened from the navigation with the
    // program tree and data server of ChartViewsTests.
    public class InteractiveChartsTests
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

        static T Call<T>(string name, params object[] args) =>
            (T)typeof(ChartViewsTests).GetMethod(name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, args);

        static T Field<T>(object holder, string name) => (T)holder.GetType().GetField(name, Own).GetValue(holder);

        static void Press(object holder, string handler) =>
            holder.GetType().GetMethod(handler, Own).Invoke(holder, new object[] { holder, EventArgs.Empty });

        static (global::DataServer.Server, MainForm, Control) Open(string keyOfHolder)
        {
            global::DataServer.Server server = Call<global::DataServer.Server>("StartProgramTree");
            MainForm main = Call<MainForm>("OpenProgram");
            main.Size = new System.Drawing.Size(1280, 1000);
            string key = Call<string>("KeyOfHolder", main, keyOfHolder);
            main.executeManager.DisplayContextByKey(key, true);
            return (server, main, main.holdersPadPanel.Controls[main.executeManager.GetActionByKey(key).mainGUID]);
        }

        // Interactive > Price Performance Overlays: the chart fills the view above the Options...
        // strip, and Options... opens the add-line panel with its Relative To group at full height.
        [Fact]
        public void OverlaysChartFillsTheViewAndOpensItsOptions()
        {
            var (server, main, holder) = Open("TechnicalLevelHolderPricePerformanceOverlays");
            TChart chart = Field<TChart>(holder, "topChart");
            Assert.True(chart.Width > 800 && chart.Height > 300, "chart " + chart.Size);

            Press(holder, "buttonSetIndicatorsAndOverlays_Click");

            Panel addLine = Field<Panel>(holder, "panelAddLine");
            GroupBox relativeTo = Field<GroupBox>(holder, "groupBox1");
            Assert.Same(addLine, relativeTo.Parent);
            Assert.True(relativeTo.Bottom <= addLine.Height, "add-line panel " + addLine.Height);
            main.Dispose();
            server.Stop();
        }

        // A 5-bar SMA over prices 1..40 on consecutive days: each average is drawn at the bar it
        // ends on, from the fifth bar (3) to the last one (38).
        [Fact]
        public void SmaOverlayIsDrawnAtTheBarItEndsOn()
        {
            var holder = new CustomChartPriceActionHolder();
            var price = new Steema.TeeChart.Styles.Line();
            for (int n = 1; n <= 40; n++) price.Add(new DateTime(2026, 1, 1).AddDays(n), n);
            holder.GetType().GetField("mainLine", Own).SetValue(holder, price);
            Field<NumericUpDown>(holder, "firstOvrPrm1").Value = 5;
            var sma = new Steema.TeeChart.Styles.Line();

            holder.GetType().GetMethod("DisplaySMA", Own).Invoke(holder, new object[] { sma, null, true });

            Assert.Equal(36, sma.Count);
            Assert.Equal(new[] { price.XValues[4], 3.0 }, new[] { sma.XValues[0], sma.YValues[0] });
            Assert.Equal(new[] { price.XValues[39], 38.0 }, new[] { sma.XValues[35], sma.YValues[35] });
            holder.Dispose();
        }

        // Options > Economics > ...: the economics explorer lists the series the start reads from
        // the program folder, GDP is picked and Add draws its quarterly values from the data set.
        [Fact]
        public void EconomicSeriesPickedInTheExplorerIsDrawn()
        {
            var (server, main, holder) = Open("TechnicalLevelHolderPricePerformanceOverlays");
            TChart chart = Field<TChart>(holder, "topChart");
            int before = chart.Series.Count;
            global::DorteRo.commonManagement.CommonFunctions.FillEconomicOvlListDescription(main.EconomicOvl);
            Field<RadioButton>(holder, "economicsOvrRadioButton").Checked = true;
            Timer pick = new Timer { Interval = 200 };
            pick.Tick += (sender, e) =>
            {
                EconomicOvlMap explorer = Application.OpenForms.OfType<EconomicOvlMap>().FirstOrDefault();
                if (explorer == null || !explorer.Visible) return;
                pick.Stop();
                explorer.nodeKey = new[] { explorer.leftUltraExplorerBar, explorer.rightUltraExplorerBar }
                    .SelectMany(bar => bar.Groups.Cast<Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup>())
                    .SelectMany(group => ((Infragistics.Win.UltraWinTree.UltraTree)group.Container.Controls[0]).Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>())
                    .Single(node => node.Key == "GDPQ");
                explorer.key = "GDPQ";
                explorer.DialogResult = DialogResult.OK;
            };
            pick.Start();

            Press(holder, "choiseCategoryButton_Click");
            Press(holder, "addButton_Click");

            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>().Skip(before), s => s.Count == 8 && s.YValues[s.Count - 1] == 23000.0);
            main.Dispose();
            server.Stop();
        }

        // Industry Analysis > Relative ... Size Revenue TTM: the price is drawn on the right axis,
        // apart from the revenue on the left.
        [Fact]
        public void RelativeSizeRevenueDrawsThePriceOnTheRightAxis()
        {
            var (server, main, holder) = Open("IARelativeFundamentalHistoryLevelSizeRevenueTTM");
            TChart chart = Field<TChart>(holder, "topChart");

            Steema.TeeChart.Styles.Series price = chart.Series.Cast<Steema.TeeChart.Styles.Series>().First(s => s.Title == "Price" && s.Count > 0);
            Assert.Equal(Steema.TeeChart.Styles.VerticalAxis.Right, price.VertAxis);
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Title != "Price" && s.Count > 0 && s.VertAxis != Steema.TeeChart.Styles.VerticalAxis.Right);
            main.Dispose();
            server.Stop();
        }
    }
}
