using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using DorteRo;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DorteRo
{
    // The Key Metrics views (ratio history, revenue, earnings per share, return on capital) opened
    // from the navigation in a main window that asks the data-server stand-in, as the side tree opens them.
    public class KeyMetricsViewsTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;

        public KeyMetricsViewsTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "keymetrics_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";

            // The signed-in user the requests carry (what the sign-in leaves in the settings).
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";

            main = new MainForm(null);
            CommonFunctions.main = main;
            CommonFunctions.fstat = new FormStatus(main);
            ConstantsHolder.mainForm = main;
            main.InitNavigation(null);
            main.executeManager.globalContext.ticker = "ALPH";
        }

        public void Dispose()
        {
            main.Dispose();
            server.Stop();
        }

        // Opens the Key Metrics item of the navigation with this holder key.
        Control Open(string keyOfHolder)
        {
            foreach (ActionDescription action in main.executeManager.clickActionsContaner.Values)
            {
                if (action.groupName == "Key Metrics" && action.keyOfHolder == keyOfHolder)
                {
                    main.executeManager.DisplayContextByKey(action.executeElementInd, true);
                    Application.DoEvents();
                    return main.holdersPadPanel.Controls[action.mainGUID];
                }
            }
            throw new ArgumentException(keyOfHolder);
        }

        // Lets the view finish what it posts to the message loop (time-series answers), up to ten seconds.
        static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        static T First<T>(Control parent) where T : Control
        {
            foreach (Control child in parent.Controls)
            {
                T found = child as T ?? First<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }

        // Whether a grid of the view shows this text.
        static bool TableHas(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                FpSpread spread = child as FpSpread;
                if (spread != null)
                {
                    for (int row = 0; row < spread.Sheets[0].RowCount; row++)
                    {
                        for (int column = 0; column < spread.Sheets[0].ColumnCount; column++)
                        {
                            if (spread.Sheets[0].Cells[row, column].Text == text)
                                return true;
                        }
                    }
                }
                else if (TableHas(child, text))
                {
                    return true;
                }
            }
            return false;
        }

        // A ratio history (margins, leverage, liquidity) draws the ticker's quarterly ratio, as the
        // navigation row's initStateKey names it.
        [Fact]
        public void RatioHistoryDrawsTheQuarterlyRatio()
        {
            Steema.TeeChart.TChart chart = First<Steema.TeeChart.TChart>(Open("MarginsPreTax"));
            Pump(() => chart.Series[0].Count > 0);
            Assert.True(chart.Series[0].Count >= 8, chart.Series[0].Count.ToString());
            int latest = 0;
            for (int i = 1; i < chart.Series[0].Count; i++)
            {
                if (chart.Series[0].XValues[i] > chart.Series[0].XValues[latest])
                    latest = i;
            }
            Assert.Equal(19.2, chart.Series[0].YValues[latest], 1);
        }

        // Revenue and earnings per share: the table shows the quarters the server reports.
        [Theory]
        [InlineData("RevenueHolder", "1,066")]
        [InlineData("EarningsPerShare", "1.43")]
        public void RevenueAndEarningsTablesShowTheReportedQuarter(string keyOfHolder, string lastQuarter)
        {
            Control view = Open(keyOfHolder);
            Pump(() => TableHas(view, lastQuarter));
            Assert.True(TableHas(view, lastQuarter), keyOfHolder);
        }

        // Revenue opens in the TTM $ state: the top chart draws the trailing twelve months'
        // revenue in dollars (four quarters of about 1,000), not its growth over the quarter before.
        [Fact]
        public void RevenueDollarStateDrawsTheTrailingRevenueInDollars()
        {
            Control view = Open("RevenueHolder");
            Steema.TeeChart.Styles.Line line = (Steema.TeeChart.Styles.Line)view.GetType().GetField("line1", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view);
            Pump(() => line.Count > 0);
            Assert.True(line.Count > 0);
            for (int i = 0; i < line.Count; i++)
                Assert.True(line.YValues[i] > 1000, line.YValues[i].ToString());
        }

        // Return on capital opens on return on equity (the navigation row's initStateKey) and lists its history.
        [Fact]
        public void ReturnOnCapitalListsReturnOnEquity()
        {
            Control view = Open("ReturnOnCapital");
            Pump(() => TableHas(view, "39.3"));
            Assert.True(TableHas(view, "39.3"));
        }
    }
}
