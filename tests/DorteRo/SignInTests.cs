/*
 * Drives the Login dialog against an in-process data server on a free loopback port. The test
 * first points the program's folders and its login, logout and report addresses at a fresh
 * temporary root and that server. It writes the login answer into Temp, and only then builds
 * LoginEx. It then fills the user and password fields and signs in, either by clicking the page's
 * buttons or by handing the dialog's private message handler a web message from the success
 * address. Finally it waits for loginSuccess and checks the stored UserName.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DorteRo;
using DorteRo.Constants;
using DorteRo.commonGUI;
using Xunit;

namespace Tests.DorteRo
{
    // DorteRo's Login dialog on the data-server stand-in's sign-in page, shown by the WebView2 stand-in.
    public class SignInTests
    {
        /// <summary>
        /// Reaches the static Default instance of a settings class in the MainForm assembly by
        /// reflection; an unknown class name makes Assembly.GetType return null, so the chained
        /// call throws.
        /// </summary>
        static ApplicationSettingsBase SettingsOf(string className)
        {
            return (ApplicationSettingsBase)typeof(MainForm).Assembly.GetType(className).GetProperty("Default").GetValue(null, null);
        }

        // The user name and password typed on the sign-in page become the signed-in account (a
        // stored account of users.csv), whether the page reports success by its success address or
        // by the script bridge's message from that address. The login answer is replayed from Temp,
        // as FromHistory does; the dialog saves the settings, so they are reset to their defaults at
        // the end.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LoginDialogSignsInTheAccountTypedOnTheSignInPage(bool throughScriptBridge)
        {
            // A new GUID-named root per run keeps Temp, the replayed login file and the server's
            // state from meeting those of other runs.
            string root = Path.Combine(Path.GetTempPath(), "signin_" + Guid.NewGuid().ToString("N"));
            ConstantsHolder.rootDir = root;
            ConstantsHolder.userRootDir = root;
            ConstantsHolder.commandDir = AppDomain.CurrentDomain.BaseDirectory;
            ConstantsHolder.userCommandDir = root;
            Directory.CreateDirectory(Path.Combine(root, "Temp"));
            // Binding port 0 lets the operating system pick a free loopback port; the probe is
            // stopped so the server can bind that port next.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            global::DataServer.Server server = new global::DataServer.Server(global::Tests.DataServer.StandIn.DataDir(), Path.Combine(root, "DataServerState"), "demo", "demo", null, null);
            server.Start(port);
            string address = "http://127.0.0.1:" + port;
            ApplicationSettingsBase settings = SettingsOf("DorteRo.Properties.Settings");
            // All three addresses must point at the local server before LoginEx is constructed,
            // since the dialog is built after them.
            SettingsOf("DorteRo.AdditionalServices")["SecureLoginUrl"] = address + "/account/login";
            SettingsOf("DorteRo.AdditionalServices")["SecureLogOutUrl"] = address + "/account/logout";
            SettingsOf("DorteRo.SettingsURLs")["UrlForCheckDigectAndIRReports"] = address;
            settings["FromHistory"] = true;
            // The replayed answer is the server's own reply to the same login command for
            // analyst:research, so it matches the credentials typed below.
            File.WriteAllText(Path.Combine(root, "Temp", "loginResponse_analyst.rsp"),
                server.Handle("POST", "/zrs/ZrsIsEx.dll", "", "MfcISAPICommand=zrs&User=analyst:research&Client=zrs5_sys&Data=login_zrs51&P1=&P2=").Text);
            LoginEx login = new LoginEx(new ExecuteManager());
            try
            {
                login.Show();
                // Polls up to 300 times 50 ms, about 15 seconds, pumping messages so the page can
                // load; Find searches nested controls. If the field never appears, user[0] throws.
                Control[] user = new Control[0];
                for (int i = 0; i < 300 && user.Length == 0; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                    user = login.Controls.Find("user", true);
                }
                user[0].Text = "analyst";
                login.Controls.Find("pwd", true)[0].Text = "research";
                // Clicks every Button beside the user field, and only in the address case; the
                // bridge case sends no click.
                foreach (Control control in user[0].Parent.Controls)
                {
                    if (control is Button && !throughScriptBridge)
                    {
                        ((Button)control).PerformClick();
                    }
                }
                if (throughScriptBridge)
                {
                    // The event-args type has no public constructor, so it is built through its
                    // non-public one from the success address and a JSON body claiming success.
                    object message = Activator.CreateInstance(typeof(Microsoft.Web.WebView2.Core.CoreWebView2WebMessageReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                        new object[] { address + "/account/Success?user=analyst;pwd=research", "{\"success\":true,\"token\":\"t\"}" }, null);
                    // Calls the dialog's private handler directly with a null sender, as the web
                    // view would on a posted message.
                    typeof(LoginEx).GetMethod("OnWebMessageReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(login, new[] { null, message });
                }
                // Waits again for up to about 15 seconds; the sign-in completes while messages are
                // pumped.
                for (int i = 0; i < 300 && !login.loginSuccess; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                Assert.True(login.loginSuccess);
                Assert.Equal("analyst", settings["UserName"]);
            }
            finally
            {
                // The finally block runs even when an assertion fails, so the saved settings are
                // restored and the server stopped in every case.
                settings.Reset();
                login.Dispose();
                server.Stop();
            }
        }
    }
}
