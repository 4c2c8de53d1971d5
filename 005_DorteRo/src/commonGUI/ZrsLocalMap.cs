using System;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The local map of a view: the navigation around one path (filled by the caller with
	/// NavigationManagement.CreateLocalNavigationByPath) in one explorer bar; the same choosing
	/// as ICAmap.
	/// </summary>
	public class ZrsLocalMap : ICAmap
	{
		public ZrsLocalMap()
		{
			this.Name = "ZrsLocalMap";
			this.Text = "Dorvera Research System - More";
			this.ClientSize = new System.Drawing.Size(360, 516);
		}
	}
}
