using System;
using System.Data;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.DuPontAnalysis.DuPontAnalysis
{
	/// <summary>
	/// DuPont analysis: return on equity split into net margin (net income / sales), asset
	/// turnover (sales / total assets) and equity multiplier (total assets / equity, equity being
	/// book value per share times shares outstanding). The inputs come from
	/// DuPontAnalysisDescription.xml; the three ratios and their product are computed here.
	/// </summary>
	public class DoPontAnalysis : RequestGridHolder
	{
		public DoPontAnalysis()
			: base("DorteRo.Financials.DuPontAnalysis.DuPontAnalysisDescription.xml", "DuPontAnalysis", "DuPont Analysis",
				new string[] { "Net income ($M)", "Sales ($M)", "Total assets ($M)", "Book value per share", "Shares outstanding (M)",
					"Net margin (%)", "Asset turnover", "Equity multiplier", "Return on equity (%)" })
		{
		}

		public override void FillData(DataRow[] response)
		{
			base.FillData(response);
			double netIncome = ResponseGrid.Number(response, "NetIncome");
			double sales = ResponseGrid.Number(response, "Sales");
			double assets = ResponseGrid.Number(response, "TotalAssets");
			double equity = ResponseGrid.Number(response, "BookValuePerShare") * ResponseGrid.Number(response, "SharesOutstanding");
			double margin = netIncome / sales;
			double turnover = sales / assets;
			double multiplier = assets / equity;
			SetRatio(5, margin * 100.0, "#0.0");
			SetRatio(6, turnover, "#0.00");
			SetRatio(7, multiplier, "#0.00");
			SetRatio(8, margin * turnover * multiplier * 100.0, "#0.0");
		}

		private void SetRatio(int row, double value, string format)
		{
			fpSpreadGrid.Sheets[0].Cells[row, 1].Value = double.IsNaN(value) || double.IsInfinity(value) ? "N/A" : value.ToString(format, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
