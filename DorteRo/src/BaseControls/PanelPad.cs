using System;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The pad panel of PriceActionRelativePanelHolder; it knows the holder it belongs to.
	/// </summary>
	public class PanelPad : BasePadPanel
	{
		public BaseHolderControl parent = null;

		public PanelPad()
		{
		}
	}
}
