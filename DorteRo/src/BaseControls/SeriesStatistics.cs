/*
 * Shows summary figures for chart line series in a spreadsheet grid, one row per series: high,
 * low, median, current value, optional cumulative and annualized returns, and the start and end
 * dates. Callers wrap a batch of rows between StartEdit and EndEdit. StartEdit cuts the sheet back
 * to its two hidden rows. Each FillStatisticsInfoToSpread call appends a row through
 * PrepareSpreadRow and formats numbers with FormatValue. EndEdit decides which return columns to
 * show, refits the table and locks the sheet. panelStatistic_Resize scales and centres the table
 * in its panel, and clicks on underlined titles open a list dialog chosen by the SeriesMetaData
 * stored in the title cell's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.BaseControls
{

	/// <summary>
	/// Rows 0 and 1 of the sheet are zero-height placeholders, so data rows begin at index 2;
	/// EndEdit, MouseMove and CellClick all rely on that layout.
	/// </summary>
	public class SeriesStatistics : UserControl {
		
		/// <summary>
		/// Captured once in the constructor so MouseMove can put back the spread's original normal
		/// cursor after showing the hand.
		/// </summary>
		private Cursor defaultCursor;
		/// <summary>
		/// Direction of the next header sort; true means the next click on row 0 sorts ascending.
		/// </summary>
		private bool sortAscendingCol = true;
		private int lastSortedColumn = -1;
		/// <summary>
		/// Only checked against CustomChartPriceActionHolder, which makes return figures also
		/// require " price " in the row title.
		/// </summary>
		public BaseHolderControl holder;
		/// <summary>
		/// Read at construction, at each StartEdit and at each fill to set the Base column's
		/// visibility; it also enables the "X" mark for an all-zero series.
		/// </summary>
		public bool itIsPriceActionBase = false;

		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.Panel panelStatistic;
		public FarPoint.Win.Spread.FpSpread fpSpreadStatistics;
		private FarPoint.Win.Spread.SheetView fpSpreadStatistics_Sheet1;

		public SeriesStatistics() 
		{
			InitializeComponent();
			// Read before any SetCursor call, so it holds the cursor the spread had from
			// InitializeComponent.
			defaultCursor = fpSpreadStatistics.GetCursor(CursorType.Normal);
			// Matches the 20-pixel header that EndEdit uses when no return column is shown.
			fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height = 20;
			// The return columns start hidden until EndEdit finds a value for them.
			fpSpreadStatistics.Sheets[0].Columns[6].Visible = false;
			fpSpreadStatistics.Sheets[0].Columns[7].Visible = false;
			// itIsPriceActionBase is still false at construction, so Base stays hidden until the
			// caller sets the flag and a fill or StartEdit runs.
			fpSpreadStatistics.Sheets[0].Columns[1].Visible = itIsPriceActionBase;
			// InitializeComponent creates four rows; cutting to two leaves only the hidden
			// placeholder rows.
			fpSpreadStatistics.Sheets[0].RowCount = 2;
			// Starts with the regular palette; a caller that places the control in a report calls
			// this again with partOfReport.
			SetThemesAndColorPalette(BaseHolderControl.whoIam.regular);
		}

		public void SetThemesAndColorPalette(BaseHolderControl.whoIam whoI)
		{
			Color colorPalete = CommonFunctions.commonPalete.backColor;
			// Report placement uses the report palette; everything else uses the common one.
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				colorPalete = CommonFunctions.commonReportPalete.backColor;
			}
			// Panel, sheet gray area and spread all take the same colour, so the space around the
			// zoomed, centred table matches the panel.
			panelStatistic.BackColor = colorPalete;
			fpSpreadStatistics.Sheets[0].GrayAreaBackColor = colorPalete;
			fpSpreadStatistics.BackColor = colorPalete;
			this.Invalidate();
		}

		/// <summary>
		/// This clears all data rows and unlocks the sheet for filling. It must be paired with
		/// EndEdit, which resumes the layout and makes the sheet read-only again.
		/// </summary>
		public void StartEdit() {

			// Balanced by ResumeLayout in EndEdit, which holds layout off while the rows are
			// appended.
			fpSpreadStatistics.SuspendLayout();
			// Cells can be written while the sheet is in Normal mode; EndEdit switches back to
			// ReadOnly.
			fpSpreadStatistics.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
			// Dropping to two rows discards every data row from the previous batch, together with
			// its values, fonts and Tag metadata.
			fpSpreadStatistics.Sheets[0].RowCount = 2;
			fpSpreadStatistics.Sheets[0].Columns[1].Visible = itIsPriceActionBase;
		}

		/// <summary>
		/// Finishes a batch started by StartEdit: scans the data rows, sets return-column
		/// visibility and header height, refits the table, resumes layout and makes the sheet
		/// read-only.
		/// </summary>
		public void EndEdit()
		{
			// The return columns and the taller header are shown only if at least one data row
			// holds a non-blank return.
			bool itIsCumRetEmpty = true;
			bool itIsAnnRetEmpty = true;
			// Once both flags turn false the cell reads stop, but the loop still runs to the last
			// row.
			for (int i = 2; i < fpSpreadStatistics.Sheets[0].RowCount; i++) {  // First and second rows contain headers and chart values; we should not use them
				if ( itIsCumRetEmpty ) {
					// Every data row must hold a string here. A row with a null value would throw
					// on Trim.
					string cumRet = (string)(fpSpreadStatistics.Sheets[0].Cells[i, 6].Value);
					if (cumRet.Trim().Length > 0) {
						itIsCumRetEmpty = false;
					}
				}
				if (itIsAnnRetEmpty)
				{
					string annRet = (string)(fpSpreadStatistics.Sheets[0].Cells[i, 7].Value);
					if (annRet.Trim().Length > 0)
					{
						itIsAnnRetEmpty = false;
					}
				}
			}
			fpSpreadStatistics.Sheets[0].Columns[6].Visible = !itIsCumRetEmpty;
			fpSpreadStatistics.Sheets[0].Columns[7].Visible = !itIsAnnRetEmpty;
			if (!itIsCumRetEmpty || !itIsAnnRetEmpty) {
				fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height = 35;
			} else {
				fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height = 20;
			}
			// The fit runs after the column visibility above is set, because panelStatistic_Resize
			// picks its header height from columns 6 and 7.
			panelStatistic_Resize(null, null);
			fpSpreadStatistics.ResumeLayout(true);
			// The sheet stays read-only until the next StartEdit.
			fpSpreadStatistics.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
		}

		/// <summary>
		/// The statistics of a series of the context's own ticker, without index codes and return data.
		/// </summary>
		public void FillStatisticsInfoToSpread(Steema.TeeChart.TChart chart, Steema.TeeChart.Styles.Series series, bool itIsAgregate,
											   bool itIsPerformance, ContextBase context, System.Drawing.Point location)
		{
			// Short form with no group codes and no request arrays, so the return block is skipped
			// and columns 6 and 7 stay blank for this row. The frequency falls back to monthly and
			// the ticker to an empty string when context is null, and returns-performance is
			// false.
			FillStatisticsInfoToSpread(chart, series, itIsAgregate, itIsPerformance, context, location,
				null, null, null, null, null,
				context != null ? context.HistoryFrequency : KeyStatsCommonRequest.Frequency.monthly,
				null, null, null, null, false, null,
				context != null ? context.ticker : string.Empty);
		}

		/// <summary>
		/// Appends one row for a Line series and must run between StartEdit and EndEdit. It reads
		/// the statistics text of a new SeriesStats tool to find which figures exist and takes the
		/// values from the series itself. It stores click metadata in the title cell, builds the
		/// display title, fills figures, returns and dates, widens columns and clears sort
		/// indicators.
		/// </summary>
		public void FillStatisticsInfoToSpread(Steema.TeeChart.TChart chart, Steema.TeeChart.Styles.Series series, bool itIsAgregate,
											   bool itIsPerformance, ContextBase context, System.Drawing.Point location,
											   string dorveraCode, string dorveraSectorIndex, string dorveraMindIndex,
											   string dorveraXIndIndex, string GSectorIndex, KeyStatsCommonRequest.Frequency frequency,
											   System.Data.DataRow[] reqPandDDate, System.Data.DataRow[] reqPandDValue, System.Data.DataRow[] reqPDate,
											   System.Data.DataRow[] reqPValue, bool itIsReturnsPerformance, DorteRo.ActionDescription action,
											   string in_ticker)
		{

			// Without a chart or its tool list no row is added and the sheet is left unchanged,
			// apart from the Base column visibility that is not yet set.
			if (series == null || series.Chart == null || series.Chart.Tools == null)
			{
				return;
			}
			fpSpreadStatistics.Sheets[0].Columns[1].Visible = itIsPriceActionBase;

			// Remove the statistics tools left on the chart
			for (int toolIndex = series.Chart.Tools.Count - 1; toolIndex >= 0; toolIndex--)
			{
				if (series.Chart.Tools[toolIndex] is SeriesStats)
				{
					SeriesStats oldStats = (SeriesStats)series.Chart.Tools[toolIndex];
					series.Chart.Tools.RemoveAt(toolIndex);
					oldStats.Dispose();
					oldStats = null;
				}
			}

			FarPoint.Win.Spread.FpSpread spread = fpSpreadStatistics;

			int statisticsRow = -1;
			// A series with one point or none gets no row at all, and EndEdit then sees fewer
			// rows.
			if (series.XValues.Count <= 1) {
				return;
			}

			SeriesStats stats = null;
			Steema.TeeChart.Styles.Line line = null;

			// The statistics text from this tool decides only which labelled figures are written;
			// the numbers come from the Line and from CommonFunctions.
			stats = new SeriesStats(series.Chart);
			// The series must be a Line, or this cast throws.
			line = (Steema.TeeChart.Styles.Line)series;

			string sStatistics = null;

			stats.Series = line;

			// If the tool cannot produce statistics, the method returns before any row is added.
			try
			{
				// Reading Statistics may throw; the catch returns before PrepareSpreadRow, so a
				// failure leaves no half-filled row.
				sStatistics = stats.Statistics;
			} 
			catch (Exception)
			{
				return;
			}
			// A peer-group row uses the literal "PeerGroup" as its ticker for the composite
			// lookup, the name lookups, the title replacement and the stored mainTicker.
			if (dorveraCode == "PeerGroup")
			{
				in_ticker = "PeerGroup";
			}
			string compositeTicker = CommonFunctions.GetCompositeStandardTickerByCustomTicker(in_ticker);
			// The passed itIsAgregate is discarded. A row counts as an aggregate only when the
			// ticker maps to a composite. Peer groups are still underlined below, which makes
			// their title clickable.
			itIsAgregate = compositeTicker.Length > 0;
			// The row background takes the chart panel's brush colour. Peer-group rows are forced
			// to count as aggregates here, which underlines their title so it can be clicked.
			statisticsRow = PrepareSpreadRow(chart.Panel.Brush.Color, spread, line, (dorveraCode != "PeerGroup")?itIsAgregate:true);

			// An axis label format containing '%' means the values are fractions; FormatValue then
			// lets the percent format multiply by 100.
			bool percentValueFormat = series.GetVertAxis.Labels.ValueFormat.IndexOf("%") != -1;
			bool percentHeaderFormat = false;
			int percentHeaderFormatPos = chart.Header.Lines[0].IndexOf("%");
			int slashHeaderFormatPos = chart.Header.Lines[0].IndexOf("/");
			// The header counts as percent when it has a '%' and either no '/' or a '/' before the
			// '%'. For example, "A / % B" is percent and "% A / B" is not.
			if (slashHeaderFormatPos == -1 && percentHeaderFormatPos != -1)
			{
				percentHeaderFormat = true;
			}
			else if (slashHeaderFormatPos != -1 && percentHeaderFormatPos != -1 && slashHeaderFormatPos < percentHeaderFormatPos)
			{
				percentHeaderFormat = true;
			}
			bool inverted = series.GetVertAxis.Inverted;
			// Normalising "\r\n" to "\r" first gives one array entry per line whichever line
			// ending the tool uses.
			string[] statsStrings = sStatistics.Replace("\r\n","\r").Split('\r');

			string aux = null;
			if (inverted) {
				aux = string.Copy(statsStrings[1]);
				statsStrings[1] = string.Copy(statsStrings[2]);
				statsStrings[2] = string.Copy(aux);
			}
			double maxValue = 0, minValue = 0;

			SeriesMetaData md = new SeriesMetaData();
			if (context != null)
			{
				md.context = (ContextBase)context.Clone();
			}
			// The default click branch passes this on as tickerToSet.
			md.mainTicker = in_ticker;
			// Group codes are stored only for non-aggregates. An aggregate row therefore has a
			// null dorveraCode and takes the default branch of the click switch, which reads
			// md.context.ticker.
			if (!itIsAgregate)
			{
				if (dorveraCode != null)
				{
					md.dorveraCode = string.Copy(dorveraCode);
				}
				if (dorveraSectorIndex != null)
				{
					md.dorveraSectorIndex = string.Copy(dorveraSectorIndex);
				}
				if (dorveraMindIndex != null)
				{
					md.dorveraMindIndex = string.Copy(dorveraMindIndex);
				}
				if (dorveraXIndIndex != null)
				{
					md.dorveraXIndIndex = string.Copy(dorveraXIndIndex);
				}
				if (GSectorIndex != null)
				{
					md.GSectorIndex = string.Copy(GSectorIndex);
				}
			}
			// CellClick reads this tag from the title cell, and only when that cell's font is
			// underlined.
			spread.Sheets[0].Cells[statisticsRow, 0].Tag = md;
			
			// Replaces "Growth" to "Gr"
			string statisticName = series.Title.Replace("Growth", "Gr");
			// For an aggregate title without "S&P 500", the name is looked up as company, then
			// mutual fund, then ETF, then composite, and the first non-empty result is used. The
			// ticker in the title is replaced with "Name (TICKER)", so ticker ABC named Acme turns
			// "ABC Price" into "Acme (ABC) Price".
			if (itIsAgregate && statisticName.IndexOf("S&P 500", StringComparison.OrdinalIgnoreCase) == -1)
			{
				string name = CommonFunctions.GetCompanyName(in_ticker, false);
				if (name.Length == 0)
				{
					name = CommonFunctions.GetMFName(in_ticker);
				}
				if (name.Length == 0)
				{
					name = CommonFunctions.GetEtfName(in_ticker);
				}
				if (name.Length == 0)
				{
					name = CommonFunctions.GetCompositeNameByTicker(in_ticker);
				}
				if (name.Length > 0)
				{
					string newName = name;
					// If the found name already contains the ticker it is used as is, without a
					// second "(TICKER)".
					if (!newName.Contains(in_ticker))
					{
						newName = string.Format("{0} ({1})", name, in_ticker);
					}
					//only configure label if it does not already contain the name
					if (statisticName.IndexOf(newName) == -1)
					{
						statisticName = statisticName.Replace(in_ticker, newName);
					}
				}
			}
			else if (in_ticker.Trim().Length > 0 )
			{
				string customName = CommonFunctions.GetCompanyName(in_ticker, false);
				if (customName.Length == 0)
				{
					customName = CommonFunctions.GetMFName(in_ticker);
				}
				if (customName.Length == 0)
				{
					customName = CommonFunctions.GetEtfName(in_ticker);
				}
				if (customName.Length == 0)
				{
					customName = CommonFunctions.GetCompositeNameByTicker(in_ticker);
				}
				string name = customName;
				if (!name.Contains(in_ticker))
				{
					name = string.Format("{0} ({1})", customName, in_ticker);
				}
				//only configure label if it does not already contain the name
				if (statisticName.IndexOf(name) == -1)
				{
					statisticName = statisticName.Replace(in_ticker, name);
				}
			}
			//configure usual label without nickName
			int voltagePosition = statisticName.LastIndexOf(':');
			// Everything from the last ':' onward is dropped, so "X Price: y" becomes "X Price".
			if (voltagePosition != -1)
			{
				statisticName = statisticName.Substring(0, voltagePosition);
			}

			//If series is price action and statistics values equal zero, mark the base column
			if (itIsPriceActionBase && (series.YValues.Maximum == 0) && (series.YValues.Minimum == 0) && (series.YValues.First == 0) && (series.YValues.Last == 0))
			{
				spread.Sheets[0].Cells[statisticsRow, 1].Value = "X";
			}
			spread.Sheets[0].Cells[statisticsRow, 0].Value = statisticName;


			// Column widths only ever grow, with 10 pixels of padding, so a long title from an
			// earlier series keeps its width.
			float columnAuthoWidth = spread.Sheets[0].Columns[0].Width;
			// The preferred width is measured for the whole column through the cell's Column, so
			// it covers every row's text.
			float cellAuthWidth  = spread.Sheets[0].Cells[statisticsRow , 0].Column.GetPreferredWidth() + 10;
			if (cellAuthWidth > columnAuthoWidth)
			{
				spread.Sheets[0].Columns[0].Width = cellAuthWidth;
			}

			string sValue = null;
			for (int i = 0 ; i < statsStrings.Length ; i++) {
				// Labels are matched case-insensitively anywhere in a line. Lines without one of
				// the three labels are ignored, and a figure whose label never appears keeps the
				// empty string set by PrepareSpreadRow.
				if ( statsStrings[i].IndexOf("Maximum value:", StringComparison.OrdinalIgnoreCase) != -1 ) {
					// The value comes from the series rather than from the text, so the tool's own
					// number formatting plays no part.
					maxValue = line.MaxYValue();
					sValue = FormatValue(series, percentValueFormat, percentHeaderFormat, maxValue);
					// On an inverted axis the maximum goes to Low and the minimum to High. The
					// labels are matched by text, so their order does not matter.
					if (!inverted)
					{
						spread.Sheets[0].Cells[statisticsRow, 2].Value = sValue;
					}
					else
					{
						spread.Sheets[0].Cells[statisticsRow, 3].Value = sValue;						
					}
				} else if ( statsStrings[i].IndexOf("Minimum value:", StringComparison.OrdinalIgnoreCase) != -1 ) {
					minValue = line.MinYValue();
					sValue = FormatValue(series, percentValueFormat, percentHeaderFormat, minValue);
					if (!inverted)
					{
						spread.Sheets[0].Cells[statisticsRow, 3].Value = sValue;
					}
					else
					{
						spread.Sheets[0].Cells[statisticsRow, 2].Value = sValue;						
					}
				} else if ( statsStrings[i].IndexOf("Median:", StringComparison.OrdinalIgnoreCase) != -1 )
				{
					double median = 0;
					// GetMedian returns its result through the ref argument.
					CommonFunctions.GetMedian(line, ref median);
					sValue = FormatValue(series, percentValueFormat, percentHeaderFormat, median);
					spread.Sheets[0].Cells[statisticsRow, 4].Value = sValue;
				}
			}
			// Current is always the series' last Y value and does not depend on the statistics
			// text.
			sValue = FormatValue(series, percentValueFormat, percentHeaderFormat, series.YValues.Last);
			spread.Sheets[0].Cells[statisticsRow, 5].Value = sValue;

			//cumulative and annual returns
			bool priceChart = holder != null && holder is CustomChart.CustomChartPriceActionHolder;
			// On a price-action holder, only series whose title contains " price " get return
			// figures. Other holders need only non-empty request arrays.
			if ((priceChart && 
				statisticName.ToLower().IndexOf(" price ") != -1 && (reqPandDDate != null) && (reqPDate != null) && reqPandDDate.Length !=0 && reqPDate.Length !=0) ||
				(!priceChart && (reqPandDDate != null) && (reqPDate != null) && reqPandDDate.Length !=0 && reqPDate.Length !=0)
				)
			{
				double cumulativeReturns = CommonFunctions.CalculateCumulativeReturn(reqPandDDate, reqPandDValue, reqPDate, reqPValue, 
																				     itIsReturnsPerformance);

				// The annualized rate is worked out from the unscaled cumulative fraction and then
				// turned into percent at once. Without a context it is NaN and shows as "N/A".
				double annualizedReturn = (context != null) ? CommonFunctions.CalculateAnnualizedRate(reqPandDDate, reqPandDValue, frequency, context.HistoryPeriod,
																				  cumulativeReturns) * 100.0 : Double.NaN;
				// A NaN result shows "N/A". Otherwise, 0.1523 becomes "15.23%".
				if (!Double.IsNaN(cumulativeReturns))
				{
					// Scaling happens after the NaN test, so a NaN result is never multiplied.
					cumulativeReturns *= 100.0;
					string cumulativeString = cumulativeReturns.ToString("#0.#0");
					spread.Sheets[0].Cells[statisticsRow, 6].Value = cumulativeString + "%";
				}
				else
				{
					spread.Sheets[0].Cells[statisticsRow, 6].Value = "N/A";
				}
				if (!Double.IsNaN(annualizedReturn))
				{
					string annualizedString = annualizedReturn.ToString("#0.#0");
					spread.Sheets[0].Cells[statisticsRow, 7].Value = annualizedString + "%";
				}
				else
				{
					spread.Sheets[0].Cells[statisticsRow, 7].Value = "N/A";
				}
			}
			if (series.XValues.Count > 0)
			{
				// X values are chart date values and are written as MM-dd-yyyy text.
				spread.Sheets[0].Cells[statisticsRow, 8].Value = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(series.XValues.First)).ToString("MM-dd-yyyy");
				spread.Sheets[0].Cells[statisticsRow, 9].Value = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(series.XValues.Last)).ToString("MM-dd-yyyy");
			}

			// Resize columns of spread
			for (int i = 1; i < spread.Sheets[0].ColumnCount; i++)
			{

				columnAuthoWidth = spread.Sheets[0].Columns[i].Width;
				cellAuthWidth  = spread.Sheets[0].Cells[statisticsRow , i].Column.GetPreferredWidth() + 10;
				if (cellAuthWidth > columnAuthoWidth)
				{
					spread.Sheets[0].Columns[i].Width = cellAuthWidth;
				}
			}

			//Remove sort indicators
			for (int i = 0; i < spread.Sheets[0].ColumnCount; i++)
			{
				spread.Sheets[0].ColumnHeader.Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
			}


		}
    
		/// <summary>
		/// The three conditions do not overlap and together cover every combination of the two
		/// flags, so exactly one branch assigns and the result is never null.
		/// </summary>
		private static string FormatValue(Series series, bool percentValueFormat, bool percentHeaderFormat, double svalue) {
			string formattedValue = null;
			string format = null;
			// The axis value format wins over the header. With a '%' axis format, 0.1234 shows as
			// "12.34%". With only a percent header, the value is already in percent units, so
			// 12.34 shows as "12.34%". Otherwise 1234.5 shows as "1,234.50".
			if (percentHeaderFormat && !percentValueFormat) {
				format = "#0.#0";
				formattedValue = svalue.ToString(format) + "%";
			}
			if (percentValueFormat) {
				format = "#0.#0%";
				formattedValue = svalue.ToString(format);
			}
			if (!percentHeaderFormat && !percentValueFormat) {
				format = "#,##0.#0";
				formattedValue = svalue.ToString(format);
			}
			return formattedValue;
		}

		/// <summary>
		/// This appends one data row and returns its index. The control grows by one 15-pixel row
		/// only while it still fits inside its parent. Every cell starts as an empty string, which
		/// EndEdit relies on when it trims columns 6 and 7.
		/// </summary>
		private int PrepareSpreadRow(Color chartBackGround, FpSpread spread, Steema.TeeChart.Styles.Series series, bool itIsAgregate) {

			int col = 0;
			int row = -1;

			spread.Sheets[0].RowCount += 1;
			// The growth test reads spread.Parent, which is panelStatistic for this control's
			// spread.
			if (spread.Height + 15 < spread.Parent.Height) {
				spread.Height += 15;
			}
			row = spread.Sheets[0].RowCount - 1;
			col = 0;

			for ( ; col < spread.Sheets[0].ColumnCount ; col++) {
				
				// For first columns set the font and size and put left
				if (col == 0) {
					// The underline on the title font is the only marker that MouseMove and
					// CellClick use to treat a row as clickable.
					if (itIsAgregate){
						spread.Sheets[0].Cells[row, col].Font =  new System.Drawing.Font("Arial", 8.25f ,System.Drawing.FontStyle.Underline);
					} else {						
						spread.Sheets[0].Cells[row, col].Font =  new System.Drawing.Font("Arial", 8.25f);
					}
					spread.Sheets[0].Cells[row, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
				} else if (col == 1) {
					spread.Sheets[0].Cells[row, col].Font =  new System.Drawing.Font("Arial", 8.25f ,System.Drawing.FontStyle.Bold);
					spread.Sheets[0].Cells[row, col].VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
					spread.Sheets[0].Cells[row, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
				} else {
					spread.Sheets[0].Cells[row, col].Font =  new System.Drawing.Font("Arial", 8.25f);
					spread.Sheets[0].Cells[row, col].HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
				}
				// Equal to backcolor
				spread.Sheets[0].Cells[row, col].BackColor = chartBackGround;

				// Define text color
				if (col != 1) {
					// Title and figures take the series' brush colour, so each row matches its
					// line on the chart; the Base column stays red.
					spread.Sheets[0].Cells[row, col].ForeColor = series.bBrush.Color;
				} else {
					spread.Sheets[0].Cells[row, col].ForeColor = Color.Red;
				}
				spread.Sheets[0].Cells[row, col].Value = string.Empty;
			}

			return row;
		}
		

		/// <summary>
		/// Fits the table to the panel. It adds up every column width, every row height and a
		/// header height, derives one zoom factor from the two relative gaps, clips the bounds to
		/// the panel and centres the spread. It also runs on panel resize, on column width changes,
		/// after sorting and from EndEdit.
		/// </summary>
		private void panelStatistic_Resize(object sender, EventArgs e) {
			int maximumHeight = 0, maximumWidth = 0;
			int  difference = 0;
			// The header is 30 high when a return column is shown and 16 otherwise. This overrides
			// the 35 or 20 that EndEdit sets, and it is added to the sum because the row loop
			// covers only sheet rows. Rows 0 and 1 are zero height, so only data rows add to it.
			int columnHeaderIndicatorsHeight = fpSpreadStatistics.Sheets[0].Columns[6].Visible || fpSpreadStatistics.Sheets[0].Columns[7].Visible 
												?30:16;
			for (int i = 0; i < fpSpreadStatistics.Sheets[0].ColumnCount; i++) {
				// Widths of hidden columns are added too, since only Width is read here.
				maximumWidth += (int)fpSpreadStatistics.Sheets[0].Columns[i].Width;
			}
			for (int i = 0; i < fpSpreadStatistics.Sheets[0].RowCount; i++) {
				maximumHeight += (int)fpSpreadStatistics.Sheets[0].Rows[i].Height;
			}
			maximumHeight += columnHeaderIndicatorsHeight;
			fpSpreadStatistics.Sheets[0].ColumnHeader.Rows[0].Height = columnHeaderIndicatorsHeight;

			int originalHeight = maximumHeight;

			Rectangle location = fpSpreadStatistics.Bounds;
			Rectangle size = panelStatistic.ClientRectangle;

			double zoom = 1;
			double hdiffZoom = 0, wdiffZoom = 0, tdiffZoom = 0;

			// The fit factor is the smaller relative gap between panel and content. For example,
			// content of 800×60 in a 938×66 panel gives a height gap of 0.1 and a width gap of
			// 0.1725, so the zoom is 1.1. If only one side overflows, that side's negative gap
			// shrinks the table. If either gap is exactly zero, the zoom stays 1.
			hdiffZoom = ((double)size.Height - maximumHeight) / maximumHeight;
			wdiffZoom = ((double)size.Width - maximumWidth) / maximumWidth;

			if (hdiffZoom > 0 && wdiffZoom > 0) {
				zoom += Math.Min(hdiffZoom, wdiffZoom);
			}
			else if (hdiffZoom > 0 && wdiffZoom < 0) {
				zoom += wdiffZoom;
			}
			else if (hdiffZoom < 0 && wdiffZoom > 0) {
				zoom += hdiffZoom;
			}
			else if (hdiffZoom < 0 && wdiffZoom < 0) {
				zoom -= Math.Max(Math.Abs(hdiffZoom), Math.Abs(wdiffZoom));
			}
			// The zoom is kept between 0.1 and 3.99 whatever the panel size.
			if (zoom > 4) {
				zoom = 3.99;
			} else if (zoom < 0.1) {
				zoom = 0.1;
			}

			// Continuing the 800×60 example at zoom 1.1 gives 880×66, which fits the 938×66 panel,
			// so the spread gets exactly that size.
			maximumWidth = (int)(maximumWidth * zoom);
			maximumHeight = (int)(maximumHeight * zoom);

			// A side that still exceeds the panel after zooming is clipped to the panel size; the
			// scroll bars are off, so the clipped part is not shown.
			if (size.Width < maximumWidth) {
				location.Width = size.Width;
			} else {
				location.Width = maximumWidth;
			}

			if (size.Height < maximumHeight) {
				location.Height = size.Height;
			} else {
				location.Height = maximumHeight;
			}

			fpSpreadStatistics.Bounds = location;
			// User zoom is switched on only around the ZoomFactor assignment, so it stays off for
			// the user afterwards.
			fpSpreadStatistics.AllowUserZoom = true;
			fpSpreadStatistics.ZoomFactor = (float)zoom;
			fpSpreadStatistics.AllowUserZoom = false;

			//Center fpSpreadStatistics into panelSpread
			fpSpreadStatistics.Left = (size.Width - fpSpreadStatistics.Width)/2;
			fpSpreadStatistics.Top = (size.Height - fpSpreadStatistics.Height)/2;

		}

		private void fpSpreadStatistics_MouseMove(object sender, MouseEventArgs e) {
			int col = 0, row = 0, x, y;
			FarPoint.Win.Spread.Model.CellRange range;

			x = e.X;
			y = e.Y;
			// Viewport 0,0 is used; split boxes are turned off in InitializeComponent, so the
			// spread has no other viewport.
			range = fpSpreadStatistics.GetCellFromPixel(0, 0, x, y);
			col = range.Column;
			row = range.Row;

			// The hand cursor appears only over underlined titles in data rows, since rows 0 and 1
			// hold no series.
			if (col == 0 && row > 1)
			{
				if (fpSpreadStatistics.Sheets[0].Cells[row, col].Font != null && fpSpreadStatistics.Sheets[0].Cells[row, col].Font.Underline) {
					fpSpreadStatistics.SetCursor(CursorType.Normal, Cursors.Hand);
				}
				else
				{
					fpSpreadStatistics.SetCursor(CursorType.Normal, defaultCursor);
				}
			} else {
				fpSpreadStatistics.SetCursor(CursorType.Normal, defaultCursor);
			}
		}

		/// <summary>
		/// Title, High or Low clicks on an underlined data row open a list built from the row's
		/// SeriesMetaData; clicks on row 0 sort the sheet.
		/// </summary>
		private void fpSpreadStatistics_CellClick(object sender, FarPoint.Win.Spread.CellClickEventArgs e)
		{
			if (e.Row > 1)
			{
				// The title, High and Low cells all open the list for that row.
				if (e.Column == 0 || e.Column == 2 || e.Column == 3)
				{
					// The row needs both the underline and a SeriesMetaData tag; a row failing
					// either test does nothing on click.
					if (fpSpreadStatistics.Sheets[0].Cells[e.Row,0].Font != null && fpSpreadStatistics.Sheets[0].Cells[e.Row, 0].Font.Underline
						&& fpSpreadStatistics.Sheets[0].Cells[e.Row,0].Tag is SeriesMetaData)
					{
						SeriesMetaData md = (SeriesMetaData)(fpSpreadStatistics.Sheets[0].Cells[e.Row, 0].Tag);
						AggregateTickersList allt = null;

						// Each group code sets its matching filter field and a fixed combo index
						// before InitSearchByCombobox builds the search, then shows the list
						// modally.
						switch (md.dorveraCode)
						{
							case "XIND":
								allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.XIndustry = md.dorveraXIndIndex;
								allt.typesComboBox.SelectedIndex = 1;
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;

							case "MIND":
								allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.MIndustry = md.dorveraMindIndex;
								allt.typesComboBox.SelectedIndex = 0;
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;

							case "SECT":
								allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.Sector = md.dorveraSectorIndex;
								allt.typesComboBox.SelectedIndex = 2;
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;
							case "GSECT":
								allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.GSector = md.GSectorIndex;
								allt.typesComboBox.SelectedIndex = 5;
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;
							case "SP500":
								allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.typesComboBox.SelectedIndex = 3;
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;
							case "SP500MW":
                                allt = new AggregateTickersList();
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
								allt.parent = CommonFunctions.main;
								allt.typesComboBox.SelectedIndex = 3;// Used SPX here
								allt.InitSearchByCombobox();
								allt.ShowDialog();
							break;
							case "PeerGroup" :
								// Open peer group manager
								CustomPeerGroupManager cpgm = new CustomPeerGroupManager();
								cpgm.parent = CommonFunctions.main;
								cpgm.InitSearch();
								cpgm.ViewApply(true);
								cpgm.Text = " Peer Group";
								// Peer tables and charts are refreshed only when the editor closes
								// with OK.
								if (cpgm.ShowDialog() == DialogResult.OK)
								{
									CommonFunctions.main.RefreshPeerTablesCharts();
								}
							break;
							// Aggregate rows land here, because their dorveraCode is never stored;
							// md.context must be set for this branch, since it reads
							// md.context.ticker.
							default:
								allt = new AggregateTickersList();
								allt.tickerToSet = md.mainTicker;
								allt.mainTicker = md.context.ticker;
								allt.typeOfList = CommonFunctions.TypeOfUniverseList.composite; // 01/04/2007 Changed to compositive
								allt.parent = CommonFunctions.main;
								allt.typesComboBox.SelectedIndex = 6; // 12/02/2008 - select agregate .tck
								allt.InitSearchByCombobox();
								allt.ShowDialog();

							break;
						}
					}
				}
			}
			// Rows 0 and 1 have zero height, so a row-0 click is treated as a header click. It
			// sorts by that column, and each header click flips the direction whichever column was
			// clicked.
			if (e.Row == 0) {
				StatisticComparer comparer = new StatisticComparer();
				fpSpreadStatistics.Sheets[0].ActiveColumnIndex = e.Column;
				lastSortedColumn = e.Column;
				if (sortAscendingCol) {
					// SortRows orders the rows on the active column using StatisticComparer.
					fpSpreadStatistics.Sheets[0].SortRows(fpSpreadStatistics.Sheets[0].ActiveColumnIndex, true, true, new StatisticComparer());
					sortAscendingCol = false;
				} else {
					fpSpreadStatistics.Sheets[0].SortRows(fpSpreadStatistics.Sheets[0].ActiveColumnIndex, false, true, new StatisticComparer());
					sortAscendingCol = true;
				}
				// Only the clicked column keeps whatever indicator SortRows set; every other
				// header is cleared.
				for (int i = 0; i < fpSpreadStatistics.Sheets[0].ColumnCount; i++)
				{
					if (e.Column != i)
					{
						fpSpreadStatistics.Sheets[0].ColumnHeader.Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;
					}
				}

				// Sorting can change column widths, so the fit is recomputed.
				panelStatistic_Resize(null, null);
			}
		}

		private void fpSpreadStatistics_ColumnWidthChanged(object sender, FarPoint.Win.Spread.ColumnWidthChangedEventArgs e)
		{
			// A width change alters the summed width, so the zoom and centring are worked out
			// again.
			panelStatistic_Resize(null, null);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the ten columns with their header labels and widths, the two zero-height
		/// placeholder rows with a 15-pixel default row height, a hidden row header, and scroll
		/// bars, split boxes and user zoom all turned off. It also hooks up the resize, column
		/// width, click and mouse move handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo("en-US", false);
			FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType7 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.ThinLine));
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
			this.panelStatistic = new System.Windows.Forms.Panel();
			this.fpSpreadStatistics = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadStatistics_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelStatistic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStatistics)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStatistics_Sheet1)).BeginInit();
			this.SuspendLayout();
			// 
			// panelStatistic
			// 
			this.panelStatistic.BackColor = System.Drawing.Color.AliceBlue;
			this.panelStatistic.Controls.Add(this.fpSpreadStatistics);
			this.panelStatistic.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatistic.Location = new System.Drawing.Point(0, 0);
			this.panelStatistic.Name = "panelStatistic";
			this.panelStatistic.Size = new System.Drawing.Size(938, 66);
			this.panelStatistic.TabIndex = 13;
			this.panelStatistic.Resize += new System.EventHandler(this.panelStatistic_Resize);
			// 
			// fpSpreadStatistics
			// 
			this.fpSpreadStatistics.AccessibleDescription = "fpSpreadStatistics, Sheet1, Row 0, Column 0, ";
			this.fpSpreadStatistics.AllowUserZoom = false;
			this.fpSpreadStatistics.BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.fpSpreadStatistics.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadStatistics.Dock = System.Windows.Forms.DockStyle.Left;
			this.fpSpreadStatistics.HorizontalScrollBarHeight = 13;
			this.fpSpreadStatistics.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadStatistics.Location = new System.Drawing.Point(0, 0);
			this.fpSpreadStatistics.Name = "fpSpreadStatistics";
			this.fpSpreadStatistics.RetainSelectionBlock = false;
			this.fpSpreadStatistics.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
			this.fpSpreadStatistics.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
			this.fpSpreadStatistics.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
			this.fpSpreadStatistics_Sheet1});
			this.fpSpreadStatistics.Size = new System.Drawing.Size(934, 66);
			this.fpSpreadStatistics.TabIndex = 20;
			this.fpSpreadStatistics.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
			this.fpSpreadStatistics.VerticalScrollBarWidth = 13;
			this.fpSpreadStatistics.ColumnWidthChanged += new FarPoint.Win.Spread.ColumnWidthChangedEventHandler(this.fpSpreadStatistics_ColumnWidthChanged);
			this.fpSpreadStatistics.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpreadStatistics_CellClick);
			this.fpSpreadStatistics.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpreadStatistics_MouseMove);
			// 
			// fpSpreadStatistics_Sheet1
			// 
			this.fpSpreadStatistics_Sheet1.Reset();
			this.fpSpreadStatistics_Sheet1.SheetName = "Sheet1";
			this.fpSpreadStatistics_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
			this.fpSpreadStatistics_Sheet1.ColumnCount = 10;
			this.fpSpreadStatistics_Sheet1.RowCount = 4;
			this.fpSpreadStatistics_Sheet1.AutoCalculation = false;
			this.fpSpreadStatistics_Sheet1.AutoGenerateColumns = false;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).CellType = generalCellType1;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).Locked = true;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).Border = complexBorder2;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).CellType = generalCellType2;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).Border = complexBorder3;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).CellType = generalCellType3;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).Border = complexBorder4;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).CellType = generalCellType4;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).Border = complexBorder5;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).CellType = generalCellType5;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).Value = "CU";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).Border = complexBorder6;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).CellType = generalCellType6;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).Border = complexBorder7;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).CellType = generalCellType7;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).Border = complexBorder8;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).CellType = generalCellType8;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).Border = complexBorder9;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).CellType = generalCellType9;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).Font = new System.Drawing.Font("Arial", 8.25F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).Value = "";
			this.fpSpreadStatistics_Sheet1.Cells.Get(0, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).CellType = generalCellType10;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).Locked = true;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).CellType = generalCellType11;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).CellType = generalCellType12;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).CellType = generalCellType13;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).CellType = generalCellType14;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).CellType = generalCellType15;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).CellType = generalCellType16;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).ParseFormatInfo = ((System.Globalization.DateTimeFormatInfo)(cultureInfo.DateTimeFormat.Clone()));
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).ParseFormatString = "MM-d-yyyy";
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).CellType = generalCellType17;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).CellType = generalCellType18;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).Font = new System.Drawing.Font("Arial", 8.25F);
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).ForeColor = System.Drawing.Color.Black;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
			this.fpSpreadStatistics_Sheet1.Cells.Get(1, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 0).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 1).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 2).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 3).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 4).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 5).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 6).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 7).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 8).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(2, 9).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 7).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 8).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Cells.Get(3, 9).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.ColumnFooter.Columns.Default.Width = 50F;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 0).Value = "Title";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 1).Value = "Base";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 2).Value = "High";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 3).Value = "Low";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 4).Value = "Median";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 5).Value = "Current";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 6).Value = "Cumulative Return";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 7).Value = "Annualized Return";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 8).Value = "Start Date";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Cells.Get(0, 9).Value = "End Date";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Columns.Default.CanFocus = true;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.LightSteelBlue;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
			this.fpSpreadStatistics_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Rows.Default.CanFocus = true;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.Rows.Get(0).Height = 39F;
			this.fpSpreadStatistics_Sheet1.ColumnHeader.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
			this.fpSpreadStatistics_Sheet1.Columns.Default.Width = 50F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(0).Label = "Title";
			this.fpSpreadStatistics_Sheet1.Columns.Get(0).Width = 183F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).BackColor = System.Drawing.Color.White;
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).ForeColor = System.Drawing.Color.Red;
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).Label = "Base";
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
			this.fpSpreadStatistics_Sheet1.Columns.Get(1).Width = 60F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(2).Label = "High";
			this.fpSpreadStatistics_Sheet1.Columns.Get(2).Width = 65F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(3).Label = "Low";
			this.fpSpreadStatistics_Sheet1.Columns.Get(3).Width = 65F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(4).Label = "Median";
			this.fpSpreadStatistics_Sheet1.Columns.Get(4).Width = 75F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(5).Label = "Current";
			this.fpSpreadStatistics_Sheet1.Columns.Get(5).Width = 88F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(6).BackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.Columns.Get(6).Label = "Cumulative Return";
			this.fpSpreadStatistics_Sheet1.Columns.Get(6).Width = 95F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(7).Label = "Annualized Return";
			this.fpSpreadStatistics_Sheet1.Columns.Get(7).Width = 95F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(8).Label = "Start Date";
			this.fpSpreadStatistics_Sheet1.Columns.Get(8).Width = 85F;
			this.fpSpreadStatistics_Sheet1.Columns.Get(9).Label = "End Date";
			this.fpSpreadStatistics_Sheet1.Columns.Get(9).Width = 85F;
			this.fpSpreadStatistics_Sheet1.DataAutoCellTypes = false;
			this.fpSpreadStatistics_Sheet1.DataAutoSizeColumns = false;
			this.fpSpreadStatistics_Sheet1.GrayAreaBackColor = System.Drawing.Color.Lavender;
			this.fpSpreadStatistics_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightSteelBlue, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadStatistics_Sheet1.RowHeader.Columns.Default.Resizable = false;
			this.fpSpreadStatistics_Sheet1.RowHeader.Visible = false;
			this.fpSpreadStatistics_Sheet1.Rows.Default.Height = 15F;
			this.fpSpreadStatistics_Sheet1.Rows.Get(0).Height = 0F;
			this.fpSpreadStatistics_Sheet1.Rows.Get(1).Height = 0F;
			this.fpSpreadStatistics_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			this.fpSpreadStatistics_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.SlateGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
			this.fpSpreadStatistics_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
			// 
			// SeriesStatistics
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelStatistic);
			this.Name = "SeriesStatistics";
			this.Size = new System.Drawing.Size(938, 66);
			this.panelStatistic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStatistics)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpreadStatistics_Sheet1)).EndInit();
			this.ResumeLayout(false);
		}


		/// <summary>
		/// Stored in each data row's title-cell Tag. CellClick switches on dorveraCode and reads
		/// the matching index field, or mainTicker and context.ticker in the default case.
		/// </summary>
		public class SeriesMetaData {
			public ContextBase context; // Context of the agregate
			public string dorveraCode;
			public string dorveraSectorIndex;
			public string dorveraMindIndex;
			public string dorveraXIndIndex;
			public string GSectorIndex;
			public string mainTicker;
		}
	}
}
