using System;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder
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

		/// <summary>
		/// Checks the given price-series button and carries the chosen kind of price series (with
		/// volume, price plus dividends) into the context of the next series.
		/// </summary>
		private void TSRadioButtonsChanged(System.Windows.Forms.RadioButton checkedButton)
		{
			if (checkedButton != null)
				checkedButton.Checked = true;
			configContext.itIsPricePlusDividend = pricePlusDivRadioButton.Checked;
			configContext.viewVolume = ovrPriceRadioButtonAndVolume.Checked;
		}
	}
}
