/*
 * Gives a four-quadrant surprise view its colours, its saved view state, its exports and its
 * clipboard copies. The quadrants are a top-left chart, a top-right table, a bottom-left dollar
 * chart and a bottom-right percent chart, laid out by three split containers.
 * CreateDescriptionOfCurrentViewState writes the visible layout plus header and label-angle
 * settings into an OutRequest XML fragment. RestoreCurrentViewStateFromDescription reads that
 * fragment back through InitView, and ExportChartToFile builds on it to render one chart to a
 * file. InitState and InitRequests choose the EPS or Sales variant and build the data requests
 * that Display later renders.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Xml;
using System.Data;

using Newtonsoft.Json;				// JSON

using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
using Infragistics.Win.UltraWinToolbars;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using FarPoint.Win;
using Microsoft.Web.WebView2.WinForms;
using Infragistics.Win.UltraWinGrid;

namespace DorteRo.KeyStats.Surprise.EPSSurprise
{
	public partial class EPSSurpriseHolderControl : BaseHolderControl
	{
		/// <summary>
		/// Report mode always uses the report palette. Otherwise the current common palette
		/// decides, and only the "lightDefault" palette gets the light splitter colour and dark
		/// chart text.
		/// </summary>
		public override void SetThemesAndColorPalette()
		{
			// Splitter backgrounds show through between the quadrants, so they get a fixed colour
			// that contrasts with the palette background.
			if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
			{
				this.splitContainer1.BackColor = Color.LightSteelBlue;
				this.splitContainer2.BackColor = Color.LightSteelBlue;
				this.splitContainer3.BackColor = Color.LightSteelBlue;
			}
			else
			{
				this.splitContainer1.BackColor = Color.WhiteSmoke;
				this.splitContainer2.BackColor = Color.WhiteSmoke;
				this.splitContainer3.BackColor = Color.WhiteSmoke;
			}
	
			// spread
			Color backColor = CommonFunctions.commonPalete.backColor;
			// These default to the interactive palette and are replaced just below when the
			// control is rendered inside a report.
			Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color bodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
			if (whoI == whoIam.partOfReport)
			{
				backColor = CommonFunctions.commonReportPalete.backColor;
				spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				bodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}
			int x = 0;
			int y = 0;
			int i = 0;
			// Grid lines are set to GridLineType.None in the background colour, so the cells blend
			// into one surface.
			this.fpSpread1.Sheets[0].GrayAreaBackColor = backColor;
			this.fpSpread1.Sheets[0].VerticalGridLine = new GridLine(GridLineType.None, backColor);
			this.fpSpread1.Sheets[0].HorizontalGridLine = new GridLine(GridLineType.None, backColor);
			// Rows 0 and 1 and column 0 are treated as labels and every other cell as body. For
			// example, cells [1,3] and [2,0] get the label colour, while [2,3] gets the body
			// colour.
			for (x = 0; x < this.fpSpread1.Sheets[0].RowCount; ++x)
			{
				for (y = 0; y < this.fpSpread1.Sheets[0].ColumnCount; ++y)
				{
					if (x == 0 || x == 1 || y == 0)
					{
						this.fpSpread1.Sheets[0].Cells[x, y].ForeColor = spreadLabelsColor;
					}
					else
					{
						this.fpSpread1.Sheets[0].Cells[x, y].ForeColor = bodyForeColor;
					}
					this.fpSpread1.Sheets[0].Cells[x, y].BackColor = backColor;
				}
			}

			// Tool Bar
			for (i = 0; i < this.ToolbarsManager.Tools.Count; ++i)
			{
				// Each tool is coloured through both its shared and its instance appearance.
				// Instance properties can be null, so they are checked first.
				this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = backColor;
				this.ToolbarsManager.Tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				if (this.ToolbarsManager.Tools[i].InstanceProps != null)
				{
					this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = backColor;
					this.ToolbarsManager.Tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = backColor;
				}
			}
			this.ToolbarsManager.Appearance.BackColor = backColor;

			// pannels
			this.technicalLevelHolder1.SetThemesAndColorPalette();
			// All four quadrant panels share the one background colour.
			this.leftTopPanel.BackColor = backColor;
			this.leftBottomPanel.BackColor = backColor;
			this.rightTopPanel.BackColor = backColor;
			this.rightBottomPanel.BackColor = backColor;

			// labels
			this.tableLabel.ForeColor = spreadLabelsColor;
			this.priceChartLabel.ForeColor = spreadLabelsColor;

			// chart
			this.SetPaletteToChart(this.earningsSurpriseDollartChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
			this.SetPaletteToChart(this.earningsSurprisePersenttChart, whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete, false);
			// Light palettes and reports get black legend, bar-mark and bottom-axis text. Dark
			// palettes get a fixed RGB legend colour and white marks and labels.
			if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
			{
				this.earningsSurpriseDollartChart.Legend.Font.Brush.Color = Color.Black;
				this.earningsSurprisePersenttChart.Legend.Font.Brush.Color = Color.Black;
				this.bar1.Marks.Font.Brush.Color = Color.Black;
				this.bar2.Marks.Font.Brush.Color = Color.Black;
				this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
				this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
			}
			else
			{
				this.earningsSurpriseDollartChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 0);
				this.earningsSurprisePersenttChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(192, 192, 0);
				this.bar1.Marks.Font.Brush.Color = Color.White;
				this.bar2.Marks.Font.Brush.Color = Color.White;
				this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.White;
				this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.White;
			}
		}

		/// <summary>
		/// The control cannot shrink below the width of its first toolbar plus a 10-pixel margin,
		/// which assumes at least one toolbar exists.
		/// </summary>
		public override int GetMinimumDimention()
		{
			return this.ToolbarsManager.Toolbars[0].Width + 10;
		}

		/// <summary>
		/// Builds the OutRequest XML fragment from the panels' Visible flags. It writes header
		/// visibility and bottom-label angle only when a bottom chart is part of the view. Bool
		/// values print as "True"/"False", which Convert.ToBoolean parses back during restore.
		/// </summary>
		public override string CreateDescriptionOfCurrentViewState()
		{
			StringBuilder ret = new StringBuilder();
			ret.Append("<OutRequest>");
			bool topLeft = true;
			bool topRight = true;
			bool bottomLeft = true;
			bool bottomRight = true;
			// The splitter-based layout is used only by the PAZEL fallback below; the named views
			// are detected from panel visibility.
			this.GetCurrentViewLayout(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
			string stateKey = "ALL";
			// With all four quadrants showing, the dollar chart's header flag and angle stand for
			// the whole view.
			if (this.leftTopPanel.Visible && this.rightTopPanel.Visible && this.leftBottomPanel.Visible && this.rightBottomPanel.Visible)
			{
				stateKey = "ALL";
				ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
				ret.AppendFormat("<headerVisible>{0}</headerVisible>", this.earningsSurpriseDollartChart.Header.Visible.ToString());
				ret.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
			}
			else
			{
				// A top-only view has no bottom chart, so only the view id is written.
				if (this.leftTopPanel.Visible && !this.rightTopPanel.Visible && !this.leftBottomPanel.Visible && !this.rightBottomPanel.Visible)
				{
					stateKey = "SURPRISECHART";
					ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
				}
				else
				{
					if (!this.leftTopPanel.Visible && this.rightTopPanel.Visible && !this.leftBottomPanel.Visible && !this.rightBottomPanel.Visible)
					{
						stateKey = "SURPRISE";
						ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
					}
					else
					{
						if (!this.leftTopPanel.Visible && !this.rightTopPanel.Visible && this.leftBottomPanel.Visible && !this.rightBottomPanel.Visible)
						{
							stateKey = "SURPRISEDOLLAR";
							ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
							ret.AppendFormat("<headerVisible>{0}</headerVisible>", this.earningsSurpriseDollartChart.Header.Visible.ToString());
							ret.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
						}
						else
						{
							if (!this.leftTopPanel.Visible && !this.rightTopPanel.Visible && !this.leftBottomPanel.Visible && this.rightBottomPanel.Visible)
							{
								stateKey = "SURPRISEPERCENT";
								ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
								ret.AppendFormat("<headerVisible>{0}</headerVisible>", this.earningsSurprisePersenttChart.Header.Visible.ToString());
								ret.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle.ToString());
							}
							else
							{
								// Any mix without a named key is spelled out as four flags. For
								// example, top-left plus bottom-left gives
								// "PAZEL:True,False,True,False", followed by the dollar chart's
								// settings.
								stateKey = string.Format("PAZEL:{0},{1},{2},{3}", topLeft, topRight, bottomLeft, bottomRight);
								ret.AppendFormat("<viewId>{0}</viewId>", stateKey);
								// The dollar chart takes precedence when both bottom charts show.
								// If neither shows, no header or angle element is written.
								if (bottomLeft)
								{
									ret.AppendFormat("<headerVisible>{0}</headerVisible>", this.earningsSurpriseDollartChart.Header.Visible.ToString());
									ret.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle.ToString());
								}
								else
								{
									if (bottomRight)
									{
										ret.AppendFormat("<headerVisible>{0}</headerVisible>", this.earningsSurprisePersenttChart.Header.Visible.ToString());
										ret.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle.ToString());
									}
								}
							}
						}
					}
				}
			}
			// The fragment is closed unconditionally, so the result is always one well-formed
			// OutRequest element.
			ret.Append("</OutRequest>");
			return ret.ToString();
		}
		
		/// <summary>
		/// Expects the parent of the OutRequest element, because every lookup is a relative
		/// "OutRequest/..." path. The view is applied first, then header visibility, then the
		/// palette, then label angles, which depend on the view just chosen.
		/// </summary>
		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			bool topLeft = true;
			bool topRight = true;
			bool bottomLeft = true;
			bool bottomRight = true;
			if (description == null)
			{
				return;
			}
			// Cleared first so that a missing or blank viewId node falls through to the ALL branch
			// below.
			this.viewId = string.Empty;
			XmlNode node = null;

			node = description.SelectSingleNode("OutRequest/viewId");
			string zView;
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				this.viewId = node.InnerText.Trim();
				// Matching is case-insensitive, but viewId keeps the text as written.
				zView = this.viewId.ToUpper();
				switch (zView)
				{
					case "ALL":
						{
							InitView(true, true, true, true);
							break;
						}
					case "SURPRISECHART":
						{
							InitView(true, false, false, false);
							break;
						}
					case "SURPRISE":
						{
							InitView(false, true, false, false);
							break;
						}
					case "SURPRISEDOLLAR":
						{
							InitView(false, false, true, false);
							break;
						}
					case "SURPRISEPERCENT":
						{
							InitView(false, false, false, true);
							break;
						}
					default:
						{
							// Skips the six-character "PAZEL:" prefix and expects four
							// comma-separated parts. Convert.ToBoolean throws on anything but
							// true/false, and fewer than four parts throws an index error.
							if (this.viewId.IndexOf("PAZEL:") != -1)
							{
								string[] zStates = this.viewId.Substring(6).Split(',');
								topLeft = Convert.ToBoolean(zStates[0]);
								topRight = Convert.ToBoolean(zStates[1]);
								bottomLeft = Convert.ToBoolean(zStates[2]);
								bottomRight = Convert.ToBoolean(zStates[3]);
								InitView(topLeft, topRight, bottomLeft, bottomRight);
							}
							else
							{
								// Any other unknown id shows only the bottom-right percent chart.
								InitView(false, false, false, true);
							}
							break;
						}
				}
			}
			else
			{
				// With no view id, the full four-quadrant layout is restored.
				this.viewId = "ALL";
				InitView(true, true, true, true);
			}
			node = description.SelectSingleNode("OutRequest/headerVisible");
			// Only a literal "false", in any case, hides anything; any other value leaves the
			// headers unchanged. The table label is always hidden, but chart headers only for
			// bottom panels that the InitView call above left visible.
			if (node != null && node.InnerText.Trim() != string.Empty && node.InnerText.Trim().ToLower() == "false")
			{
				tableLabel.Visible = false;
				if (leftBottomPanel.Visible)
				{
					this.earningsSurpriseDollartChart.Header.Visible = false;
				}
				if (rightBottomPanel.Visible)
				{
					this.earningsSurprisePersenttChart.Header.Visible = false;
				}
			}
			// The palette is held in paletteForExternalRequest; ExportChartToFile sets it back to
			// null when it finishes.
			node = description.SelectSingleNode("OutRequest/paletteName");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				string zPaletteName = node.InnerText.Trim();
				this.paletteForExternalRequest = new Palette();
				this.paletteForExternalRequest.InitPalette(zPaletteName, true);
			}
			int zBottomLabelsAngle = 0;
			node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				// A failed parse leaves the angle at 0. Angle 0 switches labels to alternating
				// rows, and any other angle turns that off. For example, "90" gives Angle 90 with
				// Alternate false, and "abc" gives Angle 0 with Alternate true.
				int.TryParse(node.InnerText.Trim(), out zBottomLabelsAngle);
                switch (this.viewId.ToUpper())
                {
                    // In the ALL view the angle goes to both charts, but Alternate is set only on
                    // the dollar chart.
                    case "ALL":
                        {
                            this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                            this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                            this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                            break;
                        }
                    case "SURPRISEDOLLAR":
                        {
                            this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                            this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                            break;
                        }
                    case "SURPRISEPERCENT":
                        {
                            this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                            this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                            break;
                        }
                    default:
                        {
                            // bottomLeft and bottomRight hold the flags parsed from the PAZEL id;
                            // for every other id they keep their initial true and go unused.
                            if (this.viewId.IndexOf("PAZEL:") != -1)
                            {
                                if (bottomLeft)
                                {
                                    this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                                    this.earningsSurpriseDollartChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                                }
                                if (bottomRight)
                                {
                                    this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                                    this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                                }
                            }
                            else
                            {
                                // Matches the bottom-right-only layout that InitView gave unknown
                                // ids.
                                this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Alternate = zBottomLabelsAngle == 0;
                                this.earningsSurprisePersenttChart.Axes.Bottom.Labels.Angle = zBottomLabelsAngle;
                            }
                            break;
                        }
                }
			}
		}

		/// <summary>
		/// Expects a whole XmlDocument. Its DocumentElement.ParentNode is the document itself, so
		/// the restore's "OutRequest/.." paths resolve from the root. Headers are hidden after the
		/// restore, overriding any headerVisible setting. The palette override is cleared whether
		/// or not an outFile was given.
		/// </summary>
		public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
		{
			if (description == null)
			{ 
				return;
			}
			this.viewId = string.Empty;
			XmlNode node = null;
			RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);
			node = description.SelectSingleNode("OutRequest/outFile");
			if (node != null && node.InnerText.Trim() != string.Empty)
			{
				this.earningsSurpriseDollartChart.Header.Visible = false;
				this.earningsSurprisePersenttChart.Header.Visible = false;
				string zOutFile = node.InnerText.Trim();
				// Data is displayed before exporting, so the chart holds current series when it is
				// written.
				Display(ad);
				// Only SURPRISEDOLLAR exports the dollar chart; every other view, ALL and PAZEL
				// included, exports the percent chart.
				switch (this.viewId.ToUpper())
				{
					case "SURPRISEDOLLAR":
						{
							DoExportChartToFile(ad, zOutFile, this.earningsSurpriseDollartChart, description);
							break;
						}
					case "SURPRISEPERCENT":
						{
							DoExportChartToFile(ad, zOutFile, this.earningsSurprisePersenttChart, description);
							break;
						}
					default:
						{
							DoExportChartToFile(ad, zOutFile, this.earningsSurprisePersenttChart, description);
							break;
						}
				}
			}
			this.paletteForExternalRequest = null;
		}

		/// <summary>
		/// Records the splitter positions under the parent's id, but persists them only when this
		/// holder is the main container.
		/// </summary>
		public override void UpdateSplitersLayout(string parentGUID, bool holderIsMainContainer)
		{
			this.UpdateCurrentSplitersLayout(parentGUID, this.splitContainer1, this.splitContainer2, this.splitContainer3, null);
			if (holderIsMainContainer)
			{
				this.SaveCurrentSplitersLayout();
			}
		}

		/// <summary>
		/// The saved layout is loaded before it is applied, so a main container restores from
		/// freshly read data rather than from what is in memory.
		/// </summary>
		public override void RestoreSplitersLayout(string parentGUID, bool holderIsMainContainer, DataTable commonCollector)
		{
			if (holderIsMainContainer)
			{
				this.LoadSavedSplitersLayout();
			}
			this.RestoreCurrentSplitersLayout(parentGUID, this.splitContainer1, this.splitContainer2, this.splitContainer3, null);
		}

		/// <summary>
		/// Without a caller-supplied writer, it writes a fresh CSV under the user's Temp folder and
		/// opens it in Excel. With one, it only appends this control's data and leaves opening to
		/// the caller.
		/// </summary>
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				// The init key, ticker, compare fields and current tick count go into the name, so
				// repeated exports do not collide.
				string exportFile = String.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}_{4}_{5}.csv",
							ConstantsHolder.userRootDir,
							action.initStateKey,
							context.ticker,
							context.compareCode,
							context.compareTicker,
							DateTime.Now.Ticks.ToString());
				System.Text.Encoding enc = new System.Text.ASCIIEncoding();
				// Spaces are removed from the file name only; the directory part is kept as it is.
				exportFile = Path.Combine(Path.GetDirectoryName(exportFile), Path.GetFileName(exportFile).Replace(" ", ""));
				// The writer is closed by the using block before Excel is called, so the file is
				// complete when it opens.
				using (StreamWriter exportWriter = new StreamWriter(exportFile, true, enc))
				{
					CollectDataToExcel(exportWriter);
				}
				CallExcelWithExportData(exportFile);
			}
			else
			{
				CollectDataToExcel(exportWriterCollector);
			}
		}

		/// <summary>
		/// Writes the table label, then builds one line per spread row by filling pages 4 down to 1
		/// in turn. The true flag goes only to page 4, the first pass. The row array is sized once,
		/// from the spread's row count at entry.
		/// </summary>
		private void CollectDataToExcel(StreamWriter exportWriter)
		{
			exportWriter.WriteLine();
			exportWriter.WriteLine(tableLabel.Text);
			exportWriter.WriteLine();
			StringBuilder[] pageOfTableData = new StringBuilder[this.fpSpread1.Sheets[0].RowCount];
			for (int y = 0; y < pageOfTableData.Length; y++)
			{
				pageOfTableData[y] = new StringBuilder();
			}
			// FillSpread replaces the shown page, so the user's page is remembered and refilled
			// afterwards.
			int realPage = this.currentPageNumber;
			for (int x = 4; x >= 1; x--)
			{
				FillSpread(x);
				AccomulateTableData(this.fpSpread1, pageOfTableData, x == 4);
			}
			FillSpread(realPage);
			for (int x = 0; x < pageOfTableData.Length; x++)
			{
				exportWriter.WriteLine(pageOfTableData[x]);
			}
		}

		/// <summary>
		/// splitContainer1 splits the top row (Panel1) from the bottom row (Panel2).
		/// splitContainer2 splits top-left from top-right, and splitContainer3 splits bottom-left
		/// from bottom-right. Everything is expanded first, so no collapse carries over from an
		/// earlier view. All-false leaves all four quadrants showing. For example,
		/// (false,true,false,false) collapses the bottom row and the top-left quadrant, leaving
		/// only the table.
		/// </summary>
		public override void InitView(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			this.splitContainer1.Panel1Collapsed = false;
			this.splitContainer1.Panel2Collapsed = false;
			this.splitContainer2.Panel1Collapsed = false;
			this.splitContainer2.Panel2Collapsed = false;
			this.splitContainer3.Panel1Collapsed = false;
			this.splitContainer3.Panel2Collapsed = false;

			if (topLeft || topRight || bottomLeft || bottomRight)
			{
				// An empty row is collapsed at the outer splitter instead of collapsing both inner
				// panels, since a SplitContainer keeps at most one panel collapsed.
				if (!topLeft && !topRight)
				{
					this.splitContainer1.Panel1Collapsed = true;
				}
				else
				{
					if (!topLeft)
					{
						this.splitContainer2.Panel1Collapsed = true;
					}
					if (!topRight)
					{
						this.splitContainer2.Panel2Collapsed = true;
					}
				}
				if (!bottomLeft && !bottomRight)
				{
					this.splitContainer1.Panel2Collapsed = true;
				}
				else
				{
					if (!bottomLeft)
					{
						this.splitContainer3.Panel1Collapsed = true;
					}
					if (!bottomRight)
					{
						this.splitContainer3.Panel2Collapsed = true;
					}
				}
			}
		}

		/// <summary>
		/// Inverse of InitView: a collapsed outer row forces both of its quadrants to false
		/// whatever the inner splitter says. Otherwise each quadrant is visible when its inner
		/// panel is not collapsed.
		/// </summary>
		public override void GetView(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			if (this.splitContainer1.Panel2Collapsed)
			{
				bottomLeft = false;
				bottomRight = false;
			}
			else
			{
				bottomLeft = !this.splitContainer3.Panel1Collapsed;
				bottomRight = !this.splitContainer3.Panel2Collapsed;
			}
			if (this.splitContainer1.Panel1Collapsed)
			{
				topLeft = false;
				topRight = false;
			}
			else
			{
				topLeft = !this.splitContainer2.Panel1Collapsed;
				topRight = !this.splitContainer2.Panel2Collapsed;
			}
		}

		/// <summary>
		/// Gives technicalLevelHolder1 clones of a main action, fetched by a fixed id, and of this
		/// context, with comparison turned off. It then adopts ad, rebuilds the requests and sets
		/// labels and menu checks for the EPS or Sales variant. A null ad gives an empty key, which
		/// matches neither variant.
		/// </summary>
		public override void InitState(ActionDescription ad)
		{
			ActionDescription mainAction = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
			this.technicalLevelHolder1.action = mainAction.Clone();
			this.technicalLevelHolder1.context = this.context.Clone();
			this.technicalLevelHolder1.context.compareCode = "NONE";
			this.technicalLevelHolder1.InitState(mainAction);
			this.technicalLevelHolder1.mainForm = mainForm;
			string realInitStateKey = string.Empty;
			if (ad != null)
			{
				action = ad;
				realInitStateKey = ad.initStateKey;
			}
			// Old bar data is cleared before the new requests are built, so nothing stale shows
			// before the next display.
			bar1.Clear();
			bar2.Clear();
			InitRequests(realInitStateKey);
			switch (realInitStateKey)
			{
				case "EPSSurprise":
					priceChartLabel.Text = "EPS Surprise % Effect on Price";
					tableLabel.Text = "Earnings Surprise";
					this.earningsSurprisePersenttChart.Header.Lines[0] = "Earnings Surprise (%)";
					this.earningsSurpriseDollartChart.Header.Lines[0] = "Earnings Surprise ($)";
					this.technicalLevelHolder1.showEpsSurp = true;
					this.technicalLevelHolder1.showSalesSurp = false;
					this.technicalLevelHolder1.ePSSurpriseToolStripMenuItem.Checked = true;
					this.technicalLevelHolder1.salesSurpriseToolStripMenuItem.Checked = false;
					break;
				case "SalesSurprise":
					priceChartLabel.Text = "Sales Surprise % Effect on Price";
					tableLabel.Text = "Sales Surprise";
					this.earningsSurprisePersenttChart.Header.Lines[0] = "Sales Surprise (%)";
					this.earningsSurpriseDollartChart.Header.Lines[0] = "Sales Surprise ($)";
					this.technicalLevelHolder1.showEpsSurp = false;
					this.technicalLevelHolder1.showSalesSurp = true;
					this.technicalLevelHolder1.ePSSurpriseToolStripMenuItem.Checked = false;
					this.technicalLevelHolder1.salesSurpriseToolStripMenuItem.Checked = true;
					break;
			}
			CorrectButtonsCaptionsOnToolBar();
		}

		/// <summary>
		/// A new request manager is created on every call. The daily-price request is always added
		/// first, then the variant's helper and description requests, then the technical holder's
		/// own price-performance requests.
		/// </summary>
		private void InitRequests(string initStateKey)
		{
			this.requestManager = null;
			this.requestManager = new KeyStatsCommonRequest();
			this.requestManager.mainForm = mainForm;
			BaseContextControl mainContextControl = mainForm.executeManager.GetContextControl();
			DateTime lastFiscalQuoterDate = mainContextControl.LastReportedFiscalQuoterDate;
			DateTime prevFiscalQuoterDate = mainContextControl.LastComplitedFiscalQuoterDate;
			// True when the last reported fiscal quarter date differs from the last completed one;
			// it chooses which code is substituted into the EPS helper request.
			bool correctQuoterNames = DateTime.Compare(lastFiscalQuoterDate, prevFiscalQuoterDate) != 0;
			this.requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.EPSSurprise.KeyStatsSurpriseEPSSurpriseRequestDescriptionDailyPrice.xml");
			switch (initStateKey)
			{
				case "EPSSurprise":
					{
						System.Reflection.Assembly zCurrentAssembly;
						zCurrentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
						// The resource name must match an embedded resource exactly, or no stream
						// is returned and the load below fails.
						Stream zXmlStream = zCurrentAssembly.GetManifestResourceStream(
							"DorteRo.KeyStats.Surprise.EPSSurprise.SurpriseHelperRequest.xml");
						XmlDocument xmlDocument = new XmlDocument();
						xmlDocument.Load(zXmlStream);

						// quarter codes depend on whether the last reported quarter differs from the last completed one
						this.requestManager.AddRequestFromXML(xmlDocument.OuterXml.Replace("39334",
						                                                                    correctQuoterNames ? "i334[#1]" : "i39[#1]"));
					}
					this.requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.EPSSurprise.KeyStatsSurpriseEPSSurpriseRequestDescription.xml");
					break;
				case "SalesSurprise":
					this.requestManager.AddRequest("DorteRo.KeyStats.Surprise.SalesSurprise.SurpriseRevenueHelperRequest.xml");
					this.requestManager.CollectRawTSRequest("DorteRo.KeyStats.Surprise.SalesSurprise.SalesSurpriseRequestDescription.xml");
					break;
			}
			this.technicalLevelHolder1.InitRequests("PricePerformance");
		}

		/// <summary>
		/// Editing shows the page scrollbar but leaves the toolbar's visibility as it is.
		/// </summary>
		public override void StartEdit()
		{
			this.hScrollBarPageManagement.Visible = true;
		}

		/// <summary>
		/// Hides both the toolbar and the page scrollbar.
		/// </summary>
		public override void EndEdit()
		{
			this.ToolbarsManager.Visible = false;
			this.hScrollBarPageManagement.Visible = false;
		}

		/// <summary>
		/// Rewires technicalLevelHolder1 the same way InitState does, then renders this control,
		/// then passes the global display data to the holder. This runs on every display.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			this.technicalLevelHolder1.mainForm = mainForm;
			this.action = ad;
			ActionDescription mainAction = CommonFunctions.main.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
			this.technicalLevelHolder1.action = mainAction.Clone();
			this.technicalLevelHolder1.context = this.context.Clone();
			this.technicalLevelHolder1.context.compareCode = "NONE";
			this.technicalLevelHolder1.InitState(mainAction);
			DoDisplay();
			this.technicalLevelHolder1.SetDisplayData(AdditionalServices.Default.GlobalDisplayData, null);
		}

		/// <summary>
		/// Offers only the quadrants that are currently visible. The top-right quadrant is listed
		/// as the table and the rest as charts.
		/// </summary>
		public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
		{
			clipboardSelection.holder = this;
			clipboardSelection.Init();
			bool zHasLT = this.leftTopPanel.Visible;
			bool zHasRT = this.rightTopPanel.Visible;
			bool zHasLB = this.leftBottomPanel.Visible;
			bool zHasRB = this.rightBottomPanel.Visible;
			clipboardSelection.InitView(zHasLT, zHasRT, zHasLB, zHasRB, "Chart", "Table", "Chart", "Chart");
		}

		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			this.GetView(ref topLeft, ref topRight, ref bottomLeft, ref bottomRight);
		}

		/// <summary>
		/// The dialog is modal, so the clipboard object is disposed only after the user closes it.
		/// </summary>
		public override void CopyToClipBoard()
		{
			ClipBoard clipboard = new ClipBoard(this.action);
			this.InitClipboardSelection(clipboard.clipboardSelection);
			clipboard.ShowDialog();
			clipboard.Dispose();
		}

		/// <summary>
		/// Copies each selected panel in order: top-left, top-right, bottom-left, bottom-right.
		/// </summary>
		public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			IntPtr controlHandle = IntPtr.Zero;
			if (topLeft)
			{
				controlHandle = this.leftTopPanel.Handle;
				CommonFunctions.CopyToClipboard(controlHandle, this.leftTopPanel.Width, this.leftTopPanel.Height, true);
			}
			if (topRight)
			{
				controlHandle = this.rightTopPanel.Handle;
				// The page scrollbar is hidden while the table panel is captured and shown again
				// afterwards, whatever its state was before.
				this.hScrollBarPageManagement.Visible = false;
				CommonFunctions.CopyToClipboard(controlHandle, this.rightTopPanel.Width, this.rightTopPanel.Height, true);
				this.hScrollBarPageManagement.Visible = true;
			}
			if (bottomLeft)
			{
				controlHandle = this.leftBottomPanel.Handle;
				CommonFunctions.CopyToClipboard(controlHandle, this.leftBottomPanel.Width, this.leftBottomPanel.Height, true);
			}
			if (bottomRight)
			{
				controlHandle = this.rightBottomPanel.Handle;
				CommonFunctions.CopyToClipboard(controlHandle, this.rightBottomPanel.Width, this.rightBottomPanel.Height, true);
			}
		}
	}
}
