using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Controls;
using PrisaDex.Management;

namespace PrisaDex.GUI
{
    /// <summary>
    /// Sends the market monitor's requests to the data server and keeps each answer in a file of
    /// the Temp folder. While a request runs its name is shown in the status bar of the monitor.
    /// </summary>
    public class FormStatus : Form
    {
        public FormNew main = null;

        public FormStatus(FormNew in_main)
        {
            main = in_main;
            this.Text = "Market Monitor";
            this.ShowInTaskbar = false;
        }

        /// <summary>
        /// Posts the request (MfcISAPICommand=zrs, the user, the client and the request text) to
        /// URL_Data/zrs/ZrsIsEx.dll and writes the answer to responseFile. False when the server
        /// does not answer; the reason goes to the transaction log.
        /// </summary>
        public bool SendRequest(string request, string responseFile)
        {
            string url = Properties.Settings.Default.URL_Data.TrimEnd('/') + "/zrs/ZrsIsEx.dll";
            string postData = "MfcISAPICommand=zrs"
                + "&User=" + CommonFunctions.URLEncode(string.Format(ConstantsHolder.loginUserPassword, ConstantsHolder.UserName, ConstantsHolder.Password))
                + "&Client=" + ConstantsHolder.client
                + "&Data=" + CommonFunctions.URLEncode(request)
                + "&P1=&P2=";

            ShowStatus("Please wait while the data is being populated.");
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.Method = "POST";
                webRequest.Timeout = ConstantsHolder.commonMaxTimeOut;
                webRequest.ContentType = "application/x-www-form-urlencoded";
                byte[] body = Encoding.ASCII.GetBytes(postData);
                webRequest.ContentLength = body.Length;
                using (Stream requestStream = webRequest.GetRequestStream())
                {
                    requestStream.Write(body, 0, body.Length);
                }

                using (WebResponse webResponse = webRequest.GetResponse())
                using (StreamReader reader = new StreamReader(webResponse.GetResponseStream(), Encoding.ASCII))
                {
                    File.WriteAllText(responseFile, reader.ReadToEnd());
                }
                return true;
            }
            catch (Exception ex)
            {
                CommonFunctions.ExceptionReport(ex, "Send Request: " + url);
                return false;
            }
            finally
            {
                ShowStatus(string.Empty);
            }
        }

        private void ShowStatus(string text)
        {
            try
            {
                if (main != null && main.mainUltraStatusBar != null)
                {
                    main.mainUltraStatusBar.Panels["Desc"].Text = text;
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
