/*
 * Draws a style-analysis bar chart on a TeeChart control. Five bar series, one per metric group,
 * sit side by side in fixed colors, and a horizontal series draws a zero line with one point per
 * bar. Fill takes one row of text fields, parses each into a two-decimal float, rebuilds every
 * series and pads the left axis by a margin derived from pixels; FillExample shows placeholder
 * bars with captions only. A legend click raises ShowHideGroup once per bar series, rebuilds the
 * zero line for the active bars and repeats the axis padding. Printing is bracketed: InitPrint
 * saves the screen size and hides the legend checkboxes, PrintTo draws at the target size and
 * restores the saved size, and EndPrint shows the checkboxes again.
 */
using System;
using Steema.TeeChart.Drawing;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing;
using System.ComponentModel;
using Steema.TeeChart.Tools;

namespace PMReports
{
  /// <summary>
  /// Chart control whose series are created in InitializeComponent and styled in the constructor;
  /// the five Bar fields and horizLine1 must exist before any other member uses them.
  /// </summary>
  public class ReportChartSA : TChart
  {
    // Colors to use for each group of bars.
    private static Color PROFITOBILITY_COLOR = System.Drawing.Color.Purple;
    private static Color MARKET_COLOR = System.Drawing.Color.DarkGoldenrod;
    private static Color LEVERAGE_COLOR = System.Drawing.Color.Blue;
    private static Color VALUE_COLOR = System.Drawing.Color.Green;
    private static Color GROWTH_COLOR = System.Drawing.Color.Red;
  
    #region  Designer generated code

    /// <summary>
    /// InitializeComponent must run first because it creates the series objects that the rest of
    /// the constructor colors and styles.
    /// </summary>
    public ReportChartSA() : base()
    {

      //This call is required by the Windows Form Designer.
      InitializeComponent();

      this.Panel.MarginLeft = 0;
      // Each group color is used twice: as the series color set here and as the per-point color
      // passed to every Add in Fill and FillExample, so changing a color field changes both.
      this.barProfitobility.Color = PROFITOBILITY_COLOR;
      this.barMarket.Color = MARKET_COLOR;
      this.barValues.Color = VALUE_COLOR;
      this.barGrowth.Color = GROWTH_COLOR;
      this.barLeverage.Color = LEVERAGE_COLOR;

      this.Series.Add(this.barProfitobility);
      this.Series.Add(this.barMarket);
      this.Series.Add(this.barValues);
      this.Series.Add(this.barGrowth);
      this.Series.Add(this.barLeverage);
      // The bound Count - 1 leaves the last entry of Series unstyled, and the cast to Bar below
      // requires every earlier entry to be a Bar, so the non-bar zero line has to stay at the end
      // of the collection.
      for (int i = 0; i < this.Series.Count - 1; i++)
      {
        Series[i].Marks.Symbol.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
        Series[i].Marks.Symbol.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
        Series[i].Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
        Series[i].Marks.Symbol.Bevel.StringColorTwo = "FF808080";

        Series[i].Marks.Symbol.Shadow.Visible = false;
        ((Bar)Series[i]).MultiBar = MultiBars.SideAll;
        Series[i].Marks.MultiLine = true;
        // Marks
        Series[i].Marks.Brush.Visible = false;

        Series[i].Marks.Arrow.Visible = false;
        Series[i].Marks.Brush.Visible = false;
        Series[i].Marks.Clip = true;
        Series[i].Marks.Shadow.Visible = false;
        // LabelValue shows each point's label together with its value; FillExample switches this
        // to Label so its placeholder heights stay hidden.
        Series[i].Marks.Style = MarksStyles.LabelValue;
        Series[i].Marks.ArrowLength = 14;
        Series[i].Marks.FontSeriesColor = false;
        Series[i].Marks.Font.Color = System.Drawing.Color.Black;

        // Bar
        Series[i].ShowInLegend = true;
        // These data-member names matter only when a series is bound to a data source; Fill and
        // FillExample add their points directly.
        Series[i].XValues.DataMember = "X";
        Series[i].XValues.Order = ValueListOrder.Ascending;
        Series[i].Marks.MultiLine = true;
        Series[i].Marks.Pen.Visible = false;
        Series[i].YValues.DataMember = "Bar";
      }
      this.horizLine1.Active = true;
      // Keeping the zero line out of the legend means it gets no checkbox, so the user cannot
      // toggle it the way the bar groups can.
      this.horizLine1.ShowInLegend = false;
      this.horizLine1.Brush.Color = Color.FromArgb(0, 0, 0);
      this.horizLine1.Color = Color.FromArgb(0, 0, 0);
      this.horizLine1.ColorEach = false;
      this.horizLine1.LinePen.Color = Color.FromArgb(105, 103, 103);
      this.horizLine1.Marks.Bevel.StringColorOne = "FFFFFFFF";
      this.horizLine1.Marks.Bevel.StringColorTwo = "FF808080";

      this.horizLine1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
      this.horizLine1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
      this.horizLine1.Title = "horizLine1";
      this.horizLine1.LinePen.Width = 2;
    }
    #endregion

