using System;
using DorteRo.BaseControls;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
	public partial class FourLineChartEx : BaseHolderControl {
		/// <summary>
		/// Shows the lines as the panels now say (with their statistics) and puts the info lists
		/// back in place.
		/// </summary>
		private void CorrectDisplay() {
			DisplayCorrectPresentation(true, false);
			CorrectPositionOfInfo();
		}

		private void topChart_SizeChanged(object sender, EventArgs e) {
			CorrectPositionOfInfo();
		}
	}
}
