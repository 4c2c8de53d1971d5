/*
 * Sets the top chart's axis captions and label formats, builds the request manager for a key, and
 * runs the display cycle that requests a time series and draws it. InitState clears the line
 * series, applies a log scale when asked, records the key, builds requests and sets titles.
 * Display stores the action, derives frequency and base date from the shared context, then calls
 * DoDisplay. RefreshByContext rebuilds requests, redraws and, outside custom views, restores the
 * presentation, recording history and timing steps only when asked. The methods share
 * requestManager, action, context, frequency, baseDate and endDate, and DoDisplay expects
 * InitRequests to have run first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Editors;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.KeyStats;
using DorteRo.Properties;
using DorteRo.PriceActions;
using System.IO;
using System.Drawing;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Drawing.Text;
using System.Xml;
using Steema.TeeChart.Drawing;

namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	/// <summary>
	/// Axis captions, requests, state and display of the holder, written as in its sibling
	/// RelativeFundamentalHistoryHolder.
	/// </summary>
	public partial class RelativeTwoMeticsFundamentalHistoryHolder
	{
		// As in RelativeFundamentalHistoryHolder
        private void CorrectAxesLebels()
        {
            // Both caption boxes draw as plain text; their AutoSize and shadow are turned off
            // after the switch.
            pageNumber2.Shape.Visible = false;
            pageNumber1.Shape.Visible = false;

            // Both formats are reset on every call, so a three-decimal left format set for an
            // earlier key does not remain once the key or state changes.
            topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
            this.topChart.Axes.Left.Labels.ValueFormat = "##0.00";

            // A state not listed here leaves both captions as they were.
            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    pageNumber2.Text = "Price $";
                    this.pageNumber1.Text = "%";
                    // This metric needs three decimals on the left axis; other metrics show two.
                    if (action.initStateKey == "PriceReinvestmentRateTTM")
                    {
                        this.topChart.Axes.Left.Labels.ValueFormat = "##0.##0";
                    }
                    break;
                // The benchmark state follows the same caption and format rule as the absolute
                // state.
                case RelativeTopState.hrvBenchmark:
                    pageNumber2.Text = "Price $";
                    this.pageNumber1.Text = "%";
                    if (action.initStateKey == "PriceReinvestmentRateTTM")
                    {
                        this.topChart.Axes.Left.Labels.ValueFormat = "##0.##0";
                    }
                    break;
                case RelativeTopState.hrvRelative:
                    // The relative view shows ratios on both axes, so both captions read "Rel"
                    // instead of a currency and a percentage.
                    this.pageNumber1.Text = "Rel";
                    this.pageNumber2.Text = "Rel";
                    break;
            }
            
            pageNumber1.AutoSize = false;
            pageNumber2.AutoSize = false;
            pageNumber2.Shape.Shadow.Visible = false;
            pageNumber1.Shape.Shadow.Visible = false;
            // Visibility is decided only after the captions and formats above are in place.
            this.HideDisplayLabelOnAxes();
        }

		// As in RelativeFundamentalHistoryHolder

        private void InitRequests(string initStateKey)
        {
            // A fresh request manager is created so requests from a previous key do not carry
            // over.
            this.requestManager = null;
            this.requestManager = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
            requestManager.mainForm = mainForm;

            string request = null;
            // InitRequests must run before DoDisplay, which sends its request through this
            // manager.
            request = this.FormatLocalRawTSRequest(initStateKey);
            // Raw requests are collected only when formatting produced a non-empty request.
            if (request != null && request.Length > 0)
            {
                requestManager.CollectRawTSRequestFromXML(request);
            }
        }
		// The captions are set by RelativeFundamentalHistoryHolder's HideDisplayLabelOnAxes.
		private void HideDisplayLabelOnAxes()
		{
			// The first flag is true when line7, line8 and line9 are all inactive, the second when
			// line1 to line4 and line10 are all inactive; the third is true only for a report
			// copy.
			RelativeFundamentalHistoryHolder.HideDisplayLabelOnAxes(viaInit, topChart, pageNumber1, pageNumber2,
				line9.Active == false && line7.Active == false && line8.Active == false,
				line1.Active == false && line2.Active == false && line3.Active == false && line4.Active == false && line10.Active == false,
				whoI == whoIam.partOfReport);
		}

		// As in RelativeFundamentalHistoryHolder: the holder's InitState, Display, RefreshByContext
		// and DoDisplay, which ask for the two metrics and draw them.
		public override void InitState(ActionDescription ad)
		{
			// Series data from a previous key is dropped before the new key's requests are built.
			this.line1.Clear();
			this.line2.Clear();
			this.line3.Clear();
			this.line4.Clear();
			this.line7.Clear();
			this.line8.Clear();
			this.line9.Clear();
			// Only "LOG" switches the scale; any other value leaves the current scale, and the
			// menu text then offers the way back to linear.
			if (ad.mainChartScale == "LOG")
			{
				SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				this.scaleToolStripMenuItem.Text = "Linear Scale";
			}
			// viaInit is later passed to HideDisplayLabelOnAxes, so label hiding can tell a holder
			// started through InitState.
			viaInit = true;
			keyFirstPart = ad.initStateKey;
			InitRequests(keyFirstPart);
			topChart.Header.Lines[0] = ad.title;
			CorrectButtonsCaptionsOnToolBar();
			InitTitles();
		}

		public override void Display(ActionDescription ad)
		{
			action = ad;
			SetHistoryInterval(true);
			DoDisplay();
		}

		public override void SetHistoryInterval(bool setBaseDate)
		{
			// An independent holder keeps its own frequency and base date; the shared context is
			// neither read nor changed.
			if (whoI == whoIam.independetHolder)
			{
				return;
			}
			// The frequency is written back to the context, so later requests and other holders
			// use the same frequency as this chart.
			frequency = CommonFunctions.GetFrequencyByInterval(this.context.HistoryPeriod);
			this.context.HistoryFrequency = this.frequency;
			CommonFunctions.SetTimeIncrement(topChart, frequency);
			baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
		}

		public override void RefreshByContext(bool putToHistory)
		{
			// step stays null unless putToHistory is set, and FinishStep is called only under the
			// same flag.
			StepPerformance step = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			// Drawings are cleared before the redraw and redrawn by RefreshAllDrawings at the end
			// of DoDisplay.
			lansaroDrawings.ClearDrawings();
			this.InitRequests(action.initStateKey);
			DoDisplay();
			if (whoI != whoIam.partOfCustomView && whoI != whoIam.partOfCustomViewOnDesignTime)
			{
				RestorePresentation(string.Empty, true, null, true);
			}
			if (putToHistory)
			{
				step.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		public override void DoDisplay()
		{
			// The context menu is attached only once, on the first display.
			if (lansaroDrawings.contextMenuStrip == null)
			{
				lansaroDrawings.InitContextMenu(this.contextMenuStripChart);
			}
			// The end date is today unless the history period names a second, custom date.
			endDate = System.DateTime.Today;
			customEndDate = false;
			// A period with no ";" keeps today as the end date; for "from;to" the end date becomes
			// the second part, but only if it parses as a date.
			string[] dates = context.HistoryPeriod.Split(new char[] { ';' });
			if (dates.Length > 1 && CommonFunctions.TryParseHistoryDate(dates[1], out DateTime savedTo))
			{
				endDate = savedTo;
				customEndDate = true;
			}
			// Layout stays suspended while series are filled and is resumed below even when the
			// request fails.
			topChart.SuspendLayout();
			CorrectButtonsCaptionsOnToolBar();
			this.BringToFront();
			this.Cursor = Cursors.WaitCursor;
			// When the request fails, the fill, scaling and shading steps are all skipped, but the
			// cursor and layout are still restored.
			if (requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequency, frequency, frequency))
			{
				// Data is filled under a linear scale and the logarithmic scale is put back
				// afterwards, so a log chart ends up logarithmic again.
				bool isLogarithmic = GetScale() == TypeOfScale.isLogarithmicE;
				if (isLogarithmic)
					SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);
				FillDataByKeys();
				FillStatistics();
				if (isLogarithmic)
					SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
				// Scaling, recession shading and the time increment are applied after the fill
				// because they depend on the data now in the series.
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(this.topChart, frequency);
				CommonFunctions.SetRecessionShading(topChart);
				CommonFunctions.AdjustedTimeIncrement(topChart);
			}
			this.Cursor = Cursors.Default;
			topChart.ResumeLayout();
			topChart.Select();
			lansaroDrawings.RefreshAllDrawings();
		}
	}
}
