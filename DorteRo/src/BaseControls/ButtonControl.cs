using System;
using System.Windows.Forms;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// A history navigation button (back, forward, home) of the context bar.
	/// </summary>
	public class ButtonControl : System.Windows.Forms.Button
	{
		public enum PressButton {pbPrev, pbFprward, pbHome};

		public PressButton kind = PressButton.pbHome;

		public ButtonControl()
		{
			this.FlatStyle = FlatStyle.Flat;
		}
	}
}
