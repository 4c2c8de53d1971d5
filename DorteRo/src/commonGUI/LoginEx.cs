/*
 * Shows a sign-in page in an embedded WebView2 browser and turns its outcome into saved
 * credentials or an application exit. LoginEx_Load prepares a fresh browser profile, injects a
 * script bridge and opens the login address. Success or failure then arrives either as a posted
 * message from the bridge or as a navigation to a recognised address. Both routes end in
 * OnAuthResult. That method logs the browser out, stores the user name and password parsed from
 * the address, and runs the executeManager check before closing the form with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using DorteRo.commonManagement;
using DorteRo.Properties;

namespace DorteRo.commonGUI
{
    public partial class LoginEx : Form
    {
        /// <summary>
        /// Only the second constructor sets this, and the success path of OnAuthResult calls it.
        /// </summary>
        public ExecuteManager executeManager = null;
        /// <summary>
        /// True only when CheckAuthAndUpdates returns 1 and ItIsRemoteDesktop is false.
        /// </summary>
        public bool existUpdates = false;
        public bool loginSuccess = false;

        /// <summary>
        /// Filled from the success address by either event handler just before OnAuthResult(true)
        /// reads them.
        /// </summary>
        private string dorveraUsername;
        private string dorveraPassword;

        public LoginEx()
        {
            InitializeComponent();
        }

        public LoginEx(ExecuteManager in_executeManager)
        {
            InitializeComponent();
            executeManager = in_executeManager;
        }


        /// <summary>
        /// The order of steps matters because the handlers and the bridge script must be in place
        /// before Navigate, so the first login document gets window.authBridge and its events are
        /// seen.
        /// </summary>
        private async void LoginEx_Load(object sender, EventArgs e)
        {
            try
            {            
                //// Initialize WebView2
                await webView21.EnsureCoreWebView2Async(null);

                //Clear out browser profile
                await webView21.CoreWebView2.Profile.ClearBrowsingDataAsync();

                //// Configure WebView settings
                webView21.CoreWebView2.Settings.IsScriptEnabled = true;
                // Clearing the browsing data first means each sign-in starts without cookies from
                // an earlier session.
                webView21.CoreWebView2.Settings.AreDevToolsEnabled = false;

                //// Set up navigation event handling
                webView21.CoreWebView2.NavigationCompleted += OnNavigationCompleted;
                webView21.CoreWebView2.WebMessageReceived += OnWebMessageReceived;


                //// Inject JavaScript bridge
                await webView21.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(@"
                window.authBridge = {
                    loginSuccess: function(token) {
                        window.chrome.webview.postMessage(
                            JSON.stringify({ success: true, token: token })
                        );
                    },
                    loginFailed: function(reason) {
                        window.chrome.webview.postMessage(
                            JSON.stringify({ success: false, error: reason })
                        );
                    }
                    };
                ");

                //// Load the remote authentication page
                string url = AdditionalServices.Default.SecureLoginUrl;
                webView21.CoreWebView2.Navigate(url);
            }
            catch (WebView2RuntimeNotFoundException)
            {
                // Without the runtime no page can be shown, so the whole application exits instead
                // of leaving an empty form.
                MessageBox.Show(
                    "WebView2 Runtime not installed.\n\n" +
                    "Download from Microsoft.",
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Init error: " + ex.Message);
                Application.Exit();
            }
        }

        /// <summary>
        /// Handles the JSON that window.authBridge posts, e.g. {"success":true,"token":"..."}.
        /// </summary>
        private void OnWebMessageReceived(
            object sender,
            CoreWebView2WebMessageReceivedEventArgs e)
        {
            try
            {
                // Messages from any scheme and host other than those of SecureLoginUrl are dropped
                // silently.
                if (!IsFromLoginOrigin(e.Source))
                    return;

                string json = e.TryGetWebMessageAsString();
                if (string.IsNullOrWhiteSpace(json))
                    return;

                // The property names in AuthResult match the lowercase keys the bridge writes; if
                // "success" is missing it stays false.
                AuthResult result =
                    JsonConvert.DeserializeObject<AuthResult>(json);

                if (result == null)
                    return;

                // The page that reports success carries the pair in its address, as the success
                // address does; an address without it ends in the parse error below, and nobody
                // is signed in.
                if (result.success)
                {
                    string[] arr = new Uri(e.Source).ToString().Split(';');

                    // For a source such as ".../Success?u=abc;p=xyz", this takes the text after
                    // the first '=' in each part, giving "abc" and "xyz". If a part has no '=',
                    // IndexOf returns -1 and the whole part is kept.
                    dorveraUsername = arr[0].Substring(arr[0].IndexOf('=') + 1);
                    dorveraPassword = arr[1].Substring(arr[1].IndexOf('=') + 1);
                }

                // A message with success false leads to the failure path, which closes the
                // application.
                OnAuthResult(result.success);
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(
                    ex,
                    "Message parse error"
                );
            }
        }

        /// <summary>
        /// Compares only scheme, host and port, ignoring case, so any path on the login server
        /// passes. An unparsable address on either side gives false.
        /// </summary>
        private static bool IsFromLoginOrigin(string source)
        {
            Uri expected, actual;
            if (!Uri.TryCreate(AdditionalServices.Default.SecureLoginUrl, UriKind.Absolute, out expected) ||
                !Uri.TryCreate(source, UriKind.Absolute, out actual))
                return false;

            return Uri.Compare(expected, actual, UriComponents.SchemeAndServer,
                UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;
        }

        /// <summary>
        /// Each failed navigation with status 400 or 403 reloads the login address.
        /// </summary>
        private void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            if (!e.IsSuccess)
            {
                //Retry if unsuccessfull
                if (e.HttpStatusCode == 403 || e.HttpStatusCode == 400)
                {
                    string url = AdditionalServices.Default.SecureLoginUrl;
                    webView21.CoreWebView2.Navigate(url);
                }
            }

            // A null Source becomes "", which matches none of the checks below.
            string currentUrl = webView21.Source?.ToString() ?? "";
            
            // Check if login was successful
            if (currentUrl.Contains("/Success"))
            {
                // This uses the same ';' and '=' parsing as the message handler, so both routes
                // can report success for the same page.
                string[] arr = currentUrl.Split(';');
                
                dorveraUsername = arr[0].Substring(arr[0].IndexOf('=') + 1);
                dorveraPassword = arr[1].Substring(arr[1].IndexOf('=') + 1);

                OnAuthResult(true);
            }
            // Check if login failed
            else if (currentUrl.Contains("/login-failed") || 
                     currentUrl.Contains("/error"))
            {
                OnAuthResult(false);
            }
        }

        private void OnAuthResult(bool success)
        {
            // WebView2 events may arrive off the UI thread, so the call is re-run synchronously on
            // the form's thread before any control is touched.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(() => OnAuthResult(success)));
                return;
            }

            if (success)
            {
                //Logout authentication server
                string url = AdditionalServices.Default.SecureLogOutUrl;
                webView21.CoreWebView2.Navigate(url);

                // Authentication successful
                this.Hide();

                string oldPassword = Settings.Default.Password;
                string oldUserName = Settings.Default.UserName;
                Settings.Default.Password = dorveraPassword;
                Settings.Default.UserName = dorveraUsername;
                Settings.Default.Save();

                this.Cursor = Cursors.WaitCursor;

                CommonFunctions.ClearStatistic();

                // Only a result of 0 or more completes the login. A negative result leaves the
                // form hidden and open, with the new credentials already saved.
                int tryToLogin = executeManager.CheckAuthAndUpdates(false);
                if (tryToLogin >= 0)
                {
                    existUpdates = (tryToLogin == 1) && (AdditionalServices.Default.ItIsRemoteDesktop == false);

                    this.Cursor = Cursors.Default;

                    // FormClosing reads this, so setting it before Close stops a second logout
                    // navigation.
                    this.DialogResult = DialogResult.OK;
                    loginSuccess = true;

                    StatisticsManager.Init();
                    StatisticsManager.SetUserNameAndPassword(Settings.Default.UserName, Settings.Default.Password);

                    // The parsed credentials are written again after the StatisticsManager calls.
                    Settings.Default.Password = dorveraPassword;
                    Settings.Default.UserName = dorveraUsername;
                    Settings.Default.Save();

                    this.Close();
                }
                this.Cursor = Cursors.Default;
            }
            else
            {
                //Logout authentication server
                string url = AdditionalServices.Default.SecureLogOutUrl;
                webView21.CoreWebView2.Navigate(url);

                MessageBox.Show(
                "Authentication failed. The application will close.",
                "Access Denied",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning);
                
                Application.Exit();
            }
        }

        /// <summary>
        /// Any close other than a completed login, such as the user closing the window, logs the
        /// browser out of the authentication server.
        /// </summary>
        private void LoginEx_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Logout authentication server
            if (this.DialogResult != DialogResult.OK)
            {
                string url = AdditionalServices.Default.SecureLogOutUrl;
                webView21.CoreWebView2.Navigate(url);
            }
        }
        /// <summary>
        /// Json.NET ignores unknown keys by default, so the "error" key from loginFailed is
        /// dropped.
        /// </summary>
        private class AuthResult
        {
            public bool success { get; set; }
            public string token { get; set; }
        }
    }
}
