/*
 * Drives one holder control that shows a chart with a statistics grid above a table. It applies
 * palette colours, and it writes and reads the view state as an OutRequest XML fragment. It also
 * saves and restores splitter and presentation layouts, prints, copies to the clipboard, toggles
 * edit mode, and requests and draws the data. Display and RefreshByContext both end in DoDisplay,
 * which recomputes the end date, asks the request manager for data and fills the chart and
 * statistics. RestoreCurrentViewStateFromDescription reads back the elements that
 * CreateDescriptionOfCurrentViewState writes and sets the fields DoDisplay later uses: frequency,
 * baseDate, endDate and the top state.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Xml;
using System.Windows.Forms;
using Infragistics.Win;
using Steema.TeeChart.Drawing;
using System.Text;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.BaseControls;

namespace DorteRo.KeyStats.KeyStatsCommon
{
	public partial class LiqMargLeverHolder : BaseHolderControl
	{
		public override void SetThemesAndColorPalette()
		{
			// Report members and the lightDefault palette get a light steel blue splitter
			// background; every other case gets white smoke.
			if ((whoI == whoIam.partOfReport) || (CommonFunctions.commonPalete.paletteName == "lightDefault"))
			{
				splitContainer1.BackColor = Color.LightSteelBlue;
			}
			else
			{
				splitContainer1.BackColor = Color.WhiteSmoke;
			}

			Color backcolor = CommonFunctions.commonPalete.backColor;
			Color foreColor1 = CommonFunctions.commonPalete.spreadLabelsColor;
			Color foreColor2 = CommonFunctions.commonPalete.spreadBodyForeColor;
			// Report members take every colour from the report palette instead of the screen
			// palette, matching the palette handed to the chart below.
			if (whoI == whoIam.partOfReport)
			{
				backcolor = CommonFunctions.commonReportPalete.backColor;
				foreColor1 = CommonFunctions.commonReportPalete.spreadLabelsColor;
				foreColor2 = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}
			int i = 0; 
			int j = 0;

			// set default backcolor
			fpSpread1.Sheets[0].GrayAreaBackColor = backcolor;
			fpSpread1.Sheets[0].VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None,backcolor);    
			fpSpread1.Sheets[0].HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None,backcolor);  
			// Row 0 and column 0 are label cells, so cell [0,3] gets the label colour and cell
			// [2,3] gets the body colour. Each cell's background is repainted as well.
			for(i=0; i < fpSpread1.Sheets[0].RowCount; i++)
			{
				for(j=0; j< fpSpread1.Sheets[0].ColumnCount; j++)
				{
					if((j==0)||(i==0))
						fpSpread1.Sheets[0].Cells[i,j].ForeColor = foreColor1;
					else
						fpSpread1.Sheets[0].Cells[i,j].ForeColor = foreColor2;

					fpSpread1.Sheets[0].Cells[i,j].BackColor = backcolor;
				}
			}			
			// Both the shared and the per-instance appearance are set, because an instance
			// appearance can override the shared one; instance properties may be null and are then
			// skipped.
			for (j = 0; j < ToolbarsManager.Tools.Count; j++)
			{
				ToolbarsManager.Tools[j].SharedProps.AppearancesSmall.Appearance.BackColor = backcolor;
				ToolbarsManager.Tools[j].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backcolor;
				if (ToolbarsManager.Tools[j].InstanceProps != null)
				{
					ToolbarsManager.Tools[j].InstanceProps.AppearancesSmall.Appearance.BackColor = backcolor;
					ToolbarsManager.Tools[j].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backcolor;
				}
			}								
			ToolbarsManager.Appearance.BackColor = backcolor;
			topPanel.BackColor = backcolor;
			bottomPanel.BackColor = backcolor;
			rightLabel.ForeColor = foreColor1;

			SetPaletteToChart(topChart, (whoI != whoIam.partOfReport) ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
			seriesStatistics.SetThemesAndColorPalette(whoI);
		}



		public override int GetMinimumDimention()
		{
			// The minimum width is the first toolbar's width plus a 10 pixel margin, so a 300
			// pixel toolbar gives 310.
			return ToolbarsManager.Toolbars[0].Width + 10;
		}

		public override string CreateDescriptionOfCurrentViewState()
		{
			// Elements are read back by XPath in RestoreCurrentViewStateFromDescription, so their
			// order here does not matter, but their names must match the paths used there.
			StringBuilder accamulator = new StringBuilder();

			accamulator.Append("<OutRequest>");
			accamulator.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

			// top panel
			string scaleStr = "LINEAR";
			// Only the natural-log scale is written as LOG; any other scale is written as LINEAR.
			if (GetScale() == TypeOfScale.isLogarithmicE) scaleStr = "LOG";
			accamulator.AppendFormat("<scale>{0}</scale>",scaleStr);
			string viewId = "BARCOMPANY";
			// A top state outside the four listed keeps the BARCOMPANY default.
			switch(holderTopState)
			{
				case HolderTopState.hsBarCompany:
					viewId = "BARCOMPANY";
					break;
				case HolderTopState.hsBarRelative:
					viewId = "BARRELATIVE";
					break;
				case HolderTopState.hsLineAbsolute:
					viewId = "LINEABSOLUTE";
					break;
				case HolderTopState.hsLineRelative:
					viewId = "LINERELATIVE";
					break;
			}
			accamulator.AppendFormat("<viewId>{0}</viewId>",viewId);

			// The same variable is reused for the frequency text; an unmatched frequency is
			// written as MONTHLY.
			viewId = "MONTHLY";
			switch(frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
					viewId = "MONTHLY";
					break;
				case KeyStatsCommonRequest.Frequency.weekly:
					viewId = "WEEKLY";
					break;
				case KeyStatsCommonRequest.Frequency.daily:
					viewId = "DAILY";
					break;
			}
			accamulator.AppendFormat("<frequency>{0}</frequency>",viewId);


			// bool.ToString yields "True" or "False", and the reader compares the lower-cased text
			// with "false", so these values round-trip.
			accamulator.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
			accamulator.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
			accamulator.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());	
           
			accamulator.AppendFormat("<ShowEstimates>{0}</ShowEstimates>",ShowEstimates);

			accamulator.Append("</OutRequest>");


			return accamulator.ToString();
		}

		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			// A null description leaves every field unchanged.
			if (description == null) return;
            
			string scaleStr = string.Empty;
			string historyStr = string.Empty;
			string resolutionStr = string.Empty;
			string topChartStyleStr = string.Empty;

			XmlNode node = null;

			DateTime nnDate = ConstantsHolder.standardMinimumDate;
			DateTime now = DateTime.Now;

			//"OutRequest/history"
			node = description.SelectSingleNode("OutRequest/history");
			if ((node != null) && (node.InnerText.Trim() != string.Empty))
			{
				historyStr = node.InnerText.Trim();

				// Frequency is derived from the upper-cased period before the switch; the
				// custom-date branch derives it again from the text as stored.
				frequency = CommonFunctions.GetFrequencyByInterval(historyStr.ToUpper());

				// Each named period is stored in lower case, and its base date is counted back
				// from now: YEAR5 gives now minus five years.
				switch (historyStr.ToUpper())
				{
					case "YEAR1":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-1);
						break;

					case "YEAR2":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-2);
						break;

					case "YEAR3":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-3);
						break;

					case "YEAR5":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-5);
						break;

					case "YEAR10":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-10);
						break;

					case "YEAR15":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-15);
						break;

					case "YEAR20":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-20);
						break;

					case "YEAR25":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-25);
						break;

					case "YEAR30":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = now.AddYears(-30);
						break;

					// MAX starts from the custom minimum date constant instead of an offset from
					// now.
					case "MAX":
						context.HistoryPeriod = historyStr.ToLower();
						nnDate = ConstantsHolder.standardCustomMinimumDate;
						break;

					default:
						{
							// Any other text is read as "from" or "from;to". Split always returns
							// at least one element, so buf[0] exists. When a second part is
							// present, a parsable date sets a custom end date; otherwise the end
							// date reverts to today. With no second part, endDate and
							// customEndDate keep their previous values.
							string[] buf = historyStr.Split(';');
							if (CommonFunctions.TryParseHistoryDate(buf[0], out DateTime savedFrom))
							{
								context.HistoryPeriod = historyStr.ToLower();
								frequency = CommonFunctions.GetFrequencyByInterval(historyStr);
								nnDate = savedFrom;
								if (buf.Length > 1)
								{
									if (CommonFunctions.TryParseHistoryDate(buf[1], out DateTime savedTo))
									{
										endDate = savedTo;
										customEndDate = true;
									}
									else
									{
										endDate = DateTime.Today;
										customEndDate = false;
									}
								}
							}
							else
							{
								// Text that is neither a named period nor a parsable date falls
								// back to a ten-year history.
								context.HistoryPeriod = "year10";
								nnDate = now.AddYears(-10);
								frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
							}
						}
						break;
				}

				// baseDate is assigned on every branch of the switch.
				baseDate = nnDate;
			}
			else
			{
				// A missing or empty history element also falls back to a ten-year history.
				context.HistoryPeriod = "years10";
				nnDate = now.AddYears(-10);
				frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
				baseDate = nnDate;
			}
			
			// "OutRequest/scale"
			node = description.SelectSingleNode("OutRequest/scale");
			if ((node != null) && (node.InnerText.Trim() != string.Empty))
			{
				scaleStr = node.InnerText.Trim();
				// The scale is only switched when it differs from the current one; unknown scale
				// text is ignored.
				switch (scaleStr.ToUpper())
				{
					case "LOG":
						if (GetScale() == TypeOfScale.isLinear)
							SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
						break;

					case "LINEAR":
						if (GetScale() != TypeOfScale.isLinear)
							SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
						break;
				}
			}

			//"OutRequest/viewId"
			node=description.SelectSingleNode("OutRequest/viewId");
			if ((node!=null)&&(node.InnerText.Trim()!=string.Empty))
			{
				topChartStyleStr=node.InnerText.Trim();
			}

			// With no viewId element the text stays empty and no case matches, so the three states
			// keep their current values. Each case sets the view and relative buttons to offer the
			// opposite mode: a bar state leaves the view button on line, and a relative state
			// leaves the relative button on absolute.
			switch(topChartStyleStr.ToUpper())
			{
				case "BARCOMPANY":
					holderTopState=HolderTopState.hsBarCompany;
					viewButtonState=ViewButtonState.hvLine;
					relativeTopButtonState=RelativeTopButtonState.hrvRelative;
					break;
				case "BARRELATIVE":
					holderTopState=HolderTopState.hsBarRelative;
					viewButtonState=ViewButtonState.hvLine;
					relativeTopButtonState=RelativeTopButtonState.hrvAbsolute;
					break;
				case "LINEABSOLUTE":
					holderTopState=HolderTopState.hsLineAbsolute;
					viewButtonState=ViewButtonState.hvBar;
					relativeTopButtonState=RelativeTopButtonState.hrvRelative;
					break;
				case "LINERELATIVE":
					holderTopState=HolderTopState.hsLineRelative;
					viewButtonState=ViewButtonState.hvBar;
					relativeTopButtonState=RelativeTopButtonState.hrvAbsolute;
					break;
			}

			// "OutRequest/paletteName"
			node = description.SelectSingleNode("OutRequest/paletteName");
			// The palette is only built and stored in paletteForExternalRequest here; it is not
			// applied to any control in this method.
			if ((node != null) && (node.InnerText.Trim() != string.Empty))
			{
				string newPalette = node.InnerText.Trim();
				paletteForExternalRequest = new Palette();
				paletteForExternalRequest.InitPalette(newPalette, true);
			}

			// "OutRequest/headerVisible"
			node = description.SelectSingleNode("OutRequest/headerVisible");
			// Only an explicit "false" hides the header and right label; any other value leaves
			// their visibility as it was rather than forcing them visible.
			if ((node != null) && (node.InnerText.Trim() != string.Empty) && (node.InnerText.Trim().ToLower() == "false"))
			{
				topChart.Header.Visible = false;
				rightLabel.Visible = false;
			}

			// "OutRequest/legendVisible"
			node = description.SelectSingleNode("OutRequest/legendVisible");
			if ((node != null) && (node.InnerText.Trim() != string.Empty) && (node.InnerText.Trim().ToLower() == "false"))
			{
				topChart.Legend.Visible = false;
			}

			// "OutRequest/bottomLabelsAngle"
			node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
			if ((node != null) && (node.InnerText.Trim() != string.Empty))
			{
				int angle = 0;
				// If parsing fails, angle stays 0, so malformed text resets the bottom labels to
				// an angle of 0.
				Int32.TryParse(node.InnerText.Trim(), out angle);
				topChart.Axes.Bottom.Labels.Angle = angle;
			}
            node = description.SelectSingleNode("OutRequest/ShowEstimates");
            // Any non-empty value other than "false" turns estimates on.
            if ((node != null) && (node.InnerText.Trim() != string.Empty))
            {
                if (node.InnerText.Trim().ToLower() == "false")
                {
                    ShowEstimates = false;
                }
                else
                {
                    ShowEstimates = true;
                }
            }
           
		}
		/// <summary>
		/// Maps MONTHLY, WEEKLY or DAILY, in any letter case, to the frequency field; any other
		/// text leaves frequency unchanged.
		/// </summary>
		private void SetExternalFrequency(string freq)
		{
			switch (freq.ToUpper())
			{
				case "MONTHLY":
					frequency = KeyStatsCommonRequest.Frequency.monthly;
					return;
				case "WEEKLY":
					frequency = KeyStatsCommonRequest.Frequency.weekly;
					return;
				case "DAILY":
					frequency = KeyStatsCommonRequest.Frequency.daily;
					return;
			}
		}

		public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
		{
			// The current splitter position is always recorded, but only the main container
			// persists it.
			UpdateCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);

			if (holderIsMainContainer)
			{
				SaveCurrentSplitersLayout();
			}
		}

		public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer,DataTable commonCollector)
		{
			// The saved layout is loaded first so that the restore call below reads the loaded
			// values.
			if (holderIsMainContainer)
			{
				LoadSavedSplitersLayout();
			}
            
			RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
		}

		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			// ct is true only for the line-relative state and ca only for the line-absolute state;
			// both bar states pass false for both.
			bool ct = (holderTopState == HolderTopState.hsLineRelative) ? true : false;
			bool ca = (holderTopState == HolderTopState.hsLineAbsolute) ? true : false;

			bool cb = false;
			bool cl = true;
			bool cd = false;
			bool cb1 = false;
			bool cb2 = false;
			bool db1 = false;
			bool ca1 = false;
			string ticker = (context != null) ? context.ticker : null;
			// The drawings description is passed along so the drawings are saved with the layout.
			string rrdStr = lansaroDrawings.GetDescription();

			UpdateCurrentPresentationLayout(parentGUID, ct, ca, cb, cl, cd, cb1, cb2, db1, ca1, ticker, 0, 0, 1, false, ShowEstimates, false, false, false, rrdStr, false);

			if (holderIsMainContainer)
			{
				SaveCurrentPresentationLayout();
			}
		}
		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer,DataTable commonCollector, bool onlyDrawings)
		{
			// The saved layout is loaded before the restore call reads it, mirroring
			// RestoreSplitersLayout.
			if (holderIsMainContainer)
			{
				LoadSavedPresentationLayout();
			}

			bool ct = false;
			bool cl = true;
			bool cd = false;
			bool cb1 = true;
			bool cb2 = false;
			bool db1 = false;
			bool ca1 = false;
			bool da1 = false;
			bool da11 = false;
			bool da2 = false;
			// The chart range is seeded from the action and passed by reference, so the restore
			// call may replace both values and ShowEstimates.
			panel1_mainChartMin = action.mainChartMin;
			panel1_mainChartMax = action.mainChartMax;
			string ticker = (context != null) ? context.ticker : null;

			string rrdStr = String.Empty;
			bool b1 = false;
			bool b2 = false;
			bool b3 = false;
			RestoreCurrentPresentationLayout(parentGUID, ref ct, ref cl, ref cd, ref cb1, ref cb2, ref db1, ref ca1, ref da1, ref da11, ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref da2, ref ShowEstimates, ref b1, ref b2, ref b3, ref rrdStr);
			
			// The relative button is clicked only when cb1 is true, cl is false and ct is true.
			// The outer test rules out cb1 and cl both being true, and the next one requires cb1,
			// which leaves cl false.
			if (!onlyDrawings)
			{
				if (!(cb1 && cl))
				{
					if (cb1)
					{
						if (ct)
						{
							relativeTopButton_Click(null, null);
						}
					}
				}
			}
			// Drawings are restored even when onlyDrawings is false, after any button change.
			lansaroDrawings.RestoreFromDescription(rrdStr);
		}

		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();

			// The clipboard dialog offers the chart when it is visible and the table when the
			// bottom panel is visible; the right-hand slots are always off.
			bool tl = topChart.Visible;
			bool tr = false;
			bool bl = bottomPanel.Visible;
			bool br = false;
			clipboardSelection.InitView(tl, tr, bl, br, "Chart", "", "Table", "");
		}

		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			// Each left slot is reported as shown when its splitter panel is not collapsed; the
			// right slots are always false.
			topLeft = !splitContainer1.Panel1Collapsed;
			topRight = false;
			bottomLeft = !splitContainer1.Panel2Collapsed;
			bottomRight = false;
		}

		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Any exception during printing is swallowed, so a failure can leave partial output on
			// the graphics surface.
			try
			{
				StringFormat fmt = new StringFormat();
				fmt.Alignment = StringAlignment.Center;
				fmt.FormatFlags = StringFormatFlags.LineLimit;

				FarPoint.Win.Spread.PrintInfo pi = new FarPoint.Win.Spread.PrintInfo();
				pi.ShowColumnHeaders = false;
				pi.ShowRowHeaders = false;
				pi.ShowBorder = false;
				// Both grids print at 95% of their screen zoom, so a zoom of 1.0 prints at 0.95.
				pi.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
				fpSpread1.SetPrintInfo(pi, 0);
				FarPoint.Win.Spread.PrintInfo pi1 = new FarPoint.Win.Spread.PrintInfo();
				pi1.ShowColumnHeaders = true;
				pi1.ShowRowHeaders = false;
				pi1.ShowBorder = false;
				pi1.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor*0.95f;
				seriesStatistics.fpSpreadStatistics.SetPrintInfo(pi1, 0);

				// Chart only. With the PrintStatistic setting, the chart is shortened by the
				// statistics splitter position and the statistics grid is drawn beneath it.
				if (topLeft && !bottomLeft)
				{
					if (!Properties.Settings.Default.PrintStatistic)
					{
						topChart.Chart.Draw(graphics, place);
					}
					else
					{
						
						// For a 400 pixel panel and a split position of 120, the chart gets 280
						// pixels and the statistics start at place.Y + 280.
						Rectangle placeChart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
						Rectangle placeStatistic = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeChart.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
						topChart.Chart.Draw(graphics, placeChart);
						seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, placeStatistic, 0, 1);
					}
				}
				else if ((!topLeft) && (bottomLeft))
				{
					// Table only. The title is drawn centred at the label's offset, then the table
					// is placed below it.
					graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X, place.Y + rightLabel.Top), new SizeF(place.Width, rightLabel.Height)), fmt);
					int dplace = 0;
					// A table narrower than the page is centred: a page 800 wide with a table 600
					// wide gives dplace 100, so X moves 100 and the width becomes 600.
					if (fpSpread1.Width < place.Width)
					{
						dplace = (place.Width - fpSpread1.Width) / 2;
						place.X = place.Left + dplace;
						place.Width = fpSpread1.Width;
					}
					if (fpSpread1.Height < place.Height)
					{
						// The vertical offset is zero, so only the grid's own top offset below
						// moves the table down.
						dplace = 0;               
						place.Y = place.Top + dplace;
						place.Height = place.Height - dplace;
					}
					place.Y = place.Y + fpSpread1.Top;
					place.Height = place.Height - fpSpread1.Top;
					CommonFunctions.PrintTableTo(fpSpread1, graphics, place);
				}
				else
				{
					// Both areas. The chart part follows the same PrintStatistic rule as the
					// chart-only case, then the title and the table are drawn at their panel
					// offsets.
					if (!Properties.Settings.Default.PrintStatistic)
					{
						Rectangle placeChart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
                        
						topChart.Chart.Draw(graphics, placeChart);
					}
					else
					{
						Rectangle placeChart = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
						Rectangle placeStatistic = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + placeChart.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));
						topChart.Chart.Draw(graphics, placeChart);
						seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, placeStatistic, 0, 1);
					}
					graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF(place.X + splitContainer1.Panel2.Left + rightLabel.Left,
																																 place.Y + splitContainer1.Panel2.Top + rightLabel.Top), new SizeF(place.Width, rightLabel.Height)), fmt);
					Rectangle placeTable = new Rectangle(new Point(place.X, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(place.Width, place.Height - splitContainer1.Panel2.Top - fpSpread1.Top));
					// The table is indented by 5 plus half of 5% of its width: a width of 600
					// gives 5 + 15 = 20 pixels, and the ceiling keeps any fraction.
					double cheat1 = 5f + (placeTable.Width * 0.05) / 2f;
					placeTable.X = placeTable.X + (int)Math.Ceiling(cheat1);
					CommonFunctions.PrintTableTo(fpSpread1, graphics, placeTable);


				}
			}
			catch (Exception)
			{
			}
		}

		public override void CopyToClipBoard()
		{
			// The dialog is modal; it calls back into DoCopyToClipBoard with the chosen areas and
			// is disposed after it closes.
			ClipBoard Clipboard = new ClipBoard(action);
			InitClipboardSelection(Clipboard.clipboardSelection);
			Clipboard.ShowDialog();
			Clipboard.Dispose();
		}

		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// Each requested area is copied in a separate call, so both can run when both flags
			// are set.
			IntPtr handleToCopy = IntPtr.Zero;
			if (topLeft)
			{
				// With the PrintStatistic setting, the whole top panel is copied so that the
				// statistics grid is included with the chart.
				if (!Properties.Settings.Default.PrintStatistic)
				{
					handleToCopy = topChart.Handle;
					CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
				}
				else
				{
					handleToCopy = topPanel.Handle;
					CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
				}
			}
			if (bottomLeft)
			{
				handleToCopy = bottomPanel.Handle;
				CommonFunctions.CopyToClipboard(handleToCopy, bottomPanel.Width, bottomPanel.Height, true);
			}
		}

		public override void StartEdit()
		{
			// Each StartEdit attaches one chart Click handler that EndEdit removes, so repeated
			// StartEdit calls without EndEdit would attach it more than once.
			ToolbarsManager.Visible = true;
			contextMenuStripChart.Enabled = true;
			fpSpread1.ContextMenuStrip = contextMenuStripChart;
			topChart.Click += new EventHandler(topChart_Click);
		}

		public override void EndEdit()
		{
			ToolbarsManager.Visible = false;
			contextMenuStripChart.Enabled = false;
			topChart.Click -= new EventHandler(topChart_Click);
			// In a report without PrintStatistic, leaving edit mode collapses and hides the
			// statistics pane and its splitter.
			if (whoI == whoIam.partOfReport)
			{
				if (!Properties.Settings.Default.PrintStatistic)
				{
					splitterStatistic.SplitPosition = 0;
					splitterStatistic.Enabled = false;
					splitterStatistic.Visible = false;
					seriesStatistics.Visible = false;
				}
			}
		}

		public override void Display(ActionDescription ad)
		{
			action = ad;
			// baseDate comes from the history menu and context before drawing, so DoDisplay works
			// with the current period.
			baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);

			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
			StepPerformance step = null;
			// History and performance tracking happen only when putToHistory is set; step stays
			// null otherwise, and the finishing block is guarded by the same flag.
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			// Drawings are cleared and requests rebuilt before drawing. For views outside custom
			// views, only the saved drawings are then restored through RestorePresentation with
			// onlyDrawings set.
			lansaroDrawings.ClearDrawings();
			InitRequests(action.initStateKey);
			DoDisplay();
			if ((whoI != whoIam.partOfCustomView) && (whoI != whoIam.partOfCustomViewOnDesignTime))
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
			// The drawings context menu is set up once, the first time a display runs.
			if (lansaroDrawings.contextMenuStrip == null)
			{
				lansaroDrawings.InitContextMenu(contextMenuStripChart);
			}

			// The end date is recomputed from the history period on every display.
			SetIfApplicableEndDate();
			// Layout is suspended while data loads and resumed at the end whether or not the
			// request succeeds.
			topChart.SuspendLayout();
			fpSpread1.SuspendLayout();
			CorrectButtonsCaptionsOnToolBar();
			this.BringToFront();
			this.Cursor = Cursors.WaitCursor;


			line1.Color = Properties.Settings.Default.MainTickerActualColor;
			line2.Color = Properties.Settings.Default.CompareActualColor;
			line3.Color = Properties.Settings.Default.RelativeColor;
			line6.Color = Properties.Settings.Default.RelativeColor;
			line4.Color = Properties.Settings.Default.MainTickerActualColor;
			line5.Color = Properties.Settings.Default.CompareActualColor;

			// A report on a palette other than lightDefault takes its line colours from the report
			// palette instead of the settings.
			if ((whoI == whoIam.partOfReport) && (Properties.Settings.Default.CurrentBasePalette != "lightDefault"))
			{
				line1.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
				line2.Color = CommonFunctions.commonReportPalete.CompareActualColor;
				line3.Color = CommonFunctions.commonReportPalete.RelativeColor;
				line6.Color = CommonFunctions.commonReportPalete.RelativeColor;
				line4.Color = CommonFunctions.commonReportPalete.MainTickerActualColor;
				line5.Color = CommonFunctions.commonReportPalete.CompareActualColor;
			}

			// update logical state for buttons on UltraToolBar
			ToolbarsManager.Toolbars[0].Tools["2"].SharedProps.Visible =
				((context.compareCode != "NONE") && (context.compareTicker.Length != 0)) ||
				(context.compareCode == "PeerGroup");

			// One frequency value is passed for all three frequency arguments of the request.
			bool requestResult = requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode,
																	  context.compareTicker, action.initStateKey, frequency,
																	  frequency, frequency);

			if (requestResult)
			{
				// A log scale is switched to linear while data is filled and set back afterwards.
				bool logScale = (GetScale() == TypeOfScale.isLogarithmicE);
				if (logScale)
				{
					SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
				}

				FillDataByKeys();
				FillStatistics();
				
				if (logScale)
				{
					SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
				}

				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequency);
				CommonFunctions.SetRecessionShading(topChart);
				CommonFunctions.AdjustedTimeIncrement(topChart);
				// The right-hand offset is 20 pixels without line captions and 50 pixels with
				// them.
				topChart.Axes.Bottom.MaximumOffset = (AdditionalServices.Default.ShowLineCaptions == false) ? 20 : 50;
			}

			// The cursor, layout and visibility are restored even when the request fails.
			this.Cursor = Cursors.Default;
			topChart.ResumeLayout(true);
			fpSpread1.ResumeLayout(true);
			topChart.Select();
			fpSpread1.Visible = true;
		}

		/// <summary>
		/// Starts from today with no custom end each time. Only when the history period has the
		/// "from;to" form and its second part parses is that date used as the end date.
		/// </summary>
		private void SetIfApplicableEndDate()
		{
			endDate = DateTime.Today;
			customEndDate = false;
			string[] buf = context.HistoryPeriod.Split(';');
			if ((buf.Length > 1) && CommonFunctions.TryParseHistoryDate(buf[1], out DateTime savedTo))
			{
				endDate = savedTo;
				customEndDate = true;
			}
		}
	}
}
