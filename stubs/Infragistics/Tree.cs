// Stand-in for Infragistics.Win.UltraWinTree (not available here): only the members this suite calls.
// UltraTree shows its nodes in a WinForms TreeView; selection and mouse actions raise the tree's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinTree
{
	public enum ExpandAllType { Always, OnlyNodesWithChildren }
	public enum ScrollBounds { ScrollToLastItem, ScrollToFill }
	public enum ShowExpansionIndicator { Default, Always, CheckOnExpand, CheckOnDisplay, Never }
	public enum NodeStyle { Default, OutlookExpress, Standard, CheckBox, CheckBoxTriState, OptionButton, Synchronized }

	/// <summary>Display settings of a node or of the whole tree: plain values kept as set.</summary>
	public class Override
	{
		public Appearance NodeAppearance { get; set; } = new Appearance();
		/// <summary>
		/// SelectedNodeAppearance is stored but never applied, so a selected node shows the
		/// TreeView's own highlight, whereas Infragistics draws selected nodes with this
		/// appearance.
		/// </summary>
		public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
		/// <summary>
		/// ShowExpansionIndicator and NodeStyle are only stored and the TreeView never sees them. A
		/// CheckBox style therefore shows no check boxes, unlike Infragistics, which draws a check
		/// box on each node of that style.
		/// </summary>
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
		public NodeStyle NodeStyle { get; set; }
	}

	/// <summary>A node of the tree, shown as a TreeNode of the tree's TreeView.</summary>
	public class UltraTreeNode : SubObjectBase, IStandInKeyed
	{
		internal readonly TreeNode View;

		public UltraTreeNode(string key, string text)
		{
			View = new TreeNode(text ?? string.Empty) { Tag = this };
			Key = key;
			Nodes = new TreeNodesCollection(this, null);
		}

		public string Key { get; set; }
		public string Text { get => View.Text; set => View.Text = value ?? string.Empty; }
		public TreeNodesCollection Nodes { get; }
		private Override nodeOverride = new Override();
		public Override Override { get => nodeOverride; set { nodeOverride = value ?? new Override(); ApplyLook(); } }
		public UltraTreeNode Parent { get; internal set; }
		internal TreeNodesCollection ParentCollection;
		public UltraTree Control => ParentCollection?.Tree ?? Parent?.Control;
		public bool HasNodes => Nodes.Count > 0;

		public bool Expanded
		{
			get => View.IsExpanded;
			set { if (value) View.Expand(); else View.Collapse(); }
		}

		public bool Selected
		{
			get => Control != null && Control.SelectedNodes.Contains(this);
			set
			{
				UltraTree tree = Control;
				if (tree == null) return;
				if (value) tree.SelectNode(this);
				else tree.SelectedNodes.Remove(this);
			}
		}

		/// <summary>
		/// Only Checked and Unchecked survive here: Indeterminate is stored as Unchecked. In
		/// Infragistics a tri-state node keeps Indeterminate.
		/// </summary>
		public CheckState CheckedState
		{
			get => View.Checked ? CheckState.Checked : CheckState.Unchecked;
			set => View.Checked = value == CheckState.Checked;
		}

		public void BringIntoView() => View.EnsureVisible();

		internal void ApplyLook()
		{
			Font baseFont = View.TreeView?.Font;
			if (baseFont != null)
			{
				Font font = Override.NodeAppearance.FontData.Apply(baseFont);
				if (font != baseFont) View.NodeFont = font;
			}
			if (!Override.NodeAppearance.ForeColor.IsEmpty) View.ForeColor = Override.NodeAppearance.ForeColor;
			if (!Override.NodeAppearance.BackColor.IsEmpty) View.BackColor = Override.NodeAppearance.BackColor;
			foreach (UltraTreeNode child in Nodes) child.ApplyLook();
		}

		public override string ToString() => Text;
	}

	/// <summary>The nodes of a tree or of a node, kept in step with the TreeView's nodes.</summary>
	public class TreeNodesCollection : StandInKeyedList<UltraTreeNode>
	{
		private readonly UltraTreeNode parent;
		internal readonly UltraTree Tree;

		internal TreeNodesCollection(UltraTreeNode parent, UltraTree tree) { this.parent = parent; Tree = tree; }

		private TreeNodeCollection ViewNodes => parent != null ? parent.View.Nodes : Tree.View.Nodes;

		protected override void OnAdded(UltraTreeNode item)
		{
			item.Parent = parent;
			item.ParentCollection = this;
			item.View.Remove();
			int index = items.IndexOf(item);
			ViewNodes.Insert(Math.Min(index, ViewNodes.Count), item.View);
			item.ApplyLook();
		}

		protected override void OnRemoved(UltraTreeNode item)
		{
			item.View.Remove();
			if (item.ParentCollection == this) { item.ParentCollection = null; item.Parent = null; }
			(Tree ?? parent?.Control)?.SelectedNodes.Remove(item);
		}
	}

	public class SelectedNodesCollection : StandInKeyedList<UltraTreeNode>
	{
		/// <summary>Adds the nodes to the selection (the suite always passes true for the flag).</summary>
		public void AddRange(UltraTreeNode[] nodes, bool selectNodes)
		{
			foreach (UltraTreeNode node in nodes)
				if (!Contains(node)) Add(node);
		}
	}

	public class SelectEventArgs : EventArgs
	{
		public SelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; }
	}

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);

	/// <summary>The tree control.</summary>
	public class UltraTree : UserControl, ISupportInitialize
	{
		internal readonly TreeView View = new TreeView { Dock = DockStyle.Fill, HideSelection = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
		private bool selecting;

		public UltraTree()
		{
			Nodes = new TreeNodesCollection(null, this);
			Controls.Add(View);
			View.AfterSelect += (sender, e) =>
			{
				if (selecting || !(e.Node?.Tag is UltraTreeNode node)) return;
				SelectNode(node);
			};
			View.MouseDown += (sender, e) =>
			{
				TreeNode hit = View.GetNodeAt(e.Location);
				if (hit != null && e.Button == MouseButtons.Right) View.SelectedNode = hit;
				OnMouseDown(e);
			};
			View.MouseUp += (sender, e) => OnMouseUp(e);
			View.MouseMove += (sender, e) => OnMouseMove(e);
			View.MouseClick += (sender, e) => OnMouseClick(e);
			View.MouseDoubleClick += (sender, e) => OnMouseDoubleClick(e);
			View.Click += (sender, e) => OnClick(e);
			View.DoubleClick += (sender, e) => OnDoubleClick(e);
			View.MouseEnter += (sender, e) => OnMouseEnter(e);
			View.MouseLeave += (sender, e) => OnMouseLeave(e);
			View.KeyDown += (sender, e) => OnKeyDown(e);
			View.KeyUp += (sender, e) => OnKeyUp(e);
			View.KeyPress += (sender, e) => OnKeyPress(e);
		}

		public TreeNodesCollection Nodes { get; }
		public SelectedNodesCollection SelectedNodes { get; } = new SelectedNodesCollection();
		/// <summary>
		/// The tree-level Override is kept but ApplyLook never reads it, so its settings do not
		/// reach the nodes as they do in Infragistics.
		/// </summary>
		public Override Override { get; } = new Override();
		/// <summary>
		/// ScrollBounds and the two expansion-indicator images below are stored only and change
		/// nothing on screen, unlike Infragistics, which uses them for scrolling and for drawing
		/// the indicators.
		/// </summary>
		public ScrollBounds ScrollBounds { get; set; }
		public bool ShowRootLines { get => View.ShowRootLines; set => View.ShowRootLines = value; }
		public bool ShowLines { get => View.ShowLines; set => View.ShowLines = value; }
		public bool HideSelection { get => View.HideSelection; set => View.HideSelection = value; }
		public bool FullRowSelect { get => View.FullRowSelect; set => View.FullRowSelect = value; }
		public Image ExpansionIndicatorImageExpanded { get; set; }
		public Image ExpansionIndicatorImageCollapsed { get; set; }

		public UltraTreeNode ActiveNode
		{
			get => View.SelectedNode?.Tag as UltraTreeNode;
			set
			{
				if (value == null) return;
				selecting = true;
				View.SelectedNode = value.View;
				selecting = false;
			}
		}

		public event AfterNodeSelectEventHandler AfterSelect;

		/// <summary>Makes the node the only selected and the active node, raising AfterSelect.</summary>
		internal void SelectNode(UltraTreeNode node)
		{
			SelectedNodes.Clear();
			SelectedNodes.Add(node);
			if (View.SelectedNode != node.View)
			{
				selecting = true;
				View.SelectedNode = node.View;
				selecting = false;
			}
			AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
		}

		public void ExpandAll() => View.ExpandAll();
		/// <summary>
		/// The type argument is ignored and every node is expanded. In Infragistics the type
		/// decides whether nodes without children are expanded too.
		/// </summary>
		public void ExpandAll(ExpandAllType type) => View.ExpandAll();

		public UltraTreeNode GetNodeFromPoint(Point point) => View.GetNodeAt(point)?.Tag as UltraTreeNode;
		public UltraTreeNode GetNodeFromPoint(int x, int y) => GetNodeFromPoint(new Point(x, y));

		/// <summary>The node with the key anywhere in the tree, or null.</summary>
		public UltraTreeNode GetNodeByKey(string key) => FindByKey(Nodes, key);

		private static UltraTreeNode FindByKey(TreeNodesCollection nodes, string key)
		{
			foreach (UltraTreeNode node in nodes)
			{
				if (node.Key == key) return node;
				UltraTreeNode found = FindByKey(node.Nodes, key);
				if (found != null) return found;
			}
			return null;
		}

		public void BeginInit() { }
		public void EndInit()
		{
			foreach (UltraTreeNode node in Nodes) node.ApplyLook();
		}

		public override Color BackColor { get => View.BackColor; set { base.BackColor = value; View.BackColor = value; } }
		public override Color ForeColor { get => View.ForeColor; set { base.ForeColor = value; View.ForeColor = value; } }
	}
}
