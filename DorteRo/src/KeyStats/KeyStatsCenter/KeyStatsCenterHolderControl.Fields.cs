// Field declarations of KeyStatsCenterHolderControl.
namespace DorteRo.KeyStats.KeyStatsCenter
{
	public partial class KeyStatsCenterHolderControl
	{
		/// <summary>
		/// The constructor sets this to true only when the user's custom metrics file exists and
		/// was read.
		/// </summary>
		private bool customMetricExists;
		/// <summary>
		/// Loaded by the constructor from the user's file, or else from the shared default; it
		/// stays empty if neither loads.
		/// </summary>
		private System.Data.DataSet customMetricsDoc = new System.Data.DataSet();
		/// <summary>
		/// The bottom grid's normal cursor, captured at construction and restored over cells that
		/// are not clickable.
		/// </summary>
		private System.Windows.Forms.Cursor defaultCursor;
		private System.Data.DataSet defaultCustomMetricsDoc = new System.Data.DataSet();
		private int digestReport;
		private int IRReport;
		private FarPoint.Win.Spread.FpSpread KeyStatsCentralFpSpreadBottom;
		private FarPoint.Win.Spread.FpSpread KeyStatsCentralFpSpreadTop;
		private System.Windows.Forms.Label labelDCFModel;
		private System.Windows.Forms.Label labelReportLink;
		private System.Windows.Forms.Label labelSharedComments;
		/// <summary>
		/// With 20 pixels or fewer of client width or height, the size handlers show scroll bars
		/// and stop stretching panelPad in that direction.
		/// </summary>
		private int minHeight = 20;
		private int minWidth = 20;
		private System.Windows.Forms.Panel panelPad;
		private KeyStatsCommon.PeerGroupCompareRequestBuilder peerGroupCompareRequestBuilder;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerCompare;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerCustomMetric;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
	}
}
