/*
 * Controls how the valuation-model holder looks, how it saves and restores its view, and how it
 * prints and copies itself. CreateDescriptionOfCurrentViewState writes an <OutRequest> fragment
 * with history, scale, view and modelIsUser elements, and RestoreCurrentViewStateFromDescription
 * reads the same paths back. The caption of the button in spreadsheet cell row 12, column 4 works
 * as a shared flag: several methods treat the caption "Default Model" as meaning userModel is
 * true. EndEdit and StartEdit bracket printing so the editing controls are hidden only while the
 * page is drawn. DoDisplay requests data from the web server and fills the chart and table only
 * when both requests succeed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomViewParts.DorveraValuationModel
{
	public partial class DorveraValuationModelHolder : BaseHolderControl
	{
		/// <summary>
		/// Picks a light or dark look for the splitter and the model-manage panel. It then applies
		/// one background colour to the toolbars, top panel, chart, spreadsheet gray area and
		/// bottom table. Report members take that colour from the report palette, and all other
		/// holders take it from the application palette.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			// Report members always get the light look whatever the palette is named; any other
			// holder gets it only with the "lightDefault" palette.
			bool useLightLook = whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault";
			if (useLightLook)
			{
				splitContainer1.BackColor = Color.LightSteelBlue;
				modelManageUserControl1.panelModelManage.BackgroundImage = Properties.Resources.ModelManageLight;
			}
			else
			{
				splitContainer1.BackColor = Color.WhiteSmoke;
				modelManageUserControl1.panelModelManage.BackgroundImage = Properties.Resources.ModelManageDark;
			}
			Color backColor = CommonFunctions.commonPalete.backColor;
			bool isPartOfReport = whoI == whoIam.partOfReport;
			if (isPartOfReport)
			{
				backColor = CommonFunctions.commonReportPalete.backColor;
			}
			// Shared props are always recoloured; InstanceProps can be null, so only tools that
			// carry them get the per-instance colours as well.
			for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
			{
				ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
				ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				bool hasInstanceProps = ToolbarsManager.Tools[i].InstanceProps != null;
				if (hasInstanceProps)
				{
					ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
					ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				}
			}
			ToolbarsManager.Appearance.BackColor = backColor;
			topPanel.BackColor = backColor;
			SetPaletteToChart(topChart, (whoI != whoIam.partOfReport) ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
			fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
			bottomPanelTable.BackColor = backColor;
			seriesStatistics.SetThemesAndColorPalette(whoI);
			// This runs last, so the series and label colours it sets overwrite whatever the
			// palette step left on those same properties.
			CorrectChartCollors();
		}

		/// <summary>
		/// Example: a ten-year history on a linear scale, with lagging on and the caption "Default
		/// Model", gives
		/// &lt;OutRequest&gt;&lt;history&gt;year10&lt;/history&gt;&lt;scale&gt;LINEAR&lt;/scale&gt;&lt;view&gt;True&lt;/view&gt;&lt;modelIsUser&gt;true&lt;/modelIsUser&gt;&lt;/OutRequest&gt;.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
			stringBuilder.Append("<OutRequest>");
			stringBuilder.AppendFormat("<history>{0}</history>", context.HistoryPeriod);
			string value = "LOG";
			// Both logarithmic kinds are written as LOG and every other scale as LINEAR; on
			// restore, LOG always becomes base 10.
			bool notLogScale = GetScale() != BaseHolderControl.TypeOfScale.isLogarithmic10 && GetScale() != BaseHolderControl.TypeOfScale.isLogarithmicE;
			if (notLogScale)
			{
				value = "LINEAR";
			}
			stringBuilder.AppendFormat("<scale>{0}</scale>", value);
			stringBuilder.AppendFormat("<view>{0}</view>", itIsLagging.ToString());
			// The cell type is checked first because row 12, column 4 is a button only in some
			// states; a plain cell writes false.
			bool modelCellIsButton = fpSpread1.Sheets[0].Cells[12, 4].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
			if (modelCellIsButton)
			{
				bool captionIsDefaultModel = ((fpSpread1.Sheets[0].Cells[12, 4].CellType) as FarPoint.Win.Spread.CellType.ButtonCellType).Text == "Default Model";
				if (captionIsDefaultModel)
				{
					stringBuilder.Append("<modelIsUser>true</modelIsUser>");
				}
				else
				{
					stringBuilder.Append("<modelIsUser>false</modelIsUser>");
				}
			}
			else
			{
				stringBuilder.Append("<modelIsUser>false</modelIsUser>");
			}
			stringBuilder.Append("</OutRequest>");
			return stringBuilder.ToString();
		}

		/// <summary>
		/// A null description leaves the current state untouched; otherwise each element is read on
		/// its own, and a missing one falls back to a default or leaves the current value.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(System.Xml.XmlNode description)
		{
			bool noDescription = description == null;
			if (!noDescription)
			{
				string freq = string.Empty;
				string scaleText = string.Empty;
				System.Xml.XmlNode xmlNode = null;
				DateTime d;
				DateTime now = DateTime.Now;
				d = Constants.ConstantsHolder.standardMinimumDate;
				xmlNode = description.SelectSingleNode("OutRequest/history");
				// A non-blank history chooses both the period text and the base date. Each period
				// from YEAR1 to YEAR30 sets the base date that many years before now, MAX uses
				// standardCustomMinimumDate, and any other text falls back to year10. Example:
				// "Year5" stores "year5" with the base date five years back.
				bool hasHistory = xmlNode != null && xmlNode.InnerText.Trim() != string.Empty;
				if (hasHistory)
				{
					freq = xmlNode.InnerText.Trim();
					// frequencyMain is derived from the raw text before the period is checked;
					// only the fallback branch recomputes it from YEAR10.
					frequencyMain = CommonFunctions.GetFrequencyByInterval(freq.ToUpper());
					string upperFreq = freq.ToUpper();
					if (!(upperFreq == "YEAR1"))
					{
						if (!(upperFreq == "YEAR2"))
						{
							if (!(upperFreq == "YEAR3"))
							{
								if (!(upperFreq == "YEAR5"))
								{
									if (!(upperFreq == "YEAR10"))
									{
										if (!(upperFreq == "YEAR15"))
										{
											if (!(upperFreq == "YEAR20"))
											{
												if (!(upperFreq == "YEAR25"))
												{
													if (!(upperFreq == "YEAR30"))
													{
														if (!(upperFreq == "MAX"))
														{
															// Unrecognised period text gets the same ten-year
															// settings as a missing history element.
															context.HistoryPeriod = "year10";
															d = now.AddYears(-10);
															frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
															frequencyCompare = frequencyMain;
														}
														else
														{
															context.HistoryPeriod = freq.ToLower();
															d = Constants.ConstantsHolder.standardCustomMinimumDate;
														}
													}
													else
													{
														context.HistoryPeriod = freq.ToLower();
														d = now.AddYears(-30);
													}
												}
												else
												{
													context.HistoryPeriod = freq.ToLower();
													d = now.AddYears(-25);
												}
											}
											else
											{
												context.HistoryPeriod = freq.ToLower();
												d = now.AddYears(-20);
											}
										}
										else
										{
											context.HistoryPeriod = freq.ToLower();
											d = now.AddYears(-15);
										}
									}
									else
									{
										context.HistoryPeriod = freq.ToLower();
										d = now.AddYears(-10);
									}
								}
								else
								{
									context.HistoryPeriod = freq.ToLower();
									d = now.AddYears(-5);
								}
							}
							else
							{
								context.HistoryPeriod = freq.ToLower();
								d = now.AddYears(-3);
							}
						}
						else
						{
							context.HistoryPeriod = freq.ToLower();
							d = now.AddYears(-2);
						}
					}
					else
					{
						context.HistoryPeriod = freq.ToLower();
						d = now.AddYears(-1);
					}
					// The compare frequency always follows the main one, so both series are built
					// on the same frequency.
					frequencyCompare = frequencyMain;
					baseDate = d;
				}
				else
				{
					// A missing or blank history element means the ten-year default.
					context.HistoryPeriod = "year10";
					d = now.AddYears(-10);
					frequencyMain = CommonFunctions.GetFrequencyByInterval("YEAR10");
					baseDate = d;
					frequencyCompare = frequencyMain;
				}
				xmlNode = description.SelectSingleNode("OutRequest/scale");
				bool hasScale = xmlNode != null && xmlNode.InnerText.Trim() != string.Empty;
				// SetScale is called only when the chart has to change kind. LOG switches a linear
				// chart to base 10 and leaves an existing log scale alone, LINEAR switches either
				// log kind back, and any other text keeps the current scale.
				if (hasScale)
				{
					scaleText = xmlNode.InnerText.Trim();
					string key = scaleText.ToUpper();
					if (!(key == "LOG"))
					{
						if (key == "LINEAR")
						{
							bool scaleIsNotLinear = GetScale() != BaseHolderControl.TypeOfScale.isLinear;
							if (scaleIsNotLinear)
							{
								SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, true, false, 1);
							}
						}
					}
					else
					{
						bool scaleIsLinear = GetScale() == BaseHolderControl.TypeOfScale.isLinear;
						if (scaleIsLinear)
						{
							SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmic10, true, true, true, false, 1);
						}
					}
				}
				xmlNode = description.SelectSingleNode("OutRequest/view");
				// Only an explicit "false" changes itIsLagging, so restoring a description can
				// turn lagging off but never turns it on.
				bool hasView = xmlNode != null && xmlNode.InnerText.Trim() != string.Empty;
				if (hasView)
				{
					bool viewIsFalse = xmlNode.InnerText.Trim().ToLower() == "false";
					if (viewIsFalse)
					{
						itIsLagging = false;
					}
				}
				// userModel is cleared first, so a missing, blank or non-"true" modelIsUser
				// element leaves it false.
				userModel = false;
				xmlNode = description.SelectSingleNode("OutRequest/modelIsUser");
				bool modelIsUser = xmlNode != null && xmlNode.InnerText.Trim() != string.Empty && xmlNode.InnerText.Trim().ToLower() == "true";
				if (modelIsUser)
				{
					userModel = true;
				}
				// RestoreValuationModelDefinition runs with userModel already taken from the
				// description, and the user-model branch then reads existsCustomValues and
				// existsInHouseEstimates after that call.
				RestoreValuationModelDefinition(true);
				if (userModel)
				{
					// For a user model the estimate type becomes TypeOfEstimate.tesConcencus.
					// Custom values are dropped and the model button is relabelled, and in-house
					// estimates give way to "Mean Estimate" in cell row 9, column 7, which
					// InitValuesOfCurrentEstimates then fills.
					currentTypeOfEst = TypeOfEstimate.tesConcencus;
					if (existsCustomValues)
					{
						existsCustomValues = false;
						(fpSpread1.Sheets[0].Cells[12, 4].CellType as FarPoint.Win.Spread.CellType.ButtonCellType).Text = "User Model";
					}
					if (existsInHouseEstimates)
					{
						existsInHouseEstimates = false;
						fpSpread1.Sheets[0].Cells[9, 7].Value = "Mean Estimate";
						InitValuesOfCurrentEstimates(9, 7);
					}
				}
			}
		}

		/// <summary>
		/// The minimum size is the first toolbar's width plus 10; for example, a 420-pixel toolbar
		/// gives 430.
		/// </summary>
		public override int GetMinimumDimention()
		{
			return ToolbarsManager.Toolbars[0].Width + 10;
		}

		/// <summary>
		/// Only splitContainer1 is tracked, so the other three splitter slots are null; the layout
		/// is written to persistent storage only when this holder is the main container.
		/// </summary>
		public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
		{
			UpdateCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
			if (holderIsMainContainer)
			{
				SaveCurrentSplitersLayout();
			}
		}

		/// <summary>
		/// The saved layout is loaded before it is applied, which is the reverse of the order
		/// UpdateSplitersLayout uses.
		/// </summary>
		public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
		{
			if (holderIsMainContainer)
			{
				LoadSavedSplitersLayout();
			}
			RestoreCurrentSplitersLayout(parentGUID, splitContainer1, null, null, null);
		}

		/// <summary>
		/// Only the lag flag, the user-model flag and the panel1 chart limits carry real values;
		/// every other presentation flag is passed as false or empty.
		/// </summary>
		public override void UpdatePresentation(string parentGUID, bool holderIsMainContainer)
		{
			lagOneYear = itIsLagging;
			userModel = false;
			bool modelCellIsButton = fpSpread1.Sheets[0].Cells[12, 4].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
			if (modelCellIsButton)
			{
				// userModel is true only when the model button reads "Default Model", the same
				// test used in CreateDescriptionOfCurrentViewState.
				userModel = ((fpSpread1.Sheets[0].Cells[12, 4].CellType) as FarPoint.Win.Spread.CellType.ButtonCellType).Text == "Default Model";
			}
			bool fullHELP = false;
			bool real = false;
			bool showOnlyMRA = false;
			bool automatic = false;
			bool automatic2 = false;
			bool automatic3 = false;
			bool firstCompare = false;
			string noteForCompare = string.Empty;
			bool whichUp = false;
			UpdateCurrentPresentationLayout(parentGUID, lagOneYear, userModel, fullHELP, real, showOnlyMRA, automatic, automatic2, automatic3, firstCompare, null, panel1_mainChartMin, panel1_mainChartMax, 1, false, false, false, false, false, noteForCompare, whichUp);
			if (holderIsMainContainer)
			{
				SaveCurrentPresentationLayout();
			}
		}

		/// <summary>
		/// lagOneYear starts as true and the chart limits start from action before the ref call;
		/// whatever that call leaves becomes itIsLagging, and the toolbar captions are then
		/// refreshed to match it.
		/// </summary>
		public override void RestorePresentation(string parentGUID, bool holderIsMainContainer, DataTable commonCollector, bool onlyDrawings)
		{
			if (holderIsMainContainer)
			{
				LoadSavedPresentationLayout();
			}
			lagOneYear = true;
			userModel = false;
			bool fullHELP = false;
			bool real = false;
			bool showOnlyMRA = false;
			bool automatic = false;
			bool automatic2 = false;
			bool automatic3 = false;
			bool firstCompare = false;
			bool secondCompare = false;
			bool firstUp = false;
			bool secondUp = false;
			bool compareByReported = false;
			bool compareOption = false;
			string empty = null;
			panel1_mainChartMin = action.mainChartMin;
			panel1_mainChartMax = action.mainChartMax;
			string noteForCompare = string.Empty;
			RestoreCurrentPresentationLayout(parentGUID, ref lagOneYear, ref userModel, ref fullHELP, ref real, ref showOnlyMRA, ref automatic, ref automatic2, ref automatic3, ref firstCompare, empty, ref panel1_mainChartMin, ref panel1_mainChartMax, 1, false, ref secondCompare, ref firstUp, ref secondUp, ref compareByReported, ref compareOption, ref noteForCompare);
			itIsLagging = lagOneYear;
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// The flags are ignored here, and both panels are always shown.
		/// </summary>
		public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			splitContainer1.Panel1Collapsed = false;
			splitContainer1.Panel2Collapsed = false;
		}

		/// <summary>
		/// Only the left-hand slots are used: the chart takes top-left and the table takes
		/// bottom-left, matching the labels given to the clipboard selection.
		/// </summary>
		public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topRight = false;
			bottomRight = false;
			topLeft = true;
			bottomLeft = true;
		}

		/// <summary>
		/// The chart and table are offered for copying only while they are visible.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			bool topLeft = topChart.Visible;
			bool topRight = false;
			bool bottomLeft = bottomPanelTable.Visible;
			bool bottomRight = false;
			clipboardSelection.InitView(topLeft, topRight, bottomLeft, bottomRight, "Chart", string.Empty, "Table", string.Empty);
		}

		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = true;
			topRight = false;
			bottomLeft = true;
			bottomRight = false;
		}

		/// <summary>
		/// The recalculation flags are switched off and the current values applied before printing.
		/// EndEdit hides the toolbar, model row 12 and the model-manage control so they stay off
		/// the page, and DoEvents lets the chart repaint. StartEdit and a second refresh then bring
		/// back the editing view.
		/// </summary>
		public override void Print(bool addCompanyInfo)
		{
			recalculateMonth12ForwardEstimateByHouseEstimate = false;
			recalculateMonth12ForwardEstimateByMeanEstimate = false;
			UpdateByCurrentValues();
			EndEdit();
			topChart.Invalidate();
			Application.DoEvents();
			base.Print(true);
			StartEdit();
			topChart.Invalidate();
			fpSpread1.Refresh();
			Application.DoEvents();
		}

		/// <summary>
		/// firstDisplay is true when the model cell is not a button, or when its caption is
		/// "Default Model". If userModel is false, firstDisplay is forced to false and the button
		/// is relabelled "User Model". Example: userModel true with "Default Model" gives true, and
		/// userModel false gives false whatever the caption says.
		/// </summary>
		private void CheckFirstDisplay()
		{
			bool modelCellIsButton = fpSpread1.Sheets[0].Cells[12, 4].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
			if (modelCellIsButton)
			{
				bool captionIsDefaultModel = ((fpSpread1.Sheets[0].Cells[12, 4].CellType) as FarPoint.Win.Spread.CellType.ButtonCellType).Text == "Default Model";
				if (captionIsDefaultModel)
				{
					firstDisplay = true;
				}
				else
				{
					firstDisplay = false;
				}
			}
			else
			{
				firstDisplay = true;
			}
			bool notUserModel = !userModel;
			if (notUserModel)
			{
				firstDisplay = false;
				bool isButtonCell = fpSpread1.Sheets[0].Cells[12, 4].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
				if (isButtonCell)
				{
					(fpSpread1.Sheets[0].Cells[12, 4].CellType as FarPoint.Win.Spread.CellType.ButtonCellType).Text = "User Model";
				}
			}
		}

		/// <summary>
		/// Moves the chart, its subheader and pageNumber2 to Panel1's rectangle offset by place,
		/// draws them there, and then restores the saved bounds and tops. The table is then drawn
		/// at Panel2's offset at 95% of the screen zoom. Any exception is caught with no handling,
		/// so drawing stops at that point.
		/// </summary>
		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			try
			{
				int top = pageNumber2.Top;
				Rectangle bounds = topChart.Bounds;
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.FormatFlags = StringFormatFlags.LineLimit;
				FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
				printInfo.ShowColumnHeaders = false;
				printInfo.ShowRowHeaders = false;
				printInfo.ShowBorder = false;
				printInfo.ZoomFactor = fpSpread1.ZoomFactor * 0.95f;
				fpSpread1.SetPrintInfo(printInfo, 0);
				Rectangle chartPlace = new Rectangle(new Point(place.X + splitContainer1.Panel1.Left, place.Y + splitContainer1.Panel1.Top), new Size(splitContainer1.Panel1.Width, splitContainer1.Panel1.Height));
				topChart.SuspendLayout();
				topChart.Bounds = chartPlace;
				topChart.SubHeader.Top = chartPlace.Top;
				pageNumber2.Top = chartPlace.Top;
				topChart.ResumeLayout(true);
				topChart.Chart.Draw(graphics, chartPlace);
				topChart.SuspendLayout();
				topChart.Bounds = bounds;
				pageNumber2.Top = top;
				topChart.SubHeader.Top = 0;
				topChart.ResumeLayout(true);
				// The table keeps the full page width, and its height is what is left below
				// Panel2's top and the spreadsheet's own top.
				Rectangle tablePlace = new Rectangle(new Point(place.X + splitContainer1.Panel2.Left + fpSpread1.Left, place.Y + splitContainer1.Panel2.Top + fpSpread1.Top), new Size(place.Width, place.Height - splitContainer1.Panel2.Top - fpSpread1.Top));
				// Moves the table right by 5 plus half of the 5% zoom reduction measured on its
				// width; for example, a width of 800 gives 5 + 20 = 25 pixels.
				double shift = 5.0 + (double)tablePlace.Width * 0.05 / 2.0;
				tablePlace.X += (int)Math.Ceiling(shift);
				fpSpread1.OwnerPrintDraw(graphics, tablePlace, 0, 1);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// The dialog is modal, so the clipboard object is disposed only after the user closes it.
		/// </summary>
		public override void CopyToClipBoard()
		{
			ClipBoard clipBoard = new ClipBoard(action);
			InitClipboardSelection(clipBoard.clipboardSelection);
			clipBoard.ShowDialog();
			clipBoard.Dispose();
		}

		/// <summary>
		/// The palette colours are saved before copying and restored in finally, so they come back
		/// even if the copy throws; the null check covers a failure inside the Options constructor.
		/// </summary>
		public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			Options options = null;
			try
			{
				options = new Options();
				options.parent = mainForm;
				options.InitOptions();
				options.SaveColorsBeforePrint(false);
				DoCopyToClipBoard(topLeft, topRight, bottomLeft, bottomRight);
			}
			finally
			{
				bool hasOptions = options != null;
				if (hasOptions)
				{
					options.RestoreColorsAfterPrint(false);
				}
			}
		}

		/// <summary>
		/// supressMessage stays true for the whole copy. The top part hides the model-manage
		/// overlay and copies either the chart alone or the whole top panel with statistics,
		/// depending on PrintStatistic.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			supressMessage = true;
			IntPtr handle = IntPtr.Zero;
			if (topLeft)
			{
				modelManageUserControl1.Visible = false;
				Application.DoEvents();
				bool withoutStatistics = !DorteRo.Properties.Settings.Default.PrintStatistic;
				if (withoutStatistics)
				{
					handle = topChart.Handle;
					CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width, topChart.Height, true);
				}
				else
				{
					handle = topPanel.Handle;
					CommonFunctions.CopyToClipboard(topPanel.Handle, topPanel.Width, topPanel.Height, true);
				}
				modelManageUserControl1.Visible = true;
				modelManageUserControl1.Select();
				Application.DoEvents();
			}
			// The buttons in row 12, columns 2 to 4, are swapped for text cells while the image is
			// taken, and each saved button type is then put back where it was found.
			if (bottomLeft)
			{
				handle = fpSpread1.Handle;
				FarPoint.Win.Spread.CellType.ButtonCellType cellType = null;
				FarPoint.Win.Spread.CellType.ButtonCellType cellType2 = null;
				FarPoint.Win.Spread.CellType.ButtonCellType cellType3 = null;
				bool col2IsButton = fpSpread1.Sheets[0].Cells[12, 2].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
				bool col3IsButton = fpSpread1.Sheets[0].Cells[12, 3].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
				bool col4IsButton = fpSpread1.Sheets[0].Cells[12, 4].CellType is FarPoint.Win.Spread.CellType.ButtonCellType;
				if (col2IsButton)
				{
					cellType = (fpSpread1.Sheets[0].Cells[12, 2].CellType as FarPoint.Win.Spread.CellType.ButtonCellType);
				}
				if (col3IsButton)
				{
					cellType2 = (fpSpread1.Sheets[0].Cells[12, 3].CellType as FarPoint.Win.Spread.CellType.ButtonCellType);
				}
				if (col4IsButton)
				{
					cellType3 = (fpSpread1.Sheets[0].Cells[12, 4].CellType as FarPoint.Win.Spread.CellType.ButtonCellType);
				}
				fpSpread1.Sheets[0].Cells[12, 2].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
				fpSpread1.Sheets[0].Cells[12, 3].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
				fpSpread1.Sheets[0].Cells[12, 4].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
				Application.DoEvents();
				CommonFunctions.CopyToClipboard(handle, fpSpread1.Width, fpSpread1.Height, true);
				if (col2IsButton)
				{
					fpSpread1.Sheets[0].Cells[12, 2].CellType = cellType;
				}
				if (col3IsButton)
				{
					fpSpread1.Sheets[0].Cells[12, 3].CellType = cellType2;
				}
				if (col4IsButton)
				{
					fpSpread1.Sheets[0].Cells[12, 4].CellType = cellType3;
				}
				Application.DoEvents();
			}
			supressMessage = false;
		}

		/// <summary>
		/// Reverses EndEdit. Each call adds topChart_Click once more, so calls have to alternate
		/// with EndEdit for one click to raise it only once.
		/// </summary>
		public override void StartEdit()
		{
			ToolbarsManager.Visible = true;
			fpSpread1.Sheets[0].Rows[12].Visible = true;
			contextMenuStripChart.Enabled = true;
			topChart.Click += topChart_Click;
			modelManageUserControl1.Visible = true;
			SetModelManageOnThePlace();
		}

		public override void EndEdit()
		{
			ToolbarsManager.Visible = false;
			contextMenuStripChart.Enabled = false;
			modelManageUserControl1.Visible = false;
			fpSpread1.Sheets[0].Rows[12].Visible = false;
			topChart.Click -= topChart_Click;
			// Report members also hide the statistics panel and its splitter, and StartEdit does
			// not bring them back.
			bool isPartOfReport = whoI == whoIam.partOfReport;
			if (isPartOfReport)
			{
				splitterStatistic.SplitPosition = 0;
				splitterStatistic.Enabled = false;
				splitterStatistic.Visible = false;
				seriesStatistics.Visible = false;
			}
		}

		/// <summary>
		/// The action is stored before SetHistoryInterval and GoToLastSavedState, because both work
		/// from the current action and context.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			descriptionOfGrowthRate = string.Empty;
			action = ad;
			SetHistoryInterval(true);
			GoToLastSavedState();
		}

		/// <summary>
		/// For any holder that is not independent, a custom range (containing ";") or a single date
		/// is replaced with year10, so only a named period reaches GetFrequencyByInterval. The
		/// main, compare and original frequencies and the context all share its result.
		/// </summary>
		public override void SetHistoryInterval(bool setBaseDate)
		{
			RestoreValuationModelDefinition(true);
			bool isIndependent = whoI == whoIam.independetHolder;
			if (!isIndependent)
			{
				bool isRangeOrDate = context.HistoryPeriod.Contains(";") || CommonFunctions.TryParseHistoryDate(context.HistoryPeriod, out _);
				if (isRangeOrDate)
				{
					context.HistoryPeriod = "year10";
				}
				frequencyMain = CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod);
				context.HistoryFrequency = frequencyMain;
				frequencyCompare = frequencyMain;
				frequencyOriginal = frequencyMain;
				CommonFunctions.SetTimeIncrement(topChart, frequencyMain);
				baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
			}
		}

		/// <summary>
		/// When putToHistory is set, the context is added to navigation history and the refresh is
		/// timed as a "Refresh By Context" step. The step is created and finished only under that
		/// same flag.
		/// </summary>
		public override void RefreshByContext(bool putToHistory)
		{
			descriptionOfGrowthRate = string.Empty;
			StepPerformance step = null;
			if (putToHistory)
			{
				mainForm.executeManager.AddHistory(action, context);
				StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
				step = StatisticsManager.currentAction.AddStep("Refresh By Context");
			}
			RestoreValuationModelDefinition(true);
			InitRequests(action.initStateKey);
			DoDisplay();
			if (putToHistory)
			{
				step.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		/// <summary>
		/// The prompt appears only when the model was modified, and the flag is cleared whether the
		/// user saves or declines.
		/// </summary>
		public override void CheckIfItWasChanged()
		{
			bool saveModel = modelHasBeenModified && MessageBox.Show("Would you like to save changes to the model definition?", "LANSARO", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
			if (saveModel)
			{
				SaveValuationModelDefinition();
			}
			modelHasBeenModified = false;
		}

		/// <summary>
		/// The chart's axes are made automatic and CheckFirstDisplay runs before any request. The
		/// time-series request is sent only if the mix request succeeded, and data is filled only
		/// when both succeed.
		/// </summary>
		public override void DoDisplay()
		{
			topChart.Axes.Left.Automatic = true;
			CheckFirstDisplay();
			topChart.SuspendLayout();
			topChart.Axes.Left.Automatic = true;
			topChart.Axes.Right.Automatic = true;
			CorrectButtonsCaptionsOnToolBar();
			BringToFront();
			Cursor = Cursors.WaitCursor;
			CorrectChartCollors();
			supressMessage = true;
			bool mixRequestDone = requestManager.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, action.initStateKey, null);
			bool requestsDone = mixRequestDone && requestManager.TS_RequestToWebServer(context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, frequencyMain, frequencyCompare, frequencyOriginal);
			if (requestsDone)
			{
				// A base-10 chart is switched to linear while the data is filled and is set back
				// to base 10 afterwards, along with typeOfScale.
				bool wasLog10 = GetScale() == BaseHolderControl.TypeOfScale.isLogarithmic10;
				if (wasLog10)
				{
					SetScale(topChart, BaseHolderControl.TypeOfScale.isLinear, true, true, true, false, 1);
				}
				FillDataByKeys();
				if (wasLog10)
				{
					SetScale(topChart, BaseHolderControl.TypeOfScale.isLogarithmic10, true, true, true, false, 1);
					typeOfScale = BaseHolderControl.TypeOfScale.isLogarithmic10;
				}
				CorrectTopAndBottomScalingAndSetResizeAndBeforePaintEvents(topChart, frequencyMain);
				CommonFunctions.SetRecessionShading(topChart);
				CommonFunctions.AdjustedTimeIncrement(topChart);
				// A lagged view is reapplied after the fill: the flag is cleared first, and then
				// DoLagging is called.
				if (itIsLagging)
				{
					itIsLagging = false;
					DoLagging();
				}
			}
			// The cleanup runs whether or not the requests succeeded, and firstDisplay is cleared
			// at the end, so CheckFirstDisplay's result affects only this pass.
			Cursor = Cursors.Default;
			topChart.ResumeLayout(true);
			topChart.Select();
			topPanel_Resize(null, null);
			SetModelManageOnThePlace();
			SetModelManageOnThePlace();
			supressMessage = false;
			F12Negative(true);
			firstDisplay = false;
		}

		/// <summary>
		/// line12 is always red, and the other series, axis labels and page numbers take their
		/// colours from user settings. Report members with any palette other than "lightDefault"
		/// then have most of these replaced with report palette colours.
		/// </summary>
		public void CorrectChartCollors()
		{
			line12.Brush.Color = Color.Red;
			line7.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			points2.Pointer.Brush.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			points2.Pointer.Pen.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			line3.Color = DorteRo.Properties.Settings.Default.relMericColor;
			topChart.Axes.Right.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			topChart.Axes.Left.Labels.Font.Brush.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			pageNumber1.Shape.Font.Brush.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			pageNumber2.Shape.Font.Brush.Color = DorteRo.Properties.Settings.Default.relPriceColor;
			bool useReportColors = whoI == whoIam.partOfReport && DorteRo.Properties.Settings.Default.CurrentBasePalette != "lightDefault";
			if (useReportColors)
			{
				line7.Color = CommonFunctions.commonReportPalete.relPriceColor;
				points2.Pointer.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
				points2.Pointer.Pen.Color = DorteRo.Properties.Settings.Default.relPriceColor;
				line3.Color = CommonFunctions.commonReportPalete.relMericColor;
				topChart.Axes.Right.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
				topChart.Axes.Left.Labels.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
				pageNumber1.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relMericColor;
				pageNumber2.Shape.Font.Brush.Color = CommonFunctions.commonReportPalete.relPriceColor;
			}
		}
	}
}
