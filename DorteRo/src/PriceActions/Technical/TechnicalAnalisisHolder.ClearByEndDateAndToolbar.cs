/*
 * Trims chart series to an end date, sets axis formats and toolbar state, handles toolbar clicks,
 * and builds and routes local requests for a technical-analysis chart holder.
 * SetSetingsByIntervalFrequency parses an interval into baseDate and endDate and picks the daily,
 * weekly or monthly settings. ClearChartByEndDate later reads endDate to cut points after it, and
 * InitDataByBaseDate reads both dates to clear manager data in that range. A toolbar click opens a
 * short menu, zooms within a custom view and refreshes the tool captions, or calls ShowMore, whose
 * dialog result goes through DoLocalRequest to the report or custom view host chosen by whoI. The
 * FormatLocalRawTSRequest methods turn paired key lists and a cloned context into request strings
 * through overlaysWrapper.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Steema.TeeChart;
using Steema.TeeChart.Styles;

using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.PriceActions.Technical
{
	public partial class TechnicalAnalisisHolder : BaseHolderControl
	{

        #region ClearChartByEndDate

        /// <summary>
        /// Removes every plotted point dated after endDate. Each block walks one series backward
        /// from its last X value, counting points later than endDate and stopping at the first
        /// point on or before it, then cuts that many from the tail. Example: endDate is the 10th
        /// and the X dates are the 8th, 9th, 11th and 12th; the 12th and 11th are counted, the 9th
        /// stops the scan, and 2 points are removed. Only a trailing run is ever cut, so the scan
        /// relies on X values being in ascending date order.
        /// </summary>
        private void ClearChartByEndDate()
        {
            // Compare returns 0 only for identical ticks, so the method returns early only when
            // endDate is exactly midnight today, which is what SetSetingsByIntervalFrequency
            // assigns when it parses no end date; nothing is trimmed then.
            if (DateTime.Compare(endDate, DateTime.Today) == 0)
            {
                return;
            };

            // removedValues and index are shared by all the blocks below, so each block resets
            // removedValues before its own scan.
            int removedValues = 0;
            int index = 0;
            DateTime curDate = DateTime.Now;


            // close price
            removedValues = 0;
            index = 0;
            index = line15.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                // X values are stored as doubles; Utils.DateTime turns each back into a DateTime
                // for the comparison.
                curDate = Steema.TeeChart.Utils.DateTime(line15.XValues[index]);
                // A result of zero or more means the point is on or before endDate, so a point
                // dated exactly endDate is kept and ends the scan.
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // Y is cut before X because both start indices are taken from XValues.Count;
                // cutting X first would shrink that count and shift Y's start index back by
                // removedValues.
                line15.YValues.RemoveRange(line15.XValues.Count - removedValues, removedValues);
                line15.XValues.RemoveRange(line15.XValues.Count - removedValues, removedValues);
            };

            // close 
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line1.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line1.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                line1.YValues.RemoveRange(line1.XValues.Count - removedValues, removedValues);
                line1.XValues.RemoveRange(line1.XValues.Count - removedValues, removedValues);
            };
 

            // Candle1
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = candle1.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(candle1.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // Every value list of the candle series is cut by the same count, so the lists
                // stay aligned by index.
                for (index = 0; index < candle1.ValuesLists.Count; index++)
                {
                    // Each list's start index comes from that list's own Count, so the order of
                    // the lists in this loop does not matter.
                    candle1.ValuesLists[index].RemoveRange(candle1.ValuesLists[index].Count - removedValues, removedValues);
                };
            };

            // Candle2
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = candle2.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(candle2.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                for (index = 0; index < candle2.ValuesLists.Count; index++)
                {
                    candle2.ValuesLists[index].RemoveRange(candle2.ValuesLists[index].Count - removedValues, removedValues);
                };
            };



            // max volume
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = volume1.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(volume1.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                volume1.YValues.RemoveRange(volume1.XValues.Count - removedValues, removedValues);
                volume1.XValues.RemoveRange(volume1.XValues.Count - removedValues, removedValues);
            };

            // BB
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line2.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line2.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // The count is found on line2 alone and applied to line3 and line4 as well, which
                // assumes all three share the same trailing dates; a sibling holding fewer points
                // than removedValues would give a negative start index.
                line2.YValues.RemoveRange(line2.XValues.Count - removedValues, removedValues);
                line2.XValues.RemoveRange(line2.XValues.Count - removedValues, removedValues);
                line3.YValues.RemoveRange(line3.XValues.Count - removedValues, removedValues);
                line3.XValues.RemoveRange(line3.XValues.Count - removedValues, removedValues);
                line4.YValues.RemoveRange(line4.XValues.Count - removedValues, removedValues);
                line4.XValues.RemoveRange(line4.XValues.Count - removedValues, removedValues);
            };
            // points1
            removedValues = 0;
            // This block does not reset curDate. It is overwritten on the first pass, and an empty
            // series skips the loop, leaving removedValues at zero.
            index = points1.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(points1.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                points1.YValues.RemoveRange(points1.XValues.Count - removedValues, removedValues);
                points1.XValues.RemoveRange(points1.XValues.Count - removedValues, removedValues);
            };

            // BB
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line16.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line16.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // line16 decides the count for line17 and line18 too, so the three series must
                // have been filled with matching X values.
                line16.YValues.RemoveRange(line16.XValues.Count - removedValues, removedValues);
                line16.XValues.RemoveRange(line16.XValues.Count - removedValues, removedValues);
                line17.YValues.RemoveRange(line17.XValues.Count - removedValues, removedValues);
                line17.XValues.RemoveRange(line17.XValues.Count - removedValues, removedValues);
                line18.YValues.RemoveRange(line18.XValues.Count - removedValues, removedValues);
                line18.XValues.RemoveRange(line18.XValues.Count - removedValues, removedValues);
            };

            // points3
            removedValues = 0;
            index = points3.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(points3.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                points3.YValues.RemoveRange(points3.XValues.Count - removedValues, removedValues);
                points3.XValues.RemoveRange(points3.XValues.Count - removedValues, removedValues);
            };            

            // StocksUDStarts
            // ud
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line5.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line5.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // line5 decides the count for line6 and line7, with the same matching-dates
                // assumption as the other grouped blocks.
                line5.YValues.RemoveRange(line5.XValues.Count - removedValues, removedValues);
                line5.XValues.RemoveRange(line5.XValues.Count - removedValues, removedValues);
                line6.YValues.RemoveRange(line6.XValues.Count - removedValues, removedValues);
                line6.XValues.RemoveRange(line6.XValues.Count - removedValues, removedValues);
                line7.YValues.RemoveRange(line7.XValues.Count - removedValues, removedValues);
                line7.XValues.RemoveRange(line7.XValues.Count - removedValues, removedValues);
            };
            // points2
            removedValues = 0;
            index = points2.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(points2.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                points2.YValues.RemoveRange(points2.XValues.Count - removedValues, removedValues);
                points2.XValues.RemoveRange(points2.XValues.Count - removedValues, removedValues);
            };
            // empty
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line19.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line19.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // line19 decides the count for line20 and line21.
                line19.YValues.RemoveRange(line19.XValues.Count - removedValues, removedValues);
                line19.XValues.RemoveRange(line19.XValues.Count - removedValues, removedValues);
                line20.YValues.RemoveRange(line20.XValues.Count - removedValues, removedValues);
                line20.XValues.RemoveRange(line20.XValues.Count - removedValues, removedValues);
                line21.YValues.RemoveRange(line21.XValues.Count - removedValues, removedValues);
                line21.XValues.RemoveRange(line21.XValues.Count - removedValues, removedValues);
            };            

            // points4
            removedValues = 0;
            index = points4.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(points4.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                points4.YValues.RemoveRange(points4.XValues.Count - removedValues, removedValues);
                points4.XValues.RemoveRange(points4.XValues.Count - removedValues, removedValues);
            };
            
            
            // MACD
            // macd
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line9.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line9.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // The count from line9 also trims line10, line11 and the bar3D1 series, keeping
                // the four aligned point for point.
                line9.YValues.RemoveRange(line9.XValues.Count - removedValues, removedValues);
                line9.XValues.RemoveRange(line9.XValues.Count - removedValues, removedValues);
                line10.YValues.RemoveRange(line10.XValues.Count - removedValues, removedValues);
                line10.XValues.RemoveRange(line10.XValues.Count - removedValues, removedValues);
                line11.YValues.RemoveRange(line11.XValues.Count - removedValues, removedValues);
                line11.XValues.RemoveRange(line11.XValues.Count - removedValues, removedValues);
                bar3D1.YValues.RemoveRange(bar3D1.XValues.Count - removedValues, removedValues);
                bar3D1.XValues.RemoveRange(bar3D1.XValues.Count - removedValues, removedValues);
            };

            // CMI
            removedValues = 0;
            index = 0;
            curDate = DateTime.Now;
            index = line12.XValues.Count - 1;
            for (; index >= 0; index--)
            {
                curDate = Steema.TeeChart.Utils.DateTime(line12.XValues[index]);
                if (DateTime.Compare(endDate, curDate) >= 0)
                {
                    break;
                }
                else
                {
                    removedValues++;
                };
            };
            if (removedValues > 0)
            {
                // The count from line12 also trims line13, line14 and the bar3D2 series.
                line12.YValues.RemoveRange(line12.XValues.Count - removedValues, removedValues);
                line12.XValues.RemoveRange(line12.XValues.Count - removedValues, removedValues);
                line13.YValues.RemoveRange(line13.XValues.Count - removedValues, removedValues);
                line13.XValues.RemoveRange(line13.XValues.Count - removedValues, removedValues);
                line14.YValues.RemoveRange(line14.XValues.Count - removedValues, removedValues);
                line14.XValues.RemoveRange(line14.XValues.Count - removedValues, removedValues);
                bar3D2.YValues.RemoveRange(bar3D2.XValues.Count - removedValues, removedValues);
                bar3D2.XValues.RemoveRange(bar3D2.XValues.Count - removedValues, removedValues);
            };
        }
        #endregion

        #region DisplayCorrectPresentation

        /// <summary>
        /// Resets the chart's presentation after a load. It clears points8, shows one legend entry
        /// per series, and sets the axis label formats by frequency and key. In intraday mode it
        /// also deactivates empty series, and it then calls InitNewsPoints.
        /// </summary>
        private void DisplayCorrectPresentation()
        {
            // clear news
            points8.Clear();
            
            // set legend
            topChart.Legend.LegendStyle = LegendStyles.Series;
            // In intraday mode both axes use the same decimal format, and an empty line1 or line8
            // is set inactive so that it is not drawn.
            if (frequency == KeyStatsCommonRequest.Frequency.intraDay)
            {
                topChart.Axes.Right.Labels.ValueFormat = "##0.#0";
                topChart.Axes.Left.Labels.ValueFormat = "##0.#0";
                if (line1.YValues.Count == 0)
                {
                    line1.Active = false;
                };
                if (line8.YValues.Count == 0)
                {
                    line8.Active = false;
                };
            }
            else
            {
                // Every keyFirstPart value gets the same formats here: "#0" on the left axis and
                // "#0.#0" on the right.
                switch (keyFirstPart) {
                    case "TechnicalAnalisis":
                        topChart.Axes.Left.Labels.ValueFormat = "#0";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                        break;
                    default :
                        topChart.Axes.Left.Labels.ValueFormat = "#0";
                        topChart.Axes.Right.Labels.ValueFormat = "#0.#0";
                        break;
                };
            };
            InitNewsPoints();
        }

        #endregion

        #region ToolbarsManager_ToolClick

        /// <summary>
        /// Routes a toolbar click by tool key to a short context menu, to the local navigation
        /// dialog, or to the custom view zoom; keys not listed do nothing in the switch. After any
        /// click, the chart's scale is switched away and back, as described below.
        /// </summary>
        private void ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The scale is read before the click is handled so that it can be reapplied afterward.
            DorteRo.BaseControls.BaseHolderControl.TypeOfScale currentScale = GetScale();
            bool scaleAll = (currentScale == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE) || (currentScale == DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmic10);

            switch (e.Tool.Key)
            {
                case "Interval": 
                    displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Delta, topChart, e.Tool);
                    break;
                case "3": // more
                    ShowMore(sender, e);
                    break;
                case "Zoom":
                    // Zoom applies only when whoI is partOfCustomView and customHolder is set.
                    // panelControls is hidden before DoZoom, and the captions are refreshed
                    // afterward so the Zoom image and tooltip follow the new viewState.
                    if (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView)
                    {
                        DorteRo.BaseControls.CustomViewHolderControl customViewHolderControl = customHolder;
                        if (customViewHolderControl != null)
                        {
                            panelControls.Visible = false;
                            customViewHolderControl.DoZoom(this);
                            CorrectButtonsCaptionsOnToolBar();
                        };
                    };
                    break;
                case "ChartZoom": 
                    displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.ChartZoom, topChart, e.Tool);
                    break;
                case "History":
                    displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.History, topChart, e.Tool);
                    break;
                case "Frequency":
                    displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Frequency, topChart, e.Tool);
                    break;
                case "Data":
                    displayShortContMenu(DorteRo.BaseControls.BaseHolderControl.ShortMenu.Data, topChart, e.Tool);
                    break;
            }
            // Two SetScale calls run after every click. With a logarithmic scale (e or 10), the
            // chart goes to normal and then back to currentScale. With any other scale it goes to
            // logarithmic e and then to normal, so a non-logarithmic scale always ends as normal.
            SetScale(topChart, scaleAll ? DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isNormal : DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            SetScale(topChart, scaleAll ? currentScale : DorteRo.BaseControls.BaseHolderControl.TypeOfScale.isNormal, true, true, false, false, 1);
        }
        #endregion

        #region ShowMore

        /// <summary>
        /// Opens the local navigation dialog, building its explorer bar from the first seven
        /// characters of action.path and preselecting action.executeElementInd. On OK the chosen
        /// key is passed to DoLocalRequest. The dialog is disposed after it closes, whatever the
        /// result, and nothing happens at all when mainForm is null.
        /// </summary>
        public void ShowMore(object sender, System.EventArgs e)
        {
            if (mainForm != null)
            {
                DorteRo.commonGUI.LansaroLocalMap dlg = null;
                // init 
                dlg = new DorteRo.commonGUI.LansaroLocalMap();
                mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(dlg.leftUltraExplorerBar, action.path.Substring(0, 7), true, (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView), true);
                dlg.Init();
                dlg.currentKey = action.executeElementInd;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    DoLocalRequest(dlg.key);
                };
                dlg.Dispose();
                dlg = null;
            };
        }
        #endregion

        #region CorrectButtonsCaptionsOnToolBar

        private void CorrectButtonsCaptionsOnToolBar()
        {
            // zoom
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible = (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomView) || (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfCustomViewOnDesignTime);
            // In compact mode the Zoom tool shows image 1 and offers full screen; otherwise it
            // shows image 0 and offers compact mode.
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image = (viewState == viewStates.compact) ? 1 : 0;
            ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText = (viewState == viewStates.compact) ? "View full screen" : "Switch to compact mode";
            if (mainForm != null && action != null)
            {
                // Math.Min keeps Substring in range for paths shorter than seven characters; a
                // 4-character path, for example, is passed whole.
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.ToolTipText = mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0, Math.Min(7, action.path.Length)));
            };
            // Report hosts hide the "3" tool and the Data tool.
            if (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].Tools["3"].SharedProps.Visible = false;
                ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible = false;
            };
            // A value of -1 marks the width as not yet measured. It is therefore captured once, on
            // the first call, as the toolbar width plus 10, and later calls keep that value even
            // if tools change visibility.
            if (minimumToolBarSize == -1)
            {
                minimumToolBarSize = ToolbarsManager.Toolbars[0].Width + 10;
            };
        }
        #endregion

        #region SetToolbarOnPlace

        /// <summary>
        /// Docks the first toolbar: reports always dock it on top, and other hosts follow the
        /// ActionbuttonsOnPage setting, with any value other than onTop or onRight going to the
        /// right. CorrectAxesLebels runs only for non-report hosts, because the report branch
        /// returns before it.
        /// </summary>
        private void SetToolbarOnPlace()
        {
            if (whoI == DorteRo.BaseControls.BaseHolderControl.whoIam.partOfReport)
            {
                ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                return;
            }
            else
            {
                switch (DorteRo.Properties.Settings.Default.ActionbuttonsOnPage)
                {
                    case (int)DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onTop:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Top;
                        break;
                    case (int)DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onRight:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;
                    default:
                        ToolbarsManager.Toolbars[0].DockedPosition = DockedPosition.Right;
                        break;
                };
            };
            CorrectAxesLebels();
        }
        #endregion


        #region DoLocalRequest

        /// <summary>
        /// Sends a chosen key to the host. Reports hand it to mainForm.DisplayContext, and custom
        /// views, at run time or design time, hand it to customHolder.DoLocalRequest with this
        /// control as the source. Any other whoI value does nothing. The wait cursor is shown while
        /// the call runs.
        /// </summary>
        private void DoLocalRequest(string key)
        {
            this.Cursor = Cursors.WaitCursor;
            switch (whoI)
            {
                case DorteRo.BaseControls.BaseHolderControl.whoIam.partOfReport:
                    mainForm.DisplayContext(key);
                    break;
                case whoIam.partOfCustomView:
                case whoIam.partOfCustomViewOnDesignTime:
                    DorteRo.BaseControls.CustomViewHolderControl customViewHolderControl = customHolder;
                    if (customViewHolderControl != null)
                    {
                        customViewHolderControl.DoLocalRequest(this, key, true, false, false, false);
                    };
                    break;
            };
            this.Cursor = Cursors.Default;
        }
        #endregion

        #region InitDataByBaseDate

        /// <summary>
        /// Asks the request managers to clear their data between baseDate and endDate for each
        /// listed key. The dividend keys depend on frequency: daily uses the single
        /// "DividendsExDatePlusValue" key, while weekly and every other frequency use separate
        /// "DividendsExDate" and "DividendsValue" keys. An exception shows its text in a message
        /// box and skips the calls after it in the try block.
        /// </summary>
        private void InitDataByBaseDate()
        {
            try
            {
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "EpsSurp", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "SalesSurp", "tkrFakeCell");
                requestManager.ClearDataByMinMaxDate(baseDate, endDate, keyFirstPart, "Insider", "tkrFakeCell");
                requestSplitsManager.ClearDataByMinMaxDate(baseDate, endDate, "SplitsAdd", "SplitsDBCM", "tkrFakeCell");
                switch (frequency)
                {
                    case KeyStatsCommonRequest.Frequency.daily:
                        requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDatePlusValue", "tkrFakeCell");
                        break;
                    case KeyStatsCommonRequest.Frequency.weekly:
                        requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDate", "tkrFakeCell");
                        requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsValue", "tkrFakeCell");
                        break;
                    default:
                        requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsExDate", "tkrFakeCell");
                        requestDividendsManager.ClearDataByMinMaxDate(baseDate, endDate, "DividendsAdd", "DividendsValue", "tkrFakeCell");
                        break;
                };
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            };
        }
        #endregion

        #region FormatLocalRawTSRequest

        /// <summary>
        /// Builds the main raw time-series request. The two arrays are parallel: position i of the
        /// first pairs with position i of the second, so both must keep the same length and order.
        /// At most one optional pair is added, chosen in the order EpsSurp, SalesSurp, Insider;
        /// with showSalesSurp and showInsider both true, for example, only the sales pair is added.
        /// For any initStateKey other than "TechnicalAnalysis", both arrays stay null and are
        /// passed as null.
        /// </summary>
        private string FormatLocalRawTSRequest(string initStateKey)
        {
            string[] additivePartOfOWKeys = null;
            string[] additivePartOfDBKeys = null;
            string rawRequest = null;
            if (initStateKey == "TechnicalAnalysis")
            {
                if (showEpsSurp)
                {
                    additivePartOfOWKeys = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "909", "1" };
                    additivePartOfDBKeys = new string[] { "PriceClose", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "PriceAndDividend", "EPSSurp" };
                }
                else
                {
                    if (showSalesSurp)
                    {
                        additivePartOfOWKeys = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "909", "501" };
                        additivePartOfDBKeys = new string[] { "PriceClose", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "PriceAndDividend", "SalesSurp" };
                    }
                    else
                    {
                        if (showInsider)
                        {
                            additivePartOfOWKeys = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "909", "1057" };
                            additivePartOfDBKeys = new string[] { "PriceClose", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "PriceAndDividend", "Insider" };
                        }
                        else
                        {
                            additivePartOfOWKeys = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "909" };
                            additivePartOfDBKeys = new string[] { "PriceClose", "PriceOpen", "PriceHigh", "PriceLow", "Volume", "PriceAndDividend" };
                        };
                    };
                };
            };
            // compareCode "NONE" is set on the value returned by context.Clone(), so this method
            // assigns nothing to context itself.
            ContextBase ctxBase = context.Clone();
            ctxBase.compareCode = "NONE";
            rawRequest = overlaysWrapper.PrepareRawTSRequest(additivePartOfOWKeys, additivePartOfDBKeys, initStateKey, ctxBase, null);
            return rawRequest;
        }

        /// <summary>
        /// Builds the request used on interval changes. It holds only the five base price and
        /// volume keys, paired with their "Interval" DB names, and uses compareCode "SP500MW". The
        /// state key gets a suffix, so "TechnicalAnalysis" becomes
        /// "TechnicalAnalysisIntervalChange".
        /// </summary>
        private string FormatLocalRawTSRequestForIntervalChange(string initStateKey)
        {
            string[] additivePartOfOWKeys = null;
            string[] additivePartOfDBKeys = null;
            string rawRequest = null;
            if (initStateKey == "TechnicalAnalysis")
            {
                additivePartOfOWKeys = new string[] { "901", "PriceOpen", "PriceHigh", "PriceLow", "Volume" };
                additivePartOfDBKeys = new string[] { "PriceCloseInterval", "PriceOpenInterval", "PriceHighInterval", "PriceLowInterval", "VolumeInterval" };
            };
            ContextBase ctxBase = context.Clone();
            ctxBase.compareCode = "SP500MW";

            rawRequest = overlaysWrapper.PrepareRawTSRequest(additivePartOfOWKeys, additivePartOfDBKeys, initStateKey + "IntervalChange", ctxBase, null);
            return rawRequest;
        }

        /// <summary>
        /// Requests only the close price pair, under the fixed state key "PMIIndicator" whatever
        /// initStateKey is; initStateKey decides only whether the arrays are filled.
        /// </summary>
        private string FormatLocalRawTSRequestForPMI(string initStateKey)
        {
            string[] additivePartOfOWKeys = null;
            string[] additivePartOfDBKeys = null;
            string rawRequest = null;
            if (initStateKey == "TechnicalAnalysis")
            {
                additivePartOfOWKeys = new string[] { "901" };
                additivePartOfDBKeys = new string[] { "PriceClose" };
            };
            ContextBase ctxBase = context.Clone();
            ctxBase.compareCode = "NONE";

            rawRequest = overlaysWrapper.PrepareRawTSRequest(additivePartOfOWKeys, additivePartOfDBKeys, "PMIIndicator", ctxBase, null);
            return rawRequest;
        }

        /// <summary>
        /// Reads an interval of the form "start;end", where the end part is optional. The frequency
        /// of the first part picks the settings, and monthly is used both for monthly and for any
        /// other frequency not listed.
        /// </summary>
        private void SetSetingsByIntervalFrequency(string interval)
        {
            // Split always returns at least one element, so parts[0] exists even when the string
            // has no separator.
            string[] parts = interval.Split(new char[] { ';' });
            switch (CommonFunctions.GetFrequencyByInterval(parts[0]))
            {
                case KeyStatsCommonRequest.Frequency.daily:
                    SetDailySetings();
                    break;
                case KeyStatsCommonRequest.Frequency.weekly:
                    SetWeeklySetings();
                    break;
                case KeyStatsCommonRequest.Frequency.monthly:
                    SetMonthlySetings();
                    break;
                default:
                    SetMonthlySetings();
                    break;
            };

            DateTime parsed;
            // If the first part parses, it becomes baseDate. A second part that parses becomes
            // endDate, one that does not resets endDate to today, and with no second part endDate
            // is left as it was. If the first part does not parse, baseDate is untouched and
            // endDate becomes today, so ClearChartByEndDate then returns without trimming.
            if (CommonFunctions.TryParseHistoryDate(parts[0], out parsed))
            {
                baseDate = parsed;
                if (parts.Length > 1)
                {
                    if (CommonFunctions.TryParseHistoryDate(parts[1], out parsed))
                    {
                        endDate = parsed;
                    }
                    else
                        endDate = DateTime.Today;
                }
            }
            else
                endDate = DateTime.Today;
        }

        /// <summary>
        /// Delegates to SetSetingsByIntervalFrequency, so the frequency and dates come from the
        /// interval string held in context.HistoryPeriod.
        /// </summary>
        private void SetSetingsByDaysIntervalFrequency(int countOfDays)
        {
            SetSetingsByIntervalFrequency(context.HistoryPeriod);
        }
        #endregion
    }
}
