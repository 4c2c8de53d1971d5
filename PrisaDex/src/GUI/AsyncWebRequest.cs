/*
 * Sends a form POST built from a URL whose query string becomes the body, then blocks the caller
 * until the response has been read asynchronously or a timeout passes. Start splits the URL,
 * writes the body, records its RequestState as current and begins the response. RespCallback opens
 * the response stream, and ReadCallBack reads it in 1024-byte chunks, appending ASCII text until
 * the stream ends. A callback publishes its text to sringContent and signals allDone only if its
 * state is still current. Errors whose message mentions a timeout double the shared timeout while
 * it is below the maximum.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using PrisaDex.Management;
using System.Net;
using PrisaDex.Constants;
using System.Threading;

namespace PrisaDex.GUI
{
    /// <summary>
    /// Per-request state passed as AsyncState through both callbacks; bufferRead is reused for
    /// every chunk while requestData accumulates the decoded text.
    /// </summary>
    public class RequestState    {
        private const int BUFFER_SIZE = 1024;

        public StringBuilder requestData;          // holds the data that is being
                                                   // requested  

        public byte[] bufferRead;         // buffer for reading data  

        public WebRequest request;        // the WebRequest object  

        public WebResponse response;      // the WebResponse object  

        public Stream responseStream;     // the stream that is associated with

                                          //the response  

        public RequestState()   {
            bufferRead = new byte[BUFFER_SIZE];
            requestData = new StringBuilder("");
            request = null;
            responseStream = null;
        }
    }

    public class AsyncWebRequest {
        /// <summary>
        /// Signalled by ReadCallBack once the body is fully read; Start creates a new one on each
        /// call and closes it in its finally block.
        /// </summary>
        private static ManualResetEvent allDone = null;
        /// <summary>
        /// Guards current, sringContent and allDone, which Start and the callbacks touch from
        /// different threads.
        /// </summary>
        private static readonly object sync = new object();
        /// <summary>
        /// Marks the request whose result may be published; reset to null when Start ends, so later
        /// callbacks of that request leave sringContent and allDone alone.
        /// </summary>
        private static RequestState current = null;
        private const int BUFFER_SIZE = 1024;
        /// <summary>
        /// Result of the latest request; cleared at each Start and left null when the request fails
        /// or the body is shorter than two characters.
        /// </summary>
        public static string sringContent;
        public static void Start(string URL)
        {
            try
            {
                allDone = new ManualResetEvent(false);
                sringContent = null;
                try
                {
                    int pos = URL.IndexOf('?');
                    string strURL = URL.Substring(0, pos);
                    string postParam = URL.Substring(pos + 1);
                    WebRequest webreq = WebRequest.Create(strURL);
                    webreq.UseDefaultCredentials = true;
                    webreq.Proxy.Credentials = CredentialCache.DefaultCredentials;
                    webreq.Timeout = ConstantsHolder.commonTimeOut;
                    webreq.Method = "POST";
                    webreq.ContentType = "application/x-www-form-urlencoded";
                    // The writer is disposed, closing the request stream, before the response is
                    // requested.
                    Stream strm = webreq.GetRequestStream();
                    using (StreamWriter strmwr = new StreamWriter(strm))
                    {
                        strmwr.Write(postParam);
                    }
                    RequestState rs = new RequestState();
                    rs.request = webreq;
                    // Set before BeginGetResponse so the callbacks can compare their state with
                    // it.
                    lock (sync) { current = rs; }
                    IAsyncResult r = (IAsyncResult)webreq.BeginGetResponse(new AsyncCallback(RespCallback), rs);
                    // Waits for ReadCallBack's signal; if the timeout elapses first the request is
                    // aborted.
                    if (!allDone.WaitOne(ConstantsHolder.commonTimeOut))  // using this in order to minimize complecated updates
                        webreq.Abort();
                    rs.response.Close();
                    return;
                }
                catch (Exception ex)
                {
                    // Example with a maximum of 30000: 10000 becomes 20000, then 40000, after
                    // which it stops growing.
                    if (ex.Message.ToLower().Contains("timed out"))   // the time might need to be increased according to network busy.
                    {
                        if (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut)
                            ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut * 2;
                    }

                    CommonFunctions.ExceptionReport(ex, "Send Request");
                }
            }
            finally
            {
                lock (sync)
                {
                    current = null;
                    allDone.Close();
                }
            }
        }

        private static void RespCallback(IAsyncResult asynchronousResult)    {
            try
            {
                RequestState rs = (RequestState)asynchronousResult.AsyncState;
                WebRequest request = rs.request;
                // EndGetResponse rethrows any failure of the request, which lands in the catch
                // below.
                rs.response = request.EndGetResponse(asynchronousResult);
                Stream responseStream = rs.response.GetResponseStream();
                rs.responseStream = responseStream;
                IAsyncResult iarRead = responseStream.BeginRead(rs.bufferRead, 0,
                BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
            }
            catch (Exception ex)
            {
                if (ex.Message.ToLower().Contains("timed out"))   // the time might need to be increased according to network busy.
                {
                    if (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut)
                        ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut * 2;
                }

                CommonFunctions.ExceptionReport(ex, "Start Read Response");
            }
        }

        private static void ReadCallBack(IAsyncResult asyncResult)  {
            try  {
                RequestState rs = (RequestState)asyncResult.AsyncState;
                Stream responseStream = rs.responseStream;
                int read = responseStream.EndRead(asyncResult);
                if (read > 0)
                {
                    // Encoding.ASCII turns any byte above 127 into '?'.
                    rs.requestData.Append(Encoding.ASCII.GetString(rs.bufferRead, 0, read));
                    // Each callback starts the next read; a read of 0 bytes marks the end of the
                    // stream.
                    IAsyncResult ar = responseStream.BeginRead(rs.bufferRead, 0,
                    BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
                }
                else
                {
                    lock (sync)
                    {
                        // Bodies of one character or fewer are not stored.
                        if (rs == current && rs.requestData.Length > 1)
                        {
                            sringContent = ((rs.requestData.ToString()));
                        }
                    }
                    responseStream.Close();
                    // allDone is set only after sringContent is written, so Start sees the result
                    // when it wakes.
                    lock (sync)
                    {
                        if (rs == current)
                            allDone.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                // Same timeout rule as in Start, applied to failures while reading.
                if (ex.Message.ToLower().Contains("timed out"))   // the time might need to be increased according to network busy.
                {
                    if (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut)
                        ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut * 2;
                }

                CommonFunctions.ExceptionReport(ex, "Read Response");
            }
        }
    }
}
