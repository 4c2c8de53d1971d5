/*
 * Trims this holder's chart series to the date window between baseDate and endDate, sets legend
 * and axis label formats for the current frequency, and handles its toolbar. Trimming scans a
 * driving series' X values from one end, reading them as dates through Utils.DateTime, and counts
 * the points outside the window. It then cuts that many points from the driving series and from
 * the series grouped with it. Toolbar clicks open short context menus on topChart, zoom inside a
 * custom view, or open a navigation dialog whose chosen key goes to DoLocalRequest, which routes
 * it by the whoI role. The last two methods build raw time-series request strings from a cloned
 * context through overlaysWrapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.commonGUI;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;


using Steema.TeeChart;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.Technical
{
	public partial class PMITechnicalAnalisisHolder : DorteRo.BaseControls.BaseHolderControl
	{
		#region Local Date Boarders
		/// <summary>
		/// Removes leading points dated strictly before baseDate. For each driving series the loop
		/// counts from index 0 until the first X date on or after baseDate, then cuts that many
		/// points from the front. Example: baseDate Jan 3 with X dates Jan 1, Jan 2, Jan 3, Jan 4
		/// stops at index 2 with ind = 2, leaving Jan 3 and Jan 4. If every date is earlier, ind
		/// equals the count and the series is emptied; an empty series gives ind = 0 and nothing
		/// changes.
		/// </summary>
		void ClearChartByBaseDate()
		{
			int ind = 0;

			//1st serie
			int i = 0;
			DateTime startDate = DateTime.Now;
			for (i = 0; i < line15.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line15.XValues[i]);
				// Compare returns a value of zero or less when baseDate is on or before the point,
				// so a point dated exactly baseDate is kept.
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			// The guard skips RemoveRange when no point lies before baseDate; X and Y are cut by
			// the same count so each remaining Y value stays paired with its X.
			if (ind > 0)
			{
				line15.YValues.RemoveRange(0, ind);
				line15.XValues.RemoveRange(0, ind);
			}



			//2nd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < line1.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line1.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}
			//Clean Data:

			if (ind > 0)
			{

				line1.YValues.RemoveRange(0, ind);
				line1.XValues.RemoveRange(0, ind);
			}

			//3rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < candle1.XValues.Count; i++)
			{
				startDate = Utils.DateTime(candle1.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// A candle point spans several value lists, so every list in ValuesLists is cut by
				// the same count to keep the price values aligned with their dates.
				for (i = 0; i < candle1.ValuesLists.Count; i++)
					candle1.ValuesLists[i].RemoveRange(0, ind);
			}
			//4rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < candle2.XValues.Count; i++)
			{
				startDate = Utils.DateTime(candle2.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				for (i = 0; i < candle2.ValuesLists.Count; i++)
					candle2.ValuesLists[i].RemoveRange(0, ind);
			}
			//5rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < volume1.XValues.Count; i++)
			{
				startDate = Utils.DateTime(volume1.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				volume1.YValues.RemoveRange(0, ind);
				volume1.XValues.RemoveRange(0, ind);
			}
			//6rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < line2.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line2.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// Only line2's dates are scanned; the same count is cut from line3 and line4, so
				// those series are treated as sharing line2's points one for one.
				line2.YValues.RemoveRange(0, ind);
				line2.XValues.RemoveRange(0, ind);

				line3.YValues.RemoveRange(0, ind);
				line3.XValues.RemoveRange(0, ind);

				line4.YValues.RemoveRange(0, ind);
				line4.XValues.RemoveRange(0, ind);
			}
			//7rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < points1.XValues.Count; i++)
			{
				startDate = Utils.DateTime(points1.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				points1.YValues.RemoveRange(0, ind);
				points1.XValues.RemoveRange(0, ind);
			}

			//8rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < line5.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line5.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// line6 and line7 take line5's count in the same way.
				line5.YValues.RemoveRange(0, ind);
				line5.XValues.RemoveRange(0, ind);

				line6.YValues.RemoveRange(0, ind);
				line6.XValues.RemoveRange(0, ind);

				line7.YValues.RemoveRange(0, ind);
				line7.XValues.RemoveRange(0, ind);
			}
			//9rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < points2.XValues.Count; i++)
			{
				startDate = Utils.DateTime(points2.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				points2.YValues.RemoveRange(0, ind);
				points2.XValues.RemoveRange(0, ind);
			}


			//10rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < line9.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line9.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				line9.YValues.RemoveRange(0, ind);
				line9.XValues.RemoveRange(0, ind);

				line10.YValues.RemoveRange(0, ind);
				line10.XValues.RemoveRange(0, ind);

				line11.YValues.RemoveRange(0, ind);
				line11.XValues.RemoveRange(0, ind);

				// bar3D1 joins line9's group and is cut by line9's count as well.
				bar3D1.YValues.RemoveRange(0, ind);
				bar3D1.XValues.RemoveRange(0, ind);
			}

			//11rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = 0; i < line12.XValues.Count; i++)
			{
				startDate = Utils.DateTime(line12.XValues[i]);
				if (DateTime.Compare(baseDate, startDate) <= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// line13, line14 and bar3D2 follow line12's count.
				line12.YValues.RemoveRange(0, ind);
				line12.XValues.RemoveRange(0, ind);

				line13.YValues.RemoveRange(0, ind);
				line13.XValues.RemoveRange(0, ind);

				line14.YValues.RemoveRange(0, ind);
				line14.XValues.RemoveRange(0, ind);

				bar3D2.YValues.RemoveRange(0, ind);
				bar3D2.XValues.RemoveRange(0, ind);
			}
		}

		/// <summary>
		/// Mirrors ClearChartByBaseDate for the right edge: each driving series is scanned from its
		/// last point backwards, counting points dated strictly after endDate, and that many are
		/// cut from the tail. Example: endDate Jan 2 with X dates Jan 1 to Jan 4 stops at Jan 2
		/// with ind = 2, so RemoveRange(4 - 2, 2) keeps Jan 1 and Jan 2.
		/// </summary>
		void ClearChartByEndDate()
		{
			// Nothing is trimmed when endDate equals DateTime.Today exactly, meaning the same date
			// at midnight; an endDate of today that carries a time of day does not match, and the
			// trim runs.
			if (DateTime.Compare(endDate, DateTime.Today) == 0)
				return;

			int ind = 0;

			//1st serie
			int i = 0;
			DateTime startDate = DateTime.Now;
			for (i = line15.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line15.XValues[i]);
				// A Compare result of zero or more stops on the first point on or before endDate,
				// so a point dated exactly endDate stays.
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			if (ind > 0)
			{
				// YValues are cut first while XValues.Count still holds the full length; cutting
				// XValues first would shrink that count and shift the Y start index ind points too
				// early.
				line15.YValues.RemoveRange(line15.XValues.Count - ind, ind);
				line15.XValues.RemoveRange(line15.XValues.Count - ind, ind);
			}



			//2nd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = line1.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line1.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}
			//Clean Data:

			if (ind > 0)
			{

				line1.YValues.RemoveRange(line1.XValues.Count - ind, ind);
				line1.XValues.RemoveRange(line1.XValues.Count - ind, ind);
			}

			//3rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = candle1.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(candle1.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// Each list takes its start index from its own Count, so the index stays correct
				// as the lists are cut one after another.
				for (i = 0; i < candle1.ValuesLists.Count; i++)
					candle1.ValuesLists[i].RemoveRange(candle1.ValuesLists[i].Count - ind, ind);
			}
			//4rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = candle2.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(candle2.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				for (i = 0; i < candle2.ValuesLists.Count; i++)
					candle2.ValuesLists[i].RemoveRange(candle2.ValuesLists[i].Count - ind, ind);
			}
			//5rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = volume1.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(volume1.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				volume1.YValues.RemoveRange(volume1.XValues.Count - ind, ind);
				volume1.XValues.RemoveRange(volume1.XValues.Count - ind, ind);
			}
			//6rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = line2.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line2.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				// line3 and line4 take their start index from their own X counts but use line2's
				// ind, the same grouping as in the base-date trim.
				line2.YValues.RemoveRange(line2.XValues.Count - ind, ind);
				line2.XValues.RemoveRange(line2.XValues.Count - ind, ind);

				line3.YValues.RemoveRange(line3.XValues.Count - ind, ind);
				line3.XValues.RemoveRange(line3.XValues.Count - ind, ind);

				line4.YValues.RemoveRange(line4.XValues.Count - ind, ind);
				line4.XValues.RemoveRange(line4.XValues.Count - ind, ind);
			}
			//7rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = points1.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(points1.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				points1.YValues.RemoveRange(points1.XValues.Count - ind, ind);
				points1.XValues.RemoveRange(points1.XValues.Count - ind, ind);
			}

			//8rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = line5.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line5.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				line5.YValues.RemoveRange(line5.XValues.Count - ind, ind);
				line5.XValues.RemoveRange(line5.XValues.Count - ind, ind);

				line6.YValues.RemoveRange(line6.XValues.Count - ind, ind);
				line6.XValues.RemoveRange(line6.XValues.Count - ind, ind);

				line7.YValues.RemoveRange(line7.XValues.Count - ind, ind);
				line7.XValues.RemoveRange(line7.XValues.Count - ind, ind);
			}
			//9rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = points2.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(points2.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				points2.YValues.RemoveRange(points2.XValues.Count - ind, ind);
				points2.XValues.RemoveRange(points2.XValues.Count - ind, ind);
			}


			//10rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = line9.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line9.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				line9.YValues.RemoveRange(line9.XValues.Count - ind, ind);
				line9.XValues.RemoveRange(line9.XValues.Count - ind, ind);

				line10.YValues.RemoveRange(line10.XValues.Count - ind, ind);
				line10.XValues.RemoveRange(line10.XValues.Count - ind, ind);

				line11.YValues.RemoveRange(line11.XValues.Count - ind, ind);
				line11.XValues.RemoveRange(line11.XValues.Count - ind, ind);

				// bar3D1 follows line9's count here too, and again Y is cut before X for each
				// series.
				bar3D1.YValues.RemoveRange(bar3D1.XValues.Count - ind, ind);
				bar3D1.XValues.RemoveRange(bar3D1.XValues.Count - ind, ind);
			}

			//11rd serie
			ind = 0;
			i = 0;
			startDate = DateTime.Now;
			for (i = line12.XValues.Count - 1; i >= 0; i--)
			{
				startDate = Utils.DateTime(line12.XValues[i]);
				if (DateTime.Compare(endDate, startDate) >= 0)
				{
					break;
				}

				ind++;
			}

			//Clean Data:
			if (ind > 0)
			{
				line12.YValues.RemoveRange(line12.XValues.Count - ind, ind);
				line12.XValues.RemoveRange(line12.XValues.Count - ind, ind);

				line13.YValues.RemoveRange(line13.XValues.Count - ind, ind);
				line13.XValues.RemoveRange(line13.XValues.Count - ind, ind);

				line14.YValues.RemoveRange(line14.XValues.Count - ind, ind);
				line14.XValues.RemoveRange(line14.XValues.Count - ind, ind);

				bar3D2.YValues.RemoveRange(bar3D2.XValues.Count - ind, ind);
				bar3D2.XValues.RemoveRange(bar3D2.XValues.Count - ind, ind);
			}
		}
		#endregion

		#region DisplayCorrectPresentation
		/// <summary>
		/// For intraday data both axes get the same decimal format, and line1 and line8 are
		/// switched off when they have no Y values. For any other frequency the left axis gets an
		/// integer format and the right axis a decimal one.
		/// </summary>
		private void DisplayCorrectPresentation()
		{
			topChart.Legend.LegendStyle = LegendStyles.Series;

			if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
			{
				topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
				topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
				
				#region ReactionOnLegendElements
				// An empty series is made inactive here, and nothing in this method turns it back
				// on.
				if (line1.YValues.Count == 0)
				{
					line1.Active = false;
				}

				if (line8.YValues.Count == 0)
				{
					line8.Active = false;
				}
				#endregion
			}
			else
			{
				//create case

				switch (keyFirstPart)
				{
					// This case and the default set identical formats, so every keyFirstPart value
					// ends up with the same axis labels.
					case "TechnicalAnalisis":
						{
							topChart.Axes.Left.Labels.ValueFormat = "#0";
							topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
						}
						break;

					default:
						{
							topChart.Axes.Left.Labels.ValueFormat = "#0";
							topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
						}
						break;

				}
			}
		}
		#endregion

		/// <summary>
		/// Dispatches toolbar clicks by tool key. The menu keys all call displayShortContMenu
		/// against topChart with the clicked tool and differ only in the ShortMenu kind; keys not
		/// listed are ignored.
		/// </summary>
		private void ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case "Interval":
					displayShortContMenu(BaseHolderControl.ShortMenu.Delta, topChart, e.Tool);
					break;

				case "3":
					ShowMore(sender, e);//ok
					break;

				// Zoom acts only for a runtime custom view with a holder attached; the design-time
				// custom view role shows the button (see CorrectButtonsCaptionsOnToolBar), but a
				// click there falls through.
				case "Zoom":
					//OK
					if (
						(whoI == BaseHolderControl.whoIam.partOfCustomView)
						&&
						(customHolder != null)
						)//CustomView
					{
						// The controls panel is hidden before the holder zooms this control, and
						// the captions are refreshed afterwards so the Zoom image and tooltip
						// follow viewState.
						panelControls.Visible = false;
						customHolder.DoZoom(this);
						CorrectButtonsCaptionsOnToolBar();
					}
					break;

				case "ChartZoom":
					displayShortContMenu(BaseHolderControl.ShortMenu.ChartZoom, topChart, e.Tool);
					break;

				case "History":
					displayShortContMenu(BaseHolderControl.ShortMenu.History, topChart, e.Tool);
					break;

				case "Frequency":
					displayShortContMenu(BaseHolderControl.ShortMenu.Frequency, topChart, e.Tool);
					break;

				case "Data":
					displayShortContMenu(BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
					break;
			}
		}

		/// <summary>
		/// Opens the local navigation dialog and, on OK, runs a request for the key the user
		/// picked; with no mainForm nothing happens.
		/// </summary>
		public void ShowMore(object sender, System.EventArgs e)
		{
			if (mainForm != null)
			{
				ZrsLocalMap map = null;
				// The explorer bar is filled from the first three characters of action.path, so
				// the path must be at least three characters long or Substring throws; the fourth
				// argument passes whether whoI is partOfCustomView.
				map = new ZrsLocalMap();//Init - in formShow

				//May be Init
				mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(
					map.leftUltraExplorerBar, action.path.Substring(0, 3), true, whoI == BaseHolderControl.whoIam.partOfCustomView, true);

				//Others
				map.Init();

				map.currentKey = action.executeElementInd;


				// Only an OK result reaches DoLocalRequest; any other result just closes the
				// dialog, which is disposed either way.
				if (map.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					DoLocalRequest(map.key);
				}

				map.Dispose();
				map = null;
			}
		}

		private void CorrectButtonsCaptionsOnToolBar()
		{
			// Zoom is shown for both custom view roles, runtime and design time, and hidden for
			// every other role.
			if (
				(whoI == BaseHolderControl.whoIam.partOfCustomView)
				||
				(whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
				)
				ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = true;
			else
				ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = false;

            // Image index 1 and the full screen tooltip go with compactToSmall; any other
            // viewState gets index 0 and the compact mode tooltip.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == BaseHolderControl.ViewControlsForHolderEnum.compactToSmall ? 1 : 0);
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = viewState == BaseHolderControl.ViewControlsForHolderEnum.compactToSmall ? "View full screen" : "Switch to compact mode";

			if (mainForm != null)
			{
				// The navigation button's tooltip uses the first seven characters of action.path,
				// so the path needs at least seven characters here, while ShowMore needs only
				// three.
				ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, 7));
			}

			// Reports hide the navigation and Data buttons even though the tooltip was set above.
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
			}

			// A value of -1 means not yet measured; the first call stores the toolbar width plus
			// 10, and later calls keep that value.
			if (minimumToolBarSize == -1)
				minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
		}

		/// <summary>
		/// Docks the toolbar. Reports always go on top; otherwise the saved ActionbuttonsOnPage
		/// setting decides, with onRight and any unrecognised value docking on the right.
		/// </summary>
		void SetToolbarOnPlace()
		{
			if (whoI == BaseHolderControl.whoIam.partOfReport)
			{
				ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
			}
			else
			{
                switch ((BaseHolderControl.ActionbuttonsOnPage)DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case BaseHolderControl.ActionbuttonsOnPage.onTop:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                        break;

                    case BaseHolderControl.ActionbuttonsOnPage.onRight:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;

                    default:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;
                }

                // Axis labels are corrected only in the non-report branch, after the toolbar has
                // been docked.
                CorrectAxesLebels();
            }
		}

		/// <summary>
		/// Routes a navigation key by role: a big page hands it to mainForm.DisplayContext, and a
		/// custom view (runtime or design time) hands it to customHolder with this holder as the
		/// source. Any other role, such as a report, does nothing. The wait cursor is shown while
		/// the request runs.
		/// </summary>
		void DoLocalRequest(string key)
		{
			Cursor = Cursors.WaitCursor;

			if (whoI == BaseHolderControl.whoIam.partOfBigPage)//Not Custom view
			{
				mainForm.DisplayContext(key);
			}
			else
			{
				if (
						(whoI == BaseHolderControl.whoIam.partOfCustomView)
						||
						(whoI == BaseHolderControl.whoIam.partOfCustomViewOnDesignTime)
					)//Custom view
				{
					// With no customHolder attached, the key is dropped without error.
					if (customHolder != null)
						customHolder.DoLocalRequest(this, key, true, false, false, false);
				}
			}
			Cursor = Cursors.Default;
		}

		//Using in Term Structure form
		private string FormatLocalRawTSRequestForIntervalChange(string initStateKey)
		{
			// For PriceMomentumIndex the two arrays pair up by position: the first code goes with
			// PriceCloseInterval, PriceOpen with PriceOpenInterval, and so on through Volume. Any
			// other key leaves both arrays null when they are passed on.
			string[] matchIndexCodeOriginalArray = null;
			string[] columnNamesArray = null;
			string localRequest = null;

			if (initStateKey == "PriceMomentumIndex")
			{
				matchIndexCodeOriginalArray = new string[5]{
												"901", 
                                                "PriceOpen", "PriceHigh", "PriceLow", "Volume"
                                             };

				columnNamesArray = new string[5]{
                                       "PriceCloseInterval", "PriceOpenInterval", "PriceHighInterval", "PriceLowInterval", "VolumeInterval"
									 };
			}

			// compareCode is set on the clone, not on context itself; this request compares
			// against SP500MW, whereas FormatLocalRawTSRequest uses NONE.
			ContextBase metacontext = context.Clone();
			metacontext.compareCode = "SP500MW";

			// The request name is the key with IntervalChange appended, for example
			// PriceMomentumIndexIntervalChange.
			localRequest = overlaysWrapper.PrepareRawTSRequest(
								matchIndexCodeOriginalArray,
								columnNamesArray,
								initStateKey + "IntervalChange",
								metacontext,
								null);

			return localRequest;
		}

		//Using in desktop
		private string FormatLocalRawTSRequest(string initStateKey)
		{
			// Same shape as the interval-change builder, but with four pairs and no volume: the
			// first code maps to PriceClose, and the other price fields keep their names. Other
			// keys again pass null arrays.
			string[] matchIndexCodeOriginalArray = null;
			string[] columnNamesArray = null;
			string localRequest = null;

			if (initStateKey == "PriceMomentumIndex")
			{
				matchIndexCodeOriginalArray = new string[4]{
												"901", 
                                                "PriceOpen", "PriceHigh", "PriceLow"
                                             };

				columnNamesArray = new string[4]{
                                       "PriceClose", "PriceOpen", "PriceHigh", "PriceLow"
									 };
			}

			// The clone carries compareCode NONE, and the request is named by the key alone.
			ContextBase metacontext = context.Clone();
			metacontext.compareCode = "NONE";

			localRequest = overlaysWrapper.PrepareRawTSRequest(
								matchIndexCodeOriginalArray,
								 columnNamesArray,
								initStateKey,
								 metacontext,
								 null);

			return localRequest;
		}


    }
}
