// Stand-in for Infragistics.Win.UltraWinStatusBar, .UltraWinTabControl, .UltraWinTabs and .UltraWinDock (not available here):
// only the members this suite calls, built on WinForms panels, labels, progress bars and tab controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinStatusBar
{
	public enum PanelStyle { Text, Control, ControlContainer, ProgressBar, Date, Time, DateTime, AutoStatusText, Button, StateButton, CapsLock, NumLock, KeyState, InsertKeyState, ScrollLock, Marquee, MDIList, Custom }
	public enum PanelSizingMode { Default, Fixed, Spring, Automatic, Adjustable }
	public enum ViewStyle { Default, Standard, Office2007, Office2010 }
	public enum Direction { Left, Right }

	public class MarqueeInfo
	{
		public Direction MarqueeDirection { get; set; }
		public int Delay { get; set; }
		public bool Start { get; set; }
	}

	/// <summary>Progress of a progress-bar panel; the value shows on the panel's progress bar.</summary>
	public class ProgressBarInfo
	{
		internal UltraStatusPanel Owner;
		private int value;
		private int minimum;
		private int maximum = 100;

		public int Value { get => value; set { this.value = value; Owner?.ShowProgress(); } }
		public int Minimum { get => minimum; set { minimum = value; Owner?.ShowProgress(); } }
		public int Maximum { get => maximum; set { maximum = value; Owner?.ShowProgress(); } }
		public bool ShowLabel { get; set; } = true;
		public string Label { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance FillAppearance { get; set; } = new Appearance();
	}

	/// <summary>One panel of the status bar: text, a hosted control, a progress bar or the date.</summary>
	public class UltraStatusPanel : IStandInKeyed
	{
		public UltraStatusPanel() { ProgressBarInfo = new ProgressBarInfo { Owner = this }; }

		internal UltraStatusBar Bar;
		internal Control View;

		public string Key { get; set; }
		private string text;
		public string Text { get => text; set { text = value; if (View is Label label) label.Text = value; } }
		private PanelStyle style;
		public PanelStyle Style { get => style; set { style = value; Bar?.Rebuild(); } }
		private bool visible = true;
		public bool Visible { get => visible; set { visible = value; Bar?.PerformLayout(); } }
		private int width = 100;
		public int Width { get => width; set { width = value; Bar?.PerformLayout(); } }
		public int MinWidth { get; set; }
		public PanelSizingMode SizingMode { get; set; }
		private Control control;
		public Control Control { get => control; set { control = value; Bar?.Rebuild(); } }
		public string DateTimeFormat { get; set; }
		public DefaultableBoolean WrapText { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public MarqueeInfo MarqueeInfo { get; } = new MarqueeInfo();
		public ProgressBarInfo ProgressBarInfo { get; }
		public string ToolTipText { get; set; }
		public object Tag { get; set; }
		public bool Enabled { get; set; } = true;
		public UIElementBorderStyle BorderStyle { get; set; }

		internal void ShowProgress()
		{
			if (View is ProgressBar bar)
			{
				bar.Minimum = Math.Min(ProgressBarInfo.Minimum, ProgressBarInfo.Maximum);
				bar.Maximum = Math.Max(ProgressBarInfo.Minimum, ProgressBarInfo.Maximum);
				bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, ProgressBarInfo.Value));
			}
		}

		internal Control MakeView()
		{
			switch (Style)
			{
				case PanelStyle.Control:
				case PanelStyle.ControlContainer:
					if (Control != null) return Control;
					break;
				case PanelStyle.ProgressBar:
					ProgressBar bar = new ProgressBar();
					View = bar;
					ShowProgress();
					return bar;
				case PanelStyle.Date:
				case PanelStyle.Time:
				case PanelStyle.DateTime:
					string format = DateTimeFormat ?? (Style == PanelStyle.Date ? "d" : Style == PanelStyle.Time ? "t" : "g");
					return new Label { Text = DateTime.Now.ToString(format).Trim(), TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			}
			Label label = new Label { Text = Text, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
			Appearance.ApplyTo(label);
			return label;
		}
	}

	public class StatusPanelsCollection : StandInKeyedList<UltraStatusPanel>
	{
		private readonly UltraStatusBar bar;
		internal StatusPanelsCollection(UltraStatusBar bar) { this.bar = bar; }

		public UltraStatusPanel Add(string key)
		{
			UltraStatusPanel panel = new UltraStatusPanel { Key = key };
			Add(panel);
			return panel;
		}

		protected override void OnAdded(UltraStatusPanel item) { item.Bar = bar; }
		protected override void OnChanged() { bar.Rebuild(); }
	}

	/// <summary>The status bar: its panels side by side, spring panels sharing the room left.</summary>
	public class UltraStatusBar : Panel, ISupportInitialize
	{
		private bool initializing;

		public UltraStatusBar()
		{
			Panels = new StatusPanelsCollection(this);
			Dock = DockStyle.Bottom;
			Height = 23;
		}

		public StatusPanelsCollection Panels { get; }
		public ViewStyle ViewStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance PanelAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStylePanel { get; set; }
		public UIElementBorderStyle BorderStyle2 { get; set; }
		public bool SizeGripVisible { get; set; }
		public bool WrapText { get; set; }
		public ImageList ImageList { get; set; }
		public bool UseAppStyling { get; set; }

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; Rebuild(); }

		internal void Rebuild()
		{
			if (initializing) return;
			SuspendLayout();
			foreach (UltraStatusPanel panel in Panels)
			{
				if (panel.View != null && panel.View != panel.Control && Controls.Contains(panel.View)) Controls.Remove(panel.View);
				panel.View = panel.MakeView();
				if (panel.View.Parent != this) Controls.Add(panel.View);
			}
			ResumeLayout(true);
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (Panels == null) return;
			int fixedWidth = 0;
			int springs = 0;
			foreach (UltraStatusPanel panel in Panels)
			{
				if (!panel.Visible) continue;
				if (panel.SizingMode == PanelSizingMode.Spring) springs++;
				else fixedWidth += panel.Width;
			}
			int spare = Math.Max(0, ClientSize.Width - fixedWidth);
			int x = 0;
			foreach (UltraStatusPanel panel in Panels)
			{
				if (panel.View == null) continue;
				panel.View.Visible = panel.Visible;
				if (!panel.Visible) continue;
				int w = panel.SizingMode == PanelSizingMode.Spring ? Math.Max(panel.MinWidth, spare / Math.Max(1, springs)) : panel.Width;
				panel.View.SetBounds(x, 1, w, Math.Max(0, ClientSize.Height - 2));
				x += w;
			}
		}
	}
}

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabStyle { Default, Flat, PropertyPage, Office2003, VisualStudio, VisualStudio2005, OfficeXPSidebar, Excel, Wizard, StateButtons, Office2007Ribbon, Office2007, Office2010, Office2013 }
	public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
}

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A tab: key, caption and tool tip.</summary>
	public class UltraTab : IStandInKeyed
	{
		public UltraTab() { }
		public UltraTab(string key, string text) { Key = key; Text = text; }
		public string Key { get; set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
		public object Tag { get; set; }
		public bool Visible { get; set; } = true;
		public bool Enabled { get; set; } = true;
		public Appearance Appearance { get; set; } = new Appearance();
		public UltraTabPageControl TabPage { get; set; }
		public int Index { get; internal set; }
	}

	/// <summary>The page of a tab.</summary>
	public class UltraTabPageControl : Panel
	{
		public UltraTab Tab { get; set; }
	}
}

