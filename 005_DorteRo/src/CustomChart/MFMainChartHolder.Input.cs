using System;

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder
	{
		/// <summary>
		/// A series can be added only when a name for the chosen kind of series was picked.
		/// </summary>
		private bool ValidateFillContextInput()
		{
			switch (configContext.internalState)
			{
				case ContextBase.InternalState.economic:
					return !string.IsNullOrEmpty(configContext.economicMainTicker);
				case ContextBase.InternalState.tickerMF:
					return !string.IsNullOrEmpty(configContext.mainMFTicker);
				case ContextBase.InternalState.tickerETF:
					return !string.IsNullOrEmpty(configContext.mainETFTicker);
				default:
					return !string.IsNullOrEmpty(configContext.ticker);
			}
		}
	}
}
