using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomViewParts.KeyStatistics
{
	/// <summary>
	/// Key statistics tile of a custom view: price, valuation, estimates and dividend figures of
	/// the ticker (request description KeyStatistics.xml).
	/// </summary>
	public class KeyStatistics : RequestGridHolder
	{
		public KeyStatistics()
			: base("DorteRo.CustomViewParts.KeyStatistics.KeyStatistics.xml", "KeyStatistics", "Key Statistics",
				new string[] { "Price", "52-week high", "52-week low", "Market cap ($M)", "P/E (LTM)", "Price to book", "EPS (last quarter)",
					"EPS estimate FY1", "EPS estimate FY2", "Dividend yield (%)", "Beta", "Next report date" })
		{
		}
	}
}
