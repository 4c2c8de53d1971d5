namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundHistLevelModelRevenueHolder
	{
		/// <summary>
		/// Index of the one sheet of the holder's spreads.
		/// </summary>
		private const int ZERO_SHEET_INDEX = 0;
	}
}