namespace Infragistics.Win.UltraWinDock
{
	public enum DockedLocation { Floating, DockedLeft, DockedRight, DockedTop, DockedBottom }
	public enum ChildPaneStyle { HorizontalSplit, VerticalSplit, TabGroup, SlidingGroup }
	public enum DockAreaLayoutStyle { Default, FillContainer, SingleDocked, SeparateContainers, NoShiftExceptSpace, ListView }
	public enum WindowStyle { Default, Standard, Office2003, Office2003Style, VisualStudio2005, Office2007, Office2007ToolWindow, WindowsVista }
	public enum PaneDoubleClickAction { Default, None, ToggleDockState, FlyOut, Close }
	public enum CaptionStyle { Default, Normal, CharacterWrap, WordWrap }
	public enum CaptionButtonAlignment { Default, Left, Right }
	public enum AnimationSpeed { StandardSpeed, UltraSlow, Slow, Medium, Fast, UltraFast }
	public enum PaneButton { Close, Pin, Maximize, Menu }

	public class PaneSettings
	{
		public DefaultableBoolean AllowClose { get; set; }
		public DefaultableBoolean AllowDockAsTab { get; set; }
		public DefaultableBoolean AllowDockBottom { get; set; }
		public DefaultableBoolean AllowDockLeft { get; set; }
		public DefaultableBoolean AllowDockRight { get; set; }
		public DefaultableBoolean AllowDockTop { get; set; }
		public DefaultableBoolean AllowDragging { get; set; }
		public DefaultableBoolean AllowFloating { get; set; }
		public DefaultableBoolean AllowMaximize { get; set; }
		public DefaultableBoolean AllowMinimize { get; set; }
		public DefaultableBoolean AllowPin { get; set; }
		public DefaultableBoolean AllowResize { get; set; }
		public DefaultableBoolean CanDisplayAsMdiChild { get; set; }
		public DefaultableBoolean ShowCaption { get; set; }
		public PaneDoubleClickAction DoubleClickAction { get; set; }
		public CaptionStyle CaptionStyle { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance PaneAppearance { get; set; } = new Appearance();
		public Appearance ActiveCaptionAppearance { get; set; } = new Appearance();
		public Appearance CaptionAppearance { get; set; } = new Appearance();
		public Appearance ActiveSlidingGroupAppearance { get; set; } = new Appearance();
		public Appearance SlidingGroupAppearance { get; set; } = new Appearance();
		public Appearance TabAppearance { get; set; } = new Appearance();
		public Appearance ActiveTabAppearance { get; set; } = new Appearance();
	}

