#region using

using System;

#endregion

namespace SolbeTix.GUI
{
    /// <summary>
    /// Event arguments carrying a report's text and the date the report is run for.
    /// </summary>
    public class EventRunReportArg : EventArgs
    {
        #region Public fields (2)   

        public System.DateTime historicReportingDate = System.DateTime.Today;
        public string reportData = string.Empty;

        #endregion Public fields   

        #region Constructors (1)   

        public EventRunReportArg(string in_reportData,
                                 DateTime in_reportingDate)
        {
            // string.Copy throws ArgumentNullException on null, so callers must pass a string,
            // even an empty one.
            reportData = string.Copy(in_reportData);
            // Overrides the field's default of today's date.
            historicReportingDate = in_reportingDate;
        }

        #endregion Constructors   
    }
}
