using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using static DorteRo.ContextBase;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;
using Steema.TeeChart;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;
using DorteRo.Constants;
using DorteRo.MFKeyCenter;
using DorteRo.Properties;
using DorteRo.commonGUI;
using System.ComponentModel.Design;
using Microsoft.Win32;
using System.Xml.Serialization;
using Steema.TeeChart.Functions;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinExplorerBar;
using System.Data.Common;
using ZBaseWrapper.CommonParts.LANSAROTextBox;
using Infragistics.Win;
using System.Diagnostics.Eventing.Reader;
using System.Data.SqlClient;
using System.Xml.Schema;
using FarPoint.Win.Spread;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using TicTacTec.TA.Library;
using ZBaseWrapper.CommonParts.ZRSTextBox;
using System.DirectoryServices;
using Steema.TeeChart.Drawing;
using Steema.TeeChart.VectorColor;
using Newtonsoft.Json.Serialization;
using DorteRo.CustomChart;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinGrid;
using FarPoint.Win;
using System.Drawing.Printing;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread.RichText;
using Infragistics.Win.UltraWinDock;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Members this holder calls that stand in a sibling holder of the same family; joined here.
	/// </summary>
	public partial class CustomChartIAFundamentalHistoryHolder
	{
		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.9.cs)

        /// <summary>
        /// The selected combo index is also used as an index into
        /// displayIntervalChangeToolStripMenuItem.DropDownItems. The two lists must therefore stay
        /// in the same order and length.
        /// </summary>
        private void SetParamsAndUpdateTech()
        {
            try
            {
                if (comboBoxPriceSeries.Items.Count > 0 && comboBoxPriceSeries.SelectedIndex >= 0
                     && comboBoxPriceSeries.SelectedIndex < comboBoxPriceSeries.Items.Count)
                {
                    Cursor = Cursors.WaitCursor;

                    string currentMainitemTag = (string)displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Tag;

                    currentTechnicalMainKey = currentMainitemTag;
                    currentTechnicalTitle = (displayIntervalChangeToolStripMenuItem.DropDownItems[comboBoxPriceSeries.SelectedIndex].Text);

                    // The case numbers follow the item order in the combo box. An index of -1 or
                    // any value out of range falls to default and means no overlay. The second
                    // overlay and both indicator switches use the same rule.
                    switch (firstOverlayCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            firstOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            firstOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            firstOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            firstOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            firstOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            firstOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            firstOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                    }

                    switch (secondOverlayCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            secondOverlayState = ContextBase.OverlayType.ovNone;
                            break;
                        case 1:
                            secondOverlayState = ContextBase.OverlayType.ovSMA;
                            break;
                        case 2:
                            secondOverlayState = ContextBase.OverlayType.ovEMA;
                            break;
                        case 3:
                            secondOverlayState = ContextBase.OverlayType.ovBollingerBand;
                            break;
                        case 4:
                            secondOverlayState = ContextBase.OverlayType.ovLinRegr;
                            break;
                        case 5:
                            secondOverlayState = ContextBase.OverlayType.ovHTTrendLine;
                            break;
                        case 6:
                            secondOverlayState = ContextBase.OverlayType.ovSAR;
                            break;
                    }

                    // Indicator combo order, from 1 to 12: RSI, MACD, PPO, CCI, ROC, ULTOSC, TRIX,
                    // STOCHF, AROON, AROONOSC, WilliamsR, PMI.
                    switch (firstIndCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            firstIndState = ContextBase.IndicatorType.indNone;
                            break;
                        case 1:
                            firstIndState = ContextBase.IndicatorType.indRSI;
                            break;
                        case 2:
                            firstIndState = ContextBase.IndicatorType.indMACD;
                            break;
                        case 3:
                            firstIndState = ContextBase.IndicatorType.indPPO;
                            break;
                        case 4:
                            firstIndState = ContextBase.IndicatorType.indCCI;
                            break;
                        case 5:
                            firstIndState = ContextBase.IndicatorType.indROC;
                            break;
                        case 6:
                            firstIndState = ContextBase.IndicatorType.indULTOSC;
                            break;
                        case 7:
                            firstIndState = ContextBase.IndicatorType.indTRIX;
                            break;
                        case 8:
                            firstIndState = ContextBase.IndicatorType.indSTOCHF;
                            break;
                        case 9:
                            firstIndState = ContextBase.IndicatorType.indAROON;
                            break;
                        case 10:
                            firstIndState = ContextBase.IndicatorType.indAROONOSC;
                            break;
                        case 11:
                            firstIndState = ContextBase.IndicatorType.indWilliamsR;
                            break;
                        case 12:
                            firstIndState = ContextBase.IndicatorType.indPMI;
                            break;
                    }

                    switch (secondIndCB.SelectedIndex)
                    {
                        default:
                        case 0:
                            secondIndState = ContextBase.IndicatorType.indNone;
                            break;
                        case 1:
                            secondIndState = ContextBase.IndicatorType.indRSI;
                            break;
                        case 2:
                            secondIndState = ContextBase.IndicatorType.indMACD;
                            break;
                        case 3:
                            secondIndState = ContextBase.IndicatorType.indPPO;
                            break;
                        case 4:
                            secondIndState = ContextBase.IndicatorType.indCCI;
                            break;
                        case 5:
                            secondIndState = ContextBase.IndicatorType.indROC;
                            break;
                        case 6:
                            secondIndState = ContextBase.IndicatorType.indULTOSC;
                            break;
                        case 7:
                            secondIndState = ContextBase.IndicatorType.indTRIX;
                            break;
                        case 8:
                            secondIndState = ContextBase.IndicatorType.indSTOCHF;
                            break;
                        case 9:
                            secondIndState = ContextBase.IndicatorType.indAROON;
                            break;
                        case 10:
                            secondIndState = ContextBase.IndicatorType.indAROONOSC;
                            break;
                        case 11:
                            secondIndState = ContextBase.IndicatorType.indWilliamsR;
                            break;
                        case 12:
                            secondIndState = ContextBase.IndicatorType.indPMI;
                            break;
                    }

                    // The button text is only ever set to "Update Tech" here. It is never set back
                    // when everything is cleared.
                    if (firstOverlayState != ContextBase.OverlayType.ovNone || secondOverlayState != ContextBase.OverlayType.ovNone || firstIndState != ContextBase.IndicatorType.indNone
                        || secondIndState != ContextBase.IndicatorType.indNone || volumeCheckBox.Checked)
                    {
                        updateButton.Text = "Update Tech";
                    }
                }


            }
            finally
            {
                Cursor = Cursors.Default;
            }

        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        /// <summary>
        /// Hides the interval panel and markers and drops every response array. A later open must
        /// call PrepareIntervalPriceData again.
        /// </summary>
        private void ClearIntervalChange()
        {
            intervalChangeIsDisplayed = false;

            colorLineRight.Active = false;
            colorLineLeft.Active = false;
            topChart.Cursor = Cursors.Default;

            panelIntervalChange.Visible = false;
            panelIntervalChange.SendToBack();

            reqDateClose = null;
            reqValueClose = null;
            reqPriceOpenValue = null;
            reqPriceHighValue = null;
            reqPriceLowValue = null;
            reqDateValueCloseSP500 = null;
            reqValueCloseSP500 = null;
            reqVolumeValue = null;
            reqVolumeDate = null;
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        private void InitIntervalChangeView(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                    ((ToolStripMenuItem)displayIntervalChangeToolStripMenuItem.DropDownItems[i]).Checked = false;
                }
                string keyMain = null;
                ToolStripMenuItem toolMenu = sender as ToolStripMenuItem;
                // This runs either from a menu item carrying a series key in Tag, or as a refresh
                // of the interval already shown through currentIntervalMainKey. With neither,
                // nothing changes apart from the unchecked menu items.
                if ((toolMenu != null && toolMenu.Tag != null) || currentIntervalMainKey != null)
                {
                    this.Cursor = Cursors.WaitCursor;
                    if (toolMenu != null && toolMenu.Tag != null)
                    {
                        ClearCheckedMarks();
                        toolMenu.Checked = true;
                        keyMain = (string)toolMenu.Tag;
                        currentIntervalMainKey = keyMain;
                    }
                    else
                    {
                        keyMain = currentIntervalMainKey;
                    }

                    // The markers are placed only when the key exists. The code below still
                    // indexes dictOfMainSeries with keyMain, so keyMain has to be a key of that
                    // dictionary.
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        // The right marker sits at the last X value of the series. The left marker
                        // sits at the midpoint of the X range. For example, if MinX is 10 and MaxX
                        // is 30, the left marker goes at 20. The initial interval is therefore the
                        // later half of the data.
                        double colorValue = dictOfMainSeries[keyMain].MaxXValue();
                        colorLineRight.Value = colorValue;
                        colorValue = dictOfMainSeries[keyMain].MinXValue() + (dictOfMainSeries[keyMain].MaxXValue() - dictOfMainSeries[keyMain].MinXValue()) / 2;
                        colorLineLeft.Value = colorValue;
                    }
                    colorLineRight.Active = true;
                    colorLineLeft.Active = true;
                    // The panel is centred horizontally and sits on the bottom edge of the chart.
                    this.panelIntervalChange.Left = topChart.Width / 2 - panelIntervalChange.Width / 2;
                    this.panelIntervalChange.Top = topChart.Height - this.panelIntervalChange.Height;

                    PrepareIntervalPriceData(keyMain);

                    string addText = null;
                    // The label shows the part of the series title before "Price". For example,
                    // "XYZ Price" shows "XYZ ". If the title has no "Price", the label is cleared.
                    int index = dictOfMainSeries[keyMain].Title.IndexOf("Price");
                    if (index != -1)
                    {
                        addText = dictOfMainSeries[keyMain].Title.Substring(0, index);
                        labelTitle.Text = addText;
                    }
                    else
                    {
                        labelTitle.Text = "";
                    }

                    panelIntervalChange.BringToFront();
                    this.panelIntervalChange.Visible = true;
                    FillIntervalChangeTable();
                    // The flag is set only after the panel is shown and filled.
                    intervalChangeIsDisplayed = true;
                }
            }
            finally
            {
                // The wait cursor is reset even when preparation throws.
                this.Cursor = Cursors.Default;
            }
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
		public void SaveCurrentChartsSetings(string path_In)
		{
			// Nothing is saved while the key center is in its details state.
			if (this.mfStatus != MFKeyCenterHolderControl.MFCenterStatus.mfcDetails)
			{
				try
				{
					string text = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					string filename = path_In;
					if (filename == null || filename.Trim().Length == 0)
					{
						filename = text;
					}
					else if (string.CompareOrdinal(filename, text) != 0)
					{
						try
						{
							if (File.Exists(text))
							{
								File.Delete(text);
							}
						}
						catch (Exception)
						{
						}
					}
					IGenericFormatter genericFormatter = null;
					MemoryStream memoryStream = new MemoryStream();
					genericFormatter = new GenericBinaryFormatter();
					// The dictionary goes through a binary serialize/deserialize pass to get a
					// detached copy. The placeholder rewriting below then changes only the copy
					// and never the live contexts on the chart.
					genericFormatter.Serialize<Dictionary<string, ContextBase>>(memoryStream, this.dictOfMainContextBase);
					memoryStream.Seek(0L, SeekOrigin.Begin);
					Dictionary<string, ContextBase> dictionary = genericFormatter.Deserialize<Dictionary<string, ContextBase>>(memoryStream);
					StringBuilder stringBuilder = new StringBuilder();
					StringCollection stringCollection = new StringCollection();
					stringBuilder.Append("<rootContext>");
					foreach (KeyValuePair<string, ContextBase> keyValuePair in dictionary)
					{
						// A context whose fund ticker matches the panel's current fund is saved
						// under the placeholder "MFMainTicker", so the file can be reused for
						// another fund (a company or index line keeps its own ticker). These entries
						// are inserted at the front, so they come first in the file.
						if (!string.IsNullOrEmpty(this.context.mainMFTicker) && keyValuePair.Value.internalState == ContextBase.InternalState.tickerMF && keyValuePair.Value.mainMFTicker == this.context.mainMFTicker)
						{
							keyValuePair.Value.mainMFTicker = "MFMainTicker";
							keyValuePair.Value.ticker = "MFMainTicker";
							stringCollection.Insert(0, string.Format("<Context><Key>{0}</Key><Value>{1}</Value></Context>", keyValuePair.Key, keyValuePair.Value.AsString()));
						}
						else
						{
							stringCollection.Add(string.Format("<Context><Key>{0}</Key><Value>{1}</Value></Context>", keyValuePair.Key, keyValuePair.Value.AsString()));
						}
					}
					for (int num = 0; num < stringCollection.Count; num++)
					{
						stringBuilder.Append(stringCollection[num]);
					}
					stringBuilder.Append("</rootContext>");
					genericFormatter = new GenericBinaryFormatter();
					memoryStream = new MemoryStream();
					genericFormatter.Serialize<Dictionary<string, ActionDescription>>(memoryStream, this.dictOfMainActionDescription);
					memoryStream.Seek(0L, SeekOrigin.Begin);
					Dictionary<string, ActionDescription> dictionary2 = genericFormatter.Deserialize<Dictionary<string, ActionDescription>>(memoryStream);
					StringBuilder stringBuilder2 = new StringBuilder();
					StringCollection stringCollection2 = new StringCollection();
					stringBuilder2.Append("<rootAction>");
					foreach (KeyValuePair<string, ActionDescription> keyValuePair2 in dictionary2)
					{
						// Titles that contain the current fund ticker followed by a space get the
						// same placeholder swap. Like the contexts, they are moved to the front of
						// the action list.
						if (!string.IsNullOrEmpty(this.context.mainMFTicker) && keyValuePair2.Value.title.IndexOf(this.context.mainMFTicker + " ") != -1)
						{
							keyValuePair2.Value.title = keyValuePair2.Value.title.Replace(this.context.mainMFTicker + " ", "MFMainTicker ");
							stringCollection2.Insert(0, string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
						}
						else
						{
							stringCollection2.Add(string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
						}
					}
					for (int num2 = 0; num2 < stringCollection2.Count; num2++)
					{
						stringBuilder2.Append(stringCollection2[num2]);
					}
					stringBuilder2.Append("</rootAction>");
					genericFormatter = null;
					memoryStream = null;
					StringBuilder stringBuilder3 = this.CreateTechOvrAndIndDescription();
					// Every "&" in the assembled XML is written as the literal word "ampersand" so
					// that LoadXml accepts unescaped titles and tickers. A reader of these files
					// has to reverse this, and any value that already contains "ampersand" cannot
					// be told apart after the round trip.
					string s = string.Format("<root>{0}{1}{2}</root>", stringBuilder2.ToString(), stringBuilder.ToString(), stringBuilder3.ToString()).Replace("&", "ampersand");
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(s);
					Stream stream = null;
					// FileMode.Create truncates any existing file. Because the XML was parsed
					// above, an exception there happens before the target file is touched.
					FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
					stream = fileStream;
					using (fileStream)
					{
						xmlDocument.Save(stream);
					}
					// The stored path points to the file just written only if every step
					// succeeded. The outer catch swallows all errors, so a failed save leaves the
					// previous path in settings.
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = filename;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = filename;
					}
				}
				catch (Exception)
				{
				}
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void panelAddLine_VisibleChanged(object sender, EventArgs e)
        {
            if (panelAddLine.Visible)
            {
                // The chart pad takes whatever height is left by the panel now showing. Example:
                // top panel 600 and add panel 150 gives a chart pad of 450.
                panelChartPad.Height = topPanel.Height - panelAddLine.Height;
            }
            else
            {
                panelChartPad.Height = topPanel.Height - panelManageSetIndicatorsAndOverlays.Height;
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.15.cs)
        private void FillIntervalChangeTable()
        {
            if (!panelIntervalChange.Visible)
                return; //Table fill only if he's visible

            double valueRight = colorLineRight.Value;
            double valueLeft = colorLineLeft.Value;

            string dateCloseIntervalStart = null; //dates
            string dateCloseIntervalEnd = null;

            //end value (for intervals try to find the closest data)         
            int rowIndexEnd = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateClose, reqValueClose, true);
            // The left marker line drives row 2 and the right marker line drives row 1. The final
            // flag differs between the two lookups, so each end of the interval resolves to its
            // nearest data point in its own way.
            int rowIndexStart = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateClose, reqValueClose, false);

            // The S&P 500 series has its own date array, so its indices are looked up separately.
            // They can differ from the company's indices for the same marker positions.
            int rowIndexSP500End = CommonFunctions.GetIndexForChangeInterval(valueLeft, reqDateValueCloseSP500, reqValueCloseSP500, true);
            int rowIndexSP500Start = CommonFunctions.GetIndexForChangeInterval(valueRight, reqDateValueCloseSP500, reqValueCloseSP500, false);

            // Layout stays suspended while about twenty cells are written, and ResumeLayout below
            // redraws the sheet once.
            fpSpread1.SuspendLayout();

            //endValue

            //end date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexEnd)
            {
                // Row 2 of the sheet shows the row picked by the left marker line, so this "start"
                // string comes from rowIndexEnd; the names follow the code, not the row they fill.
                dateCloseIntervalStart = ((string)reqDateClose[rowIndexEnd]["value"]);
                // Dates are shown as, for example, "Mar 05,2024", with no space after the comma.
                fpSpread1.Sheets[0].Cells[2, 0].Value = Convert.ToDateTime(dateCloseIntervalStart).ToString("MMM dd,yyyy");
            }
            else
                fpSpread1.Sheets[0].Cells[2, 0].Value = "";

            //new volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexEnd]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[2, 1].Value = "";

            //new Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 2].Value = ((double)Convert.ToDouble((string)reqPriceOpenValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 2].Value = "";

            //new High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 3].Value = ((double)Convert.ToDouble((string)reqPriceHighValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 3].Value = "";

            //new low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 4].Value = ((double)Convert.ToDouble((string)reqPriceLowValue[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 4].Value = "";

            //new close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexEnd && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]))
                fpSpread1.Sheets[0].Cells[2, 5].Value = ((double)Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[2, 5].Value = "";

            //Start Value

            // cental companys date
            if (reqDateClose.Length != 0 && reqDateClose.Length > rowIndexStart)
            {
                dateCloseIntervalEnd = ((string)reqDateClose[rowIndexStart]["value"]);
                // Row 1 is the start row and takes the row picked by the right marker line. The
                // string is stored in dateCloseIntervalEnd as named.
                fpSpread1.Sheets[0].Cells[1, 0].Value = Convert.ToDateTime(dateCloseIntervalEnd).ToString("MMM dd,yyyy");
            }
            else
            {
                // A missing date blanks the cell so a value from an earlier fill does not stay on
                // screen.
                fpSpread1.Sheets[0].Cells[1, 0].Value = "";
            }

            //start volume
            if (frequency == DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.daily && reqVolumeValue.Length != 0 && reqVolumeValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqVolumeValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 1].Value = (Convert.ToDouble((string)reqVolumeValue[rowIndexStart]["value"]) * 100).ToString("#,###");
            else
                fpSpread1.Sheets[0].Cells[1, 1].Value = "";

            //start Open
            if (reqPriceOpenValue.Length != 0 && reqPriceOpenValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceOpenValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 2].Value = ((double)Convert.ToDouble((string)reqPriceOpenValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 2].Value = "";

            //start High
            if (reqPriceHighValue.Length != 0 && reqPriceHighValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceHighValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 3].Value = ((double)Convert.ToDouble((string)reqPriceHighValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 3].Value = "";

            //start low
            if (reqPriceLowValue.Length != 0 && reqPriceLowValue.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqPriceLowValue[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 4].Value = ((double)Convert.ToDouble((string)reqPriceLowValue[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 4].Value = "";

            //start close
            if (reqValueClose.Length != 0 && reqValueClose.Length > rowIndexStart && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
                fpSpread1.Sheets[0].Cells[1, 5].Value = ((double)Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"])).ToString("#.00");
            else
                fpSpread1.Sheets[0].Cells[1, 5].Value = "";

            // The -1 values are placeholders until a close is parsed. The percent values start at
            // 0, so a side that cannot be computed feeds 0, not NaN, into the difference row.
            double endPriceClose = -1;
            double startPriceClose = -1;
            double endPriceSP500Close = -1;
            double startPriceSP500Close = -1;
            double changeInPercents = 0;
            double changeInPercentsSP500 = 0;

            // These span both the company and S&P 500 index pairs. They are used only in the S&P
            // 500 bounds check below, so that row is filled only when every one of the four
            // indices lies inside the S&P 500 close array.
            int minIndexPrice = Math.Min(rowIndexEnd, rowIndexSP500End);
            int maxIndexPrice = Math.Max(rowIndexStart, rowIndexSP500Start);

            //Properties for Value Change&% and % change Diff row
            //calculation company value change and % change if it is possible
            if (reqValueClose.Length != 0 && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexEnd]["value"]) && CommonFunctions.ValidateValue((string)reqValueClose[rowIndexStart]["value"]))
            {
                endPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexEnd]["value"]);
                startPriceClose = Convert.ToDouble((string)reqValueClose[rowIndexStart]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercents = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceClose, endPriceClose);
                // "#0.00" keeps a leading zero, so 0.5 shows as "0.50". The price cells use
                // "#.00", which would show ".50".
                fpSpread1.Sheets[0].Cells[3, 1].Value = changeInPercents.ToString("#0.00");

                // Gain is dark green, loss is red, and exactly zero is black. ForeColor is set on
                // every fill because the cell keeps its color from the previous fill.
                if (changeInPercents > 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.DarkGreen;
                else if (changeInPercents < 0)
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 1].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 1].Value = "";

            //SP 500 values change&% change
            if (reqValueCloseSP500.Length != 0 && minIndexPrice >= 0 && maxIndexPrice < reqValueCloseSP500.Length && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500End]["value"]) && CommonFunctions.ValidateValue((string)reqValueCloseSP500[rowIndexSP500Start]["value"]))
            {
                endPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500End]["value"]);
                startPriceSP500Close = Convert.ToDouble((string)reqValueCloseSP500[rowIndexSP500Start]["value"]);

                //Change$ changeend-changestart < zero negative, red (high), > zero positive green (low)
                changeInPercentsSP500 = CommonFunctions.CalculationOfRelativeGrowthInPercentage(startPriceSP500Close, endPriceSP500Close);
                // The S&P 500 percent change goes in column 3, beside the company's change in
                // column 1, so both are read on the same row.
                fpSpread1.Sheets[0].Cells[3, 3].Value = changeInPercentsSP500.ToString("#0.00");

                if (changeInPercentsSP500 > 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.DarkGreen;
                else if (changeInPercentsSP500 < 0)
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 3].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 3].Value = "";

            //% change Diff (change company - change SP 500) < zero negative, red (high), > zero positive green (low)
            if ((!double.IsNaN(changeInPercents)) && (!double.IsNaN(changeInPercentsSP500)))
            {
                // Worked example: a company change of 5.20 and an S&P 500 change of 3.10 give
                // 2.10, shown in green.
                double perChanceDiff = changeInPercents - changeInPercentsSP500;
                fpSpread1.Sheets[0].Cells[3, 5].Value = perChanceDiff.ToString("#0.00");

                if (perChanceDiff > 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.DarkGreen;
                else if (perChanceDiff < 0)
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Red;
                else
                    fpSpread1.Sheets[0].Cells[3, 5].ForeColor = Color.Black;
            }
            else
                fpSpread1.Sheets[0].Cells[3, 5].Value = "";

            // Resume with true forces the deferred layout to run now, before the selection
            // settings are applied.
            fpSpread1.ResumeLayout(true);
            // The table is display only: one whole row is selected at a time and no cell can be
            // edited.
            fpSpread1.Sheets[0].SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            fpSpread1.Sheets[0].SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        private void PrepareIntervalPriceData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            // The request-manager key is initStateKey plus keyMain with "Main" removed. For
            // example, keyMain "CloseMain" with initStateKey "Q" gives "QClose". The "Main" suffix
            // is added back only for non-Compare series whose manager exists under that longer
            // key.
            string key = keyReq + keyMain.Replace("Main", "");
            if ((keyMain.IndexOf("Compare") == -1) && (dictOfRequestManagers.ContainsKey(key + "Main")))
            {
                key += "Main";
            }

            // Stored responses are trimmed by baseDate before they are read back. The ticker and
            // benchmark ("cmpFakeCell") close series are both trimmed. Open, high, low and volume
            // are trimmed only on the benchmark cell, while they are read from the ticker cell
            // below.
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "tkrFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, keyMain, keyMain, "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceOpen", "PriceOpen", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceHigh", "PriceHigh", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "PriceLow", "PriceLow", "cmpFakeCell");
            dictOfRequestManagers[key].ClearDataByBaseDate(baseDate, "Volume", "Volume", "cmpFakeCell");

            // "D" returns the date rows and "V" returns the value rows of the same response,
            // matched by index.
            reqDateClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
            reqValueClose = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
            reqPriceOpenValue = dictOfRequestManagers[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
            reqPriceHighValue = dictOfRequestManagers[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
            reqPriceLowValue = dictOfRequestManagers[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");
            reqDateValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "D");
            reqValueCloseSP500 = dictOfRequestManagers[key].GetResponseByKey(keyMain, keyMain, null, "cmpFakeCell", "V");

            reqVolumeValue = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
            reqVolumeDate = dictOfRequestManagers[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");

            try
            {

                int findIndexStartOfReqDatex = 0, findIndexStartOfReqDateSp500 = 0;
                int findIndexEndOfReqDatex = 0, findIndexEndOfReqDateSp500 = 0;


                // This is reset first, so a failed or empty preparation never leaves an older
                // interval's table behind.
                tblIntervalRelative = null;

                if ((reqDateClose != null) && (reqDateClose.Length != 0) && (reqValueClose.Length != 0) && (reqDateValueCloseSP500 != null)
                    && (reqDateValueCloseSP500.Length != 0))
                {
                    CommonFunctions.GetStartPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexStartOfReqDatex, ref findIndexStartOfReqDateSp500);
                    CommonFunctions.GetEndPeriods(reqDateClose, reqDateValueCloseSP500, ref findIndexEndOfReqDatex, ref findIndexEndOfReqDateSp500);

                    if (reqDateClose.Length != 0)
                    {
                        // The table is cloned from the date rows' table, so it has the same
                        // columns, including "value" and "dateOfValue", and no rows.
                        tblIntervalRelative = reqDateClose[0].Table.Clone();
                    }
                }
                {
                    // A null table means a date or benchmark list was empty or missing. In that
                    // case the table stays null, and FillIntervalChangeTable receives no rows.
                    if (tblIntervalRelative == null)
                        return;


                    int iterNum = reqDateClose.Length;
                    string valueC, valueClosespal;

                    string dateLine;
                    int iOfArrCloses = findIndexStartOfReqDatex;
                    for (int i = 0; i < iterNum; i++)
                    {


                        // Only rows that fall within the shared start and end index range from
                        // GetStartPeriods and GetEndPeriods, and that have a close row, are
                        // considered.
                        if ((i >= findIndexStartOfReqDateSp500) && (i <= findIndexEndOfReqDateSp500) && (reqValueClose[i] != null))
                        {
                            dateLine = (string)reqDateClose[i]["value"];
                            // The first lookup searches the benchmark from the start index. Each
                            // later lookup resumes just after the previous match, which relies on
                            // both date lists being in the same ascending order. Once a lookup
                            // returns -1, iOfArrCloses stays -1 and no further rows are added.
                            if (iOfArrCloses == findIndexStartOfReqDatex)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, findIndexStartOfReqDatex);
                            else
                                if (iOfArrCloses != -1)
                                iOfArrCloses = CommonFunctions.GetIndexForCalculateRelativeFast(dateLine, reqDateValueCloseSP500, iOfArrCloses + 1);
                            if (iOfArrCloses != -1)
                            {
                                // The row starts as "N/A" and is added before the calculation. If
                                // CalculateRelativeValue cannot produce a number, the date still
                                // shows with "N/A".
                                DataRow newRow = tblIntervalRelative.NewRow();
                                newRow["value"] = "N/A";
                                newRow["dateOfValue"] = dateLine;
                                tblIntervalRelative.Rows.Add(newRow);

                                valueC = (string)reqValueClose[i]["value"];
                                // iOfArrCloses indexes the benchmark arrays. Benchmark dates and
                                // values must stay aligned by position.
                                valueClosespal = (string)reqValueCloseSP500[iOfArrCloses]["value"];
                                CommonFunctions.CalculateRelativeValue(valueClosespal, valueC, newRow, null);
                            }

                        }

                    }
                }
            }
            catch (Exception err)
            {
                // Any error during the relative calculation is shown to the user rather than
                // thrown. Rows added before the error stay in the table.
                MessageBox.Show(err.ToString());
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        /// <summary>
        /// Loads daily open, high, low and close, plus weekly close, for indicators and overlays.
        /// Each value series is gap-filled by ClearPriceData. If the manager for a key is missing,
        /// the matching fields are set to null and callers must handle that.
        /// </summary>
        private void PreparePriceDataForTecnicalIndicatorsAndOverlays(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                reqDailyPriceCloseDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqDailyPriceCloseValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                reqDailyPriceOpenValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceOpen", "PriceOpen", null, "tkrFakeCell", "V");
                reqDailyPriceHighDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "D");
                reqDailyPriceHighValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceHigh", "PriceHigh", null, "tkrFakeCell", "V");
                reqDailyPriceLowValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("PriceLow", "PriceLow", null, "tkrFakeCell", "V");

                ClearPriceData(reqDailyPriceCloseValue, true);
                ClearPriceData(reqDailyPriceOpenValue, true);
                ClearPriceData(reqDailyPriceHighValue, true);
                ClearPriceData(reqDailyPriceLowValue, true);
            }
            else
            {
                reqDailyPriceCloseValue = null;
                reqDailyPriceCloseDate = null;
                reqDailyPriceOpenValue = null;
                reqDailyPriceHighValue = null;
                reqDailyPriceLowValue = null;
            }

            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(key))
            {
                // Weekly data is trimmed to the range from baseDate to endDate before it is read.
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].ClearDataByMinMaxDate(baseDate, endDate, keyMain, keyMain, "tkrFakeCell");
                reqWeeklyPriceCloseDate = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "D");
                reqWeeklyPriceCloseValue = dictOfRequestManagersForPMI_WeeklyPriceForTchInd[key].GetResponseByKey(keyMain, keyMain, null, "tkrFakeCell", "V");
                ClearPriceData(reqWeeklyPriceCloseValue, true);
            }
            else
            {
                reqWeeklyPriceCloseValue = null;
                reqWeeklyPriceCloseDate = null;
            }

        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)
        /// <summary>
        /// Volume is trimmed to the range from baseDate to endDate but is not gap-filled, so zero
        /// volume stays as it is.
        /// </summary>
        private void PrepareVolumeData(string keyMain)
        {
            ActionDescription ads = dictOfMainActionDescription[keyMain];
            string keyReq = ads.initStateKey;
            string key = keyReq + keyMain.Replace("Main", "");
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(key))
            {
                dictOfRequestManagersDPforTchIndAndOvr[key].ClearDataByMinMaxDate(baseDate, endDate, "Volume", "Volume", "tkrFakeCell");
                reqDailyVolumeValue = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "V");
                reqDailyVolumeDate = dictOfRequestManagersDPforTchIndAndOvr[key].GetResponseByKey("Volume", "Volume", null, "tkrFakeCell", "D");
            }
            else
            {
                reqDailyVolumeValue = null;
                reqDailyVolumeDate = null;
            }

        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        /// <summary>
        /// Fills or marks gaps in a price series in place. It walks from the last row back to the
        /// first, so a value copied into row i+1 is already in place when row i reads it. One good
        /// value can therefore carry backward across a run of gaps. An empty array is left as it
        /// is.
        /// </summary>
        private void ClearPriceData(DataRow[] value, bool fill)
        {
            int i = 0;
            if (value.Length != 0)
            {
                i = value.Length - 1;
                while (i >= 0)
                {
                    // Rows that pass validation are only touched when they are zero. Rows that
                    // fail validation are only touched when fill is set; otherwise they keep their
                    // original text.
                    if (CommonFunctions.ValidateValue((string)value[i]["value"]))
                    {
                        // A zero price is taken as missing. With fill on, it takes the next row's
                        // value, but only if that row is valid and i is below Length - 2. For
                        // example, with 5 rows, rows 0 to 2 can be filled and rows 3 and 4 cannot.
                        if ((Convert.ToDouble(value[i]["value"]) == 0) && (fill != false) && (i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                        else
                            if (Convert.ToDouble(value[i]["value"]) == 0)
                            value[i]["value"] = "N/A";
                    }
                    else
                        if (fill)
                    {
                        // The same rule applies here: only rows below Length - 2 are filled, and
                        // only from a valid next row.
                        if ((i < (value.Length - 2)) && (CommonFunctions.ValidateValue((string)value[i + 1]["value"])))
                        {
                            value[i]["value"] = value[i + 1]["value"];
                        }
                    }
                    i--;
                }
            }
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
		private void SaveSettingsAfterAddOrUpdate()
		{
			string a = null;
			if (!DorteRo.Properties.Settings.Default.TEnvironment)
			{
				a = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath);
			}
			else
			{
				a = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
			}
			// Auto-save after add/update writes only to the scratch file. If no path is stored
			// yet, the scratch path is recorded first. A user-named chart is left unsaved until
			// the user confirms in CheckIfItWasChanged.
			if (a != null && (a.Length == 0 || string.CompareOrdinal(a, "T__T") == 0))
			{
				// A null file name skips this whole block, because
				// Path.GetFileNameWithoutExtension returns null only for a null path.
				if (a.Length == 0)
				{
					string text = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = text;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = text;
					}
				}
				if (!DorteRo.Properties.Settings.Default.TEnvironment)
				{
					this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath);
					return;
				}
				this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE);
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)
        /// <summary>
        /// Rebuilds legend titles. Main series get their base names back. The first indicator pane
        /// (line9, with line10 as its second line) and the second pane (line12, with line13) are
        /// titled from the selected indicator and its parameters, truncated to int.
        /// </summary>
        private void RestoreSeriesTitles()
        {
            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeries)
            {
                // GetBaseName works from the dictionary key, not the current title, so calling
                // this more than once gives the same result.
                string addB = GetBaseName(kvp.Key);
                kvp.Value.Title = addB;
            }
            int index = -1;
            if (line9.Active)
            {
                switch (firstIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line9.Title = String.Format("RSI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line9.Title = String.Format("MACD {0},{1}, {2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        // The second line is titled only when it is active, for indicators that
                        // draw two lines.
                        if (line10.Active)
                        {
                            line10.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line9.Title = String.Format("PPO {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line9.Title = String.Format("CCI {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indROC:
                        line9.Title = String.Format("ROC {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line9.Title = String.Format("ULTOSC {0},{1},{2}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value, (int)firstIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line9.Title = String.Format("TRIX {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line9.Title = String.Format("Fast-K {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("Fast-D {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line9.Title = String.Format("AROON Down {0}", (int)firstIndPrm1.Value);
                        if (line10.Active)
                        {
                            line10.Title = String.Format("AROON Up {0}", (int)firstIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line9.Title = String.Format("AROONOSC {0}", (int)firstIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line9.Title = String.Format("Williams %R {0}", (int)firstIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indPMI:
                        line9.Title = String.Format("PMI {0} : {1}", (int)firstIndPrm1.Value, (int)firstIndPrm2.Value);
                        break;
                }
            }
            if (line12.Active)
            {
                switch (secondIndState)
                {
                    case ContextBase.IndicatorType.indNone:
                        break;
                    case ContextBase.IndicatorType.indRSI:
                        line12.Title = String.Format("RSI {0}", (int)secondIndPrm1.Value, line12.ValueMarkText(index));
                        break;

                    case ContextBase.IndicatorType.indMACD:
                        line12.Title = String.Format("MACD {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        if (line13.Active)
                        {
                            line13.Title = "MACD Signal";
                        }
                        break;

                    case ContextBase.IndicatorType.indPPO:
                        line12.Title = String.Format("PPO {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indCCI:
                        line12.Title = String.Format("CCI {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indROC:
                        line12.Title = String.Format("ROC {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indULTOSC:
                        line12.Title = String.Format("ULTOSC {0},{1},{2}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value, (int)secondIndPrm3.Value);
                        break;

                    case ContextBase.IndicatorType.indTRIX:
                        line12.Title = String.Format("TRIX {0}", (int)secondIndPrm1.Value);
                        break;

                    case ContextBase.IndicatorType.indSTOCHF:
                        line12.Title = String.Format("Fast-K {0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("Fast-D {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROON:
                        line12.Title = String.Format("AROON Down{0}", (int)secondIndPrm1.Value);
                        if (line13.Active)
                        {
                            line13.Title = String.Format("AROON Up {0}", (int)secondIndPrm2.Value);
                        }
                        break;
                    case ContextBase.IndicatorType.indAROONOSC:
                        line12.Title = String.Format("AROONOSC {0}", (int)secondIndPrm1.Value);
                        break;
                    case ContextBase.IndicatorType.indWilliamsR:
                        line12.Title = String.Format("Williams %R {0}", (int)secondIndPrm1.Value);
                        break;


                    case ContextBase.IndicatorType.indPMI:
                        line12.Title = String.Format("PMI {0} : {1}", (int)secondIndPrm1.Value, (int)secondIndPrm2.Value);
                        break;
                }
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearInterval();
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
		public void LoadCurrentChartsSetings(string path_In)
		{
			try
			{
				bool restoreRecentFile = false;
				string text = path_In;
				if (text == null || text.Trim().Length == 0)
				{
					restoreRecentFile = true;
					text = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
				}
				else if (Path.GetFileNameWithoutExtension(text) == "T__T")
				{
					restoreRecentFile = true;
				}
				Stream stream = null;
				XmlDocument xmlDocument = new XmlDocument();
				// A missing file falls back to the scratch file "T__T" of the last chart, and the
				// chart is cleared first. An interactive chart has no default layout to copy.
				if (!File.Exists(text))
				{
					text = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					try
					{
						this.ClearChart(false);
						restoreRecentFile = true;
					}
					catch (Exception)
					{
					}
				}
				if (File.Exists(text))
				{
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = text;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = text;
					}
					FileStream fileStream = new FileStream(text, FileMode.Open, FileAccess.ReadWrite);
					stream = fileStream;
					using (fileStream)
					{
						xmlDocument.Load(stream);
					}
					XmlNodeList xmlNodeList = xmlDocument.SelectNodes("root/rootAction/Action");
					XmlNodeList xmlNodeList2 = xmlDocument.SelectNodes("root/rootContext/Context");
					XmlNode techOvrAndInd = xmlDocument.SelectSingleNode("root/rootOvrAndInd");
					// Actions and contexts are restored only when their counts match. A file with
					// a mismatch is loaded but silently ignored, and the chart keeps its previous
					// state.
					if (xmlNodeList.Count == xmlNodeList2.Count)
					{
						this.RestoreSeriesAndTech(xmlNodeList, xmlNodeList2, techOvrAndInd);
						// The default index series from the embedded resource is added only when
						// the layout came from the scratch or default file, not from a user-named
						// chart file.
						if (restoreRecentFile && this.defaultIndexResourceName != null)
						{
							this.RestoreDefaultIndexToFund();
						}
						this.EtfTickerRadioButtonOuter.Checked = false;
						this.indicesRadioButtonOuter.Checked = false;
						this.nameOfDisplayTextBoxOuter.Text = string.Empty;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        /// <summary>
        /// Sends the category click to the picker for the checked source type. Add is enabled even
        /// if the dialog is cancelled.
        /// </summary>
        private void choiseCategoryButton_Click(object sender, EventArgs e)
        {
            if (economicsOvrRadioButton.Checked)
            {
                AddEconomicTS();
            }
            else if (indicesRadioButton.Checked)
            {
                AddIndicesTS();
            }
            else if (aggregateRadioButton.Checked)
            {
                AddAgregateTS();
            }
            else if (tickerRadioButton.Checked)
            {
                ChoiseTicker();
            }
            else if (EtfTickerRadioButton.Checked)
            {
                ChoiseETF();
            }
            else if (MFTickerRadioButton.Checked)
            {
                ChoiseMF();
            }

            this.addButton.Enabled = true;
        }

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

        private void displayShortContMenu(BaseHolderControl.ShortMenu shortMenu, Steema.TeeChart.TChart chart, Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart, shortMenu, chart, tool, this);
        }

		// Joined from CustomChartEmbededHolder (CustomChartEmbededHolder.6.Designer.cs)

        private void displayIntervalChangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!colorLineRight.Active && !colorLineLeft.Active)
            {
                ClearIntervalChange();
            }
            if (dataIsDisplayed)
            {
                displayDataToolStripMenuItem.Text = "Display Data";
                dataIsDisplayed = false;
                colorLineCursor.Active = dataIsDisplayed;
                colorLineHoriz.Active = dataIsDisplayed;
                cursorTool1.Active = dataIsDisplayed;
                InitTitles();
                RestoreSeriesTitles();
            }
            InitIntervalChangeView(sender, e);
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        private void ClearCheckedMarks()
        {
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.14.cs)

        /// <summary>
        /// currentIntervalMainKey is cleared here. Without that, a later call with no tagged sender
        /// would reopen the previous interval.
        /// </summary>
        private void ClearInterval()
        {
            ClearCheckedMarks();
            currentIntervalMainKey = null;
            ClearIntervalChange();
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
		private void RestoreDefaultIndexToFund()
		{
			if (this.defaultIndexResourceName != null)
			{
				XmlNodeList Actions = null;
				XmlNodeList Contexts = null;
				Assembly executingAssembly = Assembly.GetExecutingAssembly();
				Stream manifestResourceStream = executingAssembly.GetManifestResourceStream(this.defaultIndexResourceName);
				XmlDocument xmlDocument = new XmlDocument();
				xmlDocument.Load(manifestResourceStream);
				Actions = xmlDocument.SelectNodes("root/rootAction/Action");
				Contexts = xmlDocument.SelectNodes("root/rootContext/Context");
				this.RestoreSeriesAndTech(Actions, Contexts, null);
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        private void ChoiseTicker()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUp chMap = new TickerListLookUp();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
            chMap.parent = (CommonFunctions.main as MainForm);

            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                // The ticker dialog can hand off to the industry explorer, and then the name comes
                // from the aggregate it picks instead.
                if (chMap.startAggExplorer == true)
                {
                    IndustryExplorer indExp = new IndustryExplorer();
                    indExp.mainForm = (CommonFunctions.main as MainForm);
                    if (indExp.ShowDialog() == DialogResult.OK)
                    {
                        this.nameOfDisplayTextBox.Text = indExp.selectedAggTicker;
                    }

                }
                else
                {
                    this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
                }
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        private void ChoiseETF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            ETFExplorer etfMap = new ETFExplorer();
            CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfMap.leftUltraExplorerBar, etfMap.rightUltraExplorerBar);
            etfMap.Init();
            if (etfMap.ShowDialog() == DialogResult.OK)
            {
                nameOfDisplayTextBox.Text = etfMap.key;
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        private void ChoiseMF()
        {
            // Если опция включена у выбранной кнопки, отобразить соответствующий диалог выбора
            TickerListLookUpMF chMap = new TickerListLookUpMF();
            chMap.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
            chMap.parent = (MainForm)CommonFunctions.main;

            // The wait cursor covers loading the full fund list, which can be slow; an exception
            // there leaves the wait cursor showing.
            this.Cursor = Cursors.WaitCursor;
            chMap.InitSearchByFullUniverseList();
            this.Cursor = Cursors.Default;

            if (chMap.ShowDialog() == DialogResult.OK)
            {
                this.nameOfDisplayTextBox.Text = chMap.tickerToSet;
            }
        }

			// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.Joined.cs, .Input.cs):
		// the Add button of the add-line panel.

		private int indexOfUpdated = -1;
		private bool chartChanged;

		private void addButton_Click(object sender, EventArgs e)
		{
			this.AddOrUpdate();
		}

		private void AddOrUpdate()
		{
			this.mainHasTechnical = false;
			bool flag = false;
			this.itIsUpdateTime = false;
			// An update needs both the update state and a chart series that still exists for the
			// selected key. Otherwise the series is added as new and indexOfUpdated is -1.
			if (this.chartState == ChartState.tsUpdate && this.dictOfMainSeriesSelected.ContainsKey(this.selectedMainKey))
			{
				this.indexOfUpdated = this.topChart.Series.IndexOf(this.dictOfMainSeriesSelected[selectedMainKey]);
				this.itIsUpdateTime = true;
				flag = true;
				if (string.CompareOrdinal(this.selectedMainKey, this.currentTechnicalMainKey) == 0)
				{
					this.mainHasTechnical = true;
				}
			}
			else
			{
				this.indexOfUpdated = -1;
			}
			// The color is reset before validation, so a failed validation still leaves it empty.
			this.configContext.seriesColor = Color.Empty;
			if (this.ValidateFillContextInput())
			{
				this.configContext.compareCode = "NONE";
				this.configContext.mfTimeSeriesCode = string.Empty;
				this.configContext.currentGroupID = string.Copy(CommonFunctions.GetGuidName());
				switch (this.internalState)
				{
				case ContextBase.InternalState.stockTicker:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.saveLastUsedTickers.ticker = this.configContext.ticker;
					break;
				case ContextBase.InternalState.tickerETF:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.saveLastUsedTickers.mainETFTicker = this.configContext.ticker;
					break;
				case ContextBase.InternalState.tickerMF:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.configContext.mainMFTicker = this.configContext.ticker;
					this.saveLastUsedTickers.mainMFTicker = this.configContext.ticker;
					break;
				case ContextBase.InternalState.indices:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.industry:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.economic:
					this.saveLastUsedTickers.economicMainTicker = this.configContext.economicMainTicker;
					this.configContext.ticker = string.Empty;
					break;
				}
				this.needDPforTchIndAndOvr = false;
				this.configContext.viewVolume = false;
				this.configContext.compareCode = "NONE";
				this.configContext.compareTicker = "";
				// Price overlays for stocks and ETFs are compared against the fixed ticker "SP5M"
				// with compare code "TKR". Every other case keeps "NONE".
				if ((this.tickerRadioButton.Checked || this.EtfTickerRadioButton.Checked) && (this.ovrPriceRadioButton.Checked || this.ovrPriceRadioButtonAndVolume.Checked))
				{
					this.needDPforTchIndAndOvr = true;
					this.configContext.compareCode = "TKR";
					this.configContext.compareTicker = "SP5M";
					this.configContext.viewVolume = this.ovrPriceRadioButtonAndVolume.Checked;
					if (this.comboBoxPriceAs.Enabled)
					{
						int selectedIndex = this.comboBoxPriceAs.SelectedIndex;
						switch (selectedIndex)
						{
						case 0:
							this.priceTypeState = ContextBase.PricePresentAs.prcCandlesticks;
							break;
						case 1:
							this.priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
							break;
						case 2:
							this.priceTypeState = ContextBase.PricePresentAs.prcLine;
							break;
						}
					}
					else
					{
						// When the price-style combo is disabled, the technical link is dropped
						// and the style falls back to prcOther.
						this.mainHasTechnical = false;
						this.priceTypeState = ContextBase.PricePresentAs.prcOther;
					}
				}
				else
				{
					this.priceTypeState = ContextBase.PricePresentAs.prcOther;
				}
				int selectedIndex2 = this.comboBoxDisplay.SelectedIndex;
				switch (selectedIndex2)
				{
				// For mutual funds, both display choices 0 and 1 depend only on the time-series
				// code: "MF0" gives performance, and any other code gives value.
				case 0:
					if (this.internalState != ContextBase.InternalState.tickerMF)
					{
						this.displayLineAs = ContextBase.DisplayAs.performance;
					}
					else
					{
						string text = this.configContext.mfTimeSeriesCode;
						if (string.CompareOrdinal(text, "MF0") == 0)
						{
							this.displayLineAs = ContextBase.DisplayAs.performance;
						}
						else
						{
							this.displayLineAs = ContextBase.DisplayAs.value;
						}
					}
					break;
				case 1:
				{
					if (this.internalState != ContextBase.InternalState.tickerMF)
					{
						this.displayLineAs = ContextBase.DisplayAs.value;
					}
					string text2 = this.configContext.mfTimeSeriesCode;
					if (string.CompareOrdinal(text2, "MF0") == 0)
					{
						this.displayLineAs = ContextBase.DisplayAs.performance;
					}
					else
					{
						this.displayLineAs = ContextBase.DisplayAs.value;
					}
					break;
				}
				case 2:
					this.displayLineAs = ContextBase.DisplayAs.prcChangeP2P;
					break;
				// These combo positions map differently from RestoreSelectedSettings, where index
				// 3 is prcChangeP2PminYear and 4 is changeP2P. The two mappings must be kept in
				// mind together when editing either side.
				case 3:
					this.displayLineAs = ContextBase.DisplayAs.changeP2P;
					break;
				case 4:
					this.displayLineAs = ContextBase.DisplayAs.prcChangeP2PminYear;
					break;
				case 5:
					this.displayLineAs = ContextBase.DisplayAs.changeP2PminYear;
					break;
				default:
					this.displayLineAs = ContextBase.DisplayAs.performance;
					break;
				}
				this.configContext.HistoryPeriod = this.context.HistoryPeriod;
				this.configContext.internalState = this.internalState;
				this.configContext.displayAs = this.displayLineAs;
				this.configContext.pricePresentAs = this.priceTypeState;
				// The new line's title starts with the text of the name box.
				this.currentTextTickerForAddSeries = this.nameOfDisplayTextBox.Text;
				if (this.InitStateByAction(this.localAction, out ActionDescription cloneAction, out Series series))
				{
					// Only a price overlay that had technicals keeps them. The key now points at
					// the new series, and the interval menu and price combo are resynced to it.
					if (this.needDPforTchIndAndOvr && this.mainHasTechnical)
					{
						this.currentTechnicalMainKey = this.currentNewMainKey;
						for (int num = 0; num < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; num++)
						{
							if (this.currentNewMainKey == (string)this.displayIntervalChangeToolStripMenuItem.DropDownItems[num].Tag)
							{
								this.currentTechnicalTitle = this.displayIntervalChangeToolStripMenuItem.DropDownItems[num].Text;
								this.comboBoxPriceSeries.SelectedIndex = num;
							}
						}
					}
					else if (string.CompareOrdinal(this.selectedMainKey, this.currentTechnicalMainKey) == 0)
					{
						this.currentTechnicalMainKey = null;
						this.currentTechnicalTitle = null;
						this.ClearTechnical();
					}
					// In update mode the old series is removed before DoDisplay draws its
					// replacement. Clearing by the derived key handles the case where the series
					// is no longer on the chart.
					if (flag)
					{
						if (this.dictOfMainSeriesSelected.ContainsKey(this.selectedMainKey))
						{
							this.ClearSelected(true);
						}
						else
						{
							ActionDescription actionDescription = this.dictOfMainActionDescription[this.selectedMainKey];
							string usedKey = this.selectedMainKey.Replace("Main", actionDescription.initStateKey);
							this.ClearByKeys(usedKey);
						}
						this.addButton.Text = "Add";
						this.chartState = ChartState.tsNormal;
					}
					this.DoDisplay();
					this.SaveSettingsAfterAddOrUpdate();
					this.chartChanged = true;
				}
				this.autoColorRadioButton.Checked = true;
				// The working context is cleared after every attempt, successful or not.
				this.ClearContext(this.configContext);
			}
		}

        private void ClearByKeys(string managerKey)
        {
            dictOfMainActionDescription.Remove(selectedMainKey);
            if (dictOfMainContextBase.ContainsKey(managerKey))
            {
                if (dictOfMainContextBase[managerKey].viewVolume)
                {
                    ClearVolume();
                }
                dictOfMainContextBase.Remove(managerKey);
            }
            if (dictOfRequestManagers.ContainsKey(managerKey))
            {
                dictOfRequestManagers.Remove(managerKey);
            }
            if (dictOfMainRelativeActionDescription.ContainsKey(selectedMainKey))
            {
                dictOfMainRelativeActionDescription.Remove(selectedMainKey);
            }
            if (dictOfMainRelativeContextBase.ContainsKey(managerKey))
            {
                dictOfMainRelativeContextBase.Remove(managerKey);
            }
            if (dictOfRelativeRequestManagers.ContainsKey(managerKey))
            {
                dictOfRelativeRequestManagers.Remove(managerKey);
            }
            if (dictOfRequestManagersDPforTchIndAndOvr.ContainsKey(managerKey))
            {
                dictOfRequestManagersDPforTchIndAndOvr.Remove(managerKey);
            }
            if (dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey(managerKey))
            {
                dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Remove(managerKey);
            }
            if (dictOfMainConsensusSeries.ContainsKey(selectedMainConsencusKey))
            {
                dictOfMainConsensusSeries[selectedMainConsencusKey].Clear();
                topChart.Series.Remove(dictOfMainConsensusSeries[selectedMainConsencusKey]);
                dictOfMainConsensusSeries.Remove(selectedMainConsencusKey);
            }
            if (dictOfMainSeries.ContainsKey(selectedMainKey))
            {
                dictOfMainSeries[selectedMainKey].Clear();
                topChart.Series.Remove(dictOfMainSeries[selectedMainKey]);
                dictOfMainSeries.Remove(selectedMainKey);
                for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                {
                    if (string.CompareOrdinal((string)displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag, selectedMainKey) == 0)
                    {
                        if (itIsUpdateTime && tsExist)
                        {
                            displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag = currentNewMainKey;
                            if (string.CompareOrdinal(selectedMainKey, currentIntervalMainKey) == 0)
                            {
                                currentIntervalMainKey = currentNewMainKey;
                            }
                            if (string.CompareOrdinal(selectedMainKey, currentTechnicalMainKey) == 0)
                            {
                                currentTechnicalMainKey = currentNewMainKey;
                                currentTechnicalTitle = displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text;
                            }
                        }
                        else
                        {
                            displayIntervalChangeToolStripMenuItem.DropDownItems.RemoveAt(i);
                            comboBoxPriceSeries.Items.RemoveAt(i);
                        }
                    }
                }
                if (string.CompareOrdinal(selectedMainKey, currentIntervalMainKey) == 0)
                {
                    currentIntervalMainKey = null;
                    ClearIntervalChange();
                }
                if (string.CompareOrdinal(selectedMainKey, currentTechnicalMainKey) == 0)
                {
                    currentTechnicalMainKey = null;
                    currentTechnicalTitle = null;
                    ClearTechnical();
                }
                if (displayIntervalChangeToolStripMenuItem.DropDownItems.Count == 0)
                {
                    displayIntervalChangeToolStripMenuItem.Enabled = false;
                    currentIntervalMainKey = null;
                    ClearIntervalChange();
                }
            }
        }

		/// <summary>
		/// A series can be added only when a name for the chosen kind of series was picked.
		/// </summary>
		private bool ValidateFillContextInput()
		{
			switch (configContext.internalState)
			{
				case ContextBase.InternalState.economic:
					return !string.IsNullOrEmpty(configContext.economicMainTicker);
				default:
					// The name box holds the ticker (or the picked name) that fills the context.
					return !string.IsNullOrEmpty(nameOfDisplayTextBox.Text);
			}
		}

		// Joined from CustomChartPriceActionHolder and CustomChartEmbededHolder: the buttons of the
		// add-line and technical panels.

		private void clearAllButton_Click(object sender, EventArgs e)
		{
			ClearAll(true);
		}

		private void ClearSelectedButton_Click(object sender, EventArgs e)
		{
			ClearSelected(true);
		}

		private void buttonMore_Click(object sender, EventArgs e)
		{
			if (comboBoxPriceSeries.Items.Count > 0)
				if (comboBoxPriceSeries.SelectedIndex == -1 || comboBoxPriceSeries.SelectedIndex >= comboBoxPriceSeries.Items.Count)
					comboBoxPriceSeries.SelectedIndex = 0;
			groupBoxPriceSeries.Enabled = comboBoxPriceSeries.Items.Count > 0;
			groupBoxOverlays.Enabled = groupBoxPriceSeries.Enabled;
			groupBoxInd.Enabled = groupBoxPriceSeries.Enabled;
			groupBoxDisplay.Enabled = groupBoxPriceSeries.Enabled;
			updateButton.Enabled = groupBoxPriceSeries.Enabled;
			panelTechical.BringToFront();
		}

		private void buttonBack_Click(object sender, EventArgs e) => panelAddLine.BringToFront();

		private void updateButton_Click(object sender, EventArgs e)
		{
			DoDisplay();
			SaveSettingsAfterAddOrUpdate();
			CorrectIndicatorsToolTips();
		}

		private void buttonHideFromTechPanel_Click(object sender, EventArgs e)
		{
			HidePanels();
		}

		private void buttonOpenFormAddPanel_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ClearAll(false);
				LoadCurrentChartsSetings(openFileDialog.FileName);
				DoDisplay();
			}
		}

		private void buttonSaveFormAddPanel_Click(object sender, EventArgs e)
		{
			saveFileDialog.InitialDirectory = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0 ?
				String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea) : ConstantsHolder.userRootDir + "\\Inputs";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				SaveCurrentChartsSetings(saveFileDialog.FileName);
				InitTitles();
				topChart.Refresh();
			}
		}
	}
}
