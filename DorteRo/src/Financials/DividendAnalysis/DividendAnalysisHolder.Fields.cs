// Field declarations of DividendAnalysisHolder.
namespace DorteRo.Financials.DividendAnalysis
{
    public partial class DividendAnalysisHolder
    {
        /// <summary>
        /// InitializeComponent gives this one 17-row, 13-column sheet with hidden headers. Docked
        /// to fill, it takes whatever width the right-docked rightPanel leaves.
        /// </summary>
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private int leftRightMinMargin = 10;
        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private System.Windows.Forms.Panel rightPanel;
    }
}
