// Stand-in for Infragistics.Win (not available here): only the members this suite calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
	public enum DefaultableBoolean { Default, True, False }
	public enum GradientStyle { Default, None, Vertical, Horizontal, VerticalBump, HorizontalBump, ForwardDiagonal, BackwardDiagonal, Elliptical, Rectangular, Circular, GlassTop20, GlassTop37, GlassTop50 }
	public enum GradientAlignment { Default, Element, Client, Container, Form }
	public enum HAlign { Default, Left, Center, Right }
	public enum VAlign { Default, Top, Middle, Bottom }
	public enum Alpha { Default, UseAlphaLevel, Opaque, Transparent }
	public enum BackHatchStyle { Default, None, Horizontal, Vertical, Cross, DiagonalCross }
	public enum TextPlacement { Default, LeftOfImage, RightOfImage, AboveImage, BelowImage, GlassPanel }
	public enum ShowInkButton { Default, Always, Never, WhenInkAvailable }
	public enum UIElementBorderStyle { Default, None, Solid, Inset, Raised, InsetSoft, RaisedSoft, Dotted, Dashed, Etched, Rounded1, Rounded4, TwoColor, WindowsVista }
	public enum UIElementButtonStyle { Default, Button, Button3D, Flat, FlatBorderless, Borderless, PopupBorderless, PopupSoft, WindowsXPButton, WindowsVistaButton, Office2003ToolbarButton, Office2007RibbonButton, VistaTaskWatermarkButton, ScenicRibbonButton }

	/// <summary>Font settings of an appearance: plain values kept as set.</summary>
	public class FontData
	{
		public DefaultableBoolean Bold { get; set; }
		public DefaultableBoolean Italic { get; set; }
		public DefaultableBoolean Underline { get; set; }
		public string Name { get; set; }
		public float SizeInPoints { get; set; }

		public string BoldAsString
		{
			get => Bold.ToString();
			set => Bold = ParseBoolean(value);
		}

		internal static DefaultableBoolean ParseBoolean(string value)
		{
			if (string.IsNullOrEmpty(value)) return DefaultableBoolean.Default;
			return (DefaultableBoolean)Enum.Parse(typeof(DefaultableBoolean), value, true);
		}

		/// <summary>The font these settings give on top of a base font.</summary>
		internal Font Apply(Font baseFont)
		{
			if (baseFont == null) return null;
			FontStyle style = baseFont.Style;
			if (Bold == DefaultableBoolean.True) style |= FontStyle.Bold;
			if (Bold == DefaultableBoolean.False) style &= ~FontStyle.Bold;
			if (Italic == DefaultableBoolean.True) style |= FontStyle.Italic;
			// Italic and Underline can only be added here: False leaves the base font's style as
			// it is. Bold False clears bold, and in Infragistics False turns each of these styles
			// off.
			if (Underline == DefaultableBoolean.True) style |= FontStyle.Underline;
			float size = SizeInPoints > 0 ? SizeInPoints : baseFont.SizeInPoints;
			string name = string.IsNullOrEmpty(Name) ? baseFont.FontFamily.Name : Name;
			if (style == baseFont.Style && size == baseFont.SizeInPoints && name == baseFont.FontFamily.Name)
				return baseFont;
			return new Font(name, size, style);
		}
	}

	/// <summary>Colours, image and alignment of an element: plain values kept as set.</summary>
	public class Appearance
	{
		public Appearance() { }

		public Color BackColor { get; set; } = Color.Empty;
		public Color BackColor2 { get; set; } = Color.Empty;
		public Color BackColorDisabled { get; set; } = Color.Empty;
		public Color BackColorDisabled2 { get; set; } = Color.Empty;
		public Color ForeColor { get; set; } = Color.Empty;
		public Color BorderColor { get; set; } = Color.Empty;
		public Color BorderColor3DBase { get; set; } = Color.Empty;
		public GradientStyle BackGradientStyle { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public BackHatchStyle BackHatchStyle { get; set; }
		public Alpha BackColorAlpha { get; set; }
		/// <summary>An Image, or an int index into the owner's image list.</summary>
		public object Image { get; set; }
		public Image ImageBackground { get; set; }
		public HAlign ImageHAlign { get; set; }
		public VAlign ImageVAlign { get; set; }
		public HAlign TextHAlign { get; set; }
		public VAlign TextVAlign { get; set; }
		public FontData FontData { get; } = new FontData();

		public string TextHAlignAsString
		{
			get => TextHAlign.ToString();
			set => TextHAlign = (HAlign)Enum.Parse(typeof(HAlign), value, true);
		}

		public string TextVAlignAsString
		{
			get => TextVAlign.ToString();
			set => TextVAlign = (VAlign)Enum.Parse(typeof(VAlign), value, true);
		}

		/// <summary>The image this appearance names: an Image, or an index/key into the given list.</summary>
		internal Image ResolveImage(ImageList imageList)
		{
			if (Image is Image image) return image;
			if (imageList != null)
			{
				if (Image is int index && index >= 0 && index < imageList.Images.Count) return imageList.Images[index];
				if (Image is string key && imageList.Images.ContainsKey(key)) return imageList.Images[key];
			}
			return null;
		}

		/// <summary>Puts the colours and font of this appearance on a WinForms control.</summary>
		internal void ApplyTo(Control control)
		{
			if (control == null) return;
			if (!BackColor.IsEmpty) { try { control.BackColor = BackColor; } catch (ArgumentException) { } }
			if (!ForeColor.IsEmpty) control.ForeColor = ForeColor;
			Font font = FontData.Apply(control.Font);
			if (font != null && font != control.Font) control.Font = font;
		}
	}

	/// <summary>An entry of a value list: a data value shown with a display text.</summary>
	public class ValueListItem
	{
		public ValueListItem() { }
		public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }

		public object DataValue { get; set; }
		private string displayText;
		public string DisplayText
		{
			get => displayText ?? DataValue?.ToString() ?? string.Empty;
			set => displayText = value;
		}
		public object Tag { get; set; }
		public ValueList ValueList { get; internal set; }

		public override string ToString() => DisplayText;
	}

	public class ValueListItemsCollection : StandInKeyedList<ValueListItem>
	{
		private readonly ValueList owner;
		internal ValueListItemsCollection(ValueList owner) { this.owner = owner; }

		public ValueListItem Add(object dataValue, string displayText)
		{
			ValueListItem item = new ValueListItem(dataValue, displayText);
			base.Add(item);
			return item;
		}

		protected override void OnAdded(ValueListItem item) { item.ValueList = owner; }
		protected override void OnChanged() { owner.RaiseChanged(); }
	}

	/// <summary>A list of value/text pairs used by drop-down cells and editors.</summary>
	public class ValueList : IStandInKeyed
	{
		public ValueList() { ValueListItems = new ValueListItemsCollection(this); }
		public ValueList(int id) : this() { }

		public string Key { get; set; }
		public ValueListItemsCollection ValueListItems { get; }

		internal event EventHandler Changed;
		internal void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);

		/// <summary>The index of the item whose display text equals the text, or -1.</summary>
		public int FindStringExact(string text) => FindStringExact(text, 0);

		public int FindStringExact(string text, int startIndex)
		{
			for (int i = Math.Max(0, startIndex); i < ValueListItems.Count; i++)
				if (string.Equals(ValueListItems[i].DisplayText, text, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		/// <summary>The display text of the item whose data value equals the value.</summary>
		public string GetText(object dataValue)
		{
			foreach (ValueListItem item in ValueListItems)
				if (Equals(item.DataValue, dataValue) || (item.DataValue != null && dataValue != null && item.DataValue.ToString() == dataValue.ToString()))
					return item.DisplayText;
			return dataValue?.ToString() ?? string.Empty;
		}
	}

	/// <summary>A drawn element under the mouse; the stand-in knows only its control.</summary>
	public class UIElement
	{
		public UIElement(Control control, object context) { Control = control; Context = context; }
		public Control Control { get; }
		public object Context { get; }
	}

	public class UIElementEventArgs : EventArgs
	{
		public UIElementEventArgs(UIElement element) { Element = element; }
		public UIElement Element { get; }
	}

	public delegate void UIElementEventHandler(object sender, UIElementEventArgs e);

	/// <summary>Editor of embedded cells. The stand-in keeps its owner's settings and shows a WinForms editor in the grid.</summary>
	public abstract class EmbeddableEditorBase
	{
		protected EmbeddableEditorBase() { }
		protected EmbeddableEditorBase(EmbeddableEditorOwnerBase owner) { Owner = owner; }
		public EmbeddableEditorOwnerBase Owner { get; }

		/// <summary>The value list the owner gives, if any.</summary>
		internal virtual ValueList ValueListOf => (Owner as UltraWinEditors.DefaultEditorOwner)?.Settings?.ValueList;
	}

	public abstract class EmbeddableEditorOwnerBase
	{
	}

	public class EditorWithText : EmbeddableEditorBase
	{
		public EditorWithText(EmbeddableEditorOwnerBase owner) : base(owner) { }
	}

	public class EditorWithCombo : EditorWithText
	{
		public EditorWithCombo(EmbeddableEditorOwnerBase owner) : base(owner) { }
		public ValueList ValueList => ValueListOf;
	}

	public class EditorWithMask : EditorWithText
	{
		public EditorWithMask(EmbeddableEditorOwnerBase owner) : base(owner) { }
	}

	public class CheckEditor : EmbeddableEditorBase
	{
		public CheckEditor(EmbeddableEditorOwnerBase owner) : base(owner) { }
	}

	internal static class StandInConvert
	{
		internal static bool IsTrue(DefaultableBoolean value, bool whenDefault) =>
			value == DefaultableBoolean.Default ? whenDefault : value == DefaultableBoolean.True;
	}
}

namespace Infragistics.Win.Layout { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.AppStyling { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.AppStyling.Styles { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.AppStyling.Runtime { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.Printing { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.TaskDialogs { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.ScrollBar { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.FormattedLinkLabel { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.UltraWinDataSource { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.UltraWinComboBoxAutoFilter { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.UltraWinTabbedMdi { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.UltraWinToolTip { internal static class NamespacePlaceholder { } }
namespace Infragistics.Win.UltraWinGrid.OLE { internal static class NamespacePlaceholder { } }
namespace Infragistics.UltraChart.Shared.Styles { internal static class NamespacePlaceholder { } }
namespace Infragistics.UltraChart.Resources.Appearance { internal static class NamespacePlaceholder { } }
namespace Infragistics.UltraChart.Core.Primitives { internal static class NamespacePlaceholder { } }
namespace Infragistics.UltraChart.Core.Layers { internal static class NamespacePlaceholder { } }
namespace Infragistics.Documents.Report.Section { internal static class NamespacePlaceholder { } }
namespace Infragistics.Documents.Excel { internal static class NamespacePlaceholder { } }
