/*
 * Event arguments carrying four public change flags (text, font, color, size) plus Header and
 * Footer references.
 */
using System;

namespace DorteRo.ReportsElements.Header
{
    public class CommonReportElementEventArg : EventArgs
    {
        public bool textChanged;
        public bool fontChanged;
        public bool colorChanged;
        public bool sizeChanged;

        public Header header;
        public Footer.Footer footer;
    }
}
