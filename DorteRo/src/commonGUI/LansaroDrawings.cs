using Steema.TeeChart;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.BaseControls;

namespace DorteRo.commonGUI
{
    /// <summary>
    /// The chart drawings under their former name, as some views still create them.
    /// </summary>
    public class LansaroDrawings : ZrsDrawings
    {
        public LansaroDrawings(TChart chart, BaseHolderControl in_holder, UltraToolbarsManager in_mainToolBar)
            : base(chart, in_holder, in_mainToolBar)
        {
        }
    }

    /// <summary>
    /// The technical-chart drawings under their former name.
    /// </summary>
    public class LansaroDrawingsTechny : ZrsDrawingsTechny
    {
        public LansaroDrawingsTechny(TChart chart, BaseHolderControl in_holder, UltraToolbarsManager in_mainToolBar)
            : base(chart, in_holder, in_mainToolBar)
        {
        }
    }
}
