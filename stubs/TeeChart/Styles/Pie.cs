// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Pie series: the Y values are the slices, labels and colours per slice.
using System;
using System.Drawing;
using Steema.TeeChart.Drawing;

namespace Steema.TeeChart.Styles
{
	public enum MultiPies { Automatic }
	public enum PieOtherStyles { None }

	public class PieOtherSlice
	{
		public Color Color { get; set; }
		public PieOtherStyles Style { get; set; }
		public string Text { get; set; }
		public double Value { get; set; }
	}

	public class PieMarks
	{
		public int LegSize { get; set; }
		public bool VertCenter { get; set; }
	}

	public class Pie : Series
	{
		static readonly Color[] palette = { Color.SteelBlue, Color.Orange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple, Color.Sienna, Color.HotPink, Color.Gray, Color.Olive, Color.DarkCyan };

		public Pie() { ColorEach = true; }
		public ValueList PieValues { get { return YValues; } }
		public int BevelPercent { get; set; }
		public bool Circled { get; set; }
		public int CustomXRadius { get; set; }
		public int CustomYRadius { get; set; }
		public EdgeStyles EdgeStyle { get; set; }
		public PieMarks MarksPie { get; } = new PieMarks();
		public MultiPies MultiPie { get; set; }
		public PieOtherSlice OtherSlice { get; } = new PieOtherSlice();
		public bool UniqueCustomRadius { get; set; }

		internal Color SliceColor(int index)
		{
			Color c = index < Colors.Count ? Colors[index] : Color.Empty;
			return c.IsEmpty ? palette[index % palette.Length] : c;
		}

		protected override void Draw(Graphics3D g)
		{
			// Draw here ignores Circled, the custom radii, the bevel and the other slice, all of
			// which TeeChart applies.
			if (Chart == null) return;
			Rectangle r = Chart.ChartRect;
			int size = Math.Min(r.Width, r.Height) - 20;
			if (size <= 0) return;
			Rectangle box = new Rectangle(r.Left + (r.Width - size) / 2, r.Top + (r.Height - size) / 2, size, size);
			double total = 0;
			for (int i = 0; i < Count; i++) total += Math.Abs(YValues[i]);
			if (total <= 0) return;
			float start = 0;
			for (int i = 0; i < Count; i++)
			{
				float sweep = (float)(Math.Abs(YValues[i]) / total * 360.0);
				using (SolidBrush b = new SolidBrush(SliceColor(i))) g.Graphics.FillPie(b, box, start, sweep);
				start += sweep;
			}
		}
	}
}
