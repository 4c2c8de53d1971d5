namespace DorteRo.commonGUI
{
	/// <summary>
	/// The side of the SeriesToolTip pop-up where its pin to the chart point is drawn
	/// (MessageNotification has its own two-value PinDirection).
	/// </summary>
	public enum PinDirection {pdLeft, pdRight, pdBottomLeft, pdBottomRight};
}
