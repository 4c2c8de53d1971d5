/*
 * Holds one reporting period's start, end and title; IsYTD matches the title exactly, so "ytd" or
 * " YTD" do not count.
 */
using System;

namespace PMReports
{
    public class PeriodStartEnd
    {
        public DateTime Start = DateTime.MaxValue;
        public DateTime End = DateTime.MinValue;
        public string Title = "";

        public PeriodStartEnd(DateTime dtStart, DateTime dtEnd, string sTitle)
        {
            Start = dtStart;
            End = dtEnd;
            Title = sTitle;
        }

        public bool IsYTD()
        {
            return (Title == "YTD");
        }
    }
}
