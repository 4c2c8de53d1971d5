using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Steema.TeeChart;
using Xunit;

namespace Tests.DorteRo
{
    // Quote > Four Lines through the program's own code with the data-server stand-in behind it.
    public class FourLinesTests
    {
        const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // Panel One = Company: the line takes the series chosen in the map (P/E TTM) and a clone of
        // the view's context, as SetLine1Category does; a new user's context asks for it by the
        // ticker, so the panel draws ALPH's P/E (12/11/26: 53.26 / 5.19 TTM EPS = 10.262), and
        // Relative Fundamentals' Size Revenue TTM its TTM sales (9/30/26: 1035.3+1112.5+1095.6+1066.4).
        [Theory]
        [InlineData("ValuationHistoryPETTM", 10.262)]
        [InlineData("RelativeFundamentalHistoryLevelSizeRevenueTTM", 4309.8)]
        public void CompanyLineDrawsTheTickersSeries(string holder, double last)
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["typeOfMainIndustry"] = settings.Properties["typeOfMainIndustry"].DefaultValue;
            MainForm main = ChartViewsTests.OpenProgram();
            main.executeManager.globalContext.ticker = "ALPH";
            string key = ChartViewsTests.KeyOf(main, "RevROCNetMargLTD");
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl view = (BaseHolderControl)main.holdersPadPanel.Controls[main.executeManager.GetActionByKey(key).mainGUID];

            ContextBase line = view.context.Clone();
            view.GetType().GetMethod("SetContextDisplayAsByComboBoxDisplay", Own).Invoke(view, new object[] { view.Controls.Find("comboBoxDisplay_1", true)[0], line, false });
            line.internalState = ContextBase.InternalState.stockTicker;
            view.GetType().GetField("contextLine1", Own).SetValue(view, line);
            view.GetType().GetField("actLine1", Own).SetValue(view, main.executeManager.GetActionByKey(ChartViewsTests.KeyOfHolder(main, holder)).Clone());
            view.DoDisplay();

            TChart chart = ChartViewsTests.Controls(view).OfType<TChart>().First();
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count > 0 && Math.Abs(s.YValues[s.Count - 1] - last) < 0.001);
            main.Dispose();
            server.Stop();
        }

        // Panel One = Economics, 10 Year Treasury Yield, as ChoiseEconomic sets the line (the economic
        // action, monthly, the series' key as the ticker): the panel draws the yield, 4.20 on 11/30/2026.
        [Fact]
        public void EconomicsLineDrawsTheSeries()
        {
            global::DataServer.Server server = ChartViewsTests.StartProgramTree();
            MainForm main = ChartViewsTests.OpenProgram();
            main.executeManager.globalContext.ticker = "ALPH";
            string key = ChartViewsTests.KeyOf(main, "RevROCNetMargLTD");
            main.executeManager.DisplayContextByKey(key, true);
            BaseHolderControl view = (BaseHolderControl)main.holdersPadPanel.Controls[main.executeManager.GetActionByKey(key).mainGUID];

            ContextBase line = view.context.Clone();
            view.GetType().GetMethod("SetContextDisplayAsByComboBoxDisplay", Own).Invoke(view, new object[] { view.Controls.Find("comboBoxDisplay_1", true)[0], line, false });
            line.internalState = ContextBase.InternalState.economic;
            line.ticker = "UST10Y";
            ActionDescription economic = main.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
            economic.initStateKey = "economicMonthlyPricePerformance";
            view.GetType().GetField("contextLine1", Own).SetValue(view, line);
            view.GetType().GetField("actLine1", Own).SetValue(view, economic);
            view.DoDisplay();

            TChart chart = ChartViewsTests.Controls(view).OfType<TChart>().First();
            Assert.Contains(chart.Series.Cast<Steema.TeeChart.Styles.Series>(), s => s.Count > 0 && Math.Abs(s.YValues[s.Count - 1] - 4.20) < 0.001);
            main.Dispose();
            server.Stop();
        }
    }
}
