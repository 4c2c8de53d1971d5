/*
 * Handles the interactive parts of the valuation history chart. A data cursor rewrites each active
 * series title with the value and date under it and forwards the move to customHolder. Scale and
 * zoom menu commands reset drawings or requests and redisplay the chart. A pair of interval
 * cursors drives a draggable panel whose spread shows start and end values and percentage changes.
 * The interval flow runs through displayIntervalChangeToolStripMenuItem_Click and
 * InitIntervalChangeView, then calls FillIntervalChangeTable on every cursor move, and
 * ClearIntervalChange undoes it. Handlers share the flags dataIsDisplayed and
 * intervalChangeIsDisplayed, the zoom state magnifyState and the shift amount commonDeltaPanelOne.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.BaseControls;
using System.Drawing;

using FarPoint.Win.Spread;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.ValuationHistory
{
    public partial class ValuationHistory : BaseHolderControl
    {
        #region Chart Events

		/// <summary>
		/// Runs only while data display is on; otherwise cursor moves leave the titles untouched.
		/// </summary>
		private void cursorTool1_Change(object sender, CursorChangeEventArgs e)
		{
			if (dataIsDisplayed)
			{
				// The left label is always the ticker; the right label depends on what the series
				// is compared against.
				string leftTitle = this.context.ticker;
				string rightTitle = null;

				switch (this.context.compareCode)
				{
					case "XIND": rightTitle = CommonFunctions.GetXIndustryName(this);
						break;
					case "MIND":
						rightTitle = CommonFunctions.GetMIndustryName(this);
						break;
					case "SECT":
						rightTitle = CommonFunctions.GetXSectorName(this);
						break;
					case "GSECT":
						rightTitle = CommonFunctions.GetGSectorName(this);
						break;
					case "SP500":
						rightTitle = "S&P 500 ETF Eq (SP5E)";
						break;
					case "SP500MW":
						rightTitle = "S&P 500 ETF Mkt (SP5M)";
						break;
					case "PeerGroup":
						rightTitle = "Peer Group";
						break;
					// For NONE rightTitle stays null, and string concatenation turns it into an
					// empty string in the line2 and line3 titles.
					case "NONE":
						break;
					default:
						// Any code not matched above is treated as a composite when it contains
						// COMPOSIT, and as a plain compare ticker otherwise.
						if (this.context.compareCode.IndexOf("COMPOSIT") != -1)
						{
							rightTitle = this.context.compareCompositeName;
						}
						else
						{
							rightTitle = this.context.compareTicker;
						}
						break;
				}

				// The same index variable is reused for each series, so each title reads its own
				// nearest point and never another series' result.
				int index = -1;

				if (line1.Active)
				{
					// NearestPoint returns -1 when no point is found, and the title then keeps its
					// previous text.
					index = CommonFunctions.NearestPoint(line1, e.x, e.y);

					if (index > -1)
					{
						// The title combines the label, the displayed value with any log-scale
						// shift removed, and the point's X value converted back to a date in
						// MM/dd/yy form.
						line1.Title = this.context.ticker + ": " + FormatValueByState(line1.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr((line1.XValues[index]))).ToString("MM/dd/yy");
					}
				}

				if (line2.Active)
				{
					index = CommonFunctions.NearestPoint(line2, e.x, e.y);
                    if (index > -1)
					{
                        line2.Title = rightTitle + ": " + FormatValueByState(line2.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr((line2.XValues[index]))).ToString("MM/dd/yy");
					}
				}

				if (line3.Active)
				{
					index = CommonFunctions.NearestPoint(line3, e.x, e.y);

                    if (index > -1)
					{
						line3.Title = this.context.ticker + " relative to " + rightTitle + ": " + FormatValueByState(line3.ValueMarkText(index)) + "  " + Convert.ToDateTime(Utils.DateTimeToStr((line3.XValues[index]))).ToString("MM/dd/yy");
					}
				}

                // Only moves that come from a CursorTool are forwarded, so a call made with
                // another sender updates the titles here without passing the move on again.
                if (customHolder != null && sender is CursorTool)
                {
                    SetLegendsWidth();

                    try
                    {
                        // The flag is true only while customHolder.CursorChange runs, and the
                        // finally block clears it even if that call throws.
                        itIsInitiatorOfUpdateCursor = true;

                        customHolder.CursorChange(null, e);
                    }
                    finally 
                    {
                        itIsInitiatorOfUpdateCursor = false;
                    }
                }
			}
		}

		private string FormatValueByState(string value)
		{
			double newValue = Convert.ToDouble(value);
			
			if (GetScale() != TypeOfScale.isLinear)
			{
				newValue -= commonDeltaPanelOne + standardDelta;
			}

			// "#0.##" drops trailing zeros and keeps at most two decimals, so 8.50 prints as "8.5"
			// and 0.004 as "0".
			return newValue.ToString("#0.##");
		}

        /// <summary>
        /// Passes the negated deltas that CalculateCommonDeltaAndShiftAllUp applied to all five
        /// lines, so the pair must be called in matching order.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            //Shift all data lines down by common delta  
            UpdateLineByDelta(line1, -commonDeltaPanelOne, -(standardDelta));
            UpdateLineByDelta(line2, -commonDeltaPanelOne, -(standardDelta));
            UpdateLineByDelta(line3, -commonDeltaPanelOne, -(standardDelta));
            UpdateLineByDelta(line4, -commonDeltaPanelOne, -(standardDelta));
            UpdateLineByDelta(line5, -commonDeltaPanelOne, -(standardDelta));

            // Resetting to zero means FormatValueByState no longer subtracts a common shift until
            // the next CalculateCommonDeltaAndShiftAllUp.
            commonDeltaPanelOne = 0;
            return;
        }

        /// <summary>
        /// Takes the largest delta any of the five lines reports and shifts every line by that one
        /// value plus standardDelta, so the lines keep their offsets from each other.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            

            double deltaOne = 0;
            double deltaTwo = 0;
            double delta = 0;

            deltaOne = CalculateDeltaFromLine(line1);
            deltaTwo = CalculateDeltaFromLine(line2);
            // For example, line deltas of 0, 2.5, 1, 0 and 0 leave commonDeltaPanelOne at 2.5.
            commonDeltaPanelOne = Math.Max(deltaOne, deltaTwo);

            delta = CalculateDeltaFromLine(line3);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);

            delta = CalculateDeltaFromLine(line4);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);

            delta = CalculateDeltaFromLine(line5);
            commonDeltaPanelOne = Math.Max(delta, commonDeltaPanelOne);

            UpdateLineByDelta(line1, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line2, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line3, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line4, commonDeltaPanelOne, standardDelta);
            UpdateLineByDelta(line5, commonDeltaPanelOne, standardDelta);

            return;
        }

        /// <summary>
        /// Toggles the left axis between linear and natural-log scale. The drawings are saved as a
        /// description and cleared before the switch, then restored afterwards, so they are rebuilt
        /// against the new axis.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string saveOldState = lansaroDrawings.GetDescription();
            lansaroDrawings.ClearDrawings();
            // Automatic lets the left axis recompute its range for the new scale before AjasMinMax
            // runs.
            topChart.Axes.Left.Automatic = true;
            if (GetScale() == TypeOfScale.isLinear)
            {
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                // The menu text always names the scale the next click will switch to.
                scaleToolStripMenuItem.Text = "Linear Scale";
            }
            else
            {
                SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";        
            }

            AjasMinMax();
            lansaroDrawings.RestoreFromDescription(saveOldState);
        }

        /// <summary>
        /// Zoom In and Zoom Out disable themselves after use and enable the other two commands, so
        /// the same direction cannot be applied twice in a row.
        /// </summary>
        private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.In, topChart);
            zoomInToolStripMenuItem.Enabled = false;
            zoomOutToolStripMenuItem.Enabled = true;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

        private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetZoomDirection(Magnify.Out, topChart);
            zoomInToolStripMenuItem.Enabled = true;
            zoomOutToolStripMenuItem.Enabled = false;
            zoomDefaultToolStripMenuItem.Enabled = true;
        }

		/// <summary>
		/// Restores the default zoom: resets every holder's zoom state, requests data again for
		/// initStateKey and redraws. Default is then disabled until another zoom.
		/// </summary>
		private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default, topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
			zoomInToolStripMenuItem.Enabled = true;
			zoomOutToolStripMenuItem.Enabled = true;
			zoomDefaultToolStripMenuItem.Enabled = false;
		}

        /// <summary>
        /// Recomputes the clicked region from the event, then requests and displays data for it.
        /// </summary>
        protected override void UpdateCurrentRegion(EventArgs e)
        {
            CalculateCurrentRegion(e, topChart);
            InitRequests(action.initStateKey);
		    DoDisplay();
        }	
		
		/// <summary>
		/// When the chart is zoomed, or the whole region is selected, clears ticker and compare
		/// data outside the zoom's begin and end dates.
		/// </summary>
		private void InitDataByZoom()
		{
			try 
			{
				if (this.magnifyState != Magnify.Default || currentRegion == ClickedRegion.all)
				{
					DateTime beginDate = Utils.DateTime(this.magnifyBeginDate);
					DateTime endDate = Utils.DateTime(this.magnifyEndDate);
					
					bool requestWasCanceled = 
						this.requestManager.ClearDataByMinMaxDate(beginDate, endDate,
						this.action.initStateKey,this.action.initStateKey, "tkrFakeCell");

					bool compareRequestWasCanceled =
						this.requestManager.ClearDataByMinMaxDate(beginDate, endDate,
						this.action.initStateKey,this.action.initStateKey, "cmpFakeCell");

					// The zoom direction goes back to Default only when neither clear call reports
					// a cancelled request.
					if (!requestWasCanceled && !compareRequestWasCanceled)
					{
						SetZoomDirection(Magnify.Default, this.topChart);
					}
				}
			}
			catch (System.Exception ex) 
			{
				// Any failure is shown to the user in a message box and not rethrown.
				System.Windows.Forms.MessageBox.Show(ex.ToString());
			}
		}
		
		/// <summary>
		/// Makes every context menu item visible again on each mouse down, so the next menu opens
		/// with its full item list.
		/// </summary>
		private void topChart_MouseDown(object sender, MouseEventArgs e)
		{
			contextMenuStripChart.Opacity = 100;
			contextMenuStripChart.DropShadowEnabled = false;

            for (int i = 0; i < contextMenuStripChart.Items.Count; i++) 
			{
				contextMenuStripChart.Items[i].Visible = true;
			}
		}
		
		/// <summary>
		/// Leaves placing and showing the menu to CalculateShortContMenuPosAndShow.
		/// </summary>
		private void displayShortContMenu(ShortMenu shortMenu, TChart chart, ToolBase tool) 
		{
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

        /// <summary>
        /// Hides the interval panel and leaves interval mode.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearIntervalChange();
            intervalChangeView = false;
        }

		/// <summary>
		/// Entering interval mode turns off the data cursor and its titles first, so the two cursor
		/// modes are not active together.
		/// </summary>
		private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			intervalChangeView = true;
			
			if (dataIsDisplayed)
			{
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				cursorTool1.Active = dataIsDisplayed;
				InitTitles();
			}

            // A zoomed chart is frozen so that its current range stays in place while interval
            // cursors are used.
            if (magnifyState != Magnify.Default)
            {
                SetZoomDirection(Magnify.Freeze, topChart);
            }

			InitIntervalChangeView(sender, e);
		}

        /// <summary>
        /// With intervalChangeIsDisplayed false, both interval cursor handlers ignore further
        /// moves.
        /// </summary>
        private void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;
            cursorToolIntervalRight.Active = false;
            cursorToolIntervalLeft.Active = false;

            panelIntervalChange.Visible = false;
            panelIntervalChange.SendToBack();
        }
		
		/// <summary>
		/// Redisplays the chart and places the two interval cursors. On a normal open, the right
		/// cursor goes to line1's last X and the left cursor to the middle of the range; with min
		/// 100 and max 300 the left cursor lands at 200. On a refresh by context, the cursors keep
		/// their current positions.
		/// </summary>
		private void InitIntervalChangeView(object sender, EventArgs e)
		{
			intervalChangeView = true;
			DoDisplay();

            double XVRight = cursorToolIntervalRight.XValue;
            double XVLeft = cursorToolIntervalLeft.XValue;
			if (!itisRefreshByContext)
			{
				cursorToolIntervalRight.Active = true;
				cursorToolIntervalLeft.Active = true;	
			
				XVRight = line1.MaxXValue();
				cursorToolIntervalRight.XValue = XVRight;;
				XVLeft = line1.MinXValue() + (line1.MaxXValue() - line1.MinXValue()) / 2;
				cursorToolIntervalLeft.XValue = XVLeft;
			} 

			panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
			panelIntervalChange.BringToFront();
			panelIntervalChange.Visible = true;
			intervalChangeIsDisplayed = true;

            // The positions are set again after the panel is made visible, because
            // FillIntervalChangeTable returns at once while the panel is hidden.
            cursorToolIntervalRight.XValue = XVRight;
            cursorToolIntervalLeft.XValue = XVLeft;
            FillIntervalChangeTable();			
		}
		
		/// <summary>
		/// Keeps the right cursor at least one axis increment above the axis minimum and above the
		/// left cursor. With minimum 0, increment 10 and left at 50, dragging right to 40 moves
		/// left to 30; dragging right to 5 snaps it to 10.
		/// </summary>
		private void cursorToolIntervalRight_Change(object sender, CursorChangeEventArgs e)
		{
			if (intervalChangeIsDisplayed)
			{
				if (e.XValue > topChart.Axes.Bottom.Minimum+ topChart.Axes.Bottom.Increment &&
					e.XValue <= cursorToolIntervalLeft.XValue)
				{
					cursorToolIntervalLeft.XValue = e.XValue - topChart.Axes.Bottom.Increment;
				}
				else 
					if (e.XValue < topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment)
				{
					cursorToolIntervalRight.XValue = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
				}
				else
				{
					cursorToolIntervalRight.XValue = e.XValue;
				}
				FillIntervalChangeTable();
			}
		}

		/// <summary>
		/// Mirror of the right cursor rule: the left cursor stays at least one increment below the
		/// axis maximum and below the right cursor, pushing the right cursor to one increment past
		/// it when they cross.
		/// </summary>
		private void cursorToolIntervalLeft_Change(object sender, CursorChangeEventArgs e)
		{
			if (intervalChangeIsDisplayed)
			{
				if (e.XValue < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment && 
					e.XValue >= cursorToolIntervalRight.XValue)
				{
					cursorToolIntervalRight.XValue = e.XValue + topChart.Axes.Bottom.Increment;
				}
				else 
					if (e.XValue > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
				{
					cursorToolIntervalLeft.XValue = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
				}
				else
				{
					cursorToolIntervalLeft.XValue = e.XValue;
				}

				FillIntervalChangeTable();		
			}
		}
		
		/// <summary>
		/// Re-centres the interval panel horizontally along the bottom edge of the chart after a
		/// resize.
		/// </summary>
		public void TechnicalLevelHolder_Resize(object sender, EventArgs e)
		{	
			   panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			   panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
		}
		
		
		/// <summary>
		/// The press point is stored in topPanel coordinates because the spread moves with the
		/// panel; measured in the spread's own coordinates, the drag distance would change as the
		/// panel moved.
		/// </summary>
		private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
		{
			dragingPanel = true;
            cursorPositionStart = topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
			dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
		}

		private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragingPanel)
			{
				cursorPositionEnd = topPanel.PointToClient(this.fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));

				panelIntervalChange.SuspendLayout();

				// New position equals the start position plus cursor travel. The left edge is kept
				// at 0 or more, and the top is kept between 0 and topPanel height minus panel
				// height. For example, a panel starting at (100,50) with the cursor moving from
				// (10,10) to (30,-80) ends at (120,0).
				int currentPositionX = dragPositionStart.X + cursorPositionEnd.X - cursorPositionStart.X;
                if (currentPositionX > 0)
				{
					panelIntervalChange.Left = currentPositionX;
				}
				else 
				{
					panelIntervalChange.Left = 0;
				}

				int currentPositionY = dragPositionStart.Y + cursorPositionEnd.Y - cursorPositionStart.Y;
                if (currentPositionY < topPanel.Height - panelIntervalChange.Height)
				{
                    if (currentPositionY > 0)
					{
						panelIntervalChange.Top = currentPositionY;
					}
					else
					{
						panelIntervalChange.Top = 0;
					}
				}
				else
				{
                    panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;
				}

				panelIntervalChange.ResumeLayout(true);
				
			}
		}

		private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
		{
			dragingPanel = false;

		}

        /// <summary>
        /// The cast requires every drop-down item to be a ToolStripMenuItem; any other item type
        /// throws InvalidCastException.
        /// </summary>
        private void ClearCheckedMarks()
        {
            for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
            {
                ((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
            }
        }

		
		/// <summary>
		/// Fills the interval spread. Row 1 holds the ticker names, row 2 the date and values at
		/// the right cursor, row 3 those at the left cursor, row 4 the percentage change of each
		/// series, and row 5 the ticker change minus the compare change. Column 0 holds dates,
		/// column 1 the main series and column 2 the compare series. Nothing is done while the
		/// panel is hidden.
		/// </summary>
		private void FillIntervalChangeTable()
		{

			if (!panelIntervalChange.Visible)
			{
				return;
			}

            if (panelIntervalChange.Visible)         
            {
 
                DateTime timeStart = System.DateTime.Now;

                double cursorRight = cursorToolIntervalRight.XValue;
                double cursorLeft = cursorToolIntervalLeft.XValue;

                string tkrDateLeft = null;
                string tkrDateRight = null;
                string cmpDateLeft = null;
                string cmpDateRight = null;
                int mainLeftCurIndex = -1;
                int mainRightCurIndex = -1;
                int compLeftCurIndex = -1;
                int compRightCurIndex = -1;

                // Layout is suspended during the many cell writes and resumed once at the end.
                fpSpreadDelta.SuspendLayout();

                if (reqDateMain != null)
                {
                    // mainLeftCurIndex is looked up from the left cursor and fills row 3.
                    // mainRightCurIndex is looked up from the right cursor and fills row 2. The
                    // compare series follows the same pairing.
                    mainLeftCurIndex = CommonFunctions.GetIndexForChangeInterval(
                        cursorLeft, reqDateMain, reqValueMain, true);

                    mainRightCurIndex = CommonFunctions.GetIndexForChangeInterval(
                        cursorRight, reqDateMain, reqValueMain, false);

                    if (reqDateMain.Length != 0)
                    {
                        if (reqDateMain.Length > mainLeftCurIndex)
                        {
                            tkrDateLeft = (string)reqDateMain[mainLeftCurIndex]["value"];
                        }
                        if (reqDateMain.Length > mainRightCurIndex)
                        {
                            tkrDateRight = (string)reqDateMain[mainRightCurIndex]["value"];
                        }
                    }

                }

                if (reqDateCompare != null)
                {
                    compLeftCurIndex = CommonFunctions.GetIndexForChangeInterval(
                        cursorLeft, reqDateCompare, reqValueCompare, true);
					
                    compRightCurIndex = CommonFunctions.GetIndexForChangeInterval(
                        cursorRight, reqDateCompare, reqValueCompare, false);

                    if (reqDateCompare.Length != 0)
                    {
                        if (reqDateCompare.Length > compLeftCurIndex)
                        {
                            cmpDateLeft = (string)reqDateCompare[compLeftCurIndex]["value"];												
                        }
						
                        if (reqDateCompare.Length > compRightCurIndex)
                        {
                            cmpDateRight = (string)reqDateCompare[compRightCurIndex]["value"];
                        }
                    }

                    // correction of dates in both array if they are unequal
					
                    if (tkrDateLeft != null && cmpDateLeft != null)
                    {
                        if (DateTime.Compare(Convert.ToDateTime(tkrDateLeft), 
                            Convert.ToDateTime(cmpDateLeft)) <= 0)
                        {
                            fpSpreadDelta.Sheets[0].Cells[3,0].Value =
                                Convert.ToDateTime(tkrDateLeft).ToString("MMM dd,yyyy"); 
                        }
                        else
                        {
                            fpSpreadDelta.Sheets[0].Cells[3,0].Value =
                                Convert.ToDateTime(cmpDateLeft).ToString("MMM dd,yyyy"); 
                        }
					
                    }

                    if (tkrDateRight != null && cmpDateRight != null)
                    {
                        if (DateTime.Compare(Convert.ToDateTime(tkrDateRight), 
                            Convert.ToDateTime(cmpDateRight)) <= 0)
                        {
                            fpSpreadDelta.Sheets[0].Cells[2,0].Value = 
                                Convert.ToDateTime(tkrDateRight).ToString("MMM dd,yyyy"); 
                        }
                        else
                        {
                            fpSpreadDelta.Sheets[0].Cells[2,0].Value = 
                                Convert.ToDateTime(cmpDateRight).ToString("MMM dd,yyyy"); 
                        }
					
                    }
                    
                }
                else
                {
                    // Without a compare series, the ticker dates are shown directly and a missing
                    // date blanks the cell.
                    if (tkrDateLeft != null)
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 0].Value = 
                            Convert.ToDateTime(tkrDateLeft).ToString("MMM dd,yyyy"); 
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";  
                    }

                    if (tkrDateRight != null)
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 0].Value =
                                Convert.ToDateTime(tkrDateRight).ToString("MMM dd,yyyy"); 
                    } 
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
                    }

                }

                if (reqValueMain != null)
                {
                    // A value cell is filled only when the index lies within the array and
                    // ValidateValue accepts the text; otherwise it is blanked.
                    if (reqValueMain.Length != 0 && reqValueMain.Length > mainLeftCurIndex &&
                        CommonFunctions.ValidateValue((string)reqValueMain[mainLeftCurIndex]["value"])) 
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 1].Value =
                            Convert.ToDouble((string)reqValueMain[mainLeftCurIndex]["value"]).ToString("#.00"); 
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
                    }

                    if (this.reqValueMain.Length != 0 && this.reqValueMain.Length > mainRightCurIndex &&
                        CommonFunctions.ValidateValue((string)reqValueMain[mainRightCurIndex]["value"])) 
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 1].Value =
                            Convert.ToDouble((string)reqValueMain[mainRightCurIndex]["value"]).ToString("#.00"); 
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
                    }
                
                    fpSpreadDelta.Sheets[0].Cells[1, 1].Value = this.context.ticker;

                }

                if (reqValueCompare != null)
                {
                    if (reqValueCompare.Length != 0 && reqValueCompare.Length > compLeftCurIndex &&
                    CommonFunctions.ValidateValue((string)reqValueCompare[compLeftCurIndex]["value"]))
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 2].Value =
                            Convert.ToDouble((string)reqValueCompare[compLeftCurIndex]["value"]).ToString("#.00"); 
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
                    }

                    if (reqValueCompare.Length != 0 && reqValueCompare.Length > compRightCurIndex &&
                    CommonFunctions.ValidateValue((string)reqValueCompare[compRightCurIndex]["value"]))
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 2].Value =
                            Convert.ToDouble((string)reqValueCompare[compRightCurIndex]["value"]).ToString("#.00"); 
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
                    }

                    fpSpreadDelta.Sheets[0].Cells[1, 2].Value = this.context.compareTicker;
                }

                double tkrLeft = -1;
                double cmpLeft = -1;
                double tkrRight = -1;
                double cmpRight = -1;
                double percentageMain = double.NaN;
                double percentageCompare = double.NaN;

                // The change needs both cursor indexes within range and both values valid; if any
                // check fails, row 4 is blanked.
                if (reqValueMain != null && reqValueMain.Length != 0 &&
                    mainLeftCurIndex >= 0 && mainLeftCurIndex < reqValueMain.Length &&
                    mainRightCurIndex >= 0 && mainRightCurIndex < reqValueMain.Length &&
                    CommonFunctions.ValidateValue((string)reqValueMain[mainLeftCurIndex]["value"]) &&
                    CommonFunctions.ValidateValue((string)reqValueMain[mainRightCurIndex]["value"])) 
                {
                    tkrLeft = Convert.ToDouble((string)reqValueMain[mainLeftCurIndex]["value"]);
                    tkrRight = Convert.ToDouble((string)reqValueMain[mainRightCurIndex]["value"]);
                    percentageMain = CommonFunctions.CalculationOfRelativeGrowthInPercentage(tkrRight, tkrLeft);
                    fpSpreadDelta.Sheets[0].Cells[4, 1].Value = percentageMain.ToString("#0.00");
			
                    // Sign sets the colour: positive dark green, negative red, zero black. The
                    // compare column and the difference row follow the same rule.
                    if (percentageMain > 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
                    }
                    else
                        if (percentageMain < 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.Black;
                    }
                }
                else
                {
                    fpSpreadDelta.Sheets[0].Cells[4, 1].Value = "";
                }

                // Any exception while reading the compare values leaves percentageCompare as NaN if it is
                // thrown before the computation. In that case row 5 below is blanked.
                try
                {
                    if (reqValueCompare.Length != 0 &&
                        compLeftCurIndex >= 0 && 
                        compRightCurIndex < reqValueCompare.Length &&
                        CommonFunctions.ValidateValue((string)reqValueCompare[compLeftCurIndex]["value"]) &&
                        CommonFunctions.ValidateValue((string)reqValueCompare[compRightCurIndex]["value"]))
                    {
                        cmpLeft = Convert.ToDouble((string)reqValueCompare[compLeftCurIndex]["value"]);
                        cmpRight = Convert.ToDouble((string)reqValueCompare[compRightCurIndex]["value"]);
                        percentageCompare = CommonFunctions.CalculationOfRelativeGrowthInPercentage(cmpRight, cmpLeft);
                        fpSpreadDelta.Sheets[0].Cells[4, 2].Value = percentageCompare.ToString("#0.00");
                        if (percentageCompare > 0)
                        {
                            fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.DarkGreen;
                        }
                        else
                            if (percentageCompare < 0)
                        {
                            fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Red;
                        }
                        else
                        {
                            fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[4, 2].Value = "";
                    }
                }
                catch (Exception)
                { 
                    
                }
                // correction of percent dif for equal dates
                if (!double.IsNaN(percentageMain) && !double.IsNaN(percentageCompare))
                {
                    double correctionDif = percentageMain - percentageCompare;
                    fpSpreadDelta.Sheets[0].Cells[5, 1].Value = correctionDif.ToString("#0.00");
				
                    if (correctionDif > 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.DarkGreen;
                    }
                    else
                        if (correctionDif < 0)
                    {
                        fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Red;
                    }
                    else
                    {
                        fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.Black;
                    }
                }
                else
                {
                    fpSpreadDelta.Sheets[0].Cells[5, 1].Value = "";
                }

                fpSpreadDelta.ResumeLayout(true);

                // Selection and read-only settings are applied again after each fill, leaving the
                // spread as a single-row, read-only display.
                fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
                fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
                fpSpreadDelta.Sheets[0].OperationMode = OperationMode.ReadOnly;

                DateTime timeEnd = System.DateTime.Now;
                
                System.TimeSpan diffResult = timeEnd.Subtract(timeStart);
            }            
						
		}

		/// <summary>
		/// Passes the click straight to ShowMore with the same arguments.
		/// </summary>
		private void moreToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ShowMore(sender, e);	
		}
        #endregion
    }
}
