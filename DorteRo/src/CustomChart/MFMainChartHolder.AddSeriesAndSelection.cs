/*
 * Builds and styles the chart series for the main and consensus overlays, names them, and handles
 * clicking series to select or deselect them. AddSeries is the entry point: it derives a key from
 * the data row plus the current group, drops any old series under that key, then builds either a
 * Candle (price shown as candles or OHLC bars) or a Line. New series are registered in
 * dictOfMainSeries or dictOfMainConsensusSeries, and new main series also get a cloned
 * ActionDescription, a title from CorrectNameForSeries and a price-interval menu entry from
 * AddPriceChoise. The Add*TS methods each run a picker dialog and, on OK, set localAction and
 * configContext fields that a later AddSeries reads. Selection is marked by pen or candle width;
 * AddRemoveSeriesAsSelected toggles it, and the click handler uses the selection count to set
 * chartState, which AddSeries later reads to pick a line colour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;

using Steema.TeeChart.Styles;

using ZBaseWrapper;

using ZBaseWrapper.CommonParts.ZRSTextBox;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : BaseCustomChartHolderControl
    {

        #region Hide Methodes
        /// <summary>
        /// Returns the Candle or Line it adds to chart. The key is element["identityKey"] plus
        /// configContext.currentGroupID, so the same row in another group gets its own series. The
        /// caller must have set localAction first, since it is cloned for the series' description.
        /// </summary>
        protected Series AddSeries(Steema.TeeChart.TChart chart, DataRow element, 
                        TypeOfSeries type,ContextBase createdContext)
        {
            // Clears the shared menu-match flag. AddPriceChoise resets it again when it runs.
            tsExist = false;
            Series newSeries = null;
            Line newLine = null;
            Candle newCandle = null;

            // The cast throws if the row has no string in identityKey.
            string currentKey = (string)element["identityKey"];
            string tag = currentKey + configContext.currentGroupID;

            // Left in a field so other members can see which key was built last.
            currentNewMainKey = tag;

            // Only the two main kinds are looked up. An existing series for the tag is taken out
            // of its dictionary, so the Add calls further down cannot hit a duplicate key.
            switch (type)
            {
                case TypeOfSeries.tsMain:
                    {
                        if (dictOfMainSeries.ContainsKey(tag))
                        {
                            newSeries = dictOfMainSeries[tag];
                            dictOfMainSeries.Remove(tag);
                        }
                        break;
                    }
                case TypeOfSeries.tsMainConsensus:
                    {
                        if (dictOfMainConsensusSeries.ContainsKey(tag))
                        {
                            newSeries = dictOfMainConsensusSeries[tag];
                            dictOfMainConsensusSeries.Remove(tag);
                        }
                        break;
                    }
            }
            // The replaced series is emptied and taken off topChart before its replacement is
            // built.
            if (newSeries != null)
            {
                newSeries.Clear();
                topChart.Series.Remove(newSeries);
            }
            {
                // These nested ifs have no braces, so a Candle is built only when a ticker or ETF
                // is chosen, a price overlay option is checked, values are shown rather than
                // performance, and the price style is neither line nor none. Any other mix falls
                // through to the Line path.
                if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked  )
                if ((ovrPriceRadioButton.Checked) || ovrPriceRadioButtonAndVolume.Checked)
                    if (displayLineAs == ContextBase.DisplayAs.value && priceTypeState != ContextBase.PricePresentAs.prcLine && priceTypeState != ContextBase.PricePresentAs.prcNone)
                    {
                        // Only the two style cases below set properties. Any other style leaves
                        // the Candle with its library defaults.
                        newCandle = new Steema.TeeChart.Styles.Candle();
                        switch (priceTypeState)
                        {
                            // Classic candlesticks. Close and date values reuse the Y and X lists,
                            // so one X/Y binding feeds the candle.
                            case ContextBase.PricePresentAs.prcCandlesticks:
                                {
                                    newCandle.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
                                    newCandle.CandleWidth = 3;
                                    // CloseValues is pointed at YValues, so the "Close" column
                                    // bound to YValues further down is what the candle draws as
                                    // its close.
                                    newCandle.CloseValues = newCandle.YValues;
                                    newCandle.ColorEach = false;
                                    newCandle.DateValues = newCandle.XValues;
                                    newCandle.HighLowPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                                    newCandle.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
                                    newCandle.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                                    newCandle.Marks.Callout.ArrowHeadSize = 8;
                                    newCandle.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
                                    newCandle.Marks.Callout.Distance = 0;
                                    newCandle.Marks.Callout.Draw3D = false;
                                    newCandle.Marks.Callout.Length = 10;
                                    newCandle.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                                    newCandle.Pointer.Draw3D = false;
                                    newCandle.Pointer.Pen.Visible = false;
                                    newCandle.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                                    newCandle.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                                    newCandle.Pointer.Visible = true;
                                    newCandle.UpCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                                    newCandle.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                    // Series start hidden. Nothing in this method makes them
                                    // visible.
                                    newCandle.Visible = false;
                                    newCandle.XValues.DataMember = "Date";
                                    newCandle.XValues.DateTime = true;
                                    newCandle.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                                    newCandle.YValues.DataMember = "Close";
                                    break;
                                }
                            // Bar style (set by Style = CandleBar below), with a black high-low
                            // pen and a red pointer pen instead of the white ones used for
                            // candlesticks.
                            case ContextBase.PricePresentAs.prcOHLCBars:
                                {
                                    newCandle.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
                                    newCandle.CandleWidth = 3;
                                    newCandle.CloseValues = newCandle.YValues;
                                    newCandle.ColorEach = false;
                                    newCandle.DateValues = newCandle.XValues;
                                    newCandle.HighLowPen.Color = System.Drawing.Color.Black;
                                    newCandle.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
                                    newCandle.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                                    newCandle.Marks.Callout.ArrowHeadSize = 8;
                                    newCandle.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
                                    newCandle.Marks.Callout.Distance = 0;
                                    newCandle.Marks.Callout.Draw3D = false;
                                    newCandle.Marks.Callout.Length = 10;
                                    newCandle.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                                    newCandle.Marks.Font.Brush.Color = System.Drawing.Color.Yellow;
                                    newCandle.Pointer.Draw3D = false;
                                    
                                    newCandle.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                                    newCandle.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                                    newCandle.Pointer.Visible = true;
                                    // CandleBar is what later makes AddRemoveSeriesAsSelected
                                    // change the pointer pen width as well.
                                    newCandle.Style = Steema.TeeChart.Styles.CandleStyles.CandleBar;
                                    newCandle.UpCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                                    newCandle.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                                    newCandle.Visible = false;
                                    newCandle.XValues.DataMember = "Date";
                                    newCandle.XValues.DateTime = true;
                                    newCandle.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                                    newCandle.YValues.DataMember = "Close";
                                    break;
                                }
                        }
                        {
                            // Registers the new candle under the tag. A description is made only
                            // the first time a tag is seen, so rebuilding a series keeps its old
                            // title entry.
                            if (type == TypeOfSeries.tsMain)
                            {
                                dictOfMainSeries.Add(tag, newCandle);
                                if (!dictOfMainActionDescription.ContainsKey(tag))
                                {
                                    ActionDescription cloneActtion = localAction.Clone();
                                    // The display name is rewritten unless data is still loading.
                                    // At load time it is rewritten only when the action title is
                                    // exactly "Performance".
                                    if (itIsLoadTime == false || localAction.title == "Performance")
                                    {
                                        CorrectNameForSeries(cloneActtion, createdContext);
                                    }
                                    dictOfMainActionDescription.Add(tag, cloneActtion);
                                    newCandle.Title = cloneActtion.title;
                                    // Runs without the radio checks seen on the Line path, because
                                    // the outer condition has already required them.
                                    AddPriceChoise(tag, cloneActtion, createdContext);

                                }

                            }
                            else if (type == TypeOfSeries.tsMainConsensus)
                            {
                                dictOfMainConsensusSeries.Add(tag, newCandle);
                            }
                            // The candle path wires itself up and returns here. Nothing past the
                            // Line construction below applies to candles.
                            newCandle.Cursor = Cursors.Hand;
                            chart.Series.Add(newCandle);
                            newCandle.MouseEnter += new System.EventHandler(this.series_MouseEnter);
                            newCandle.MouseLeave += new System.EventHandler(this.series_MouseLeave);
                            // Adding any series makes both clear-all buttons usable. Disabling
                            // them is left to other code.
                            if (!clearAllButton.Enabled)
                            {
                                clearAllButton.Enabled = true;
                                clearAllButton.ForeColor = System.Drawing.Color.Black;
                                ClearAllButtonFromTech.Enabled = true;

                            }

                            return newCandle;
                        }
                    }
            }
            // Line path. Its title stays empty unless a new tsMain description is made below.
            newLine = new Steema.TeeChart.Styles.Line();
            newLine.Cursor = Cursors.Hand;
            newLine.Title = string.Empty;

            switch (type)
            {
                case TypeOfSeries.tsMain:
                    {
                        {
                            // Add is safe here because any series under this tag was removed from
                            // the dictionary at the top.
                            dictOfMainSeries.Add(tag, newLine);
                            if (!dictOfMainActionDescription.ContainsKey(tag))
                            {
                                ActionDescription cloneActtion = localAction.Clone();
                                if (itIsLoadTime == false || localAction.title == "Performance")
                                {
                                    CorrectNameForSeries(cloneActtion, createdContext);
                                    
                                }
                                dictOfMainActionDescription.Add(tag, cloneActtion);
                                newLine.Title = cloneActtion.title;
                                
                                // Braceless nested ifs: the price-interval menu entry is added
                                // only for a ticker or ETF with a price overlay chosen.
                                if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked )
                                if ((ovrPriceRadioButton.Checked) || ovrPriceRadioButtonAndVolume.Checked)
                                    AddPriceChoise(tag, cloneActtion, createdContext);

                            }

                        }
                        break;

                    }
                case TypeOfSeries.tsMainConsensus:
                    {
                        {
                            // Consensus lines are kept out of the legend and get no
                            // ActionDescription.
                            dictOfMainConsensusSeries.Add(tag, newLine);
                            newLine.ShowInLegend = false;
                        }
                        break;

                    }
            }
            // indexOfUpdated is a one-shot target position. When it is set, the line is appended,
            // moved there, and the field is reset to -1 so the next series is simply appended.
            if(indexOfUpdated==-1)
            {
                chart.Series.Add(newLine);
            }
            else
            {
                chart.Series.Add(newLine);
                // Example: with indexOfUpdated = 2 the new line ends up third in chart.Series.
                chart.Series.MoveTo( newLine,indexOfUpdated);
                indexOfUpdated = -1;
                
            }
            // The same hover handlers as candles, hooked up after the series is in the chart.
            newLine.MouseEnter += new System.EventHandler(this.series_MouseEnter);
            newLine.MouseLeave += new System.EventHandler(this.series_MouseLeave);
            if (!clearAllButton.Enabled)
            {
                clearAllButton.Enabled = true;
                clearAllButton.ForeColor = System.Drawing.Color.Black;
                ClearAllButtonFromTech.Enabled = true;

            }
            // Width 2 is the unselected width. AddRemoveSeriesAsSelected treats 4 as selected and
            // toggles between the two.
            newLine.ColorEach = false;
            newLine.LinePen.Width = 2;
            newLine.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            newLine.Marks.Callout.ArrowHeadSize = 8;
            newLine.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            newLine.Marks.Callout.Distance = 0;
            newLine.Marks.Callout.Draw3D = false;
            newLine.Marks.Callout.Length = 10;
            newLine.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            // Colour rules in order: a custom colour wins and is saved into the context. Otherwise
            // tsNormal picks from collorsList, and any other chart state reuses lastSelectedColor.
            // The chosen colour is written back to createdContext.seriesColor, so a later rebuild
            // can reuse it.
            if (customColorRadioButton.Checked)
            {
                newLine.Brush.Color = customColor;
                createdContext.seriesColor = customColor;
            }
            else
            {
                // chartState leaves tsNormal when exactly one series is selected (see
                // topChart_ClickSeries). New lines then copy that series' colour.
                switch (chartState)
                {
                    case ChartState.tsNormal:
                        {
                            // With no saved colour, picks alternate between the front and the back
                            // of collorsList, and fromLeft flips each time. indexOfColor is
                            // advanced only on front picks.
                            if (createdContext.seriesColor == Color.Empty)
                            {
                                int indexOfCollor = 0;
                                // Front pick. Example: Count 5 and indexOfColor 0 gives
                                // indexOfColor 1, then 1 % 4 = 1, so collorsList[1] is used.
                                if (!fromLeft)
                                {
                                    indexOfColor++;
                                    indexOfCollor = indexOfColor % (collorsList.Count - 1);
                                    // If the computed index falls outside the list (a negative
                                    // modulus, for instance), the first entry is used.
                                    if (indexOfCollor < 0 || indexOfCollor >= collorsList.Count)
                                    {
                                        indexOfCollor = 0;
                                    }

                                    newLine.Brush.Color = collorsList[indexOfCollor];
                                    createdContext.seriesColor = collorsList[indexOfCollor];
                                    fromLeft = true;
                                }
                                else
                                {
                                    // Back pick from the end of the list. Continuing the example,
                                    // indexOfColor is still 1, so 5 - (1 % 4 + 1) = 3 and
                                    // collorsList[3] is used. An index out of range falls back to
                                    // the last entry.
                                    indexOfCollor = collorsList.Count - ((indexOfColor % (collorsList.Count - 1)) + 1);
                                    if (indexOfCollor < 0 || indexOfCollor >= collorsList.Count)
                                    {
                                        indexOfCollor = collorsList.Count - 1;
                                    }


                                    newLine.Brush.Color = collorsList[indexOfCollor];
                                    createdContext.seriesColor = collorsList[indexOfCollor];
                                    fromLeft = false;

                                }


                            }
                            else
                            {
                                // A saved colour is reused as is, but the counter still moves on,
                                // which shifts the next automatic pick.
                                indexOfColor++;
                                newLine.Brush.Color = createdContext.seriesColor;
                            }
                            break;
                        }
                    default:
                        {
                            // Not in normal state: the line takes the colour of the single
                            // selected series saved by SaveLastSelectedCollor.
                            newLine.Brush.Color = lastSelectedColor;
                            createdContext.seriesColor = lastSelectedColor;
                            break;

                        }

                }
            }
            newLine.Pointer.HorizSize = 1;
            newLine.Pointer.Pen.Visible = false;
            newLine.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            newLine.Pointer.VertSize = 1;
            newLine.Pointer.Visible = true;
            // Binds to "X" and "Y" columns, unlike the candle's "Date" and "Close". X is ascending
            // date-time.
            newLine.Visible = false;
            newLine.XValues.DataMember = "X";
            newLine.XValues.DateTime = true;
            newLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            newLine.YValues.DataMember = "Y";
            // Only the exact text "Solid" gives a solid pen. Any other penStyle value gives a
            // dashed one.
            if ("Solid" == (string)element["penStyle"])
            {
                newLine.LinePen.Style = DashStyle.Solid;
            }
            else
            {
                newLine.LinePen.Style = DashStyle.Dash;
            }
            return newLine;
        }
        /// <summary>
        /// Adds a price-interval entry for a series whose title contains "Price", using the text
        /// before that word. The entry goes to both the drop-down menu and comboBoxPriceSeries,
        /// unless a menu item with the same text already exists.
        /// </summary>
        private new void AddPriceChoise(string key,ActionDescription cloneActtion, ContextBase createdContext)
        {
            // tsExist reports to callers whether a matching menu entry was found on this call.
            tsExist = false;

            string newText = null;
           
            // A title without "Price", or a context whose price display is prcNone, adds nothing.
            int index = cloneActtion.title.IndexOf("Price");
            if (index != -1)

                
                if (createdContext.pricePresentAs != ContextBase.PricePresentAs.prcNone)
                {
                    // Example: the title "Daily Price" gives "Daily".
                    newText = cloneActtion.title.Substring(0, (index)).Trim();

                    // Exact ordinal text match against the current drop-down items. A match only
                    // re-enables the menu and adds no duplicate.
                    for (int i = 0; i < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                    {

                        if (String.CompareOrdinal(displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text, newText) == 0)
                        {
                            tsExist = true;
                            displayIntervalChangeToolStripMenuItem.Enabled = true;
                            break;
                        }
                    }
                    // New entry: its Tag carries the series key so the shared click handler can
                    // tell which series it belongs to. The same text goes into the combo box,
                    // keeping the two lists in the same order.
                    if (!tsExist)
                    {
                        ToolStripMenuItem toolStripMenuItemIntervals = new ToolStripMenuItem();
                        toolStripMenuItemIntervals.Text = newText;
                        toolStripMenuItemIntervals.Tag = string.Copy(key);
                        toolStripMenuItemIntervals.Click += new System.EventHandler(this.displayIntervalChangeToolStripMenuItem_Click);
                        displayIntervalChangeToolStripMenuItem.Enabled = true;
                        displayIntervalChangeToolStripMenuItem.DropDownItems.Add(toolStripMenuItemIntervals);
                        comboBoxPriceSeries.Items.Add(toolStripMenuItemIntervals.Text);

                    }
                }

        }

        #region TICKERS
        /// <summary>
        /// Rewrites cloneActtion.title from the name text box, the ticker kind and the display
        /// mode.
        /// </summary>
        private void CorrectNameForSeries(ActionDescription cloneActtion, ContextBase createdContext)
        {
            string newDisplayName = null;
            {
                // The display name is cut to its first 50 characters.
                if (nameOfDisplayTextBox.Text.Length > 50)
                {
                    newDisplayName = nameOfDisplayTextBox.Text.Substring(0, 50);
                }
                else
                {
                    newDisplayName = nameOfDisplayTextBox.Text;
                }
            }

            bool IsTickerCheck = createdContext.internalState == ContextBase.InternalState.stockTicker || createdContext.internalState == ContextBase.InternalState.tickerETF;
            {
                // This is a plain block, so "Performance" is removed from every title.
                // IsTickerCheck only matters in the formatting further down.
                cloneActtion.title = cloneActtion.title.Replace("Performance","");

            }
            bool IsMFTicker = createdContext.internalState == ContextBase.InternalState.tickerMF;
            string dayAttr;

            // For the MF ticker kind, the title is replaced by an item of comboBoxMFTimeSeries.
            // The item index is read from mfTimeSeriesCode starting at its third character; for
            // example "ab3" selects item 3. Non-numeric text throws FormatException, and an index
            // out of range throws.
            if (IsMFTicker)
            {
                string mfDate = createdContext.mfTimeSeriesCode;
                cloneActtion.title = (string)comboBoxMFTimeSeries.Items[Convert.ToInt32(mfDate.Substring(2))];
            }

            // dayAttr holds the stripped (or MF-replaced) title and becomes the middle part of the
            // formats below.
            dayAttr = cloneActtion.title;

            {
                // Display modes other than performance and value keep the title as it stands after
                // the steps above.
                switch (displayLineAs)
                {
                    // Performance titles end in "( Growth )". Example: name "Name", stock ticker
                    // and price overlay give "Name Price ( Growth )".
                    case ContextBase.DisplayAs.performance:
                        {
                            if((ovrPriceRadioButton.Checked) || ovrPriceRadioButtonAndVolume.Checked)
                            {
                                if (IsTickerCheck)
                                    cloneActtion.title = string.Format("{0} {1} {2}", newDisplayName,"Price","( Growth )");
                                else if (IsMFTicker)
                                    cloneActtion.title = string.Format("{0} {1} {2}", newDisplayName, dayAttr, "( Growth )");
                                else
                                    cloneActtion.title = string.Format("{0} {1}", newDisplayName, "( Growth )");
                            }
                            else
                            {
                                if (IsTickerCheck || IsMFTicker)
                                    cloneActtion.title = string.Format("{0} {1} {2}", newDisplayName, dayAttr, "( Growth )");
                                else
                                    cloneActtion.title = string.Format("{0} {1}", newDisplayName, "( Growth )");

                            }


                            break;
                        }
                    // Value titles have no suffix. Example: name "Name" and stock ticker with
                    // price overlay give "Name Price". With no overlay radio checked, a ticker
                    // gets "Name " followed by dayAttr instead.
                    case ContextBase.DisplayAs.value:
                        {
                            if((ovrPriceRadioButton.Checked) || ovrPriceRadioButtonAndVolume.Checked)
                            {
                                if (IsTickerCheck)
                                    cloneActtion.title = string.Format("{0} {1}", newDisplayName, "Price");
                                else if (IsMFTicker)
                                    cloneActtion.title = string.Format("{0} {1}", newDisplayName, dayAttr);
                                else
                                    cloneActtion.title = string.Format("{0}", newDisplayName);
                            }
                            else
                            {
                                if (IsTickerCheck||IsMFTicker)
                                    cloneActtion.title = string.Format("{0} {1}", newDisplayName, dayAttr);
                                else
                                    cloneActtion.title = string.Format("{0}", newDisplayName);


                            }

                            break;
                        }


                }

            }
        }
        #endregion
        /// <summary>
        /// Shows the industry picker. On OK it loads the industry action into localAction and
        /// stores the chosen type and code in configContext for the next AddSeries. Returns whether
        /// the user confirmed.
        /// </summary>
        private new bool AddAgregateTS()
        {
            bool ret = false;
            DorteRo.commonGUI.IndustryExplorer map = new DorteRo.commonGUI.IndustryExplorer();
            map.asCompare = false;
            map.mainForm = mainForm;
            if (map.ShowDialog() == DialogResult.OK)
            {
                // Clone, so edits made later by AddSeries and CorrectNameForSeries leave the
                // stored action untouched.
                localAction= mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();

                configContext.typeOfMainIndustry = map.selectedType;
                configContext.mainIndustryAnalysisCode = map.selectedCode;
                SetLabelType(forLabel, map.selectedType);
                SetMainCompareNameAndCode(nameOfDisplayTextBox,map.selectedName);
                ret = true;
            }
            // The dialog is disposed whether or not the user confirmed.
            map.Dispose();
            map = null;
            return ret;
        }
        /// <summary>
        /// Shows the economic series picker. Its side navigation must be built and Init called
        /// before ShowDialog. On OK it stores the ticker key, the label and the display name, and
        /// picks an action state from the series frequency.
        /// </summary>
        private new bool AddEconomicTS()
        {
            bool ret = false;

            DorteRo.commonGUI.EconomicOvlMap map = new DorteRo.commonGUI.EconomicOvlMap();

            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
            map.Init();
            if (map.ShowDialog() == DialogResult.OK)
            {
                configContext.economicMainTicker = map.key;
                SetLabelType(forLabel, "Economic");
                // The selected node's Tag must be a DataRow with DisplayName and Frequency
                // columns. The indexer throws if it is null.
                DataRow economRow = map.nodeKey.Tag as DataRow;
                SetMainCompareNameAndCode(nameOfDisplayTextBox, (string)economRow["DisplayName"]);

                localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();

                // Quotes are stripped and only the first comma-separated token is read. For
                // example "\"Q\",x" becomes "Q", which gives the quarterly state.
                string frqStr = ((string)economRow["Frequency"]).Replace("\"", "");
                string[] frqArr = frqStr.Split(',');
                switch (frqArr[0].Trim())
                {
                    case "W":
                        {
                            localAction.initStateKey = "economicWeeklyPricePerformance";
                            break;
                        }
                    case "M":
                        {
                            localAction.initStateKey = "economicMonthlyPricePerformance";
                            break;
                        }
                    case "Q":
                        {
                            localAction.initStateKey = "economicQtrPricePerformance";
                            break;
                        }
                    case "A":
                        {
                            localAction.initStateKey = "economicAnualPricePerformance";
                            break;
                        }
                    // Any frequency code other than W, M, Q or A gets the monthly state.
                    default:
                        {
                            localAction.initStateKey = "economicMonthlyPricePerformance";
                            break;
                        }
                }
                ret = true;
            }
            map.Dispose();
            map = null;
            return ret;
        }
        /// <summary>
        /// Shows the index picker and, on OK, sets localAction to the industry action titled with
        /// the index name. Both the inner and the outer label and name box are updated.
        /// </summary>
        private bool AddIndicesTS(bool outer)
        {
            bool ret = false;

            DorteRo.commonGUI.IndexesMap map = new DorteRo.commonGUI.IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(map.leftUltraExplorerBar, map.rightUltraExplorerBar);
            map.Init();
            if (map.ShowDialog() == DialogResult.OK)
            {
                localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();

                // The one picked key serves as both the type and the analysis code.
                configContext.typeOfMainIndustry = map.key;
                configContext.mainIndustryAnalysisCode = map.key;


                SetLabelType(forLabel, configContext.typeOfMainIndustry);

                // The title comes from requestManager and is then used for both name boxes.
                localAction.title = requestManager.GetIndexName(map.key);

                SetMainCompareNameAndCode(nameOfDisplayTextBox, localAction.title);

                SetLabelType(forLabelOuter, configContext.typeOfMainIndustry);
                SetMainCompareNameAndCode(nameOfDisplayTextBoxOuter, localAction.title);

                ret = true;
            }
            map.Dispose();
            map = null;
            return ret;
        }
        #endregion
        #region Hide Events
        /// <summary>
        /// A left or other non-right click on a series toggles its selection. The selection count
        /// then sets the mode AddSeries uses for colours.
        /// </summary>
        private new void topChart_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // Right clicks change nothing here.
            if(e.Button== MouseButtons.Right)
            {
                return;
            }
            AddRemoveSeriesAsSelected(s);
            // Exactly one selected series: its key and colour are saved and its settings restored.
            // Zero or several: back to normal add mode.
            if (dictOfMainSeriesSelected.Count == 1)
            {
                SaveLastSelectedCollor();
                RestoreSelectedSettings();
               
            }
            else
            {
                // Resetting chartState to tsNormal makes new lines take automatic colours again.
                addButton.Text = "Add";
                chartState = ChartState.tsNormal;
                
                InitInteractiveChoises();

            }
        }
        /// <summary>
        /// Called only when one series is selected, so the loop runs once and leaves that series'
        /// key and colour in the fields.
        /// </summary>
        private void SaveLastSelectedCollor()
        {
            // With more entries, the last one enumerated would win.
            foreach (KeyValuePair<string, Series> kvp in dictOfMainSeriesSelected)
            {
                selectedMainKey = kvp.Key;
                if ((Series)(kvp.Value) is Line)
                {
                    lastSelectedColor = ((Line)(kvp.Value as Line)).Brush.Color;
                
                }
                else
                {
                    // Candles have no single line colour, so a fixed colour is saved instead.
                    lastSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(0)))));

                }


            }

        }
        /// <summary>
        /// Toggles the selection of the series found by FindSeries. The width is the selection
        /// flag: 4 means selected, while 2 (lines) or 3 (candles) matches what AddSeries creates.
        /// Main series are tracked in dictOfMainSeriesSelected; consensus lines only change width.
        /// </summary>
        private void AddRemoveSeriesAsSelected(Series s)
        {

            // Everything below reads selectedMainLine, selectedMainKey and
            // selectedMainConsensusLine after this call.
            FindSeries(s);
            // Default 2 means a main series of any other type counts as deselected and is removed
            // from the dictionary.
            int thickness = 2;
            int widthForFirst = 1;
            if (selectedMainLine != null)
            {
                if ((Series)selectedMainLine is Line)
                {

                    // A width of 4 (selected) drops back to 2. Any other width goes up to 4.
                    if (((Line)(Line)selectedMainLine).LinePen.Width == 4)
                    {
                        thickness = 2;
                    }
                    else
                    {
                        thickness = 4;

                    }

                    ((Line)(Line)selectedMainLine).LinePen.Width = thickness;
                
                }
                else
                    if ((Series)selectedMainLine is Candle)
                    {
                        // Candles go back to 3 (the width AddSeries gives them) or up to 4.
                        // Bar-style candles also thicken their pointer pen from 1 to 2.
                        if (((Candle)(Candle)selectedMainLine).CandleWidth == 4)
                        {
                            thickness = 3;
                            widthForFirst = 1;
                        }
                        else
                        {
                            thickness = 4;
                            widthForFirst=2;

                        }
                        ((Candle)(Candle)selectedMainLine).CandleWidth = thickness;
                        if(((Candle)(Candle)selectedMainLine).Style==CandleStyles.CandleBar)
                        {
                            ((Candle)(Candle)selectedMainLine).Pointer.Pen.Width = widthForFirst;
                            
                        }

                    }
                // Dictionary.Add throws if the key is already present, so the width and the
                // dictionary have to stay in step.
                if (thickness == 4)
                {
                    dictOfMainSeriesSelected.Add(selectedMainKey, selectedMainLine);

                }
                else
                {
                    dictOfMainSeriesSelected.Remove(selectedMainKey);

                }

            }
            // Consensus lines toggle width the same way but are never added to the selection
            // dictionary.
            if (selectedMainConsensusLine != null)
                if (((Series)selectedMainConsensusLine) is Line)
                {
                    if ((selectedMainConsensusLine) is Line)
                    {

                        if (((Line)(Line)selectedMainConsensusLine).LinePen.Width == 4)
                        {
                            thickness = 2;
                        }
                        else
                        {
                            thickness = 4;

                        }

                        ((Line)(Line)selectedMainConsensusLine).LinePen.Width = thickness;
                    }
                }

            // The clear-selected and delete-selected buttons follow whether any main series is
            // selected.
            if (dictOfMainSeriesSelected.Count > 0)
            {
                ClearSelectedButton.Enabled = true;
                ClearSelectedButtonOuter.Enabled = true;
                buttonDeleteSelectedFromTech.Enabled = true;

            }
            else
            {
                ClearSelectedButton.Enabled = false;
                ClearSelectedButtonOuter.Enabled = false;
                buttonDeleteSelectedFromTech.Enabled = false;

            }

            // Text colour follows the enabled state of the two clear-selected buttons. The delete
            // button's colour is left as it is.
            if (ClearSelectedButton.Enabled)
            {
                ClearSelectedButton.ForeColor = System.Drawing.Color.Black;
                ClearSelectedButtonOuter.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                ClearSelectedButton.ForeColor = System.Drawing.Color.Gray;
                ClearSelectedButtonOuter.ForeColor = System.Drawing.Color.Gray;

            }

        }
        #endregion
    }
}
