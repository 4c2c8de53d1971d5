/*
 * Lets the user pick a navigation item from trees held in two explorer bars, which the caller
 * fills before calling Init. Init attaches selection and double-click handlers to each group's
 * tree and collapses the right half when it has no groups. Every selection stores the node and its
 * key. OK or a double click then closes the form with DialogResult.OK, but only once a key exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;

using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// The navigation map: the side navigation groups (filled by the caller, e.g. with
	/// NavigationManagement.CreateSideNavigation) in two explorer bars. A double click or OK on
	/// an item closes the map with DialogResult.OK; key is the ind of the item and nodeKey its
	/// tree node.
	/// </summary>
	public class ICAmap : System.Windows.Forms.Form
	{
		public UltraExplorerBar leftUltraExplorerBar;
		public UltraExplorerBar rightUltraExplorerBar;
		/// <summary>
		/// Holds the key of the last node selected in either bar. It stays null until a selection
		/// is made and is not cleared by Cancel, so the caller should check DialogResult.
		/// </summary>
		public string key = null;
		/// <summary>
		/// The ind of the item shown now; it is selected when the map opens.
		/// </summary>
		public string currentKey = null;
		public UltraTreeNode nodeKey = null;

		protected System.Windows.Forms.Panel panelButtons;
		protected System.Windows.Forms.Button buttonOK;
		protected System.Windows.Forms.Button buttonCancel;
		protected System.Windows.Forms.SplitContainer splitContainer;

		public ICAmap()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hooks the trees of the groups and selects currentKey.
		/// </summary>
		public virtual void Init()
		{
			HookTrees(leftUltraExplorerBar);
			HookTrees(rightUltraExplorerBar);
			// When the right bar has no groups, the left bar takes the full width.
			splitContainer.Panel2Collapsed = rightUltraExplorerBar.Groups.Count == 0;
		}

		private void HookTrees(UltraExplorerBar navigator)
		{
			for (int i = 0; i < navigator.Groups.Count; i++)
			{
				// Only the first control in each group's container is used, and only when it is an
				// UltraTree.
				if (navigator.Groups[i].Container.Controls.Count == 0)
				{
					continue;
				}
				UltraTree tree = navigator.Groups[i].Container.Controls[0] as UltraTree;
				if (tree == null)
				{
					continue;
				}
				tree.DoubleClick += new EventHandler(tree_DoubleClick);
				tree.AfterSelect += new AfterNodeSelectEventHandler(tree_AfterSelect);
				if (currentKey != null)
				{
					UltraTreeNode node = tree.GetNodeByKey(currentKey);
					if (node != null)
					{
						node.Selected = true;
					}
				}
			}
		}

		private void tree_AfterSelect(object sender, SelectEventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			if (tree != null && tree.SelectedNodes.Count > 0)
			{
				// When several nodes are selected, the first one counts.
				nodeKey = tree.SelectedNodes[0];
				key = nodeKey.Key;
			}
		}

		private void tree_DoubleClick(object sender, EventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			if (tree != null && tree.SelectedNodes.Count > 0)
			{
				nodeKey = tree.SelectedNodes[0];
				key = nodeKey.Key;
				buttonOK_Click(sender, e);
			}
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// OK does nothing until a node has been selected.
			if (key == null)
			{
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void InitializeComponent()
		{
			this.splitContainer = new System.Windows.Forms.SplitContainer();
			this.leftUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.rightUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.splitContainer.Panel1.SuspendLayout();
			this.splitContainer.Panel2.SuspendLayout();
			this.splitContainer.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer
			// 
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer.Name = "splitContainer";
			this.splitContainer.Panel1.Controls.Add(this.leftUltraExplorerBar);
			this.splitContainer.Panel2.Controls.Add(this.rightUltraExplorerBar);
			this.splitContainer.Size = new System.Drawing.Size(640, 480);
			this.splitContainer.SplitterDistance = 320;
			// 
			// leftUltraExplorerBar
			// 
			this.leftUltraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.leftUltraExplorerBar.Name = "leftUltraExplorerBar";
			this.leftUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
			// 
			// rightUltraExplorerBar
			// 
			this.rightUltraExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightUltraExplorerBar.Name = "rightUltraExplorerBar";
			this.rightUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.buttonOK);
			this.panelButtons.Controls.Add(this.buttonCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(640, 36);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Location = new System.Drawing.Point(472, 6);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = "Go";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.Location = new System.Drawing.Point(553, 6);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// ICAmap
			// 
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(640, 516);
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.panelButtons);
			this.Name = "ICAmap";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Dorvera Research System - Explorer";
			this.splitContainer.Panel1.ResumeLayout(false);
			this.splitContainer.Panel2.ResumeLayout(false);
			this.splitContainer.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