    /// <summary>
    /// Builds a preview: every group gets its captioned points at a token height of 0.005, and the
    /// marks show labels only, so bar positions and captions appear without real data. The
    /// activation loop starts at 1, so the first entry in Series keeps whatever Active state it
    /// already had.
    /// </summary>
    public void FillExample()
    {
      for (int i = 1; i < this.Series.Count; i++)
      {
        this.Series[i].Active = true;
      }
      // Both the series and its YValues list are cleared so that no old point survives before the
      // new ones are added.
      this.barValues.Clear();
      this.barValues.YValues.Clear();
      this.barGrowth.Clear();
      this.barGrowth.YValues.Clear();
      this.barProfitobility.Clear();
      this.barProfitobility.YValues.Clear();
      this.barLeverage.Clear();
      this.barLeverage.YValues.Clear();
      this.barMarket.Clear();
      this.barMarket.YValues.Clear();
      this.barValues.Marks.Style = MarksStyles.Label;
      this.barGrowth.Marks.Style = MarksStyles.Label;
      this.barProfitobility.Marks.Style = MarksStyles.Label;
      this.barLeverage.Marks.Style = MarksStyles.Label;
      this.barMarket.Marks.Style = MarksStyles.Label;

      // Don't show labels on the y-axis.
      this.Axes.Left.Labels.Visible = false;

      // Twenty points in all (4 profitability, 2 market, 6 value, 6 growth, 2 leverage), with the
      // same captions Fill uses; each \n breaks the mark text onto a new line, which MultiLine
      // allows.
      barProfitobility.Add(0.005, "Gross\nMargin", PROFITOBILITY_COLOR);
      barProfitobility.Add(0.005, "EBIT\nMgn\nTTM", PROFITOBILITY_COLOR);
      barProfitobility.Add(0.005, "Net Mgn\nTTM", PROFITOBILITY_COLOR);
      barProfitobility.Add(0.005, "ROE\nTTM", PROFITOBILITY_COLOR);
      barMarket.Add(0.005, "Beta vs\nSP5 60\nMonth", MARKET_COLOR);
      barMarket.Add(0.005, "Mkt Cap\n($ Mil)", MARKET_COLOR);
      barValues.Add(0.005, "Book\nto Price\nTTM", VALUE_COLOR);
      barValues.Add(0.005, "Div Yld\nInd", VALUE_COLOR);
      barValues.Add(0.005, "EPS\nYield", VALUE_COLOR);
      barValues.Add(0.005, "CF\nYield", VALUE_COLOR);
      barValues.Add(0.005, "Sales/\nPrice\nTTM", VALUE_COLOR);
      barValues.Add(0.005, "EBITDA/\nPrice\nTTM", VALUE_COLOR);
      barGrowth.Add(0.005, "Dorvera\nRank", GROWTH_COLOR);
      barGrowth.Add(0.005, "EPS FY1\nChg\n13 Wks", GROWTH_COLOR);
      barGrowth.Add(0.005, "Sls FY1\nChg\n13 Wks", GROWTH_COLOR);
      barGrowth.Add(0.005, "Sls TTM\nGR 5 Yr LS", GROWTH_COLOR);
      barGrowth.Add(0.005, "EPS GR\n5 Yr\nLS", GROWTH_COLOR);
      barGrowth.Add(0.005, "Est 1 Yr\nEPS GR\n(FY1/FY0)", GROWTH_COLOR);
      barLeverage.Add(0.005, "Tot Cap/\nLTD", LEVERAGE_COLOR);
      barLeverage.Add(0.005, "Tot Cap/\nTot Debt", LEVERAGE_COLOR);
    }

