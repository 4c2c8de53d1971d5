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
		public Appearance Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool ReadOnly { get; set; }
	}

	public class DefaultEditorOwner : EmbeddableEditorOwnerBase
	{
		public DefaultEditorOwner() : this(new DefaultEditorOwnerSettings()) { }
		public DefaultEditorOwner(DefaultEditorOwnerSettings settings) { Settings = settings ?? new DefaultEditorOwnerSettings(); }
		public DefaultEditorOwnerSettings Settings { get; }
	}

	public class EditorButton
	{
		public EditorButton() { }
		public EditorButton(string key) { Key = key; }
		public string Key { get; set; }
		public string Text { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public object Tag { get; set; }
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
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ItemAppearance { get; set; } = new Appearance();
		public Appearance CheckedAppearance { get; set; } = new Appearance();
		public int ItemSpacingHorizontal { get; set; }
		public int ItemSpacingVertical { get; set; }
		public int ItemOrigin { get; set; }
		public int VerticalSpacing { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public bool UseOsThemes { get; set; }
		public DefaultableBoolean UseAppStyling { get; set; }
		public bool UseFlatMode { get; set; }
		public Type ItemType { get; set; }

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

		public object Value
		{
			get => CheckedItem?.DataValue;
			set
			{
				for (int i = 0; i < Items.Count; i++)
					if (Equals(Items[i].DataValue, value)) { CheckedIndex = i; return; }
				CheckedIndex = -1;
			}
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
	public class UltraTextEditor : TextBox, ISupportInitialize
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle2 { get; set; }
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public object Value { get => Text; set => Text = value?.ToString() ?? string.Empty; }
		public bool AlwaysInEditMode { get; set; }
		public void BeginInit() { }
		public void EndInit() { }
	}

	/// <summary>A combo box over a value list.</summary>
	public class UltraComboEditor : ComboBox, ISupportInitialize
	{
		private readonly ValueList list = new ValueList();

		public UltraComboEditor()
		{
			list.Changed += (sender, e) => RefillItems();
		}

		public new ValueListItemsCollection Items => list.ValueListItems;
		public Appearance Appearance { get; set; } = new Appearance();
		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }
		public ValueList ValueList => list;

		public new ValueListItem SelectedItem
		{
			get => SelectedIndex >= 0 && SelectedIndex < list.ValueListItems.Count ? list.ValueListItems[SelectedIndex] : null;
			set => SelectedIndex = value == null ? -1 : list.ValueListItems.IndexOf(value);
		}

		public object Value
		{
			get => SelectedItem?.DataValue ?? Text;
			set
			{
				for (int i = 0; i < list.ValueListItems.Count; i++)
					if (Equals(list.ValueListItems[i].DataValue, value)) { SelectedIndex = i; return; }
				Text = value?.ToString() ?? string.Empty;
			}
		}

		public event EventHandler ValueChanged;

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			ValueChanged?.Invoke(this, e);
		}

		private void RefillItems()
		{
			base.Items.Clear();
			foreach (ValueListItem item in list.ValueListItems) base.Items.Add(item.DisplayText);
		}

		public void BeginInit() { }
		public void EndInit() { RefillItems(); }
	}

	public class MidpointSettings
	{
		public int Value { get; set; }
		public DefaultableBoolean Visible { get; set; }
	}

	public class TrackBarButtonSettings
	{
		public int ButtonSpacing { get; set; }
		public DefaultableBoolean ShowMinButton { get; set; }
		public DefaultableBoolean ShowMaxButton { get; set; }
		public DefaultableBoolean ShowIncrementButtons { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
	}

	public class TickmarkSettings
	{
		public int TrackOffset { get; set; }
		public TickmarkLocation Location { get; set; }
		public int NumberOfTickmarks { get; set; }
		public int TickmarkSize { get; set; }
	}

	/// <summary>A track bar.</summary>
	public class UltraTrackBar : TrackBar, ISupportInitialize
	{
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
		public event UIElementEventHandler MouseEnterElement;
		public event UIElementEventHandler MouseLeaveElement;

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			MouseEnterElement?.Invoke(this, new UIElementEventArgs(new UIElement(this, null)));
		}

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

	/// <summary>A masked text box.</summary>
	public class UltraMaskedEdit : TextBox
	{
		public string InputMask { get; set; }
		public MaskMode DisplayMode { get; set; }
		public MaskMode DataMode { get; set; }
		public MaskMode ClipMode { get; set; }
		public Appearance Appearance { get; set; } = new Appearance();
		public object Value { get => Text; set => Text = value?.ToString() ?? string.Empty; }
		public char PromptChar { get; set; } = '_';
		public EditAs EditAs { get; set; }
	}

	public enum EditAs { Automatic, Currency, Date, Double, Integer, String, Time, UseSpecifiedMask }
}

namespace Infragistics.Win.Misc
{
	/// <summary>A push button.</summary>
	public class UltraButton : Button
	{
		public new Appearance Appearance { get; set; } = new Appearance();
		public Appearance HotTrackAppearance { get; set; } = new Appearance();
		public Appearance PressedAppearance { get; set; } = new Appearance();
		public UIElementButtonStyle ButtonStyle { get; set; }
		public bool ShowFocusRect { get; set; } = true;
		public bool ShowOutline { get; set; } = true;
		public bool UseOsThemes { get; set; }
		public DefaultableBoolean UseAppStyling { get; set; }
		public bool UseHotTracking { get; set; }
		public bool WrapText { get; set; }
		public Size ImageSize { get; set; }
	}

	/// <summary>A label.</summary>
	public class UltraLabel : Label
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyleInner { get; set; }
		public UIElementBorderStyle BorderStyleOuter { get; set; }
		public bool WrapText { get; set; }
	}

	/// <summary>A panel whose children go in ClientArea.</summary>
	public class UltraPanel : Panel
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Panel ClientArea => this;
	}

	/// <summary>A group box.</summary>
	public class UltraGroupBox : GroupBox
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ContentAreaAppearance { get; set; } = new Appearance();
		public Appearance HeaderAppearance { get; set; } = new Appearance();
		public UIElementBorderStyle BorderStyle { get; set; }
	}

	/// <summary>A button that opens the colour dialog and keeps the chosen colour.</summary>
	public class UltraColorPickerButton : Button
	{
		public Color Color { get; set; } = Color.Black;
		public new Appearance Appearance { get; set; } = new Appearance();
		public event EventHandler ColorChanged;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			using (ColorDialog dialog = new ColorDialog { Color = Color })
				if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
				{
					Color = dialog.Color;
					ColorChanged?.Invoke(this, EventArgs.Empty);
				}
		}
	}
}

namespace Infragistics.Win.UltraWinScrollBar
{
	public class ScrollBarLook
	{
		public Appearance Appearance { get; set; } = new Appearance();
		public Appearance ThumbAppearance { get; set; } = new Appearance();
		public Appearance TrackAppearance { get; set; } = new Appearance();
		public Appearance ButtonAppearance { get; set; } = new Appearance();
		public ScrollBarViewStyle ViewStyle { get; set; }
	}

	public enum ScrollBarViewStyle { Default, Standard, Office2007, Office2010 }
}
