// Stand-in for Infragistics.Win.UltraWinTree (not available here): only the members this suite calls.
// UltraTree shows its nodes in a WinForms TreeView; selection, expansion and mouse actions raise the tree's events.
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
	public enum SelectType { Default, None, Single, SingleAutoDrag, Extended, ExtendedAutoDrag }
	public enum ViewStyle { Default, Standard, Grid, FreeForm, OutlookExpress }

	/// <summary>Display settings of a node or of the whole tree: plain values kept as set.</summary>
	public class Override
	{
		public Appearance NodeAppearance { get; set; } = new Appearance();
		public Appearance ActiveNodeAppearance { get; set; } = new Appearance();
		public Appearance SelectedNodeAppearance { get; set; } = new Appearance();
		public Appearance HotTrackingNodeAppearance { get; set; } = new Appearance();
		public Appearance ExpandedNodeAppearance { get; set; } = new Appearance();
		public ShowExpansionIndicator ShowExpansionIndicator { get; set; }
		public NodeStyle NodeStyle { get; set; }
		public SelectType SelectionType { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public DefaultableBoolean ShowEditorButtons { get; set; }
		public DefaultableBoolean LabelEdit { get; set; }
		public int ItemHeight { get; set; }
		public UIElementBorderStyle BorderStyleNode { get; set; }
		public DefaultableBoolean Sort { get; set; }
	}

	/// <summary>A node of the tree, shown as a TreeNode of the tree's TreeView.</summary>
	public class UltraTreeNode : SubObjectBase, IStandInKeyed
	{
		internal readonly TreeNode View;

		public UltraTreeNode() : this(null, null) { }
		public UltraTreeNode(string key) : this(key, key) { }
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
		public int Index => ParentCollection == null ? -1 : ParentCollection.IndexOf(this);
		public int Level => Parent == null ? 0 : Parent.Level + 1;
		public bool HasNodes => Nodes.Count > 0;
		public string FullPath => Parent == null ? Text : Parent.FullPath + "\\" + Text;
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public object DataKey { get; set; }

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

		public CheckState CheckedState
		{
			get => View.Checked ? CheckState.Checked : CheckState.Unchecked;
			set => View.Checked = value == CheckState.Checked;
		}

		public bool Checked { get => View.Checked; set => View.Checked = value; }

		public UltraTreeNode NextSibling
		{
			get
			{
				if (ParentCollection == null) return null;
				int index = ParentCollection.IndexOf(this);
				return index >= 0 && index + 1 < ParentCollection.Count ? ParentCollection[index + 1] : null;
			}
		}

		public UltraTreeNode PrevSibling
		{
			get
			{
				if (ParentCollection == null) return null;
				int index = ParentCollection.IndexOf(this);
				return index > 0 ? ParentCollection[index - 1] : null;
			}
		}

		public UltraTreeNode FirstNode => Nodes.Count > 0 ? Nodes[0] : null;
		public UltraTreeNode LastNode => Nodes.Count > 0 ? Nodes[Nodes.Count - 1] : null;

		public void BringIntoView() => View.EnsureVisible();
		public void ExpandAll() => View.ExpandAll();
		public void CollapseAll() => View.Collapse(false);
		public void Remove() => ParentCollection?.Remove(this);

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

		public UltraTreeNode Add() => Add(null, string.Empty);
		public UltraTreeNode Add(string key) => Add(key, key);

		public UltraTreeNode Add(string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			Add(node);
			return node;
		}

		public UltraTreeNode Insert(int index, string key, string text)
		{
			UltraTreeNode node = new UltraTreeNode(key, text);
			Insert(index, node);
			return node;
		}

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

	public class BeforeSelectEventArgs : CancelEventArgs
	{
		public BeforeSelectEventArgs(SelectedNodesCollection newSelections) { NewSelections = newSelections; }
		public SelectedNodesCollection NewSelections { get; }
	}

	public class NodeEventArgs : EventArgs
	{
		public NodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; }
	}

	public class CancelableNodeEventArgs : CancelEventArgs
	{
		public CancelableNodeEventArgs(UltraTreeNode node) { TreeNode = node; }
		public UltraTreeNode TreeNode { get; }
	}

	public delegate void AfterNodeSelectEventHandler(object sender, SelectEventArgs e);
	public delegate void BeforeNodeSelectEventHandler(object sender, BeforeSelectEventArgs e);
	public delegate void AfterNodeChangedEventHandler(object sender, NodeEventArgs e);
	public delegate void BeforeNodeChangedEventHandler(object sender, CancelableNodeEventArgs e);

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
			View.AfterExpand += (sender, e) => { if (e.Node?.Tag is UltraTreeNode node) AfterExpand?.Invoke(this, new NodeEventArgs(node)); };
			View.AfterCollapse += (sender, e) => { if (e.Node?.Tag is UltraTreeNode node) AfterCollapse?.Invoke(this, new NodeEventArgs(node)); };
			View.BeforeExpand += (sender, e) =>
			{
				if (!(e.Node?.Tag is UltraTreeNode node)) return;
				CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
				BeforeExpand?.Invoke(this, args);
				e.Cancel = args.Cancel;
			};
			View.AfterCheck += (sender, e) => { if (e.Node?.Tag is UltraTreeNode node) AfterCheck?.Invoke(this, new NodeEventArgs(node)); };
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
		public Override Override { get; } = new Override();
		public ScrollBounds ScrollBounds { get; set; }
		public ImageList ImageList { get => View.ImageList; set => View.ImageList = value; }
		public Appearance Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle2 { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public bool ShowRootLines { get => View.ShowRootLines; set => View.ShowRootLines = value; }
		public bool ShowLines { get => View.ShowLines; set => View.ShowLines = value; }
		public bool HideSelection { get => View.HideSelection; set => View.HideSelection = value; }
		public bool FullRowSelect { get => View.FullRowSelect; set => View.FullRowSelect = value; }
		public int Indent { get => View.Indent; set => View.Indent = Math.Max(0, value); }
		public bool HotTracking { get => View.HotTracking; set => View.HotTracking = value; }
		public string SettingsKey { get; set; }
		public object NodeConnectorColor { get; set; }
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
				AfterActivate?.Invoke(this, new NodeEventArgs(value));
			}
		}

		public UltraTreeNode TopNode => View.TopNode?.Tag as UltraTreeNode;

		public event AfterNodeSelectEventHandler AfterSelect;
		public event BeforeNodeSelectEventHandler BeforeSelect;
		public event AfterNodeChangedEventHandler AfterActivate;
		public event AfterNodeChangedEventHandler AfterExpand;
		public event AfterNodeChangedEventHandler AfterCollapse;
		public event AfterNodeChangedEventHandler AfterCheck;
		public event BeforeNodeChangedEventHandler BeforeExpand;

		/// <summary>Makes the node the only selected and the active node, raising BeforeSelect/AfterSelect.</summary>
		internal void SelectNode(UltraTreeNode node)
		{
			SelectedNodesCollection wanted = new SelectedNodesCollection();
			wanted.Add(node);
			BeforeSelectEventArgs before = new BeforeSelectEventArgs(wanted);
			BeforeSelect?.Invoke(this, before);
			if (before.Cancel) return;
			SelectedNodes.Clear();
			SelectedNodes.Add(node);
			if (View.SelectedNode != node.View)
			{
				selecting = true;
				View.SelectedNode = node.View;
				selecting = false;
			}
			AfterActivate?.Invoke(this, new NodeEventArgs(node));
			AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
		}

		public void ExpandAll() => View.ExpandAll();
		public void ExpandAll(ExpandAllType type) => View.ExpandAll();
		public void CollapseAll() => View.CollapseAll();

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

		public void BeginUpdate() => View.BeginUpdate();
		public void EndUpdate() => View.EndUpdate();
		public void BeginInit() { }
		public void EndInit()
		{
			foreach (UltraTreeNode node in Nodes) node.ApplyLook();
		}

		public override Color BackColor { get => View.BackColor; set { base.BackColor = value; View.BackColor = value; } }
		public override Color ForeColor { get => View.ForeColor; set { base.ForeColor = value; View.ForeColor = value; } }
	}
}
