using System;
using Steema.TeeChart.Styles;

namespace DorteRo.commonGUI
{
	/// <summary>
	/// A series of a holder's chart that the drawings (trend lines, mean, median, regression)
	/// work on. With itIsPrice the price cell (cellName) of the holder gives the prices for the
	/// return figures of the trend lines.
	/// </summary>
	public class MainLineDrawings
	{
		public Line line;
		public bool enableTechnical;
		public string cellName;
		public bool itIsPrice;

		public MainLineDrawings(Line line, bool enableTechnical, string cellName, bool isMainSeries)
		{
			this.line = line;
			this.enableTechnical = enableTechnical;
			this.cellName = (cellName == null) ? string.Empty : cellName;
			this.itIsPrice = isMainSeries;
		}
	}

	/// <summary>
	/// The same for the technical analysis drawings (ZrsDrawingsTechny).
	/// </summary>
	public class MainLineDrawingsTechny
	{
		public Line line;
		public bool enableTechnical;
		public string cellName;
		public bool itIsPrice;

		public MainLineDrawingsTechny(Line line, bool enableTechnical, string cellName, bool isMainSeries)
		{
			this.line = line;
			this.enableTechnical = enableTechnical;
			this.cellName = (cellName == null) ? string.Empty : cellName;
			this.itIsPrice = isMainSeries;
		}
	}
}