	/// <summary>A pane of the dock manager: a group of panes (DockAreaPane) or one control (DockableControlPane).</summary>
	public abstract class DockablePaneBase : IStandInKeyed
	{
		public string Key { get; set; }
		public string Text { get; set; }
		public string TextTab { get; set; }
		public string ToolTipTab { get; set; }
		public string ToolTipCaption { get; set; }
		public Size Size { get; set; }
		public PaneSettings Settings { get; } = new PaneSettings();
		public object Tag { get; set; }
		public Guid Id { get; protected set; }
		public UltraDockManager Manager { get; internal set; }
		public DockAreaPane Parent { get; internal set; }
		public bool Closed { get; set; }
		public bool IsVisible => !Closed;
		public virtual void Activate() { }
		public void Close() { Closed = true; }
		public void Show() { Closed = false; }
	}

	public class DockablePanesCollection : StandInKeyedList<DockablePaneBase>
	{
		private readonly DockAreaPane owner;
		internal DockablePanesCollection(DockAreaPane owner) { this.owner = owner; }
		protected override void OnAdded(DockablePaneBase item) { item.Parent = owner; item.Manager = owner.Manager; }
	}

	public class DockAreaPane : DockablePaneBase
	{
		public DockAreaPane(DockedLocation location) { DockedLocation = location; Panes = new DockablePanesCollection(this); }
		public DockAreaPane(DockedLocation location, Guid id) : this(location) { Id = id; }

		public DockedLocation DockedLocation { get; set; }
		public ChildPaneStyle ChildPaneStyle { get; set; }
		public DockablePanesCollection Panes { get; }
		public Size UnfilledSize { get; set; }
		public Point FloatingLocation { get; set; }
	}

	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane() { }
		public DockableControlPane(Control control) { Control = control; }
		public DockableControlPane(string key, string text, Control control) { Key = key; Text = text; Control = control; }
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { Id = id; }

		public Control Control { get; set; }
		public Size FlyoutSize { get; set; }
		public Size MaximumSize { get; set; }
		public Size MinimumSize { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
		private bool pinned = true;
		public bool Pinned { get => pinned; set { pinned = value; Manager?.ShowPanes(); } }
		public bool IsFlyoutPaneDisplayed => Manager?.IsShown(this) ?? false;

		public override void Activate() { Manager?.ShowPane(this, true); }

		/// <summary>Unpins the pane: its window then shows and hides from the button in the unpinned tab area.</summary>
		public void Unpin() { Pinned = false; }

		public void Pin() { Pinned = true; }

		/// <summary>Closes the pane and hides its window.</summary>
		public void Close(bool force) { Close(); Manager?.ShowPane(this, false); }
	}

	public class DockAreasCollection : StandInKeyedList<DockAreaPane>
	{
		private readonly UltraDockManager manager;
		internal DockAreasCollection(UltraDockManager manager) { this.manager = manager; }

