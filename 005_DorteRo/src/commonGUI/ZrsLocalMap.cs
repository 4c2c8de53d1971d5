using System;
using System.Data;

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
		/// The navigation element of the chosen node (its Tag is the navigation row), or null when
		/// nothing was chosen.
		/// </summary>
		public NavigationElement element
		{
			get
			{
				DataRow row = nodeKey == null ? null : nodeKey.Tag as DataRow;
				if (row == null)
				{
					return null;
				}
				NavigationElement result = new NavigationElement();
				result.ind = ReadColumn(row, "ind", result.ind);
				result.displayName = ReadColumn(row, "displayName", result.displayName);
				result.keyOfHolder = ReadColumn(row, "keyOfHolder", result.keyOfHolder);
				result.initStateKey = ReadColumn(row, "initStateKey", result.initStateKey);
				result.mainGUID = ReadColumn(row, "mainGUID", result.mainGUID);
				result.groupName = ReadColumn(row, "groupName", result.groupName);
				return result;
			}
		}

		private static string ReadColumn(DataRow row, string column, string defaultValue)
		{
			if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
			{
				return defaultValue;
			}
			return row[column].ToString();
		}
	}

	/// <summary>
	/// The local map under its former name, as some views still create it.
	/// </summary>
	public class LansaroLocalMap : ZrsLocalMap
	{
	}
}
