using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using DorteRo;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using FarPoint.Win.Spread;
using Xunit;

namespace Tests.DorteRo
{
    // EPS Surprise Activity opened from the navigation in a main window that asks the data-server
    // stand-in.
    public class SurpriseActivityTests : IDisposable
    {
        readonly global::DataServer.Server server;
        readonly MainForm main;

        public SurpriseActivityTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "surprise_" + Guid.NewGuid().ToString("N"));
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

            ApplicationSettingsBase settings = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.Properties.Settings").GetProperty("Default").GetValue(null, null);
            settings["UserName"] = "demo";
            settings["Password"] = "demo";
            settings["MainFormNavigationMode"] = "StockTickers";
            // The surprise pages are asked at their own settings' addresses.
            ApplicationSettingsBase urls = (ApplicationSettingsBase)typeof(MainForm).Assembly
                .GetType("DorteRo.SettingsURLs").GetProperty("Default").GetValue(null, null);
            urls["EPSBNRISurpriseActivityUrlEx"] = CommonFunctions.URLDATA + "surprises/EPSBNRISurpriseActivity.asp?date={0}";
            urls["EPSStreetSurpriseActivityUrlEx"] = CommonFunctions.URLDATA + "surprises/EPSStreetSurpriseActivity.asp?date={0}";
            urls["ThemesListURL"] = CommonFunctions.URLDATA + "themes/ThemesList.asp";
            // A failed surprise request in an earlier test stops all later ones (as after a start).
            CommonFunctions.countOfExcNT3 = 0;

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

        // Picking a day with reports shows that day's companies in the EPS grid, below the four
        // title rows.
        [Fact]
        public void PickingADayWithReportsShowsItsCompanies()
        {
            // The view is made as the navigation makes it (opening it in the hidden main window
            // stalls Mono's painting).
            using (global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity view = new global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity())
            {
                ((RadioButton)view.Controls.Find("rbEPS", true)[0]).Checked = true;
                ((DateTimePicker)view.Controls.Find("dateTimePickerSurprise", true)[0]).Value = new DateTime(2026, 10, 30);

                SheetView sheet = ((FpSpread)view.Controls.Find("fpSpread_EPS_Guide", true)[0]).Sheets[0];
                string tickers = "";
                for (int row = 4; row < sheet.RowCount; row++)
                {
                    tickers += sheet.Cells[row, 1].Text + ";";
                }
                Assert.Contains("ALPH;", tickers);
                Assert.Contains("BRVX;", tickers);
            }
        }

        // SEC Filings reads the filing's address (ALPH's 10-K for 2025) from the data server first;
        // the surprise pages are still asked after it.
        [Fact]
        public void SecFilingsAddressLeavesTheSurprisesAsked()
        {
            using (BrowserHolder sec = new BrowserHolder())
            {
                Assert.Equal(CommonFunctions.URLDATA + "filings/ALPH/10-K-20251231.htm", typeof(BrowserHolder).GetMethod("GetDataURL", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(sec, new object[] { CommonFunctions.URLDATA + "filings/Filings10KRecent.asp?t={0}", "ALPH" }));
            }
            Assert.NotNull(CommonFunctions.GetEPSSurpriseByDateEx(new DateTime(2026, 10, 30), false, CommonFunctions.ViewMode.vmEps));
        }

        static string Tickers(global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity view)
        {
            SheetView sheet = ((FpSpread)view.Controls.Find("fpSpread_EPS_Guide", true)[0]).Sheets[0];
            string tickers = "";
            for (int row = 4; row < sheet.RowCount; row++)
            {
                tickers += sheet.Cells[row, 1].Text + ";";
            }
            return tickers;
        }

        // A day picked from the calendar drop-down is loaded when the calendar gives the focus
        // back (Mono raises no CloseUp), and the previous/next buttons then step again.
        [Fact]
        public void DayPickedFromTheCalendarIsLoaded()
        {
            using (global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity view = new global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity())
            {
                ((RadioButton)view.Controls.Find("rbEPS", true)[0]).Checked = true;
                DateTimePicker picker = (DateTimePicker)view.Controls.Find("dateTimePickerSurprise", true)[0];
                picker.Value = new DateTime(2026, 11, 2);
                Assert.Equal("", Tickers(view));

                typeof(DateTimePicker).GetMethod("OnDropDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { EventArgs.Empty });
                picker.Value = new DateTime(2026, 10, 30);
                typeof(Control).GetMethod("OnGotFocus", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(picker, new object[] { EventArgs.Empty });
                Assert.Contains("BRVX;", Tickers(view));

                Button next = (Button)view.Controls.Find("buttonNextDate", true)[0];
                Assert.True(next.Enabled);
                next.PerformClick();
                Assert.True(picker.Value > new DateTime(2026, 10, 30));
            }
        }

        // The view opens on the next day with coming reports (the data set's next report date,
        // 01/29/2027, while it is ahead), listing the companies due with their estimates.
        [Fact]
        public void ComingReportDayIsOffered()
        {
            if (DateTime.Today >= new DateTime(2027, 1, 29))
            {
                return;
            }
            using (global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity view = new global::DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity.SurpriseActivity())
            {
                ((RadioButton)view.Controls.Find("rbEPS", true)[0]).Checked = true;
                view.Display(null);

                Assert.Equal(new DateTime(2027, 1, 29), ((DateTimePicker)view.Controls.Find("dateTimePickerSurprise", true)[0]).Value.Date);
                Assert.Contains("ALPH;", Tickers(view));
            }
        }
    }
}
