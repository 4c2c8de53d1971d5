// Stand-in for Infragistics.Win.UltraWinEditors, .UltraWinMaskedEdit, .Misc, .UltraWinScrollBar (not available here):
// only the members this suite calls, built on the WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	public enum TrackBarViewStyle { Default, Standard, WindowsXP, Office2007 }
	public enum TrackClickAction { Default, None, SmallChange, LargeChange, SnapToNearestTick, MoveToPosition }
	public enum TickmarkLocation { Default, None, TopOrLeft, BottomOrRight, Both }

	/// <summary>Settings an embedded editor reads from its owner.</summary>
	public class DefaultEditorOwnerSettings
	{
		public ValueList ValueList { get; set; }
		public Type DataType { get; set; }
		public string MaskInput { get; set; }
		public UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
		public UltraWinMaskedEdit.MaskMode MaskDataMode { get; set; }
		public string Format { get; set; }
	}

	public class DefaultEditorOwner : EmbeddableEditorOwnerBase
	{
		public DefaultEditorOwner(DefaultEditorOwnerSettings settings) { Settings = settings ?? new DefaultEditorOwnerSettings(); }
		public DefaultEditorOwnerSettings Settings { get; }
	}

	public class EditorButton
	{
	}

	/// <summary>A row of radio buttons, one per item; a click checks the item and raises ValueChanged.</summary>
	public class UltraOptionSet : FlowLayoutPanel, ISupportInitialize
	{
		private readonly ValueList list = new ValueList();
		private int checkedIndex = -1;
		private bool building;

		public UltraOptionSet()
		{
			AutoSize = false;
			WrapContents = true;
			list.Changed += (sender, e) => BuildButtons();
		}

		public ValueListItemsCollection Items => list.ValueListItems;
		public UIElementBorderStyle BorderStyle { get; set; }

		public event EventHandler ValueChanged;

		public int CheckedIndex
		{
			get => checkedIndex;
			set
			{
				if (checkedIndex == value) return;
				checkedIndex = value;
				ShowChecked();
				ValueChanged?.Invoke(this, EventArgs.Empty);
			}
		}

		public ValueListItem CheckedItem
		{
			get => checkedIndex >= 0 && checkedIndex < Items.Count ? Items[checkedIndex] : null;
			set => CheckedIndex = value == null ? -1 : Items.IndexOf(value);
		}

		public override string Text
		{
			get => CheckedItem?.DisplayText ?? string.Empty;
			set
			{
				CheckedIndex = list.FindStringExact(value);
			}
		}

		public void BeginInit() { }
		public void EndInit() { BuildButtons(); }

		private void BuildButtons()
		{
			building = true;
			SuspendLayout();
			Controls.Clear();
			for (int i = 0; i < Items.Count; i++)
			{
				int index = i;
				RadioButton button = new RadioButton { Text = Items[i].DisplayText, AutoSize = true, Tag = Items[i], Margin = new Padding(2, 0, 4, 0) };
				button.CheckedChanged += (sender, e) => { if (!building && button.Checked) CheckedIndex = index; };
				Controls.Add(button);
			}
			ShowChecked();
			ResumeLayout(true);
			building = false;
		}

		private void ShowChecked()
		{
			bool was = building;
			building = true;
			for (int i = 0; i < Controls.Count; i++)
				if (Controls[i] is RadioButton button) button.Checked = i == checkedIndex;
			building = was;
		}
	}

	/// <summary>A text box.</summary>
	public class UltraTextEditor : TextBox
	{
	}

	/// <summary>A combo box.</summary>
	public class UltraComboEditor : ComboBox
	{
	}

	public class MidpointSettings
	{
		public int Value { get; set; }
		public DefaultableBoolean Visible { get; set; }
	}

	public class TrackBarButtonSettings
	{
		public int ButtonSpacing { get; set; }
	}

	public class TickmarkSettings
	{
		public int TrackOffset { get; set; }
		public TickmarkLocation Location { get; set; }
	}

	/// <summary>A track bar.</summary>
	public class UltraTrackBar : TrackBar, ISupportInitialize
	{
		/// <summary>
		/// ViewStyle, Appearance, BackColorInternal's transparency aside, ButtonStyle, the
		/// midpoint, tickmark and button settings and TrackClickAction are only stored and never
		/// read, so the bar keeps the plain TrackBar look and click behaviour, unlike the
		/// Infragistics track bar, which draws and acts by them.
		/// </summary>
		public TrackBarViewStyle ViewStyle { get; set; }
		public int MinValue { get => Minimum; set => Minimum = value; }
		public int MaxValue { get => Maximum; set => Maximum = value; }
		public object ValueObject { get => Value; set => Value = Convert.ToInt32(value); }
		public Appearance Appearance { get; set; } = new Appearance();
		public Color BackColorInternal { get => BackColor; set => BackColor = value; }
		public UIElementButtonStyle ButtonStyle { get; set; }
		public MidpointSettings MidpointSettings { get; } = new MidpointSettings();
		public TickmarkSettings TickmarkSettingsMajor { get; } = new TickmarkSettings();
		public TickmarkSettings TickmarkSettingsMinor { get; } = new TickmarkSettings();
		public TrackClickAction TrackClickAction { get; set; }
		public TrackBarButtonSettings ButtonSettings { get; } = new TrackBarButtonSettings();
		public event UIElementEventHandler MouseLeaveElement;

		public UltraTrackBar() { SetStyle(ControlStyles.SupportsTransparentBackColor, true); }

		/// <summary>
		/// MouseLeaveElement fires once when the mouse leaves the whole control, with an element
		/// for the control itself, not for each thumb or button element as in Infragistics.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			MouseLeaveElement?.Invoke(this, new UIElementEventArgs(new UIElement(this, null)));
		}
		public void BeginInit() { }
		public void EndInit() { }
	}
}

namespace Infragistics.Win.UltraWinMaskedEdit
{
	public enum MaskMode { Raw, IncludeLiterals, IncludePromptChars, IncludeBoth, IncludeLiteralsWithPadding }
}

namespace Infragistics.Win.Misc
{
	/// <summary>A push button.</summary>
	public class UltraButton : Button
	{
		/// <summary>
		/// Kept but never put on the button, unlike UltraButton, which draws with it.
		/// </summary>
		public new Appearance Appearance { get; set; } = new Appearance();
	}

	/// <summary>A group box.</summary>
	public class UltraGroupBox : GroupBox
	{
	}

	/// <summary>A colour picker button.</summary>
	public class UltraColorPickerButton : Button
	{
	}
}

namespace Infragistics.Win.UltraWinScrollBar
{
	public class ScrollBarLook
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ThumbAppearance { get; set; } = new Appearance();
	}
}
