/*
 * Applies theme colours to this return-on-capital holder, and saves and restores its chart view as
 * a small XML description. It also exports the chart and the data, keeps splitter layouts, and
 * handles editing, display, clipboard and printing. CreateDescriptionOfCurrentViewState writes
 * elements under an OutRequest root, and RestoreCurrentViewStateFromDescription reads those same
 * element names back, plus paletteName. Both work on shared fields: context.HistoryPeriod,
 * frequency, baseDate, holderTopState and the chart's header, legend and label angle.
 * ExportChartToFile restores state first, then displays, then exports. ExportDataToExcel steps
 * through the ROA, ROE and ROI views using their click handlers and then switches back.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo.commonManagement;
using DorteRo.BaseControls;


namespace DorteRo.KeyStats
{
    namespace ReturnOnCapital
    {
		public partial class ReturnOnCapitalHolderControl: BaseHolderControl        
		{
            /// <summary>
            /// Picks one set of colours and applies it to the splitters, both spreads, every
            /// toolbar tool, the panels, the labels and the chart, then passes whoI on to
            /// seriesStatistics.
            /// </summary>
            public override void SetThemesAndColorPalette()
			{
				#region Chart Control Colors
                // The splitter colour depends on the palette's name rather than its colours: a
                // report holder or the "lightDefault" palette gets LightSteelBlue, and anything
                // else gets WhiteSmoke.
                if (this.whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                {
                    this.splitContainer1.BackColor = System.Drawing.Color.LightSteelBlue;
                    this.splitContainer2.BackColor = System.Drawing.Color.LightSteelBlue;
                }
                else
                {
                    this.splitContainer1.BackColor = System.Drawing.Color.WhiteSmoke;
                    this.splitContainer2.BackColor = System.Drawing.Color.WhiteSmoke;
                }
                
				int 
					i, 
					j;

				Color
					currentBackColor = CommonFunctions.commonPalete.backColor,
					currentLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor,
					currentForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

				// A holder that is part of a report replaces the three screen colours with those
				// of commonReportPalete.
				if(whoI == whoIam.partOfReport)
				{	
					currentBackColor = CommonFunctions.commonReportPalete.backColor;
					currentLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
					currentForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
				}
				
				i = 0;

				this.fpSpread1.Sheets[0].GrayAreaBackColor = currentBackColor;
				// The grid lines are set to type None and also coloured with the background, so no
				// line shows against the cells.
				this.fpSpread1.Sheets[0].VerticalGridLine  = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, currentBackColor);
				this.fpSpread1.Sheets[0].HorizontalGridLine= new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, currentBackColor);			
				
				// Row 0 and column 0 are treated as labels. For example, cells (0,3) and (2,0) get
				// the label colour and cell (1,1) gets the body colour, while every cell gets the
				// background colour.
				for(i = 0; i < this.fpSpread1.Sheets[0].RowCount; i++)
				{
					for(j = 0; j < this.fpSpread1.Sheets[0].ColumnCount; j++)
					{
						if(i == 0 || j == 0)
						{
							this.fpSpread1.Sheets[0].Cells[i,j].ForeColor = currentLabelsColor;
						}
						else
						{
							this.fpSpread1.Sheets[0].Cells[i,j].ForeColor = currentForeColor;
						}

						this.fpSpread1.Sheets[0].Cells[i,j].BackColor = currentBackColor;
					}
				}
			
				this.fpSpread2.Sheets[0].GrayAreaBackColor = currentBackColor;
				this.fpSpread2.Sheets[0].VerticalGridLine  = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, currentBackColor);
				this.fpSpread2.Sheets[0].HorizontalGridLine= new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None, currentBackColor);
			
				for(i = 0; i < this.fpSpread2.Sheets[0].RowCount; i++)
				{
					for(j = 0; j < this.fpSpread2.Sheets[0].ColumnCount; j++)
					{
						if(i == 0 || j == 0)
						{
							this.fpSpread2.Sheets[0].Cells[i,j].ForeColor = currentLabelsColor;
						}
						else
						{
							this.fpSpread2.Sheets[0].Cells[i,j].ForeColor = currentForeColor;
						}
						this.fpSpread2.Sheets[0].Cells[i,j].BackColor = currentBackColor;
					}
				}

				// Each tool's SharedProps appearance is always set. InstanceProps is set only when
				// it is not null, which is why it is checked.
				for(i = 0; i < this.ToolbarsManager.Tools.Count; i++)
				{
					this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = currentBackColor;
					this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = currentBackColor; 

					if(this.ToolbarsManager.Tools[i].InstanceProps != null)
					{
						this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = currentBackColor;
						this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = currentBackColor; 
					}
				}

				this.ToolbarsManager.Appearance.BackColor = currentBackColor;

				this.topPanel.BackColor = currentBackColor;
				this.leftPanel.BackColor = currentBackColor;
				this.ultraLabel3.ForeColor = currentLabelsColor;
				this.rightPanel.BackColor = currentBackColor;
				this.rightLabel.ForeColor = currentLabelsColor;

				// The chart palette follows the same report or screen choice as the colours above.
				SetPaletteToChart(	this.topChart, 
									this.whoI == whoIam.partOfReport ? CommonFunctions.commonReportPalete : CommonFunctions.commonPalete,
									false);

				#endregion
                this.seriesStatistics.SetThemesAndColorPalette(this.whoI);
			}



			/// <summary>
			/// The minimum size is the width of the first toolbar plus a margin of 10.
			/// </summary>
			public override int GetMinimumDimention()
			{
				// Calculate minimum dimention
				return this.ToolbarsManager.Toolbars[0].Width + 10;
			}
		
			#region ViewState utilities

			

			/// <summary>
			/// Builds the XML by string concatenation: history, scale, viewId, frequency,
			/// headerVisible, legendVisible, bottomLabelsAngle and ShowEstimates, all inside
			/// OutRequest. The text is inserted without XML escaping.
			/// </summary>
			public override string CreateDescriptionOfCurrentViewState()
			{
				StringBuilder
					stb = new StringBuilder();

				stb.Append("<OutRequest>");
				
				// Init history
					stb.AppendFormat("<history>{0}</history>", this.context.HistoryPeriod);

				// Init scale
					string 
						strScaleType = "LINEAR";

					// Only isLogarithmicE is written as LOG, and every other scale type is written
					// as LINEAR.
					if(GetScale() == TypeOfScale.isLogarithmicE)
					{
						strScaleType = "LOG";
					}

					stb.AppendFormat("<scale>{0}</scale>", strScaleType);

				// Init view
					string 
						strViewID = "LINEABSOLUTE";

					// A holderTopState outside the two listed cases keeps the LINEABSOLUTE
					// default.
					switch(this.holderTopState)
					{
						case ReturnOnCapitalHolderControl.HolderTopState.hsAbsolute:
							strViewID = "LINEABSOLUTE";
							break;
						case ReturnOnCapitalHolderControl.HolderTopState.hsRelative:
							strViewID = "LINERELATIVE";
							break;
					}

					stb.AppendFormat("<viewId>{0}</viewId>", strViewID);

				// strViewID is reused for the frequency here, and any frequency other than the
				// three listed is written as MONTHLY.
				strViewID = "MONTHLY";
				switch (this.frequency)
				{
					case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.monthly:
						strViewID = "MONTHLY";
						break;
					case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.weekly:
						strViewID = "WEEKLY";
						break;
					case DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily:
						strViewID = "DAILY";
						break;
				}
				stb.AppendFormat("<frequency>{0}</frequency>", strViewID);

				// bool.ToString writes "True" or "False". The restore code lower-cases the text
				// and compares it with "false", so the round trip keeps the value.
				stb.AppendFormat("<headerVisible>{0}</headerVisible>", this.topChart.Header.Visible.ToString());
				stb.AppendFormat("<legendVisible>{0}</legendVisible>", this.topChart.Legend.Visible.ToString());
				stb.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.topChart.Axes.Bottom.Labels.Angle.ToString());
				stb.AppendFormat("<ShowEstimates>{0}</ShowEstimates>", this.ShowEstimates);

				stb.Append("</OutRequest>");

				return stb.ToString();
			}

			/// <summary>
			/// A null description changes nothing. Every element is optional: a missing one leaves
			/// the current state, except history, which falls back to ten years.
			/// </summary>
			public override void RestoreCurrentViewStateFromDescription(XmlNode description)
			{
				if(description == null)
				{
					return;
				}

				this.InitTitles();
				
				string
					strHistory		= string.Empty,
					strTmpHistory	= string.Empty,
					strScaleType	= string.Empty,
					strViewID       = string.Empty;
			   
				XmlNode 
					tmpNode = null;

				DateTime
					dtBaseDate,
					dtNow = DateTime.Now;

				dtBaseDate = DorteRo.Constants.ConstantsHolder.standardMinimumDate;
				
				tmpNode = description.SelectSingleNode("OutRequest/history");

				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty)
				{
					strTmpHistory = tmpNode.InnerText.Trim();
					// The frequency comes from the upper-cased history text before the switch. The
					// custom-date branch computes it again from the text as it was.
					this.frequency = CommonFunctions.GetFrequencyByInterval(strTmpHistory.ToUpper());

					// Named periods match case-insensitively and are stored lower-cased. The base
					// date counts back from DateTime.Now including the time of day, so "Year5"
					// gives HistoryPeriod "year5" and a base date exactly five years earlier.
					switch(strTmpHistory.ToUpper())
					{
						case "YEAR1":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-1);
							break;
						case "YEAR2":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-2);
							break;
						case "YEAR3":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-3);
							break;
						case "YEAR5":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-5);
							break;
						case "YEAR10":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-10);
							break;
						case "YEAR15":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-15);
							break;
						case "YEAR20":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-20);
							break;
						case "YEAR25":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-25);
							break;
						case "YEAR30":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = dtNow.AddYears(-30);
							break;

						// MAX uses the fixed standardCustomMinimumDate instead of an offset from
						// now.
						case "MAX":
							this.context.HistoryPeriod = strTmpHistory.ToLower();
							dtBaseDate = DorteRo.Constants.ConstantsHolder.standardCustomMinimumDate;
							break;

						default:

							// Any other text is read as a custom "from;to" range. Split always
							// returns at least one element, so custDates[0] exists. If the start
							// date does not parse, history falls back to year10.
							string[] custDates = strTmpHistory.Split(';');

							if (CommonFunctions.TryParseHistoryDate(custDates[0], out DateTime savedFrom))
							{
								this.context.HistoryPeriod = strTmpHistory.ToLower();
								this.frequency = CommonFunctions.GetFrequencyByInterval(strTmpHistory);
								dtBaseDate = savedFrom;

								// The end date is touched only when a second part exists: if it
								// parses, it becomes endDate with customEndDate true; if not,
								// endDate becomes today with customEndDate false. With a start
								// date alone, both keep their earlier values.
								if (custDates.Length > 1)
								{
									if (CommonFunctions.TryParseHistoryDate(custDates[1], out DateTime savedTo))
									{
										this.endDate = savedTo;
										this.customEndDate = true;
									}
									else
									{
										this.endDate = DateTime.Today;
										this.customEndDate = false;
									}

								}
							}
							else
							{
								this.context.HistoryPeriod = "year10";
								dtBaseDate = dtNow.AddYears(-10);
								this.frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
							}

							


							break;
					}
					// baseDate is assigned once, after whichever branch ran.
					this.baseDate = dtBaseDate;
				}
				else
				{
					// A missing or blank history element gives the same ten-year default as an
					// unparsable custom start date.
					this.context.HistoryPeriod = "year10";
					dtBaseDate = dtNow.AddYears(-10);
					this.frequency = CommonFunctions.GetFrequencyByInterval("YEAR10");
					this.baseDate = dtBaseDate;
				}

				tmpNode = description.SelectSingleNode("OutRequest/scale");

				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty)
				{
					strScaleType = tmpNode.InnerText.Trim();

					// SetScale runs only when the scale would actually change: LOG switches only
					// from linear, and LINEAR switches from any non-linear scale. Any other text
					// is ignored.
					switch(strScaleType.ToUpper())
					{
						case "LOG":
							if(GetScale() == TypeOfScale.isLinear)
							{
								SetScale(this.topChart,	TypeOfScale.isLogarithmicE, true, false, false, false, 1);
							}
							break;

						case "LINEAR":
							if(GetScale() != TypeOfScale.isLinear)
							{
								SetScale(this.topChart, TypeOfScale.isLinear, true, false, false, false, 1);
							}
							break;
					}
				}
			
				tmpNode = description.SelectSingleNode("OutRequest/viewId");

				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty)
				{
					strViewID = tmpNode.InnerText.Trim();
				}

				// The top and right states change together. An empty or unknown viewId matches no
				// case and leaves both as they were.
				switch(strViewID.ToUpper())
				{
					case "LINEABSOLUTE":
						this.holderTopState = HolderTopState.hsAbsolute;
						this.holderRightState = HolderRightState.hrAbsolute;
						break;

					case "LINERELATIVE":
						this.holderTopState = HolderTopState.hsRelative;
						this.holderRightState = HolderRightState.hrRelative;
						break;
					
				}

				// Set Palette
				tmpNode = description.SelectSingleNode("OutRequest/paletteName");

				if(tmpNode!=null && tmpNode.InnerText.Trim()!= string.Empty)
				{
					string	paletteName = tmpNode.InnerText.Trim();
					this.paletteForExternalRequest = new Palette();
					this.paletteForExternalRequest.InitPalette(paletteName, true);
				}

				tmpNode = description.SelectSingleNode("OutRequest/headerVisible");

				// Header and legend can only be hidden here, never shown, so "true" or any other
				// text leaves their visibility alone. Hiding the header also hides ultraLabel3 and
				// rightLabel.
				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty && tmpNode.InnerText.Trim().ToLower() == "false")
				{
					this.topChart.Header.Visible = false;
					this.ultraLabel3.Visible = false;
					this.rightLabel.Visible = false;
				}

				tmpNode = description.SelectSingleNode("OutRequest/legendVisible");

				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty && tmpNode.InnerText.Trim().ToLower() == "false")
				{
					this.topChart.Legend.Visible = false;
				}
				
				tmpNode = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
				if(tmpNode != null && tmpNode.InnerText.Trim() != string.Empty)
				{
					// TryParse sets the value to 0 on failure, so non-numeric text resets the
					// label angle to 0.
					int tmpAngle = 0;
					int.TryParse(tmpNode.InnerText.Trim(), out tmpAngle);
					this.topChart.Axes.Bottom.Labels.Angle = tmpAngle;
				}

				tmpNode = description.SelectSingleNode("OutRequest/ShowEstimates");

				// Only "false", in any case, turns estimates off. Any other non-empty text turns
				// them on.
				if (tmpNode != null && tmpNode.InnerText.Trim() != string.Empty)
				{
					if (tmpNode.InnerText.Trim().ToLower() == "false")
					{
						this.ShowEstimates = false;
					}
					else
					{
						this.ShowEstimates = true;
					}
				}
                
				// ActivateLines runs last, so it sees the restored view, scale, history and
				// estimate settings.
				this.ActivateLines();
			}

			#endregion

            /// <summary>
            /// A null description returns at once. If there is no outFile, the state is still
            /// restored, but nothing is displayed or exported and paletteForExternalRequest is left
            /// as it is.
            /// </summary>
            public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
			{
				if(description == null)
				{
					return;
				}

				XmlNode node = null;

				// The parent of DocumentElement is the XmlDocument itself, so the "OutRequest/..."
				// paths in the restore resolve from the document root.
				RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

				node = description.SelectSingleNode("OutRequest/outFile");

				if(node != null && node.InnerText.Trim() != string.Empty)
				{
					string fileName = node.InnerText.Trim();
		        
					// Display runs before the export, so the chart holds the restored view and
					// fresh data.
					this.Display(ad);
		        
					DoExportChartToFile(ad, fileName, this.topChart, description);

					paletteForExternalRequest = null;
				}
			}

			#region Splitters Layout

            /// <summary>
            /// Records both split containers under parentGUID, with null for the two unused slots.
            /// The layout is saved only when this holder is the main container.
            /// </summary>
            public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
            {
                UpdateCurrentSplitersLayout(parentGUID, this.splitContainer1, this.splitContainer2, null, null);

                if(holderIsMainContainer)
                {
                    SaveCurrentSplitersLayout();
                }
            }

            /// <summary>
            /// This runs in the opposite order to the update: the saved layout is loaded first,
            /// then applied to the split containers.
            /// </summary>
            public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
            {
                if(holderIsMainContainer)
                {
                    LoadSavedSplitersLayout();
                }

                RestoreCurrentSplitersLayout(parentGUID, this.splitContainer1, this.splitContainer2, null, null);
            }

			#endregion

            #region  Export and edit event handlers

            /// <summary>
            /// topPanelState is saved first because collecting the data clicks through ROA, ROE and
            /// ROI and leaves ROI showing.
            /// </summary>
            public override void ExportDataToExcel(StreamWriter exportWriterCollector)
            {
                topPanelStateEnumerator tmpForTopState = this.topPanelState;

                // With no collector, the data goes to a new temporary CSV. Its name is built from
                // initStateKey, the tickers, the compare code and the current tick count, it is
                // written in ASCII in append mode, and it is then opened by
                // CallExcelWithExportData. A writer that is passed in is written to but not
                // closed.
                if (exportWriterCollector == null)
                {
                    string fileName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
                                                                DorteRo.Constants.ConstantsHolder.userRootDir,
                                                                this.action.initStateKey,
                                                                this.context.ticker,
                                                                this.context.compareCode,
                                                                this.context.compareTicker,
                                                                DateTime.Now.Ticks.ToString());

                    Encoding encoding = new ASCIIEncoding();
                    // Spaces are removed from the file name, not from the user root directory.
                    fileName = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileName(fileName).Replace(" ", ""));

                    // Disposing the writer flushes and closes the file before it is handed to
                    // CallExcelWithExportData.
                    using (StreamWriter exportWriter = new StreamWriter(fileName, true, encoding))
                    {
                        CollectDataToExcel(exportWriter);
                    }

                    CallExcelWithExportData(fileName);
                }
                else
                {
                    CollectDataToExcel(exportWriterCollector);
                }

                // Switches back to ROA, ROE or ROI, whichever was showing before the export. Any
                // other saved state leaves ROI on screen.
                switch (tmpForTopState)
                {
                    case topPanelStateEnumerator.tpsROA:
                        this.roaButton_Click(null, null);
                        break;
                    case topPanelStateEnumerator.tpsROE:
                        this.roeButton_Click(null, null);
                        break;
                    case topPanelStateEnumerator.tpsROI:
                        this.roiButton_Click(null, null);
                        break;
                }
            }

            /// <summary>
            /// Each click handler changes what the chart and fpSpread1 show before AddDataToExcel
            /// copies it. fpSpread2 is written once at the end, titled with ultraLabel3's text.
            /// </summary>
            private void CollectDataToExcel(StreamWriter exportWriter)
            {
                this.roaButton_Click(null, null);
                AddDataToExcel(exportWriter);

                this.roeButton_Click(null, null);
                AddDataToExcel(exportWriter);

                this.roiButton_Click(null, null);
                AddDataToExcel(exportWriter);

                ExportTableDataToExcel(exportWriter, this.ultraLabel3.Text, this.fpSpread2, false, false);
            }

            /// <summary>
            /// Each block starts with a blank line and the chart's first two header lines. Each
            /// actual series is followed by its estimate series, titled "&lt;actual title&gt;
            /// Estimate": line6 then line1, line7 then line2, line8 then line9. The block ends with
            /// fpSpread1 titled by rightLabel.
            /// </summary>
            private void AddDataToExcel(StreamWriter exportWriter)
            {
                exportWriter.WriteLine();
                exportWriter.WriteLine(this.topChart.Header.Lines[0]);
                exportWriter.WriteLine(this.topChart.Header.Lines[1]);
                ExportSeriesDataToExcel(exportWriter, line6, null, false, 1);
                ExportSeriesDataToExcel(exportWriter, line1, this.line6.Title + " Estimate", true, 1);
                ExportSeriesDataToExcel(exportWriter, line7, null, false, 1);
                ExportSeriesDataToExcel(exportWriter, line2, this.line7.Title + " Estimate", true, 1);
                ExportSeriesDataToExcel(exportWriter, line8, null, false, 1);
                ExportSeriesDataToExcel(exportWriter, line9, this.line8.Title + " Estimate", true, 1);
                ExportTableDataToExcel(exportWriter, this.rightLabel.Text, this.fpSpread1, false, false);
            }

			/// <summary>
			/// Shows the toolbar, enables the chart context menu, attaches it to fpSpread1 and
			/// subscribes to chart clicks. EndEdit reverses these steps.
			/// </summary>
			public override void StartEdit()
			{
				this.ToolbarsManager.Visible = true;		
				this.contextMenuStripChart.Enabled = true;
				this.fpSpread1.ContextMenuStrip = this.contextMenuStripChart;	
				this.topChart.Click += new EventHandler(topChart_Click);
			}

			public override void EndEdit()
			{
				this.contextMenuStripChart.Enabled = false;
				this.ToolbarsManager.Visible = false;
				// Removing with a new delegate works because delegates compare equal when their
				// target and method match.
				this.topChart.Click -= new EventHandler(topChart_Click);
				
				// A report holder with PrintStatistic off collapses and hides the statistics
				// splitter and panel for good.
				if(this.whoI == whoIam.partOfReport && Properties.Settings.Default.PrintStatistic == false)
				{
					this.splitterStatistic.SplitPosition = 0;
					this.splitterStatistic.Enabled = false;
					this.splitterStatistic.Visible = false;
					this.seriesStatistics.Visible = false;
				}
			}

			#endregion

            #region  DISPLAY methods

            /// <summary>
			/// main display function
			/// </summary>
			public override void Display(ActionDescription ad)
			{
				   // The action is stored first, because SetHistoryInterval and DoDisplay work
				   // with the current state.
				   this.action = ad;
				   this.SetHistoryInterval(true);
				   this.DoDisplay();
			}
            #endregion
            #region Common functions

            public override void SetHistoryInterval(bool setBaseDate)
			{
				// An independent holder keeps its baseDate. Other holders compute it from the
				// history menu and context.
				if(this.whoI == whoIam.independetHolder)
				{
					return;
				}

                this.baseDate = CommonFunctions.GetHistoryBaseDate(this.historyToolStripMenuItem, this.context);
				return;
			}

			#endregion

			#region Clipboard selection

			/// <summary>
			/// The holder is set and Init called before InitView. The top-right quadrant is always
			/// reported as unavailable, and the others follow the visibility of the chart, the left
			/// panel and the right panel.
			/// </summary>
			public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
			{
				clipboardSelection.holder = this;
				clipboardSelection.Init();

				bool
					topLeft		= this.topChart.Visible,
					topRight	= false,
					bottomLeft  = this.leftPanel.Visible,
					bottomRight = this.rightPanel.Visible;

				clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight, "Chart", "", "Table", "Table");
			}

			/// <summary>
			/// Reports the same four visibility flags that InitClipboardSelection passes to
			/// InitView.
			/// </summary>
			public override void GetCurrentViewLayout(
				ref bool topLeft,
				ref bool topRight,
				ref bool bottomLeft,
				ref bool bottomRight)
			{
				topLeft = this.topChart.Visible;
				topRight  = false;
				bottomLeft = this.leftPanel.Visible;
				bottomRight = this.rightPanel.Visible;
			}

			#endregion

			#region print

            public override void Print(bool in_addCompanyInfo)
            {
				int
					backUpSplitterPosition = this.splitterStatistic.SplitPosition;

				// With statistics excluded from printing, the horizontal scrollbars are hidden and
				// the statistics splitter is collapsed. DoEvents lets the layout update before
				// base.Print runs. Afterwards the splitter position is put back and the scrollbars
				// are set to AsNeeded, whatever their policy was before.
				if (Properties.Settings.Default.PrintStatistic == false)
				{
					this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
					this.fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;

					this.splitterStatistic.SplitPosition = 0;

					System.Windows.Forms.Application.DoEvents();

					base.Print(in_addCompanyInfo);

					this.splitterStatistic.SplitPosition = backUpSplitterPosition;

					this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
					this.fpSpread2.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;

					System.Windows.Forms.Application.DoEvents();
				}
				else
				{
					base.Print(in_addCompanyInfo);
				}

			}

			#endregion
		}
	}
}
