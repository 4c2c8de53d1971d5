/*
 * Event data naming a group, lower-cased on construction, and whether to show it.
 */
using System;

namespace PMReports
{
	public class GroupHideShowEventArgs : EventArgs
	{
		public GroupHideShowEventArgs(string group, bool show)
		{
			Group = group.ToLower();
			Show = show;
		}

		public string Group { get; set; }
		public bool Show { get; set; }
	}
}
