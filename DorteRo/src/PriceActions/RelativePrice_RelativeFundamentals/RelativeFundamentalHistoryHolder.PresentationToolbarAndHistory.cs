/*
 * Builds and shows the top chart of a relative-fundamentals history holder, and handles its
 * toolbar and history-period menus. CalculateRelativeValuesByKey pairs ticker and comparison
 * series into a relative table, and FillRelativeLineByKey plots such tables onto chart lines.
 * Toolbar clicks go through SetPresentationByState. It sets holderTopState, updates the toolbar
 * buttons, picks the active lines for that state and redraws the axes, switching log scale off
 * while it works and back on afterwards. The history menu handlers rewrite the shared context
 * (HistoryPeriod, HistoryFrequency), save it, pass it to the execute manager and custom holder,
 * and then redraw through DoDisplay. Several fields are shared between these methods:
 * holderTopState, ShowEstimates, needConsensusLine, baseDate, endDate and frequency.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;


namespace DorteRo.PriceActions.RelativePrice_RelativeFundamentals
{
	public partial class RelativeFundamentalHistoryHolder : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// Fetches four row arrays from requestManager for one group and name: dates ("D") and
		/// values ("V") for "tkrFakeCell" and for "cmpFakeCell". The two ticker arrays are read as
		/// parallel by index, and so are the two comparison arrays. Each ticker date is looked up
		/// in the comparison dates, and the matching comparison value is paired with the ticker
		/// value to fill one relative row.
		/// </summary>
		private void CalculateRelativeValuesByKey(string group, string name, out DataTable tblRelative)
		{
			// Assigned first so that every early return leaves the out parameter set; callers must
			// expect null when there is no usable data.
			tblRelative=null;
			DataRow[] currRows = null;
			DataRow[] refRows = null;
			DataRow[] currPriceRows = null;
			DataRow[] refPriceRows = null;
			currRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell","D");          // dates
			refRows = requestManager.GetResponseByKey(group, name, null, "tkrFakeCell","V");           // values
            currPriceRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "D");	  // dates
            refPriceRows = requestManager.GetResponseByKey(group, name, null, "cmpFakeCell", "V");	  // values

			
			
			int minRefInd=0;
			int minCurrInd=0;
			int maxRefInd=0;
			int maxCurrInd=0;

			// A table is created only when both date arrays are non-null and all four arrays are
			// non-empty; otherwise tblRelative stays null and the method returns below.
			if(currRows!=null && currRows.Length!=0 && refRows.Length!=0 && currPriceRows!=null && currPriceRows.Length!=0 && refPriceRows.Length!=0)
			{
				// The indices set here bound the loop below: ticker rows outside
				// minCurrInd..maxCurrInd are skipped, and minRefInd is where the first search in
				// the comparison dates starts.
				CommonFunctions.GetStartPeriods(currRows, currPriceRows, ref minRefInd, ref minCurrInd);    
				CommonFunctions.GetEndPeriods(currRows, currPriceRows, ref maxRefInd, ref maxCurrInd);
                if(currRows.Length != 0)
                {
                    // Clone copies only the schema, so the new table has the response's columns
                    // (including "value" and "dateOfValue") and no rows.
                    tblRelative = currRows[0].Table.Clone();
                }
			}
		
			if(tblRelative==null)
			{
				return;	
			}

			int countCurr=currRows.Length;
			string valueRef=null;
			// Holds the position of the last match in currPriceRows. Each search after the first
			// starts from there instead of from minRefInd.
			int currRefInd=minRefInd;
			string valueCurr=null;
			for(int i=0;i<countCurr;i++)
			{
				if(i<minCurrInd || i>maxCurrInd || refRows[i]==null)
				{
					continue;
                }
                valueCurr = (string)currRows[i]["value"];
                // If a search returns -1 (and minRefInd is not -1), neither branch runs again, so
                // currRefInd stays -1 and every remaining ticker row is skipped at the check
                // below.
                if (currRefInd == minRefInd)
                {
                    currRefInd = CommonFunctions.GetIndexForCalculateRelativeFast(valueCurr, currPriceRows, minRefInd);
                }
                else if (currRefInd != -1)
                {
                    currRefInd = CommonFunctions.GetIndexForCalculateRelativeFast(valueCurr, 
                        currPriceRows, currRefInd);
                }
                if (currRefInd == -1)
                {
                    continue;
                }
                // The row is added with a placeholder before the value is computed.
                // CalculateRelativeValue writes into this row, and the placeholder remains if that
                // call leaves it unchanged.
                DataRow newRow = tblRelative.NewRow();
                newRow["value"] = "N/A";
                newRow["dateOfValue"] = valueCurr;
                tblRelative.Rows.Add(newRow);

				// valueCurr is reused here and now holds the comparison value, not a date. For
				// example, if ticker row 5 matched comparison index 12, refRows[5] is paired with
				// refPriceRows[12].
				valueRef = (string)refRows[i]["value"];
				valueCurr = (string)refPriceRows[currRefInd]["value"];
                CommonFunctions.CalculateRelativeValue(valueCurr, valueRef, newRow, null);
			}
        }

		/// <summary>
		/// Plots the fundamental relative table on line3 and the price relative table on line9.
		/// Either table may be null, which leaves its line empty.
		/// </summary>
		private void FillRelativeLines()
		{
			FillRelativeLineByKey(line3,keyFirstPart,keyFirstPart,tblRelative);
			FillRelativeLineByKey(line9,keyFirstPart, "PriceClose", tblPriceRelative);
		}
		
		/// <summary>
		/// The line is cleared first, so a null table leaves an empty series, and
		/// DisplayCorrectPresentation later deactivates any line with no points.
		/// </summary>
		private void FillRelativeLineByKey(Steema.TeeChart.Styles.Line line, string group, string name,DataTable tableRelative)
		{
            line.Clear();
            if (tableRelative == null)
            {
                return;
            }
            // Select with no filter expression returns every row of the table.
            DataRow[] resultDataRows = tableRelative.Select();
            string dateStr=null;
            string valueStr=null;
			double valueDouble = 0;

			for(int i=0;i<resultDataRows.Length;i++)
			{
                dateStr = (string)resultDataRows[i]["dateOfValue"];
                valueStr = (string)resultDataRows[i]["value"];
                if(CommonFunctions.ValidateValue(valueStr) && CommonFunctions.ValidateDate(dateStr))
				{
						DateTime tm = Convert.ToDateTime(dateStr);
						valueDouble = Convert.ToDouble(valueStr);
						// A value that parses to Infinity or NaN is not plotted, so the line never
						// receives a point the chart cannot place.
						if(!double.IsInfinity(valueDouble) && !double.IsNaN(valueDouble))
						{
							line.Add(tm,valueDouble);
						}			
				}
			}
		}				
	
		/// <summary>
		/// Turns on the line set for holderTopState and turns off the others. The empty-series
		/// checks after the switch override that choice, so a line chosen for the state stays
		/// hidden if it has no points.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
            topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            bool bconsensusAllowed = ActivateConsensus();
			switch (holderTopState)
			{
				case RelativeTopState.hrvAbsolute:
                    line7.Active = true;
                    line1.Active = true;
                     // The consensus line is shown in absolute mode only when ActivateConsensus
                     // allows it.
                     line4.Active = bconsensusAllowed;
                    line3.Active = false;
                    line2.Active = false;
                    line8.Active = false;
                    line9.Active = false;
                    line10.Active = false;
                    line11.Active = false;
					break;
				case RelativeTopState.hrvBenchmark:
                    line8.Active = true;
                    // "NONE" as compareCode means there is no comparison code, and then the
                    // benchmark lines on the left axis are not shown; line8 always goes on the
                    // right axis.
                    line2.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                    line10.Active = (string.CompareOrdinal(context.compareCode, "NONE") != 0);
                    line8.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                    line2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                    line10.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                    line4.Active = false;
                    line7.Active = false;
                    line1.Active = false;
                    line9.Active = false;
                    line3.Active = false;
                    line11.Active = false;
                    break;
				// Relative mode shows line9, line3 and line11, the lines filled from the relative
				// tables and from related series.
				case RelativeTopState.hrvRelative:
                     line9.Active = true;
                     line3.Active = true;
                     line11.Active = true;
                     line10.Active = false;
                    line4.Active = false;
                    line7.Active = false;
                    line1.Active = false;
                    line2.Active = false;
                    line8.Active = false;

                    break;
			}

            // These checks run after the state switch so that empty series are hidden whatever the
            // state asked for.
            if (line1.YValues.Count == 0)
            {
                line1.Active = false;
            }
            if (line2.YValues.Count == 0)
            {
                line2.Active = false;
            }
            if (line3.YValues.Count == 0)
            {
                line3.Active = false;
            }
            if (line4.YValues.Count == 0)
            {
                line4.Active = false;
            }
            if (line7.YValues.Count == 0)
            {
                line7.Active = false;
            }
            if (line8.YValues.Count == 0)
            {
                line8.Active = false;
            }
            if (line9.YValues.Count == 0)
            {
                line9.Active = false;
            }
            if (line10.YValues.Count == 0)
            {
                line10.Active = false;
            }
            if (line11.YValues.Count == 0)
            {
                line11.Active = false;
            }
        }

        /// <summary>
        /// The consensus line needs both conditions: the current metric has a consensus series
        /// (needConsensusLine, set in FormatLocalRawTSRequest) and the user has estimates switched
        /// on.
        /// </summary>
        private bool ActivateConsensus()
        {
            return (needConsensusLine && ShowEstimates);
        }

        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Recorded before any action changes the scale, so the "relative" and "Zoom" branches
            // can put log scale back if it was active when the click happened.
            bool bLogMode = GetScale() == TypeOfScale.isLogarithmicE;//if it was log
            switch (e.Tool.Key)
            {
                case "ShowEst":
                    // Flips the estimates flag, updates the tooltip to match, and redraws
                    // everything so the consensus line can be added or removed.
                    ShowEstimates = !ShowEstimates;
                    e.Tool.SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";
                    DoDisplay();
                    break;
                case "company":

                    // After a state change, the regression, statistics and drawing handles are
                    // refreshed because the visible lines and axes may have changed.
                    SetPresentationByState(RelativeTopState.hrvAbsolute);
                    this.zrsDrawings.RefreshRegressionAndStatictic();
                    this.zrsDrawings.RefreshHandles();

                    break;
                case "benchmark":

                    SetPresentationByState(RelativeTopState.hrvBenchmark);
                    this.zrsDrawings.RefreshRegressionAndStatictic();
                    this.zrsDrawings.RefreshHandles();
                    break;
                case "relative":
                    SetPresentationByState(RelativeTopState.hrvRelative);
                    // Only the relative branch puts the log scale back here in addition to the
                    // handling inside SetPresentationByState.
                    RestoreLogScale(bLogMode);
                    this.zrsDrawings.RefreshRegressionAndStatictic();
                    this.zrsDrawings.RefreshHandles();
                    break;
                // Tool key "3" opens the local navigation dialog.
                case "3":
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Zoom acts only when the holder sits in a custom view with a holder set. The
                    // toolbar is refreshed afterwards because the Zoom icon and tooltip depend on
                    // viewState.
                    if (whoI == whoIam.partOfCustomView)
                    {
                        if (customHolder != null)
                        {
                            customHolder.DoZoom(this);
                            CorrectButtonsCaptionsOnToolBar();
                            RestoreLogScale(bLogMode);
                        }
                    }
                    break;
                case "ChartZoom":
                    // The remaining keys each open a short context menu for the top chart,
                    // anchored at the clicked tool.
                    displayShortContMenu(ShortMenu.ChartZoom, topChart, e.Tool);

                    break;
                case "History":
                    displayShortContMenu(ShortMenu.History, topChart, e.Tool);

                    break;
                case "Frequency":
                    displayShortContMenu(ShortMenu.Frequency, topChart, e.Tool);

                    break;
                case "Data":
                    displayShortContMenu(ShortMenu.Data, topChart, e.Tool);

                    break;
                case "Scale":
                    displayShortContMenu(ShortMenu.Scale, topChart, e.Tool);

                    break;

            }
        }

        /// <summary>
        /// Setting linear and then logarithmic forces the log scale to be applied again to the
        /// current data. When the flag is false, nothing changes.
        /// </summary>
        private void RestoreLogScale(bool returnToLogScale)
        {
            if (returnToLogScale)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
        }
        /// <summary>
        /// Builds the navigation tree from the first seven characters of action.path, so the path
        /// must be at least seven characters long or Substring throws. The current element is
        /// preselected, and a confirmed choice is sent to DoLocalRequest.
        /// </summary>
        public void ShowMore(object sender, System.EventArgs e)
        {
            ZrsLocalMap localMap = null;
            localMap = new ZrsLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar, action.path.Substring(0, 7),true,whoI == whoIam.partOfCustomView,true);
            localMap.Init();
            localMap.currentKey = action.executeElementInd;

            if (localMap.ShowDialog() == DialogResult.OK)
            {
                DoLocalRequest(localMap.key);
            }
            localMap.Dispose();
            localMap = null;
        }
		
		/// <summary>
		/// Falls back to absolute mode when there is neither a comparison code nor a comparison
		/// ticker. For example, asking for hrvRelative with compareCode "NONE" and an empty
		/// compareTicker gives hrvAbsolute.
		/// </summary>
		private void SetPresentationByState(RelativeTopState newState)
		{
            bool bEmpty = ((context.compareCode == "NONE") && (context.compareTicker.Length == 0));
            holderTopState = bEmpty ? RelativeTopState.hrvAbsolute : newState;
            // Called after holderTopState is set, because the button states are read from it.
            CorrectButtonsCaptionsOnToolBar();

            InitTitles();
			// Log scale is switched off while lines, axes and statistics are rebuilt and switched
			// back on afterwards. Axis labels are corrected in both scales for that reason.
			bool bIsLog = (GetScale() == TypeOfScale.isLogarithmicE);
			if(bIsLog)
			{
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
			}
			DisplayCorrectPresentation();
            CorrectAxesLebels();
            FillStatistics();
			if(bIsLog)
			{
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);	
			}
			CorrectAxesLebels();
			// Runs last, after the active lines are final, since it acts only when none of them is
			// active.
			ClearLabelsFromAxes();
		}

		/// <summary>
		/// When no line is active, the custom axis labels are removed and the increments reset, so
		/// an empty chart does not keep old labels. Invalidate makes it repaint.
		/// </summary>
		private void ClearLabelsFromAxes()
		{
			if(!line1.Active && !line2.Active && !line3.Active && !line4.Active && !line7.Active
				&& !line8.Active && !line9.Active && !line10.Active && !line11.Active)
			{
				topChart.Axes.Left.Labels.Items.Clear();
				topChart.Axes.Right.Labels.Items.Clear();

                topChart.Axes.Left.Increment = 0;
                topChart.Axes.Right.Increment = 0;
				
				topChart.Invalidate();
			}
		}

        /// <summary>
        /// The button for the current state is disabled and the other two are enabled, so the user
        /// cannot re-select the state already shown.
        /// </summary>
        private void CorrectButtonsCaptionsOnToolBar()
        {
            switch (holderTopState)
            {
                case RelativeTopState.hrvAbsolute:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTopState.hrvBenchmark:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = false;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = true;
                    break;
                case RelativeTopState.hrvRelative:
                    ToolbarsManager.Toolbars[0].Tools["company"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["benchmark"].SharedProps.Enabled = true;
                    ToolbarsManager.Toolbars[0].Tools["relative"].SharedProps.Enabled = false;
                    break;
            }

			// Zoom is offered only inside a custom view, at run time or design time.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = 
				whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime;

            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image =
                (viewState == CustomViewMetaData.ViewState.compact) ? 5 : 4;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText =
                (viewState == CustomViewMetaData.ViewState.compact)? "View full screen" : "Switch to compact mode";

            // The estimates button appears only when the current metric has a consensus series.
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.Visible = needConsensusLine;
            ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText = ShowEstimates ? "Hide Estimates" : "Show Estimates";

            if (mainForm != null)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
            }

            // Reports hide the navigation ("3") and Data tools.
            if (whoI == whoIam.partOfReport)
            {
                this.ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                this.ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            }

            // -1 marks the width as not yet measured, so it is taken once, from the first call,
            // with a 10-pixel margin.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            }
		}

		/// <summary>
		/// Reports always dock the toolbar at the top and return early, skipping the axis-label
		/// correction. Otherwise the user setting decides, and any unrecognised value docks it on
		/// the right.
		/// </summary>
		private void SetToolbarOnPlace()
		{
            if (whoI == whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                return;
            }
            else
            {
                switch (Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case (int)ActionbuttonsOnPage.onTop:
                        this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
                        break;
                    case (int)ActionbuttonsOnPage.onRight:
                        this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                    default:
                        this.ToolbarsManager.Toolbars[0].DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
                        break;
                }
            }


            CorrectAxesLebels();
        }

        /// <summary>
        /// Shows a wait cursor while the request runs. Standalone holders ask the main form to
        /// display the key, custom-view holders hand it to their custom holder, and other roles do
        /// nothing but reset the cursor.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            if (whoI == whoIam.standAlone)
            {
                mainForm.DisplayContext(key);
            }
            else if (whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime)
            {
                if (customHolder != null)
                {
                    customHolder.DoLocalRequest(this, key, true, false, false, false);
                }
            }
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Maps a metric key to series codes and display names for the raw time-series request. The
        /// first code depends on the ShowPricePlusDividends setting. Four of the five keys add a
        /// third, consensus series and set needConsensusLine. An unrecognised key leaves codes and
        /// names null when they are passed on.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] codes = null;
            string[] names = null;
            string request = null;
            // Reset before the switch so that a metric without consensus clears the flag left by a
            // previous metric.
            needConsensusLine = false;
            switch (initStateKey)
            {
                case "PricePretaxReturnonAssetsTTM":
                    codes = Properties.Settings.Default.ShowPricePlusDividends
                        ? new string[] { "909", "723", "794" }
                        : new string[] { "901", "723", "794" };
                    names = new string[] { "PriceClose", initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "PriceReinvestmentRateTTM":
                    codes = Properties.Settings.Default.ShowPricePlusDividends
                        ? new string[] { "909", "742" }
                        : new string[] { "901", "742" };
                    names = new string[] { "PriceClose", initStateKey };
                    break;
                case "PriceReturnonAssetsTTM":
                    codes = Properties.Settings.Default.ShowPricePlusDividends
                        ? new string[] { "909", "743", "781" }
                        : new string[] { "901", "743", "781" };
                    names = new string[] { "PriceClose", initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "PriceReturnonCapitalTTM":
                    codes = Properties.Settings.Default.ShowPricePlusDividends
                        ? new string[] { "909", "724", "795" }
                        : new string[] { "901", "724", "795" };
                    names = new string[] { "PriceClose", initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
                case "PriceReturnonEquityTTM":
                    codes = Properties.Settings.Default.ShowPricePlusDividends
                        ? new string[] { "909", "744", "782" }
                        : new string[] { "901", "744", "782" };
                    names = new string[] { "PriceClose", initStateKey, consensusName };
                    needConsensusLine = true;
                    break;
            }
            request = overlaysWrapper.PrepareRawTSRequest(codes, names, initStateKey, context, null);
            return request;
        }
		
		 /// <summary>
		 /// Opens the base-date dialog limited to minDate..maxDate. On OK, only the date part is
		 /// kept and the chart is redrawn; on cancel nothing changes.
		 /// </summary>
		 public void setBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e) 
		{					
			SetBaseDate setBaseDateForm = new SetBaseDate();
			
			setBaseDateForm.dateTimePickerFrom.Value=baseDate;
			setBaseDateForm.dateTimePickerFrom.MinDate=minDate;
			setBaseDateForm.dateTimePickerFrom.MaxDate=maxDate;

			if(setBaseDateForm.ShowDialog() == DialogResult.OK)
			{
				baseDate=(setBaseDateForm.dateTimePickerFrom.Value).Date;
				DoDisplay();
			}
		}
		
		/// <summary>
		/// Frequency is derived from context.HistoryPeriod through GetFrequencyByInterval.
		/// </summary>
		private void SetSetingsByDaysIntervalFrequency(int countOfDays)
		{

			frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
		}

        /// <summary>
        /// The menu item's Tag selects the history period. A preset tag is written to
        /// context.HistoryPeriod at once, and baseDateTemp is computed back from now. "custom"
        /// opens a dialog. After a choice is made, the menu checks, frequency, saved context, base
        /// and end dates are updated and the chart is redrawn.
        /// </summary>
        public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            DateTime baseDateTemp;
            DateTime today = System.DateTime.Now;
            
            // Only menu items are handled; any other sender is ignored.
            if(sender is ToolStripMenuItem)
		    {
		        ToolStripMenuItem selectedItem = sender as ToolStripMenuItem;
                baseDateTemp = System.DateTime.Today;
			    if((string)selectedItem.Tag != "custom")
			    {
				    context.HistoryPeriod = (string)selectedItem.Tag;
			    }
			    baseDateTemp=ConstantsHolder.standardMinimumDate;
				
				
                        // Each case sets baseDateTemp, or returns in the case of a cancelled
                        // custom dialog.
                        switch ((string)selectedItem.Tag)
				        {
					        case "month1":
						        baseDateTemp = today.AddMonths(-1);																									                    												
						        break;
					        case "month3":
						        baseDateTemp = today.AddMonths(-3);
						        break;
					        case "month6":
						        baseDateTemp = today.AddMonths(-6);
						        break;
					        case "year1":
						        baseDateTemp = today.AddYears(-1);
						        break;
					        case "year2":
						        baseDateTemp = today.AddYears(-2);
						        break;
					        case "year3":
						        baseDateTemp = today.AddYears(-3);
						        break;
					        case "year5":
						        baseDateTemp = today.AddYears(-5);
						        break;
					        case "year10":
						        baseDateTemp = today.AddYears(-10);
						        break;
					        case "year15":
						        baseDateTemp = today.AddYears(-15);
						        break;
					        case "year20":
						        baseDateTemp = today.AddYears(-20);
						        break;
					        case "year25":
						        baseDateTemp = today.AddYears(-25);
						        break;
					        case "year30":
						        baseDateTemp = today.AddYears(-30);
						        break;
					        case "max":
						        baseDateTemp = ConstantsHolder.standardCustomMinimumDate;
						        break;
					        case "custom":	
						        SetBaseDate setBaseDate = new SetBaseDate();
                                // The From picker starts at the chart's current left edge and the
                                // To picker at the current endDate. RestoreCustomHistoryInterval
                                // can then reapply the saved custom interval from the context.
                                setBaseDate.dateTimePickerFrom.Value = Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						        setBaseDate.dateTimePickerFrom.MaxDate = maxDate;
						        setBaseDate.dateTimePickerFrom.MinDate = ConstantsHolder.standardCustomMinimumDate;
                                setBaseDate.dateTimePickerTo.Value = endDate;
						        setBaseDate.dateTimePickerTo.MaxDate = System.DateTime.Today;
						        setBaseDate.dateTimePickerTo.MinDate = ConstantsHolder.standardCustomMinimumDate.AddMonths(1);

						        CommonFunctions.RestoreCustomHistoryInterval(setBaseDate, context);
						        
						        if(setBaseDate.ShowDialog() == DialogResult.OK)
						        {	
						            TimeSpan difference;
							        baseDateTemp=(setBaseDate.dateTimePickerFrom.Value).Date;
							        endDate = (setBaseDate.dateTimePickerTo.Value).Date;
							        difference = System.DateTime.Now - baseDateTemp;
							        // Encoded as "MM/dd/yyyy;MM/dd/yyyy" in the invariant culture
							        // when the end is before today. Otherwise it is
							        // "MM/dd/yyyy;endDate", meaning the end follows today.
							        // customEndDate is true only for an explicit end.
							        context.HistoryPeriod = baseDateTemp.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)+";"+(System.DateTime.Compare(System.DateTime.Today, endDate)>0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							        context.SaveCustomHistoryInterval = string.Copy(context.HistoryPeriod);
							        customEndDate = !context.HistoryPeriod.Contains("endDate");
						            SetSetingsByDaysIntervalFrequency((int)difference.TotalDays);
						        }
						        else
						        {
                                    // Cancelling returns before the menu checks, the context or
                                    // the chart are touched, so the previous period stays in
                                    // force.
                                    return;
						        }
						        break;
					        default:
                                // An unknown tag falls back to ten years. The day is clamped to
                                // the length of that month ten years back; for example, day 29 of
                                // February becomes 28 when that earlier year is not a leap year.
                                context.HistoryPeriod = "YEAR10";	
						        baseDateTemp=new System.DateTime(System.DateTime.Now.Year-10, 
							        System.DateTime.Now.Month, System.DateTime.Now.Day <= DateTime.DaysInMonth(System.DateTime.Now.Year-10, System.DateTime.Now.Month) ? System.DateTime.Now.Day : DateTime.DaysInMonth(System.DateTime.Now.Year-10, System.DateTime.Now.Month));							
						        break;
				        }//switch
                // Unchecks every sibling and then checks the chosen item, so exactly one period
                // appears selected.
                for (int i = 0; i < selectedItem.Owner.Items.Count; i++)
			    {
                    (selectedItem.Owner.Items[i] as ToolStripMenuItem).Checked = false;
                }
                selectedItem.Checked = true;
			    // The frequency follows the new period and is stored in the context. The context
			    // is then saved and passed to the execute manager.
			    frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
                context.HistoryFrequency = frequency;
                this.context.Save();
                mainForm.executeManager.UpdateAllContextByCurrent(context); 
		
		        baseDate = baseDateTemp;
		        // Preset periods and open-ended custom periods reset the end to today. Only an
		        // explicit custom end keeps the endDate from the dialog.
		        if(!context.HistoryPeriod.Contains(";")	|| context.HistoryPeriod.Contains(";endDate"))
		        {
		            endDate = System.DateTime.Today;
			        customEndDate = false;
				}
				
				// The regression line is turned off before redrawing because the data range has
				// changed.
				this.zrsDrawings.lineRegression.Active = false; 
		
		        DoDisplay();
		        zrsDrawings.RefreshRegressionAndStatictic();
				
		
		        // The flag marks this holder as the one that started the history update while the
		        // custom holder spreads it. The finally block clears the flag even if the update
		        // throws.
		        if(customHolder != null)
		        {
			        try
                    {
				        itIsInitiatorOfUpdateHistoryInterval = true;
                        customHolder.UpdateHistoryInterval(context);
			        }
			        finally
			        {
				        itIsInitiatorOfUpdateHistoryInterval = false;	
			        }
		        }
            }
        }

        /// <summary>
        /// Only sets the frequency field; no context save or redraw happens here.
        /// </summary>
        public void dailyToolStripMenuItem_Clicked(object sender, System.EventArgs e)
        {
            frequency =  DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily;
        }
	}
}
