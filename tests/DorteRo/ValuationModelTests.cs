/*
 * Checks the Dorvera valuation model computed from a test data server's inputs. xUnit makes a new
 * instance for each test, so the constructor builds a fresh temporary root and starts the server
 * on a free port. It also signs in as demo, opens the main window with ALPH as the global ticker,
 * and starts a timer that closes any message box; Dispose tears all of this down. Open finds the
 * navigation action for a holder key, shows it and polls the view's spread until the expected
 * model price appears. The test then reads the spread's rows and the chart's series.
 */
using System;
using System.Collections.Generic;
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
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Xunit;

namespace Tests.DorteRo
{
    // The Dorvera valuation model (Quote tab) opened from the navigation in a main window that asks
    // the data-server stand-in: it computes the model from what its request description asks.
    public class ValuationModelTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;
        readonly List<string> messageBoxes = new List<string>();
        /// <summary>
        /// This is a Windows Forms timer, whose Tick runs on the UI thread only while messages are
        /// pumped. That happens in Open's DoEvents loop and inside a modal message box's own loop,
        /// so a box that blocks the test still gets closed.
        /// </summary>
        readonly Timer boxCloser = new Timer();

        public ValuationModelTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "valuation_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            Directory.CreateDirectory(Path.Combine(root, "CustomViews"));
            Directory.CreateDirectory(Path.Combine(root, "ViewsSavedLayout"));
            File.WriteAllText(Path.Combine(root, "Temp", "List_Of_User_Rights_To_ZRS51_And_Elements.rsp"),
                "<ZRSServices><Authorized>1</Authorized></ZRSServices>");

            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            CommonFunctions.URLDATA = "http://127.0.0.1:" + port + "/";

            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";

            main = new MainForm(null);
            CommonFunctions.main = main;
            ConstantsHolder.mainForm = main;
            CommonFunctions.fstat = new FormStatus(main);
            main.InitNavigation(null);
            main.executeManager.globalContext.ticker = "ALPH";

            // A message box (the view's "F12M is negative or N/A" warning) is recorded and closed,
            // so it fails the test instead of blocking it.
            boxCloser.Interval = 200;
            boxCloser.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Any open form whose type name contains MessageBox, in any letter case,
                    // counts. Only one is closed per 200 ms tick, and its caption is kept for the
                    // Assert.Empty check. The break also ends the enumeration of OpenForms, which
                    // Close changes.
                    if (form.GetType().FullName.IndexOf("MessageBox", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        messageBoxes.Add(form.Text);
                        form.Close();
                        break;
                    }
                }
            };
            boxCloser.Start();
        }

        public void Dispose()
        {
            // The timer is disposed first so that it cannot fire while the form is being disposed.
            boxCloser.Dispose();
            main.Dispose();
            server.Stop();
        }

        static string Row(FpSpread spread, string label, int column)
        {
            // Finds the first row of sheet 0 whose column 1 holds the label and returns that row's
            // text in the given column. It returns null when no row matches, which Open's wait
            // treats as not ready yet.
            for (int row = 0; row < spread.Sheets[0].RowCount; row++)
            {
                if (spread.Sheets[0].Cells[row, 1].Text == label)
                {
                    return spread.Sheets[0].Cells[row, column].Text;
                }
            }
            return null;
        }

        // Opens the navigation item of the holder key and waits until its current model price shows.
        Control Open(string keyOfHolder, string modelPrice)
        {
            ActionDescription action = null;
            // The last action whose keyOfHolder matches wins; with no match, action stays null and
            // the DisplayContextByKey call throws.
            foreach (ActionDescription a in main.executeManager.clickActionsContaner.Values)
            {
                if (a.keyOfHolder == keyOfHolder)
                {
                    action = a;
                }
            }
            main.executeManager.DisplayContextByKey(action.executeElementInd, true);
            // The view is found by the action's mainGUID, used as its control name.
            Control view = main.holdersPadPanel.Controls[action.mainGUID];
            FpSpread spread = (FpSpread)view.Controls.Find("fpSpread1", true)[0];
            // Waits up to 30 s. On timeout it returns the view anyway, so the assertions report
            // the wrong value instead of the test hanging.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (Row(spread, "Model Price", 2) != modelPrice && DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
            return view;
        }

        // ALPH: 10-year rate 4.20% + equity risk premium 4.50% = discount rate 8.70%; growth = GRE
        // mean 8.5% less its deviation 1.5% = 7%; model P/E = sum of (1.07/1.087)^1..17 = 14.80;
        // model price = 14.80 x F12M 6.48 = 95.88; the model earnings line is drawn.
        [Fact]
        public void ModelComputesFromTheServersInputsAndDrawsItsLine()
        {
            // The spread shows the model P/E rounded: the 17-term sum is about 14.796, and 14.796
            // × 6.48 ≈ 95.88.
            Control view = Open("DorveraValuationModel", "95.88");
            FpSpread spread = (FpSpread)view.Controls.Find("fpSpread1", true)[0];
            TChart chart = (TChart)view.Controls.Find("topChart", true)[0];

            Assert.Empty(messageBoxes);
            Assert.Equal("4.20%", Row(spread, "Risk Free Rate (10Yr Treas)", 2));
            Assert.Equal("4.50%", Row(spread, "Equity Risk Premium", 2));
            Assert.Equal("8.70%", Row(spread, "Total Equity Discount Rate", 2));
            Assert.Equal("14.80", Row(spread, "Model PE F12M", 2));
            Assert.Equal("6.48", Row(spread, "Model EPS F12M", 2));
            Assert.Equal("95.88", Row(spread, "Model Price", 2));
            Series model = null;
            foreach (Series series in chart.Series)
            {
                // The model earnings series is found by its title, which carries the 7.00% growth
                // rate.
                if (series.Title == "Model EPS GR: 7.00%")
                {
                    model = series;
                }
            }
            // The line must exist, be shown and have at least three points.
            Assert.True(model != null && model.Active && model.Count >= 3);
        }
    }
}