		protected override void OnAdded(DockAreaPane item)
		{
			item.Manager = manager;
			foreach (DockablePaneBase pane in item.Panes) pane.Manager = manager;
		}
	}

	/// <summary>All control panes of the manager, found by key.</summary>
	public class ControlPanesCollection : StandInKeyedList<DockableControlPane>
	{
		internal void Reset(IEnumerable<DockableControlPane> panes)
		{
			items.Clear();
			items.AddRange(panes);
		}
	}

	public class ControlPaneEventArgs : EventArgs
	{
		public ControlPaneEventArgs(DockableControlPane pane) { Pane = pane; }
		public DockableControlPane Pane { get; }
	}

	public class PaneButtonEventArgs : CancelEventArgs
	{
		public PaneButtonEventArgs(DockableControlPane pane, PaneButton button) { Pane = pane; Button = button; }
		public DockableControlPane Pane { get; }
		public PaneButton Button { get; }
	}

	public delegate void ControlPaneEventHandler(object sender, ControlPaneEventArgs e);
	public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

	/// <summary>Keeps the panes of a form. Panes stay in the windows the designer put them in; an unpinned pane
	/// gets a button in the unpinned tab area of its side that shows or hides its window.</summary>
	public class UltraDockManager : Component, ISupportInitialize
	{
		public UltraDockManager() { DockAreas = new DockAreasCollection(this); }
		public UltraDockManager(IContainer container) : this() { container?.Add(this); }

		public DockAreasCollection DockAreas { get; }
		private readonly ControlPanesCollection controlPanes = new ControlPanesCollection();
		public ControlPanesCollection ControlPanes { get { controlPanes.Reset(AllControlPanes()); return controlPanes; } }
		public ContainerControl HostControl { get; set; }
		public DockAreaLayoutStyle LayoutStyle { get; set; }
		public bool ShowCloseButton { get; set; } = true;
		public bool ShowPinButton { get; set; } = true;
		public bool ShowDisabledButtons { get; set; } = true;
		public DefaultableBoolean ShowMenuButton { get; set; }
		public bool CompressUnpinnedTabs { get; set; } = true;
		public int AutoHideDelay { get; set; }
		public int SplitterBarWidth { get; set; }
		public Appearance UnpinnedTabAreaAppearance { get; set; } = new Appearance();
		public UltraWinTabs.TabStyle UnpinnedTabStyle { get; set; }
		public WindowStyle WindowStyle { get; set; }
		public AnimationSpeed AnimationSpeed { get; set; }
		public bool AnimationEnabled { get; set; }
		public CaptionButtonAlignment CaptionButtonAlignment { get; set; }
		public UIElementButtonStyle CaptionButtonStyle { get; set; }
		public CaptionStyle CaptionStyle { get; set; }
		public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
		public PaneSettings DefaultGroupSettings { get; } = new PaneSettings();
		public bool DragWindowStyle { get; set; }
		public string SettingsKey { get; set; }
		public bool SaveSettings { get; set; }
		public ImageList ImageList { get; set; }
		public bool Visible { get; set; } = true;

		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;
		public event ControlPaneEventHandler PaneDisplayed;
		public event ControlPaneEventHandler PaneHidden;
		public event PaneButtonEventHandler AfterPaneButtonClick;
		public event PaneButtonEventHandler BeforePaneButtonClick;

		internal readonly List<UnpinnedTabArea> TabAreas = new List<UnpinnedTabArea>();
		internal readonly List<WindowDockingArea> WindowAreas = new List<WindowDockingArea>();
		private bool initializing;
		private readonly HashSet<DockableControlPane> shown = new HashSet<DockableControlPane>();

		public void BeginInit() { initializing = true; }
		public void EndInit() { initializing = false; ShowPanes(); }

		private IEnumerable<DockableControlPane> AllControlPanes()
		{
			List<DockableControlPane> all = new List<DockableControlPane>();
			foreach (DockAreaPane area in DockAreas) Collect(area, all);
			return all;
		}

		private static void Collect(DockAreaPane area, List<DockableControlPane> all)
		{
			foreach (DockablePaneBase pane in area.Panes)
			{
				if (pane is DockableControlPane control) all.Add(control);
				else if (pane is DockAreaPane group) Collect(group, all);
			}
		}

		private DockAreaPane AreaOf(DockablePaneBase pane)
		{
			while (pane?.Parent != null) pane = pane.Parent;
			return pane as DockAreaPane;
		}

