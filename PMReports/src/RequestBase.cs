/*
 * Sends tab-delimited queries to a web endpoint and keeps the reply as an array of rows for
 * subclasses to parse. SendRequest builds the form data with RequestPref and posts it through
 * AsyncWebRequest. It trims the reply at the first null character and hands it to
 * SplitResponseCheckError, which splits it into rows and sets ErrorMessage through CheckError. The
 * request and response are also written to text files in the temp directory, and then the
 * CombineRequetResp hook runs. Subclasses call SendRequest and then read responseRows; in append
 * mode, rows from successive calls accumulate in that array.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System.Security.AccessControl;

namespace PMReports
{
    public class RequestBase
    {
        /// <summary>
        /// Rows of the latest reply, split on CRLF with empty lines dropped; in append mode it
        /// holds the rows of every reply since the last non-append send.
        /// </summary>
        protected string[] responseRows;

        protected string url = "";
        private string userName = "";
        private string userBasePassword = "";

        /// <summary>
        /// Static, so one counter is shared by all instances; each request prefixes the password
        /// with its current value.
        /// </summary>
        private static int PasswordPref = 1;

        protected string client = "pa_rw";
        protected string request = "";
        protected string response = "";
        protected string responseRA = "";

        public string ErrorMessage = "";

        /// <summary>
        /// The temp directory is concatenated directly with the file names, so it needs a trailing
        /// path separator for the files to land inside it.
        /// </summary>
        public RequestBase(string sURL, string sUserName, string sPassword, string sTempDir)
        {
            url = sURL;
            userName = sUserName;
            userBasePassword = sPassword;
            request = sTempDir + "Request.txt";
            response = sTempDir + "Response.txt";
            responseRA = sTempDir + "ResponseRA.txt";
        }

        ~RequestBase()
        {
            if (responseRows != null)
            {
                responseRows = null;
            }
        }

        /// <summary>
        /// The counter cycles 1, 2, ..., 10, 1: after a call sends 10 the counter holds 11, so the
        /// next call resets it and sends 1.
        /// </summary>
        protected string RequestPref()
        {
            if (PasswordPref > 10)
                PasswordPref = 1;
            return "MfcISAPICommand=zrs&User=" + AsyncWebRequest.URLEncode(userName) + ":" + PasswordPref++.ToString() + AsyncWebRequest.URLEncode(userBasePassword) + "&Client=" + client;
        }

        protected bool SendRequest(string sData, int nAdditionalTimeout, bool bAppend)
        {
            // A non-append send discards earlier rows so the new reply replaces them.
            if (!bAppend && responseRows != null)
            {
                Array.Clear(responseRows, 0, responseRows.Length);
                responseRows = null;
            }
            
            // P1 and P2 are always sent empty.
            string p1 = "";
            string p2 = "";

            string SendDataStr = RequestPref() + "&Data=" + AsyncWebRequest.URLEncode(sData) + "&P1=" + AsyncWebRequest.URLEncode(p1) + "&P2=" + AsyncWebRequest.URLEncode(p2);

            try
            {
                AsyncWebRequest.Start(url, SendDataStr, nAdditionalTimeout);

                string responseString = AsyncWebRequest.sringContent;

                if (responseString == null)
                {
                    ErrorMessage = "No Response";
                    return false;
                }

                // Everything from the first null character on is dropped, e.g. "A\r\nB\0xyz"
                // becomes "A\r\nB".
                int nInd = responseString.IndexOf('\0');
                if (nInd >= 0)
                {
                    responseString = responseString.Substring(0, nInd);
                }
                SplitResponseCheckError(responseString, bAppend);
                
                // Failures while writing these files or inside CombineRequetResp are caught and do
                // not change the return value.
                try
                {
                    // Both files are appended to in append mode and overwritten otherwise; the
                    // request is written one tab-separated field per line.
                    using (StreamWriter sw = new StreamWriter(response, bAppend))
                    {
                        sw.WriteLine(responseString);
                        sw.Flush();
                        sw.Close();
                    }

                    string[] rowsReqst = sData.Split('\t');
                    using (StreamWriter sw = new StreamWriter(request, bAppend))
                    {
                        foreach (string smes in rowsReqst)
                        {
                            sw.WriteLine(smes);
                        }
                        sw.Flush();
                    }
                    CombineRequetResp();
                }
                catch
                { 
                }

                // At this point ErrorMessage comes from CheckError on this reply: a query error is
                // shown in a message box and returns false, while an exception below sets
                // ErrorMessage without a message box.
                if (ErrorMessage != "")
                {
                    MessageBox.Show("Request error: " + this.ErrorMessage, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return false;
                }
                this.ErrorMessage = "";
                return true;
            }
            catch (Exception ee)
            {
                this.ErrorMessage = CommonFunctions.ErrorDescription(ee);
                return false;
            }
        }

        /// <summary>
        /// Runs after the request and response files are written; does nothing in this class.
        /// </summary>
        public virtual void  CombineRequetResp()
        {
        }

        public bool RequesError
        {
            get
            {
                return ErrorMessage != "";
            }
        }

        /// <summary>
        /// Needs responseRows to be non-null. Only the first row decides whether there is an error;
        /// the second row, if present, refines the message, and if it mentions neither
        /// "Unauthorized" nor "Error" the message stays "Query Error. ".
        /// </summary>
        protected void CheckError()
        {
            if (responseRows.Length == 0)
            {
                ErrorMessage = "No Response.";
                return;
            }
            ErrorMessage = "";
            if (!responseRows[0].Contains("/ERROR"))
            {
                return;
            }
            if (responseRows.Length == 1)
            {
                ErrorMessage = "Query Error.";
                return;
            }
            ErrorMessage = "Query Error. ";
            if (responseRows[1].Contains("Unauthorized"))
            {
                ErrorMessage = "Data could not be loaded. Unauthorized access.";
                return;
            }
            if (responseRows[1].Contains("Error"))
            {
                ErrorMessage = responseRows[1];
                return;
            }
        }

        protected void SplitResponseCheckError(string response, bool bAppend)
        {
            string[] sep = new string[] { "\r\n" };
            // Outside append mode, or when no rows are held yet, the reply simply replaces
            // responseRows.
            if (!(bAppend && responseRows != null))
            {
                responseRows = response.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                CheckError();
                return;
            }

            // CheckError must see only the new reply, so its rows are checked before being joined
            // after the old ones; e.g. 5 held rows plus 3 new ones give 8.
            string[] allrows = responseRows;
            responseRows = response.Split(sep, StringSplitOptions.RemoveEmptyEntries);
            CheckError();
            
            responseRows = allrows.Concat(responseRows).ToArray();
            Array.Clear(allrows, 0, allrows.Length);
            allrows = null;
        }

        /// <summary>
        /// The base version fills nothing and reports false.
        /// </summary>
        protected virtual bool FillTickerData(PortfolioDataBase portb, bool bPortfolio, TypeDescr td)
        {
            return false;
        }
    }
}
