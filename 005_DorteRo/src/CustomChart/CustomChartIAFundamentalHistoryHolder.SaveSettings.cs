using DorteRo.Constants;

namespace DorteRo.CustomChart
{
	public partial class CustomChartIAFundamentalHistoryHolder
	{
		/// <summary>
		/// Saves the chart definition to the settings path (a path that may hold {0} for the user
		/// folder); the panel of the view is not part of the file.
		/// </summary>
		public void SaveCurrentChartsSetings(string path_In, System.Windows.Forms.Panel panel)
		{
			SaveCurrentChartsSetings(path_In == null ? null : string.Format(path_In, ConstantsHolder.userRootDir));
		}
	}
}
