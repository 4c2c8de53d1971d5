using System;

namespace ZBaseWrapper.CommonParts.LANSAROTextBox
{
	/// <summary>
	/// The same user text box under its other name: it is ZBaseWrapper.CommonParts.ZRSTextBox.UserBox.
	/// </summary>
	public class UserBox : ZBaseWrapper.CommonParts.ZRSTextBox.UserBox
	{
	}
}
