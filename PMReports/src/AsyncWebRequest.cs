using System;
using System.IO;
using System.Net;
using System.Text;

namespace PMReports
{
    /// <summary>
    /// Sends one report request to the report server (form-encoded POST) and keeps the reply text
    /// in sringContent (null when the request failed or the reply is empty).
    /// </summary>
    public class AsyncWebRequest
    {
        /// <summary>
        /// Base time allowed for one request, in milliseconds; the caller adds its own extra time.
        /// </summary>
        public static int BaseTimeout = 60000;

        public static string sringContent;

        public static void Start(string url, string postData, int nAdditionalTimeout)
        {
            sringContent = null;
            HttpWebRequest webreq = (HttpWebRequest)WebRequest.Create(url);
            webreq.Method = "POST";
            webreq.ContentType = "application/x-www-form-urlencoded";
            webreq.Timeout = BaseTimeout + Math.Max(0, nAdditionalTimeout);
            webreq.ReadWriteTimeout = webreq.Timeout;
            byte[] body = Encoding.ASCII.GetBytes(postData);
            webreq.ContentLength = body.Length;
            using (Stream strm = webreq.GetRequestStream())
            {
                strm.Write(body, 0, body.Length);
            }
            using (WebResponse resp = webreq.GetResponse())
            using (StreamReader reader = new StreamReader(resp.GetResponseStream(), Encoding.Default))
            {
                string content = reader.ReadToEnd();
                if (content.Length > 0)
                    sringContent = content;
            }
        }

        /// <summary>
        /// Form encoding of one value (UTF-8 bytes, %XX escapes, space as '+').
        /// </summary>
        public static string URLEncode(string value)
        {
            if (string.IsNullOrEmpty(value))
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(value))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '*')
                    sb.Append(c);
                else if (c == ' ')
                    sb.Append('+');
                else
                    sb.Append('%').Append(((int)b).ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