    /// <summary>
    /// Returns false and leaves the chart untouched when fewer than 21 fields arrive. Otherwise it
    /// reads 20 fields at offsets 0 to 5 from each group's start column, so every start column plus
    /// its offset must fall inside the array.
    /// </summary>
    public bool Fill(string[] aDta)
    {
      if (aDta.Length < 21)
      {
        return false;
      }

      // Layout stays suspended while all the series are rebuilt and is resumed only after the axis
      // range has been set.
      this.SuspendLayout();

      // Turning off automatic scaling keeps TeeChart from replacing the Maximum and Minimum that
      // are computed below.
      this.Axes.Left.Automatic = false;
      this.Axes.Left.AutomaticMaximum = false;
      this.Axes.Left.AutomaticMinimum = false;

      this.barValues.Clear();
      this.barValues.YValues.Clear();
      this.barGrowth.Clear();
      this.barGrowth.YValues.Clear();
      this.barProfitobility.Clear();
      this.barProfitobility.YValues.Clear();
      this.barLeverage.Clear();
      this.barLeverage.YValues.Clear();
      this.barMarket.Clear();
      this.barMarket.YValues.Clear();
      this.horizLine1.Clear();
      this.horizLine1.YValues.Clear();
      // Reused for every field; TryParseNullable resets it on each call, so a failed parse yields
      // null rather than the previous field's value.
      float? fVal;

      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_PROFITABILITY_COL], out fVal);
      barProfitobility.Add(fVal, "Gross\nMargin", PROFITOBILITY_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_PROFITABILITY_COL + 1], out fVal);
      barProfitobility.Add(fVal, "EBIT\nMgn\nTTM", PROFITOBILITY_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_PROFITABILITY_COL + 2], out fVal);
      barProfitobility.Add(fVal, "Net Mgn\nTTM", PROFITOBILITY_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_PROFITABILITY_COL + 3], out fVal);
      barProfitobility.Add(fVal, "ROE\nTTM", PROFITOBILITY_COLOR);

      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_MARKET_COL], out fVal);
      barMarket.Add(fVal, "Beta vs\nSP5 60\nMonth", MARKET_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_MARKET_COL + 1], out fVal);
      barMarket.Add(fVal, "Mkt Cap\n($ Mil)", MARKET_COLOR);

      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL], out fVal);
      barValues.Add(fVal, "Book\nto Price\nTTM", VALUE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL + 1], out fVal);
      barValues.Add(fVal, "Div Yld\nInd", VALUE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL + 2], out fVal);
      barValues.Add(fVal, "EPS\nYield", VALUE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL + 3], out fVal);
      barValues.Add(fVal, "CF\nYield", VALUE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL + 4], out fVal);
      barValues.Add(fVal, "Sales/\nPrice\nTTM", VALUE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_VALUE_COL + 5], out fVal);
      barValues.Add(fVal, "EBITDA/\nPrice\nTTM", VALUE_COLOR);

      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL], out fVal);
      barGrowth.Add(fVal, "Dorvera\nRank", GROWTH_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL + 1], out fVal);
      barGrowth.Add(fVal, "EPS FY1\nChg\n13 Wks", GROWTH_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL + 2], out fVal);
      barGrowth.Add(fVal, "Sls FY1\nChg \n13 Wks", GROWTH_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL + 3], out fVal);
      barGrowth.Add(fVal, "Sls TTM\nGR\n5 Yr LS", GROWTH_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL + 4], out fVal);
      barGrowth.Add(fVal, "EPS GR\n5 Yr LS", GROWTH_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_GROWTH_COL + 5], out fVal);
      barGrowth.Add(fVal, "Est 1 Yr\nEPS GR\n(FY1/FY0)", GROWTH_COLOR);

      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_LEVERAGE_COL], out fVal);
      barLeverage.Add(fVal, "Tot Cap/\nLTD", LEVERAGE_COLOR);
      TryParseNullable(aDta[CreateEditStyleAnalysisReport.START_LEVERAGE_COL + 1], out fVal);
      barLeverage.Add(fVal, "Tot Cap/\nTot Debt", LEVERAGE_COLOR);

      // Draw a line at zero on the y-axis.
      int totalSeriesXValues = this.barProfitobility.XValues.Count
        + this.barMarket.XValues.Count
        + this.barValues.XValues.Count
        + this.barGrowth.XValues.Count
        + this.barLeverage.XValues.Count;
      // One zero-line point per bar point, at x = 0 to count - 1; after a full Fill the count is
      // 20, giving points at x = 0 through 19.
      for (int i = 0; i < totalSeriesXValues; i++)
      {
        this.horizLine1.Add(i, 0, Color.Black);
      }

      // Leave a little space at the top and bottom of the left axis.
      const double SPACE_TO_LEAVE_AT_EDGE = 2 * 7.0;

      // Pixels per data unit: the control height minus three legend heights, divided by the axis
      // maximum plus the absolute minimum. For example, height 387, legend 29, max 40 and min -20
      // give 300 / 60 = 5 pixels per unit.
      double lHeightPerDataRange = (this.Height - (3 * this.Legend.Height)) / (this.Axes.Left.MaxYValue + Math.Abs(this.Axes.Left.MinYValue));
      double lDataRangeForSpace = SPACE_TO_LEAVE_AT_EDGE;
      // Converts the 14-pixel margin into data units with a floor of 0.5. At 5 pixels per unit
      // that is 14 / 5 = 2.8, so the axis runs from -22.8 to 42.8; at 100 pixels per unit, 0.14 is
      // raised to 0.5. If max and min are both 0 and the height term is positive, the quotient is
      // infinite and the margin becomes 0.5.
      lDataRangeForSpace = Math.Max(0.5, lDataRangeForSpace / lHeightPerDataRange);

      this.Axes.Left.Maximum = this.Axes.Left.MaxYValue + lDataRangeForSpace;
      this.Axes.Left.Minimum = this.Axes.Left.MinYValue - lDataRangeForSpace;
      // The label step is fixed at 0.2 data units whatever the data range is.
      this.Axes.Left.Increment = .2;

      this.ResumeLayout(false);

      // Make the labels below the x-axis all black.
      foreach (Series ser in this.Series)
      {
        // Every series, the zero line included, gets black mark text after the rebuild.
        ser.Marks.Font.Color = Color.Black;
      }

      return true;
    }
    /// <summary>
    /// Always assigns f first, so callers get null for a null string or for text that
    /// float.TryParse rejects under the current culture. Accepted values are rounded to two
    /// decimals, so "0.12345" becomes 0.12.
    /// </summary>
    private void TryParseNullable(string s, out float? f)
    {
      f = null;

      if (s == null)
        return;

      float result;
      if (float.TryParse(s, out result))
        f = (float)Math.Round(result, 2);
    }

    //--------------------------------------------------------------------------------------

    public bool InitPrint()
    {
      // Records the screen size for PrintTo to restore; this method always returns true.
      m_ChartSize = new Size(this.ClientSize.Width, this.ClientSize.Height);
      // The checkboxes stay hidden for every PrintTo call until EndPrint turns them back on.
      this.Legend.CheckBoxes = false;
      return true;
    }

    //--------------------------------------------------------------------------------------

    public void EndPrint()
    {
      this.Legend.CheckBoxes = true;
    }

    //--------------------------------------------------------------------------------------

    public void PrintTo(Graphics graphics, Rectangle place)
    {
      try
      {
        // These quality settings are left on the caller's Graphics object after this method
        // returns.
        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
        Rectangle chartRect = place;

        // The control is resized to the target rectangle first, so the chart lays itself out at
        // print dimensions before drawing straight onto graphics.
        this.ClientSize = chartRect.Size;
        this.Chart.Draw(graphics, chartRect);

        if (m_ChartSize != Size.Empty)
        {
          this.ClientSize = m_ChartSize;
        }
      }
      catch (Exception objException)
      {
        // Any failure while drawing is shown in a message box instead of being rethrown to the
        // caller.
        MessageBox.Show("Print Chart Error: " + CommonFunctions.ErrorDescription(objException),
            "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
    }
    /// <summary>
    /// Raised by the legend-click handler once for every bar series, carrying the series' ToString
    /// result and its Active flag.
    /// </summary>
    public delegate void ShowHideGroupHandler(object sender, GroupHideShowEventArgs e);
    public event ShowHideGroupHandler ShowHideGroup;
    /// <summary>
    /// Runs after a legend click, when the checkboxes may have changed which bars are active. It
    /// reports the state of every bar group, not only the clicked one, then sums the point counts
    /// of the active bars; with Market (2) and Leverage (2) switched off, 4 + 6 + 6 = 16 zero-line
    /// points are rebuilt. The axis padding reuses Fill's formula, but Increment is left as it was.
    /// </summary>
    private void ReportChartSA_ClickLegend(object sender, MouseEventArgs e)
    {
      int lRow=0;
      foreach(Series ser in this.Series)
      {
        if(ser is Bar)
        {
          if(this.ShowHideGroup != null)
            ShowHideGroup(this, new GroupHideShowEventArgs(ser.ToString(), ser.Active));
          if(ser.Active)
            lRow += ((Bar)ser).XValues.Count;
        }
        // Applied to every series, not only to the bars.
        ser.Marks.Font.Color = Color.Black;
      }
      //  Clear the zero line and re-create according to the number of bars shown.
      this.horizLine1.Clear();
      this.horizLine1.YValues.Clear();
      for(int ctr = 0; ctr < lRow; ctr++)
        this.horizLine1.Add(ctr, 0, Color.Black);

      //  Repeat of code in Fill to set the left axis min and max and resize the graph.
      double lHeightPerDataRange = (this.Height - (3 * this.Legend.Height)) / (this.Axes.Left.MaxYValue + Math.Abs(this.Axes.Left.MinYValue));
      const double SPACE_TO_LEAVE_AT_EDGE = 2 * 7.0;
      double lDataRangeForSpace = SPACE_TO_LEAVE_AT_EDGE;
      lDataRangeForSpace=Math.Max(.5, lDataRangeForSpace/lHeightPerDataRange);

      this.Axes.Left.Maximum = this.Axes.Left.MaxYValue + lDataRangeForSpace;
      this.Axes.Left.Minimum = this.Axes.Left.MinYValue-lDataRangeForSpace;
      return;
    }

    #region "Data Members"
    private Steema.TeeChart.Styles.Bar barValues;
    private Steema.TeeChart.Styles.Bar barGrowth;
    private Steema.TeeChart.Styles.Bar barProfitobility;
    private Steema.TeeChart.Styles.Bar barLeverage;
    private Steema.TeeChart.Styles.Bar barMarket;
    /// <summary>
    /// The zero-line series; Fill and the legend-click handler both rebuild it with one point per
    /// shown bar.
    /// </summary>
    private Steema.TeeChart.Styles.HorizLine horizLine1;
    /// <summary>
    /// Stays Size.Empty until InitPrint runs; PrintTo restores the control to this size only when
    /// it is not empty.
    /// </summary>
    private Size m_ChartSize = Size.Empty;
    #endregion
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Nothing in this class assigns components, so this branch is skipped and only the base
      // TeeChart cleanup runs.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportChartSA));
      this.barValues = new Steema.TeeChart.Styles.Bar();
      this.barGrowth = new Steema.TeeChart.Styles.Bar();
      this.barProfitobility = new Steema.TeeChart.Styles.Bar();
      this.barLeverage = new Steema.TeeChart.Styles.Bar();
      this.barMarket = new Steema.TeeChart.Styles.Bar();
      this.horizLine1 = new Steema.TeeChart.Styles.HorizLine();
      this.SuspendLayout();
      // 
      // barValues
      // 
      this.barValues.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
      this.barValues.Title = "Values";
      // 
      // barGrowth
      // 
      this.barGrowth.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
      this.barGrowth.Title = "Growth";
      // 
      // barProfitobility
      // 
      this.barProfitobility.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
      this.barProfitobility.Title = "Profitability";
      // 
      // barLeverage
      // 
      this.barLeverage.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
      this.barLeverage.Title = "Leverage";
      // 
      // barMarket
      // 
      this.barMarket.BarStyle = Steema.TeeChart.Styles.BarStyles.Cylinder;
      this.barMarket.Title = "Market";
      // 
      // horizLine1
      // 
      this.horizLine1.Title = "horizLine1";
      // 
      // Aspect
      // 
      this.Aspect.ColorPaletteIndex = -1;
      this.Aspect.Elevation = 315;
      this.Aspect.ElevationFloat = 315;
      this.Aspect.HorizOffset = 12;
      this.Aspect.HorizOffsetFloat = 12;
      this.Aspect.Orthogonal = false;
      this.Aspect.Perspective = 0;
      this.Aspect.Rotation = 360;
      this.Aspect.RotationFloat = 360;
      this.Aspect.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
      this.Aspect.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
      this.Aspect.View3D = false;
      this.Aspect.ZoomText = false;
      // 
      // Axes
      // 
      this.Axes.Bottom.AxisPen.Visible = false;
      this.Axes.Bottom.Labels.Angle = 45;
      this.Axes.Bottom.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Bottom.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.Bottom.Labels.Font.Name = "Arial Narrow";
      this.Axes.Bottom.Labels.Font.Underline = true;
      this.Axes.Bottom.Labels.Separation = 0;
      this.Axes.Bottom.Labels.Visible = false;
      this.Axes.Bottom.PositionUnits = Steema.TeeChart.PositionUnits.Pixels;
      this.Axes.Bottom.Ticks.Visible = false;
      this.Axes.Bottom.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Bottom.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
      this.Axes.Depth.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Depth.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.Depth.LabelsAsSeriesTitles = true;
      this.Axes.Depth.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Depth.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
      this.Axes.DepthTop.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.DepthTop.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.DepthTop.LabelsAsSeriesTitles = true;
      this.Axes.DepthTop.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.DepthTop.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
      this.Axes.Left.Automatic = false;
      this.Axes.Left.AutomaticMaximum = false;
      this.Axes.Left.AutomaticMinimum = false;
      this.Axes.Left.AxisPen.Width = 1;
      this.Axes.Left.Grid.Transparency = 50;
      this.Axes.Left.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Left.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.Left.Labels.Font.Shadow.Brush.Color = Color.FromArgb(247, 247, 247);
      this.Axes.Left.Labels.Font.Shadow.Visible = true;
      this.Axes.Left.Labels.Font.Size = 6;
      this.Axes.Left.Labels.Font.SizeFloat = 6;
      this.Axes.Left.Labels.ValueFormat = "0.00";
      this.Axes.Left.MinorTicks.Visible = false;
      this.Axes.Left.Ticks.Visible = false;
      this.Axes.Left.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Left.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
      this.Axes.Right.Grid.Visible = false;
      this.Axes.Right.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Right.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.Right.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Right.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
      this.Axes.Top.Labels.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Top.Labels.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
      this.Axes.Top.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Axes.Top.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
      // 
      // tChart1
      // 
      this.BackColor = System.Drawing.Color.Transparent;
      this.Footer.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Footer.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Footer.Bevel.StringColorOne = "FFFFFFFF";
      this.Footer.Bevel.StringColorTwo = "FF808080";
      this.Header.Bevel.ColorOne = Color.FromArgb(128, 0, 0);
      this.Header.Bevel.ColorTwo = Color.FromArgb(128, 64, 64);
      this.Header.Bevel.Inner = Steema.TeeChart.Drawing.BevelStyles.Raised;
      this.Header.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.Lowered;
      this.Header.Bevel.StringColorOne = "FF800000";
      this.Header.Bevel.StringColorTwo = "FF804040";
      this.Header.Brush.Gradient.Visible = true;
      this.Header.Font.Name = "Arial";
      this.Header.Font.Shadow.Brush.Color = Color.FromArgb(235, 192, 0, 0);
      this.Header.Font.Shadow.Brush.Gradient.Transparency = 8;
      this.Header.Font.Shadow.Smooth = true;
      this.Header.Font.Shadow.SmoothBlur = -75;
      this.Header.Font.Shadow.Visible = true;
      this.Header.Shadow.Visible = true;
      this.Header.Visible = false;
      this.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
      this.Legend.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Legend.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Legend.Bevel.StringColorOne = "FFFFFFFF";
      this.Legend.Bevel.StringColorTwo = "FF808080";
      this.Legend.BorderRound = 8;
      this.Legend.Brush.Visible = false;
      this.Legend.CheckBoxes = true;
      this.Legend.DrawBehind = false;
      this.Legend.Font.Brush.Color = Color.FromArgb(30, 102, 2);
      this.Legend.Font.Shadow.Brush.Visible = false;
      this.Legend.FontSeriesColor = true;
      this.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
      this.Legend.Pen.Color = Color.FromArgb(41, 61, 98);
      this.Legend.Shadow.Brush.Visible = false;
      this.Legend.Shadow.Visible = false;
      this.Legend.ShapeStyle = Steema.TeeChart.Drawing.TextShapeStyle.RoundRectangle;
      this.Legend.Symbol.Continous = true;
      this.Legend.Symbol.Squared = true;
      this.Legend.Symbol.Visible = false;
      this.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
      this.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
      this.Legend.Title.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Legend.Title.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
      this.Legend.Title.Bevel.StringColorTwo = "FF808080";
      this.Legend.Title.Lines = new string[] {
        "ttttt"};
      this.Legend.Transparent = true;
      this.Legend.VertSpacing = 1;
      this.Location = new System.Drawing.Point(9, 44);
      this.Margin = new System.Windows.Forms.Padding(0);
      this.Name = "tChart1";
      this.Panel.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Panel.Bevel.ColorTwo = Color.FromArgb(255, 255, 255);
      this.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
      this.Panel.Bevel.StringColorOne = "FFFFFFFF";
      this.Panel.Bevel.StringColorTwo = "FFFFFFFF";
      this.Panel.Brush.Color = System.Drawing.Color.White;
      this.Panel.Brush.Gradient.Visible = false;
      this.Series.Add(this.barProfitobility);
      this.Series.Add(this.barMarket);
      this.Series.Add(this.barValues);
      this.Series.Add(this.barGrowth);
      this.Series.Add(this.barLeverage);
      this.Series.Add(this.horizLine1);
      this.Size = new System.Drawing.Size(1527, 387);
      this.SubFooter.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.SubFooter.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
      this.SubFooter.Bevel.StringColorTwo = "FF808080";
      this.SubHeader.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.SubHeader.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
      this.SubHeader.Bevel.StringColorTwo = "FF808080";
      this.TabIndex = 6;
      this.Walls.Back.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Walls.Back.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
      this.Walls.Back.Bevel.StringColorTwo = "FF808080";
      this.Walls.Back.Visible = false;
      this.Walls.Bottom.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Walls.Bottom.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
      this.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
      this.Walls.Left.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Walls.Left.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
      this.Walls.Left.Bevel.StringColorTwo = "FF808080";
      this.Walls.Left.Visible = false;
      this.Walls.Right.Bevel.ColorOne = Color.FromArgb(255, 255, 255);
      this.Walls.Right.Bevel.ColorTwo = Color.FromArgb(128, 128, 128);
      this.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
      this.Walls.Right.Bevel.StringColorTwo = "FF808080";
      this.Walls.Visible = false;
      this.Zoom.Pen.Visible = false;
      this.ClickLegend += new System.Windows.Forms.MouseEventHandler(this.ReportChartSA_ClickLegend);
      this.ResumeLayout(false);

    }
    #endregion

  }  
}
