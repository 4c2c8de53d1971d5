/*
 * Provides the base-holder overrides of a technical chart holder: theme colours, minimum width,
 * saving and restoring the view as an "OutRequest" XML description, export to a file, printing,
 * clipboard copy, edit mode, display and refresh. CreateDescriptionOfCurrentViewState turns
 * combo-box indexes into names and RestoreCurrentViewStateFromDescription maps those names back to
 * indexes, so both tables must keep the same order. ExportChartToFile restores a description,
 * displays, runs the update handler, exports, and clears the palette the restore may have set. The
 * methods share context.HistoryPeriod, baseDate, whoI, paletteForExternalRequest and the combo
 * boxes and numeric parameter controls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using System.Xml;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Drawing;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;
using static DorteRo.ContextBase;

namespace DorteRo.PriceActions.Technical
{
    public partial class DorveraRanksTechnicalAnalisisHolder : BaseHolderControl
    {
        #region Base Holder Methods

        public override void SetThemesAndColorPalette()
        {
            Color color = CommonFunctions.commonPalete.backColor;
            // Report copies use the report palette so the printed output follows the report theme
            // rather than the screen theme.
            if(whoI == whoIam.partOfReport)  color = CommonFunctions.commonReportPalete.backColor;

            // Every tool gets the back colour in its shared appearance, and also in its instance
            // appearance when InstanceProps is not null.
            for (int i = 0; i < ToolbarsManager.Tools.Count; i++)
            {
                ToolsCollectionBase tools = ToolbarsManager.Tools;
                
                tools[i].SharedProps.AppearancesSmall.Appearance.BackColor = color;                
                tools[i].SharedProps.AppearancesSmall.Appearance.BackColorDisabled = color;
                if (tools[i].InstanceProps != null)
                {
                    tools[i].InstanceProps.AppearancesSmall.Appearance.BackColor = color;
                    tools[i].InstanceProps.AppearancesSmall.Appearance.BackColorDisabled = color;
                }
            }
            // The toolbar manager and top panel get the same colour as the tools, so the strip
            // shows no seams.
            ToolbarsManager.Appearance.BackColor = color;

            topPanel.BackColor = color;

            // Series colours always come from the screen palette, even in a report copy; only the
            // back colour and the chart palette switch to the report palette.
            label2.ForeColor = CommonFunctions.commonPalete.taPriceColor;

            line1.Color = CommonFunctions.commonPalete.taPriceColor;
            candle1.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
            candle2.Brush.Color = CommonFunctions.commonPalete.taPriceColor;

            //Manage Indicators and overlays
            line2.Color = CommonFunctions.commonPalete.taOverlayIColor;
            line3.Color = CommonFunctions.commonPalete.taOverlayIColor;
            line4.Color = CommonFunctions.commonPalete.taOverlayIColor;
            points1.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIColor;

            line5.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            line6.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            line7.Color = CommonFunctions.commonPalete.taOverlayIIColor;
            points2.Pointer.Brush.Color = CommonFunctions.commonPalete.taOverlayIIColor;

            // Both candle series get the same high-low and up/down close colours, so switching
            // between them keeps the same look.
            candle2.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
            candle1.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
            candle2.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
            candle1.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
            candle2.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
            candle1.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;

            // The palette choice here has to match the back colour chosen above, so the chart and
            // toolbars use the same theme.
            SetPaletteToChart(topChart, (whoI != whoIam.partOfReport ? CommonFunctions.commonPalete : CommonFunctions.commonReportPalete), false);
        }

        public override int GetMinimumDimention()
        {
            // The 10 pixels of slack keep the first toolbar from being clipped at the minimum
            // width.
            return ToolbarsManager.Toolbars[0].Width + 10;
        }

        public override void RestoreCurrentViewStateFromDescription(XmlNode description)
        {
            //Set default state
            priceTypeCB.SelectedIndex = 2; //Line
            secondOverlayCB.SelectedIndex = 0; //None
            firstOverlayCB.SelectedIndex = 2; //EMA
            secondIndCB.SelectedIndex = 0;
            // The second indicator box is hidden on every restore.
            secondIndCB.Visible = false;
            firstIndCB.SelectedIndex = 12; //PMI

            // With no description the method returns here, and context, baseDate and the frequency
            // settings stay as they were.
            if (description == null) return;

            string historyValue = String.Empty,
                viewIdValue = String.Empty,
                firstOverlayValue = String.Empty,
                secondOverlayValue = String.Empty,
                firstIndValue = String.Empty,
                secondIndValue = String.Empty,
                paletteName = String.Empty;

            XmlNode node = null;

            // dateToDay keeps the time of day, so YEAR1, for example, gives a base date exactly
            // one year before the current moment.
            DateTime baseDate = ConstantsHolder.standardMinimumDate, dateToDay = DateTime.Now;
                      
            //History
            node = description.SelectSingleNode("OutRequest/history");
            // An empty or blank history node counts as missing and takes the else branch.
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                historyValue = node.InnerText.Trim();
                // The frequency is set from the raw history value here, and the default branch
                // below may set it again from the original-case value or fall back to three years.
                SetSetingsByIntervalFrequency(historyValue.ToUpper());
                
                // Matching is on the upper-cased value, so "year10" and "YEAR10" both set the base
                // date ten years back; the named cases never write context.HistoryPeriod, only the
                // default branch does.
                switch (historyValue.ToUpper())
                {
                    case "YEAR1":
                        {
                            baseDate = dateToDay.AddYears(-1);
                            break;
                        }
                    case "YEAR2":
                        {
                            baseDate = dateToDay.AddYears(-2);
                            break;
                        }
                    case "YEAR3":
                        {
                            baseDate = dateToDay.AddYears(-3);
                            break;
                        }
                    // Five years is the only named period that also switches to weekly settings,
                    // in addition to the general frequency setting above.
                    case "YEAR5":
                        {
                            SetWeeklySetings();
                            baseDate = dateToDay.AddYears(-5);
                            break;
                        }
                    case "YEAR10":
                        {
                            baseDate = dateToDay.AddYears(-10);
                            break;
                        }
                    case "YEAR15":
                        {
                            baseDate = dateToDay.AddYears(-15);
                            break;
                        }
                    case "YEAR20":
                        {
                            baseDate = dateToDay.AddYears(-20);
                            break;
                        }
                    case "YEAR25":
                        {
                            baseDate = dateToDay.AddYears(-25);
                            break;
                        }
                    case "YEAR30":
                        {
                            baseDate = dateToDay.AddYears(-30);
                            break;
                        }
                    case "MAX":
                        {
                            // MAX uses the custom minimum date, not the standard minimum the local
                            // started with.
                            baseDate = ConstantsHolder.standardCustomMinimumDate;
                            break;
                        }
						default:
							{
								// Any other value is treated as a custom range whose first
								// ";"-separated part is a start date, e.g. "2010-01-01;..." starts
								// the chart at that date. If that part is not a valid date, the
								// view falls back to three years.
								string[] parts = historyValue.Split(';');
								// Split always returns at least one element, so parts[0] exists
								// even for a value without ";".
								if (CommonFunctions.TryParseHistoryDate(parts[0], out DateTime savedFrom))
								{
									// The period is stored lower-cased in the context, while the
									// frequency is derived from the value in its original case.
									context.HistoryPeriod = historyValue.ToLower();
									this.SetSetingsByIntervalFrequency(historyValue);
									baseDate = savedFrom;
								}
								else
								{
									context.HistoryPeriod = "year3";
									baseDate = dateToDay.AddYears(-3);
									SetSetingsByIntervalFrequency("YEAR3");
								}
								break;
							}
                }
                // The field receives the local only after the switch, so every branch above
                // decides the base date.
                this.baseDate = baseDate;
            }
            else
            {
                // With no history node, baseDate keeps the standard minimum date while the
                // frequency settings follow three years.
                this.baseDate = baseDate;
                SetSetingsByIntervalFrequency("YEAR3");
            }

            //ViewId
            node = description.SelectSingleNode("OutRequest/viewId");
            // A missing or blank view id restores as a line chart.
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                viewIdValue = node.InnerText.Trim();                
            }
            else
            {
                viewIdValue = "Line";
            }

            //Overlay 1
            node = description.SelectSingleNode("OutRequest/overlayOne");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                // With no overlayOne node the first overlay keeps the EMA default from the top of
                // the method.
                firstOverlayValue = node.InnerText.Trim();
                // Overlay names are matched case-insensitively. An unknown first overlay leaves
                // the EMA default in place, while an unknown second overlay is reset to None.
                switch (firstOverlayValue.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        {
                            // The index must stay aligned with the order of names written by
                            // CreateDescriptionOfCurrentViewState, so SIMPLEMOVAVG maps to 1 both
                            // ways.
                            firstOverlayCB.SelectedIndex = 1;

                            // Each parameter node is read only when present and not blank, and
                            // SetParameterValue ignores values it cannot parse or that fall out of
                            // range.
                            node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                            break;
                        }
                    case "EXPMOVAVG":
                        {
                            firstOverlayCB.SelectedIndex = 2;
                          
                            node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                            break;
                        }                       
                    case "BOLLINGERBAND":
                        {
                            // Bollinger bands read three parameter slots and the parabolic SAR
                            // reads two; the other overlays read one and the Hilbert trendline
                            // none.
                            firstOverlayCB.SelectedIndex = 3;
                            node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm1, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayOneParam2");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm2, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayOneParam3");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm3, node.InnerText.Trim());
                            break;
                        }
                    case "LINEARREGRESSION":
                        {
                            firstOverlayCB.SelectedIndex = 4;

                            node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm1, node.InnerText.Trim());
                            break;
                        }
                    // This overlay takes no parameters, so none are read.
                    case "HILBERTTRENDLINE":
                        {
                            firstOverlayCB.SelectedIndex = 5;
                            break;
                        }
                    case "PARABOLICSAR":
                        {
                            firstOverlayCB.SelectedIndex = 6;
                            node = description.SelectSingleNode("OutRequest/overlayOneParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm1, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayOneParam2");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(firstOvrPrm2, node.InnerText.Trim());
                            break;
                        }
                }
            }

            //Overlay 2
            node = description.SelectSingleNode("OutRequest/overlayTwo");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                secondOverlayValue = node.InnerText.Trim();
                // The second overlay uses the same name-to-index table as the first and reads the
                // overlayTwo parameter slots.
                switch (secondOverlayValue.ToUpper())
                {
                    case "SIMPLEMOVAVG":
                        {
                            secondOverlayCB.SelectedIndex = 1;

                            node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                            break;
                        }
                    case "EXPMOVAVG":
                        {
                            secondOverlayCB.SelectedIndex = 2;
                           
                            node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                            break;
                        }
                    case "BOLLINGERBAND":
                        {
                            secondOverlayCB.SelectedIndex = 3;
                            node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm1, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm2, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayTwoParam3");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm3, node.InnerText.Trim());
                            break;
                        }                                           
                    case "LINEARREGRESSION":
                        {
                            secondOverlayCB.SelectedIndex = 4;

                            node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm1, node.InnerText.Trim());
                            break;
                        }
                    case "HILBERTTRENDLINE":
                        {
                            secondOverlayCB.SelectedIndex = 5;
                            break;
                        }
                    case "PARABOLICSAR":
                        {
                            secondOverlayCB.SelectedIndex = 6;
                            node = description.SelectSingleNode("OutRequest/overlayTwoParam1");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm1, node.InnerText.Trim());

                            node = description.SelectSingleNode("OutRequest/overlayTwoParam2");
                            if (node != null && node.InnerText.Trim() != String.Empty) 
                                SetParameterValue(secondOvrPrm2, node.InnerText.Trim());
                            break;
                        }
						default:
							{
								secondOverlayCB.SelectedIndex = 0;
								break;
							}

                }
            }
            else
            {
                // A missing second overlay node also resets it to None.
                secondOverlayCB.SelectedIndex = 0;
            }

            //Indicator 1
            firstIndCB.SelectedIndex = 12; //PMI
            
            //Indicator 2
            secondIndCB.SelectedIndex = 0; //None

            //Set indicators state
            firstIndState = IndicatorType.indPMI;
            // The enum states are kept in step with the combo indexes: index 12 goes with indPMI
            // and index 0 with indNone.
            secondIndState = IndicatorType.indNone;                       

            // Any unrecognised view id falls back to the line chart, index 2.
            switch (viewIdValue.ToUpper())
            {
                case "CANDLESTICKS":
                    {
                        priceTypeCB.SelectedIndex = 0;
                        break;
                    }
                case "OHLC":
                    {
                        priceTypeCB.SelectedIndex = 1;
                        break;
                    }
                case "LINE":
                    {
                        priceTypeCB.SelectedIndex = 2;
                        break;
                    }
					default:
						{
							priceTypeCB.SelectedIndex = 2;
							break;
						}
            }

            node = description.SelectSingleNode("OutRequest/paletteName");
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                // The palette is built only when a name is given, and it stays in
                // paletteForExternalRequest until ExportChartToFile clears it after exporting.
                paletteName = node.InnerText.Trim();
                this.paletteForExternalRequest = new Palette();
                this.paletteForExternalRequest.InitPalette(paletteName, true);
            }

            //Header
            node = description.SelectSingleNode("OutRequest/headerVisible");
            // Header and legend are only ever hidden from the description; any value other than
            // "false" leaves their current visibility unchanged.
            if (node != null && node.InnerText.Trim() != String.Empty && node.InnerText.Trim().ToLower() == "false")
            {
                topChart.Header.Visible = false;                
            }

            //Legend
            node = description.SelectSingleNode("OutRequest/legendVisible");
            if (node != null && node.InnerText.Trim() != String.Empty && node.InnerText.Trim().ToLower() == "false")
            {
                topChart.Legend.Visible = false;
            }

            //Bottom Labels Angle
            node = description.SelectSingleNode("OutRequest/bottomLabelsAngle");
            // A blank angle node leaves the current angle unchanged; only a non-blank value that
            // fails to parse sets it to 0.
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                // An unparsable angle leaves angle at 0, so the bottom labels end up unrotated
                // rather than keeping their previous angle.
                int angle = 0;
                int.TryParse(node.InnerText.Trim(), out angle);
                topChart.Axes.Bottom.Labels.Angle = angle;
            }
        }

        public override string CreateDescriptionOfCurrentViewState()
        {
            // The restore looks elements up by path, so their order here is free, but each element
            // name must match the path read there.
            StringBuilder description = new StringBuilder();

            //Start Out Request
            description.Append("<OutRequest>");

            //History
            description.AppendFormat("<history>{0}</history>", context.HistoryPeriod);

            //View Id
            string viewIdValue = null;
            // An out-of-range index is saved as "OHLC", but restoring an unknown view id produces
            // a line chart, so such a state does not round-trip.
            switch (priceTypeCB.SelectedIndex)
            {
                case 0:
                    {
                        viewIdValue = "Candlesticks";
                        break;
                    }
                case 1:
                    {
                        viewIdValue = "OHLC";
                        break;
                    }
                case 2:
                    {
                        viewIdValue = "Line";
                        break;
                    }
					default:
						{
							viewIdValue = "OHLC";
							break;
						}
            }
            description.AppendFormat("<viewId>{0}</viewId>", viewIdValue);

            //Volume View
            description.AppendFormat("<volumeView>{0}</volumeView>", volumeCheckBox.Checked.ToString());

            //First Overlay
            string firstOverlayValue = null;
            // Names are written in mixed case and the restore upper-cases them before matching, so
            // "SimpleMovAvg" comes back as index 1. "NONE" has no case there, so a saved None
            // leaves the first overlay at the EMA default, while the second overlay's default
            // branch resets it to None.
            switch (firstOverlayCB.SelectedIndex)
            {
                case 0:
                    {
                        firstOverlayValue = "NONE";
                        break;
                    }
                case 1:
                    {
                        firstOverlayValue = "SimpleMovAvg";
                        break;
                    }
                case 2:
                    {
                        firstOverlayValue = "ExpMovAvg";
                        break;
                    }
                case 3:
                    {
                        firstOverlayValue = "BollingerBand";
                        break;
                    }
                case 4:
                    {
                        firstOverlayValue = "LinearRegression";
                        break;
                    }
                case 5:
                    {
                        firstOverlayValue = "HilbertTrendline";
                        break;
                    }
                case 6:
                    {
                        firstOverlayValue = "ParabolicSAR";
                        break;
                    }
					default:
						{
							firstOverlayValue = "NONE";
							break;
						}
            }
            description.AppendFormat("<overlayOne>{0}</overlayOne>", firstOverlayValue);
            // All three parameter slots are always written, even for overlays that use fewer, so a
            // restore can read whichever slots the chosen overlay needs.
            description.AppendFormat("<overlayOneParam1>{0}</overlayOneParam1>", firstOvrPrm1.Value);
            description.AppendFormat("<overlayOneParam2>{0}</overlayOneParam2>", firstOvrPrm2.Value);
            description.AppendFormat("<overlayOneParam3>{0}</overlayOneParam3>", firstOvrPrm3.Value);

            //Second Overlay
            string secondOverlayValue = null;
            // Same index table as the first overlay, so saving and restoring a second overlay
            // keeps the index it had.
            switch (secondOverlayCB.SelectedIndex)
            {
                case 0:
                    {
                        secondOverlayValue = "NONE";
                        break;
                    }
                case 1:
                    {
                        secondOverlayValue = "SimpleMovAvg";
                        break;
                    }
                case 2:
                    {
                        secondOverlayValue = "ExpMovAvg";
                        break;
                    }
                case 3:
                    {
                        secondOverlayValue = "BollingerBand";
                        break;
                    }
                case 4:
                    {
                        secondOverlayValue = "LinearRegression";
                        break;
                    }
                case 5:
                    {
                        secondOverlayValue = "HilbertTrendline";
                        break;
                    }
                case 6:
                    {
                        secondOverlayValue = "ParabolicSAR";
                        break;
                    }
					default:
						{
							secondOverlayValue = "NONE";
							break;
						}
            }
            description.AppendFormat("<overlayTwo>{0}</overlayTwo>", secondOverlayValue);
            description.AppendFormat("<overlayTwoParam1>{0}</overlayTwoParam1>", secondOvrPrm1.Value);
            description.AppendFormat("<overlayTwoParam2>{0}</overlayTwoParam2>", secondOvrPrm2.Value);
            description.AppendFormat("<overlayTwoParam3>{0}</overlayTwoParam3>", secondOvrPrm3.Value);


            //First Indicator
            string firstIndValue = null;
            // The index order here (0 None to 12 PMI) must match the item order of the indicator
            // combo box.
            switch (firstIndCB.SelectedIndex)
            {
                case 0:
                    {
                        firstIndValue = "NONE";
                        break;
                    }
                case 1:
                    {
                        firstIndValue = "RSI";
                        break;
                    }
                case 2:
                    {
                        firstIndValue = "MACD";
                        break;
                    }
                case 3:
                    {
                        firstIndValue = "PPO";
                        break;
                    }
                case 4:
                    {
                        firstIndValue = "CCI";
                        break;
                    }
                case 5:
                    {
                        firstIndValue = "ROC";
                        break;
                    }
                case 6:
                    {
                        firstIndValue = "ULTOSC";
                        break;
                    }
                case 7:
                    {
                        firstIndValue = "TRIX";
                        break;
                    }
                case 8:
                    {
                        firstIndValue = "STOCHF";
                        break;
                    }
                case 9:
                    {
                        firstIndValue = "AROON";
                        break;
                    }
                case 10:
                    {
                        firstIndValue = "AROONOSC";
                        break;
                    }
                case 11:
                    {
                        firstIndValue = "WilliamsR";
                        break;
                    }
                case 12:
                    {
                        firstIndValue = "PMI";
                        break;
                    }
					default:
						{
							firstIndValue = "NONE";
							break;
						}
            }
            // All three indicator parameter slots are written whatever the indicator, in the same
            // way as the overlays.
            description.AppendFormat("<indicatorOne>{0}</indicatorOne>", firstIndValue);
            description.AppendFormat("<indicatorOneParam1>{0}</indicatorOneParam1>", firstIndPrm1.Value);
            description.AppendFormat("<indicatorOneParam2>{0}</indicatorOneParam2>", firstIndPrm2.Value);
            description.AppendFormat("<indicatorOneParam3>{0}</indicatorOneParam3>", firstIndPrm3.Value);

            //Second Indicator
            string secondIndValue = null;
            switch (secondIndCB.SelectedIndex)
            {
                case 0:
                    {
                        secondIndValue = "NONE";
                        break;
                    }
                case 1:
                    {
                        secondIndValue = "RSI";
                        break;
                    }
                case 2:
                    {
                        secondIndValue = "MACD";
                        break;
                    }
                case 3:
                    {
                        secondIndValue = "PPO";
                        break;
                    }
                case 4:
                    {
                        secondIndValue = "CCI";
                        break;
                    }
                case 5:
                    {
                        secondIndValue = "ROC";
                        break;
                    }
                case 6:
                    {
                        secondIndValue = "ULTOSC";
                        break;
                    }
                case 7:
                    {
                        secondIndValue = "TRIX";
                        break;
                    }
                case 8:
                    {
                        secondIndValue = "STOCHF";
                        break;
                    }
                case 9:
                    {
                        secondIndValue = "AROON";
                        break;
                    }
                case 10:
                    {
                        secondIndValue = "AROONOSC";
                        break;
                    }
                case 11:
                    {
                        secondIndValue = "WilliamsR";
                        break;
                    }
                case 12:
                    {
                        secondIndValue = "PMI";
                        break;
                    }
					default:
						{
							secondIndValue = "NONE";
							break;
						}
            }
            description.AppendFormat("<indicatorTwo>{0}</indicatorTwo>", secondIndValue);
            description.AppendFormat("<indicatorTwoParam1>{0}</indicatorTwoParam1>", secondIndPrm1.Value);
            description.AppendFormat("<indicatorTwoParam2>{0}</indicatorTwoParam2>", secondIndPrm2.Value);
            description.AppendFormat("<indicatorTwoParam3>{0}</indicatorTwoParam3>", secondIndPrm3.Value);

            //header
            description.AppendFormat("<headerVisible>{0}</headerVisible>", topChart.Header.Visible.ToString());

            //Legend
            description.AppendFormat("<legendVisible>{0}</legendVisible>", topChart.Legend.Visible.ToString());

            //Bottom labels angle
            description.AppendFormat("<bottomLabelsAngle>{0}</bottomLabelsAngle>", topChart.Axes.Bottom.Labels.Angle.ToString());

            //End Out Request
            description.Append("</OutRequest>");

            return description.ToString();
        }
        
        public override void ExportChartToFile(ActionDescription ad, XmlDocument description)
        {
            // A null description returns at once, with no restore and no export.
            if (description == null) return;

            XmlNode node = null;

            // The description document is handed over through the parent of its root element, so
            // the "OutRequest/..." paths used during restore resolve from the document level.
            RestoreCurrentViewStateFromDescription(description.DocumentElement.ParentNode);

            //Get output file
            node = description.SelectSingleNode("OutRequest/outFile");
            // Without an outFile node the view is still restored, but nothing is displayed or
            // exported, and any palette loaded by the restore is not cleared.
            if (node != null && node.InnerText.Trim() != String.Empty)
            {
                string outFile = node.InnerText.Trim();
                //do "Display" to be sure that all parameters are correct
                Display(ad);
                //now press update button
                updateButton_Click(null, null);
                //export to file
                DoExportChartToFile(ad, outFile, topChart, description);
                //Set null paletteForExternalRequest
                this.paletteForExternalRequest = null;
            }
        }

        public override void  AfterDoDisplayAction()
        {
            // The update handler is called with null sender and event arguments here and in
            // ExportChartToFile, so it must not rely on either.
            updateButton_Click(null, null);
        }

        #region Supported Methods
        private void SetParameterValue(NumericUpDown param,string value)
        {
            decimal dblValue= new Decimal();            
            // Values that do not parse, or that fall outside the control's Minimum..Maximum range,
            // are ignored silently and the current value is kept, e.g. "500" on a control with a
            // maximum of 200 changes nothing.
            if (Decimal.TryParse(value, out dblValue))
            {
                // Both bounds are inclusive, so a value equal to Maximum is accepted.
                if (dblValue >= param.Minimum && dblValue <= param.Maximum)
                    param.Value = dblValue;
            }
        }

        /// <summary>
        /// Frequencies other than monthly, weekly or daily are ignored.
        /// </summary>
        private void SetExternalFrequency(string freq)
        {
            // A null freq throws on ToUpper, so callers must pass a string.
            switch (freq.ToUpper())
            {
                case "MONTHLY":
                    {
                        SetMonthlySetings();
                        break;
                    }
                case "WEEKLY":
                    {
                        SetWeeklySetings();
                        break;
                    }
                case "DAILY":
                    {
                        SetDailySetings();
                        break;
                    }
            }
        }

        #endregion
        #endregion

        #region Strategies
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            // Only the first area flag is set, matching DoCopyToClipBoard, which copies the chart
            // only for the top-left flag.
            clipboardSelection.InitView(true, false, false, false, "Chart", "", "", "");
        }

        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            // The header and subheader text are saved first so they can be restored after
            // printing; the subheader is folded into the second header line for the printed copy
            // only.
            string tmpHeaderText = string.Copy(topChart.Header.Lines[1]);
            // The header needs at least two lines and the subheader at least one, or this indexing
            // throws before the try block is reached.
            string tmpSubHeaderText = string.Copy(topChart.SubHeader.Lines[0]);
            
            // Any exception while drawing is caught and dropped, so the caller gets no sign that
            // printing failed.
            try
            {
                // The subheader is joined to the second header line with two spaces and then
                // blanked, so the printed copy shows it once.
                topChart.Header.Lines[1] = tmpHeaderText + "  " + tmpSubHeaderText; 
                topChart.SubHeader.Lines[0] = "";                
                topChart.Chart.Draw(graphics, place);             
            }
            catch (Exception)
            {
            }
            // The restore runs after the try/catch, so the on-screen header and subheader come
            // back even when drawing to the print surface throws.
            topChart.Header.Lines[1] = tmpHeaderText;
            topChart.SubHeader.Lines[0] = tmpSubHeaderText;
        }

        public override void CopyToClipBoard()
        {
            // The same area flags as InitClipboardSelection, so only the chart area is copied.
            CopyToClipBoard(true, false, false, false);
        }

        public override void DoCopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            IntPtr bitmap = IntPtr.Zero;            
            // Only the top-left area maps to the chart; the other flags copy nothing.
            if (topLeft)
            {
                bitmap = topChart.Handle;
                // The image is taken at the chart's current on-screen width and height.
                CommonFunctions.CopyToClipboard(topChart.Handle, topChart.Width,topChart.Height, true);                
            }           
        }

        public override void StartEdit()
        {
            this.ToolbarsManager.Visible = true;
            // The control panel is hidden in edit mode too; editing uses the indicators and
            // overlays panel instead.
            panelControls.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = true;
            // The click handler is attached on every StartEdit and detached in EndEdit; these
            // calls must stay paired, or clicks would be handled more than once.
            this.topChart.Click += new EventHandler(this.topChart_Click);
        }

        public override void EndEdit()
        {
            this.ToolbarsManager.Visible = false;
            panelControls.Visible = false;
            // The separator is hidden only here and is not shown again by StartEdit.
            toolStripSeparator1.Visible = false;
            panelManageSetIndicatorsAndOverlays.Visible = false;
            // Removing with a new delegate instance works because delegates compare equal when
            // target and method match, so this detaches the handler added in StartEdit.
            this.topChart.Click -= new EventHandler(this.topChart_Click);
        }

        public override void Display(ActionDescription ad)
        {
            this.action = ad;
            // A checked three-year item forces the period to YEAR3, and the "def" placeholder
            // becomes ten years when that item is not checked.
            if(years3ToolStripMenuItem.Checked && context.HistoryPeriod != "YEAR3") context.HistoryPeriod = "YEAR3";
            else if(!years3ToolStripMenuItem.Checked && context.HistoryPeriod == "def") context.HistoryPeriod = "YEAR10";

            DoDisplay();
        }

        public override void RefreshByContext(bool putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory)
            {
                // History and statistics steps are recorded only when putToHistory is set; step
                // stays null otherwise, and FinishStep is guarded by the same flag.
                mainForm.executeManager.AddHistory(action, context);            
                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            InitRequests(action.initStateKey);
            // Reapplying the checked history item rebuilds the chart from the newly initialised
            // requests.
            ToolStripMenuItem selection = FindHistoryCheckedItem(); //find default item
            // The handler receives the checked item as sender and null event arguments.
            this.setHistoryBaseDateToolStripMenuItem_Clicked(selection, null);
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }

        public override void SetWhoIState(whoIam value)
        {
            this.whoI = value;
            // Embedded copies in reports and custom views never show the control panel, and the
            // view menu appears only in reports.
            if (whoI == whoIam.partOfReport || whoI == whoIam.partOfCustomView || whoI == whoIam.partOfCustomViewOnDesignTime) this.panelControls.Visible = false;
            // The view menu is set on every call, so it tracks the current state.
            viewToolStripMenuItem.Visible = (whoI == whoIam.partOfReport);
        }
        #endregion
    }
}
