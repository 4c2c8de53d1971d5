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
}

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>A tab: key, caption and tool tip.</summary>
	public class UltraTab : IStandInKeyed
	{
		public UltraTab() { }
		public string Key { get; set; }
		public string Text { get; set; }
		public string ToolTipText { get; set; }
	}

	/// <summary>The page of a tab.</summary>
	public class UltraTabPageControl : Panel
	{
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
		public PaneDoubleClickAction DoubleClickAction { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance PaneAppearance { get; set; } = new Appearance();
		public Appearance ActiveCaptionAppearance { get; set; } = new Appearance();
		public Appearance CaptionAppearance { get; set; } = new Appearance();
		public Appearance ActiveSlidingGroupAppearance { get; set; } = new Appearance();
	}

	/// <summary>A pane of the dock manager: a group of panes (DockAreaPane) or one control (DockableControlPane).</summary>
	public abstract class DockablePaneBase : IStandInKeyed
	{
		public string Key { get; set; }
		public string Text { get; set; }
		public string TextTab { get; set; }
		public string ToolTipTab { get; set; }
		public Size Size { get; set; }
		public PaneSettings Settings { get; } = new PaneSettings();
		public Guid Id { get; protected set; }
		public UltraDockManager Manager { get; internal set; }
		public DockAreaPane Parent { get; internal set; }
		public bool Closed { get; set; }
		public bool IsVisible => !Closed;
		public virtual void Activate() { }
		public void Close() { Closed = true; Manager?.ShowPanes(); }
		/// <summary>Shows the pane again after it was closed.</summary>
		public void Show() { Closed = false; Manager?.ShowPanes(); }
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
	}

	public class DockableControlPane : DockablePaneBase
	{
		public DockableControlPane(Guid id, Guid floatingParentId, int floatingIndex, Guid dockedParentId, int dockedIndex) { Id = id; }

		public Control Control { get; set; }
		public Size FlyoutSize { get; set; }
		public Size MaximumSize { get; set; }
		public Rectangle OriginalControlBounds { get; set; }
		private bool pinned = true;
		public bool Pinned { get => pinned; set { pinned = value; Manager?.ShowPanes(); } }

		public override void Activate() { Manager?.ShowPane(this, true); }

		/// <summary>Unpins the pane: its window then shows and hides from the button in the unpinned tab area.</summary>
		public void Unpin() { Pinned = false; }

		/// <summary>Closes the pane and hides its window.</summary>
		public void Close(bool force) { Close(); }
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
	}

	public class PaneButtonEventArgs : CancelEventArgs
	{
		public PaneButton Button { get; }
	}

	public delegate void PaneButtonEventHandler(object sender, PaneButtonEventArgs e);

	/// <summary>Keeps the panes of a form. A pinned pane's window is docked in the docking area of its side; an
	/// unpinned pane's window flies out from the auto-hide control when its button in the unpinned tab area is clicked.</summary>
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
		public CaptionButtonAlignment CaptionButtonAlignment { get; set; }
		public UIElementButtonStyle CaptionButtonStyle { get; set; }
		public CaptionStyle CaptionStyle { get; set; }
		public PaneSettings DefaultPaneSettings { get; } = new PaneSettings();
		private bool visible = true;
		/// <summary>When false, no pane of the manager is shown.</summary>
		public bool Visible { get => visible; set { visible = value; ShowPanes(); } }

		public event UIElementEventHandler MouseLeaveElement;
		public event PaneButtonEventHandler AfterPaneButtonClick;

		internal readonly List<UnpinnedTabArea> TabAreas = new List<UnpinnedTabArea>();
		internal readonly List<WindowDockingArea> WindowAreas = new List<WindowDockingArea>();
		internal readonly List<AutoHideControl> AutoHideAreas = new List<AutoHideControl>();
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

		/// <summary>Lays the panes out in the host. A pinned pane's window goes into the docking area of its side,
		/// which takes the pane's width (or height) out of the host's client area, so the content lies beside it.
		/// An unpinned pane's window goes into the auto-hide control, which is hidden until the pane's button in the
		/// unpinned tab area of its side is clicked; it then flies out over the content. A closed pane is not shown.</summary>
		internal void ShowPanes()
		{
			if (initializing) return;
			foreach (UnpinnedTabArea area in TabAreas) area.Controls.Clear();
			List<WindowDockingArea> usedAreas = new List<WindowDockingArea>();
			foreach (DockableControlPane pane in AllControlPanes())
			{
				if (pane.Control == null) continue;
				Control window = pane.Control.Parent;
				if (window is DockableWindow) window.Dock = DockStyle.Fill;
				pane.Control.Dock = DockStyle.Fill;
				DockStyle side = SideOf(AreaOf(pane)?.DockedLocation ?? DockedLocation.DockedLeft);
				if (window is DockableWindow)
				{
					// The window moves between the docking area and the auto-hide control when the pane is pinned or unpinned.
					Control target = pane.Pinned ? (Control)AreaFor(side, window) : AutoHideFor(window);
					if (target != null && window.Parent != target)
					{
						window.Parent?.Controls.Remove(window);
						target.Controls.Add(window);
					}
				}
				Control holder = window?.Parent;
				if (holder is AutoHideControl autoHide)
				{
					autoHide.Dock = side;
					int size = pane.FlyoutSize.Width > 0 ? pane.FlyoutSize.Width : Math.Max(window.Width, AreaOf(pane)?.Size.Width ?? 0);
					if (side == DockStyle.Left || side == DockStyle.Right) autoHide.Width = Math.Max(size, 100);
					else autoHide.Height = Math.Max(pane.FlyoutSize.Height, 100);
					// An unpinned pane starts hidden; its button shows it.
					ShowPane(pane, false);
					if (pane.Closed || !Visible) continue;
					UnpinnedTabArea tabArea = TabAreas.Find(a => a.Dock == side);
					if (tabArea != null)
					{
						DockableControlPane target = pane;
						UnpinnedTab tab = new UnpinnedTab { Text = pane.TextTab ?? pane.Text ?? pane.Key, Font = tabArea.Font };
						int length = TextRenderer.MeasureText(tab.Text, tab.Font).Width + 16;
						if (tabArea.Dock == DockStyle.Top || tabArea.Dock == DockStyle.Bottom) { tab.Dock = DockStyle.Left; tab.Width = length; if (tabArea.Height < 20) tabArea.Height = 22; }
						else { tab.Vertical = true; tab.Dock = DockStyle.Top; tab.Height = length; if (tabArea.Width < 20) tabArea.Width = 22; }
						tab.Click += (sender, e) => ShowPane(target, !IsShown(target));
						tabArea.Controls.Add(tab);
					}
				}
				else if (holder is WindowDockingArea dockingArea)
				{
					if (pane.Closed || !Visible) { shown.Remove(pane); continue; }
					usedAreas.Add(dockingArea);
					// A docked side area takes the pane's size (the group's size, within the pane's maximum) plus the splitter.
					if (dockingArea.Dock == DockStyle.Left || dockingArea.Dock == DockStyle.Right)
					{
						int width = AreaOf(pane)?.Size.Width > 0 ? AreaOf(pane).Size.Width : window.Width;
						if (pane.MaximumSize.Width > 0) width = Math.Min(width, pane.MaximumSize.Width);
						dockingArea.Width = width + SplitterBarWidth;
					}
					else if (dockingArea.Dock == DockStyle.Top || dockingArea.Dock == DockStyle.Bottom)
					{
						int height = AreaOf(pane)?.Size.Height > 0 ? AreaOf(pane).Size.Height : window.Height;
						if (pane.MaximumSize.Height > 0) height = Math.Min(height, pane.MaximumSize.Height);
						dockingArea.Height = height + SplitterBarWidth;
					}
					window.Visible = true;
					shown.Add(pane);
				}
				else if (!pane.Closed)
				{
					shown.Add(pane);
				}
			}
			// A docking area that holds no shown pane takes no room; so does an empty side tab area.
			foreach (WindowDockingArea area in WindowAreas) area.Visible = usedAreas.Contains(area);
			foreach (UnpinnedTabArea area in TabAreas)
			{
				if (area.Controls.Count > 0) continue;
				if (area.Dock == DockStyle.Left || area.Dock == DockStyle.Right) area.Width = 0;
				else area.Height = 0;
			}
		}

		private static DockStyle SideOf(DockedLocation location)
		{
			return location == DockedLocation.DockedRight ? DockStyle.Right : location == DockedLocation.DockedTop ? DockStyle.Top : location == DockedLocation.DockedBottom ? DockStyle.Bottom : DockStyle.Left;
		}

		/// <summary>The docking area of the side in the window's host, or null.</summary>
		private WindowDockingArea AreaFor(DockStyle side, Control window)
		{
			Control host = HostOf(window);
			WindowDockingArea found = WindowAreas.Find(a => a.Dock == side && a.Parent == host);
			return found ?? (window.Parent as WindowDockingArea);
		}

		/// <summary>The auto-hide control in the window's host, or null.</summary>
		private AutoHideControl AutoHideFor(Control window)
		{
			Control host = HostOf(window);
			return window.Parent as AutoHideControl ?? AutoHideAreas.Find(a => a.Parent == host);
		}

		private Control HostOf(Control window)
		{
			return (Control)HostControl ?? window.Parent?.Parent;
		}

		internal void ShowPane(DockableControlPane pane, bool show)
		{
			Control holder = pane.Control?.Parent?.Parent as AutoHideControl;
			if (holder != null)
			{
				holder.Visible = show;
				// The flown out pane lies over the content until the mouse leaves it.
				if (show) { holder.BringToFront(); WatchFlyout(pane, holder); }
			}
			if (show) shown.Add(pane);
			else shown.Remove(pane);
		}

		private Timer flyoutTimer;

		/// <summary>Hides the flown out pane once the mouse is outside it and its tab area (after AutoHideDelay).</summary>
		private void WatchFlyout(DockableControlPane pane, Control holder)
		{
			flyoutTimer?.Dispose();
			flyoutTimer = new Timer { Interval = Math.Max(AutoHideDelay, 300) };
			UnpinnedTabArea tabArea = TabAreas.Find(a => a.Dock == holder.Dock);
			flyoutTimer.Tick += (sender, e) =>
			{
				if (!holder.Visible || holder.IsDisposed) { ((Timer)sender).Stop(); return; }
				Point mouse = Control.MousePosition;
				bool inside = holder.RectangleToScreen(holder.ClientRectangle).Contains(mouse)
					|| (tabArea != null && tabArea.Visible && tabArea.RectangleToScreen(tabArea.ClientRectangle).Contains(mouse));
				if (inside || Control.MouseButtons != MouseButtons.None) return;
				((Timer)sender).Stop();
				ShowPane(pane, false);
			};
			flyoutTimer.Start();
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

	/// <summary>The button of an unpinned pane in a tab area; on a left or right area its text runs downwards.</summary>
	internal class UnpinnedTab : Button
	{
		public UnpinnedTab() { FlatStyle = FlatStyle.Flat; }
		public bool Vertical { get; set; }

		protected override void OnPaint(PaintEventArgs e)
		{
			if (!Vertical) { base.OnPaint(e); return; }
			e.Graphics.Clear(BackColor);
			using (Pen border = new Pen(SystemColors.ControlDark)) e.Graphics.DrawRectangle(border, 0, 0, Width - 1, Height - 1);
			e.Graphics.TranslateTransform(Width, 0);
			e.Graphics.RotateTransform(90);
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, Height, Width), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			e.Graphics.ResetTransform();
		}
	}

	/// <summary>Holds the windows of unpinned panes.</summary>
	public class AutoHideControl : Panel
	{
		// The area shows only while an unpinned pane flies out of it (ShowPane).
		public AutoHideControl() { Visible = false; }
		private UltraDockManager owner;
		public UltraDockManager Owner
		{
			get => owner;
			set { owner?.AutoHideAreas.Remove(this); owner = value; if (value != null && !value.AutoHideAreas.Contains(this)) value.AutoHideAreas.Add(this); }
		}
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
