// Field declarations of DividendAnalysisHolder that none of its pieces declares; types taken from how the code uses them.
namespace DorteRo.Financials.DividendAnalysis
{
    public partial class DividendAnalysisHolder
    {
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private int leftRightMinMargin = 10;
        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private System.Windows.Forms.Panel rightPanel;
    }
}
