using System;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Threading;

using DorteRo.Constants;
using DorteRo.commonManagement;



namespace DorteRo.commonGUI
{
    /// <summary>
    /// Carries the request, response, stream and collected text from one callback to the next.
    /// </summary>
    public class RequestState
    {
        // This class stores the State of the request.
        private const int BUFFER_SIZE = 1024;
        public StringBuilder requestData;
        public byte[] bufferRead;
        public WebRequest request;
        public WebResponse response;
        public Stream responseStream;
        public Decoder decoder;
      

        public RequestState()
        {
            bufferRead = new byte[BUFFER_SIZE];
            decoder = Encoding.UTF8.GetDecoder();
            requestData = new StringBuilder(5120);
            request = null;
            responseStream = null;
        }
    } // RequestState class 


    public class AsyncWebRequest
    {
 
        private ManualResetEvent allDone;
        private ManualResetEvent outer;
       

        private const int BUFFER_SIZE = 1024;
        private string intURL;

        public string sringContent;


        /// <summary>
        /// Posts sParams as form data to URL and waits at most commonTimeOut milliseconds; the
        /// reply text is left in sringContent.
        /// </summary>
        public void Start(string URL, string sParams, ManualResetEvent done)
        {
            try
            {

                intURL = URL;
                allDone = new ManualResetEvent(false);
                outer = done;
                sringContent = null;

               

                try
                {
                    WebRequest request = null;

                    request = WebRequest.Create(URL);
                    request.UseDefaultCredentials = true;

                    request.Proxy.Credentials = CredentialCache.DefaultCredentials;

                    request.Timeout = ConstantsHolder.commonTimeOut;
                    request.Method = "POST";
                    request.ContentType = @"application/x-www-form-urlencoded";
                
                    Stream postData = request.GetRequestStream();
                   
                    // Disposing the writer flushes the form data and closes the request stream,
                    // which must happen before the response is requested.
                    using (StreamWriter postWriteData = new StreamWriter(postData)) 
                    {
                        postWriteData.Write(sParams);
                    }


                    RequestState rs = new RequestState();
                    rs.request = request;
                    // Under Mono the request continues on the synchronization context of the thread
                    // that starts it; the wait below blocks that (UI) thread, so it starts without one.
                    SynchronizationContext uiContext = SynchronizationContext.Current;
                    SynchronizationContext.SetSynchronizationContext(null);
                    try
                    {
                        request.BeginGetResponse(new AsyncCallback(RespCallback), rs);
                    }
                    finally
                    {
                        SynchronizationContext.SetSynchronizationContext(uiContext);
                    }
                    // The wait is bounded by the same timeout as the request, so Start returns
                    // even if ReadCallBack never sets allDone; sringContent may then still be
                    // null.
                    bool finished = allDone.WaitOne(ConstantsHolder.commonTimeOut);


                    // The response is closed here only once reading has finished; otherwise the
                    // read callback closes the stream when it completes.
                    if (finished && rs.response != null)
                    {
                        rs.response.Close();
                    }                   
                }
                catch (Exception ex)
                {
                   // Timeouts are recognised only by message text; the doubling stops once the
                   // timeout reaches commonMaxTimeOut - 1, e.g. 30000 doubles to 60000 only while
                   // 30000 is below that limit.
                   if ((ex.Message.ToLower().Contains("timed out")) && (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut - 1))
                   {
                        ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut*2;
                    }

                    CommonFunctions.ExceptionReport(ex, @"Send Request " + intURL);
                }

            }
            finally
            {
                // allDone is closed only once it has been set, so a callback that finishes after
                // the wait has expired can still set it.
                if (allDone.WaitOne(0))
                {
                    allDone.Close();
                }
            }



        }

        private void RespCallback(IAsyncResult asynchronousResult)
        {
            try
            {
                RequestState rs = (RequestState)asynchronousResult.AsyncState;
                WebRequest request = rs.request;

                rs.response = request.EndGetResponse(asynchronousResult);
                Stream responseStream = rs.response.GetResponseStream();

                // Store the response stream in our RequestState object.
                rs.responseStream = responseStream;

                IAsyncResult result = responseStream.BeginRead(rs.bufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);

                return;
            }
            catch (Exception ex)
            {
              
                if ((ex.Message.ToLower().Contains("timed out")) && (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut - 1))
                {
                    ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut*2;
                }             
               
               CommonFunctions.ExceptionReport(ex, @"Start Read Response " + intURL);
               SetOuter();

            }
        }


        private void ReadCallBack(IAsyncResult asyncResult)
        {
            try
            {
              
                RequestState rs = (RequestState)asyncResult.AsyncState;
                Stream responseStream = rs.responseStream;
                int read = responseStream.EndRead(asyncResult);


                 if (read > 0)
                {
                    // read further and append  
                    // Without a window handle (main form never shown) there is no UI thread to
                    // post to, and the bar is not on screen, so the step is left out.
                    if (FormStatus.main.mainUltraStatusBar.IsHandleCreated)
                    {
                        FormStatus.main.mainUltraStatusBar.BeginInvoke((Action)(() =>
                        {
                            if (FormStatus.main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value < FormStatus.main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Maximum - 2)
                            {
                                FormStatus.main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value += 1;
                            }
                        }));
                    }
    
                    // Chunks are decoded as UTF-8 by one decoder, so a character split across
                    // reads is kept whole.
                    char[] chars = new char[rs.decoder.GetCharCount(rs.bufferRead, 0, read)];
                    rs.decoder.GetChars(rs.bufferRead, 0, read, chars, 0);
                    rs.requestData.Append(chars);
                    IAsyncResult result = responseStream.BeginRead(rs.bufferRead, 0, BUFFER_SIZE, new AsyncCallback(ReadCallBack), rs);
                    
                }
                else
                { 				// end response 
                    // A reply of zero or one character leaves sringContent null and the progress
                    // bar unchanged, though both events are still set.
                    if (rs.requestData.Length > 1)
                    {
                        sringContent = rs.requestData.ToString();                        
                        if (FormStatus.main.mainUltraStatusBar.IsHandleCreated)
                        {
                            FormStatus.main.mainUltraStatusBar.BeginInvoke((Action)(() =>
                                FormStatus.main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Value = FormStatus.main.mainUltraStatusBar.Panels["Progress"].ProgressBarInfo.Maximum));
                        }
                    }

                    
                    // Close down the response stream
                    responseStream.Close();
                    // Set the ManualResetEvent so main thread can exit
                    allDone.Set();
                    // outer is set on a completed read, and also after a failure in the callbacks.
                    outer.Set();

                }


                return;


            }
            catch (Exception ex)
            {
                if ((ex.Message.ToLower().Contains("timed out")) && (ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut - 1))
                {
                    ConstantsHolder.commonTimeOut = ConstantsHolder.commonTimeOut * 2;
                }

             
                CommonFunctions.ExceptionReport(ex, @"Read Response " + intURL);
                SetOuter();
            }
        }

        // The caller closes its event once its own wait is over; a failure reported later has
        // no one left to wake.
        private void SetOuter()
        {
            try
            {
                outer.Set();
            }
            catch (ObjectDisposedException)
            {
            }
        }



    }
}
