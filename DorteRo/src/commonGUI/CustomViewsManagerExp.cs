using System;
using System.Data;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Helpers for custom view descriptions (the customView table of a *.vws file).
	/// </summary>
	public static class CustomViewsManagerExp
	{
		/// <summary>
		/// Takes a view out of its navigation groups: every NavGroup* column of the description
		/// rows is emptied, so a copy of a template is no longer filed under the templates.
		/// </summary>
		public static void ClearGroupsSettings(DataTable customView)
		{
			if (customView == null)
			{
				return;
			}
			foreach (DataColumn column in customView.Columns)
			{
				if (!column.ColumnName.StartsWith("NavGroup", StringComparison.OrdinalIgnoreCase))
				{
					continue;
				}
				foreach (DataRow row in customView.Rows)
				{
					row[column] = column.DataType == typeof(string) ? (object)string.Empty : DBNull.Value;
				}
			}
		}
	}
}
