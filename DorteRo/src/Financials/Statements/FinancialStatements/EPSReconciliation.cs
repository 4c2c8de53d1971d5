using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.Financials.Statements.FinancialStatements
{
	/// <summary>
	/// EPS reconciliation: reported EPS of the last quarter and of the last fiscal year beside
	/// the consensus estimate and the surprise, and the estimates of the next two fiscal years
	/// (request description EPSReconciliationDescription.xml).
	/// </summary>
	public class EPSReconciliation : RequestGridHolder
	{
		public EPSReconciliation()
			: base("DorteRo.Financials.Statements.EPSReconciliationDescription.xml", "EPSReconciliation", "EPS Reconciliation",
				new string[] { "EPS, last quarter", "EPS estimate, last quarter", "EPS surprise (%)", "EPS, last fiscal year",
					"EPS estimate FY1", "EPS estimate FY2", "Last report date" })
		{
		}
	}
}
