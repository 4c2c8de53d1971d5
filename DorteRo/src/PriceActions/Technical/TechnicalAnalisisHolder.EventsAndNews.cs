/*
 * Part of a chart control: it shows price details between two cursors, overlays one kind of
 * corporate event at a time, and marks company news on the top chart. FillIntervalChangeTable
 * reads the two cursor positions and maps them to rows of the shared req* arrays. It then writes
 * dates, prices, volume and percentage changes into fpSpreadDelta. The five menu handlers keep the
 * show* flags mutually exclusive and redraw through DoDisplay, and marksTip1_GetText reads the
 * same flags to pick which series to describe. LoadCompanyNews fills CompanyNews, SetNewsPoints
 * turns it into markers plus the displayedEvents map, and points8_MouseEnter uses that map with
 * the mouse location saved by topChart_MouseMove.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Steema.TeeChart.Styles;
using DorteRo.commonManagement;
using Steema.TeeChart.Tools;
using Newtonsoft.Json;

namespace DorteRo.PriceActions.Technical
{
    /// The class represents a technical analisis holder.
    public partial class TechnicalAnalisisHolder : BaseHolderControl
    {
        #region Objects to display events

        /// <summary>
        /// Right and left edges of the change interval; FillIntervalChangeTable reads their XValue
        /// to choose which data rows fill the right-cursor and left-cursor rows of fpSpreadDelta.
        /// </summary>
        Steema.TeeChart.Tools.CursorTool cursorToolIntervalRight;
        /// The cursor tool for the interval of change.
        Steema.TeeChart.Tools.CursorTool cursorToolIntervalLeft;
        /// The cursor tool for the interval of change.

        private Steema.TeeChart.Styles.Line line22;
        /// The line.
        private Steema.TeeChart.Styles.Line line23;
        /// The line.
        private Steema.TeeChart.Styles.Line line24;
        /// <summary>
        /// News markers: SetNewsPoints adds one point per news event, and points8_MouseEnter maps
        /// the point nearest the mouse back to its event through displayedEvents.
        /// </summary>
        private Steema.TeeChart.Styles.Points points8;

        #endregion Objects to display events

        /// <summary>
        /// Event overlay menu items; each click handler leaves at most one of these five checked
        /// and clears the rest.
        /// </summary>
        public ToolStripMenuItem	ePSSurpriseToolStripMenuItem;
        public ToolStripMenuItem	salesSurpriseToolStripMenuItem;
        public ToolStripMenuItem	insiderTradersMenuItem;
        ToolStripMenuItem			splitsToolStripMenuItem;
        ToolStripMenuItem			dividendsToolStripMenuItem;

        /// <summary>
        /// Which overlay is active; the click handlers keep at most one of them true, and
        /// marksTip1_GetText tests them in the order splits, dividends, sales surprise, EPS
        /// surprise.
        /// </summary>
        public bool					showEpsSurp = false;   
        public bool					showSalesSurp = false;  
        public bool					showInsider = false;  
        public bool					showSplits = false;   
        public bool					showDividends = false;   

        /// <summary>
        /// Float panel for change interval.
        /// </summary>
        private Panel panelIntervalChange;   // Float panel for change interval.
        /// <summary>
        /// Interval table: row 0 holds the title, row 2 the right cursor, row 3 the left cursor and
        /// row 4 the percentage changes; in rows 2 and 3, columns 0 to 5 are date, volume, open,
        /// high, low and close.
        /// </summary>
        private FpSpread fpSpreadDelta;

        /// <summary>
        /// The data for display.
        /// </summary>
        DataRow[]
              reqValueClose
            , reqDateClose
            , reqPriceOpenValue
            , reqPriceHighValue
            , reqPriceLowValue
            , reqVolumeValue
            , reqValueCloseSP500
            , reqDateValueCloseSP500;

        /// The table of news for stock
        DataTable CompanyNews = new DataTable();

        /// <summary>
        /// line1's largest Y value sets the height of the news markers; line8 and line10 have their
        /// legend entries switched by the EPS and sales surprise handlers.
        /// </summary>
        private Steema.TeeChart.Styles.Line line1;
        private Steema.TeeChart.Styles.Line line8;
        private Steema.TeeChart.Styles.Line line10;

        /// <summary>
        /// The line for display historical data..
        /// </summary>
        Steema.TeeChart.Styles.Line lineHist;

        /// <summary>
        /// The line for display estimate data..
        /// </summary>
        Steema.TeeChart.Styles.Line lineEst;

        /// <summary>
        /// The chart for display.
        /// </summary>
        private Steema.TeeChart.TChart topChart;
        /// The title to display.
        private string titleForInterval;
        /// The location of mouse in chart.
        private Point locationOfMouseInChart = new Point();
        /// <summary>
        /// The frequency.
        /// </summary>
        public KeyStatsCommonRequest.Frequency frequency = KeyStatsCommonRequest.Frequency.daily;
        /// <summary>
        /// Data for display has been displayed.
        /// </summary>
        private bool dataIsDisplayed = AdditionalServices.Default.GlobalDisplayData;
        /// <summary>
        /// The dictionary of the displayed events. 
        /// </summary>
        /// <remarks>
        /// Key - date of event. 
        /// Value - Number of events.
        /// </remarks>
        /// <summary>
        /// The current location.
        /// </summary>
        private Point location = new Point();


        /// <summary>
        /// Fills the interval change table.
        /// </summary>
        private void FillIntervalChangeTable()
        {
			// The table is only filled while the floating interval panel is visible; otherwise the
			// call returns at once.
			if (! panelIntervalChange.Visible)
				return;

			// Added for profiling
			DateTime dtStart = DateTime.Now; 

			double cursorXValueRight = cursorToolIntervalRight.XValue;
			double cursorXValueLeft = cursorToolIntervalLeft.XValue;

			string leftDate = null;
			string rightDate = null;

			// Each cursor is resolved twice, once against the stock date and close rows and once
			// against the S&P 500 rows, giving separate indices into each pair of arrays.
			int indLeftClose = CommonFunctions.GetIndexForChangeInterval(cursorXValueLeft, reqDateClose, reqValueClose, true);
			int indRightClose = CommonFunctions.GetIndexForChangeInterval(cursorXValueRight, reqDateClose, reqValueClose, false);

			int indSP500ClosePriceLeft = CommonFunctions.GetIndexForChangeInterval(cursorXValueLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
			int indSP500ClosePriceRight = CommonFunctions.GetIndexForChangeInterval(cursorXValueRight, reqDateValueCloseSP500, reqValueCloseSP500, false);

			/////////////////////////////////////////////////////////////////

			fpSpreadDelta.SuspendLayout();
			// Row 0, column 0 carries the interval title.
			fpSpreadDelta.Sheets[0].Cells[0, 0].Value = titleForInterval;
			// Every cell below has a length check, so an index past the end of its array blanks
			// the cell instead of reading a row; the left cursor fills row 3.
			if (reqDateClose.Length != 0 && reqDateClose.Length > indLeftClose)
			{
				// Dates are held as strings in the value column; they are parsed and shown in the
				// MMM dd,yyyy form.
				leftDate = (string)reqDateClose[indLeftClose]["value"];
				fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(leftDate).ToString("MMM dd,yyyy");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";
			}

			// Volume is shown only at daily frequency; any other frequency leaves column 1 blank.
			if (frequency == KeyStatsCommonRequest.Frequency.daily
				&& reqVolumeValue.Length != 0 && reqVolumeValue.Length > indLeftClose
				&& CommonFunctions.ValidateValue((string)reqVolumeValue[indLeftClose]["value"]))
			{
				// The stored volume is scaled by 100 and grouped, e.g. a stored 12345 becomes
				// 1234500 and shows as 1,234,500.
				fpSpreadDelta.Sheets[0].Cells[3, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indLeftClose]["value"]) * 100.0).ToString("#,###");  // Added 2 zero to the right of magnitude
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
			}

			if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > indLeftClose
				&& CommonFunctions.ValidateValue((string)reqPriceOpenValue[indLeftClose]["value"]))
			{
				// The #.00 format keeps two decimals and drops a leading zero, so 12.5 shows as
				// 12.50 and 0.5 as .50.
				fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
			}
			if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > indLeftClose
				&& CommonFunctions.ValidateValue((string)reqPriceHighValue[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 3].Value = "";
			}
			if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > indLeftClose
				&& CommonFunctions.ValidateValue((string)reqPriceLowValue[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 4].Value = "";
			}
			if (reqValueClose.Length != 0 && reqValueClose.Length > indLeftClose
				&& CommonFunctions.ValidateValue((string)reqValueClose[indLeftClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[3, 5].Value = Convert.ToDouble((string)reqValueClose[indLeftClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[3, 5].Value = "";
			}

			// The right cursor fills row 2 with the same checks and formats used for row 3.
			if (reqDateClose.Length != 0 && reqDateClose.Length > indRightClose)
			{
				rightDate = (string)reqDateClose[indRightClose]["value"];
				fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(rightDate).ToString("MMM dd,yyyy");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
			}

			if (frequency == KeyStatsCommonRequest.Frequency.daily
				&& reqVolumeValue.Length != 0 && reqVolumeValue.Length > indRightClose
				&& CommonFunctions.ValidateValue((string)reqVolumeValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[indRightClose]["value"]) * 100.0).ToString("#,###");  // Added 2 zero to the right of magnitude
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
			}
			if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > indRightClose
				&& CommonFunctions.ValidateValue((string)reqPriceOpenValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble((string)reqPriceOpenValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
			}
			if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > indRightClose
				&& CommonFunctions.ValidateValue((string)reqPriceHighValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 3].Value = Convert.ToDouble((string)reqPriceHighValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 3].Value = "";
			}
			if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > indRightClose
				&& CommonFunctions.ValidateValue((string)reqPriceLowValue[indRightClose]["value"]))
			{
				fpSpreadDelta.Sheets[0].Cells[2, 4].Value = Convert.ToDouble((string)reqPriceLowValue[indRightClose]["value"]).ToString("#.00");
			}
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 4].Value = "";
			}
            if (reqValueClose.Length != 0 && indRightClose < reqValueClose.Length
                && CommonFunctions.ValidateValue((string)reqValueClose[indRightClose]["value"]))
            {
                fpSpreadDelta.Sheets[0].Cells[2, 5].Value = Convert.ToDouble((string)reqValueClose[indRightClose]["value"]).ToString("#.00");
            }
			else
			{
				fpSpreadDelta.Sheets[0].Cells[2, 5].Value = "";
			}

			///////// change in % here ///////

			double priceLeft = -1;
			// The -1 prices are placeholders; a NaN growth marks a side that could not be computed
			// and later blanks the relative change cell.
			double priceRight = -1;
			double SP500PriceLeft = -1;
			double SP500PriceRight = -1;
			double StockGrowth=double.NaN;
			double SP500Growth=double.NaN;
			
			// Stock growth needs valid closes at both cursors; the right price is passed first and
			// the left price second.
			if (reqValueClose.Length != 0 
				&& reqValueClose.Length > indLeftClose && reqValueClose.Length > indRightClose
				&& CommonFunctions.ValidateValue((string)reqValueClose[indLeftClose]["value"]) 
				&& CommonFunctions.ValidateValue((string)reqValueClose[indRightClose]["value"]) 
				)
			{
				priceLeft = Convert.ToDouble((string)reqValueClose[indLeftClose]["value"]);
				priceRight = Convert.ToDouble((string)reqValueClose[indRightClose]["value"]);
				StockGrowth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(priceRight, priceLeft);
				// Positive growth is shown dark green, negative red and zero black; the S&P 500
				// and relative cells use the same scheme.
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = StockGrowth.ToString("#0.00");
				
				//Coloring the pos and neg values
				if(StockGrowth > 0)
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.DarkGreen;
				else if(StockGrowth < 0)
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Red;
				else
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = System.Drawing.Color.Black;
			}
			else
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";


            // An exception while reading the S&P 500 rows is caught here before SP500Growth is
            // assigned, so it stays NaN and the relative cell is blanked below.
            try
            {


                // Like the stock block, this guard also checks the S&P 500 indices against the
                // array bounds.
                if (reqValueCloseSP500.Length != 0
                    && indSP500ClosePriceLeft >= 0
                    && indSP500ClosePriceRight < reqValueCloseSP500.Length
                    && CommonFunctions.ValidateValue((string)reqValueCloseSP500[indSP500ClosePriceLeft]["value"])
                    && CommonFunctions.ValidateValue((string)reqValueCloseSP500[indSP500ClosePriceRight]["value"])
                    )
                {
                    SP500PriceLeft = Convert.ToDouble((string)reqValueCloseSP500[indSP500ClosePriceLeft]["value"]);
                    SP500PriceRight = Convert.ToDouble((string)reqValueCloseSP500[indSP500ClosePriceRight]["value"]);
                    SP500Growth = CommonFunctions.CalculationOfRelativeGrowthInPercentage(SP500PriceRight, SP500PriceLeft);
                    fpSpreadDelta.Sheets[0].Cells[4, 3].Value = SP500Growth.ToString("#0.00");
                    //Coloring the pos and neg values
                    if (SP500Growth > 0)
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.DarkGreen;
                    else if (SP500Growth < 0)
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.Red;
                    else
                        fpSpreadDelta.Sheets[0].Cells[4, 3].ForeColor = System.Drawing.Color.Black;
                }
                else
                    fpSpreadDelta.Sheets[0].Cells[4, 3].Value = "";
            }
            catch (Exception)
            {

            }
            // Now calculate the relative change
            if(!double.IsNaN(StockGrowth) && !double.IsNaN(SP500Growth))
			{
				// The relative change is the difference of the two percentages, e.g. stock 12.50
				// and S&P 500 4.00 give 8.50, shown in dark green.
				double RelShareChangeValue=StockGrowth-SP500Growth;
				fpSpreadDelta.Sheets[0].Cells[4, 5].Value = RelShareChangeValue.ToString("#0.00");
				
				//Coloring the pos and neg values
				if(RelShareChangeValue > 0)
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.DarkGreen;
				else if(RelShareChangeValue < 0)
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.Red;
				else
					fpSpreadDelta.Sheets[0].Cells[4, 5].ForeColor = System.Drawing.Color.Black;
			}
			else
				fpSpreadDelta.Sheets[0].Cells[4, 5].Value = "";

			/////////////
			//////////////////////////////////////////////
			fpSpreadDelta.ResumeLayout(true);
			// Selection and read-only mode are applied after each fill, keeping the table a
			// single-row, non-editable view.
			fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			fpSpreadDelta.Sheets[0].OperationMode = OperationMode.ReadOnly;

			// Added for profiling
			DateTime dtEnd = DateTime.Now; 
			TimeSpan span = dtEnd - dtStart; 

		}
      

        #region Events to display

        /// <summary>
        /// Toggle: if EPS surprise is already shown, a click clears every overlay flag and check
        /// mark; otherwise only EPS surprise is switched on. DoDisplay runs in both branches, after
        /// the flags are set.
        /// </summary>
        private void ePSSurpriseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (showEpsSurp == true)	// Changes only "if" part based on showEPS flag, before it was based on line8 values
            {
                ePSSurpriseToolStripMenuItem.Checked = false;
                salesSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                line8.ShowInLegend = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();
            }
            else
            {
                ePSSurpriseToolStripMenuItem.Checked = true;
                salesSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = true;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();

                // The legend entry is read after DoDisplay, so it reflects line8 as DoDisplay
                // leaves it; it appears only when line8 has points.
                if (dataIsDisplayed)
                    line8.ShowInLegend = line8.XValues.Count > 0 && showEpsSurp;
            }
        }

        private void salesSurpriseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same toggle as the EPS handler, using line10's legend entry for sales surprise.
            if (showSalesSurp == true) // Changes only "if" part based on showEPS flag, before it was based on line10 values
            {
                salesSurpriseToolStripMenuItem.Checked = false;
                ePSSurpriseToolStripMenuItem.Checked = false;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                line10.ShowInLegend = false;
                DoDisplay();
            }
            else
            {
                ePSSurpriseToolStripMenuItem.Checked = false;
                salesSurpriseToolStripMenuItem.Checked = true;
                insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = true;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();

                if (dataIsDisplayed)
                    line10.ShowInLegend = line10.XValues.Count > 0 && showSalesSurp;
            }
        }

        /// <summary>
        /// Same toggle for insider trades; line10's legend entry is hidden first, whichever branch
        /// runs.
        /// </summary>
        private void insiderTradersMenuItem_Click(object sender, EventArgs e)
        {
            line10.ShowInLegend = false;
            if (showInsider == true)  // Changes only "if" part based on showEPS flag, before it was based on line10 values
            {
                salesSurpriseToolStripMenuItem.Checked = false;
				ePSSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();
            }
            else
            {
				ePSSurpriseToolStripMenuItem.Checked = false;
				salesSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = true;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = true;
                showSplits = false;
                showDividends = false;

                DoDisplay();
            }
		}

        /// <summary>
        /// Same toggle for splits; line10's legend entry is hidden first.
        /// </summary>
        private void splitsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            line10.ShowInLegend = false;
            if (showSplits == true)  // Changes only "if" part based on showEPS flag, before it was based on line10 values
            {
                salesSurpriseToolStripMenuItem.Checked = false;
				ePSSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();
            }
            else
            {
				ePSSurpriseToolStripMenuItem.Checked = false;
				salesSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = true;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = true;
                showDividends = false;

                DoDisplay();
            }
		}

        /// <summary>
        /// Same toggle for dividends; line10's legend entry is hidden first.
        /// </summary>
        private void dividendsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            line10.ShowInLegend = false;
            if (showDividends == true)  // Changes only "if" part based on showEPS flag, before it was based on line10 values
            {
                salesSurpriseToolStripMenuItem.Checked = false;
				ePSSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = false;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = false;

                DoDisplay();
            }
            else
            {
				ePSSurpriseToolStripMenuItem.Checked = false;
				salesSurpriseToolStripMenuItem.Checked = false;
				insiderTradersMenuItem.Checked = false;
                splitsToolStripMenuItem.Checked = false;
                dividendsToolStripMenuItem.Checked = true;

                showEpsSurp = false;
                showSalesSurp = false;
                showInsider = false;
                showSplits = false;
                showDividends = true;

                DoDisplay();
            }
		}

        #endregion Events to display

        #region Events to info for messages

        /// <summary>
        /// The incoming tip text is parsed as the X value of the hovered mark, and that exact value
        /// is looked up in the series chosen by the active overlay flag; a miss gives an empty tip.
        /// </summary>
        private void marksTip1_GetText(Steema.TeeChart.Tools.MarksTip sender, Steema.TeeChart.Tools.MarksTipGetTextEventArgs e)
        {
            char DEGREE_SYMBOL = '¯';

            string sTip = "";
            string sUnderLine = "";
            string sOverLine = "";
            int iIndex = -1;

            double xValue = Convert.ToDouble(e.Text);
            Line lineForFind = null;
            string numberFormat = null;


            // Splits and dividends both read line24, sales surprise reads line23 and EPS surprise
            // reads line22; only the two surprise branches set a number format.
            if (showSplits == true)
            {
                lineForFind = line24;
                sTip = "Split";
                sOverLine = "¯¯¯¯¯¯¯¯¯";
                sUnderLine = "_________";
            }
            else if (showDividends == true)
            {
                lineForFind = line24;
                sTip = "Dividend";
                sOverLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                sUnderLine = "______________________";
            }
            else if (showSalesSurp == true)
            {
                lineForFind = line23;
                sTip = "Sales Surprise";
                sOverLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                sUnderLine = "________________";
                numberFormat = "#,##0";
            }
            else if (showEpsSurp == true)
            {
                lineForFind = line22;
                sTip = "Earning Surprise";
                sOverLine = "¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯¯";
                sUnderLine = "__________________";
                numberFormat = "#,##0.00";
            }
            // IndexOf needs an exact match of the double, so only a mark whose X value equals a
            // point of the series produces text.
            iIndex = lineForFind.XValues.IndexOf(xValue);

            if (iIndex != -1)
            {
                double yValue = lineForFind.YValues[iIndex];

                if(!showSplits && !showDividends)	// Leave old code for display of earning and sales surprise
				{
					// get the actual values
					double actual = double.NaN;
					double actualPrevYear = double.NaN;
					double estimate = double.NaN;
					int currIndex = -1;
					if (lineHist != null && lineEst != null)
					{
						// Actual and estimate come from the lineHist and lineEst points nearest
						// the hovered X. The previous-year actual is the lineHist point four
						// positions back and stays NaN when fewer than four points precede it.
						currIndex = CommonFunctions.NearestPointDouble(lineHist, xValue);
						if (currIndex != -1)
							actual = lineHist.YValues[currIndex];

						if (currIndex != -1 && currIndex - 4 >= 0)
							actualPrevYear = lineHist.YValues[currIndex - 4];

						currIndex = CommonFunctions.NearestPointDouble(lineEst, xValue);
						if (currIndex != -1)
							estimate = lineEst.YValues[currIndex];
					}

					// Values above 50 use #,### (1234.4 shows as 1,234), smaller ones use the
					// overlay's format (1.234 shows as 1.23 for EPS); a NaN value leaves only the
					// dotted label.
					string actText = double.IsNaN(actual) ? "Actual..........." : "Actual..........." + actual.ToString(actual > 50.0 ? "#,###" : numberFormat);
					string estText = double.IsNaN(estimate) ? "Estimate......." : "Estimate......." + estimate.ToString(estimate > 50.0 ? "#,###" : numberFormat);
					string actPrevYearText = double.IsNaN(actualPrevYear) ? "Actual Y-1...." : "Actual Y-1...." + actualPrevYear.ToString(actualPrevYear > 50.0 ? "#,###" : numberFormat);

					// Lines are joined with CRLF; the date is obtained by turning the X value into
					// TeeChart's date string and parsing it back.
					e.Text = sTip + "\r\n"
						+ Convert.ToDateTime(
						Steema.TeeChart.Utils.DateTimeToStr(lineForFind.XValues[iIndex])).ToString("MM/dd/yy") + "\r\n"
						+ sOverLine + "\r\n"
						+ estText + "\r\n"
						+ actText + "\r\n"
						+ actPrevYearText + "\r\n"
						+ "Surprise(%) " + yValue.ToString("0.00") + "\r\n"
						+ sUnderLine;
				}
				else if (showSplits && !showDividends)
                {
                    string splitRatio = null;
                    // A ratio of 1 or more is shown as a whole number, e.g. 2 gives 2 : 1; a ratio
                    // below 1 keeps two decimals, e.g. 0.5 gives 0.50 : 1.
                    if (yValue >= 1)
                    {
                        splitRatio = "   " + yValue.ToString("0") + " : 1";
                    }
                    else
                    {
                        splitRatio = " " + yValue.ToString("0.00") + " : 1";
                    }
                    e.Text = sTip + "\r\n"
                        + Convert.ToDateTime(
                        Steema.TeeChart.Utils.DateTimeToStr(lineForFind.XValues[iIndex])).ToString("MM/dd/yy") + "\r\n"
                        + splitRatio;
                }
                else if (!showSplits && showDividends)
                {
                    string explanation = null;
                    // The dividend tip shows the X date as the ex-date with a four-digit year and
                    // the Y value as the amount, e.g. 0.25 gives Amount: $0.25.
                    explanation = "Amount: $" + yValue.ToString("0.00");


                    e.Text = sTip + "\r\n"
                        + "Ex-Date: " + Convert.ToDateTime(
                        Steema.TeeChart.Utils.DateTimeToStr(lineForFind.XValues[iIndex])).ToString("MM/dd/yyyy") + "\r\n"
                        + explanation;
                }
            }
            else
            {
                // No matching point means an empty tip.
                e.Text = "";
            }
		}

        /// <summary>
		/// Loads CompanyNews from file & set events to table
		/// </summary>
		private void LoadCompanyNews()
		{
			// CompanyNews is cleared first, so an ETF ticker or a missing file leaves an empty
			// table.
			CompanyNews.Clear();
			if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
				return;

			string line = null;
			int eventCount = 0;
			DateTime eventDate = DateTime.MaxValue;
            DateTime newsDate = DateTime.MinValue;

			// Settings are reloaded before DeltaDaysForNewsEvents is read in the loop.
			AdditionalServices.Default.Reload();
			string sFilePath = string.Format("{0}\\News\\TS_News_{1}.txt", ConstantsHolder.userRootDir, context.ticker);
            // LoadNewsForCompany is called before the existence check; the file is then looked for
            // in the News folder under the user root, named after the ticker.
            DorteRo.commonManagement.CommonFunctions.LoadNewsForCompany(context.ticker);
			if (!File.Exists(sFilePath))
				return;
			using (StreamReader reader = new StreamReader(sFilePath))
			{
				while ((line = reader.ReadLine()) != null)
				{
					// Each line is tab separated as ID, message, date; lines with fewer than three
					// fields or an invalid date are skipped.
					string[] splitted = line.Split('\t');
					if (splitted.Length >= 3 && CommonFunctions.ValidateDate(splitted[2]))
					{
						newsDate = Convert.ToDateTime(splitted[2]);
						// Rows are grouped by the gap to the previous line's date. With a
						// threshold of 3 and dates 10, 9 and 5 of one month, the first row gets
						// event 1 (the gap from MaxValue is huge), the 9th stays 1 and the 5th
						// starts event 2. A later date than the previous line gives a negative gap
						// and keeps the same number.
						TimeSpan delta = eventDate - newsDate;
						eventDate = newsDate;
						if (delta.TotalDays >= AdditionalServices.Default.DeltaDaysForNewsEvents)
							eventCount++;


						// Each news line becomes one row carrying its date, event number, message
						// text and ID.
						DataRow addedRow = CompanyNews.NewRow();
						addedRow["Date"] = newsDate;
						addedRow["Event"] = eventCount;
						addedRow["Message"] = splitted[1];
						addedRow["ID"] = splitted[0];
						CompanyNews.Rows.Add(addedRow);
					}
				}
			}
		}
		#endregion Load news for company

		#region News events display

		/// <summary>
		/// Handles the MouseEnter event of the points8 control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void points8_MouseEnter(object sender, EventArgs e)
        {
			// The nearest point is found with the chart-relative location saved by
			// topChart_MouseMove, so this must happen before location is converted to screen
			// coordinates.
			int currentPoint = DorteRo.commonManagement.CommonFunctions.NearestPoint(this.points8, location.X, location.Y);

			// Message notification pin direction
			location = topChart.PointToScreen(location);
			Rectangle screenResolution = Screen.GetWorkingArea(this);
            MessageNotification.PinDirection pinDirection = MessageNotification.PinDirection.pdRight;
			// If 350 pixels fit to the right of the point inside the working area, the window is
			// pinned left and moved 7 pixels left; otherwise it is pinned right and moved 303
			// pixels left. Both cases move it 12 pixels up.
			if (location.X + 350 < screenResolution.Width)
				pinDirection = MessageNotification.PinDirection.pdLeft;


			MessageNotification messageWindow = new MessageNotification();
			switch (pinDirection)
			{
				case MessageNotification.PinDirection.pdLeft:
					{
						location.Y -= 12;
						location.X -= 7;
						break;
					}
				case MessageNotification.PinDirection.pdRight:
					{
						location.Y -= 12;
						location.X -= 303;
						break;
					}
			}
			
			// Message notification location & pin position
			if (displayedEvents.ContainsKey(Steema.TeeChart.Utils.DateTime(points8.XValues[currentPoint])))
			{
				// Get num of event & messages
				int eventNumber = displayedEvents[Steema.TeeChart.Utils.DateTime(points8.XValues[currentPoint])];
				// All news rows sharing the event number are fetched oldest first; the first one
				// is shown, and the more label appears only when the event has several rows.
				DataRow[] messages = CompanyNews.Select(string.Format(" Event='{0}' ", eventNumber), "Date ASC");
				if (messages.Length > 0)
				{
					string newsDate = ((DateTime)messages[0]["Date"]).ToString("MM/dd/yyyy");
					string message = (string)messages[0]["Message"];
					string ID = (string)messages[0]["ID"];
					messageWindow.Init(ID, message, newsDate, pinDirection);
					messageWindow.Location = location;
					messageWindow.moreLabel.Visible = messages.Length > 1;
					// ShowDialog blocks until the notification closes, so openMore is read only
					// after the user is done with it.
					messageWindow.ShowDialog();

					// Open list if more
					if (messageWindow.openMore)
					{
						// NewsByEvent lists every message of the event when the notification
						// reports that more was requested.
						NewsByEvent form = new NewsByEvent();
						form.Init(messages);
						form.ShowDialog();
					}
				}
			}
		}

		/// <summary>
		/// Handles the MouseMove event of the topChart control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.MouseEventArgs"/> instance containing the event data.</param>
		private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            // The position is stored twice because points8_MouseEnter overwrites location with
            // screen coordinates, while locationOfMouseInChart keeps the chart value.
            location = e.Location;
            locationOfMouseInChart = e.Location;
		}
		/// <summary>
		/// Initializes the news points.
		/// </summary>
		private void InitNewsPoints()
		{
			// Old markers and the event map are cleared on every call, so with news turned off, a
			// non-daily frequency or report mode the chart shows no news markers.
			displayedEvents.Clear();

			points8.Clear();

			if (AdditionalServices.Default.DisplayCompanyNews && frequency == KeyStatsCommonRequest.Frequency.daily && whoI != whoIam.partOfReport)
			{
				SetNewsPoints();
			}
		}

		/// <summary>
		/// Sets the news points.
		/// </summary>
		private void SetNewsPoints()
		{
			// Rows passing the Date filter are taken oldest first. Only the first row of each run
			// of equal event numbers is tested, so each event is placed by its earliest date.
			DataRow[] events = CompanyNews.Select(" Date > '1/1/00' ", "Date ASC");
			int eventNumber = -1, lastEventNumber = -1;

			// Max value of first series is used for setting position of points
			double yValue = 0;
			
			// Markers sit 1% above line1's maximum on the right axis, e.g. a maximum of 200 puts
			// them at 202.
			yValue = line1.YValues.Maximum;

			points8.VertAxis = VerticalAxis.Right;

			for (int i = 0; i < events.Length; i++)
			{
				eventNumber = (int)events[i]["Event"];
				if (lastEventNumber != eventNumber)
				{
					lastEventNumber = eventNumber;
					// lastEventNumber is updated before the range check. An event whose earliest
					// news falls outside the bottom axis range is therefore skipped, even if later
					// news of that event is inside it.
					if (DateTime.Compare((DateTime)events[i]["Date"], Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MaxXValue)) <= 0
						&& DateTime.Compare((DateTime)events[i]["Date"], Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue)) >= 0)
					{
						points8.Add((DateTime)events[i]["Date"], yValue * 1.01);
						// displayedEvents maps each marker date to its event number, which
						// points8_MouseEnter uses to fetch the event's messages.
						displayedEvents.Add((DateTime)events[i]["Date"], eventNumber);
					}
				}
			}
			points8.Active = true;
		}
	}

	#endregion News events display

}
