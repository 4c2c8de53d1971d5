namespace DorteRo.BaseControls
{
	/// <summary>
	/// The model handle of the valuation history chart: the same zones as ModelManageUserControl
	/// (up, down, slope down, slope up, reset) on the small up/down picture.
	/// </summary>
	public class UpDownModelManageUserControl : ModelManageUserControl
	{
		public UpDownModelManageUserControl()
		{
			Init("Move up", "Move down", "Slope down", "Slope up", "Reset");
		}
	}
}
