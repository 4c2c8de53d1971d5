using System;

namespace SolbeTix.Management
{
    /// <summary>
    /// An error of a database statement, written by CommonFunctions.LogEvents to Temp\SQLlog.log.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public int ErrorCode;
        public string Message;

        public LogEventArgs(int errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
        }
    }

    /// <summary>
    /// A traced database statement, written by CommonFunctions.TraceEventHandler to
    /// Temp\SQLTracelog.log.
    /// </summary>
    public class TraceEventArgs : EventArgs
    {
        public string Statement;

        public TraceEventArgs(string statement)
        {
            Statement = statement;
        }
    }
}
