using System;
using System.Drawing;

namespace PMReports
{
    public partial class SettingsDlg
    {
        /// <summary>
        /// Default fonts of the report appearance: headers and tables in the dialog's face, chart titles and labels
        /// in the face the dialog shows for chart labels, footer as the headers.
        /// </summary>
        internal static readonly Font DEFAULT_FONT = new Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        internal static readonly Font DEFAULT_FONT_CHART = new Font("Calibri", DEFAULT_FONT_CHART_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
        internal static readonly Font DEFAULT_FONT_FOOTER = new Font("Microsoft Sans Serif", DEFAULT_FONT_SIZE, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
    }
}