		internal bool IsShown(DockableControlPane pane) => shown.Contains(pane);

		/// <summary>Fills each control pane's window with its control and puts the unpinned ones' buttons in the tab areas.</summary>
		internal void ShowPanes()
		{
			if (initializing) return;
			foreach (UnpinnedTabArea area in TabAreas) area.Controls.Clear();
			// A docking area whose panes are all unpinned (or that holds no window) takes no room.
			foreach (WindowDockingArea area in WindowAreas)
			{
				bool holdsPane = false;
				foreach (DockableControlPane pane in AllControlPanes())
					if (pane.Control != null && area.Contains(pane.Control)) holdsPane = true;
				area.Visible = holdsPane;
			}
			foreach (DockableControlPane pane in AllControlPanes())
			{
				if (pane.Control == null) continue;
				Control window = pane.Control.Parent;
				if (window is DockableWindow) window.Dock = DockStyle.Fill;
				pane.Control.Dock = DockStyle.Fill;
				Control holder = window?.Parent;
				if (holder is AutoHideControl autoHide)
				{
					DockedLocation location = AreaOf(pane)?.DockedLocation ?? DockedLocation.DockedLeft;
					autoHide.Dock = location == DockedLocation.DockedRight ? DockStyle.Right : location == DockedLocation.DockedTop ? DockStyle.Top : location == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
					int size = pane.FlyoutSize.Width > 0 ? pane.FlyoutSize.Width : Math.Max(window.Width, AreaOf(pane)?.Size.Width ?? 0);
					if (autoHide.Dock == DockStyle.Left || autoHide.Dock == DockStyle.Right) autoHide.Width = Math.Max(size, 100);
					else autoHide.Height = Math.Max(pane.FlyoutSize.Height, 100);
					ShowPane(pane, true);
					UnpinnedTabArea tabArea = TabAreas.Find(a => a.Dock == autoHide.Dock);
					if (tabArea != null)
					{
						DockableControlPane target = pane;
						Button tab = new Button { Text = pane.TextTab ?? pane.Text ?? pane.Key, FlatStyle = FlatStyle.Flat, Dock = DockStyle.Top, Height = 80 };
						if (tabArea.Dock == DockStyle.Top || tabArea.Dock == DockStyle.Bottom) { tab.Dock = DockStyle.Left; tab.Width = 80; }
						else if (tabArea.Width < 20) tabArea.Width = 22;
						tab.Click += (sender, e) => ShowPane(target, !IsShown(target));
						tabArea.Controls.Add(tab);
					}
				}
				else if (!pane.Closed)
				{
					shown.Add(pane);
				}
			}
		}

		internal void ShowPane(DockableControlPane pane, bool show)
		{
			Control holder = pane.Control?.Parent?.Parent as AutoHideControl;
			if (holder != null) holder.Visible = show;
			if (show) { shown.Add(pane); PaneDisplayed?.Invoke(this, new ControlPaneEventArgs(pane)); }
			else { shown.Remove(pane); PaneHidden?.Invoke(this, new ControlPaneEventArgs(pane)); }
		}

		/// <summary>The pane that holds the control, or null.</summary>
		public DockableControlPane PaneFromControl(Control control)
		{
			foreach (DockableControlPane pane in AllControlPanes())
				if (pane.Control == control) return pane;
			return null;
		}
	}

	/// <summary>The edge strip where the buttons of unpinned panes are shown.</summary>
	public class UnpinnedTabArea : Panel
	{
		private UltraDockManager owner;
		public UltraDockManager Owner
		{
			get => owner;
			set { owner?.TabAreas.Remove(this); owner = value; if (value != null && !value.TabAreas.Contains(this)) value.TabAreas.Add(this); }
		}
	}

	/// <summary>Holds the windows of unpinned panes.</summary>
	public class AutoHideControl : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>The window of one pane; its control fills it.</summary>
	public class DockableWindow : Panel
	{
		public UltraDockManager Owner { get; set; }
	}

	/// <summary>The docked strip holding the windows of a docked area.</summary>
	public class WindowDockingArea : Panel
	{
		private UltraDockManager owner;
		public UltraDockManager Owner
		{
			get => owner;
			set { owner?.WindowAreas.Remove(this); owner = value; if (value != null && !value.WindowAreas.Contains(this)) value.WindowAreas.Add(this); }
		}
	}
}
