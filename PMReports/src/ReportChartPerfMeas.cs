/*
 * Builds the performance-measurement charts for a shared static list of PortfolioPerf objects:
 * cumulative-return lines, calendar-year and benchmark bars, multi-statistic bars, and risk/return
 * and upside/downside scatter plots. Each fill or plot method clears the series and calls Init,
 * which resets the styling and the series counter. It then adds one series per portfolio through
 * AddLine, AddBar or AddPoint, which pick colours from a fixed palette by series order, and
 * attaches a MarksTip whose text comes from mt_GetText. Line tooltips depend on Chart_MouseMove
 * having recorded the point under the cursor, and scatter tooltips use the XPref and YPref
 * prefixes set by the plot method. Images and printing go through PrintTo, with InitPrint and
 * EndPrint swapping marker styles and legend check boxes around it, and DataToFile exports the
 * series as comma text.
 */
namespace PMReports
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.Windows.Forms;
	using System.Globalization;
	using Steema.TeeChart;
	using Steema.TeeChart.Drawing;
	using Steema.TeeChart.Tools;
	using Steema.TeeChart.Styles;


	/// <summary>
	/// Summary description for ReportChartPerfMeas.
	/// </summary>
	public class ReportChartPerfMeas : TChart
	{
		/// <summary>
		/// Must be assigned before any fill method runs, since the setter sizes the mt tooltip
		/// array that those methods index per portfolio. Both fields are static, so every chart
		/// instance shares the list and the array; assigning null leaves the previous array in
		/// place.
		/// </summary>
		static public ArrayList Portfolios
		{
			set
			{
				m_Portfolios = value;
				if( m_Portfolios != null )
					mt = new Steema.TeeChart.Tools.MarksTip[m_Portfolios.Count];			
			}
			get
			{
				return m_Portfolios;
			}
		}
		protected static ArrayList		m_Portfolios;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ten-entry palette; AddLine, AddBar and AddPoint take entry nSeries and wrap past the
		/// end, so the nth series added after Init always gets the same colour.
		/// </summary>
		Color[] aOperaColors = new Color[] {
											Color.FromArgb (68, 102, 163),
											Color.FromArgb (243, 156, 53),
											Color.FromArgb (241, 76, 20),
											Color.FromArgb (78, 151, 168),
											Color.FromArgb (43, 64, 107),
											Color.FromArgb (29, 123, 99),
											Color.FromArgb (179, 8, 14),
											Color.FromArgb (242, 192, 93),
											Color.FromArgb (93, 183, 158),
											Color.FromArgb (112, 112, 112)
											};
		/// <summary>
		/// When true, the on-screen legend shows series check boxes at the bottom; GetBitmap and
		/// InitPrint switch them off for output, and GetBitmap and EndPrint put them back from this
		/// flag.
		/// </summary>
		public bool								LegendCheckbox = true;

		/// <summary>
		/// Count of series added since the last Init; it selects the palette colour and, as
		/// nSeries-1, the series and tooltip just created.
		/// </summary>
		private int								nSeries = 0;
		/// <summary>
		/// Client size captured by InitPrint, which PrintTo restores after drawing; while it is
		/// Size.Empty, PrintTo leaves the control at the size it set for the draw.
		/// </summary>
		private Size							m_ChartSize = Size.Empty;
		/// <summary>
		/// One MarksTip per portfolio, sized by the Portfolios setter and shared by all instances
		/// because it is static.
		/// </summary>
		static private MarksTip[]				mt = null;
		/// <summary>
		/// Written by Chart_MouseMove and read by mt_GetText for line series: the point index under
		/// the cursor, and whether any point was within reach.
		/// </summary>
		private	int								PointIndex = -1;
		private bool							bMark = false;
		/// <summary>
		/// Labels placed before the X and Y values in scatter tooltips; when both are empty,
		/// mt_GetText passes the chart's own text through. RiskReturn and UpDown set them, and the
		/// other fill methods do not clear them.
		/// </summary>
		private string							XPref = "";
		private string							YPref = "";

		public ReportChartPerfMeas()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initialisation with automatic axis scaling, used by the line and bar charts.
		/// </summary>
		public void Init(string sHeader, string sXAxysTitle, string sYAxysTitle)
		{
			Init( sHeader, sXAxysTitle, sYAxysTitle, false, 0, 0, 0, 0);
		}

		/// <summary>
		/// Renders the chart into a new bitmap of the given size. For the image the legend moves to
		/// the right without check boxes, and it is returned to its screen layout afterwards. On
		/// any error a message box is shown and null is returned, so callers must check the result.
		/// </summary>
		public Bitmap GetBitmap(Rectangle place, float Dpi)
		{
			try
			{
				if(this.LegendCheckbox)
				{
					this.Legend.CheckBoxes = false;
					this.Legend.Alignment = LegendAlignments.Right;
				}	
				Bitmap bmp = new Bitmap(place.Width, place.Height);
				// A Dpi of zero or less keeps the bitmap's default resolution.
				if(Dpi > 0)
					bmp.SetResolution(Dpi, Dpi);
				Graphics g = System.Drawing.Graphics.FromImage(bmp);

				// PrintTo sets the control's client size to place's size for the draw, so place
				// decides the chart layout and not just the drawing area.
				this.PrintTo(g, place, false, false);
				g.Dispose();
				if(this.LegendCheckbox)
				{
					this.Legend.CheckBoxes = true;
					this.Legend.Alignment = LegendAlignments.Bottom;
				}
					
				return bmp;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("GetBitmap Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);			
				return null;
			}

		}


		/// <summary>
		/// Resets the chart for a new plot: it empties the points of existing series, restarts the
		/// colour count at zero and applies the fixed look (2D, white panel, no walls, bottom
		/// legend, header text). With bDots set, the bottom and left axes are pinned to the given
		/// ranges instead of scaling to the data; the scatter charts use this to add padding around
		/// their points.
		/// </summary>
		public void Init(string sHeader, string sXAxysTitle, string sYAxysTitle, bool bDots, double fXMin, double fXMax, double fYMin, double fYMax)
		{
			ClearChart();
			// Parent.Parent is read, so the control must sit inside a parent that itself has a
			// parent, or this throws.
			Control p = ((TChart)this).Parent.Parent;
			// Restarting at zero makes the next series take palette entry 0 and makes nSeries-1
			// index the newly added series, which the fill methods rely on after Series.Clear.
			nSeries = 0;
			((TChart)this).Aspect.View3D = false;

			{
				((TChart)this).Axes.Bottom.EndPosition = 98;
				((TChart)this).Axes.Bottom.Grid.Visible = false;
				((TChart)this).Axes.Bottom.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Bottom.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Bottom.Ticks.Visible = true;
				((TChart)this).Axes.Bottom.Ticks.Width = 3;
				((TChart)this).Axes.Bottom.Ticks.Color = Color.Black;
				((TChart)this).Axes.Bottom.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Bottom.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Depth.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Depth.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Depth.LabelsAsSeriesTitles = true;
				((TChart)this).Axes.Depth.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Depth.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.DepthTop.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.DepthTop.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.DepthTop.LabelsAsSeriesTitles = true;
				((TChart)this).Axes.DepthTop.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.DepthTop.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Left.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Left.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Left.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Left.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Right.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Right.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Right.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Right.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Top.Labels.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Top.Labels.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Axes.Top.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Axes.Top.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Header.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Header.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Header.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Header.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Header.Font.Bold = true;
				((TChart)this).Header.Font.Brush.Color = Color.Black;
				((TChart)this).Header.Lines = new string[] {sHeader};
				((TChart)this).Legend.Alignment = LegendAlignments.Bottom;
				((TChart)this).Legend.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Legend.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Legend.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Legend.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Legend.CheckBoxes = this.LegendCheckbox;
				((TChart)this).Legend.Font.Brush.Color = Color.FromArgb (78, 151, 168);
				((TChart)this).Legend.FontSeriesColor = true;
				((TChart)this).Legend.LegendStyle = LegendStyles.Series;
				((TChart)this).Legend.Pen.Visible = false;
				((TChart)this).Legend.Shadow.Visible = false;
				((TChart)this).Legend.Font.Shadow.Brush.Visible = false;
				((TChart)this).Legend.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Legend.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Legend.Title.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Panel.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Panel.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Panel.Bevel.Outer = BevelStyles.None;
				((TChart)this).Panel.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Panel.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Panel.Brush.Color = Color.FromArgb (255, 255, 255);
				((TChart)this).Panel.Brush.Gradient.Visible = false;
				((TChart)this).SubFooter.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).SubFooter.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).SubFooter.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).SubFooter.Bevel.StringColorTwo = "FF808080";
				((TChart)this).SubHeader.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).SubHeader.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).SubHeader.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).SubHeader.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Walls.Back.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Walls.Back.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Walls.Back.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Walls.Back.Visible = false;
				((TChart)this).Walls.Bottom.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Walls.Bottom.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Walls.Bottom.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Walls.Bottom.Visible = false;
				((TChart)this).Walls.Left.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Walls.Left.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Walls.Left.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Walls.Left.Visible = false;
				((TChart)this).Walls.Right.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
				((TChart)this).Walls.Right.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
				((TChart)this).Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
				((TChart)this).Walls.Right.Bevel.StringColorTwo = "FF808080";
				((TChart)this).Walls.Visible = false;
				// Axis titles are set only for non-empty strings, so a chart initialised with
				// empty titles keeps whatever title the axis already had.
				if(sXAxysTitle != "")
				{
					((TChart)this).Axes.Bottom.Title.Caption = sXAxysTitle;
					((TChart)this).Axes.Bottom.Title.Font.Italic = true;
					((TChart)this).Axes.Bottom.Title.Lines = new string[] {sXAxysTitle};
				}
				if(sYAxysTitle != "")
				{
					((TChart)this).Axes.Left.Title.Caption = sYAxysTitle;
					((TChart)this).Axes.Left.Title.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
					((TChart)this).Axes.Left.Title.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
					((TChart)this).Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
					((TChart)this).Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
					((TChart)this).Axes.Left.Title.Font.Italic = true;
					((TChart)this).Axes.Left.Title.Lines = new string[] {sYAxysTitle};
				}
				((TChart)this).Axes.Right.Visible = false;
				((TChart)this).Axes.Top.Visible = false;
				((TChart)this).Panel.Shadow.Brush.Color = Color.FromArgb (255, 255, 255);
				((TChart)this).Panel.Shadow.Brush.Visible = false;
				((TChart)this).Zoom.Allow = false;
			}

			((TChart)this).Axes.Left.MinimumOffset = 20;
			((TChart)this).Axes.Left.MaximumOffset = 20;

			// Scatter mode turns off automatic scaling, and the min and max passed in fix both
			// axes; RiskReturn, for example, passes its data range widened by a tenth of the
			// largest value.
			if(bDots)
			{
				((TChart)this).Aspect.Orthogonal = false;
				((TChart)this).Axes.Bottom.Automatic = false;
				((TChart)this).Axes.Bottom.AutomaticMaximum = false;
				((TChart)this).Axes.Bottom.AutomaticMinimum = false;
				((TChart)this).Axes.Bottom.Maximum = fXMax;	
				((TChart)this).Axes.Bottom.Minimum = fXMin;
				((TChart)this).Axes.Bottom.MinimumOffset = 1;
				((TChart)this).Axes.Bottom.PositionUnits = PositionUnits.Pixels;
				((TChart)this).Axes.DepthTop.AxisPen.Visible = false;
				((TChart)this).Axes.DepthTop.Grid.Visible = false;
				((TChart)this).Axes.DepthTop.MinorTicks.Visible = false;
				((TChart)this).Axes.DepthTop.Ticks.Visible = false;
				((TChart)this).Axes.Left.Automatic = false;
				((TChart)this).Axes.Left.AutomaticMaximum = false;
				((TChart)this).Axes.Left.AutomaticMinimum = false;
				((TChart)this).Axes.Left.Labels.OnAxis = false;
				((TChart)this).Axes.Left.Maximum = fYMax;
				((TChart)this).Axes.Left.Minimum = fYMin;
				((TChart)this).Axes.Left.MinimumOffset = 1;
				((TChart)this).Legend.Symbol.Squared = true;

			}
			// DrawShape then runs after every repaint to overlay the reference lines.
			this.AfterDraw+=new PaintChartEventHandler(Chart_AfterDraw);
		}

		private void Chart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g) 
		{
				DrawShape(this);
		}

		/// <summary>
		/// Draws reference lines over the finished chart, chosen by the type of the first series.
		/// The empty catch keeps a drawing failure, such as a series without a point 0, from
		/// breaking the repaint.
		/// </summary>
		private void DrawShape(TChart chart)
		{
			if(((TChart)this).Series.Count == 0)
				return;
			try
			{
				chart.Graphics3D.Pen.Style = System.Drawing.Drawing2D.DashStyle.DashDot;
				chart.Graphics3D.Brush.Visible = true;
				chart.Graphics3D.Brush.Color = Color.BlueViolet; 
				if(((TChart)this).Series[0] is Points)
				{
					// Points charts get a horizontal line across the full bottom-axis range at the
					// height of point 0 of the last series.
					chart.Graphics3D.Line((int)chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Maximum),  chart.Series[((TChart)this).Series.Count-1].CalcYPos(0), (int)chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Minimum) ,chart.Series[((TChart)this).Series.Count-1].CalcYPos(0));
					// A vertical line over the full left-axis range at that same point's X
					// completes a cross, so the last portfolio's marker sits where the lines meet.
					chart.Graphics3D.Line(chart.Series[((TChart)this).Series.Count-1].CalcXPos(0), (int)chart.Axes.Left.CalcYPosValue(chart.Axes.Left.Maximum),chart.Series[((TChart)this).Series.Count-1].CalcXPos(0),(int)chart.Axes.Left.CalcYPosValue(chart.Axes.Left.Minimum));
				}
				else  if(((TChart)this).Series[0] is FastLine) 
				{
					// Line charts get only the horizontal line, at the height of the last series'
					// first point.
					chart.Graphics3D.Line((int)chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Maximum),  chart.Series[((TChart)this).Series.Count-1].CalcYPos(0), (int)chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.Minimum) ,chart.Series[((TChart)this).Series.Count-1].CalcYPos(0));
				}
				else  if(((TChart)this).Series[0] is Bar) 
				{
					// Bar charts get a line at value zero, running from the left axis to the X of
					// the bottom axis' largest value.
					chart.Graphics3D.Line((int)chart.Axes.Left.Position, (int)chart.Series[0].CalcYPosValue(0), (int)chart.Axes.Bottom.CalcXPosValue(chart.Axes.Bottom.MaxXValue) , (int)chart.Series[0].CalcYPosValue(0));
				}
			}
			catch{}
		}

		/// <summary>
		/// Scans the series in order, and the points within each, for the first point whose screen
		/// X lies within nSensitivity pixels of the cursor, then stores its index in PointIndex and
		/// sets bMark. Only the index is kept, not the series, and mt_GetText applies it to
		/// whichever line its tooltip belongs to. When nothing matches, bMark ends false and
		/// PointIndex stays -1.
		/// </summary>
		private void Chart_MouseMove(object sender, MouseEventArgs e)
		{

			try
			{
				int nSensitivity = 4;
				bMark = false;
				PointIndex = -1;
				for(int s = 0; s < ((TChart)this).Series.Count; s++)
				{
					for(int i = 0; i < ((TChart)this).Series[s].Count; i++)
					{
						// Example: with the cursor at X=200 the accepted range is 196 to 204, so a
						// point drawn at 197 matches and one at 205 does not.
						bMark = ((((TChart)this).Series[s].CalcXPos(i) >= (e.X - nSensitivity)) && (((TChart)this).Series[s].CalcXPos(i) <= (e.X + nSensitivity)));
					
						if(bMark)
						{
							PointIndex = i;
							return;
						}
					}
					continue;
				}
			}
			catch{}
		}
		/// <summary>
		/// Reads the value as an OLE Automation date, the form DateTime.FromOADate takes; the long
		/// parameter drops any fraction of a day.
		/// </summary>
		private static DateTime ConvertFromJulian(long julianDate)
		{
			return DateTime.FromOADate (julianDate);
		}

		/// <summary>
		/// Supplies the tooltip text for every MarksTip created here. Line series show the title,
		/// month and value of the point found by Chart_MouseMove. Other series have TeeChart's own
		/// text reformatted as two-decimal percentages. Any parsing or index error leaves an empty
		/// tooltip.
		/// </summary>
		private void mt_GetText(Steema.TeeChart.Tools.MarksTip sender, MarksTipGetTextEventArgs e)
		{
			try
			{
				if(sender.Series is FastLine)
				{
					// No point under the cursor, so the tooltip is blanked.
					if(bMark == false)
					{
						e.Text = "";
					}
					else
					{
						int q;
						bool bFound = false;
						// The sender's series is matched to the chart's series by title, so
						// portfolios that share a title resolve to the first of them.
						for(q = 0; q < this.Series.Count; q++)
						{

							if( sender.Series.Title == this.Series[q].Title )
							{
								bFound = true;
								break;
							}
						}
						if( bFound )
						{
							// PointIndex came from whichever series Chart_MouseMove hit first and
							// is reused here; an index past this series' end lands in the catch
							// and empties the text. Output looks like "Title\n  Mar-21 112.50".
							DateTime dt = ConvertFromJulian( (long)this.Series[q].XValues[ PointIndex] );
							e.Text = sender.Series.Title + "\n  " + dt.ToString( "MMM-yy" ) + " " + this.Series[q].YValues[ PointIndex] .ToString("f2");
						}
						else
							e.Text = "";
					}
					return;
				}
				// The text is split at its first space: without one it is treated as a single
				// value; with one, the part before the space is X and the part after is Y.
				int n = e.Text.IndexOf( " " );
				string sText;
				if(n == -1)
				{
					// With n = -1, Substring(n + 1) is the whole text, so "3.456" becomes "3.46%".
					sText = double.Parse(e.Text.Substring(n + 1)).ToString("f2") + "%";
				}
				else if (XPref == "" && YPref == "")
				{
					sText = e.Text;
				}
				else
				{
					// Example with RiskReturn's prefixes: "12.345 8.1" becomes "Std Dev: 12.35%\n
					// Return: 8.10%". double.Parse uses the current culture.
					sText = XPref + double.Parse(e.Text.Substring(0, n)).ToString("f2") + "%\n  " + YPref + double.Parse(e.Text.Substring(n + 1)).ToString("f2") + "%";
				}
				e.Text = sender.Series.Title + "\n  " + sText;
			}
			catch
			{
				e.Text = "";
			}
			// The function is called by TeeChart to retrieve the MarksTip text.		
		}

		/// <summary>
		/// Plots one cumulative-return line per portfolio, rebased to 100 at dStart, with points at
		/// each calendar quarter end up to dEnd. A final point at dEnd is added when the last
		/// quarter point fell earlier. It attaches the mouse tracking and the XY tooltips that
		/// mt_GetText needs for line series. Errors are reported in a message box, and the series
		/// built so far remain.
		/// </summary>
		public void FillManagerPerformance(System.DateTime dStart, System.DateTime dEnd)
		{
			try
			{
				this.SuspendLayout();
				this.Series.Clear();

				// With no portfolio list nothing is plotted; the finally block still resumes
				// layout.
				if(m_Portfolios == null)
					return;

				Init("Manager Performance:  Cumulative Return", "", "");
				
				DateTime dCurrent;
				double dPrevCumPerf = 0;
				DateTime dPrevStartDate = DateTime.MinValue;				

				((TChart)this).Axes.Left.Labels.ValueFormat = "0.0";
				// Needed so mt_GetText knows which point the cursor is on; the handler is added on
				// each call.
				this.MouseMove += new  System.Windows.Forms.MouseEventHandler(Chart_MouseMove);

				int nLabels;

				int i = 0;
				TimeSpan ts = dEnd - dStart;
				// True when the span exceeds 2190 days; in that case only Q4 points and the dEnd
				// point carry labels, and the rest are added without one.
				bool bLessYears = ts.Days > 2190;
				// Tools are cleared so tooltips from an earlier plot do not remain attached.
				this.Tools.Clear();
				foreach(PortfolioPerf p in m_Portfolios)
				{
					dPrevStartDate = DateTime.MinValue;
					AddLine(p.ToString());
					// Index i follows the portfolio order, matching the size the Portfolios setter
					// gave mt.
					mt[i] = new MarksTip(this.Chart);			
					mt[i].Series = this.Series[nSeries-1];
					mt[i].Style = MarksStyles.XY;
					mt[i].MouseAction = MarksTipMouseAction.Move;
					mt[i].MouseDelay = 0;
					mt[i].HideDelay = 5000;
					mt[i].GetText += new MarksTipGetTextEventHandler(mt_GetText);
					this.Tools.Add(mt[i++]);
					// The first quarter point is one month past dStart, then advanced until its
					// month is a multiple of 3; a February start gives March, and an April start
					// gives June.
					dCurrent = CommonFunctions.AddMonths( dStart, 1 );
					while( dCurrent.Month %3 != 0 )
						dCurrent = CommonFunctions.AddMonths( dCurrent, 1 );
					// q equals dStart.Month / 3 only when the start month is itself a quarter end.
					// June gives ceil(2.0)=2 and 6/3=2, so the start is labelled "Q2 yy". May
					// gives 2 and 1, so it is labelled with month and year.
					int q = (int)Math.Ceiling(dStart.Month / 3.0);
					// The starting point of 100 is added only for portfolios whose InseptionDate
					// is no later than one month after dStart.
					if( p.InseptionDate <= CommonFunctions.AddMonths(dStart, 1) )
					{
						dPrevStartDate = dStart;
						if( q == (dStart.Month / 3) )
							((TChart)this).Series[nSeries-1].Add(dStart, 100, "Q" + q.ToString( ) + " " + dStart.ToString("yy"));
						else
							((TChart)this).Series[nSeries-1].Add(dStart, 100, dStart.ToString(" MMM-yyyy"));
					}

					for(;dCurrent <= dEnd;)
					{
						// Month 3, 6, 9 or 12 gives quarter 1 to 4.
						q = (int)(dCurrent.Month / 3);
						// Cumulative performance from dStart to this quarter end. A point is
						// plotted only when nLabels is positive and the date does not pass the
						// portfolio's LastDataDate.
						dPrevCumPerf = p.GetHistoricCumPerf( dStart, dCurrent, out nLabels );
						if( (nLabels > 0) && (dCurrent <= p.LastDataDate ) )
						{
							dPrevStartDate = dCurrent;
							// Rebases the fraction to an index that starts at 100: 0.125 becomes
							// 112.5, and -0.05 becomes 95.
							dPrevCumPerf *= 100;
							dPrevCumPerf += 100;
							// Q4 points and a point falling exactly on dEnd always get a label.
							if( (q == 4) || (dCurrent == dEnd))
								((TChart)this).Series[nSeries-1].Add(dPrevStartDate, dPrevCumPerf, "Q" + q.ToString( ) + " " + dCurrent.ToString("yy"));
							else if( bLessYears )
								((TChart)this).Series[nSeries-1].Add(dPrevStartDate, dPrevCumPerf);
							else
								((TChart)this).Series[nSeries-1].Add(dPrevStartDate, dPrevCumPerf, "Q" + q.ToString( ) + " " + dCurrent.ToString("yy"));
						}
						// Stepping three months keeps dCurrent on quarter-end months.
						dCurrent = CommonFunctions.AddMonths( dCurrent, 3 );
				
					}
					// When the last plotted point lies before dEnd, a closing point at dEnd is
					// added from the full-period performance, so every line ends on the same date.
					// Because dPrevStartDate is reset per portfolio, a portfolio with no points at
					// all still gets this closing point.
					if(dPrevStartDate < dEnd)
					{
						dPrevCumPerf = p.GetHistoricCumPerf( dStart, dEnd );
						dPrevCumPerf *= 100;
						dPrevCumPerf += 100;
						((TChart)this).Series[nSeries-1].Add(dEnd, dPrevCumPerf, dEnd.ToString(" MMM-yyyy"));
					}
				}
				this.ResumeLayout(false);

			}
			catch(Exception ex)
			{
				MessageBox.Show(CommonFunctions.ErrorDescription(ex)); 
			}
			finally
			{
				this.ResumeLayout(false);
			}
			return;
		}
		/// <summary>
		/// Builds one bar series per portfolio with a bar for each period in
		/// PerfMeasReport.CalendarYearEndsStarts, valued as the period's cumulative return in
		/// percent. Only year-to-date periods and periods for which GetHistoricCumPerf reports 12
		/// get a bar. Skipped periods leave no gap, because the X value is a counter that rises
		/// only when a bar is added.
		/// </summary>
		public void FillCalendarYearReturn()
		{
			this.Series.Clear();

			if(m_Portfolios == null)
				return;

			Init("Calendar Year Return (%)", "", "");

			DateTime dCurrent, dPrevious;
			int nLabels;
			int i=0;
			double d;

			ArrayList arCalendarYears = PerfMeasReport.CalendarYearEndsStarts;
			this.Tools.Clear();
			((TChart)this).Axes.Left.Labels.ValueFormat = "0.0";

			foreach(PortfolioPerf p in m_Portfolios)
			{
				i = 0;
				AddBar(p.ToString());
				// The tooltip index is the new series' position, which equals the portfolio's
				// position since each portfolio adds exactly one series after Init.
				mt[nSeries-1] = new MarksTip(this.Chart);			
				mt[nSeries-1].Series = this.Series[nSeries-1];
				mt[nSeries-1].Style = MarksStyles.Value;
				mt[nSeries-1].MouseAction = MarksTipMouseAction.Move;
				mt[nSeries-1].GetText += new MarksTipGetTextEventHandler(mt_GetText);
				this.Tools.Add(mt[nSeries-1]);				
				foreach( PeriodStartEnd se in arCalendarYears )
				{
					dCurrent = (DateTime)(se.End);
					dPrevious = (DateTime)(se.Start);
					d = p.GetHistoricCumPerf( dPrevious, dCurrent, out nLabels ) * 100;
				
					if( se.IsYTD() || nLabels == 12 )
						((TChart)this).Series[nSeries-1].Add( (double)i++, d, se.Title);
				}
			}
		}

		/// <summary>
		/// Exports every series' data as comma-separated text with a header row, labels and series
		/// titles, and returns it as one string; any error returns an empty string. For the
		/// cumulative-return chart, rows are realigned by inserting a leading empty column.
		/// </summary>
		public string DataToFile(string sTitle)
		{
			try
			{
				System.IO.MemoryStream strm = new System.IO.MemoryStream();
				this.Export.Data.Text.TextDelimiter = ", ";
				this.Export.Data.Text.TextLineSeparator = "\n";
				this.Export.Data.Text.IncludeHeader = true;
				this.Export.Data.Text.IncludeLabels = true;
				// This second assignment is the one in effect, so fields are separated by a bare
				// comma.
				this.Export.Data.Text.TextDelimiter = ",";
				this.Export.Data.Text.IncludeSeriesTitle = true;
				this.Export.Data.Text.Save(strm);
				strm.Position = 0;
				System.IO.StreamReader rdr = new System.IO.StreamReader(strm);
				string sData = rdr.ReadToEnd();
				// Windows line breaks become spaces, leaving bare line feeds as the only row
				// breaks.
				sData = sData.Replace("\r\n", " ");
				if( sTitle == "Manager Performance:  Cumulative Return" )
				{
					int i = sData.IndexOf( '\n');
					if( i > 0)
					{
						string sFirstRow = sData.Substring( 0, i+1);
						sData = sData.Substring( i+1 );
						// In the first row each pair of commas gets one more, so "a,,b" becomes
						// "a,,,b".
						sData = sFirstRow.Replace(",,", ",,,") + sData;
					}
					// Line feeds followed by "Q", a space or "Text" are parked under placeholder
					// tokens so the next replace skips them. Every other line feed then gets " ,"
					// after it, adding an empty first column, before the tokens are restored. So
					// "\n112.5" becomes "\n ,112.5", while "\nQ4 21" is unchanged.
					sData = sData.Replace("\nQ", "@@@@");
					sData = sData.Replace("\n ", "$$$$");
					sData = sData.Replace("\nText", "!!!!");
					sData = sData.Replace("\n", "\n ,");
					sData = sData.Replace("@@@@", "\nQ");
					sData = sData.Replace("$$$$", "\n ");		
					sData = sData.Replace("!!!!", "\nText");		
				}
				rdr.Close();
				return sData;
			}
			catch
			{
				return "";
			}
		}
		/// <summary>
		/// Builds one bar series per portfolio with a bar for each year from
		/// ReportTablePerfMeas.GetYears, valued from YearsReturns in percent, annualised or
		/// cumulative according to bAnnual. A year with no matching result gets a null bar labelled
		/// with the year, so every series has one entry per year in the same order.
		/// </summary>
		public void FillManagerVsBenchmark(bool bAnnual)
		{
			this.Series.Clear();

			if(m_Portfolios == null)
				return;

			if(bAnnual == true)
				Init("Manager vs Benchmark: Annualized Return (%)", "", "");
			else
				Init("Manager vs Benchmark: Cummulative Return (%)", "", "");

			ArrayList arYears;
			string[] ayYears = ReportTablePerfMeas.GetYears();
			bool bFound;
			int k = 0, nSeries = this.Tools.Count;
			this.Tools.Clear();
			((TChart)this).Axes.Left.Labels.ValueFormat = "0.0";
			foreach(PortfolioPerf p in m_Portfolios)
			{
				Bar bar = AddBar(p.ToString());
				mt[k] = new MarksTip(this.Chart);			
				mt[k].Series = bar;
				mt[k].Style = MarksStyles.Value;
				mt[k].MouseAction = MarksTipMouseAction.Move;
				mt[k].GetText += new MarksTipGetTextEventHandler(mt_GetText);
				this.Tools.Add(mt[k++]);
				arYears = p.YearsReturns(bAnnual);
				foreach(string y in ayYears)
				{
					bFound = false;
					foreach(YearPerformance yp in arYears)
					{
						// A result matches when the year string starts with its Title, and the
						// first match wins.
						if(y.StartsWith(yp.Title))
						{			
							bFound = true;
							bar.Add(yp.Performance * 100, yp.Title);
							break;
						}
					}
					if(bFound == false)
						bar.Add((double?)null, y);
				}
			}
		}
		/// <summary>
		/// Builds one bar series per portfolio with up to five statistics. The reference figure
		/// comes from the last entry in the portfolio list, and its second GetHistoricCumPerfDev
		/// output is subtracted from each portfolio's. Any statistic equal to -9999 is left out, so
		/// later bars in that series move one place left; the excess bar is always added.
		/// </summary>
		public void MultiStatistic()
		{
			this.Series.Clear();
			
			if(m_Portfolios == null)
				return;
			Init("Multi-Statistic", "", "");

			((TChart)this).Axes.Left.Labels.ValueFormat = "0.0";
			Bar bar;
			double fAlpha, fBeta, Sharpe, Total,AvgRet,Info,fMarketStdDev;
			int nCount;
			double avgRetMarket, incQuotient, fCurrentQuotient, fCurrentStdDev, fStdDevQuotient;
			// Reading the last entry requires a non-empty list; an empty one throws here.
			PortfolioPerf pp = (PortfolioPerf) m_Portfolios[ m_Portfolios.Count-1 ];
			pp.GetHistoricCumPerfDev(out avgRetMarket, out fMarketStdDev, out fStdDevQuotient );
			this.Tools.Clear();
			foreach(PortfolioPerf p in m_Portfolios)
			{
				bar = AddBar(p.ToString());
				mt[nSeries-1] = new MarksTip(this.Chart);			
				mt[nSeries-1].Series = bar;
				mt[nSeries-1].Style = MarksStyles.Value;
				mt[nSeries-1].MouseAction = MarksTipMouseAction.Move;
				mt[nSeries-1].GetText += new MarksTipGetTextEventHandler(mt_GetText);
				this.Tools.Add(mt[nSeries-1]);

				p.GetStatData(out fAlpha, out fBeta, out incQuotient, out Info, out Sharpe, out Total, out AvgRet, out nCount); 
				p.GetHistoricCumPerfDev(out fCurrentQuotient, out fCurrentStdDev, out fStdDevQuotient );

				if(incQuotient != -9999)
					bar.Add(incQuotient * 100, "Alpha vs." + Environment.NewLine + "Market");
				if(fBeta != -9999)
					bar.Add(fBeta, "Beta vs." + Environment.NewLine + "Market" );

				// Example: a second output of 0.08 for the portfolio against 0.05 for the
				// reference plots as 3.0.
				bar.Add((fCurrentStdDev - fMarketStdDev)*100, "Excess Return vs." + Environment.NewLine + "Market" );

				if(Sharpe != -9999)
					bar.Add(Sharpe, "Sharpe " + Environment.NewLine + "Ratio");

				if(fStdDevQuotient != -9999)
					bar.Add(fStdDevQuotient, "Information Ratio vs" + Environment.NewLine + "Market");
			}
		}

		/// <summary>
		/// Plots each portfolio as one point, with its standard deviation on X and its return on Y,
		/// both from GetPeriodMonthlyHistoricAnnualPerfDev and scaled to percent. The axes are
		/// fixed to the data range widened by a tenth of the largest absolute value. If no
		/// portfolio has a standard deviation other than -9999, the control is hidden instead.
		/// </summary>
		public void RiskReturn()
		{
			this.Series.Clear();

			if(m_Portfolios == null)
				return;

			int i = 0;
			double fReturn, fStdDev;

			// Seed values chosen so that the first accepted value replaces them.
			double fMaxReturn = -10000, fMinReturn = 10000;
			double fMaxStdDev = -9999, fMinStdDev = 9999;
			double [] fReturns = new double[m_Portfolios.Count];
			double [] fStdDevs = new double[m_Portfolios.Count];
					// Prefixes are set before plotting so that mt_GetText labels the X and Y
					// values.
					YPref = "Return: ";
					XPref = "Std Dev: ";	

			((TChart)this).Axes.Left.Labels.ValueFormat = "0.0";
			foreach(PortfolioPerf p in m_Portfolios)
			{
				fReturn = p.GetPeriodMonthlyHistoricAnnualPerfDev(out fStdDev);
				// A -9999 result is not scaled, so it still matches the checks below and stays out
				// of the min and max, though it is still stored in the arrays and plotted.
				if(fReturn != -9999.0) 
					fReturn *= 100;

				if(fStdDev != -9999.0) 
					fStdDev *= 100;

				fReturns[i] = fReturn;
				fStdDevs[i++] = fStdDev;

				if((fReturn < fMinReturn) && (fReturn != -9999))
					fMinReturn = fReturn;
				if((fReturn > fMaxReturn) && (fReturn != -9999))
					fMaxReturn = fReturn;

				if((fStdDev < fMinStdDev) && (fStdDev != -9999))
					fMinStdDev = fStdDev;
				if((fStdDev > fMaxStdDev) && (fStdDev != -9999))
					fMaxStdDev = fStdDev;
			}
			// Hides the chart when no standard deviation passed the check; the return range is not
			// tested here.
			if((fMaxStdDev == -9999) || (fMinStdDev == 9999))
			{
				this.Visible = false;
				return;
			}
			// Example: returns from 4 to 12 are padded by 1.2, giving a Y range of 2.8 to 13.2;
			// the X range is padded the same way from the largest standard deviation.
			double DiffReturn = Math.Abs(fMaxReturn) / 10; 
			double DiffStdDev = Math.Abs(fMaxStdDev) / 10;

			// Init runs after the data pass because it needs the ranges, and it resets nSeries to
			// 0, so the loop below can index fReturns and fStdDevs by series position.
			Init("Risk / Return", "Standard Deviation", "Return", true, fMinStdDev - DiffStdDev, fMaxStdDev + DiffStdDev, fMinReturn - DiffReturn, fMaxReturn + DiffReturn);
			((TChart)this).Axes.Bottom.Increment = 0.5;
			((TChart)this).Tools.Clear();
			foreach(PortfolioPerf p in m_Portfolios)
			{
				// nSeries is read before AddPoint increments it, and i now equals the portfolio
				// count, so every portfolio except the last gets a sphere and the last gets a
				// diamond. With three portfolios, positions 0 and 1 are spheres and 2 is a
				// diamond, where DrawShape crosses its lines.
				AddPoint(p.ToString(), 
							(nSeries < (i-1)) ? PointerStyles.Sphere : PointerStyles.Diamond);
				mt[nSeries-1] = new MarksTip(this.Chart);			
				mt[nSeries-1].Series = this.Series[nSeries-1];
				mt[nSeries-1].Style = MarksStyles.XY;
				mt[nSeries-1].MouseAction = MarksTipMouseAction.Move;
				mt[nSeries-1].GetText += new MarksTipGetTextEventHandler(mt_GetText);
				this.Tools.Add(mt[nSeries-1]);
				((TChart)this).Series[nSeries-1].Add(fStdDevs[nSeries-1], fReturns[nSeries-1]);
			}
		}

		/// <summary>
		/// Same pattern as RiskReturn, using GetHistoricUpDown: downside capture goes on X and
		/// upside on Y, with values used as returned. Both axes are padded by a tenth of the
		/// largest absolute upside value, and the control is hidden if either measure has no value
		/// other than -9999.
		/// </summary>
		public void UpDown()
		{
			this.Series.Clear();

			if(m_Portfolios == null)
				return;

			int i = 0;
			double fUpside, fDownside;
			double fMaxUpside = -9999, fMinUpside = 9999 ;
			double fMaxDownside = -9999, fMinDownside = 9999;
			double [] fUpsides = new double[m_Portfolios.Count];
			double [] fDownsides = new double[m_Portfolios.Count];

			((TChart)this).Axes.Left.Labels.ValueFormat = "0.00";
			((TChart)this).Axes.Bottom.Labels.ValueFormat = "0.00";

			foreach(PortfolioPerf p in m_Portfolios)
			{
				p.GetHistoricUpDown(out fUpside, out fDownside); 

				fUpsides[i] = fUpside;
				fDownsides[i++] = fDownside;

				if((fUpside < fMinUpside) && (fUpside != -9999))
					fMinUpside = fUpside;
				if((fUpside > fMaxUpside) && (fUpside != -9999))
					fMaxUpside = fUpside;

				if((fDownside < fMinDownside) && (fDownside != -9999))
					fMinDownside = fDownside;
				if((fDownside > fMaxDownside) && (fDownside != -9999))
					fMaxDownside = fDownside;
			}
			if((fMaxUpside == -9999) || (fMinUpside == 9999)|| 
				(fMaxDownside == -9999) || (fMinDownside == 9999))
			{
				this.Visible = false;
				return;
			}
			double Diff = Math.Abs(fMaxUpside) / 10; 

			Init("Upside / Downside Capture", "Downside Capture%", "Upside Capture%", true, fMinDownside - Diff, fMaxDownside + Diff, fMinUpside - Diff, fMaxUpside + Diff);
			// The prefixes are set after Init; Init does not touch them.
			XPref = "Downside: ";
			YPref = "Upside: ";

			((TChart)this).Tools.Clear();
			foreach(PortfolioPerf p in m_Portfolios)
			{
				AddPoint(p.ToString(), 
							(nSeries < (i-1)) ? PointerStyles.Sphere : PointerStyles.Diamond);
				mt[nSeries-1] = new MarksTip(this.Chart);			
				mt[nSeries-1].Series = this.Series[nSeries-1];
				mt[nSeries-1].Style = MarksStyles.XY;
				mt[nSeries-1].MouseAction = MarksTipMouseAction.Move;
				mt[nSeries-1].GetText += new MarksTipGetTextEventHandler(mt_GetText);
				this.Tools.Add(mt[nSeries-1]);
				((TChart)this).Series[nSeries-1].Add(fDownsides[nSeries-1], fUpsides[nSeries-1]);
			}
		}

		/// <summary>
		/// Adds a line series for one portfolio, drawn as a two-pixel line in the next palette
		/// colour with sphere callouts at each point. Null values break the line, and X values are
		/// kept in ascending order.
		/// </summary>
		public void AddLine(string sTitle)
		{
			FastLine line = new FastLine();
			((TChart)this).Series.Add(line);

			// The colour wraps around the palette: the twelfth series (nSeries 11) takes entry 1.
			Color tmpColor;
			if(nSeries < aOperaColors.Length)
				tmpColor = aOperaColors[nSeries];
			else
				tmpColor = aOperaColors[nSeries % aOperaColors.Length];

			nSeries++;
			line.Color = tmpColor;

			line.ColorEach = false;

			line.LinePen.Color = tmpColor;
			line.LinePen.Width = 2;
			line.Marks.Arrow.Visible = false;
			line.Marks.Bevel.ColorOne = Color.White;
			line.Marks.Bevel.ColorTwo = Color.Gray;
			line.Marks.Bevel.StringColorOne = "FFFFFFFF";
			line.Marks.Bevel.StringColorTwo = "FF808080";
			line.Marks.Brush.Color = Color.White;

			line.Marks.Brush.Visible = false;
			line.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
			line.Marks.Callout.ArrowHeadDirection = ArrowHeadDirection.Down;
			line.Marks.Callout.ArrowHeadSize = 8;
			line.Marks.Callout.Brush.Color = tmpColor;
			line.Marks.Callout.Distance = 0;
			line.Marks.Callout.Draw3D = false;
			line.Marks.Callout.HorizSize = 5;
			line.Marks.Callout.Length = 10;
			line.Marks.Callout.Pen.Visible = false;
			line.Marks.Callout.Style = PointerStyles.Sphere;
			line.Marks.Callout.VertSize = 5;
			line.Marks.Callout.Visible = true;
			// An alpha of 0 makes the mark text invisible, so only the callout symbol shows.
			line.Marks.Font.Brush.Color = Color.FromArgb (0, 255, 255, 255);

			line.Marks.Pen.Visible = false;
			line.Marks.Shadow.Visible = false;
			line.Marks.Symbol.Bevel.ColorOne = Color.FromArgb (255, 255, 255);
			line.Marks.Symbol.Bevel.ColorTwo = Color.FromArgb (128, 128, 128);
			line.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			line.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			line.Marks.Visible = true;

			line.Title = sTitle;
			line.TreatNulls = TreatNullsStyle.TreatAsBreak;
			line.XValues.DataMember = "X";
			line.XValues.Order = ValueListOrder.Ascending;
			line.YValues.DataMember = "Y";
		}
		/// <summary>
		/// Adds a cylinder-style bar series in the next palette colour with its marks hidden, and
		/// returns it so callers can add values directly.
		/// </summary>
		public Bar AddBar(string sTitle)
		{
			Bar bar = new Bar();
			((TChart)this).Series.Add(bar);

			Color tmpColor;
			if(nSeries < aOperaColors.Length)
				tmpColor = aOperaColors[nSeries];
			else
			{
				// Repeated subtraction gives the same wrap-around as a remainder: nSeries 23 gives
				// 13, then 3.
				int NColors = nSeries-aOperaColors.Length;
				while(NColors >= aOperaColors.Length)
					NColors-=aOperaColors.Length;
				tmpColor = aOperaColors[NColors];
			}
			nSeries++;
			bar.BarStyle = BarStyles.Cylinder;
			bar.Brush.Color = tmpColor;
			bar.Brush.Gradient.Visible = true;
			bar.Color = tmpColor;
			bar.ColorEach = false;
			bar.Dark3D = false;
			bar.Marks.Bevel.ColorOne = Color.White;
			bar.Marks.Bevel.ColorTwo = Color.Gray;
			bar.Marks.Bevel.StringColorOne = "FFFFFFFF";
			bar.Marks.Bevel.StringColorTwo = "FF808080";
			bar.Marks.Symbol.Bevel.ColorOne = Color.Black;
			bar.Marks.Symbol.Bevel.ColorTwo = Color.Gray;
			bar.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			bar.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			bar.Marks.Visible = false;

			bar.Title = sTitle;
			bar.XValues.DataMember = "X";
			bar.XValues.Order = ValueListOrder.Ascending;
			bar.YValues.DataMember = "Bar";

			return bar;
		}

		/// <summary>
		/// Empties the points of every series but keeps the series themselves, their styling and
		/// the tools.
		/// </summary>
		public void ClearChart()
		{
			for( int i=0; i<this.Series.Count; i++ )
				this.Series[i].Clear( );
		}
		/// <summary>
		/// Adds a scatter series in the next palette colour whose marker is drawn in the given
		/// style, or as a diamond with a fixed circular gradient. Marker sizes are smaller when the
		/// control's grandparent is a CreateEditPerfMeas.
		/// </summary>
		public void AddPoint(string sTitle, PointerStyles style)
		{
			Points ptr = new Points();
			((TChart)this).Series.Add(ptr);

			Color tmpColor;
			if(nSeries < aOperaColors.Length)
				tmpColor = aOperaColors[nSeries];
			else
			{
				tmpColor = aOperaColors[nSeries % aOperaColors.Length];
			}
			nSeries++;

			ptr.ColorEach = false;
			ptr.Marks.Bevel.ColorOne = Color.Black;
			ptr.Marks.Bevel.ColorTwo = Color.Gray;
			ptr.Marks.Bevel.StringColorOne = "FFFFFFFF";
			ptr.Marks.Bevel.StringColorTwo = "FF808080";
			ptr.Marks.Symbol.Bevel.ColorOne = Color.Black;
			ptr.Marks.Symbol.Bevel.ColorTwo = Color.Gray;
			ptr.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
			ptr.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
			ptr.Pointer.Style = style;
			if(style != PointerStyles.Diamond)
			{
				ptr.Color = tmpColor;
				ptr.LinePen.Color = tmpColor;

				ptr.Pointer.Brush.Color = tmpColor;
				ptr.Pointer.Brush.ForegroundColor = Color.Empty;
				ptr.Pointer.Brush.Gradient.StartColor = tmpColor;

				if( this.Parent.Parent is CreateEditPerfMeas)
				{
					ptr.Pointer.HorizSize = 8;
					ptr.Pointer.VertSize = 8;
				}
				else
				{
					ptr.Pointer.HorizSize = 15;
					ptr.Pointer.VertSize = 15;
				}
			}
			else
			{
				ptr.Color = tmpColor;
				ptr.LinePen.Color = tmpColor;
				ptr.Pointer.Brush.Color = tmpColor;
				ptr.Pointer.Brush.Gradient.Direction = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
				ptr.Pointer.Brush.Gradient.MiddleColor = System.Drawing.Color.FromArgb(0, 128, 128);
				ptr.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 192, 192);
				ptr.Pointer.Brush.Gradient.Style.Direction = PathGradientMode.Circle;
				ptr.Pointer.Brush.Gradient.Style.Visible = true;
				ptr.Pointer.Brush.Gradient.UseMiddle = true;
				ptr.Pointer.Brush.Gradient.Visible = true;
				ptr.Pointer.Style = PointerStyles.Diamond;

				if( this.Parent.Parent is CreateEditPerfMeas)
				{
					ptr.Pointer.HorizSize = 6;
					ptr.Pointer.VertSize = 10;
				}
				else
				{
					ptr.Pointer.HorizSize = 8;
					ptr.Pointer.VertSize = 15;

				}


			}
			ptr.Title = sTitle;
			ptr.XValues.DataMember = "X";
			ptr.XValues.Order = ValueListOrder.Ascending;
			ptr.YValues.DataMember = "Y";
		}

		/// <summary>
		/// Prepares for printing: it remembers the current client size for PrintTo to restore,
		/// hides the legend check boxes, and swaps sphere callouts and sphere points for smaller
		/// circles. EndPrint undoes these changes, and the method always returns true.
		/// </summary>
		public bool InitPrint()
		{
			m_ChartSize = new Size(base.ClientSize.Width, base.ClientSize.Height);
			this.Legend.CheckBoxes = false;	
			for(int i = 0; i < this.Series.Count;i++)
			{
				if(this.Series[i] is FastLine)
				{
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.Style = PointerStyles.Circle;
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.VertSize = 3;
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.HorizSize = 3;
				}
				else if((this.Series[i] is Points) && (((Points)this.Series[i]).Pointer.Style == PointerStyles.Sphere))
				{
					((Points)this.Series[i]).Pointer.Style = PointerStyles.Circle;
				}
			}
			return true;
		}

		/// <summary>
		/// Reverses InitPrint: it restores the check boxes from LegendCheckbox and turns circle
		/// styles back into spheres with callouts of size 5. m_ChartSize keeps the size captured by
		/// InitPrint.
		/// </summary>
		public void EndPrint()
		{
			this.Legend.CheckBoxes = this.LegendCheckbox;
			for(int i = 0; i < this.Series.Count;i++)
			{
				if(this.Series[i] is FastLine)
				{
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.Style = PointerStyles.Sphere;
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.HorizSize = 5;
					((FastLine)(FastLine)this.Series[i]).Marks.Callout.VertSize = 5;
				}
				else if((this.Series[i] is Points) && (((Points)this.Series[i]).Pointer.Style == PointerStyles.Circle))
				{
					((Points)this.Series[i]).Pointer.Style = PointerStyles.Sphere;
				}
			}
		}

		/// <summary>
		/// Draws the chart into any Graphics at the given rectangle, with high-quality smoothing
		/// and ClearType text. Errors are shown in a message box instead of being thrown.
		/// </summary>
		public void PrintTo(Graphics graphics, Rectangle place, bool bInitFont, bool bRight)
		{
			try
			{
				Rectangle place1 = (Rectangle)place;
				
				graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
				graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
				graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

				Rectangle newr = new Rectangle(place1.Location, place1.Size);
				// The client size is set to the rectangle's size so the chart lays itself out to
				// fit it; it is put back afterwards only if InitPrint captured a size.
				base.ClientSize = newr.Size;
				this.Chart.Draw(graphics, newr);
				
				if(m_ChartSize != Size.Empty)
					base.ClientSize = m_ChartSize;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Print Chart Error: " + CommonFunctions.ErrorDescription(ex), "Run Report", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);			
			}
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ReportChartPerfMeas
			// 

			((TChart)this).Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Depth.LabelsAsSeriesTitles = true;
			((TChart)this).Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.DepthTop.LabelsAsSeriesTitles = true;
			((TChart)this).Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Footer.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Footer.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Header.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Header.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Legend.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Legend.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Legend.Title.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Panel.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Panel.Bevel.StringColorTwo = "FF808080";
			((TChart)this).SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).SubFooter.Bevel.StringColorTwo = "FF808080";
			((TChart)this).SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).SubHeader.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Walls.Back.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Walls.Left.Bevel.StringColorTwo = "FF808080";
			((TChart)this).Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			((TChart)this).Walls.Right.Bevel.StringColorTwo = "FF808080";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
