/*
 * Carries a single integer percent value as the data of an event.
 */
using System;

namespace PMReports
{
    public class PercentEventArgs : EventArgs
    {
        public int Percent { get; set; }

        public PercentEventArgs(int percent)
        {
            Percent = percent;
        }
    }
}
