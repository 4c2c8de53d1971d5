using System;
using System.Windows.Forms;

namespace ZBaseWrapper.CommonParts.ZRSTextBox
{
	/// <summary>
	/// The user text box placed on the suite's forms (the same box as ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox,
	/// which it derives from). Every member its callers use is a TextBox member.
	/// </summary>
	public class UserBox : ZBaseWrapper.CommonParts.LANSAROTextBox.UserBox
	{
		public UserBox()
		{
		}
	}
}
