using System;
using System.Windows.Forms;

namespace ZBaseWrapper.CommonParts.ZRSTextBox
{
	/// <summary>
	/// The user text box placed on the suite's forms. Every member its callers use is a TextBox member.
	/// </summary>
	public class UserBox : System.Windows.Forms.TextBox
	{
		public UserBox()
		{
		}
	}
}
