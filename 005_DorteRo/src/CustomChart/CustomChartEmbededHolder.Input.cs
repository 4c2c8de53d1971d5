using System;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder
    {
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
