// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Colour palettes applied to a chart's series.
using System.Drawing;

namespace Steema.TeeChart.Themes
{
	public static class Theme
	{
		public static readonly Color[] ModernPalette =
		{
			Color.FromArgb(68, 102, 163), Color.FromArgb(243, 156, 53), Color.FromArgb(241, 76, 20), Color.FromArgb(78, 151, 168),
			Color.FromArgb(43, 64, 107), Color.FromArgb(29, 123, 99), Color.FromArgb(179, 8, 14), Color.FromArgb(255, 204, 0),
			Color.FromArgb(146, 164, 188), Color.FromArgb(125, 87, 36)
		};
	}

	public static class ColorPalettes
	{
		public static void ApplyPalette(Chart chart, Color[] palette)
		{
			chart.ColorPalette = palette;
			for (int i = 0; i < chart.Series.Count; i++) chart.Series[i].Color = palette[i % palette.Length];
			chart.Invalidate();
		}
	}
}
