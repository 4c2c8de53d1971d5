// Constructor and field declarations of QuarterlySummaryAndEstimates.
namespace DorteRo.KeyStats.EstimateRevisions
{
    public partial class QuarterlySummaryAndEstimates
    {
        private int activeColumn;
        private string compName;
        private FarPoint.Win.Spread.FpSpread fpSpread1;
        private FarPoint.Win.Spread.SheetView fpSpread1_Sheet1;
        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private string fyeMonth;
        /// <summary>
        /// Set to 10 by its initializer, before InitializeComponent runs.
        /// </summary>
        private int leftRightMinMargin = 10;
        private string leftSubTitle;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        /// <summary>
        /// Each instance builds its own wrapper when the object is created.
        /// </summary>
        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
        private System.Windows.Forms.Panel rightPanel;
        private string rightSubTitle;
        private double startH = 686;

        /// <summary>
        /// The field initializers for leftRightMinMargin, overlaysWrapper and startH have already
        /// run when InitializeComponent builds the controls here.
        /// </summary>
        public QuarterlySummaryAndEstimates()
        {
            InitializeComponent();
        }
    }
}
