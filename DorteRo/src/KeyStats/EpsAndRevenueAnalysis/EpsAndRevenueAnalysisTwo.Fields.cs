// Field declarations of EpsAndRevenueAnalysisTwo.
namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
    public partial class EpsAndRevenueAnalysisTwo
    {
        private System.DateTime baseDateFiscalYear;
        private System.Windows.Forms.Button buttonPerShare;
        private System.Windows.Forms.Button buttonSize;
        private bool displayAsSize;
        private System.DateTime endDateFiscalYearEnd;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.FpSpread fpSpreadEPS;
        private FarPoint.Win.Spread.FpSpread fpSpreadEpsChg;
        private FarPoint.Win.Spread.FpSpread fpSpreadRevenue;
        private FarPoint.Win.Spread.FpSpread fpSpreadRevenueChg;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency;
        private System.Windows.Forms.HScrollBar hScrollBarPageManagement;
        private int lastFiscalMonth;
        /// <summary>
        /// Created by its initializer, so each instance has its own wrapper before any constructor
        /// code runs.
        /// </summary>
        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        private System.Windows.Forms.Panel panelButtons;
        private bool refrByCont;
        /// <summary>
        /// Has no initializer, so it stays null until assigned; any code that reads it must run
        /// after that assignment.
        /// </summary>
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private System.Windows.Forms.Panel rightPanel;
        private string SHAREST201OR200;
        private string SHAREST202OR201;
        private string SHAREST203OR202;
        private string SHAREST691OR203;
        private string START;
        private System.DateTime startDate;
        /// <summary>
        /// Starts at 442, paired with startW at 1136; both take these values from their
        /// initializers before the constructor body runs.
        /// </summary>
        private double startH = 442;
        private double startW = 1136;
    }
}
