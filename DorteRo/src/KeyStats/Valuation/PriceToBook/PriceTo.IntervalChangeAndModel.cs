/*
 * Draws the overlays of a valuation chart and runs two interactive tools on it. The first is a
 * model ratio that the user steps up or down to get an implied price; the second is an
 * interval-change panel that compares start and end values of the main and compare series between
 * two vertical cursors. Each redraw in topChart_AfterDraw paints the model marker and the
 * latest-value ticker labels, then repositions the up/down control. MoveModel changes modelRatio,
 * modelPrice and titleChange and invalidates the chart, which triggers that redraw. The cursor
 * change handlers keep the left cursor before the right one and refill the spread through
 * FillIntervalChangeTable, which does nothing while panelIntervalChange is hidden. The flag
 * intervalChangeIsDisplayed gates those handlers, so InitIntervalChangeView sets it before its
 * last cursor writes and ClearIntervalChange clears it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.Tools;

using Infragistics.Win.UltraWinToolbars;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.Properties;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.Valuation.PriceToBook
{
	public partial class PriceTo : BaseHolderControl
	{	
		
		#region methods
		private void topChart_AfterDraw(object sender, Graphics3D g)
		{
			zrsDrawings.RefreshHandles();
			// The model overlay needs both a current ratio and a current price; if either is NaN
			// it is skipped, but the ticker labels below are still drawn.
			if (candle1.Active && (!double.IsNaN(currentRatio)) && (!double.IsNaN(currentPrice)))
			{
                // When printing, no marker is painted and the current ratio goes into the series
                // title instead. Any earlier " Current: " suffix is cut off first, so repeated
                // prints do not stack suffixes.
                if (ConstantsHolder.printInProgressFromReportDesigner || nowIsPrintTime)
                {
                    int aux = candle1.Title.IndexOf(" Current: ");
                    if (aux != -1) candle1.Title = candle1.Title.Substring(0, aux);
                    candle1.Title += " Current: " + currentRatio.ToString(candle1.ValueFormat);
                }
                else
                {
					double yHighValue = 0d;
					double yLowValue = 0d;					
					yL0 = 0;
					yH0 = 0;
					int maxInd = 0;
					int minInd = 0;
					if (candle1.Active)
					{
						// Finds the pixel rows of the highest high of candle1 and the lowest low
						// of candle2; these two points anchor a linear mapping from ratio values
						// to screen y.
						maxInd = ((OHLC)candle1).HighValues.IndexOf(((OHLC)candle1).HighValues.Maximum);
						minInd = ((OHLC)candle2).LowValues.IndexOf(((OHLC)candle2).LowValues.Minimum);
						yH0 = candle1.CalcYPos(maxInd);
						yL0 = candle2.CalcYPos(minInd);
						yHighValue = ((OHLC)candle1).HighValues[maxInd];
						yLowValue = ((OHLC)candle2).LowValues[minInd];
					}
					else if (candle3.Active)
					{
						maxInd = ((OHLC)candle3).HighValues.IndexOf(((OHLC)candle3).HighValues.Maximum);
						minInd = ((OHLC)candle4).LowValues.IndexOf(((OHLC)candle4).LowValues.Minimum);
						yH0 = candle3.CalcYPos(maxInd);
						yL0 = candle4.CalcYPos(minInd);
						yHighValue = ((OHLC)candle3).HighValues[maxInd];
						yLowValue = ((OHLC)candle4).LowValues[minInd];
					}
					int yActual = yH0 - 5;
					int h = Math.Abs(yH0 - yL0);
					// Zero pixel or value spans are forced to 1 so the divisions below never
					// divide by zero.
					if (h == 0) h = 1;
					double chartRatioHeight = yHighValue - yLowValue;
					if (chartRatioHeight == 0) chartRatioHeight = 1;
					double rangeRatio = Math.Abs(yHighValue - modelRatio);					
					// floatConvFactor is ratio units per pixel. Example: yH0 = 50, yL0 = 250, high
					// 20 and low 10 give 10 / 200 = 0.05 per pixel. A modelRatio of 15 is 5 units
					// below the high, so Ceiling(5 / 0.05) = 100 pixels and yActual = 50 - 5 + 100
					// = 145. A model above the high gives a negative offset, moving the marker up.
					double floatConvFactor = chartRatioHeight / h;
					double floatPositionChanged = Math.Ceiling(rangeRatio / floatConvFactor);
					yActual = yH0 - 5 + (int)(yHighValue < modelRatio ? floatPositionChanged * -1 : floatPositionChanged);

					Font currentFont = new Font("Arial", 10F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
					SizeF sizeDouble = ((Graphics3DGdiPlus)g).Graphics.MeasureString(modelRatio.ToString(candle1.ValueFormat), currentFont);
					// The full image is the source rectangle; the marker is drawn at half its
					// width and a third of its height.
					Rectangle modelRect = new Rectangle(0, 0, Resources.leftRatio.Size.Width, Resources.leftRatio.Size.Height);
					// X is the right end of the bottom axis (left axis position plus axis
					// rectangle width); Y is the bottom axis position.
					Point ptAxisRightTop = new Point(topChart.Axes.Left.Position + topChart.Axes.Bottom.AxisRect().Width, topChart.Axes.Bottom.Position);
					Rectangle rectCurrentValue = Rectangle.Empty; ;
					// If the marker plus the value text would pass the visible drawing width, the
					// marker is moved left by the text width so the value stays on screen.
					if (ptAxisRightTop.X - 10 + (modelRect.Width / 2) + (int)sizeDouble.Width < ((Graphics3DGdiPlus)g).Graphics.VisibleClipBounds.Width)
                    {
						rectCurrentValue = new Rectangle(ptAxisRightTop.X - 10, yActual, modelRect.Width / 2, modelRect.Height / 3);
                    }
					else
                    {
						rectCurrentValue = new Rectangle(ptAxisRightTop.X - (int)sizeDouble.Width, yActual, modelRect.Width / 2, modelRect.Height / 3);
                    }

					// Red image and brush when the model price is below the current price, green
					// otherwise, including when they are equal.
					g.Draw(rectCurrentValue, modelRect, modelPrice < currentPrice ? Resources.leftRatioRed : Resources.leftRatio, true);
					SolidBrush amountSolidBrush = new SolidBrush(modelPrice < currentPrice ? Color.FromArgb(224, 0, 5) : Color.FromArgb(34, 145, 34));
					ChartFont currentChartFont = new ChartFont(topChart.Chart, currentFont);
					((Graphics3DGdiPlus)g).Graphics.DrawString(modelRatio.ToString(candle1.ValueFormat), currentFont, amountSolidBrush, rectCurrentValue.Right, rectCurrentValue.Top-2);

					// The title is right-aligned to the axis end by subtracting its measured
					// width, and is drawn at the chart header's top.
					SizeF titleSize = g.MeasureString(currentChartFont, "Model Price: " + titleChange);
					((Graphics3DGdiPlus)g).Graphics.DrawString("Model Price: " + titleChange, currentFont, amountSolidBrush, ptAxisRightTop.X - (int)titleSize.Width, topChart.Header.Top);

					amountSolidBrush.Dispose();
				}
			}
			if (line1.Active || line4.Active || line2.Active || line5.Active)
			{
				string valueMainAux = string.Empty;
				string valueCompareAux = string.Empty;

				Color ticMarkColorMain = Color.Empty;
				Color ticMarkColorCompare = Color.Empty;

				int xMax = -1;
				int yMax = -1;
				int xMaxCompare = -1;
				int yMaxCompare = -1;
 	
				// line4 is preferred over line1 for the main label, and line5 over line2 for the
				// compare label; a series is used only if it is active and has points. Each label
				// sits at its series' last point, and -1 means no position was found.
				if (line4.Active && line4.Count > 0)
				{//try to get it from the yellow line				
					xMax = line4.CalcXPos(line4.YValues.Count - 1);
					yMax = line4.CalcYPos(line4.YValues.Count - 1);						
					ticMarkColorMain = line4.Brush.Color;
					valueMainAux = ": " + FormatValueByState(line4.ValueMarkText(line4.YValues.Count - 1));						
                }
                else if (line1.Active && line1.Count > 0)
				{
					xMax = line1.CalcXPos(line1.YValues.Count - 1);
					yMax = line1.CalcYPos(line1.YValues.Count - 1);
					ticMarkColorMain = line1.Brush.Color;
					valueMainAux = ": " + FormatValueByState(line1.ValueMarkText(line1.YValues.Count - 1));
                }

				if (line5.Active && line5.Count > 0)
				{
					xMaxCompare = line5.CalcXPos(line5.YValues.Count - 1);
					yMaxCompare = line5.CalcYPos(line5.YValues.Count - 1);
					ticMarkColorCompare = line5.Brush.Color;
					valueCompareAux = ": " + FormatValueByState(line5.ValueMarkText(line5.YValues.Count - 1));						
				}
                else if (line2.Active && line2.Count > 0)
				{
					xMaxCompare = line2.CalcXPos(line2.YValues.Count - 1);
					yMaxCompare = line2.CalcYPos(line2.YValues.Count - 1);
					ticMarkColorCompare = line2.Brush.Color;
					valueCompareAux = ": " + FormatValueByState(line2.ValueMarkText(line2.YValues.Count - 1));
				}								

				// Labels closer than 17 pixels vertically are separated by moving the lower one 18
				// pixels below the other. Example: yMax 100 and yMaxCompare 110 give yMaxCompare
				// 118; yMaxCompare 90 instead gives yMax 108.
				if ((yMax != -1) && (yMaxCompare != -1))
				{
					if (yMaxCompare >= yMax && Math.Abs(yMaxCompare - yMax) < 17 )
					{
						yMaxCompare = yMax + 18;
					}
					else if(yMaxCompare < yMax && Math.Abs(yMax - yMaxCompare) < 17)
					{
						yMax = yMaxCompare + 18;
					}

				}
					string valueMain = context.ticker + valueMainAux;

					string valueCompare = string.Empty;
					// With compare code "TKR" the compare label shows the compare ticker;
					// otherwise the code itself is shown.
					if (context.compareCode == "TKR")
					{
                        valueCompare = context.compareTicker + valueCompareAux;
                    }
					else
					{
                        valueCompare = context.compareCode + valueCompareAux;
                    }

					// Positions of -1 are passed on as they are when a series had no point.
					CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, valueMain, valueCompare, ticMarkColorMain, ticMarkColorCompare, xMax, yMax, xMaxCompare, yMaxCompare);							
			}
            // Runs on every redraw so the up/down control follows the axis end after a resize or
            // zoom.
            SetModelManageOnThePlace();
		}
        private void topChart_MouseLeave(object sender, EventArgs e)
        {
            annotation1.Active = false;
        }
        private void SetModelManageOnThePlace()
        {
            // Uses the same axis corner as the model marker in topChart_AfterDraw; the control
            // sits 20 pixels left of the bottom axis end.
            Point ptAxisRightTop = new Point(topChart.Axes.Left.Position + topChart.Axes.Bottom.AxisRect().Width, topChart.Axes.Bottom.Position);
            upDownModelManageUserControl1.Left = ptAxisRightTop.X - 20;
            upDownModelManageUserControl1.Top = ptAxisRightTop.Y;
            upDownModelManageUserControl1.BringToFront();
            // Selecting the control gives it keyboard focus, so the arrow keys handled in
            // ProcessKeyPreview can step the model.
            upDownModelManageUserControl1.Select();
            // Hidden when candle1 is inactive or when the view is part of a report.
            upDownModelManageUserControl1.Visible = candle1.Active && ((whoI != whoIam.partOfReport));
        }
        private void upDownModelManageUserControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // mouseIn is shared with MoveModel, which reads it to choose a step up or down.
            mouseIn = new Point(e.X, e.Y);
            // A click in the center square (12 to 30 on both axes) redisplays instead of stepping
            // the model.
            if ((mouseIn.X >= 12 && mouseIn.X <= 30) && (mouseIn.Y >= 12 && mouseIn.Y <= 30))
            {
                DoDisplay();
                return;
            }
			MoveModel();
        }

        protected override bool ProcessKeyPreview(ref Message m)
        {
            try
            {
                if (m.Msg == 256)
                {//WM_KEYDOWN
                    // Arrow keys become a synthetic click point inside MoveModel's bands: up gives
                    // (20, 5) in the upper band and down gives (20, 35) in the lower band. The key
                    // is then consumed.
                    if (m.WParam == (IntPtr)38 || m.WParam == (IntPtr)40)
                    {//up o down pressed
                        if (m.WParam.ToInt32() == 38)
                        {//up
                            mouseIn = new Point(20, 5);
                        }
                        if (m.WParam.ToInt32() == 40)
                        {//down
                            mouseIn = new Point(20, 35);
                        }
                        if (m.WParam.ToInt32() == 37)
                        {//left pressed, gui is up
                            mouseIn = new Point(5, 20);
                        }
                        if (m.WParam.ToInt32() == 39)
                        {//right, gui is down
                            mouseIn = new Point(35, 20);
                        }

                        MoveModel();
                        return true;//override key
                    }
                }
                // Key-up messages are consumed for every key, whether or not the key-down was
                // handled.
                if (m.Msg == 257)
                {//WM_KEYUP
                    return true;//do nothing
                }
                return false;
            }
            catch (Exception)
            {
                // On any exception normal key processing continues.
                return false;
            }
        }
        private void MoveModel()
        {
            if ((!double.IsNaN(currentRatio)) && (!double.IsNaN(currentPrice)))
            {
                // Upper band (x 12..30, y 0..11) adds 0.1; lower band (x 14..30, y 30..41)
                // subtracts 0.1. A point outside both only recomputes the price from the current
                // ratio. Rounding to 3 decimals removes the drift that repeated 0.1 steps leave in
                // a double.
                if ((mouseIn.X >= 12 && mouseIn.X <= 30) && (mouseIn.Y >= 0 && mouseIn.Y <= 11))
                {
                    modelRatio += 0.1;                    
                    modelRatio = Math.Round(modelRatio, 3);
                }
                else if ((mouseIn.X >= 14 && mouseIn.X <= 30) && (mouseIn.Y >= 30 && mouseIn.Y <= 41))
                {
                    modelRatio -= 0.1;                    
                    modelRatio = Math.Round(modelRatio, 3);
                }                                
                // modelPrice scales currentPrice by the ratio's relative change. Example:
                // currentRatio 2.0, modelRatio 2.2 and currentPrice 50 give 50 + (0.2 / 2.0) * 50
                // = 55, a changePercent of 10 and a titleChange of "55.00  (10.00%)". Math.Abs
                // keeps the direction of the move when currentRatio is negative.
                modelPrice = currentPrice + (((modelRatio - currentRatio) / Math.Abs(currentRatio)) * currentPrice);
                double changePercent = (((modelPrice - currentPrice) / Math.Abs(currentPrice)) * 100d);
                titleChange = modelPrice.ToString("0.00") + "  (" + changePercent.ToString("0.00") + "%)";
                // The redraw runs topChart_AfterDraw, which paints the new marker and title.
                topChart.Invalidate();
                upDownModelManageUserControl1.Select();
            }
        }
		private void toolStripMenuItemMedian_Click(object sender, EventArgs e)
		{
			// The median line of the active candle set is toggled. candle3 is checked after
			// candle1, so if both are active showMedianLine ends with line7's state. A median with
			// no points is not toggled, but showMedianLine still records its current state.
			if (candle1.Active)
			{
				if (line6.YValues.Count > 0)
				{
					line6.Active = !line6.Active;
				}
				showMedianLine = line6.Active;
			}
			if (candle3.Active)
			{
				if (line7.YValues.Count > 0)
				{
					line7.Active = !line7.Active;
				}
				showMedianLine = line7.Active;
			}
		}
		private void buttonClose_Click(object sender, EventArgs e)
		{
			ClearIntervalChange();
            intervalChangeView = false;
		}
		#endregion methods
		#region displayDataToolStripMenuItem

		private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
		{
            intervalChangeView = true;
			// Data display mode is turned off first: its cursor tool is deactivated and the titles
			// are reset.
			if (dataIsDisplayed)//hide
			{
				displayDataToolStripMenuItem.Text = "Display Data";
				dataIsDisplayed = false;
				cursorTool1.Active = dataIsDisplayed;
				InitTitles();				
			}
			// Zooming is frozen before the interval cursors are placed.
			if (magnifyState != Magnify.Freeze)
            {
                SetZoomDirection(Magnify.Freeze, topChart);
            }
            InitIntervalChangeView(sender, e); 
		}
		private void ClearIntervalChange()
		{			
			intervalChangeIsDisplayed = false;
			cursorToolIntervalRight.Active = false;
			cursorToolIntervalLeft.Active = false;			
			panelIntervalChange.Visible = false;
			panelIntervalChange.SendToBack();
		}
		private void InitIntervalChangeView(object sender, EventArgs e)
		{
            intervalChangeView = true;
            DoDisplay();//to force the graphic to be macroed

			// The current cursor positions are read first so that a context refresh keeps them.
			double maxXValue = cursorToolIntervalRight.XValue;
			double middleXValue = cursorToolIntervalLeft.XValue;		
			// On a fresh open the right cursor goes to line1's last x and the left cursor to the
			// middle of line1's x range; for a range of 0 to 100 it lands at 50.
			if (!itisRefreshByContext)
			{
				cursorToolIntervalRight.Active = true;				
				cursorToolIntervalLeft.Active = true;							
				maxXValue = line1.MaxXValue();
				cursorToolIntervalRight.XValue = maxXValue;
				middleXValue = line1.MinXValue() + ((line1.MaxXValue() - line1.MinXValue()) / 2);
				cursorToolIntervalLeft.XValue = middleXValue;							
			}
			// Centers the panel horizontally at the bottom of the chart, with the same formula
			// used on resize.
			panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
			panelIntervalChange.BringToFront();
			panelIntervalChange.Visible = true;
			intervalChangeIsDisplayed = true;
			// These writes reuse the locals, which keep the cursor positions on a context refresh, and they come
			// after the flag is set so the change handlers run.
			cursorToolIntervalRight.XValue = maxXValue;
			cursorToolIntervalLeft.XValue = middleXValue;
			FillIntervalChangeTable();
		}
		private void cursorToolIntervalRight_Change(object sender, CursorChangeEventArgs e)
		{
			// Changes are ignored until InitIntervalChangeView sets the flag.
			if (intervalChangeIsDisplayed)
			{
				// Keeps the left cursor before the right one. Example: axis minimum 0, increment
				// 10, left at 45, right dragged to 40: left moves to 30. Dragging right below 10
				// clamps it to 10, while exactly 10 is accepted as it is.
				if ((e.XValue > topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment) && (e.XValue <= cursorToolIntervalLeft.XValue))
				{
					cursorToolIntervalLeft.XValue = e.XValue - topChart.Axes.Bottom.Increment;
				}
				else if (e.XValue < topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment)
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
		private void cursorToolIntervalLeft_Change(object sender, CursorChangeEventArgs e)
		{
			if (intervalChangeIsDisplayed)
			{
				// Mirror of the right cursor's rule. Example: axis maximum 100, increment 10,
				// right at 50, left dragged to 60: right moves to 70. Dragging left beyond 90
				// clamps it to 90.
				if ((e.XValue < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment) && (e.XValue >= cursorToolIntervalRight.XValue))
				{
					cursorToolIntervalRight.XValue = e.XValue + topChart.Axes.Bottom.Increment;
				}
				else if (e.XValue > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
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

		public void TechnicalLevelHolder_Resize(object sender, System.EventArgs e)
		{
			// Keeps the panel centered at the chart bottom, the same as InitIntervalChangeView.
			panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
			panelIntervalChange.Top = topChart.Height - panelIntervalChange.Height;
		}
		#endregion displayDataToolStripMenuItem
		#region panelIntervalChange
		// Start drag
		private void fpSpread1_MouseDown(object sender, MouseEventArgs e)
		{
			dragingPanel = true;
			// The pointer is converted through screen coordinates into topPanel client
			// coordinates, so the offsets stay consistent while the spread moves under the
			// pointer.
			cursorPositionStart = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
			dragPositionStart = new Point(panelIntervalChange.Left, panelIntervalChange.Top);
		}
		// While button pressed move the panel
		private void fpSpread1_MouseMove(object sender, MouseEventArgs e)
		{
			if (dragingPanel)
			{

				cursorPositionEnd = topPanel.PointToClient(fpSpreadDelta.PointToScreen(new Point(e.X, e.Y)));
				panelIntervalChange.SuspendLayout();
				// The new position is the start position plus the pointer delta. Left is kept at 0
				// or more, with no right-hand limit; top is clamped between 0 and topPanel.Height
				// minus the panel height. Example: panel at (100, 200), pointer from (10, 10) to
				// (40, -300): left 130, and top -110 becomes 0.
				int nextLeft = dragPositionStart.X + (cursorPositionEnd.X - cursorPositionStart.X);
				if (nextLeft > 0)
					panelIntervalChange.Left = nextLeft;
				else
					panelIntervalChange.Left = 0;

				int nextTop = dragPositionStart.Y + (cursorPositionEnd.Y - cursorPositionStart.Y);
				if ((nextTop) < topPanel.Height - panelIntervalChange.Height)
				{
					if (nextTop > 0)
						panelIntervalChange.Top = nextTop;
					else
						panelIntervalChange.Top = 0;
				}
				else
				{
					panelIntervalChange.Top = topPanel.Height - panelIntervalChange.Height;
				}
				panelIntervalChange.ResumeLayout(true);
			}
		}
		// End drag
		private void fpSpread1_MouseUp(object sender, MouseEventArgs e)
		{
			dragingPanel = false;
		}
		#endregion panelIntervalChange
		#region utilities
		private void ClearCheckedMarks()
		{
			// Every drop-down item is cast to ToolStripMenuItem, so any other item type there
			// would throw.
			for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
			{
				((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
			}
		}
		private void FillIntervalChangeTable()
		{
			// Cursor handlers call this on every move; a hidden panel refreshes nothing.
			if (!panelIntervalChange.Visible) return;
			DateTime dtBegin = DateTime.Now;
			double valueRight = cursorToolIntervalRight.XValue;
			double valueLeft = cursorToolIntervalLeft.XValue;
			string dateLeftMain = null;
			string dateRightMain = null;
			string dateLeftCompare = null;
			string dateRightCompare = null;
			int leftIndMain = -1;
			int rightIndMain = -1;
			int leftIndCompare = -1;
			int rightIndCompare = -1;
			// Sheet layout: row 1 holds tickers, row 2 the end (right cursor), row 3 the start
			// (left cursor), row 4 percent change and row 5 main minus compare. Column 0 holds
			// dates, column 1 main and column 2 compare.
			fpSpreadDelta.SuspendLayout();			
			if (reqDateMain != null)
			{
				// Converts the cursor x values to row indices of the main data; the flag passed
				// differs for the start side and the end side.
				leftIndMain = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateMain, reqValueMain, true);
				rightIndMain = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateMain, reqValueMain, false);
				if (reqDateMain.Length != 0)
				{
					// A date is read only when its index is below the array length.
					if (reqDateMain.Length > leftIndMain) dateLeftMain = (string)reqDateMain[leftIndMain]["value"];
					if (reqDateMain.Length > rightIndMain) dateRightMain = (string)reqDateMain[rightIndMain]["value"];
				}
			}
			if (reqDateCompare != null)
			{
				leftIndCompare = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateCompare, reqValueCompare, true);
				rightIndCompare = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateCompare, reqValueCompare, false);
				if (reqDateCompare.Length != 0)
				{
					if (reqDateCompare.Length > leftIndCompare) dateLeftCompare = (string)reqDateCompare[leftIndCompare]["value"];
					if (reqDateCompare.Length > rightIndCompare) dateRightCompare = (string)reqDateCompare[rightIndCompare]["value"];
				}
				// With compare data, each date cell shows the earlier of the main and compare
				// dates. When either date is missing the cell keeps its previous value.
				if (dateLeftMain != null && dateLeftCompare != null)
				{
					if (DateTime.Compare(Convert.ToDateTime(dateLeftMain), Convert.ToDateTime(dateLeftCompare)) <= 0)
					{
						fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftMain).ToString("MMM dd,yyyy");
					}
					else
					{
						fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftCompare).ToString("MMM dd,yyyy");
					}
				}
				if (dateRightMain != null && dateRightCompare != null)
				{
					if (DateTime.Compare(Convert.ToDateTime(dateRightMain), Convert.ToDateTime(dateRightCompare)) <= 0)
					{
						fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightMain).ToString("MMM dd,yyyy");
					}
					else
					{
						fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightCompare).ToString("MMM dd,yyyy");
					}
				}				
			}
			else
			{
				// Without compare data the main dates are shown, or the cells are blanked if a
				// date was not found.
				if (dateLeftMain != null)
				{
					fpSpreadDelta.Sheets[0].Cells[3, 0].Value = Convert.ToDateTime(dateLeftMain).ToString("MMM dd,yyyy");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[3, 0].Value = "";
				}
				if (dateRightMain != null)
				{
					fpSpreadDelta.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateRightMain).ToString("MMM dd,yyyy");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[2, 0].Value = "";
				}
			}
			if (reqValueMain != null)
			{
				if ((reqValueMain.Length != 0) && (reqValueMain.Length > leftIndMain) && (CommonFunctions.ValidateValue((string)reqValueMain[leftIndMain]["value"])))
				{
					// "#.00" keeps two decimals and drops a leading zero, so 0.5 shows as ".50"
					// and 12.3 as "12.30".
					fpSpreadDelta.Sheets[0].Cells[3, 1].Value = Convert.ToDouble(((string)reqValueMain[leftIndMain]["value"])).ToString("#.00");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[3, 1].Value = "";
				}
				if ((reqValueMain.Length != 0) && (reqValueMain.Length > rightIndMain) && (CommonFunctions.ValidateValue((string)reqValueMain[rightIndMain]["value"])))
				{
					fpSpreadDelta.Sheets[0].Cells[2, 1].Value = Convert.ToDouble(((string)reqValueMain[rightIndMain]["value"])).ToString("#.00");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[2, 1].Value = "";
				}
				fpSpreadDelta.Sheets[0].Cells[1, 1].Value = context.ticker;
			}
			if (reqValueCompare != null)
			{
				if ((reqValueCompare.Length != 0) && (reqValueCompare.Length > leftIndCompare) && (CommonFunctions.ValidateValue((string)reqValueCompare[leftIndCompare]["value"])))
				{
					fpSpreadDelta.Sheets[0].Cells[3, 2].Value = Convert.ToDouble(((string)reqValueCompare[leftIndCompare]["value"])).ToString("#.00");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[3, 2].Value = "";
				}
				if ((reqValueCompare.Length != 0) && (reqValueCompare.Length > rightIndCompare) && (CommonFunctions.ValidateValue((string)reqValueCompare[rightIndCompare]["value"])))
				{
					fpSpreadDelta.Sheets[0].Cells[2, 2].Value = Convert.ToDouble(((string)reqValueCompare[rightIndCompare]["value"])).ToString("#.00");
				}
				else
				{
					fpSpreadDelta.Sheets[0].Cells[2, 2].Value = "";
				}
				fpSpreadDelta.Sheets[0].Cells[1, 2].Value = context.compareTicker;
			}
			double leftMain = -1;
			double rightMain = -1;
			double leftCompare = -1;
			double rightCompare = -1;
			double percentageMain = double.NaN;
			double percentageCompare = double.NaN;
			// reqValueMain is checked for null and both indexes are bounds-checked before the
			// values are read.
			if ((reqValueMain != null) && (reqValueMain.Length != 0) && (leftIndMain >= 0) && (rightIndMain >= 0) && (leftIndMain < reqValueMain.Length) && (rightIndMain < reqValueMain.Length) && (CommonFunctions.ValidateValue((string)reqValueMain[leftIndMain]["value"])) && (CommonFunctions.ValidateValue((string)reqValueMain[rightIndMain]["value"])))
			{
				leftMain = Convert.ToDouble(((string)reqValueMain[leftIndMain]["value"]));
				rightMain = Convert.ToDouble(((string)reqValueMain[rightIndMain]["value"]));
				// The end value is passed first, then the start value. The sign of the result sets
				// the color: green if positive, red if negative, black if zero.
				percentageMain = CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightMain, leftMain);
				fpSpreadDelta.Sheets[0].Cells[4, 1].Value = percentageMain.ToString("#0.00");
				if (percentageMain > 0)
				{
					fpSpreadDelta.Sheets[0].Cells[4, 1].ForeColor = Color.DarkGreen;
				}
				else if (percentageMain < 0)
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
			// A null reqValueCompare or a bad index throws here and is swallowed. The change cell
			// is then left as it was, and a throw before the calculation leaves percentageCompare
			// NaN, which blanks the difference row.
			try
			{
				if ((reqValueCompare.Length != 0) && (leftIndCompare >= 0) && (rightIndCompare<reqValueCompare.Length) &&
						(CommonFunctions.ValidateValue((string)reqValueCompare[leftIndCompare]["value"])) &&
						(CommonFunctions.ValidateValue((string)reqValueCompare[rightIndCompare]["value"])))
				{
					leftCompare = Convert.ToDouble(((string)reqValueCompare[leftIndCompare]["value"]));
					rightCompare = Convert.ToDouble(((string)reqValueCompare[rightIndCompare]["value"]));
					percentageCompare = CommonFunctions.CalculationOfRelativeGrowthInPercentage(rightCompare, leftCompare);
					fpSpreadDelta.Sheets[0].Cells[4, 2].Value = percentageCompare.ToString("#0.00");
					if (percentageCompare > 0)
					{
						fpSpreadDelta.Sheets[0].Cells[4, 2].ForeColor = Color.DarkGreen;
					}
					else if (percentageCompare < 0)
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
			// The difference row is filled only when both changes were computed. Example: main
			// 12.5 and compare 4.0 show "8.50" in green.
			if ((!double.IsNaN(percentageMain)) && (!double.IsNaN(percentageCompare)))
			{
				double diffRelative = percentageMain - percentageCompare;
				fpSpreadDelta.Sheets[0].Cells[5, 1].Value = diffRelative.ToString("#0.00");
				if (diffRelative > 0)
				{
					fpSpreadDelta.Sheets[0].Cells[5, 1].ForeColor = Color.DarkGreen;
				}
				else if (diffRelative < 0)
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
			// After each refill the sheet is set to single-row selection and made read-only.
			fpSpreadDelta.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
			fpSpreadDelta.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
			fpSpreadDelta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
			DateTime currentDate = DateTime.Now;
			TimeSpan delta = currentDate - dtBegin;
		}
		#endregion utilities
	}
}
