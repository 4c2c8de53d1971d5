// Stand-in for Infragistics.Win.UltraWinExplorerBar (not available here): only the members this suite calls.
// The bar shows each group as a header button followed by its items (flat buttons) or its container control;
// in the navigation-pane/list-bar styles only the selected group's content shows. Clicks raise the bar's events.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinExplorerBar
{
	public enum UltraExplorerBarStyle { Default, ExplorerBar, Office2003, Listbar, OutlookNavigationPane, Toolbox, VisualStudio2005Toolbox }
	public enum UltraExplorerBarViewStyle { Default, Standard, XP, Office2003, Office2007, ExplorerBar, Outlook2002, VisualStudio2005, WindowsVista }
	public enum GroupStyle { Default, Office2003, Office2007ButtonList, Standard, SmallImagesWithText, LargeImagesWithText, LargeImages, ListView, ControlContainer, WindowsXPCommand, UltraFlat, Office2007 }
	public enum ItemStyle { Default, ButtonOnly, Standard, Button, StateButton, Label, Separator, Text, TextOnly }
	public enum AnimationSpeed { Default, Slow, Medium, Fast, Fastest, UltraFast, None }
	public enum StateButtonCheckStyle { Default, CheckBox, ExclusiveWithinGroup, ExclusiveWithinControl }
	public enum ScrollbarStyle { Default, None, Automatic, Always }
	public enum NavigationPaneExpandedState { Default, Auto, Expanded, Collapsed, AlwaysShowButtons }
	public enum UltraExplorerBarAction { ClearSelection, ActivateNextItem, ActivatePreviousItem, ToggleGroupExpansion }

	public class Margins
	{
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
	}

	public class ExplorerBarAppearances
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ActiveAppearance { get; set; } = new Appearance();
		public Appearance CheckedAppearance { get; set; } = new Appearance();
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public Appearance SelectedHeaderAppearance { get; set; } = new Appearance();
		public Appearance ScrollButtonAppearance { get; set; } = new Appearance();
	}

	public class GroupSettings
	{
		public DefaultableBoolean AllowDrag { get; set; }
		public DefaultableBoolean AllowEdit { get; set; }
		public DefaultableBoolean AllowItemDrop { get; set; }
		public DefaultableBoolean AllowItemUncheck { get; set; }
		public DefaultableBoolean ShowExpansionIndicator { get; set; }
		public UIElementBorderStyle BorderStyleItemArea { get; set; }
		public UIElementButtonStyle HeaderButtonStyle { get; set; }
		public Margins ItemAreaInnerMargins { get; } = new Margins();
		public Margins ItemAreaOuterMargins { get; } = new Margins();
		public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
		public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
		public GroupStyle Style { get; set; }
		public int ContainerHeight { get; set; } = -1;
		public DefaultableBoolean HeaderVisible { get; set; }
		public DefaultableBoolean HotTracking { get; set; }
		public DefaultableBoolean NavigationAllowHide { get; set; }
		public ShowInkButton ShowInkButton { get; set; }
	}

	public class ItemSettings
	{
		public DefaultableBoolean AllowEdit { get; set; }
		public DefaultableBoolean ReserveImageSpace { get; set; }
		public DefaultableBoolean UseDefaultImage { get; set; }
		public int Height { get; set; } = -1;
		public int Indent { get; set; }
		public ItemStyle Style { get; set; }
		public UIElementBorderStyle HotTrackBorderStyle { get; set; }
		public ExplorerBarAppearances AppearancesSmall { get; } = new ExplorerBarAppearances();
		public ExplorerBarAppearances AppearancesLarge { get; } = new ExplorerBarAppearances();
	}

	/// <summary>An item of a group.</summary>
	public class UltraExplorerBarItem : IStandInKeyed
	{
		public UltraExplorerBarItem() { }

		public string Key { get; set; }
		private string text;
		public string Text { get => text ?? Key ?? string.Empty; set { text = value; Bar?.Rebuild(); } }
		public object Tag { get; set; }
		public string ToolTipText { get; set; }
		public ItemSettings Settings { get; } = new ItemSettings();
		public UltraExplorerBarGroup Group { get; internal set; }
		internal UltraExplorerBar Bar => Group?.ExplorerBar;
		private bool visible = true;
		public bool Visible { get => visible; set { visible = value; Bar?.Rebuild(); } }

		private bool isChecked;
		/// <summary>Checked state; in a group with exclusive checking, checking an item unchecks the others.</summary>
		public bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value) return;
				isChecked = value;
				UltraExplorerBar bar = Bar;
				if (value && bar != null && bar.StateButtonCheckStyle != StateButtonCheckStyle.CheckBox)
					foreach (UltraExplorerBarGroup group in bar.Groups)
						if (bar.StateButtonCheckStyle == StateButtonCheckStyle.ExclusiveWithinControl || group == Group)
							foreach (UltraExplorerBarItem other in group.Items)
								if (other != this && other.isChecked) { other.isChecked = false; bar.RaiseItemCheckStateChanged(other); }
				bar?.RaiseItemCheckStateChanged(this);
				bar?.ShowStates();
			}
		}

		/// <summary>Whether this is the bar's active item; setting it makes it so.</summary>
		public bool Active
		{
			get => Bar != null && Bar.ActiveItem == this;
			set { if (value && Bar != null) Bar.ActiveItem = this; else if (!value && Bar != null && Bar.ActiveItem == this) Bar.ActiveItem = null; }
		}

		public override string ToString() => Text;
	}

	public class UltraExplorerBarItemsCollection : StandInKeyedList<UltraExplorerBarItem>
	{
		private readonly UltraExplorerBarGroup group;
		internal UltraExplorerBarItemsCollection(UltraExplorerBarGroup group) { this.group = group; }

		public new UltraExplorerBarItemEnumerator GetEnumerator() => new UltraExplorerBarItemEnumerator(this);

		/// <summary>Walks the items in order.</summary>
		public class UltraExplorerBarItemEnumerator : IDisposable
		{
			private readonly IEnumerator<UltraExplorerBarItem> inner;
			internal UltraExplorerBarItemEnumerator(UltraExplorerBarItemsCollection items) { inner = ((IEnumerable<UltraExplorerBarItem>)items.All).GetEnumerator(); }
			public UltraExplorerBarItem Current => inner.Current;
			public bool MoveNext() => inner.MoveNext();
			public void Reset() => inner.Reset();
			public void Dispose() => inner.Dispose();
		}

		protected override void OnAdded(UltraExplorerBarItem item) { item.Group = group; }
		protected override void OnRemoved(UltraExplorerBarItem item) { if (item.Group == group) item.Group = null; }
		protected override void OnChanged() { group.ExplorerBar?.Rebuild(); }
	}

	/// <summary>A group: a header and its items or its container control.</summary>
	public class UltraExplorerBarGroup : IStandInKeyed
	{
		public UltraExplorerBarGroup() { Items = new UltraExplorerBarItemsCollection(this); }
		public UltraExplorerBarGroup(string key) : this() { Key = key; }

		public string Key { get; set; }
		private string text;
		public string Text { get => text ?? Key ?? string.Empty; set { text = value; ExplorerBar?.Rebuild(); } }
		public object Tag { get; set; }
		public UltraExplorerBarItemsCollection Items { get; }
		public GroupSettings Settings { get; } = new GroupSettings();
		public UltraExplorerBar ExplorerBar { get; internal set; }

		private UltraExplorerBarContainerControl container;

		/// <summary>The group's container control, made on first use (the code puts its own controls in it).</summary>
		public UltraExplorerBarContainerControl Container
		{
			get
			{
				if (container == null)
				{
					container = new UltraExplorerBarContainerControl { Group = this };
					ExplorerBar?.Rebuild();
				}
				return container;
			}
			set { container = value; if (value != null) value.Group = this; ExplorerBar?.Rebuild(); }
		}

		/// <summary>The container if the group shows one: one was set or made, and it holds controls or the group has no items.</summary>
		internal UltraExplorerBarContainerControl ShownContainer =>
			container != null && (Items.Count == 0 || container.Controls.Count > 0) ? container : null;

		private bool expanded = true;
		public bool Expanded
		{
			get => expanded;
			set
			{
				if (expanded == value) return;
				UltraExplorerBar bar = ExplorerBar;
				if (bar != null && !bar.RaiseExpansion(this, value)) return;
				expanded = value;
				bar?.Rebuild();
			}
		}

		private bool visible = true;
		public bool Visible { get => visible; set { visible = value; ExplorerBar?.Rebuild(); } }

		/// <summary>Whether this is the bar's selected group (the one shown in the navigation-pane styles).</summary>
		public bool Selected
		{
			get => ExplorerBar != null && ExplorerBar.SelectedGroup == this;
			set { if (value && ExplorerBar != null) ExplorerBar.SelectedGroup = this; }
		}

		public bool Active
		{
			get => ExplorerBar != null && ExplorerBar.ActiveGroup == this;
			set { if (value && ExplorerBar != null) ExplorerBar.ActiveGroup = this; }
		}

		/// <summary>The checked item of this group, or null; setting it checks that item.</summary>
		public UltraExplorerBarItem CheckedItem
		{
			get
			{
				foreach (UltraExplorerBarItem item in Items) if (item.Checked) return item;
				return null;
			}
			set
			{
				if (value != null) value.Checked = true;
				else foreach (UltraExplorerBarItem item in Items) item.Checked = false;
			}
		}

		public override string ToString() => Text;
	}

	public class UltraExplorerBarGroupsCollection : StandInKeyedList<UltraExplorerBarGroup>
	{
		private readonly UltraExplorerBar bar;
		internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar) { this.bar = bar; }

		/// <summary>Collapses every group.</summary>
		public void CollapseAll()
		{
			foreach (UltraExplorerBarGroup group in All) group.Expanded = false;
		}

		public new UltraExplorerBarGroupEnumerator GetEnumerator() => new UltraExplorerBarGroupEnumerator(this);

		/// <summary>Walks the groups in order.</summary>
		public class UltraExplorerBarGroupEnumerator : IDisposable
		{
			private readonly IEnumerator<UltraExplorerBarGroup> inner;
			internal UltraExplorerBarGroupEnumerator(UltraExplorerBarGroupsCollection groups) { inner = ((IEnumerable<UltraExplorerBarGroup>)groups.All).GetEnumerator(); }
			public UltraExplorerBarGroup Current => inner.Current;
			public bool MoveNext() => inner.MoveNext();
			public void Reset() => inner.Reset();
			public void Dispose() => inner.Dispose();
		}

		protected override void OnAdded(UltraExplorerBarGroup item) { item.ExplorerBar = bar; }
		protected override void OnRemoved(UltraExplorerBarGroup item)
		{
			if (item.ExplorerBar == bar) item.ExplorerBar = null;
			if (bar.SelectedGroupField == item) bar.SelectedGroupField = null;
		}
		protected override void OnChanged() { bar.Rebuild(); }
	}

	/// <summary>The panel a group shows instead of items.</summary>
	public class UltraExplorerBarContainerControl : Panel
	{
		public UltraExplorerBarGroup Group { get; internal set; }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UltraExplorerBar bar = Group?.ExplorerBar;
			if (bar != null && Parent != bar) bar.Rebuild();
		}
	}

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(UltraExplorerBarItem item) { Item = item; }
		public UltraExplorerBarItem Item { get; }
	}

	public class GroupEventArgs : EventArgs
	{
		public GroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
		public UltraExplorerBarGroup Group { get; }
	}

	public class CancelableGroupEventArgs : CancelEventArgs
	{
		public CancelableGroupEventArgs(UltraExplorerBarGroup group) { Group = group; }
		public UltraExplorerBarGroup Group { get; }
	}

	public delegate void ItemDoubleClickEventHandler(object sender, ItemEventArgs e);
	public delegate void ActiveItemChangedEventHandler(object sender, ItemEventArgs e);
	public delegate void ItemCheckStateChangedEventHandler(object sender, ItemEventArgs e);
	public delegate void GroupClickEventHandler(object sender, GroupEventArgs e);
	public delegate void ActiveGroupChangedEventHandler(object sender, GroupEventArgs e);
	public delegate void GroupCollapsingEventHandler(object sender, CancelableGroupEventArgs e);

	/// <summary>The explorer bar.</summary>
	public class UltraExplorerBar : Panel, ISupportInitialize
	{
		public UltraExplorerBar()
		{
			Groups = new UltraExplorerBarGroupsCollection(this);
			AutoScroll = true;
			BackColor = SystemColors.Window;
		}

		public UltraExplorerBarGroupsCollection Groups { get; }
		public UltraExplorerBarStyle Style { get; set; }
		public UltraExplorerBarViewStyle ViewStyle { get; set; }
		/// <summary>
		/// These settings down to NavigationOverflowButtonAreaVisible are only stored: groups open
		/// and close at once with no animation, and no overflow buttons are shown, unlike the real
		/// bar.
		/// </summary>
		public AnimationSpeed AnimationSpeed { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public int ColumnSpacing { get; set; }
		public int GroupSpacing { get; set; }
		public GroupSettings GroupSettings { get; } = new GroupSettings();
		public ItemSettings ItemSettings { get; } = new ItemSettings();
		public Margins Margins { get; } = new Margins();
		public bool NavigationAllowGroupReorder { get; set; }
		public NavigationPaneExpandedState NavigationPaneExpandedState { get; set; }
		public string SettingsKey { get; set; }
		public bool ShowDefaultContextMenu { get; set; }
		public StateButtonCheckStyle StateButtonCheckStyle { get; set; }
		public DefaultableBoolean UseFlatMode { get; set; }
		public DefaultableBoolean UseLargeGroupHeaderImages { get; set; }
		public UltraWinScrollBar.ScrollBarLook ScrollBarLook { get; set; } = new UltraWinScrollBar.ScrollBarLook();
		public ScrollbarStyle Scrollbars { get; set; }
		public bool ShowGroupHeaders { get; set; } = true;
		public DefaultableBoolean UseOsThemes { get; set; }
		public bool UseLargeNavigationOverflowButtonImages { get; set; }
		public bool NavigationOverflowButtonAreaVisible { get; set; } = true;

		public event ItemDoubleClickEventHandler ItemDoubleClick;
		public event ActiveItemChangedEventHandler ActiveItemChanged;
		public event ItemCheckStateChangedEventHandler ItemCheckStateChanged;
		public event GroupClickEventHandler GroupClick;
		public event ActiveGroupChangedEventHandler ActiveGroupChanged;
		public event GroupCollapsingEventHandler GroupCollapsing;

		private int suspend;
		private bool dirty;
		private UltraExplorerBarItem activeItem;
		private UltraExplorerBarGroup activeGroup;
		internal UltraExplorerBarGroup SelectedGroupField;
		private readonly Dictionary<UltraExplorerBarItem, Control> itemViews = new Dictionary<UltraExplorerBarItem, Control>();

		private bool IsPaneStyle => Style == UltraExplorerBarStyle.OutlookNavigationPane || Style == UltraExplorerBarStyle.Listbar;

		public UltraExplorerBarItem ActiveItem
		{
			get => activeItem;
			set
			{
				if (activeItem == value) return;
				activeItem = value;
				ShowStates();
				ActiveItemChanged?.Invoke(this, new ItemEventArgs(value));
			}
		}

		public UltraExplorerBarGroup ActiveGroup
		{
			get => activeGroup;
			set
			{
				if (activeGroup == value) return;
				activeGroup = value;
				if (IsPaneStyle && value != null) SelectedGroup = value;
				ActiveGroupChanged?.Invoke(this, new GroupEventArgs(value));
			}
		}

		/// <summary>The group shown in the navigation-pane styles (the first visible one until set).</summary>
		public UltraExplorerBarGroup SelectedGroup
		{
			get
			{
				if (SelectedGroupField != null) return SelectedGroupField;
				foreach (UltraExplorerBarGroup group in Groups) if (group.Visible) return group;
				return null;
			}
			set
			{
				if (SelectedGroupField == value) return;
				SelectedGroupField = value;
				Rebuild();
			}
		}

		/// <summary>The checked item of the whole bar, or null.</summary>
		public UltraExplorerBarItem CheckedItem
		{
			get
			{
				foreach (UltraExplorerBarGroup group in Groups)
					foreach (UltraExplorerBarItem item in group.Items) if (item.Checked) return item;
				return null;
			}
			set
			{
				if (value != null) value.Checked = true;
				else foreach (UltraExplorerBarGroup group in Groups) foreach (UltraExplorerBarItem item in group.Items) item.Checked = false;
			}
		}

		public void BeginInit() { suspend++; }
		public void EndInit() { suspend = Math.Max(0, suspend - 1); Rebuild(); }
		public void BeginUpdate() { suspend++; }
		public void EndUpdate() { suspend = Math.Max(0, suspend - 1); if (dirty) Rebuild(); }

		/// <summary>
		/// Only ClearSelection and ToggleGroupExpansion act here; ActivateNextItem and
		/// ActivatePreviousItem do nothing and return false, whereas the real bar moves the active
		/// item.
		/// </summary>
		public bool PerformAction(UltraExplorerBarAction action)
		{
			switch (action)
			{
				case UltraExplorerBarAction.ClearSelection:
					ActiveItem = null;
					return true;
				case UltraExplorerBarAction.ToggleGroupExpansion:
					if (ActiveGroup != null) ActiveGroup.Expanded = !ActiveGroup.Expanded;
					return true;
			}
			return false;
		}

		internal bool RaiseExpansion(UltraExplorerBarGroup group, bool expanding)
		{
			CancelableGroupEventArgs e = new CancelableGroupEventArgs(group);
			// Only collapsing raises an event and can be cancelled; expanding raises nothing,
			// while the real bar also raises GroupExpanding and the GroupExpanded and
			// GroupCollapsed events.
			if (!expanding) GroupCollapsing?.Invoke(this, e);
			return !e.Cancel;
		}

		internal void RaiseItemCheckStateChanged(UltraExplorerBarItem item) => ItemCheckStateChanged?.Invoke(this, new ItemEventArgs(item));

		private bool ItemsAreStateButtons(UltraExplorerBarItem item)
		{
			ItemStyle style = item.Settings.Style != ItemStyle.Default ? item.Settings.Style : item.Group?.Settings.Style == GroupStyle.Default ? ItemSettings.Style : ItemSettings.Style;
			return style == ItemStyle.StateButton || (StateButtonCheckStyle != StateButtonCheckStyle.Default && style != ItemStyle.Button);
		}

		/// <summary>
		/// A click raises no ItemClick event here, only ActiveGroupChanged, ActiveItemChanged and
		/// ItemCheckStateChanged, whereas the real bar raises ItemClick for every item click.
		/// </summary>
		private void OnItemClicked(UltraExplorerBarItem item)
		{
			ActiveGroup = item.Group;
			ActiveItem = item;
			if (ItemsAreStateButtons(item))
			{
				bool exclusive = StateButtonCheckStyle != StateButtonCheckStyle.CheckBox;
				if (!exclusive) item.Checked = !item.Checked;
				else if (!item.Checked) item.Checked = true;
			}
		}

		private void OnGroupHeaderClicked(UltraExplorerBarGroup group)
		{
			ActiveGroup = group;
			GroupClick?.Invoke(this, new GroupEventArgs(group));
			if (IsPaneStyle) SelectedGroup = group;
			else group.Expanded = !group.Expanded;
		}

		/// <summary>Builds the controls again from the groups and items.</summary>
		internal void Rebuild()
		{
			if (suspend > 0) { dirty = true; return; }
			dirty = false;
			SuspendLayout();
			List<Control> old = new List<Control>();
			foreach (Control control in Controls) old.Add(control);
			foreach (Control control in old)
			{
				Controls.Remove(control);
				if (!(control is UltraExplorerBarContainerControl)) control.Dispose();
			}
			itemViews.Clear();
			UltraExplorerBarGroup selected = SelectedGroup;
			foreach (UltraExplorerBarGroup group in Groups)
			{
				if (!group.Visible) continue;
				UltraExplorerBarGroup target = group;
				if (ShowGroupHeaders)
				{
					// Headers are plain flat buttons in bold; header appearances, images and
					// expansion indicators are not drawn as in the real bar.
					Button header = new Button { Text = group.Text, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, Height = 24, Tag = group, BackColor = SystemColors.ControlLight };
					header.Font = new Font(Font, FontStyle.Bold);
					header.Click += (sender, e) => OnGroupHeaderClicked(target);
					Controls.Add(header);
				}
				bool open = IsPaneStyle ? group == selected : group.Expanded;
				if (!open) continue;
				if (group.ShownContainer != null)
				{
					group.ShownContainer.Visible = true;
					Controls.Add(group.ShownContainer);
					continue;
				}
				foreach (UltraExplorerBarItem item in group.Items)
				{
					if (!item.Visible) continue;
					UltraExplorerBarItem clicked = item;
					// Only the bar's ItemSettings Height and Indent shape an item; per-group and
					// per-item settings, appearances, images and the view style are kept but never
					// drawn, unlike the real bar.
					Button view = new Button
					{
						Text = item.Text,
						FlatStyle = FlatStyle.Flat,
						TextAlign = ContentAlignment.MiddleLeft,
						Height = ItemSettings.Height > 0 ? Math.Max(ItemSettings.Height + 4, 18) : 22,
						Tag = item,
						Padding = new Padding(8 + ItemSettings.Indent, 0, 0, 0),
					};
					view.FlatAppearance.BorderSize = 0;
					view.Click += (sender, e) => OnItemClicked(clicked);
					view.DoubleClick += (sender, e) => ItemDoubleClick?.Invoke(this, new ItemEventArgs(clicked));
					view.MouseDoubleClick += (sender, e) => ItemDoubleClick?.Invoke(this, new ItemEventArgs(clicked));
					itemViews[item] = view;
					Controls.Add(view);
				}
			}
			foreach (UltraExplorerBarGroup group in Groups)
				if (group.ShownContainer != null && group.ShownContainer.Parent != this) group.ShownContainer.Visible = false;
			ShowStates();
			ResumeLayout(true);
		}

		/// <summary>Shows the active and checked items highlighted.</summary>
		internal void ShowStates()
		{
			foreach (KeyValuePair<UltraExplorerBarItem, Control> pair in itemViews)
			{
				// Active and checked items get the same system highlight colours; ActiveAppearance
				// and CheckedAppearance are not used, while the real bar draws each state with its
				// own appearance.
				bool marked = pair.Key.Checked || pair.Key == activeItem;
				pair.Value.BackColor = marked ? SystemColors.Highlight : BackColor;
				pair.Value.ForeColor = marked ? SystemColors.HighlightText : ForeColor;
			}
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			if (Groups == null) { base.OnLayout(levent); return; }
			int width = ClientSize.Width;
			int y = AutoScrollPosition.Y;
			int fixedHeight = 0;
			UltraExplorerBarContainerControl filler = null;
			foreach (Control control in Controls)
			{
				if (IsPaneStyle && control is UltraExplorerBarContainerControl container) filler = container;
				else fixedHeight += control.Height;
			}
			// Under Mono the client width takes in the bar's own scroll bar: keep the groups (and the
			// scroll bars of their trees) clear of it.
			if (filler == null && fixedHeight > ClientSize.Height) width = Math.Min(width, Width - SystemInformation.VerticalScrollBarWidth);
			foreach (Control control in Controls)
			{
				int height = control.Height;
				if (control == filler) height = Math.Max(50, ClientSize.Height - fixedHeight);
				else if (control is UltraExplorerBarContainerControl groupContainer)
				{
					int wanted = groupContainer.Group?.Settings.ContainerHeight ?? -1;
					if (wanted > 0) height = wanted;
				}
				control.SetBounds(0, y, width, height);
				y += height;
			}
			base.OnLayout(levent);
		}
	}
}
