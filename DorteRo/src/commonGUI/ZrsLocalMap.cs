using System;

using DorteRo.InternalTools.Navigation;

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

		/// <summary>
		/// The navigation element of the chosen node (the Tag the navigation gives each node), or
		/// null when nothing was chosen.
		/// </summary>
		public NavigationElement element
		{
			get
			{
				return nodeKey == null ? null : nodeKey.Tag as NavigationElement;
			}
		}
	}

	/// <summary>
	/// The local map under its former name, as some views still create it.
	/// </summary>
	public class LansaroLocalMap : ZrsLocalMap
	{
	}
}
