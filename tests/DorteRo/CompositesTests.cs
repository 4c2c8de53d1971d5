/*
 * Builds a whole program environment by hand and checks a market-value composite from end to end.
 * It points ConstantsHolder's folders at a fresh temporary root and sets the user settings,
 * reached by reflection on the program's settings classes. It points the composite and data URLs
 * at a test data server on a free local port, and creates the main form plus the statics other
 * code reads through CommonFunctions. CreateNewComposite makes the composite, a key-stats header
 * request fetches it, and the header's name and last price are compared with what prices.csv
 * gives. The finally block restores the two URL settings, disposes the form and stops the server.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using Xunit;

namespace Tests.DorteRo
{
    // A composite made by the program's composite calls is served under its standard ticker with the
    // figures of its members, weighted as it was made.
    public class CompositesTests
    {
        [Fact]
        public void MarketValueCompositeHeaderShowsTheWeightedMemberPrices()
        {
            string root = Path.Combine(Path.GetTempPath(), "dortero_composites_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            ConstantsHolder.userCommandDir = ConstantsHolder.commandDir;
            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";
            // Listening on port 0 makes the system pick a free port; the probe is stopped so that
            // the server can bind to that number next.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            global::DataServer.Server server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "state"), "demo", "demo", null, null);
            server.Start(port);
            ApplicationSettingsBase urls = (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType("DorteRo.SettingsURLs").GetProperty("Default").GetValue(null, null);
            // The shared Default settings outlive this test, so both URLs are saved here and
            // restored in finally.
            string host = (string)urls["CompositesHost"], data = (string)urls["URL_Data"];
            MainForm main = null;
            try
            {
                CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";
                CommonFunctions.countOfExcNT3 = 0;
                urls["CompositesHost"] = "http://127.0.0.1:" + port + "/composites";
                urls["URL_Data"] = "http://127.0.0.1:" + port;
                main = new MainForm(null);
                CommonFunctions.main = main;
                ConstantsHolder.mainForm = main;
                CommonFunctions.fstat = new FormStatus(main);
                // The arguments are name, ticker, weighting code and member list; a false result,
                // meaning the composite was not made, fails the test here.
                Assert.True(CommonFunctions.CreateNewComposite("Tech Pair", "TPAIR", "W", "ALPH;;|BRVX;;|"));

                KeyStatsCommonRequest header = new KeyStatsCommonRequest();
                header.mainForm = main;
                // The request description is named by its embedded resource name.
                header.AddRequest("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescriptionEx.xml");
                Assert.True(header.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, "1.CCW", "NONE", string.Empty, "CompanyHeader", null));

                // Market value weighted: the closes times the shares outstanding over the shares.
                string[] lines = File.ReadAllLines(Path.Combine(global::Tests.DataServer.StandIn.DataDir(), "prices.csv"));
                // close(t) takes t's lines, sorts them as text so the year-first dates put the
                // latest last, and parses the sixth field of that line with the invariant culture.
                Func<string, double> close = t => double.Parse(lines.Where(l => l.StartsWith(t + ",")).OrderBy(l => l).Last().Split(',')[5], CultureInfo.InvariantCulture);
                // GetResponseByKey gives rows; the first row's value field holds the figure as
                // text.
                Assert.Equal("Tech Pair", (string)header.GetResponseByKey("CommonHeader", "Company")[0]["value"]);
                // The expected last price is (close ALPH × 120 + close BRVX × 300) / 420, where
                // 420 is the total of the two share counts: closes of 50 and 20 give 12000 / 420 ≈
                // 28.57. The final argument compares both sides rounded to 2 decimals.
                Assert.Equal((close("ALPH") * 120 + close("BRVX") * 300) / 420, double.Parse((string)header.GetResponseByKey("CommonHeader", "LastAsk")[0]["value"], CultureInfo.InvariantCulture), 2);
            }
            finally
            {
                urls["CompositesHost"] = host;
                urls["URL_Data"] = data;
                if (main != null)
                    main.Dispose();
                server.Stop();
            }
        }
    }
}
