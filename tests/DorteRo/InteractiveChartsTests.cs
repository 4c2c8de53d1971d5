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

        // CCI over 40 days of high and low whose close history is one day shorter: the day with no
        // close is left out and the other 39 give 26 CCI points.
        [Theory]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder))]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder))]
        public void CciSkipsADayWithoutAClose(Type holderType)
        {
            var holder = (Control)Activator.CreateInstance(holderType);
            var table = new System.Data.DataTable();
            table.Columns.Add("value", typeof(string));
            Func<int, Func<int, string>, System.Data.DataRow[]> rows = (n, value) =>
                Enumerable.Range(0, n).Select(i => table.Rows.Add(value(i))).ToArray();
            System.Data.DataRow[] dates = rows(40, i => new DateTime(2026, 3, 1).AddDays(-i).ToString("yyyy-MM-dd"));
            System.Data.DataRow[] highs = rows(40, i => (101 + (i % 7)).ToString());
            System.Data.DataRow[] lows = rows(40, i => (99 - (i % 5)).ToString());
            System.Data.DataRow[] closes = rows(39, i => (100 + (i % 3)).ToString());
            var line15 = Field<Steema.TeeChart.Styles.Line>(holder, "line15");
            for (int i = 0; i < 40; i++) line15.Add(new DateTime(2026, 1, 21).AddDays(i), 100);
            Field<NumericUpDown>(holder, "firstIndPrm1").Value = 14;
            var cci = new Steema.TeeChart.Styles.Line();

            holderType.GetMethod("DisplayCCI", Own).Invoke(holder, new object[] { cci, dates, closes, highs, lows, true });

            Assert.Equal(26, cci.Count);
            Assert.Equal(new DateTime(2026, 3, 1).ToOADate(), cci.XValues[25]);
            holder.Dispose();
        }

        // PMI view: an overlay parameter with one decimal place is saved as 2.5 with a step of 0.5,
        // and the view opened again shows 2.5 with the same step.
        [Fact]
        public void PmiViewRestoresAFractionalOverlayParameter()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "dortero_pmi_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, "Inputs"));
            global::DorteRo.Constants.ConstantsHolder.userRootDir = root;
            var saved = new global::DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder();
            saved.action = new ActionDescription();
            var prm = Field<NumericUpDown>(saved, "firstOvrPrm1");
            prm.DecimalPlaces = 1;
            prm.Maximum = 10;
            prm.Minimum = 0;
            prm.Increment = 0.5m;
            prm.Value = 2.5m;
            saved.GetType().GetMethod("SaveToFileCurrentViewState", Own).Invoke(saved, null);

            var opened = new global::DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder();
            opened.action = new ActionDescription();
            opened.LoadSavedViewStateFromFile();

            Assert.Equal(new[] { 2.5m, 0.5m }, new[] { Field<NumericUpDown>(opened, "firstOvrPrm1").Value, Field<NumericUpDown>(opened, "firstOvrPrm1").Increment });
            saved.Dispose();
            opened.Dispose();
        }

        // First indicator picker of the PMI and Dorvera Rank views: MACD shows 12, 26, 9 and the
        // Ultimate Oscillator 7, 14, 28, though the third box is reset to 0 to 2 before each choice.
        [Theory]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder))]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder))]
        public void MacdAndUltimateOscillatorShowTheirThirdPeriod(Type holderType)
        {
            var holder = (Control)Activator.CreateInstance(holderType);
            ComboBox picker = Field<ComboBox>(holder, "firstIndCB");
            Func<decimal[]> values = () => new[] { "firstIndPrm1", "firstIndPrm2", "firstIndPrm3" }.Select(name => Field<NumericUpDown>(holder, name).Value).ToArray();

            picker.SelectedIndex = 2;
            Assert.Equal(new[] { 12m, 26m, 9m }, values());
            picker.SelectedIndex = 6;
            Assert.Equal(new[] { 7m, 14m, 28m }, values());
            holder.Dispose();
        }

        // Charts > Fundamental History > Net Debt To EBITDA, chart menu > details: each chart of the
        // dialog shows net debt and EBITDA TTM, the ratio's two parts, and the EBITDA line has data.
        [Fact]
        public void NetDebtToEbitdaDetailsShowNetDebtAndEbitda()
        {
            var (server, main, holder) = Open("FundamentalHistoryNetDebtToEBITDA");
            string[] lines = null;
            EventHandler shown = (sender, e) =>
            {
                DetailsPresentation dialog = Application.OpenForms.OfType<DetailsPresentation>().FirstOrDefault(f => f.Visible);
                if (dialog == null || lines != null)
                    return;
                lines = new[] { dialog.drillDownHolderPerformance, dialog.drillDownHolderAbsolute }.SelectMany(h =>
                    h.dictOfMainSeries.Select(line => h.dictOfMainActionDescription[line.Key].initStateKey + (line.Value.Count > 0 ? "" : " (empty)"))).ToArray();
                dialog.Close();
            };
            Application.Idle += shown;
            try
            {
                Press(holder, "detailsToolStripMenuItem_Click");
            }
            finally
            {
                Application.Idle -= shown;
            }

            Assert.Equal(new[] { "SizeNetDebt", "SizeEBITDATTM", "SizeNetDebt", "SizeEBITDATTM" }, lines.Select(line => line.Replace(" (empty)", "")).ToArray());
            Assert.DoesNotContain("SizeEBITDATTM (empty)", lines);
            main.Dispose();
            server.Stop();
        }

        // Second indicator picker of the same views: PMI after MACD sets its own period 11 and shows
        // its scale box at 1 (0 to 2) instead of keeping MACD's 12 and 9.
        [Theory]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.PMITechnicalAnalisisHolder))]
        [InlineData(typeof(global::DorteRo.PriceActions.Technical.DorveraRanksTechnicalAnalisisHolder))]
        public void PmiInTheSecondPickerSetsItsOwnScale(Type holderType)
        {
            var holder = (Control)Activator.CreateInstance(holderType);
            ComboBox picker = Field<ComboBox>(holder, "secondIndCB");
            NumericUpDown scale = Field<NumericUpDown>(holder, "secondIndPrm3");

            picker.SelectedIndex = 2;
            picker.SelectedIndex = 12;
            Assert.Equal(new[] { 11m, 1m, 2m }, new[] { Field<NumericUpDown>(holder, "secondIndPrm1").Value, scale.Value, scale.Maximum });
            holder.Dispose();
        }

        // Dorvera Rank view, PMI drawn as the second indicator with the second scale box at 2 and the
        // first at 0: z-scores up to 2 stay in the middle bars instead of all going to the outer ones.
        [Fact]
        public void SecondPmiSplitsItsBarsByTheSecondScale()
        {
            var (server, main, holder) = Open("DorveraRank");
            Field<ComboBox>(holder, "secondIndCB").SelectedIndex = 12;
            Field<NumericUpDown>(holder, "firstIndPrm3").Value = 0;
            Field<NumericUpDown>(holder, "secondIndPrm3").Value = 2;
            Func<string, Steema.TeeChart.Styles.Bar> bar = name => Field<Steema.TeeChart.Styles.Bar>(holder, name);

            holder.GetType().GetMethod("DisplayPMI", Own).Invoke(holder, new object[] { Field<Steema.TeeChart.Styles.Line>(holder, "line12"), bar("bar6"), bar("bar5"), bar("bar7"), bar("bar8"), false });

            Steema.TeeChart.Styles.Bar middle = bar("bar5");
            Assert.Contains(Enumerable.Range(0, middle.Count), i => middle.YValues[i] > 0 && middle.YValues[i] <= 2);
            main.Dispose();
            server.Stop();
        }
    }
}
