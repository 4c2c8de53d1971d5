/*
 * Talks to remote HTTP services to create, update and enable composites and to store and fetch
 * per-user custom values, then uses a rights file and element rows to decide which navigation
 * elements stay active. The composite calls chain together: creating or updating a composite
 * always ends in EnableComposite, and its result becomes the caller's result. The custom-value
 * calls share the static counter countOfExcNT3, which each failure increments and which makes
 * later calls return at once. The navigation part works on the "element" table of a navigation
 * DataSet, finding rows by internalParameter or ind and walking children through parentInd, so
 * parent links drive every cascade.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Data;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Threading;
using System.Security.Principal;
using Infragistics.Win.UltraWinTree;

namespace DorteRo.commonManagement
{
   /// <summary>
   /// Functions for work with composites
   /// </summary>
   public partial class CommonFunctions
   {
      #region Composites, management

      /// <summary>
      /// Create Ad Hoc Portfolio
      /// </summary>
      /// <param name="compositeName"></param>
      /// <param name="customTicker"></param>
      /// <param name="Weghting"></param>
      /// <param name="tikersList"></param>
      /// <returns></returns>
      public static bool CreateNewCompositeAsPost(string compositeName, string customTicker, string Weghting, string tikersList)
      {
         // Declared outside the try so the catch block can close a response that was opened before
         // a later step threw.
         WebRequest httpWebRequest = null;
         WebResponse serverResponce = null;
         bool isCreateOK = false;
         try
         {
            // Host and path come from settings and are joined with a single "/".
            string webAddress = string.Format("{0}/{1}", SettingsURLs.Default.CompositesHost, SettingsURLs.Default.CreateCompositeExPost);
            WebLogReport(webAddress, null, "Start Creating New Composite");

            // The user name from settings always fills the first slot; the remaining values go
            // into the form body exactly as passed in.
            string webRequest = string.Format(SettingsURLs.Default.CreateCompositePostPart, Properties.Settings.Default.UserName, compositeName, tikersList , Weghting, customTicker,"");
            // ASCIIEncoding turns any non-ASCII character into '?', so names or tickers with such
            // characters reach the server altered.
            ASCIIEncoding encoding = new ASCIIEncoding();
            byte[] data = encoding.GetBytes(webRequest);

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            // Twenty seconds, shorter than the thirty used by the other calls in this file.
            httpWebRequest.Timeout = 20000;
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";
            httpWebRequest.Method = "POST";
            // ContentLength must match the byte count written below, or the request stream rejects
            // the write.
            httpWebRequest.ContentLength = data.Length;

            // The body is written and the stream closed before GetResponse; the request is only
            // sent once the stream is complete.
            Stream reqStream = httpWebRequest.GetRequestStream();
            reqStream.Write(data, 0, data.Length);
            reqStream.Close();

            WebLogReport(webAddress, null, "Creating New Composite");

            // A non-success HTTP status makes GetResponse throw, which lands in the catch and
            // returns false.
            serverResponce = httpWebRequest.GetResponse();

            WebLogReport(null, serverResponce, "Creating New Composite");
            serverResponce.Close();

            // The POST response is not parsed; instead the full composite list is fetched so the
            // new composite's ID can be found by its name.
            string listOfComposites = LoadListOfComposites();
            // An empty or missing list returns false even though the POST itself succeeded.
            if (listOfComposites == null || listOfComposites.Trim().Length == 0)
               return isCreateOK;

            // Records are separated by '|' and fields by ','; for "17,a,b,c,MyComp|18,…" and
            // compositeName "MyComp", field 4 matches and field 0 gives ID "17".
            string[] composites = listOfComposites.Split('|');
            for (int i = 0; i < composites.Length; i++)
            {
               string[] compositeRequisits = composites[i].Split(',');
               // Records with fewer than five fields are skipped rather than indexed.
               if (compositeRequisits.Length >= 5)
               {
                  // The first record whose trimmed name matches wins, so a duplicate name resolves
                  // to the earlier record's ID.
                  if (compositeRequisits[4].Trim() == compositeName)
                  {
                     // The method's result is whatever EnableComposite returns; if no record
                     // matches, the result stays false.
                     isCreateOK = EnableComposite(compositeRequisits[0].Trim(), Weghting);
                     break;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Any failure, including one inside EnableComposite's caller chain here, is reported
            // and turned into false instead of propagating.
            if (serverResponce != null)
               serverResponce.Close();
            ExceptionReport(ex, "Creating New Composite");
            isCreateOK = false;
         }

         return isCreateOK;
      }

      /// <summary>
      /// Update Ad Hoc Portfolio
      /// </summary>
      /// <param name="ID"></param>
      /// <param name="compositeName"></param>
      /// <param name="Weighting"></param>
      /// <param name="tikersList"></param>
      /// <returns></returns>
      public static bool UpdateComposite(string ID, string customTicker, string compositeName, string Weighting, string tikersList)
      {
         // Same response-closing pattern as CreateNewCompositeAsPost: the response is kept outside
         // the try so the catch can close it.
         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         bool isCreateOK = false;

         try
         {
            // Tickers and composite name are URL-encoded because they travel inside a form body
            // built from a query-string template.
            string tikersList_URLEncode = URLEncode(tikersList);

            // The settings template yields a full URL with a query string; the parts after '?' are
            // later sent as the POST body, not in the address.
            string webAddress = SettingsURLs.Default.CompositesHost + "/"
                              + string.Format(SettingsURLs.Default.UpdateCompositeEx, Properties.Settings.Default.UserName, ID,
                              URLEncode(compositeName), tikersList_URLEncode, Weighting, customTicker,"");
            // Example: "host/upd?u=a&id=3" gives pos2 = 8, address "host/upd" and body "u=a&id=3".
            // With no '?' IndexOf returns -1, Substring throws, and the method returns false.
            int pos2 = webAddress.IndexOf('?');   //pos of ?

            string httpAddress = webAddress.Substring(0, pos2),
            extraParams = webAddress.Substring(pos2 + 1);
            // The address and the parameters are logged as two separate entries.
            WebLogReport(httpAddress, null, "Update Composite");
            WebLogReport(extraParams, null, "Update Composite");

            // set up a web request              
            httpWebRequest = WebRequest.Create(httpAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;
            httpWebRequest.Method = "POST";
            httpWebRequest.ContentType = "application/x-www-form-urlencoded";

            // write the parameters to the web request
            Stream outStream = httpWebRequest.GetRequestStream();
            // Disposing the writer flushes and closes the request stream, which must happen before
            // GetResponse. StreamWriter writes UTF-8 here.
            using (StreamWriter writer = new StreamWriter(outStream))
            {
               writer.Write(extraParams);
            }

            // A non-success status throws and is caught, so reaching the next lines means the
            // server accepted the update.
            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Update Composite");

            serverResponse.Close();
            // After every successful update the composite is enabled again with the same ID and
            // weighting, and that call decides the result.
            isCreateOK = EnableComposite(ID, Weighting);
         }
         catch (Exception ex)
         {
            isCreateOK = false;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Update Composite");
         }

         return isCreateOK;
      }

      /// <summary>
      /// Enable Composite
      /// </summary>
      /// <param name="ID"></param>
      /// <param name="Weghting"></param>
      /// <returns></returns>
      public static bool EnableComposite(string ID, string Weghting)
      {
         // Sends a single GET that enables a composite by ID; any response that does not throw
         // counts as success.
         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         bool isEnableOK = false;

         try
         {
            string webAddress = null;
            // TEnvironment picks which base data URL the shared EnableComposite template is
            // appended to.
            if (Properties.Settings.Default.TEnvironment)
               webAddress = SettingsURLs.Default.URL_DataTE + string.Format(SettingsURLs.Default.EnableComposite, ID,
                  Properties.Settings.Default.UserName, Properties.Settings.Default.Password, Weghting);
            else
               webAddress = SettingsURLs.Default.URL_Data + string.Format(SettingsURLs.Default.EnableComposite, ID,
                  Properties.Settings.Default.UserName, Properties.Settings.Default.Password, Weghting);

            string password = Properties.Settings.Default.Password;
            // Before logging, every occurrence of the password in the URL becomes "*****"; with an
            // empty password the URL is logged as is, because Replace with an empty search string
            // would throw.
            string logAddress = string.IsNullOrEmpty(password) ? webAddress : webAddress.Replace(password, "*****");
            WebLogReport(logAddress, null, "Enable Composite: ID=" + ID);

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            // The response body is never read; only the absence of an exception matters.
            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Enable Composite: ID=" + ID);

            serverResponse.Close();
            isEnableOK = true;
         }
         catch (Exception ex)
         {
            // Failures are reported and returned as false; they do not touch countOfExcNT3.
            isEnableOK = false;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Enable Composite: ID=" + ID);
         }

         return isEnableOK;
      }
      #endregion

      #region Store and Retrieve Macro Custom Values

      /// <summary>
      /// Stores one macro custom value through a GET whose URL is built from the settings template;
      /// returns true when the server answers without error.
      /// </summary>
      public static bool StoreMacroCustomValueForUser(string username, string value_ID, string value_Name, string value_Val, string editorID)
      {
         // Once two calls in this group have failed (countOfExcNT3 reaches 2), every store and
         // retrieve here returns at once without a request.
         if (countOfExcNT3 > 1)
            return false;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         bool isStoredOK = false;

         try
         {
            // The template is used as the full URL; no host prefix and no encoding are added here.
            string webAddress = string.Format(SettingsURLs.Default.StoreMacroCustomValueForUser, username, value_ID, value_Name, value_Val, editorID);
            WebLogReport(webAddress, null, "Store Macro Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Store Macro Custom Value For U ser");

            serverResponse.Close();
            // Success means only that GetResponse returned; the body is not inspected.
            isStoredOK = true;
         }
         catch (Exception ex)
         {
            // Each failure raises the shared counter, moving the whole group closer to the
            // short-circuit above.
            countOfExcNT3++;
            isStoredOK = false;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Store Macro Custom Value For User. NT3");
         }

         return isStoredOK;
      }

      /// <summary>
      /// Fetches one macro custom value as text; returns null when the response is empty, when a
      /// request fails, or when the failure counter has tripped.
      /// </summary>
      public static string RetrieveMacroCustomValueForUser(string username, string value_ID)
      {
         // Returns null without a request once countOfExcNT3 exceeds 1; callers cannot tell this
         // apart from an empty value.
         if (countOfExcNT3 > 1)
            return null;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         string theResponse = null;

         try
         {
            string webAddress = string.Format(SettingsURLs.Default.RetrieveMacroCustomValueForUser, username, value_ID);
            WebLogReport(webAddress, null, "Retrieve Macro Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Retrieve Macro Custom Value For User");

            // Reads at most 8192 bytes per call into a buffer of 8292, so the extra 100 bytes are
            // never filled.
            int count = 8192;
            StringBuilder sb = new StringBuilder();
            Byte[] buf = new byte[8192 + 100];

            Stream stream = serverResponse.GetResponseStream();
            string tempString = null;
            int iResultReadBytes = 0;
            // Read returns 0 only at the end of the stream, which ends the loop; partial reads are
            // appended and the loop continues.
            do
            {
               iResultReadBytes = stream.Read(buf, 0, count);
               if (iResultReadBytes != 0)
               {
                  // Each chunk is decoded as ASCII on its own, so any non-ASCII byte becomes '?'.
                  tempString = Encoding.ASCII.GetString(buf, 0, iResultReadBytes);
                  sb.Append(tempString);
               }
            } while (iResultReadBytes > 0);

            serverResponse.Close();
            theResponse = sb.ToString();
            // An empty body is normalized to null, so callers get either null or a non-empty
            // string.
            if (theResponse == null || theResponse.Length == 0)
               theResponse = null;
         }
         catch (Exception ex)
         {
            // On failure theResponse is still null, which is what the method returns.
            countOfExcNT3++;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Retrieve Macro Custom Value For User. Server NT3");
         }

         return theResponse;
      }

      /// <summary>
      /// Same flow as RetrieveMacroCustomValueForUser, but the URL carries only the user name, so
      /// the response holds all of that user's macro values.
      /// </summary>
      public static string RetrieveAllMacroCustomValuesForUser(string username)
      {
         // Shares the same countOfExcNT3 threshold as the other custom-value calls.
         if (countOfExcNT3 > 1)
            return null;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         string theResponse = null;

         try
         {
            string webAddress = string.Format(SettingsURLs.Default.RetrieveAllMacroCustomValuesForUser, username);
            WebLogReport(webAddress, null, "Retrieve All Macro Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Retrieve All Macro Custom Value For User");

            // Same chunked ASCII read as the single-value retrieve: 8192-byte reads until Read
            // returns 0.
            int count = 8192;
            StringBuilder sb = new StringBuilder();
            Byte[] buf = new byte[8192 + 100];

            Stream stream = serverResponse.GetResponseStream();
            string tempString = null;
            int iResultReadBytes = 0;
            do
            {
               iResultReadBytes = stream.Read(buf, 0, count);
               if (iResultReadBytes != 0)
               {
                  tempString = Encoding.ASCII.GetString(buf, 0, iResultReadBytes);
                  sb.Append(tempString);
               }
            } while (iResultReadBytes > 0);

            serverResponse.Close();
            theResponse = sb.ToString();
            // Empty body becomes null, as in the other retrieves.
            if (theResponse == null || theResponse.Length == 0)
               theResponse = null;
         }
         catch (Exception ex)
         {
            // A failure here also counts against the shared counter that blocks every store and
            // retrieve in this group.
            countOfExcNT3++;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Retrieve All Macro Custom Value For User. Server NT3");
         }

         return theResponse;
      }

      /// <summary>
      /// Same store flow as StoreMacroCustomValueForUser, with a ticker added to the URL so the
      /// value is kept per user and per ticker.
      /// </summary>
      public static bool StoreTickerCustomValueForUser(string username, string ticker, string value_ID, string value_Name, string value_Val, string editorID)
      {
         // Blocked by the same shared failure counter as the macro calls.
         if (countOfExcNT3 > 1)
            return false;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         bool isStoredOK = false;

         try
         {
            // Six values fill the template in order: user, ticker, value ID, name, value and
            // editor ID.
            string webAddress = string.Format(SettingsURLs.Default.StoreTickerCustomValueForUser, username, ticker, value_ID, value_Name, value_Val, editorID);
            WebLogReport(webAddress, null, "Store Ticker Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Store Ticker Custom Value For User");

            serverResponse.Close();
            isStoredOK = true;
         }
         catch (Exception ex)
         {
            // A failed ticker store also counts toward blocking the macro calls, because the
            // counter is shared.
            countOfExcNT3++;
            isStoredOK = false;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Store Ticker Custom Value For User. Server NT3");
         }

         return isStoredOK;
      }

      /// <summary>
      /// Fetches one ticker-scoped custom value; null means empty, failed or blocked.
      /// </summary>
      public static string RetrieveTickerCustomValueForUser(string username, string ticker, string value_ID)
      {
         // Returns null without a request once two failures have been counted.
         if (countOfExcNT3 > 1)
            return null;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         string theResponse = null;

         try
         {
            string webAddress = string.Format(SettingsURLs.Default.RetrieveTickerCustomValueForUser, username, ticker, value_ID);
            WebLogReport(webAddress, null, "Retrieve Ticker Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Retrieve Ticker Custom Value For User");

            // Chunked ASCII read identical to the macro retrieves.
            int count = 8192;
            StringBuilder sb = new StringBuilder();
            Byte[] buf = new byte[8192 + 100];

            Stream stream = serverResponse.GetResponseStream();
            string tempString = null;
            int iResultReadBytes = 0;
            do
            {
               iResultReadBytes = stream.Read(buf, 0, count);
               if (iResultReadBytes != 0)
               {
                  tempString = Encoding.ASCII.GetString(buf, 0, iResultReadBytes);
                  sb.Append(tempString);
               }
            } while (iResultReadBytes > 0);

            serverResponse.Close();
            theResponse = sb.ToString();
            // Empty body becomes null.
            if (theResponse == null || theResponse.Length == 0)
               theResponse = null;
         }
         catch (Exception ex)
         {
            // Failure increments the shared counter and leaves the result null.
            countOfExcNT3++;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Retrieve Ticker Custom Value For User. Server NT3");
         }

         return theResponse;
      }

      /// <summary>
      /// Fetches all custom values for one user and ticker as one string; the same null rules as
      /// the other retrieves apply.
      /// </summary>
      public static string RetrieveAllTickerCustomValuesForUser(string username, string ticker)
      {
         // Same shared failure guard.
         if (countOfExcNT3 > 1)
            return null;

         WebRequest httpWebRequest = null;
         WebResponse serverResponse = null;
         string theResponse = null;

         try
         {
            string webAddress = string.Format(SettingsURLs.Default.RetrieveAllTickerCustomValuesForUser, username, ticker);
            WebLogReport(webAddress, null, "Retrieve All Ticker Custom Value For User");

            httpWebRequest = WebRequest.Create(webAddress);
            httpWebRequest.UseDefaultCredentials = true;
            httpWebRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
            httpWebRequest.Timeout = 30000;

            serverResponse = httpWebRequest.GetResponse();
            WebLogReport(null, serverResponse, "Retrieve All Ticker Custom Value For User");

            // Same 8192-byte chunked ASCII read.
            int count = 8192;
            StringBuilder sb = new StringBuilder();
            Byte[] buf = new byte[8192 + 100];

            Stream stream = serverResponse.GetResponseStream();
            string tempString = null;
            int iResultReadBytes = 0;
            do
            {
               iResultReadBytes = stream.Read(buf, 0, count);
               if (iResultReadBytes != 0)
               {
                  tempString = Encoding.ASCII.GetString(buf, 0, iResultReadBytes);
                  sb.Append(tempString);
               }
            } while (iResultReadBytes > 0);

            serverResponse.Close();
            theResponse = sb.ToString();
            // Empty body becomes null.
            if (theResponse == null || theResponse.Length == 0)
               theResponse = null;
         }
         catch (Exception ex)
         {
            // Failure increments the shared counter and leaves the result null.
            countOfExcNT3++;
            if (serverResponse != null)
               serverResponse.Close();
            ExceptionReport(ex, "Retrieve All Ticker Custom Value For User. Server NT3");
         }

         return theResponse;
      }

      #endregion

      /// <summary>
      /// Downloads a ticker's news list into a local cache file unless the cached copy was written
      /// after today's UTC cut-off time.
      /// </summary>
      public static void LoadNewsForCompany(string ticker)
      {
         // Reloads the settings first, so the URL and file-name pattern used below reflect the
         // current stored values.
         AdditionalServices.Default.Reload();

         // The cache file is per ticker, under the user root's News folder.
         string localNewsFileName = string.Format("{0}\\News\\TS_News_{1}.txt", Constants.ConstantsHolder.userRootDir, ticker);
         // Download happens when this flag is false; it stays false when no local file exists, so
         // a missing file is always fetched.
         bool isNeedRefreshFromServer = false;

         if (System.IO.File.Exists(localNewsFileName))
         {
            FileInfo fileInfo = new FileInfo(localNewsFileName);

            DateTime lastWrite = fileInfo.LastWriteTime;
            DateTime dtCurrentTime = DateTime.Now;
            TimeSpan tsLastWrite = dtCurrentTime.Subtract(lastWrite);

            DateTime dtLastWrite_UTC = lastWrite.ToUniversalTime();
            DateTime dtToday_UTC = DateTime.UtcNow;

            // Only the hour and minute of this setting are used; they are combined with today's
            // UTC date to form the cut-off.
            DateTime ct = Properties.Settings.Default.AggregateCashBreakUTCTime;
            DateTime dt0 = new DateTime(dtToday_UTC.Year, dtToday_UTC.Month, dtToday_UTC.Day, ct.Hour, ct.Minute, 0);

            // With a cut-off of 00:45 UTC, a file written at 00:30 UTC today (or any earlier day)
            // is at or before it and gets downloaded; one written at 01:00 UTC today is kept.
            if (DateTime.Compare(dtLastWrite_UTC, dt0) <= 0)
               isNeedRefreshFromServer = false;
            else
               isNeedRefreshFromServer = true;

            //2013-04-08: Для тех колстеров, у которых временный локальный файл < 10 байт нужно сделать рефреш
            //даже если он создавался после 00:45 по ДС Пакистана
            if (fileInfo.Length < 10)
               isNeedRefreshFromServer = false;
         }

         // False here means the cached file is missing, stale, or shorter than 10 bytes.
         if (isNeedRefreshFromServer == false)
         {
            string urlName = AdditionalServices.Default.UrlForDownloadNewsList;
            // The ticker fills the remote file-name pattern taken from settings.
            string patternForRemoteFile = string.Format(AdditionalServices.Default.PatternForRemoteNewsListFile, ticker);

            //This method log any fault. Because of it this method is call but not check return info
            DownloadFile(urlName, patternForRemoteFile, localNewsFileName, 10000, "Load News For Company", false);
         }
      }

      #region Check Access Rights For Elements
      
      /// <summary>
      /// Returns false when the element with the given ind is not entitled to run, showing a
      /// message or dialog as it goes; returns true otherwise.
      /// </summary>
      public static bool ShowEntitledMessageOnProhibitedActions(string key, DataSet navigationDoc, bool showMessage)
      {
         try
         {
            // Rows are matched on the ind column, and only the first match is examined.
            const string FIELD_ID = "ind";	      //Primary Key

            DataTable dt = navigationDoc.Tables["element"];

            DataRow[] foundRows = null;

            // The key goes into the DataTable filter expression inside single quotes.
            string pattern = string.Format("{0}='{1}' ", FIELD_ID, key);

            foundRows = dt.Select(pattern);
            // No matching row means no restriction, so the method falls through to true.
            if (foundRows.Length != 0)
            {
               // A DBNull in entitlement, displayName or internalParameter makes these casts
               // throw; the catch then reports it and the method returns true.
               if ((string)foundRows[0]["entitlement"] == "Message")
               {
                  string title = (string)foundRows[0]["displayName"];

                  // With showMessage false the action is still refused, just silently.
                  if (showMessage)
                     ShowEntitlementMessage(title);

                  return false;
               }

               // This entitlement value, set by ClearRights for the "Models" element, always shows
               // the dialog, whatever showMessage says.
               if ((string)foundRows[0]["entitlement"] == "MessageModels")
               {
                  DorteRo.commonGUI.EntitlementMessage EntitlementMessage = new DorteRo.commonGUI.EntitlementMessage();
                  EntitlementMessage.Init("consensus");
                  EntitlementMessage.ShowDialog();
                  return false;
               }

               // These two entries are refused only while backTestingIsOn is false, a flag set by
               // CorrectNavigationByListOfRights.
               if ((string)foundRows[0]["internalParameter"] == "Tse40.exe" || (string)foundRows[0]["internalParameter"] == "ra40.exe")
               {
                  if (Constants.ConstantsHolder.backTestingIsOn == false)
                  {
                     DorteRo.commonGUI.EntitlementMessage EntitlementMessage = new DorteRo.commonGUI.EntitlementMessage();
                     EntitlementMessage.Init("backtest");
                     EntitlementMessage.ShowDialog();

                     return false;
                  }
               }
            }
         }
         catch (Exception ex)
         {
            // Any exception is reported and the action is allowed, because the method returns true
            // below.
            ExceptionReport(ex, "Try Show Entitled Message: " + key);
         }

         return true;
      }

      /// <summary>
      /// Shows an information box saying the titled feature is not enabled, left-padded with spaces
      /// so that short text looks roughly centred.
      /// </summary>
      public static void ShowEntitlementMessage(string title)
      {
         string message = title + " not enabled.";

         int iMessageLen = message.Length;

         StringBuilder s = new StringBuilder(iMessageLen);

         string message2;

         // Example: title "Screening" gives "Screening not enabled." of length 22, so 28 spaces
         // are prepended; messages of 50 or more characters get no padding.
         if (iMessageLen < 50)
         {
            iMessageLen = 50 - iMessageLen;

            for (int i = 0; i < iMessageLen; i++)
               s.Append(" ");
         }

         // Lines are joined with "\n\r"; the second half carries its own fixed leading spaces.
         message2 = s.ToString() + message + "\n\r" + "Please contact your Dorvera Regional Account Manager\n\r                        for more information.";

         MessageBox.Show(message2, "Dorvera Research System", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      #endregion

      #region Correct navigation: DataSets For Navigation BarControl By User Type, By User Rigts etc

      /// <summary>
      /// Renames one navigation element's display name when the logged-in user is one of two fixed
      /// account names; other users are left untouched.
      /// </summary>
      public static void CorrectNavigationByUserName(DataSet navigationDoc)
      {
         bool itSYRALORDistributor = false;

         // Both names are compared ordinal and case-insensitive, so any casing of either name
         // matches.
         if (string.Compare(DorteRo.Properties.Settings.Default.UserName, "LPLADMIN", StringComparison.OrdinalIgnoreCase) == 0)
            itSYRALORDistributor = true;

         if (string.Compare(DorteRo.Properties.Settings.Default.UserName, "LPLUSER", StringComparison.OrdinalIgnoreCase) == 0)
            itSYRALORDistributor = true;

         if (itSYRALORDistributor != false)
         {
            try
            {
               DataRow[] foundRows = null;
               DataTable dt = navigationDoc.Tables["element"];

               // This filter matches on keyOfHolder, not on internalParameter as the other lookups
               // in this file do.
               string pattern = " keyOfHolder='StarterSYRALOR_ZLINK' ";

               foundRows = dt.Select(pattern);
               if (foundRows.Length != 0)
               {
                  // Only the first matching row is renamed.
                  foundRows[0]["displayName"] = "SYRALOR Portfolio";
               }
            }
            catch (Exception ex)
            {
               ExceptionReport(ex, "Try Correct Navigation By User Name: LPLADMIN Or LPLUSER");
            }
         }
      }

      /// <summary>
      /// Applies the user's rights from a cached XML file to the navigation element table, hides
      /// elements the user lacks, and sets global portfolio and backtesting flags.
      /// </summary>
      public static void CorrectNavigationByListOfRights(DataSet navigationDoc)
      {
         string filePath = null;
         filePath = string.Format("{0}\\Temp\\List_Of_User_Rights_To_ZRS51_And_Elements.rsp", Constants.ConstantsHolder.userRootDir);

         // When the file is missing, LoadListOfRightsOnLogin is called, and existence is checked
         // again below; if the file is still absent, nothing in the table or flags changes.
         if (File.Exists(filePath) == false)
            LoadListOfRightsOnLogin();

         XmlNode theNode = null;

         if (File.Exists(filePath) != false)
         {
            try
            {
               DataTable dt = navigationDoc.Tables["element"];

               XmlDocument responseDocument = new XmlDocument();
               // The file is parsed as XML whose root is ZRSServices, with one child per service;
               // a child's text "0" generally means not entitled.
               responseDocument.Load(filePath);

               // Portfolio Services
               ActivateElement(dt, "FinancialPlanning");
               // These elements are set up first; if either broker flag below is "1", the method
               // returns with exactly this state.
               ActivateElement(dt, "StarterExcelAssetAllocation");
               ActivateElement(dt, "StarterSYRALOR_ZLINK");
               DeActivateAndHideElement(dt, "StarterExcelSelectModelPortfolio");
               DeActivateAndHideElement(dt, "ZXLFD.XLA");

               // The ShortInterest check runs before the broker early return, so it applies to
               // every user type.
               theNode = responseDocument.SelectSingleNode("ZRSServices/ShortInterest");
               if (theNode != null && theNode.InnerText == "0")
                  DeActivateAndHideElement(dt, "ShortInterestVS");

               // An early return here also skips the userType branch and the detailed-table
               // activation at the end.
               theNode = responseDocument.SelectSingleNode("ZRSServices/IndependentBroker");
               if (theNode != null && theNode.InnerText == "1")
                  return;
               
               theNode = responseDocument.SelectSingleNode("ZRSServices/Independent2Broker");
               if (theNode != null && theNode.InnerText == "1")
                  return;

               // For users who are not independent brokers, these four are deactivated; nothing
               // later in this method reactivates them.
               DeActivateAndHideElement(dt, "FinancialPlanning");
               DeActivateAndHideElement(dt, "StarterExcelAssetAllocation");
               DeActivateAndHideElement(dt, "StarterExcelSelectModelPortfolio");
               DeActivateAndHideElement(dt, "StarterSYRALOR_ZLINK");

               // userType is lowercased before the comparison; only "common" users get the
               // per-service checks, and every other type just loses the ZXLFD.XLA element.
               if (userType.ToLower() == "common")
               {
                  // Portfolio Services
                  theNode = responseDocument.SelectSingleNode("ZRSServices/Top10");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "DorveraTop10ModelPortfolio ");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/FocusList");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "DorveraModelPortfolio");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/FinancialPlanning");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "FinancialPlanning");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/AssetAllocation");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "StarterExcelAssetAllocation");

                  //2015-02-27: Backward compatibility
                  theNode = responseDocument.SelectSingleNode("ZRSServices/Digest");
                  // Unlike the others, this flag does not deactivate anything: ClearRights marks
                  // the "Models" element tree so that ShowEntitledMessageOnProhibitedActions shows
                  // the models dialog.
                  if (theNode != null && theNode.InnerText == "0")
                     ClearRights(dt, "Models");

                  // Deactivates the research element and its whole subtree through parentInd.
                  theNode = responseDocument.SelectSingleNode("ZRSServices/DorveraIndependentResearch");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateIndependentResearch(dt);

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Detail");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "EstimatesDetails");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Estimates");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "Estimates");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Surprises");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "Surprises");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/ResearchDelivery");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "DorveraResearchDelivery");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/FinancialStatements");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "FinancialStatements");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/PeerComparisons");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "PeerComparisons");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/SECFilings");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "SECFilings");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/EventsCalendar");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "EventsCalendar");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Screening");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "Screening");

                  // All four flags start on, so a missing node leaves its feature enabled.
                  Constants.ConstantsHolder.portfolioAnaliticIsOn = true;
                  Constants.ConstantsHolder.portfolioStationIsOn = true;
                  Constants.ConstantsHolder.PortfolioMonitorIsOn = true;
                  Constants.ConstantsHolder.backTestingIsOn = true;

                  //2015-02-27: Backward compatibility
                  theNode = responseDocument.SelectSingleNode("ZRSServices/P_Analytics");
                  // Any text other than "0", including an empty string, turns the feature on.
                  if (theNode != null)
                     Constants.ConstantsHolder.portfolioAnaliticIsOn = (theNode.InnerText == "0") ? false : true;

                  theNode = responseDocument.SelectSingleNode("ZRSServices/P_Monitor");
                  if (theNode != null)
                     Constants.ConstantsHolder.PortfolioMonitorIsOn = (theNode.InnerText == "0") ? false : true;

                  theNode = responseDocument.SelectSingleNode("ZRSServices/P_Station");
                  if (theNode != null)
                     Constants.ConstantsHolder.portfolioStationIsOn = (theNode.InnerText == "0") ? false : true;

                  // Backtest can only switch the flag off; a "1" leaves the true set above.
                  theNode = responseDocument.SelectSingleNode("ZRSServices/Backtest");
                  if (theNode != null && theNode.InnerText == "0")
                     Constants.ConstantsHolder.backTestingIsOn = false;

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Market");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "Market");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/IndustryAnalysis");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "IndustryAnalysis");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/InvestorRelations");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "InvestorRelations");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/NewTargeting");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "InvestorRelations2");

                  theNode = responseDocument.SelectSingleNode("ZRSServices/NewTargetingExcel");
                  // The raw text is copied into the settings object; nothing in this method saves
                  // settings.
                  if (theNode != null)
                     Properties.Settings.Default.NewTargetingExcel = theNode.InnerText;

                  theNode = responseDocument.SelectSingleNode("ZRSServices/Salesforce");
                  if (theNode != null && theNode.InnerText == "0")
                     DeActivateAndHideElement(dt, "SalesforceCRM");

                  // ModelExpress decides which add-in element survives: with "1", ZXLFD.XLA is
                  // activated and DorveraLink "0" hides "Zxl.xla"; otherwise ZXLFD.XLA is hidden
                  // and DorveraLink "0" hides "DorveraLink".
                  theNode = responseDocument.SelectSingleNode("ZRSServices/ModelExpress");
                  if (theNode != null && theNode.InnerText == "1")
                  {
                     ActivateElement(dt, "ZXLFD.XLA");

                     theNode = responseDocument.SelectSingleNode("ZRSServices/DorveraLink");
                     if (theNode != null && theNode.InnerText == "0")
                        DeActivateAndHideElement(dt, "Zxl.xla");
                  }
                  else
                  {
                     DeActivateAndHideElement(dt, "ZXLFD.XLA");

                     theNode = responseDocument.SelectSingleNode("ZRSServices/DorveraLink");
                     if (theNode != null && theNode.InnerText == "0")
                        DeActivateAndHideElement(dt, "DorveraLink");
                  }
               }
               else
               {
                  // Non-common users never get the ZXLFD.XLA element.
                  DeActivateAndHideElement(dt, "ZXLFD.XLA");
               }

               //08-02-2019: New elements
               if (AdditionalServices.Default.TableDetailedDo == true && Properties.Settings.Default.TEnvironment == true)
               {
                  // These four are activated only when both the service setting and TEnvironment
                  // are true, and only on paths that did not return early above.
                  ActivateElement(dt, "TableDetailedDo");
                  ActivateElement(dt, "IncomeStatementTableDetailed");
                  ActivateElement(dt, "BalanceSheetTableDetailed");
                  ActivateElement(dt, "CashFlowAnalysisTableDetailed");
               }
            }
            catch (Exception ex)
            {
               ExceptionReport(ex, "Try Correct Navigation By List Of Rights");
            }
         }
      }

      /// <summary>
      /// Marks the first element with the given internalParameter, and a chain of its descendants,
      /// with an entitlement value that ShowEntitledMessageOnProhibitedActions later refuses.
      /// </summary>
      private static void ClearRights(DataTable elements, string internalParameter)
      {
         DataRow[] foundRows;
         string pattern;

         pattern = string.Format("internalParameter='{0}' ", internalParameter);
         foundRows = elements.Select(pattern);

         if (foundRows.Length != 0)
         {
            // "Models" gets the value that opens the models dialog; any other element gets the
            // plain message value.
            string entitlement = (internalParameter == "Models") ? "MessageModels" : "Message";

            foundRows[0]["entitlement"] = entitlement;

            // Each pass moves one level down through the first child only. Example: root R with
            // children A and B, and A with child A1: pass one marks A and B, pass two marks A1,
            // pass three finds no children and stops. B's children get only executeElementInd
            // through DisableChilds.
            do
            {
               pattern = string.Format("parentInd='{0}' ", foundRows[0]["ind"]);
               foundRows = elements.Select(pattern);

               for (int i = 0; i < foundRows.Length; i++)
               {
                  foundRows[i]["executeElementInd"] = "000"; //Чтобы не было связей от этого элемента к клапану и запуска по нажатию Enter
                  foundRows[i]["entitlement"] = entitlement;
                  DisableChilds(elements, foundRows[i]);
               }
            } while (foundRows.Length != 0);
         }
      }

      /// <summary>
      /// Sets active to "0" on every descendant of the row, recursing through parentInd; the row
      /// itself is left unchanged, and parent links are expected to form a tree, since a cycle
      /// would recurse without end.
      /// </summary>
      private static void DeactiveteChilds(DataTable elements, DataRow row)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("parentInd='{0}' ", row["ind"]);
         foundRows = elements.Select(pattern);

         for (int i = 0; i < foundRows.Length; i++)
         {
            foundRows[i]["active"] = "0";
            DeactiveteChilds(elements, foundRows[i]);
         }
      }

      /// <summary>
      /// Recursively sets executeElementInd on every descendant of the row, leaving the row itself
      /// and its entitlement unchanged.
      /// </summary>
      private static void DisableChilds(DataTable elements, DataRow row)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("parentInd='{0}' ", row["ind"]);
         foundRows = elements.Select(pattern);

         for (int i = 0; i < foundRows.Length; i++)
         {
            foundRows[i]["executeElementInd"] = "000"; //Чтобы не было связей от этого элемента к клапану и запуска по нажатию Enter
            DisableChilds(elements, foundRows[i]);
         }
      }
      
      /// <summary>
      /// Deactivates only the first CompetitiveSegmentRevenueForecasts row; unlike
      /// DeActivateAndHideElement, its children are not touched.
      /// </summary>
      private static void DeActivateEstimates(DataTable elements)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("internalParameter='{0}' ", "CompetitiveSegmentRevenueForecasts");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
         }
      }

      /// <summary>
      /// Deactivates the first DorveraIndependentResearch row and its whole subtree.
      /// </summary>
      private static void DeActivateIndependentResearch(DataTable elements)
      {
         DataRow[] foundRows = null;
         string pattern = null;
      
         pattern = string.Format("internalParameter='{0}' ", "DorveraIndependentResearch");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }
      }

      /// <summary>
      /// Deactivates the Digest subtree and then a fixed set of related elements, each with its own
      /// subtree.
      /// </summary>
      private static void DeActivateDigest(DataTable elements)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("internalParameter='{0}' ", "Digest");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         DeActivateAndHideElement(elements, "FullDigestCoverage");
         DeActivateAndHideElement(elements, "DigestInformation");
         DeActivateAndHideElement(elements, "DigestCoverage");
         DeActivateAndHideElement(elements, "DigestReports");

         DeActivateAndHideElement(elements, "ComparativeBrokerModels");
         DeActivateAndHideElement(elements, "CompetitiveSegmentRevenueForecasts");

         // DigestReports has already been deactivated by DeActivateAndHideElement above, so this
         // lookup just sets the same "0" again.
         pattern = string.Format("internalParameter='{0}' ", "DigestReports");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
         }
      }

      /// <summary>
      /// Deactivates five fixed subtrees by internalParameter, then a fixed list of individual
      /// elements with their descendants.
      /// </summary>
      private static void DeActivateAndHideForIndependentBroker(DataTable elements)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("internalParameter='{0}' ", "InvestorRelations");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         pattern = string.Format("internalParameter='{0}' ", "IndustryAnalysis");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         pattern = string.Format("internalParameter='{0}' ", "Market");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         pattern = string.Format("internalParameter='{0}' ", "Backtest");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         pattern = string.Format("internalParameter='{0}' ", "TMC");
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }

         DeActivateAndHideElement(elements, "PRIReportCompany");
         DeActivateAndHideElement(elements, "SurpriseTrader");
         DeActivateAndHideElement(elements, "DigestSpreadsheets");
         DeActivateAndHideElement(elements, "ComparativeBrokerModels");
         DeActivateAndHideElement(elements, "CompetitiveSegmentRevenueForecasts");
         DeActivateAndHideElement(elements, "DorveraAllStars");
         DeActivateAndHideElement(elements, "DCFModels");
         DeActivateAndHideElement(elements, "IndustrySalesModels");
         DeActivateAndHideElement(elements, "DirectoryAnalyst");
         DeActivateAndHideElement(elements, "DirectoryBrokers");
         DeActivateAndHideElement(elements, "IndustrySalesModels");
         DeActivateAndHideElement(elements, "ValuationMaps");
      }

      /// <summary>
      /// Despite the name, this changes only the "active" column: the first row with the given
      /// internalParameter and all its descendants get "0", and nothing happens when no row
      /// matches.
      /// </summary>
      private static void DeActivateAndHideElement(DataTable elements, string internalParameter)
      {
         DataRow[] foundRows = null;
         string pattern = null;

         pattern = string.Format("internalParameter='{0}' ", internalParameter);
         foundRows = elements.Select(pattern);
         if (foundRows.Length != 0)
         {
            foundRows[0]["active"] = "0";
            DeactiveteChilds(elements, foundRows[0]);
         }
      }

      #endregion
   }
}
