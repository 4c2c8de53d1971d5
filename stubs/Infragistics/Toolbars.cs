// Stand-in for Infragistics.Win.UltraWinToolbars (not available here): only the members this suite calls.
// The manager shows each toolbar as a WinForms ToolStrip (MenuStrip for the main menu bar) in its dock areas;
// a click on a tool raises ToolClick with that tool, so the code's handler gets the tool's key.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right, Floating }
	public enum ToolDisplayStyle { Default, ImageOnlyAlways, ImageOnlyOnToolbars, ImageAndText, TextOnlyAlways, TextOnlyInMenus, DropDownButtonOnly, ImageOnlyOnRight, Text, ImageOnly, TextOnlyOnRight, TextOnlyOnLeft }
	public enum RuntimeCustomizationOptions { Default, None, All }
	public enum StateButtonMenuDisplayStyle { Default, LeadingImage, DisplayToolImage, DisplayCheckmark }
	public enum PopupStyle { Default, Menu, Toolbar, ToolbarOrMenu, Gallery }
	public enum DropDownArrowStyle { Default, Standard, Segmented, Embedded, HotTracking, None }

	/// <summary>Appearance of a tool in its normal, menu and other states.</summary>
	public class ToolAppearances
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance AppearanceOnMenu { get; set; } = new Appearance();
		public Appearance AppearanceOnToolbar { get; set; } = new Appearance();
	}

	/// <summary>What the shared and the instance properties of a tool have in common.</summary>
	public abstract class ToolPropsBase
	{
		public ToolAppearances AppearancesSmall { get; set; } = new ToolAppearances();
		public ToolAppearances AppearancesLarge { get; set; } = new ToolAppearances();
		public ToolDisplayStyle DisplayStyle { get; set; }
		public int Width { get; set; }
	}

	/// <summary>Properties one tool shares with every instance of the same key.</summary>
	public class SharedProps : ToolPropsBase
	{
		internal ToolBase Owner;
		internal SharedProps(ToolBase owner) { Owner = owner; }

		private string caption;
		private string toolTipText;
		private bool enabled = true;
		private bool visible = true;

		public string Caption { get => caption; set { caption = value; Changed(); } }
		public string ToolTipText { get => toolTipText; set { toolTipText = value; Changed(); } }
		public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
		public bool Visible { get => visible; set { visible = value; Changed(); } }
		public bool AllowMultipleInstances { get; set; } = true;
		public bool ShowInCustomizer { get; set; } = true;
		public object Tag { get; set; }

		private void Changed() => Owner?.ToolbarsManager?.RefreshItems();
	}

	/// <summary>Properties of one instance of a tool on one toolbar or menu.</summary>
	public class InstanceProps : ToolPropsBase
	{
		public bool IsFirstInGroup { get; set; }
		public bool RecentlyUsed { get; set; } = true;
		public string Caption { get; set; }
		public bool Visible { get; set; } = true;
	}

	/// <summary>A tool: kept in the manager's Tools (the root, with the shared props) and as instances on toolbars and menus.</summary>
	public abstract class ToolBase : IStandInKeyed
	{
		protected ToolBase(string key)
		{
			Key = key;
			SharedPropsInternal = new SharedProps(this);
		}

		public string Key { get; set; }
		public object Tag { get; set; }
		/// <summary>The shared props as set in the designer on this object.</summary>
		public SharedProps SharedPropsInternal { get; }
		public InstanceProps InstanceProps { get; } = new InstanceProps();

		internal ToolsCollection ParentCollection;

		/// <summary>The manager's tool of the same key (this one when it is that tool).</summary>
		internal ToolBase Root
		{
			get
			{
				if (ParentCollection != null && ParentCollection.IsRoot) return this;
				UltraToolbarsManager manager = ToolbarsManager;
				ToolBase root = manager?.Tools.Find(Key);
				return root ?? this;
			}
		}

		public SharedProps SharedProps => Root.SharedPropsInternal;

		/// <summary>The manager's tool of this key when it is of the same kind, else this tool.</summary>
		internal T RootAs<T>() where T : ToolBase => Root as T ?? (T)this;

		public UltraToolbarsManager ToolbarsManager => ParentCollection?.Manager;

		public UltraToolbar OwningToolbar => ParentCollection?.Toolbar ?? ParentCollection?.OwnerTool?.OwningToolbar;

		public bool OwnerIsToolbar => ParentCollection?.Toolbar != null;

		public bool OwnerIsMenu => ParentCollection?.OwnerTool != null;

		public string CaptionResolved => InstanceProps.Caption ?? SharedProps.Caption ?? Key;

		public string ToolTipTextResolved => string.IsNullOrEmpty(SharedProps.ToolTipText) ? CaptionResolved : SharedProps.ToolTipText;

		public bool EnabledResolved => SharedProps.Enabled;

		public bool VisibleResolved => SharedProps.Visible && InstanceProps.Visible;

		/// <summary>Where the tool's item is, in screen coordinates (its callers place menus by it and convert it with PointToClient).</summary>
		public Rectangle Bounds
		{
			get
			{
				ToolStripItem item = ToolbarsManager?.ItemOf(this);
				if (item == null) return Rectangle.Empty;
				return item.Owner != null ? item.Owner.RectangleToScreen(item.Bounds) : item.Bounds;
			}
		}

		/// <summary>The WinForms item showing this tool on a toolbar (true) or in a menu (false).</summary>
		internal abstract ToolStripItem CreateItem(bool onToolbar);

		internal virtual void UpdateItem(ToolStripItem item, bool onToolbar)
		{
			UltraToolbarsManager manager = ToolbarsManager;
			item.Text = CaptionResolved;
			item.ToolTipText = ToolTipTextResolved;
			item.Enabled = SharedProps.Enabled;
			item.Visible = VisibleResolved;
			Image image = ImageResolved(manager, onToolbar);
			ToolDisplayStyle style = InstanceProps.DisplayStyle != ToolDisplayStyle.Default ? InstanceProps.DisplayStyle : SharedProps.DisplayStyle;
			if (item is ToolStripControlHost) return;
			item.Image = image;
			if (onToolbar)
			{
				switch (style)
				{
					case ToolDisplayStyle.ImageOnlyOnToolbars:
					case ToolDisplayStyle.ImageOnly:
					case ToolDisplayStyle.DropDownButtonOnly:
						item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
						break;
					case ToolDisplayStyle.TextOnlyAlways:
					case ToolDisplayStyle.Text:
					case ToolDisplayStyle.TextOnlyInMenus:
						item.DisplayStyle = ToolStripItemDisplayStyle.Text;
						break;
					default:
						item.DisplayStyle = image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
						break;
				}
			}
			else
				item.DisplayStyle = style == ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
			Appearance appearance = AppearanceResolved();
			if (appearance != null && !appearance.ForeColor.IsEmpty) item.ForeColor = appearance.ForeColor;
		}

		/// <summary>
		/// In this stub, only the foreground color of the chosen appearance reaches the item, and
		/// the image comes through ImageResolved. Infragistics also applies back colors, fonts and
		/// the other parts of an appearance.
		/// </summary>
		private Appearance AppearanceResolved()
		{
			if (InstanceProps.AppearancesSmall.Appearance.Image != null || !InstanceProps.AppearancesSmall.Appearance.ForeColor.IsEmpty)
				return InstanceProps.AppearancesSmall.Appearance;
			return SharedProps.AppearancesSmall.Appearance;
		}

		internal Image ImageResolved(UltraToolbarsManager manager, bool onToolbar)
		{
			bool large = manager != null && (onToolbar ? manager.UseLargeImagesOnToolbar : manager.UseLargeImagesOnMenu) && manager.ImageListLarge != null;
			ImageList list = manager == null ? null : (large ? manager.ImageListLarge : (manager.ImageListSmall ?? manager.ImageListLarge));
			Appearance[] candidates = large
				? new[] { InstanceProps.AppearancesLarge.Appearance, SharedProps.AppearancesLarge.Appearance, InstanceProps.AppearancesSmall.Appearance, SharedProps.AppearancesSmall.Appearance }
				: new[] { InstanceProps.AppearancesSmall.Appearance, SharedProps.AppearancesSmall.Appearance, InstanceProps.AppearancesLarge.Appearance, SharedProps.AppearancesLarge.Appearance };
			foreach (Appearance appearance in candidates)
			{
				Image image = appearance?.ResolveImage(list);
				if (image != null) return image;
			}
			return null;
		}

		/// <summary>Raised when this tool (or an instance of it) is clicked, before the manager's ToolClick.</summary>
		public event ToolClickEventHandler ToolClick;

		internal void RaiseOwnToolClick(ToolClickEventArgs e)
		{
			ToolClick?.Invoke(this, e);
			if (Root != this) Root.ToolClick?.Invoke(this, e);
		}

		/// <summary>A click on the tool's item: the manager raises ToolClick.</summary>
		internal virtual void OnItemClick()
		{
			UltraToolbarsManager manager = ToolbarsManager;
			if (manager != null) manager.RaiseToolClick(this);
			else RaiseOwnToolClick(new ToolClickEventArgs(this, null));
		}
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			ToolStripItem item = onToolbar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
			item.Click += (sender, e) => OnItemClick();
			return item;
		}
	}

	public class LabelTool : ToolBase
	{
		public LabelTool(string key) : base(key) { }

		internal override ToolStripItem CreateItem(bool onToolbar) => new ToolStripLabel();
	}

	public class StateButtonTool : ButtonTool
	{
		public StateButtonTool(string key) : base(key) { }
		public StateButtonTool(string key, string optionSetKey) : base(key) { OptionSetKey = optionSetKey; }

		public string OptionSetKey { get; set; }
		public StateButtonMenuDisplayStyle MenuDisplayStyle { get; set; }

		private bool isChecked;

		/// <summary>Checked state; the root tool and all its instances share it.</summary>
		public bool Checked
		{
			get => RootAs<StateButtonTool>() == this ? isChecked : RootAs<StateButtonTool>().Checked;
			set { SetChecked(value, true); }
		}

		private void SetChecked(bool value, bool raiseClick)
		{
			if (RootAs<StateButtonTool>() != this) { RootAs<StateButtonTool>().SetChecked(value, raiseClick); return; }
			if (isChecked == value) return;
			isChecked = value;
			UltraToolbarsManager manager = ToolbarsManager;
			if (value && !string.IsNullOrEmpty(OptionSetKey) && manager != null)
				foreach (ToolBase other in manager.Tools)
					if (other != this && other is StateButtonTool state && state.OptionSetKey == OptionSetKey)
						state.SetChecked(false, false);
			manager?.RefreshItems();
			manager?.RaiseToolValueChanged(this);
			// A change of the checked state, by a click or by code, is a click of the tool.
			if (raiseClick)
				base.OnItemClick();
		}

		internal override void UpdateItem(ToolStripItem item, bool onToolbar)
		{
			base.UpdateItem(item, onToolbar);
			if (item is ToolStripButton button) button.Checked = Checked;
			if (item is ToolStripMenuItem menuItem) menuItem.Checked = Checked;
		}

		internal override void OnItemClick()
		{
			bool wasChecked = Checked;
			Checked = string.IsNullOrEmpty(RootAs<StateButtonTool>().OptionSetKey) ? !Checked : true;
			if (Checked == wasChecked)
				base.OnItemClick();
		}
	}

	/// <summary>
	/// These settings are only stored. Menus here are plain WinForms drop-downs with no side strip
	/// and none of these styles, whereas Infragistics draws its menus with them.
	/// </summary>
	public class PopupMenuSettings
	{
		public PopupStyle PopupStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public DefaultableBoolean IsSideStripVisible { get; set; }
		public int SideStripWidth { get; set; }
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
		public Appearance ToolAppearance { get; set; } = new Appearance();
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { ownTools = new ToolsCollection { OwnerTool = this }; }

		private readonly ToolsCollection ownTools;

		/// <summary>The tools on this menu: those of the manager's tool of this key, which all its instances share.</summary>
		public ToolsCollection Tools => Root is PopupMenuTool root && root != this ? root.Tools : ownTools;
		public PopupMenuSettings Settings { get; } = new PopupMenuSettings();
		public DropDownArrowStyle DropDownArrowStyle { get; set; }

		private ToolStripDropDown openMenu;

		/// <summary>Whether the menu of this tool is open.</summary>
		public bool IsOpen => openMenu != null && openMenu.Visible;

		public void ClosePopup() { openMenu?.Close(); }

		/// <summary>Opens the menu under the mouse.</summary>
		public void ShowPopup()
		{
			ShowPopup(Cursor.Position);
		}

		public void ShowPopup(Point location)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			ToolbarsManager?.FillMenu(menu.Items, (PopupMenuTool)Root);
			openMenu = menu;
			menu.Show(location);
		}

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			ToolStripDropDownItem item = onToolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
			item.DropDownItems.Add(new ToolStripMenuItem(string.Empty));
			item.DropDownOpening += (sender, e) =>
			{
				UltraToolbarsManager manager = ToolbarsManager;
				if (manager == null) return;
				BeforeToolDropdownEventArgs args = new BeforeToolDropdownEventArgs(this);
				manager.RaiseBeforeToolDropdown(args);
				// The handler may have rebuilt the menus: the manager's tool of this key has the tools now.
				manager.FillMenu(item.DropDownItems, manager.Tools.Find(Key) as PopupMenuTool ?? this);
				openMenu = item.DropDown;
				manager.RaiseToolDropdown(new ToolDropdownEventArgs(this));
			};
			UltraToolbarsManager owner = ToolbarsManager;
			item.DropDownClosed += (sender, e) => owner?.MenuClosed();
			// Mono leaves a toolbar's overflow menu open when an item of a menu opened from it is clicked.
			item.DropDownItemClicked += (sender, e) =>
			{
				ToolStripItem top = item;
				while (top.OwnerItem != null) top = top.OwnerItem;
				if (top.IsOnOverflow) top.Owner.OverflowButton.HideDropDown();
			};
			return item;
		}
	}

	/// <summary>
	/// Lets a menu taller than the screen scroll, as the control's menus do: arrow items at its ends
	/// (hovered or clicked) and the mouse wheel move the window of items shown.
	/// </summary>
	internal class MenuScroller
	{
		private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ToolStripDropDown, MenuScroller> scrollers =
			new System.Runtime.CompilerServices.ConditionalWeakTable<ToolStripDropDown, MenuScroller>();
		private readonly ToolStripMenuItem up = new ToolStripMenuItem("\u25B2"), down = new ToolStripMenuItem("\u25BC");
		private readonly Timer timer = new Timer { Interval = 60 };
		private List<ToolStripItem> shown = new List<ToolStripItem>();
		private int first, fit, step;
		private bool arrowClicked;

		private MenuScroller(ToolStripDropDown dropDown)
		{
			up.MouseEnter += (sender, e) => { step = -1; timer.Start(); };
			down.MouseEnter += (sender, e) => { step = 1; timer.Start(); };
			up.MouseLeave += (sender, e) => timer.Stop();
			down.MouseLeave += (sender, e) => timer.Stop();
			up.MouseMove += (sender, e) => { step = -1; timer.Start(); };
			down.MouseMove += (sender, e) => { step = 1; timer.Start(); };
			up.Click += (sender, e) => Scroll(-fit);
			down.Click += (sender, e) => Scroll(fit);
			timer.Tick += (sender, e) => Scroll(step);
			dropDown.ItemClicked += (sender, e) => arrowClicked = e.ClickedItem == up || e.ClickedItem == down;
			dropDown.Closing += (sender, e) =>
			{
				e.Cancel = arrowClicked && e.CloseReason == ToolStripDropDownCloseReason.ItemClicked;
				arrowClicked = false;
				if (!e.Cancel) timer.Stop();
			};
			dropDown.MouseWheel += (sender, e) => Scroll(e.Delta > 0 ? -3 : 3);
		}

		/// <summary>Shows only as many of the menu's items as the screen holds, between the arrows.</summary>
		internal static void Fit(ToolStripItemCollection items)
		{
			if (items.Count == 0 || !(items[0].Owner is ToolStripDropDown dropDown)) return;
			MenuScroller scroller = scrollers.GetValue(dropDown, owner => new MenuScroller(owner));
			scroller.shown = new List<ToolStripItem>();
			int height = 0;
			foreach (ToolStripItem item in items)
			{
				if (!item.Available) continue;
				scroller.shown.Add(item);
				height += item.GetPreferredSize(Size.Empty).Height + item.Margin.Vertical;
			}
			int room = Screen.FromPoint(Cursor.Position).WorkingArea.Height - 8;
			if (height <= room) return;
			int arrows = 2 * (scroller.up.GetPreferredSize(Size.Empty).Height + scroller.up.Margin.Vertical);
			scroller.fit = Math.Max(1, (room - arrows) * scroller.shown.Count / height - 1);
			scroller.first = 0;
			items.Insert(0, scroller.up);
			items.Add(scroller.down);
			scroller.Scroll(0);
		}

		private void Scroll(int by)
		{
			first = Math.Max(0, Math.Min(shown.Count - fit, first + by));
			for (int i = 0; i < shown.Count; i++) shown[i].Available = i >= first && i < first + fit;
			up.Enabled = first > 0;
			down.Enabled = first + fit < shown.Count;
			if (!up.Enabled || !down.Enabled) timer.Stop();
		}
	}

	public class PopupControlContainerTool : ToolBase
	{
		public PopupControlContainerTool(string key) : base(key) { }
		public Control PopupControl { get; set; }

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			ToolStripDropDownButton item = new ToolStripDropDownButton();
			item.Click += (sender, e) => OnItemClick();
			return item;
		}
	}

	/// <summary>A tool that shows a control of the form on the toolbar.</summary>
	public class ControlContainerTool : ToolBase
	{
		public ControlContainerTool(string key) : base(key) { }

		private Control control;
		public Control Control
		{
			get => control ?? (RootAs<ControlContainerTool>() != this ? RootAs<ControlContainerTool>().Control : null);
			set => control = value;
		}
		public string ControlName { get; set; }
		public bool CanSetWidth { get; set; }

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			Control hosted = Control;
			if (hosted == null && string.IsNullOrEmpty(ControlName ?? RootAs<ControlContainerTool>().ControlName))
			{
				// With no control the tool shows its caption or image and a click raises ToolClick.
				ToolStripItem button = onToolbar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
				button.Click += (sender, e) => OnItemClick();
				return button;
			}
			// The designer names the control (ControlName); it is found in the container the toolbars dock within.
			// The tool governs the control's visibility: a control shown while its tool is hidden is hidden again.
			if (hosted == null && ToolbarsManager?.DockWithinContainer != null)
			{
				Control[] named = ToolbarsManager.DockWithinContainer.Controls.Find(ControlName ?? RootAs<ControlContainerTool>().ControlName, true);
				if (named.Length > 0) hosted = RootAs<ControlContainerTool>().Control = named[0];
				if (hosted != null) hosted.VisibleChanged += (sender, e) => { if (!VisibleResolved && ((Control)sender).Visible) ((Control)sender).Visible = false; };
			}
			if (hosted == null) return new ToolStripLabel();
			// The control keeps the font it has in the form (it would take the strip's larger one).
			hosted.Font = hosted.Font;
			hosted.Parent?.Controls.Remove(hosted);
			hosted.Visible = true;
			int width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
			if (width > 0) hosted.Width = width;
			return new ToolStripControlHost(hosted);
		}

		internal override void UpdateItem(ToolStripItem item, bool onToolbar)
		{
			if (!(item is ToolStripControlHost || item is ToolStripLabel)) { base.UpdateItem(item, onToolbar); return; }
			item.Visible = VisibleResolved;
			item.Enabled = SharedProps.Enabled;
			item.ToolTipText = SharedProps.ToolTipText;
		}
	}

	/// <summary>A tool with an editable drop-down list.</summary>
	public class ComboBoxTool : ToolBase
	{
		public ComboBoxTool(string key) : base(key) { }

		private ValueList valueList = new ValueList();
		private int selectedIndex = -1;
		private object value;
		private string text;

		public ValueList ValueList
		{
			get => RootAs<ComboBoxTool>() == this ? valueList : RootAs<ComboBoxTool>().ValueList;
			set { if (RootAs<ComboBoxTool>() == this) valueList = value ?? new ValueList(); else RootAs<ComboBoxTool>().ValueList = value; }
		}

		public int SelectedIndex
		{
			get => RootAs<ComboBoxTool>() == this ? selectedIndex : RootAs<ComboBoxTool>().SelectedIndex;
			set
			{
				if (RootAs<ComboBoxTool>() != this) { RootAs<ComboBoxTool>().SelectedIndex = value; return; }
				selectedIndex = value;
				this.value = SelectedItem?.DataValue;
				text = SelectedItem?.DisplayText;
				ToolbarsManager?.RefreshItems();
				ToolbarsManager?.RaiseToolValueChanged(this);
			}
		}

		public ValueListItem SelectedItem
		{
			get
			{
				ValueList list = ValueList;
				int index = SelectedIndex;
				return index >= 0 && index < list.ValueListItems.Count ? list.ValueListItems[index] : null;
			}
			set => SelectedIndex = value == null ? -1 : ValueList.ValueListItems.IndexOf(value);
		}

		public object Value
		{
			get => RootAs<ComboBoxTool>() == this ? value : RootAs<ComboBoxTool>().Value;
			set
			{
				if (RootAs<ComboBoxTool>() != this) { RootAs<ComboBoxTool>().Value = value; return; }
				int index = -1;
				for (int i = 0; i < valueList.ValueListItems.Count; i++)
					if (Equals(valueList.ValueListItems[i].DataValue, value)) { index = i; break; }
				if (index >= 0) SelectedIndex = index;
				else { this.value = value; text = value?.ToString(); selectedIndex = -1; ToolbarsManager?.RefreshItems(); }
			}
		}

		public string Text
		{
			get => RootAs<ComboBoxTool>() == this ? (text ?? string.Empty) : RootAs<ComboBoxTool>().Text;
			set
			{
				if (RootAs<ComboBoxTool>() != this) { RootAs<ComboBoxTool>().Text = value; return; }
				int index = valueList.FindStringExact(value);
				if (index >= 0) SelectedIndex = index;
				else { text = value; this.value = value; ToolbarsManager?.RefreshItems(); }
			}
		}

		public ComboBoxStyle DropDownStyle { get; set; } = ComboBoxStyle.DropDown;

		/// <summary>When locked the user cannot change the value.</summary>
		public bool Locked
		{
			get => RootAs<ComboBoxTool>() == this ? locked : RootAs<ComboBoxTool>().Locked;
			set { if (RootAs<ComboBoxTool>() != this) RootAs<ComboBoxTool>().Locked = value; else { locked = value; ToolbarsManager?.RefreshItems(); } }
		}
		private bool locked;

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			ToolStripComboBox combo = new ToolStripComboBox();
			combo.DropDownStyle = DropDownStyle;
			combo.SelectedIndexChanged += (sender, e) =>
			{
				if (combo.Tag is bool updating && updating) return;
				SelectedIndex = combo.SelectedIndex;
				ToolbarsManager?.RaiseToolClick(this);
			};
			int width = InstanceProps.Width > 0 ? InstanceProps.Width : SharedProps.Width;
			if (width > 0) combo.Width = width;
			return combo;
		}

		internal override void UpdateItem(ToolStripItem item, bool onToolbar)
		{
			item.Visible = VisibleResolved;
			item.Enabled = SharedProps.Enabled;
			item.ToolTipText = ToolTipTextResolved;
			if (Locked) item.Enabled = false;
			if (item is ToolStripComboBox combo)
			{
				combo.Tag = true;
				combo.Items.Clear();
				foreach (ValueListItem entry in ValueList.ValueListItems)
					combo.Items.Add(entry.DisplayText);
				if (SelectedIndex >= 0 && SelectedIndex < combo.Items.Count) combo.SelectedIndex = SelectedIndex;
				else combo.Text = Text;
				combo.Tag = false;
			}
		}
	}

	public class TextBoxTool : ToolBase
	{
		public TextBoxTool(string key) : base(key) { }
		private string text = string.Empty;
		public string Text
		{
			get => RootAs<TextBoxTool>() == this ? text : RootAs<TextBoxTool>().Text;
			set { if (RootAs<TextBoxTool>() != this) RootAs<TextBoxTool>().Text = value; else { text = value ?? string.Empty; ToolbarsManager?.RefreshItems(); } }
		}

		internal override ToolStripItem CreateItem(bool onToolbar)
		{
			ToolStripTextBox box = new ToolStripTextBox();
			box.TextChanged += (sender, e) => { if (Root is TextBoxTool root) root.text = box.Text; };
			return box;
		}

		internal override void UpdateItem(ToolStripItem item, bool onToolbar)
		{
			item.Visible = VisibleResolved;
			item.Enabled = SharedProps.Enabled;
			if (item.Text != Text) item.Text = Text;
		}
	}

	/// <summary>Base of the tool collections.</summary>
	public abstract class ToolsCollectionBase : StandInKeyedList<ToolBase>
	{
	}

	/// <summary>Tools of the manager (roots), of a toolbar or of a menu (instances).</summary>
	public class ToolsCollection : ToolsCollectionBase
	{
		internal UltraToolbarsManager OwnerManager;
		internal UltraToolbar Toolbar;
		internal PopupMenuTool OwnerTool;

		internal bool IsRoot => OwnerManager != null;

		internal UltraToolbarsManager Manager => OwnerManager ?? Toolbar?.ToolbarsManager ?? OwnerTool?.ToolbarsManager;

		/// <summary>Adds an instance of the manager's tool with this key.</summary>
		public ToolBase AddTool(string key)
		{
			ToolBase root = Manager?.Tools.Find(key);
			ToolBase instance = root == null ? new ButtonTool(key) : CloneOf(root);
			Add(instance);
			return instance;
		}

		public void AddToolRange(string[] keys)
		{
			foreach (string key in keys) AddTool(key);
		}

		private static ToolBase CloneOf(ToolBase root)
		{
			switch (root)
			{
				case StateButtonTool _: return new StateButtonTool(root.Key);
				case PopupMenuTool _: return new PopupMenuTool(root.Key);
				case ControlContainerTool _: return new ControlContainerTool(root.Key);
				case ComboBoxTool _: return new ComboBoxTool(root.Key);
				case TextBoxTool _: return new TextBoxTool(root.Key);
				case LabelTool _: return new LabelTool(root.Key);
				case PopupControlContainerTool _: return new PopupControlContainerTool(root.Key);
				default: return new ButtonTool(root.Key);
			}
		}

		/// <summary>Removes the tool; from the manager's tools, the tool of its key, also off every toolbar and menu showing it.</summary>
		public new void Remove(ToolBase item)
		{
			ToolBase root = IsRoot && item != null ? Find(item.Key) : null;
			if (root == null) { base.Remove(item); return; }
			foreach (UltraToolbar toolbar in OwnerManager.Toolbars)
				toolbar.Tools.items.FindAll(t => t.Key == root.Key).ForEach(toolbar.Tools.Remove);
			foreach (ToolBase menu in items.ToArray())
				if (menu is PopupMenuTool popup && menu != root)
					popup.Tools.items.FindAll(t => t.Key == root.Key).ForEach(popup.Tools.Remove);
			base.Remove(root);
		}

		protected override void OnAdded(ToolBase item) { item.ParentCollection = this; }
		protected override void OnRemoved(ToolBase item) { if (item.ParentCollection == this) item.ParentCollection = null; }
		protected override void OnChanged() { Manager?.Rebuild(); }
	}

	/// <summary>
	/// Nothing in this stub reads these settings, so they do not change docking, floating, hiding,
	/// customizing or tool spacing. Infragistics applies them to the toolbar.
	/// </summary>
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowHiding { get; set; }
		public DefaultableBoolean FillEntireRow { get; set; }
		public DefaultableBoolean ShowToolTips { get; set; }
		public int ToolSpacing { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ToolAppearance { get; set; } = new Appearance();
		public TextPlacement CaptionPlacement { get; set; }
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
	}

	public abstract class UltraToolbarBase : IStandInKeyed
	{
		protected UltraToolbarBase(string key) { Key = key; }
		public abstract ToolsCollection Tools { get; }
		public string Key { get; set; }
		public string Text { get; set; }
	}

	/// <summary>A toolbar: shown as one ToolStrip in the dock area of its DockedPosition.</summary>
	public class UltraToolbar : UltraToolbarBase
	{
		public UltraToolbar(string key) : base(key) { tools = new ToolsCollection { Toolbar = this }; }
		private readonly ToolsCollection tools;

		internal UltraToolbarsManager Manager;
		public UltraToolbarsManager ToolbarsManager => Manager;
		public override ToolsCollection Tools => tools;
		/// <summary>The tools the designer put on this toolbar (the same list as Tools).</summary>
		public ToolsCollection NonInheritedTools => Tools;
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public bool IsMainMenuBar { get; set; }
		public bool ShowInToolbarList { get; set; } = true;
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }

		private bool visible = true;
		public bool Visible { get => visible; set { visible = value; Manager?.Rebuild(); } }

		private DockedPosition dockedPosition = DockedPosition.Top;
		public DockedPosition DockedPosition { get => dockedPosition; set { dockedPosition = value; Manager?.Rebuild(); } }

		internal ToolStrip Strip;

		/// <summary>Width on screen of the toolbar's strip.</summary>
		public int Width => (Manager?.FlushThen(this) ?? Strip) == null ? 0 : (Strip.Parent != null && Strip.Visible ? Strip.Width : Strip.PreferredSize.Width);
		public int Height => Strip == null ? 0 : Strip.Height;
	}

	public class ToolbarsCollection : StandInKeyedList<UltraToolbar>
	{
		private readonly UltraToolbarsManager manager;
		internal ToolbarsCollection(UltraToolbarsManager manager) { this.manager = manager; }

		public UltraToolbar AddToolbar(string key)
		{
			UltraToolbar toolbar = new UltraToolbar(key);
			Add(toolbar);
			return toolbar;
		}

		protected override void OnAdded(UltraToolbar item) { item.Manager = manager; }
		protected override void OnRemoved(UltraToolbar item) { item.Manager = null; }
		protected override void OnChanged() { manager.Rebuild(); }
	}

	public class ToolEventArgs : EventArgs
	{
		public ToolEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; }
	}

	public class CancelableToolEventArgs : CancelEventArgs
	{
		public CancelableToolEventArgs(ToolBase tool) { Tool = tool; }
		public ToolBase Tool { get; }
	}

	public class ToolClickEventArgs : ToolEventArgs
	{
		public ToolClickEventArgs(ToolBase tool, object listToolItem) : base(tool) { ListToolItem = listToolItem; }
		public object ListToolItem { get; }
	}

	public class BeforeToolDropdownEventArgs : CancelableToolEventArgs
	{
		public BeforeToolDropdownEventArgs(ToolBase tool) : base(tool) { }
	}

	public class ToolDropdownEventArgs : ToolEventArgs
	{
		public ToolDropdownEventArgs(ToolBase tool) : base(tool) { }
	}

	public class GalleryToolItemEventArgs : EventArgs
	{
	}

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);
	public delegate void ToolEventHandler(object sender, ToolEventArgs e);
	public delegate void CancelableToolEventHandler(object sender, CancelableToolEventArgs e);
	public delegate void BeforeToolDropdownEventHandler(object sender, BeforeToolDropdownEventArgs e);
	public delegate void ToolDropdownEventHandler(object sender, ToolDropdownEventArgs e);
	public delegate void GalleryToolItemEventHandler(object sender, GalleryToolItemEventArgs e);

	/// <summary>The strip of the form's edge where toolbars of one DockedPosition are shown.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		private DockedPosition dockedPosition = DockedPosition.Top;
		private UltraToolbarsManager toolbarsManager;

		public DockedPosition DockedPosition
		{
			get => dockedPosition;
			set
			{
				dockedPosition = value;
				switch (value)
				{
					case DockedPosition.Top: Dock = DockStyle.Top; break;
					case DockedPosition.Bottom: Dock = DockStyle.Bottom; break;
					case DockedPosition.Left: Dock = DockStyle.Left; break;
					case DockedPosition.Right: Dock = DockStyle.Right; break;
				}
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get => toolbarsManager;
			set
			{
				toolbarsManager?.DockAreas.Remove(this);
				toolbarsManager = value;
				if (value != null && !value.DockAreas.Contains(this)) value.DockAreas.Add(this);
				value?.Rebuild();
			}
		}

		internal void SetManagerSilently(UltraToolbarsManager manager) { toolbarsManager = manager; }

		/// <summary>Lays the strips one after another and sizes the area to hold them.</summary>
		internal void Arrange(List<ToolStrip> strips)
		{
			SuspendLayout();
			List<Control> placed = new List<Control>();
			foreach (Control control in Controls) placed.Add(control);
			Controls.Clear();
			bool horizontal = dockedPosition == DockedPosition.Top || dockedPosition == DockedPosition.Bottom;
			int extent = 0;
			foreach (ToolStrip strip in strips)
			{
				strip.Dock = DockStyle.None;
				strip.AutoSize = true;
				if (!horizontal) strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
				// A strip shown here before keeps its size (under Mono a strip's preferred height grows from its current one).
				Size size = placed.Contains(strip) ? strip.Size : strip.PreferredSize;
				if (horizontal)
				{
					strip.Location = new Point(0, extent);
					strip.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
					strip.AutoSize = false;
					strip.Size = new Size(Width, size.Height);
					extent += size.Height;
				}
				else
				{
					strip.Location = new Point(extent, 0);
					strip.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Bottom;
					strip.AutoSize = false;
					strip.Size = new Size(size.Width, Math.Max(Height, size.Height));
					extent += size.Width;
				}
				Controls.Add(strip);
			}
			if (horizontal) Height = extent; else Width = extent;
			ResumeLayout(true);
			// Mono counts an item's image in its width only from the second layout of its strip (the first shows it there);
			// a strip kept at its size is not laid out by the sizing above, so its new items would keep their caption's width.
			foreach (ToolStrip strip in strips) strip.PerformLayout();
		}
	}

	/// <summary>The component that owns the tools and toolbars of a form or control.</summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		public UltraToolbarsManager(IContainer container) { container?.Add(this); Init(); }

		private void Init()
		{
			Tools = new ToolsCollection { OwnerManager = this };
			Toolbars = new ToolbarsCollection(this);
		}

		public ToolsCollection Tools { get; private set; }
		public ToolbarsCollection Toolbars { get; private set; }
		internal List<UltraToolbarsDockArea> DockAreas { get; } = new List<UltraToolbarsDockArea>();

		public int DesignerFlags { get; set; }
		public ContainerControl DockWithinContainer { get; set; }
		public Type DockWithinContainerBaseType { get; set; }
		public ImageList ImageListSmall { get; set; }
		public ImageList ImageListLarge { get; set; }
		/// <summary>
		/// ImageSizeSmall and ImageSizeLarge are only stored. Strips here scale images to the image
		/// lists' own ImageSize, whereas Infragistics sizes tool images by these properties.
		/// </summary>
		public Size ImageSizeSmall { get; set; } = new Size(16, 16);
		public Size ImageSizeLarge { get; set; } = new Size(32, 32);
		public bool UseLargeImagesOnToolbar { get; set; }
		public bool UseLargeImagesOnMenu { get; set; }
		/// <summary>
		/// RuntimeCustomizationOptions and ShowQuickCustomizeButton change nothing in this stub, so
		/// the user gets no customize dialog or quick customize button as Infragistics offers.
		/// </summary>
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public ToolbarSettings ToolbarSettings { get; } = new ToolbarSettings();
		public int ShowFullMenusDelay { get; set; }
		public bool ShowFontNamesInFont { get; set; }
		public bool ShowToolTips { get; set; } = true;
		public bool ShowQuickCustomizeButton { get; set; }
		public bool ShowShortcutsInToolTips { get; set; }

		private bool visible = true;
		/// <summary>Hides or shows all toolbars.</summary>
		public bool Visible { get => visible; set { visible = value; Rebuild(); } }

		private bool enabled = true;
		public bool Enabled { get => enabled; set { enabled = value; RefreshItems(); } }

		public event ToolClickEventHandler ToolClick;
		public event ToolEventHandler ToolValueChanged;
		public event CancelableToolEventHandler BeforeToolActivate;
		/// <summary>
		/// This stub never raises AfterToolActivate, AfterToolCloseup, AfterToolDeactivate or
		/// GalleryToolActiveItemChange, so handlers of them never run here. Infragistics raises
		/// them when a tool activates, closes up its drop-down or deactivates, or when a gallery's
		/// active item changes.
		/// </summary>
		public event ToolEventHandler AfterToolActivate;
		public event BeforeToolDropdownEventHandler BeforeToolDropdown;
		public event ToolDropdownEventHandler AfterToolCloseup;
		public event ToolDropdownEventHandler ToolDropdown;
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;
		public event GalleryToolItemEventHandler GalleryToolActiveItemChange;
		public event ToolDropdownEventHandler AfterToolDropdown;
		public event ToolEventHandler AfterToolDeactivate;
		public PopupMenuSettings MenuSettings { get; } = new PopupMenuSettings();
		public DefaultableBoolean ShowMenuShadows { get; set; }

		private int suspend;
		private bool dirty;
		private readonly Dictionary<ToolStripItem, ToolBase> itemTools = new Dictionary<ToolStripItem, ToolBase>();

		public void BeginInit() { suspend++; }
		public void EndInit() { suspend = Math.Max(0, suspend - 1); Rebuild(); }
		public void BeginUpdate() { suspend++; }
		public void EndUpdate() { suspend = Math.Max(0, suspend - 1); if (dirty) Rebuild(); }

		internal void RaiseToolClick(ToolBase tool)
		{
			CancelableToolEventArgs activate = new CancelableToolEventArgs(tool);
			BeforeToolActivate?.Invoke(this, activate);
			if (activate.Cancel) return;
			ToolClickEventArgs e = new ToolClickEventArgs(tool, null);
			tool.RaiseOwnToolClick(e);
			ToolClick?.Invoke(this, e);
		}

		internal void RaiseToolValueChanged(ToolBase tool) => ToolValueChanged?.Invoke(this, new ToolEventArgs(tool));
		internal void RaiseBeforeToolDropdown(BeforeToolDropdownEventArgs e) => BeforeToolDropdown?.Invoke(this, e);
		internal void RaiseToolDropdown(ToolDropdownEventArgs e)
		{
			ToolDropdown?.Invoke(this, e);
			AfterToolDropdown?.Invoke(this, e);
		}

		internal ToolStripItem ItemOf(ToolBase tool)
		{
			foreach (KeyValuePair<ToolStripItem, ToolBase> pair in itemTools)
				if (pair.Value == tool) return pair.Key;
			return null;
		}

		private bool scheduled;

		/// <summary>Shows the toolbars again, once the current batch of changes is done.</summary>
		internal void Rebuild()
		{
			if (suspend > 0) { dirty = true; return; }
			Control host = (Control)DockWithinContainer ?? (DockAreas.Count > 0 ? DockAreas[0] : null);
			if (host != null && host.IsHandleCreated && !host.IsDisposed)
			{
				if (scheduled) return;
				scheduled = true;
				host.BeginInvoke((Action)(() => { if (scheduled && !MenuOpen()) RebuildNow(); }));
				return;
			}
			RebuildNow();
		}

		/// <summary>Whether a menu of the toolbars is open: a rebuild then waits until it closes, so the menu stays.</summary>
		private bool MenuOpen()
		{
			foreach (ToolStripItem item in itemTools.Keys)
				if (item is ToolStripDropDownItem dropDown && dropDown.HasDropDownItems && dropDown.DropDown.Visible) return true;
			return false;
		}

		internal void MenuClosed()
		{
			if (!scheduled) return;
			scheduled = false;
			Rebuild();
		}

		internal ToolStrip FlushThen(UltraToolbar toolbar)
		{
			Flush();
			return toolbar.Strip;
		}

		/// <summary>Shows a pending rebuild now (for readers of the strips' sizes).</summary>
		internal void Flush()
		{
			if (scheduled) RebuildNow();
		}

		/// <summary>Shows the toolbars: one strip per visible toolbar, in the dock area of its position.</summary>
		internal void RebuildNow()
		{
			scheduled = false;
			if (suspend > 0) { dirty = true; return; }
			dirty = false;
			EnsureDockAreas();
			if (DockAreas.Count == 0) return;
			itemTools.Clear();
			Dictionary<DockedPosition, List<ToolStrip>> byPosition = new Dictionary<DockedPosition, List<ToolStrip>>();
			List<UltraToolbar> ordered = new List<UltraToolbar>(Toolbars);
			ordered.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			foreach (UltraToolbar toolbar in ordered)
			{
				// This stub shows a floating toolbar in the top dock area and never reads
				// FloatingLocation or FloatingSize. Infragistics shows a floating toolbar in its
				// own floating window at that place and size.
				DockedPosition position = toolbar.DockedPosition == DockedPosition.Floating ? DockedPosition.Top : toolbar.DockedPosition;
				// A toolbar shown where it stays keeps its strip (its window) from one rebuild to the next.
				ToolStrip strip = toolbar.Strip;
				if (!(strip?.Parent is UltraToolbarsDockArea shown && shown.DockedPosition == position) || strip is MenuStrip != toolbar.IsMainMenuBar)
					strip = toolbar.IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				// Strips get no grip here, so the user cannot drag a toolbar to another row, edge
				// or floating window as Infragistics allows.
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.ShowItemToolTips = ShowToolTips;
				strip.Text = toolbar.Text;
				strip.Name = toolbar.Key;
				if (!Appearance.BackColor.IsEmpty) strip.BackColor = Appearance.BackColor;
				if (ImageListSmall != null || ImageListLarge != null)
					strip.ImageScalingSize = UseLargeImagesOnToolbar && ImageListLarge != null ? ImageListLarge.ImageSize : (ImageListSmall ?? ImageListLarge).ImageSize;
				FillItems(strip.Items, toolbar.Tools, true);
				toolbar.Strip = strip;
				if (!visible || !toolbar.Visible) continue;
				if (!byPosition.TryGetValue(position, out List<ToolStrip> list)) byPosition[position] = list = new List<ToolStrip>();
				list.Add(strip);
			}
			foreach (UltraToolbarsDockArea area in DockAreas)
			{
				byPosition.TryGetValue(area.DockedPosition, out List<ToolStrip> strips);
				List<ToolStrip> mine = strips ?? new List<ToolStrip>();
				area.Arrange(mine);
				byPosition.Remove(area.DockedPosition);
			}
		}

		/// <summary>Makes the dock areas the designer did not make, in the container the toolbars dock within.</summary>
		private void EnsureDockAreas()
		{
			if (DockWithinContainer == null) return;
			foreach (UltraToolbar toolbar in Toolbars)
			{
				DockedPosition position = toolbar.DockedPosition == DockedPosition.Floating ? DockedPosition.Top : toolbar.DockedPosition;
				if (DockAreas.Exists(area => area.DockedPosition == position)) continue;
				UltraToolbarsDockArea made = new UltraToolbarsDockArea { DockedPosition = position };
				DockAreas.Add(made);
				made.SetManagerSilently(this);
				DockWithinContainer.Controls.Add(made);
			}
		}

		private void FillItems(ToolStripItemCollection items, ToolsCollection tools, bool onToolbar)
		{
			items.Clear();
			foreach (ToolBase tool in tools)
			{
				if (tool.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				ToolStripItem item = tool.CreateItem(onToolbar);
				itemTools[item] = tool;
				tool.UpdateItem(item, onToolbar);
				HookMouse(item, tool);
				items.Add(item);
			}
		}

		private void HookMouse(ToolStripItem item, ToolBase tool)
		{
			item.MouseEnter += (sender, e) => MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement(item.Owner, tool)));
			item.MouseLeave += (sender, e) => MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement(item.Owner, tool)));
		}

		/// <summary>Fills a drop-down with the tools of a menu tool.</summary>
		internal void FillMenu(ToolStripItemCollection items, PopupMenuTool menu)
		{
			List<ToolStripItem> stale = new List<ToolStripItem>();
			foreach (ToolStripItem old in items) stale.Add(old);
			foreach (ToolStripItem old in stale) itemTools.Remove(old);
			FillItems(items, menu.Tools, false);
			foreach (ToolStripItem item in items)
				if (item is ToolStripMenuItem menuItem && itemTools.TryGetValue(item, out ToolBase tool) && tool is StateButtonTool state)
					menuItem.Checked = state.Checked;
			MenuScroller.Fit(items);
		}

		/// <summary>Puts the current captions, enabled/visible states and images on the items shown.</summary>
		internal void RefreshItems()
		{
			foreach (KeyValuePair<ToolStripItem, ToolBase> pair in new List<KeyValuePair<ToolStripItem, ToolBase>>(itemTools))
			{
				// A removed tool's item stays as it is until the rebuild that a menu still open holds back.
				if (pair.Value.ToolbarsManager != this) continue;
				bool onToolbar = !(pair.Key.Owner is ToolStripDropDown);
				pair.Value.UpdateItem(pair.Key, onToolbar);
				if (!enabled) pair.Key.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) itemTools.Clear();
			base.Dispose(disposing);
		}
	}
}
