// Field declarations of EpsAndRevenueAnalysis.
namespace DorteRo.KeyStats.EpsAndRevenueAnalysis
{
	public partial class EpsAndRevenueAnalysis
	{
		/// <summary>
		/// Like every string field declared here, this starts as null until code assigns it, so any
		/// read before then gets null.
		/// </summary>
		private string EPSEST130OR46;
		private string EPSEST132OR130;
		private string EPSEST42OR39;
		private string EPSEST46OR42;
		/// <summary>
		/// InitializeComponent creates this grid with one sheet of 27 rows and 16 columns and sets
		/// its caption cells there. The grid is docked Fill inside rightPanel.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread fpSpread1;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency;
		private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
		private string REVEST222OR214;
		private string REVEST230OR222;
		private string REVEST238OR230;
		private string REVEST240OR238;
		/// <summary>
		/// This panel is docked Fill on the control and holds fpSpread1, so resizing the control
		/// resizes the grid with it.
		/// </summary>
		private System.Windows.Forms.Panel rightPanel;
		private string SHAREST201OR200;
		private string SHAREST202OR201;
		private string SHAREST203OR202;
		private string SHAREST691OR203;
		/// <summary>
		/// This string stays null until assigned, the same as the other START fields.
		/// </summary>
		private string START;
		private string START10q;
		private string START11q;
		private string START12q;
		private string START13q;
		private string START14q;
		private string START15q;
		private string START16q;
		private string START17q;
		private string START18q;
		private string START19q;
		private string START1q;
		private string START20q;
		private string START21q;
		private string START22q;
		private string START23q;
		private string START24q;
		private string START25q;
		private string START26q;
		private string START27q;
		private string START2q;
		private string START3q;
		private string START40q;
		private string START41q;
		private string START42q;
		private string START43q;
		private string START4q;
		private string START5q;
		private string START60q;
		private string START61q;
		private string START62q;
		private string START63q;
		private string START6q;
		private string START7q;
		private string START80q;
		private string START81q;
		private string START82q;
		private string START83q;
		private string START8q;
		private string START9q;
		/// <summary>
		/// Because DateTime is a value type, this field holds DateTime.MinValue rather than null
		/// until it is assigned.
		/// </summary>
		private System.DateTime startDate;
	}
}
