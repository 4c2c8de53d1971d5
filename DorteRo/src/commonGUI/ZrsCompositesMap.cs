using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;

using DorteRo.Constants;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// Picks a composite: the standard and the user composites of the main window's composites
	/// table, one group each. key is the composite's compare code ("COMPOSIT" + ID + method, as in
	/// CompositeManager) and element its row (CompositesID, CompositesName ...).
	/// </summary>
	public class ZrsCompositesMap : ICAmap
	{
		public ZrsCompositesMap()
		{
			this.Name = "ZrsCompositesMap";
			this.Text = "Dorvera Research System - Composites";
			this.ClientSize = new System.Drawing.Size(360, 516);
		}

		/// <summary>
		/// The row of the chosen composite, or null when nothing was chosen.
		/// </summary>
		public DataRow element
		{
			get { return nodeKey == null ? null : nodeKey.Tag as DataRow; }
		}

		public override void Init()
		{
			if (ConstantsHolder.mainForm != null && ConstantsHolder.mainForm.dataTableComposites != null)
			{
				AddGroup("Standard Composites", "Standard=true");
				AddGroup("User Composites", "Standard=false");
			}
			base.Init();
		}

		private void AddGroup(string name, string filter)
		{
			DataRow[] rows = ConstantsHolder.mainForm.dataTableComposites.Select(filter, "CompositesName ASC");
			if (rows.Length == 0)
			{
				return;
			}
			UltraExplorerBarGroup group = new UltraExplorerBarGroup(name);
			group.Text = name;
			group.Settings.Style = GroupStyle.Office2003;
			UltraTree tree = new UltraTree();
			leftUltraExplorerBar.Groups.Add(group);
			group.Container.Controls.Add(tree);
			tree.Dock = DockStyle.Fill;
			tree.FullRowSelect = true;
			tree.HideSelection = false;
			tree.ShowRootLines = false;
			for (int i = 0; i < rows.Length; i++)
			{
				string key = "COMPOSIT" + rows[i]["CompositesID"] + rows[i]["Method"]?.ToString();
				UltraTreeNode node = new UltraTreeNode(key, rows[i]["CompositesName"].ToString());
				node.Tag = rows[i];
				tree.Nodes.Add(node);
			}
		}
	}

	/// <summary>
	/// The composites picker under its former name.
	/// </summary>
	public class LansaroCompositesMap : ZrsCompositesMap
	{
	}
}
