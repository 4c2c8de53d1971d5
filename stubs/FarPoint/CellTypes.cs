// Stand-in for FarPoint Spread for WinForms (not available here): only the members this suite calls.
// FarPoint.Win.Spread.CellType: how cells format, parse and paint their values.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace FarPoint.Win.Spread.CellType
{
	/// <summary>
	/// This interface declares no members in this stub, unlike Spread's, whose cell types expose
	/// their editing and painting members through it; code here reaches formatting and painting
	/// only through BaseCellType.
	/// </summary>
	public interface ICellType
	{
	}

	public enum NegativeFormat { Parentheses, LeadingMinusSign, TrailingMinusSign }
	public enum DateTimeFormat { ShortDate, LongDate, ShortDateWithTime, TimeOnly, UserDefined }

	/// <summary>Base of every cell type: writes a value as text and paints it.</summary>
	[Serializable]
	public abstract class BaseCellType : ICellType, ICloneable, IDisposable
	{
		public virtual void Dispose() { }

		public Picture BackgroundImage { get; set; }
		public bool ReadOnly { get; set; }
		public bool Static { get; set; }
		public string NullDisplay { get; set; }

		/// <summary>Text shown for a value.</summary>
		public virtual string Format(object value)
		{
			if (value == null || value is DBNull)
				return NullDisplay ?? string.Empty;
			return Convert.ToString(value, CultureInfo.CurrentCulture);
		}

		/// <summary>Value kept for text the code or the user writes.</summary>
		public virtual object Parse(string text)
		{
			return text;
		}

		public virtual void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			PaintBackground(g, r, appearance, isSelected);
			if (BackgroundImage != null)
				BackgroundImage.Paint(g, r);
			PaintText(g, r, appearance, Format(value), isSelected, !PaintingData || WrapsText);
		}

		/// <summary>Set while the data area of a sheet is painted: its cells wrap text only when their type says so.</summary>
		[ThreadStatic] internal static bool PaintingData;

		/// <summary>True when the cell type breaks long text into lines.</summary>
		internal virtual bool WrapsText => false;

		public virtual object Clone()
		{
			return MemberwiseClone();
		}

		internal static void PaintBackground(Graphics g, Rectangle r, Appearance appearance, bool isSelected)
		{
			Color back = appearance == null ? Color.Empty : appearance.BackColor;
			if (isSelected && appearance != null && !appearance.SelectionBackColor.IsEmpty)
				back = appearance.SelectionBackColor;
			if (!back.IsEmpty && back.A > 0)
				using (Brush b = new SolidBrush(back))
					g.FillRectangle(b, r);
		}

		internal static void PaintText(Graphics g, Rectangle r, Appearance appearance, string text, bool isSelected)
		{
			PaintText(g, r, appearance, text, isSelected, true);
		}

		/// <summary>Draws the text in the cell; text on one line that does not fit is cut at the cell's edge.</summary>
		internal static void PaintText(Graphics g, Rectangle r, Appearance appearance, string text, bool isSelected, bool wrap)
		{
			if (string.IsNullOrEmpty(text))
				return;
			Font font = appearance != null && appearance.Font != null ? appearance.Font : Control.DefaultFont;
			Color fore = appearance == null || appearance.ForeColor.IsEmpty ? Color.Black : appearance.ForeColor;
			if (isSelected && appearance != null && !appearance.SelectionForeColor.IsEmpty)
				fore = appearance.SelectionForeColor;
			using (StringFormat sf = MakeFormat(appearance))
			using (Brush b = new SolidBrush(fore))
			{
				if (!wrap)
				{
					sf.FormatFlags |= StringFormatFlags.NoWrap;
					sf.Trimming = StringTrimming.None;
				}
				Rectangle inner = Rectangle.Inflate(r, -2, 0);
				g.DrawString(text, font, b, inner, sf);
			}
		}

		internal static StringFormat MakeFormat(Appearance appearance)
		{
			StringFormat sf = new StringFormat();
			sf.Trimming = StringTrimming.EllipsisCharacter;
			CellHorizontalAlignment h = appearance == null ? CellHorizontalAlignment.General : appearance.HorizontalAlignment;
			CellVerticalAlignment v = appearance == null ? CellVerticalAlignment.General : appearance.VerticalAlignment;
			sf.Alignment = h == CellHorizontalAlignment.Center ? StringAlignment.Center
				: (h == CellHorizontalAlignment.Right || h == CellHorizontalAlignment.Far) ? StringAlignment.Far : StringAlignment.Near;
			sf.LineAlignment = v == CellVerticalAlignment.Top ? StringAlignment.Near
				: v == CellVerticalAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
			return sf;
		}
	}

	/// <summary>A cell type whose editor is a text box.</summary>
	[Serializable]
	public class EditBaseCellType : BaseCellType
	{
		public EditBaseCellType() { }
		public EditBaseCellType(EditBaseCellType source) { CopyFrom(source); }

		internal void CopyFrom(BaseCellType source)
		{
			if (source == null)
				return;
			foreach (System.Reflection.PropertyInfo p in source.GetType().GetProperties())
				if (p.CanRead && p.CanWrite && p.DeclaringType.IsAssignableFrom(GetType()) && p.GetIndexParameters().Length == 0)
					p.SetValue(this, p.GetValue(source, null), null);
		}

		public int MaxLength { get; set; }
		public bool Multiline { get; set; }
		public bool WordWrap { get; set; }
		internal override bool WrapsText => WordWrap || Multiline;
		public FarPoint.Win.SuperEdit.AcceptsArrowKeys AcceptsArrowKeys { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public ScrollBars ScrollBars { get; set; }
		public bool SpinButton { get; set; }
	}

	[Serializable]
	public class TextCellType : EditBaseCellType
	{
		public TextCellType() { }
		public TextCellType(TextCellType source) { CopyFrom(source); }
	}

	/// <summary>Shows numbers as numbers and anything else as text.</summary>
	[Serializable]
	public class GeneralCellType : EditBaseCellType
	{
		public GeneralCellType() { }
		public string FormatString { get; set; }
		public NumberFormatInfo NumberFormat { get; set; }
		public DateTimeFormatInfo DateTimeFormat { get; set; }

		public override string Format(object value)
		{
			if (!string.IsNullOrEmpty(FormatString) && value is IFormattable)
			{
				try { return ((IFormattable)value).ToString(FormatString, CultureInfo.CurrentCulture); }
				catch (FormatException) { }
			}
			return base.Format(value);
		}

		/// <summary>Plain numbers become doubles; any other text (with currency signs, separators, %) stays as written.</summary>
		public override object Parse(string text)
		{
			double d;
			if (text != null && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
				return d;
			return text;
		}
	}

	/// <summary>Fixed-point numbers with decimal places and an optional thousands separator.</summary>
	[Serializable]
	public class NumberCellType : NumberFormatCellType
	{
		public NumberCellType() { }
		public NumberCellType(NumberCellType source) : this() { CopyFrom(source); }
	}

	/// <summary>The number formatting shared by the number, percent and currency cell types, which are separate kinds.</summary>
	[Serializable]
	public abstract class NumberFormatCellType : EditBaseCellType
	{
		protected NumberFormatCellType()
		{
			DecimalPlaces = 2;
			MaximumValue = 99999999999999;
			MinimumValue = -99999999999999;
			DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			Separator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator;
		}

		public string FractionCustomFormat { get; set; }
		public float SpinDecimalIncrement { get; set; }
		public float SpinIntegerIncrement { get; set; }

		public int DecimalPlaces { get; set; }
		public string DecimalSeparator { get; set; }
		public string Separator { get; set; }
		public bool ShowSeparator { get; set; }
		public bool FixedPoint { get; set; }
		public bool NegativeRed { get; set; }
		public NegativeFormat NegativeFormat { get; set; }
		/// <summary>
		/// Neither limit is checked anywhere in this stub, while Spread keeps numbers entered in
		/// the cell within MinimumValue and MaximumValue.
		/// </summary>
		public double MaximumValue { get; set; }
		public double MinimumValue { get; set; }

		internal virtual string NumberPattern
		{
			get { return (ShowSeparator ? "#,##0" : "0") + (DecimalPlaces > 0 ? "." + new string('0', DecimalPlaces) : string.Empty); }
		}

		internal static bool TryNumber(object value, out double d)
		{
			d = 0;
			if (value == null || value is DBNull)
				return false;
			if (value is string)
				return double.TryParse((string)value, NumberStyles.Any, CultureInfo.CurrentCulture, out d);
			try
			{
				d = Convert.ToDouble(value, CultureInfo.CurrentCulture);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		public override string Format(object value)
		{
			double d;
			if (!TryNumber(value, out d))
				return base.Format(value);
			// Digits are grouped and split with the current culture's separators, so
			// DecimalSeparator and Separator are never used in this stub, unlike Spread, which
			// formats with the cell type's own separators.
			string s = Math.Abs(d).ToString(NumberPattern, CultureInfo.CurrentCulture);
			if (d < 0 && s.Trim('0', '.', ',', '%') != string.Empty)
				s = NegativeFormat == NegativeFormat.Parentheses ? "(" + s + ")" : NegativeFormat == NegativeFormat.TrailingMinusSign ? s + "-" : "-" + s;
			return s;
		}

		public override object Parse(string text)
		{
			double d;
			if (text != null && double.TryParse(text.Replace("%", string.Empty).Trim('(', ')'), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
				return text.Trim().StartsWith("(") ? -d : d;
			return text;
		}

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			double d;
			if (NegativeRed && TryNumber(value, out d) && d < 0 && appearance != null)
			{
				Color old = appearance.ForeColor;
				appearance.ForeColor = Color.Red;
				base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
				appearance.ForeColor = old;
				return;
			}
			base.PaintCell(g, r, appearance, value, isSelected, isLocked, zoomFactor);
		}
	}

	/// <summary>A number shown times 100 with a percent sign.</summary>
	[Serializable]
	public class PercentCellType : NumberFormatCellType
	{
		public PercentCellType() { }
		public PercentCellType(PercentCellType source) : this() { CopyFrom(source); }
		public string PercentSign { get; set; }

		public override string Format(object value)
		{
			double d;
			if (!TryNumber(value, out d))
				return base.Format(value);
			return base.Format(d * 100) + (PercentSign ?? "%");
		}

		public override object Parse(string text)
		{
			object o = base.Parse(text);
			return o is double ? (object)((double)o / 100) : o;
		}
	}

	/// <summary>A number shown with a currency symbol.</summary>
	[Serializable]
	public class CurrencyCellType : NumberFormatCellType
	{
		public CurrencyCellType() { }
		public CurrencyCellType(CurrencyCellType source) : this() { CopyFrom(source); }
		public string CurrencySymbol { get; set; }
		public bool ShowCurrencySymbol { get; set; }

		public override string Format(object value)
		{
			double d;
			if (!TryNumber(value, out d))
				return base.Format(value);
			return (ShowCurrencySymbol || CurrencySymbol != null ? (CurrencySymbol ?? CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol) : string.Empty) + base.Format(d);
		}
	}

	/// <summary>Dates and times in a chosen format.</summary>
	[Serializable]
	public class DateTimeCellType : EditBaseCellType
	{
		public DateTimeCellType() { }
		public DateTimeCellType(DateTimeCellType source) : this() { CopyFrom(source); }
		public DateTimeFormat DateTimeFormat { get; set; }
		public string UserDefinedFormat { get; set; }

		public override string Format(object value)
		{
			if (value is DateTime)
			{
				DateTime dt = (DateTime)value;
				switch (DateTimeFormat)
				{
					case DateTimeFormat.LongDate: return dt.ToLongDateString();
					case DateTimeFormat.ShortDateWithTime: return dt.ToShortDateString() + " " + dt.ToShortTimeString();
					case DateTimeFormat.TimeOnly: return dt.ToShortTimeString();
					case DateTimeFormat.UserDefined: return dt.ToString(UserDefinedFormat ?? "d", CultureInfo.CurrentCulture);
					default: return dt.ToShortDateString();
				}
			}
			return base.Format(value);
		}

		public override object Parse(string text)
		{
			DateTime dt;
			if (DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt))
				return dt;
			return text;
		}
	}

	/// <summary>Text checked against a regular expression.</summary>
	[Serializable]
	public class RegularExpressionCellType : EditBaseCellType
	{
		/// <summary>
		/// The expression is only stored in this stub and no text is ever checked against it,
		/// whereas Spread's editor tests entered text against the regular expression.
		/// </summary>
		public string RegularExpression { get; set; }
	}

	/// <summary>A cell painted as a push button; a click raises the spread's ButtonClicked.</summary>
	[Serializable]
	public class ButtonCellType : BaseCellType
	{
		public ButtonCellType() { ButtonColor = SystemColors.Control; TextColor = SystemColors.ControlText; }

		public string Text { get; set; }
		public string TextDown { get; set; }
		public Color ButtonColor { get; set; }
		public Color ButtonColor2 { get; set; }
		public Color TextColor { get; set; }
		public Color DarkColor { get; set; }
		public Color LightColor { get; set; }
		public Image Picture { get; set; }
		public int ShadowSize { get; set; }

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			Rectangle b = Rectangle.Inflate(r, -1, -1);
			using (Brush brush = new SolidBrush(ButtonColor.IsEmpty ? SystemColors.Control : ButtonColor))
				g.FillRectangle(brush, b);
			ControlPaint.DrawBorder3D(g, b, Border3DStyle.Raised);
			if (Picture != null)
				g.DrawImage(Picture, b.X + (b.Width - Picture.Width) / 2, b.Y + (b.Height - Picture.Height) / 2, Picture.Width, Picture.Height);
			string text = !string.IsNullOrEmpty(Text) ? Text : Format(value);
			Appearance a = new Appearance(Color.Empty, TextColor.IsEmpty ? (appearance == null ? Color.Black : appearance.ForeColor) : TextColor, appearance == null ? null : appearance.Font);
			a.HorizontalAlignment = appearance == null || appearance.HorizontalAlignment == CellHorizontalAlignment.General ? CellHorizontalAlignment.Center : appearance.HorizontalAlignment;
			a.VerticalAlignment = CellVerticalAlignment.Center;
			PaintText(g, b, a, text, false);
		}
	}

	/// <summary>A drop-down list cell; the value is the chosen text (or its index when EditorValue is Index).</summary>
	[Serializable]
	public class ComboBoxCellType : BaseCellType
	{
		public ComboBoxCellType() { Items = new string[0]; }

		public string[] Items { get; set; }
		public string[] ItemData { get; set; }
		public bool Editable { get; set; }
		public ButtonAlign ButtonAlign { get; set; }
		public EditorValue EditorValue { get; set; }

		public override string Format(object value)
		{
			if (EditorValue == EditorValue.Index && value is int && Items != null && (int)value >= 0 && (int)value < Items.Length)
				return Items[(int)value];
			return base.Format(value);
		}
	}

	public enum EditorValue { String, Index, ItemData }

	/// <summary>A cell that shows an image value.</summary>
	[Serializable]
	public class ImageCellType : BaseCellType
	{
		public ImageCellType() { }
		public RenderStyle Style { get; set; }
		public Color TransparencyColor { get; set; }
		public int TransparencyTolerance { get; set; }

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			PaintBackground(g, r, appearance, isSelected);
			Image image = value as Image;
			if (image == null)
				return;
			// Every style other than Normal is drawn stretched, and TransparencyColor and
			// TransparencyTolerance are ignored, in this stub; Spread also centers, tiles or
			// scales for its other render styles and makes the transparency color see-through.
			new Picture(image, Style == RenderStyle.Normal ? RenderStyle.Normal : RenderStyle.Stretch).Paint(g, r);
		}
	}

	/// <summary>A check box; the value is a bool.</summary>
	[Serializable]
	public class CheckBoxCellType : BaseCellType
	{
		public string Caption { get; set; }
		public string TextTrue { get; set; }
		public string TextFalse { get; set; }

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			PaintBackground(g, r, appearance, isSelected);
			bool on = value is bool ? (bool)value : (value != null && (value.ToString() == "1" || value.ToString().Equals("true", StringComparison.OrdinalIgnoreCase)));
			Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(g, box, on ? ButtonState.Checked : ButtonState.Normal);
			string text = on ? (TextTrue ?? Caption) : (TextFalse ?? Caption);
			if (!string.IsNullOrEmpty(text))
				PaintText(g, new Rectangle(box.Right + 2, r.Y, Math.Max(0, r.Right - box.Right - 2), r.Height), appearance, text, isSelected);
		}

		public override object Parse(string text)
		{
			bool b;
			return bool.TryParse(text, out b) ? (object)b : text;
		}
	}

	/// <summary>A set of option buttons; the value is the index of the chosen one.</summary>
	[Serializable]
	public class MultiOptionCellType : BaseCellType
	{
		public MultiOptionCellType() { Items = new string[0]; }
		public string[] Items { get; set; }

		public override string Format(object value)
		{
			int i;
			if (value != null && int.TryParse(value.ToString(), out i) && Items != null && i >= 0 && i < Items.Length)
				return Items[i];
			return base.Format(value);
		}
	}
}
