using System;
using System.Windows.Forms;

namespace ZBaseWrapper.CommonParts.LANSAROTextBox
{
	/// <summary>
	/// The user text box under its older name. ZBaseWrapper.CommonParts.ZRSTextBox.UserBox derives from it, so the
	/// fields the suite declares with this name can hold the ZRSTextBox boxes its designer code creates.
	/// Every member its callers use is a TextBox member.
	/// </summary>
	public class UserBox : System.Windows.Forms.TextBox
	{
		public UserBox()
		{
		}
	}
}
