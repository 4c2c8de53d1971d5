// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// Export of the chart as an image (PNG, JPEG, BMP...) and of its data as text.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using Steema.TeeChart.Styles;

namespace Steema.TeeChart.Export
{
	public class ImageFormat
	{
		readonly Chart chart;
		readonly System.Drawing.Imaging.ImageFormat format;
		internal ImageFormat(Chart chart, System.Drawing.Imaging.ImageFormat format) { this.chart = chart; this.format = format; }
		public int Width { get; set; }
		public int Height { get; set; }
		public int Quality { get; set; } = 95;

		Bitmap Render()
		{
			int w = Width > 0 ? Width : chart.Width, h = Height > 0 ? Height : chart.Height;
			return chart.Bitmap(w > 0 ? w : 400, h > 0 ? h : 250);
		}
		public void Save(string fileName) { using (FileStream stream = new FileStream(fileName, FileMode.Create)) Save(stream); }
		public void Save(Stream stream) { using (Bitmap b = Render()) b.Save(stream, format); }
		public void CopyToClipboard() { using (Bitmap b = Render()) System.Windows.Forms.Clipboard.SetImage(b); }
		public Image Image { get { return Render(); } }
	}

	public class ImageExport
	{
		/// <summary>
		/// Only the PNG and Bitmap formats exist in this stub, while TeeChart's image export also
		/// offers JPEG, GIF and others.
		/// </summary>
		internal ImageExport(Chart chart)
		{
			PNG = new ImageFormat(chart, System.Drawing.Imaging.ImageFormat.Png);
			Bitmap = new ImageFormat(chart, System.Drawing.Imaging.ImageFormat.Bmp);
		}
		public ImageFormat PNG { get; }
		public ImageFormat Bitmap { get; }
	}

	/// <summary>Writes the series points as delimited text.</summary>
	public class TextFormat
	{
		readonly Chart chart;
		internal TextFormat(Chart chart) { this.chart = chart; }
		public bool IncludeHeader { get; set; }
		public bool IncludeLabels { get; set; }
		public bool IncludeSeriesTitle { get; set; }
		public string TextDelimiter { get; set; } = "\t";
		public string TextLineSeparator { get; set; } = Environment.NewLine;
		public Series Series { get; set; }

		public string Text()
		{
			StringBuilder sb = new StringBuilder();
			foreach (Series s in chart.Series)
			{
				if (Series != null && s != Series) continue;
				if (IncludeSeriesTitle) sb.Append(s.Title).Append(TextLineSeparator);
				if (IncludeHeader)
				{
										if (IncludeLabels) sb.Append("Label").Append(TextDelimiter);
					sb.Append("X").Append(TextDelimiter).Append("Y").Append(TextLineSeparator);
				}
				for (int i = 0; i < s.Count; i++)
				{
										if (IncludeLabels) sb.Append(s.Labels[i]).Append(TextDelimiter);
					sb.Append(s.XValues[i]).Append(TextDelimiter).Append(s.YValues[i]).Append(TextLineSeparator);
				}
			}
			return sb.ToString();
		}
		public void Save(string fileName) { File.WriteAllText(fileName, Text()); }
		public void Save(Stream stream) { byte[] b = Encoding.UTF8.GetBytes(Text()); stream.Write(b, 0, b.Length); }
	}

	public class DataExport
	{
		internal DataExport(Chart chart) { Text = new TextFormat(chart); }
		public TextFormat Text { get; }
	}

	public class Exporter
	{
		internal Exporter(Chart chart) { Image = new ImageExport(chart); Data = new DataExport(chart); }
		public ImageExport Image { get; }
		public DataExport Data { get; }
	}
}
