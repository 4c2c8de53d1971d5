/*
 * Handles the fundamental history holder's look, saved view state, printing, clipboard copy, edit
 * mode and refresh. CreateDescriptionOfCurrentViewState writes history, scale, view, frequency,
 * chart and estimate settings into an OutRequest XML fragment.
 * RestoreCurrentViewStateFromDescription reads that fragment back into the same fields.
 * ExportChartToFile runs that restore, then Display, then exports. UpdatePresentation and
 * RestorePresentation encode holderTopState as four quadrant flags and decode it again. Display
 * and RefreshByContext both go through DoDisplay after setting the history interval or the request
 * state, and RefreshByContext then reapplies the saved drawings.
 */
using System;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DorteRo.BaseControls;
using DorteRo.Properties;

using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;


using Steema.TeeChart.Styles;
using Steema.TeeChart;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.PriceActions.FundamentalHistory
{
	public partial class FundamentalHistoryHolder : BaseHolderControl
	{
		/// <summary>
		/// Colours the split container, the spread, the toolbars, the panels, the chart and the
		/// statistics strip from one palette. Report holders use the report palette and the other
		/// holders use the common palette.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			// Report holders and the "lightDefault" palette get a steel-blue splitter, and every
			// other case gets a near-white one.
			if((whoI == whoIam.partOfReport) ||
                (CommonFunctions.commonPalete.paletteName == "lightDefault")
                )
            {
                splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
            }
			else
            {
                splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
            }

            Color backColor = CommonFunctions.commonPalete.backColor;
            Color labelColor = CommonFunctions.commonPalete.spreadLabelsColor;
            Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
            if(whoI == whoIam.partOfReport)
            {
                backColor = CommonFunctions.commonReportPalete.backColor;
                labelColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
                spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
            }


            // These loop counters are shared by the cell loops and the toolbar loop below.
            int i = 0;
            int j = 0;
            int k = 0;

            // Layout is suspended while every cell is recoloured, so the spread does not re-layout
            // once per cell assignment.
            fpSpread1.SuspendLayout();

            fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
            fpSpread1.Sheets[0].VerticalGridLine = new GridLine(GridLineType.None, backColor);
            fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.None, backColor);

            // Row 0 and column 0 hold labels and get labelColor, and the other cells get the body
            // colour. For example, on a 3x3 sheet five cells are labels and four are body.
            for(i = 0; i < fpSpread1.Sheets[0].RowCount; i++)
            {
                for(j = 0; j < fpSpread1.Sheets[0].ColumnCount; j++)
                {
                    if((i == 0) || (j == 0))
                    {
                        fpSpread1.Sheets[0].Cells[i,j].ForeColor = labelColor;
                    }
                    else
                    {
                        fpSpread1.Sheets[0].Cells[i,j].ForeColor = spreadBodyForeColor;
                    }
                    fpSpread1.Sheets[0].Cells[i,j].BackColor = backColor;
                }
            }

            fpSpread1.ResumeLayout(true);

            // Each tool's shared appearance is always set, but its instance appearance is set only
            // when InstanceProps exists. Tools without their own instance settings skip that step.
            for(k = 0; k < ToolbarsManager.Tools.Count; k++)
            {
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
                ToolbarsManager.Tools[k].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                if(ToolbarsManager.Tools[k].InstanceProps != null)
                {
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
                    ToolbarsManager.Tools[k].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
                }
            }

            ToolbarsManager.Appearance.BackColor = backColor;

            topPanel.BackColor = backColor; ;
            bottomPanel.BackColor = backColor; ;
            rightLabel.ForeColor = labelColor;

            // The chart takes the same palette rule as above: the report palette for report
            // holders, the common palette otherwise.
            SetPaletteToChart(topChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);

            seriesStatistics.SetThemesAndColorPalette(whoI);
		}

		/// <summary>
		/// The OutRequest fragment built here is read back by
		/// RestoreCurrentViewStateFromDescription, so element names and values must match the
		/// strings that method compares against.
		/// </summary>
		public override String CreateDescriptionOfCurrentViewState()
		{
			StringBuilder sb = new StringBuilder();
			
			sb.Append("<OutRequest>");
            // HistoryPeriod is written as stored, for example "year10" or a custom "from;to" text.
            // The restore uppercases it before matching.
            sb.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            String resStr = "LINEAR";
            if(GetScale() == TypeOfScale.isLogarithmicE)
            {
                resStr = "LOG";
            }
            sb.AppendFormat("<scale>{0}</scale>", resStr);
			
            // Any state other than the two line states is written as BARCOMPANY. On restore, that
            // value leaves holderTopState as it was.
            resStr = "BARCOMPANY";
            switch(holderTopState)
            {
                case HolderTopState.hsLineAbsolute:
                {
                    resStr = "LINEABSOLUTE";
                    break;
                }

                case HolderTopState.hsLineRelative:
                {
                    resStr = "LINERELATIVE";
                    break;
                }
            }

			sb.AppendFormat("<viewId>{0}</viewId>", resStr);

			// Any frequency value other than the three listed is written as MONTHLY.
			resStr = "MONTHLY";
			switch(frequency)
			{
				case KeyStatsCommonRequest.Frequency.monthly:
				{
					resStr = "MONTHLY";
					break;
				}

				case KeyStatsCommonRequest.Frequency.weekly:
				{
					resStr = "WEEKLY";
					break;
				}

				case KeyStatsCommonRequest.Frequency.daily:
				{
					resStr = "DAILY";
					break;
				}
			} 
			sb.AppendFormat("<frequency>{0}</frequency>", resStr);
			
			sb.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());
			sb.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());
			sb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());
			
			sb.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", ShowEstimates);
			sb.Append("</OutRequest>");

			return sb.ToString();
		}

		/// <summary>
		/// Applies each element of an OutRequest fragment that is present and non-empty. An absent
		/// element leaves its setting unchanged, except history, which falls back to year10. A null
		/// description does nothing.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			if(description == null)
			{
				return;
			}

			String inStr = String.Empty;
			String timeID = String.Empty;
			String resStr = String.Empty;
			String vId = String.Empty;
			
			XmlNode requestNode = null;

            // This is the base date that is used when no history element is found.
            DateTime tmpBaseDate = ConstantsHolder.standardMinimumDate;
            DateTime current = DateTime.Now;

			requestNode = description.SelectSingleNode("OutRequest/history");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
				timeID = requestNode.InnerText.Trim();
                // The frequency is derived first from the uppercased text. The custom-range branch
                // below derives it again.
                frequency = CommonFunctions.GetFrequencyByInterval(timeID.ToUpper());

				// Named periods set baseDate that many years before now. For example, "YEAR5" run
				// today gives a base date five years earlier, and MAX uses the custom minimum
				// date.
				switch(timeID.ToUpper())
				{
					case "YEAR1":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-1);
						break;
					}
					case "YEAR2":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-2);
						break;
					}
					case "YEAR3":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-3);
						break;
					}
					case "YEAR5":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-5);
						break;
					}
					case "YEAR10":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-10);
						break;
					}
					case "YEAR15":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-15);
						break;
					}
					case "YEAR20":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-20);
						break;
					}
					case "YEAR25":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-25);
						break;
					}
					case "YEAR30":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = current.AddYears(-30);
						break;
					}
					case "MAX":
					{
                        context.HistoryPeriod = timeID.ToLower();
                        tmpBaseDate = ConstantsHolder.standardCustomMinimumDate;
						break;
					}
					default:
					{
                            // A custom range is stored as "from;to". Only the first part must
                            // parse. If there is no second part, endDate and customEndDate stay as
                            // they were. If the second part does not parse, the range ends today.
                            String[] inStrs = timeID.Split(';');
                            if(CommonFunctions.TryParseHistoryDate(inStrs[0], out DateTime savedFrom))
                            {
                                context.HistoryPeriod = timeID.ToLower();
                                frequency = CommonFunctions.GetFrequencyByInterval(timeID);
                                tmpBaseDate = savedFrom;
                                if(inStrs.Length > 1)
                                {
                                    if(CommonFunctions.TryParseHistoryDate(inStrs[1], out DateTime savedTo))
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
                                // An unparseable period falls back to ten years.
                                context.HistoryPeriod = "year10";
                                tmpBaseDate = current.AddYears(-10);
                                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
                            }
						break;
					}
				}
                baseDate = tmpBaseDate;
			}
			else
			{
                // With no history element, the period and frequency become year10. However,
                // baseDate is the standard minimum date, not ten years back.
                baseDate = tmpBaseDate;
                context.HistoryPeriod = "year10";
                frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
			}
			
			requestNode = description.SelectSingleNode("OutRequest/scale");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
				resStr = requestNode.InnerText.Trim();
				
				// SetScale is called only when the requested scale differs from the current one.
				// An unknown value leaves the scale alone.
				switch(resStr.ToUpper())
				{
					case "LOG":
					{
                        if(GetScale() == TypeOfScale.isLinear)
                        {
						    SetScale(topChart, TypeOfScale.isLogarithmicE, true, false, false, false, 1);
                        }
						break;
					}
					
					case "LINEAR":
					{
                        if(GetScale() != TypeOfScale.isLinear)
                        {
						    SetScale(topChart, TypeOfScale.isLinear, true, false, false, false, 1);
                        }
						break;
					}
					
					default:
					{
						break;
					}
				}
			}
			
            requestNode = description.SelectSingleNode("OutRequest/viewId");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
				vId = requestNode.InnerText.Trim();
			}

			// vId stays empty when the element is missing, so neither case matches and
			// holderTopState is kept.
			switch(vId.ToUpper())
			{
				case "LINEABSOLUTE":
				{
					holderTopState = HolderTopState.hsLineAbsolute;
					break;
				}

				case "LINERELATIVE":
				{
					holderTopState = HolderTopState.hsLineRelative;
					break;
				}
			} 

			// CreateDescriptionOfCurrentViewState never writes paletteName, so this element can
			// only come from another source such as an external request. The palette built here is
			// dropped again at the end of ExportChartToFile.
			requestNode = description.SelectSingleNode("OutRequest/paletteName");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
                String paletteName = requestNode.InnerText.Trim();
                paletteForExternalRequest = new Palette();
                paletteForExternalRequest.InitPalette(paletteName, true);
			}
			
			requestNode = description.SelectSingleNode("OutRequest/headerVisible");
			// Only an explicit "false" hides the header and the right label. Any other value
			// leaves visibility as it is and never re-shows them.
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty) && (requestNode.InnerText.Trim().ToLower() == "false"))
			{
				topChart.Header.Visible = false;
                rightLabel.Visible = false;
			}
			
			
			requestNode = description.SelectSingleNode("OutRequest/legendVisible");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty) && (requestNode.InnerText.Trim().ToLower() == "false"))
			{
				topChart.Legend.Visible = false;
			}
			
			requestNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
				int angle = 0;
				// If parsing fails, angle stays 0, so a non-numeric value resets the labels to
				// horizontal.
				int.TryParse(requestNode.InnerText.Trim(), out angle);
				topChart.Axes.Bottom.Labels.Angle = angle;
			}
            
            requestNode = description.SelectSingleNode("OutRequest/ShowEstimates");
            if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
            {
                // Any non-empty value other than "false", in any case, turns estimates on.
                if(requestNode.InnerText.Trim().ToLower() == "false")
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
        /// Maps a frequency name, in any case, to the enum. An unknown name leaves frequency
        /// unchanged, and a null name throws because of ToUpper.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
			switch(freq.ToUpper())
			{
				case "MONTHLY":
				{
					frequency = KeyStatsCommonRequest.Frequency.monthly;
					break;
				}

				case "WEEKLY":
				{
					frequency = KeyStatsCommonRequest.Frequency.weekly;
					break;
				}

				case "DAILY":
				{
					frequency = KeyStatsCommonRequest.Frequency.daily;
					break;
				}
            }
        }

		/// <summary>
		/// Restores the view from the request, displays the action, and writes the chart to the
		/// file named in outFile. Nothing is exported when outFile is missing or blank.
		/// </summary>
		public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
		{
			if(description == null)
			{
				return;
			}

			XmlNode requestNode = null;

			// The parent of the document element is the document itself. That lets the
			// "OutRequest/..." paths used by the restore resolve from the document root.
			RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

			requestNode = description.SelectSingleNode("OutRequest/outFile");
			if((requestNode != null) && (requestNode.InnerText.Trim() != String.Empty))
			{
				String outFileName = requestNode.InnerText.Trim();
				
				// Display runs after the restore, so the exported chart shows the restored
				// history, scale and view.
				Display(ad);
				
				DoExportChartToFile(ad, outFileName, topChart, description);
			}

            // The external palette is cleared whether or not a file was written, so it affects
            // only this one export.
            paletteForExternalRequest = null;
		}


		public override int GetMinimumDimention()
		{
			// The holder must be at least as wide as its first toolbar plus a 10-pixel margin.
			return ToolbarsManager.Toolbars[0].Width + 10;
		}

		public override void UpdateSplitersLayout(String parentGUID, Boolean holderIsMainContainer)
		{
			// The splitter layout is recorded first and then persisted, but it is persisted only
			// when this holder is the main container.
			UpdateCurrentSplitersLayout(parentGUID, splitContainer1, null ,null, null);
			if(holderIsMainContainer)
			{
				SaveCurrentSplitersLayout();
			}
		}
		
		public override void RestoreSplitersLayout(String parentGUID, Boolean holderIsMainContainer, DataTable commonCollector)
		{
			// Saved layouts are loaded before the restore, so the restore reads persisted values
			// when this holder is the main container.
			if(holderIsMainContainer)
			{
				LoadSavedSplitersLayout();
			}
			
			RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null ,null ,null);
		}
		
		public override void UpdatePresentation(String parentGUID, Boolean holderIsMainContainer)
		{
			// Encodes holderTopState as quadrant flags: relative sets topLeft, absolute sets
			// topRight, bar sets bottomLeft and line sets bottomRight. For example, hsLineRelative
			// gives topLeft and bottomRight. RestorePresentation decodes the same pattern.
			Boolean topLeft = (holderTopState == HolderTopState.hsBarRelative) || (holderTopState == HolderTopState.hsLineRelative);
			Boolean topRight = (holderTopState == HolderTopState.hsBarAbsolute) || (holderTopState == HolderTopState.hsLineAbsolute);
			Boolean bottomLeft = (holderTopState == HolderTopState.hsBarAbsolute) || (holderTopState == HolderTopState.hsBarRelative);
			Boolean bottomRight = (holderTopState == HolderTopState.hsLineAbsolute) || (holderTopState == HolderTopState.hsLineRelative);
			
			Boolean maximized = false;
			Boolean verticalShrink = false;
			
			Boolean switchLeftRight = false;
			Boolean switchTopBottom = false;
			
			// The drawing description is stored with the presentation so that RestorePresentation
			// can rebuild the drawings.
			String drawings = lansaroDrawings.GetDescription();
			
			String ticker = context == null ? null : context.ticker;

			UpdateCurrentPresentationLayout(parentGUID, topLeft, topRight, bottomLeft, bottomRight,
											 maximized, verticalShrink, switchLeftRight, switchTopBottom,
											 false, ticker, 0, 0, 1, false, ShowEstimates, false, false, false, drawings, true);
			
			if(holderIsMainContainer)
			{
				SaveCurrentPresentationLayout();
			}
		}
		
		public override void RestorePresentation(String parentGUID, Boolean holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			if(holderIsMainContainer)
			{
				LoadSavedPresentationLayout();
			}

			// These defaults decode to hsLineAbsolute if the restore call leaves them as they are.
			Boolean topLeft = false;
			Boolean topRight = true;
			Boolean bottomLeft = false;
			Boolean bottomRight = true;
			
			Boolean maximized = false;
			Boolean verticalShrink = false;
			
			Boolean switchLeftRight = false;
			Boolean switchTopBottom = false;
	
			bool dummyShowRelativePerformance = false;
            bool dummyScaleLog = false;

            // The chart limits start from the action's values before the layout restore, which
            // takes them by ref.
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

			String ticker = context == null ? null : context.ticker;
			String drawings = string.Empty;
			
			bool ShowValueMarks = false;
			bool ShowGridLines  = false;
			bool ShowPredictions = false;
			

			RestoreCurrentPresentationLayout(parentGUID, ref topLeft, ref topRight, ref bottomLeft, ref bottomRight,
											 ref maximized, ref verticalShrink, ref switchLeftRight, ref switchTopBottom,
											 ref dummyShowRelativePerformance, ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref ShowPredictions, ref ShowEstimates,
											 ref ShowValueMarks, ref ShowGridLines, ref dummyScaleLog, ref drawings);

			
			// With onlyDrawings set, the view state is not decoded. The restore call above still
			// runs, and the drawings below are still applied.
			if(!onlyDrawings)
			{
			    // Decodes the flags written by UpdatePresentation. If no pattern matches, for
			    // example when all flags are false, holderTopState keeps its value.
			    if(bottomRight == true && topRight == true)
			    {
			        holderTopState = HolderTopState.hsLineAbsolute;
			    }
			    else if(bottomRight == true && topLeft == true)
			    {
			        holderTopState = HolderTopState.hsLineRelative;
			    }
			    else if(bottomLeft == true && topRight == true)
			    {
			        holderTopState = HolderTopState.hsBarAbsolute;
			    }
			    else if(bottomLeft == true)
			    {
			        if(topLeft == true)
			        {
			            holderTopState = HolderTopState.hsBarRelative;
			        }
			    }
			}
			
            lansaroDrawings.RestoreFromDescription(drawings);
		}

		/// <summary>
		/// Offers only the left-hand slots, as "Chart" and "Table". Their availability follows
		/// whether the chart and the bottom panel are visible.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
            clipboardSelection.holder = this;
			clipboardSelection.Init();
			bool visibleTopLeft = topChart.Visible;
			bool visibleTopRight = false;
			bool visibleBottomLeft = bottomPanel.Visible;
			bool visibleBottomRight = false;

			clipboardSelection.InitView(visibleTopLeft, visibleTopRight, visibleBottomLeft, visibleBottomRight, "Chart", "", "Table", "");
		}
		
		/// <summary>
		/// Draws the chart, the table or both into place, using each control's on-screen offsets.
		/// topLeft alone means the chart, bottomLeft alone means the table, and every other
		/// combination draws both.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, Boolean topLeft, Boolean topRight, Boolean bottomLeft, Boolean bottomRight)
		{
			try
			{
				StringFormat StrFormat = new StringFormat();
				StrFormat.Alignment = StringAlignment.Center;
				StrFormat.FormatFlags = StringFormatFlags.LineLimit;

                PrintInfo printInfo1 = new PrintInfo();
                printInfo1.ShowColumnHeaders = false;
                printInfo1.ShowRowHeaders = false;
                printInfo1.ShowBorder = false;
                // The print zoom is 95 percent of the on-screen zoom. The table offset computed
                // below is based on the same 5 percent.
                printInfo1.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
                fpSpread1.SetPrintInfo(printInfo1, PrintType.All);

                // The statistics spread prints with column headers, and the main spread prints
                // without them.
                PrintInfo printInfo2 = new PrintInfo();
                printInfo2.ShowColumnHeaders = true;
                printInfo2.ShowRowHeaders = false;
                printInfo2.ShowBorder = false;
                printInfo2.ZoomFactor = seriesStatistics.fpSpreadStatistics.ZoomFactor * 0.95f;
                seriesStatistics.fpSpreadStatistics.SetPrintInfo(printInfo2, PrintType.All);

				if(topLeft == true && bottomLeft == false)
				{
                    if(!Settings.Default.PrintStatistic)
                    {
                        topChart.Chart.Draw(graphics, place);
                    }
                    else
                    {
                        // The chart is shortened by the statistics splitter position, and the
                        // statistics grid is drawn directly below it, starting at place.Y plus the
                        // chart height.
                        Rectangle chartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle statisticRect = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartPlace.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.Chart.Draw(graphics, chartPlace);
                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statisticRect, 0, 1);
                    }
				}
				else if(topLeft == false && bottomLeft == true)
				{
					graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF((float)(place.X + rightLabel.Left), (float)(place.Y + rightLabel.Top)), new SizeF((float)rightLabel.Width, (float)rightLabel.Height)), StrFormat);
					
                    Rectangle rectPlace = new Rectangle(new Point(place.X + fpSpread1.Left, place.Y + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
					
                    // Shifts the table right by a 5-pixel margin plus half of the 5 percent width
                    // lost to the reduced zoom. For example, a width of 400 gives 5 + 10 = 15
                    // pixels.
                    double d = 5 + rectPlace.Width*0.05/2;
                    rectPlace.X = rectPlace.X + (int)Math.Ceiling(d);
                    CommonFunctions.PrintTableTo(fpSpread1, graphics, rectPlace);
				}
                else
				{
                    if(!Settings.Default.PrintStatistic)
                    {
                        // Without printed statistics, the chart takes the whole top panel.
                        Rectangle chartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
                        topChart.Chart.Draw(graphics, chartPlace);
                    }
                    else
                    {
                        Rectangle chartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height - splitterStatistic.SplitPosition));
                        Rectangle statisticRect = new Rectangle(new Point(place.X + seriesStatistics.Left, place.Y + chartPlace.Height), new Size(seriesStatistics.Width, seriesStatistics.Height));

                        topChart.Chart.Draw(graphics, chartPlace);
                        seriesStatistics.fpSpreadStatistics.OwnerPrintDraw(graphics, statisticRect, 0, 1);
                    }
					// In the combined layout, the label and the table sit inside the second panel,
					// so that panel's offset is added to their own positions.
					graphics.DrawString(rightLabel.Text, rightLabel.Font, Brushes.Black, new RectangleF(new PointF((float)(place.X + splitContainer1.Panel2.Left + rightLabel.Left), (float)(place.Y + splitContainer1.Panel2.Top + rightLabel.Top)), new SizeF((float)rightLabel.Width, (float)rightLabel.Height)), StrFormat);
					
                    Rectangle rectPlace = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(fpSpread1.Width, fpSpread1.Height));
					
                    double d = 5 + rectPlace.Width*0.05/2;
                    rectPlace.X = rectPlace.X + (int)Math.Ceiling(d);
                    CommonFunctions.PrintTableTo(fpSpread1, graphics, rectPlace);
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Only the left-hand slots exist. They report whether each splitter panel is currently
		/// shown.
		/// </summary>
		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = !splitContainer1.Panel1Collapsed;
			topRight = false;
			bottomLeft = !splitContainer1.Panel2Collapsed;
			bottomRight = false;
		}

		public override void CopyToClipBoard()
		{
            // The dialog is modal, so it is disposed only after the user closes it.
            ClipBoard form = new ClipBoard(action);

            InitClipboardSelection(form.clipboardSelection);

			form.ShowDialog();
            
            form.Dispose();
		}
			
        /// <summary>
        /// Copies each requested area as an image through its window handle. When statistics are
        /// printed, the whole top panel is copied, so the statistics are included with the chart.
        /// </summary>
        public override void DoCopyToClipBoard(Boolean topLeft, Boolean topRight, Boolean bottomLeft, Boolean bottomRight)
		{
			IntPtr hp = System.IntPtr.Zero;
			
			if(topLeft == true)
			{
                if(!Settings.Default.PrintStatistic)
                {
				    hp = (topChart.Handle);
				    CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
                }
                else
                {
				    hp = topPanel.Handle;
				    CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
                }
			}
			if(bottomLeft == true)
			{
				hp = bottomPanel.Handle;
				CommonFunctions.CopyToClipboard(hp, bottomPanel.Width, bottomPanel.Height, true);
			}
		}

		/// <summary>
		/// Each StartEdit must be matched by one EndEdit. Every += adds another Click subscription,
		/// and each -= in EndEdit removes only one.
		/// </summary>
		public override void StartEdit()
		{
			ToolbarsManager.Visible = true;
            contextMenuStripChart.Enabled = true;
            fpSpread1.ContextMenuStrip = contextMenuStripChart;
            topChart.Click += new EventHandler(topChart_Click);
		}

		public override void EndEdit()
		{
			ToolbarsManager.Visible = false;
            contextMenuStripChart.Enabled = false;
            topChart.Click -= topChart_Click;

            // Report holders that do not print statistics collapse and hide the statistics
            // splitter and strip once editing ends.
            if(whoI == whoIam.partOfReport)
            {
                if(!Settings.Default.PrintStatistic)
                {
                    splitterStatistic.SplitPosition = 0;
                    splitterStatistic.Enabled = false;
                    splitterStatistic.Visible = false;
                    seriesStatistics.Visible = false;
                }
            }
		}

		/// <summary>
		/// The action and its chart limits must be set before the history interval is computed and
		/// DoDisplay draws.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
            action = ad;
            panel1_mainChartMin = action.mainChartMin;
            panel1_mainChartMax = action.mainChartMax;

			SetHistoryInterval(true);
            
			DoDisplay();
		}

		public override void SetHistoryInterval(bool setBaseDate)
		{
            // Independent holders keep their own frequency and base date, so the context is not
            // read or changed.
            if(whoI == whoIam.independetHolder)
            {
                return;
            }
			
            // The frequency is written back to the context, so the shared context and this holder
            // agree on it.
            frequency = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
            context.HistoryFrequency = frequency;

            CommonFunctions.SetTimeIncrement(topChart, frequency);

            baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
		}
		
		/// <summary>
		/// Reloads the requests for the current action and context and redraws. When putToHistory
		/// is set, it also records navigation history and times the refresh as a performance step.
		/// </summary>
		public override void RefreshByContext(Boolean putToHistory)
		{
            StepPerformance sp = null;
            // sp is non-null only when putToHistory is true, which is the same condition that
            // guards FinishStep below.
            if(putToHistory)
            {
                mainForm.executeManager.AddHistory(action, context);
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }

            string tickerName = string.Empty;
            RestoreCurrentLimits(tickerName, context.ticker, ref panel1_mainChartMin, ref panel1_mainChartMax, 1,
                                    action, false);

            // Drawings are cleared before the redraw. For holders outside custom views, they are
            // then restored from the saved presentation with onlyDrawings set, so the view state
            // itself is not decoded.
            lansaroDrawings.ClearDrawings();
			InitRequests(action.initStateKey);
			
			DoDisplay();
			
			if((whoI != whoIam.partOfCustomView) && (whoI != whoIam.partOfCustomViewOnDesignTime))
			{
				RestorePresentation(String.Empty, true, null, true);
			}

            if(putToHistory)
            {
                sp.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
		}
	}
}
