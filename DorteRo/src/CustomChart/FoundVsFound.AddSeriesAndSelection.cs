/*
 * Builds and restyles the chart series for FoundVsFound, and keeps the edit panel in step with the
 * series the user clicks. AddSeries creates a Candle or a Line for a data row and records it in
 * dictOfMainSeries or dictOfMainConsensusSeries under identityKey plus the current group ID. It
 * also keeps one action description per key in dictOfMainActionDescription, titled by
 * CorrectNameForSeries. Clicking a series widens or narrows it to mark selection in
 * dictOfMainSeriesSelected. When exactly one series is selected, SaveLastSelectedCollor picks its
 * key and colour, and RestoreSelectedSettings loads its stored context back into the controls and
 * switches the Add button to Update. The Add…TS methods and ShowMore open pickers and, on OK,
 * replace localAction and configContext fields.
 */
#region << Using >>

using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using DorteRo.BaseControls;



using Infragistics.Win.UltraWinGrid;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

using DorteRo.commonGUI;
using DorteRo.commonManagement;
using Infragistics.Win.UltraWinTree;
#endregion

namespace DorteRo.CustomChart
{
    public partial class FoundVsFound : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Returns a new hidden series for one data row and registers it under a key; any series
        /// already registered under the same key and type is cleared and taken off topChart first.
        /// A Candle comes back only for a ticker or ETF price overlay shown as value with a candle
        /// or bar price style; every other case gets a Line.
        /// </summary>
        protected Series AddSeries(Steema.TeeChart.TChart chart, DataRow element, TypeOfSeries type, ContextBase createdContext)
        {
            Series result = null;
            Line line = null;
            Steema.TeeChart.Styles.Candle candlestick = null;

            // The key joins the row's identityKey with the current group ID, so the same identity
            // in two groups yields two separate series. The key is also left in currentNewMainKey
            // for other code.
            string identityKey = (string)element["identityKey"];
            string currentMainKey = identityKey + configContext.currentGroupID;
            currentNewMainKey = currentMainKey;
            // Only tsMain and tsMainConsensus have a lookup here; for any other type no old series
            // is found and nothing is removed.
            switch (type)
            {
                case FoundVsFound.TypeOfSeries.tsMain:
                    if (dictOfMainSeries.ContainsKey(currentMainKey))
                    {
                        result = dictOfMainSeries[currentMainKey];
                        dictOfMainSeries.Remove(currentMainKey);
                    }
                    break;
                case FoundVsFound.TypeOfSeries.tsMainConsensus:
                    if (dictOfMainConsensusSeries.ContainsKey(currentMainKey))
                    {
                        result = dictOfMainConsensusSeries[currentMainKey];
                        dictOfMainConsensusSeries.Remove(currentMainKey);
                    }
                    break;
            }


            // The old entry leaves its dictionary before the new series is added under the same
            // key, so the later Dictionary.Add calls do not meet a duplicate key.
            if (result != null)
            {
                result.Clear();
                topChart.Series.Remove(result);
            }

            // All four conditions must hold for a candle: ticker or ETF mode, a price overlay
            // option, value display, and a price style other than line or points.
            if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) && 
                (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked) && 
                displayLineAs == ContextBase.DisplayAs.value && 
                priceTypeState != ContextBase.PricePresentAs.prcLine && priceTypeState != ContextBase.PricePresentAs.prcPoints)
            {
                candlestick = new Steema.TeeChart.Styles.Candle();

                // For a priceTypeState value that matches neither case, the candle keeps the
                // library's default look.
                switch (priceTypeState)
                {
                    case ContextBase.PricePresentAs.prcCandlesticks:
                        {
                            candlestick.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
                            candlestick.CandleWidth = 3;
                            // Close values and dates share the Y and X value lists, so the Close
                            // and Date data members set below feed the candle directly.
                            candlestick.CloseValues = candlestick.YValues;
                            candlestick.ColorEach = false;
                            candlestick.DateValues = candlestick.XValues;
                            candlestick.HighLowPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                            candlestick.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
                            candlestick.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                            candlestick.Marks.Callout.ArrowHeadSize = 8;
                            candlestick.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
                            candlestick.Marks.Callout.Distance = 0;
                            candlestick.Marks.Callout.Draw3D = false;
                            candlestick.Marks.Callout.Length = 10;
                            candlestick.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                            candlestick.Pointer.Draw3D = false;
                            candlestick.Pointer.Pen.Visible = false;
                            candlestick.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                            candlestick.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                            candlestick.Pointer.Visible = true;
                            candlestick.UpCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                            candlestick.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                            // The candle starts hidden, like the line series built further down.
                            candlestick.Visible = false;
                            candlestick.XValues.DataMember = "Date";
                            candlestick.XValues.DateTime = true;
                            candlestick.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                            candlestick.YValues.DataMember = "Close";
                        }
                        break;
                    // OHLC bars use most of the candlestick settings, but switch the style to
                    // CandleBar and use a black high-low pen, yellow mark text and a red pointer
                    // pen.
                    case ContextBase.PricePresentAs.prcOHLCBars:
                        {
                            candlestick.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
                            candlestick.CandleWidth = 3;
                            candlestick.CloseValues = candlestick.YValues;
                            candlestick.ColorEach = false;
                            candlestick.DateValues = candlestick.XValues;
                            candlestick.HighLowPen.Color = System.Drawing.Color.Black;
                            candlestick.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
                            candlestick.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                            candlestick.Marks.Callout.ArrowHeadSize = 8;
                            candlestick.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
                            candlestick.Marks.Callout.Distance = 0;
                            candlestick.Marks.Callout.Draw3D = false;
                            candlestick.Marks.Callout.Length = 10;
                            candlestick.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                            candlestick.Marks.Font.Brush.Color = System.Drawing.Color.Yellow;
                            candlestick.Pointer.Draw3D = false;
                            candlestick.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
                            candlestick.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                            candlestick.Pointer.Visible = true;
                            candlestick.Style = Steema.TeeChart.Styles.CandleStyles.CandleBar;
                            candlestick.UpCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
                            candlestick.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                            candlestick.Visible = false;
                            candlestick.XValues.DataMember = "Date";
                            candlestick.XValues.DateTime = true;
                            candlestick.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                            candlestick.YValues.DataMember = "Close";
                        }
                        break;
                }

                // A candle is recorded in the dictionary of its type, so the next call can find it
                // to replace it.
                if (type == TypeOfSeries.tsMain)
                {
                    dictOfMainSeries.Add(currentMainKey, candlestick);

                    // A description is cloned from localAction only when the key has none yet; if
                    // one already exists, the stored description is kept and the title is not set
                    // here.
                    if (!dictOfMainActionDescription.ContainsKey(currentMainKey))
                    {
                        ActionDescription actDescr = localAction.Clone();

                        // During load the stored title is kept as it is, except for the action
                        // titled "Performance", which is always renamed.
                        if (!itIsLoadTime || localAction.title == "Performance")
                        {
                            CorrectNameForSeries(actDescr, createdContext);
                        }
                        dictOfMainActionDescription.Add(currentMainKey, actDescr);
                        candlestick.Title = actDescr.title;
                    }
                }
                else if (type == TypeOfSeries.tsMainConsensus)
                {
                    dictOfMainConsensusSeries.Add(currentMainKey, candlestick);
                }

                // The candle path skips indexOfUpdated and the colour rotation, and returns before
                // the line styling below.
                candlestick.Cursor = System.Windows.Forms.Cursors.Hand;
                chart.Series.Add(candlestick);
                candlestick.MouseEnter += new EventHandler(series_MouseEnter);
                candlestick.MouseLeave += new EventHandler(series_MouseLeave);

                // Adding any series turns on the Clear All button if it was off.
                if (!clearAllButton.Enabled)
                {
                    clearAllButton.Enabled = true;
                    clearAllButton.ForeColor = Color.Black;
                }

                return candlestick;
            }


            // The title starts empty and is filled only when a new action description is made for
            // a tsMain key.
            line = new Line();
            line.Cursor = System.Windows.Forms.Cursors.Hand;
            line.Title = string.Empty;

            switch (type)
            {
                case FoundVsFound.TypeOfSeries.tsMain:
                    dictOfMainSeries.Add(currentMainKey, line);
                    if (!dictOfMainActionDescription.ContainsKey(currentMainKey))
                    {
                        ActionDescription actDescr = localAction.Clone();

                        if (!itIsLoadTime || localAction.title == "Performance")
                        {
                            CorrectNameForSeries(actDescr, createdContext);
                        }
                        dictOfMainActionDescription.Add(currentMainKey, actDescr);

                        line.Title = actDescr.title;
                    }
                    break;
                case FoundVsFound.TypeOfSeries.tsMainConsensus:
                    dictOfMainConsensusSeries.Add(currentMainKey, line);
                    // Consensus lines are kept out of the legend; they get no action description.
                    line.ShowInLegend = false;
                    break;

            }
            // indexOfUpdated holds a chart position for a replacement series; after one use it
            // goes back to -1, so only the next added line is moved there.
            if (indexOfUpdated==-1)
            {
                chart.Series.Add(line);
            }
            else
            {
                chart.Series.Add(line);
                chart.Series.MoveTo(line, indexOfUpdated);
                indexOfUpdated = -1;
            }
            line.MouseEnter += new EventHandler(series_MouseEnter);
            line.MouseLeave += new EventHandler(series_MouseLeave);

            if (!clearAllButton.Enabled)
            {
                clearAllButton.Enabled = true;
                clearAllButton.ForeColor = Color.Black;
            }

            // Line styling comes after the series is in the chart and has its mouse handlers.
            line.ColorEach = false;

            line.LinePen.Width = 2;

            line.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            line.Marks.Callout.ArrowHeadSize = 8;
            line.Marks.Callout.Brush.Color = System.Drawing.Color.Black;
            line.Marks.Callout.Distance = 0;
            line.Marks.Callout.Draw3D = false;
            line.Marks.Callout.Length = 10;
            line.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;

            // Colour is chosen in priority order: custom colour, then the rotating palette in
            // normal state, then the colour saved from the selected series in update mode. In the
            // first and last cases the colour is also written back to the context.
            if (customColorRadioButton.Checked)
            {
                line.Brush.Color = customColor;
                createdContext.seriesColor = customColor;
            }
            else if (chartState == ChartState.tsNormal)
            {
                // A context that already has a colour keeps it; only an empty colour takes a new
                // palette entry.
                if (createdContext.seriesColor == System.Drawing.Color.Empty)
                {
                    int indexAfterRecalculation = 0;
                    // New colours alternate between the front and the back of collorsList, with
                    // fromLeft switching each time. indexOfColor is increased only on the front
                    // pick, so each front and back pair shares one count.
                    if (!fromLeft)
                    {
                        indexOfColor++;
                        // Example with 10 colours: indexOfColor goes from 2 to 3, 3 % 9 = 3, so
                        // entry 3 is used; the next call takes (10 - 3) - 1 = 6 from the back.
                        indexAfterRecalculation = indexOfColor % (collorsList.Count - 1);
                        // If indexOfColor becomes negative, % gives a negative result; the guard
                        // falls back to the first colour.
                        if (indexAfterRecalculation < 0 || indexAfterRecalculation >= collorsList.Count)
                        { indexAfterRecalculation = 0; }
                        line.Brush.Color = collorsList[indexAfterRecalculation];
                        createdContext.seriesColor = collorsList[indexAfterRecalculation];
                        fromLeft = true;
                    }
                    else
                    {
                        // The mirror index runs from Count - 1 down to 1 as the remainder runs
                        // from 0 to Count - 2; an out-of-range result falls back to the last
                        // colour.
                        indexAfterRecalculation = (collorsList.Count - (indexOfColor % (collorsList.Count - 1))) - 1;
                        if (indexAfterRecalculation < 0 || indexAfterRecalculation >= collorsList.Count)
                        { indexAfterRecalculation = collorsList.Count - 1; }

                        line.Brush.Color = collorsList[indexAfterRecalculation];
                        createdContext.seriesColor = collorsList[indexAfterRecalculation];
                        fromLeft = false;
                    }

                }
                else
                {
                    // The counter still moves on when the stored colour is reused, so the rotation
                    // stays in step with the number of series drawn.
                    indexOfColor++;
                    line.Brush.Color = createdContext.seriesColor;
                }
            }
            else
            {
                // In update mode the replacement line takes lastSelectedColor, which
                // SaveLastSelectedCollor set from the series being edited.
                line.Brush.Color = lastSelectedColor;
                createdContext.seriesColor = lastSelectedColor;
            }

            line.Pointer.HorizSize = 1;
            line.Pointer.Pen.Visible = false;
            line.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            line.Pointer.VertSize = 1;
            line.Pointer.Visible = true;
            line.Visible = false;
            // Line data binds to columns "X" (dates, ascending) and "Y", while candles bind to
            // "Date" and "Close".
            line.XValues.DataMember = "X";
            line.XValues.DateTime = true;
            line.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            line.YValues.DataMember = "Y";

            // Only the exact text "Solid" gives a solid pen; any other value draws the line
            // dashed.
            if ("Solid" == (string)element["penStyle"])
            {
                line.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else
            {
                line.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            }

            return line;

        }
        /// <summary>
        /// Rewrites a cloned action's title from the name box, the context's ticker type and the
        /// display mode. It works on the clone in place and returns nothing.
        /// </summary>
        private void CorrectNameForSeries(ActionDescription cloneActtion, ContextBase createdContext)
        {
            string nameFromUser = null;

            // The user's name is cut to at most 50 characters before it goes into any title.
            if (nameOfDisplayTextBox.Text.Length > 50)
            {
                nameFromUser = nameOfDisplayTextBox.Text.Substring(0, 50);
            }
            else
            {
                nameFromUser = nameOfDisplayTextBox.Text;
            }

            bool isStockOrETF = createdContext.internalState == ContextBase.InternalState.stockTicker ||
                                createdContext.internalState == ContextBase.InternalState.tickerETF;


            // "Performance" is removed from the title first, so a title such as "Price
            // Performance" becomes "Price " before it is combined below.
            cloneActtion.title = cloneActtion.title.Replace("Performance", "");

            bool isMF = createdContext.internalState == ContextBase.InternalState.tickerMF;
            string actionTitle;

            if (isMF)
            {
                string timeSeriesCode = createdContext.mfTimeSeriesCode;
                // The index is the part of mfTimeSeriesCode from character 2 on, read as a number;
                // text that is not a number makes Convert.ToInt32 throw.
                cloneActtion.title = (string)comboBoxMFTimeSeries.Items[Convert.ToInt32(timeSeriesCode.Substring(12 - 10))];
            }

            actionTitle = cloneActtion.title;
            // Only performance and value displays build a new title. For any other display mode
            // the title stays as the stripped or MF-substituted text.
            switch (displayLineAs)
            {
                case ContextBase.DisplayAs.performance:
                    {
                        if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked)
                        {
                            if (isStockOrETF)
                            {
                                // Example: name "ABC" for a stock with the price overlay in
                                // performance mode gives "ABC Price ( Growth )"; the early return
                                // skips the general format below.
                                cloneActtion.title = string.Format("{0} {1} ( Growth )", nameFromUser, "Price");
                                return;
                            }
                        }
                        // Tickers, ETFs and mutual funds keep their series title after the name,
                        // e.g. "ABC Sales ( Growth )", while other sources show the name alone,
                        // e.g. "Tech ( Growth )".
                        if (isStockOrETF || isMF)
                        {
                            cloneActtion.title = string.Format("{0} {1} ( Growth )", nameFromUser, actionTitle);
                        }
                        else
                        {
                            cloneActtion.title = string.Format("{0} ( Growth )", nameFromUser);
                        }
                    }
                    break;
                case ContextBase.DisplayAs.value:
                    {
                        if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked)
                        {
                            if (isStockOrETF)
                            {
                                cloneActtion.title = string.Format("{0} {1}", nameFromUser, "Price");
                                return;
                            }
                        }

                        if (isStockOrETF || isMF)
                        {
                            cloneActtion.title = string.Format("{0} {1}", nameFromUser, actionTitle);
                        }
                        else
                        {
                            cloneActtion.title = string.Format("{0}", nameFromUser);
                        }
                    }
                    break;
            }

        }

        /// <summary>
        /// Opens the industry picker and returns true only when the user confirms. On OK it
        /// replaces localAction with a clone of a fixed action and stores the picked type and code
        /// in configContext.
        /// </summary>
        bool AddAgregateTS()
        {
            bool result = false;
            IndustryExplorer frm = new IndustryExplorer();
            frm.asCompare = false;
            frm.mainForm = this.mainForm;

            if (frm.ShowDialog() == DialogResult.OK)
            {
                localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = frm.selectedType;
                configContext.mainIndustryAnalysisCode = frm.selectedCode;
                this.SetLabelType(forLabel, frm.selectedType);
                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, frm.selectedName);
                result = true;
            }
            // The dialog is disposed on both OK and cancel.
            frm.Dispose();
            frm = null;

            return result;
        }

        /// <summary>
        /// Opens the economic series picker. On OK it stores the chosen ticker and shows its
        /// display name, then picks a performance state key from the series' frequency.
        /// </summary>
        bool AddEconomicTS()
        {
            bool result = false;
            EconomicOvlMap localMap = new EconomicOvlMap();
            // The side navigation must be built and Init called before the dialog is shown.
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(localMap.leftUltraExplorerBar, localMap.rightUltraExplorerBar);
            localMap.Init();

            if (localMap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                configContext.economicMainTicker = localMap.key;
                this.SetLabelType(forLabel, "Economic");
                DataRow row = localMap.nodeKey.Tag as DataRow;
                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, (string)row["DisplayName"]);

                localAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();

                // Quotes are stripped and only the first comma-separated token counts; e.g.
                // "\"Q\",x" gives "Q" and the quarterly key.
                string fr = ((string)row["Frequency"]).Replace("\"", "");
                string[] frequency = fr.Split(',');

                switch (frequency[0].Trim())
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
                    // An empty or unknown frequency code falls back to the monthly key.
                    default:
                        {
                            localAction.initStateKey = "economicMonthlyPricePerformance";
                            break;
                        }
                }

                result = true;
            }
            localMap.Dispose();
            localMap = null;

            return result;

        }

        /// <summary>
        /// Opens the index picker. On OK it uses the picked key as both the industry type and the
        /// analysis code, and titles the action with the index name.
        /// </summary>
        bool AddIndicesTS(bool outer)
        {
            bool result = false;
            IndexesMap localMap = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(localMap.leftUltraExplorerBar, localMap.rightUltraExplorerBar);
            localMap.Init();

            if (localMap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = localMap.key;
                configContext.mainIndustryAnalysisCode = localMap.key;
                this.SetLabelType(forLabel, configContext.typeOfMainIndustry);
                localAction.title = requestManager.GetIndexName(localMap.key);
                this.SetMainCompareNameAndCode(nameOfDisplayTextBox, localAction.title);
                // The index name is written to both the inner and the outer name boxes.
                this.SetMainCompareNameAndCode(nameOfDisplayTextBoxOuter, localAction.title);

                result = true;
            }
            localMap.Dispose();
            localMap = null;

            return result;

        }

        /// <summary>
        /// Ignores right clicks. Any other click toggles the series' selection; exactly one
        /// selection puts the panel in update mode for that series, and any other count returns it
        /// to add mode.
        /// </summary>
        private new void topChart_ClickSeries(object sender, Steema.TeeChart.Styles.Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) return;

            AddRemoveSeriesAsSelected(s);


            if (dictOfMainSeriesSelected.Count == 1)
            {
                // SaveLastSelectedCollor must run first, because it sets selectedMainKey, which
                // RestoreSelectedSettings reads.
                SaveLastSelectedCollor();
                RestoreSelectedSettings();
            }
            else
            {
                addButton.Text = "Add";
                chartState = ChartState.tsNormal;
                InitInteractiveChoises();
            }
        }

        /// <summary>
        /// With one selected entry, the loop leaves its key in selectedMainKey and its colour in
        /// lastSelectedColor. Lines give their brush colour, and any other series type gets a fixed
        /// RGB 236,236,0 colour.
        /// </summary>
        void SaveLastSelectedCollor()
        {
            foreach (KeyValuePair<string, Steema.TeeChart.Styles.Series> pair in dictOfMainSeriesSelected)
            {
                selectedMainKey = pair.Key;
                if (pair.Value is Steema.TeeChart.Styles.Line)
                {
                    lastSelectedColor = (pair.Value as Steema.TeeChart.Styles.Line).Brush.Color;
                }
                else
                {
                    lastSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(236)))), ((int)(((byte)(0)))));
                }
            }
        }


        /// <summary>
        /// Selection is stored in the series' width: width 4 means selected. Each call flips the
        /// main series and, if present, its consensus line.
        /// </summary>
        private void AddRemoveSeriesAsSelected(Steema.TeeChart.Styles.Series s)
        {
            // After FindSeries(s), the code reads selectedMainLine, selectedMainConsensusLine and
            // selectedMainKey.
            FindSeries(s);

            int seriesWidth = 2;
            int pointerWidth = 1;

            // Lines flip between widths 2 and 4. Candles flip between 3 and 4, so a candle at any
            // width other than 4, such as 3, becomes selected.
            if (selectedMainLine != null)
            {
                if (selectedMainLine is Steema.TeeChart.Styles.Line)
                {
                    if ((selectedMainLine as Steema.TeeChart.Styles.Line).LinePen.Width == 4)
                    {
                        seriesWidth = 2;
                    }
                    else
                    {
                        seriesWidth = 4;
                    }
                    (selectedMainLine as Steema.TeeChart.Styles.Line).LinePen.Width = seriesWidth;

                }
                else if (selectedMainLine is Steema.TeeChart.Styles.Candle)
                {
                    if ((selectedMainLine as Steema.TeeChart.Styles.Candle).CandleWidth == 4)
                    {
                        seriesWidth = 3;
                        pointerWidth = 1;
                    }
                    else
                    {
                        seriesWidth = 4;
                        pointerWidth = 2;
                    }
                    (selectedMainLine as Steema.TeeChart.Styles.Candle).CandleWidth = seriesWidth;

                    // Only the bar style also thickens its pointer pen, from 1 to 2.
                    if ((selectedMainLine as Steema.TeeChart.Styles.Candle).Style == Steema.TeeChart.Styles.CandleStyles.CandleBar)
                    {
                        (selectedMainLine as Steema.TeeChart.Styles.Candle).Pointer.Pen.Width = pointerWidth;
                    }


                }
                // The selected dictionary follows the new width, so a series is added only when it
                // was just widened, which keeps Dictionary.Add from seeing the key twice.
                if (seriesWidth == 4)
                {
                    dictOfMainSeriesSelected.Add(selectedMainKey, selectedMainLine);

                }
                else
                {
                    dictOfMainSeriesSelected.Remove(selectedMainKey);
                }


            }

            // The consensus line is widened or narrowed with the main one but is never put in the
            // selected dictionary. This block runs after the dictionary update, so reusing
            // seriesWidth here does not change that update.
            if (selectedMainConsensusLine != null &&
                selectedMainConsensusLine is Steema.TeeChart.Styles.Line &&
                selectedMainConsensusLine is Steema.TeeChart.Styles.Line)
            {
                if ((selectedMainConsensusLine as Steema.TeeChart.Styles.Line).LinePen.Width == 4)
                {
                    seriesWidth = 2;
                }
                else
                {
                    seriesWidth = 4;
                }

                (selectedMainConsensusLine as Steema.TeeChart.Styles.Line).LinePen.Width = seriesWidth;

            }

            // Both Clear Selected buttons are enabled only while at least one series is selected,
            // and are greyed out when none is.
            ClearSelectedButton.Enabled = dictOfMainSeriesSelected.Count > 0;
            ClearSelectedButtonOuter.Enabled = dictOfMainSeriesSelected.Count > 0;
            ClearSelectedButton.ForeColor = !this.ClearSelectedButton.Enabled ? Color.Gray : Color.Black;
            ClearSelectedButtonOuter.ForeColor = !this.ClearSelectedButton.Enabled ? Color.Gray : Color.Black;
        }

        /// <summary>
        /// Loads the stored description and context of the series under selectedMainKey back into
        /// the edit controls. It then switches the panel to Update mode, even when no stored
        /// context is found.
        /// </summary>
        private void RestoreSelectedSettings()
        {
            string currentMainKey = null;

            currentMainKey = selectedMainKey;


            if (dictOfMainActionDescription.ContainsKey(currentMainKey))
            {
                ActionDescription act = dictOfMainActionDescription[currentMainKey];
                // The description's title is reset from its parent action, so the renaming done by
                // CorrectNameForSeries is undone here.
                ActionDescription parentAct = mainForm.executeManager.GetActionByKey(act.executeElementInd);
                act.title = string.Copy(parentAct.title);
                // The context key replaces every "Main" in the series key with the description's
                // initStateKey.
                string currString = currentMainKey.Replace("Main", act.initStateKey);
                if (dictOfMainContextBase.ContainsKey(currString))
                {
                    ContextBase createdContext = dictOfMainContextBase[currString];
                    // The source radio buttons are set first, because the branches below test
                    // tickerRadioButton and EtfTickerRadioButton to choose what to restore.
                    switch (createdContext.internalState)
                    {
                        case ContextBase.InternalState.stockTicker:
                            {
                                nameOfDisplayTextBox.Text = createdContext.ticker;
                                tickerRadioButton.Checked = true;
                            }
                            break;
                        case ContextBase.InternalState.tickerETF:
                            {
                                EtfTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = createdContext.ticker;

                                EtfTickerRadioButtonOuter.Checked = true;
                                nameOfDisplayTextBoxOuter.Text = createdContext.ticker;
                            }
                            break;
                        case ContextBase.InternalState.tickerMF:
                            {
                                MFTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = createdContext.ticker;                                
                            }
                            break;
                        case ContextBase.InternalState.indices:
                            {
                                indicesRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = createdContext.ticker;

                                indicesRadioButtonOuter.Checked = true;
                            }
                            break;
                        case ContextBase.InternalState.industry:
                            {
                                aggregateRadioButton.Checked = true;
                            }
                            break;
                        case ContextBase.InternalState.economic:
                            {
                                economicsOvrRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = createdContext.economicMainTicker;
                            }
                            break;
                    }

                    bool priceRestored = false;

                    if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                    {
                        if (createdContext.pricePresentAs != ContextBase.PricePresentAs.prcPoints)
                        {
                            comboBoxDisplay.SelectedIndex = 1;

                            switch (createdContext.pricePresentAs)
                            {
                                case ContextBase.PricePresentAs.prcCandlesticks:
                                    {
                                        comboBoxPriceAs.SelectedIndex = 0;
                                    }
                                    break;
                                case ContextBase.PricePresentAs.prcOHLCBars:
                                    {
                                        comboBoxPriceAs.SelectedIndex = 1;
                                    }
                                    break;
                                case ContextBase.PricePresentAs.prcLine:
                                    {
                                        comboBoxPriceAs.SelectedIndex = 2;
                                    }
                                    break;
                            }

                            ovrPriceRadioButton.Checked = true;
                            this.ovrPriceRadioButtonAndVolume.Checked = createdContext.viewVolume;
                            groupBoxPriceAs.Enabled = true;
                            priceRestored = true;
                        }
                        else
                        {
                            groupBoxPriceAs.Enabled = false;
                            ovrPriceRadioButton.Checked = act.initStateKey.Contains("Performance");

                            if (!ovrPriceRadioButton.Checked)
                            {
                                if (parentAct.keyOfHolder.Contains("Valuation"))
                                {
                                    valuationRadioButton.Checked = true;
                                }
                                else
                                {
                                    fundamentalRadioButton.Checked = true;
                                }
                                TimeSeriesNameTextBox.Text = parentAct.title;
                            }
                            else if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                            {
                                this.ovrPriceRadioButtonAndVolume.Checked = createdContext.viewVolume;
                            }
                        }
                    }
                    else
                    {
                        groupBoxPriceAs.Enabled = false;
                        ovrPriceRadioButton.Checked = act.initStateKey.Contains("Performance");

                        if (!ovrPriceRadioButton.Checked)
                        {
                            if (parentAct.keyOfHolder.Contains("Valuation"))
                            {
                                valuationRadioButton.Checked = true;
                            }
                            else
                            {
                                fundamentalRadioButton.Checked = true;
                            }
                            TimeSeriesNameTextBox.Text = parentAct.title;
                        }
                        else if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                        {
                            this.ovrPriceRadioButtonAndVolume.Checked = createdContext.viewVolume;
                        }
                    }

                    // Names and the display mode are restored only when no price style was
                    // restored, since the price branch already set the display combo to value.
                    if (!priceRestored)
                    {
                        if (aggregateRadioButton.Checked)
                        {
                            string ind = null;
                            // Sector, industry and M-industry codes are turned into names; for any
                            // other type ind stays null and the name box is left unchanged.
                            switch (createdContext.typeOfMainIndustry)
                            {
                                case "SECT":
                                    {
                                        ind = CommonFunctions.GetXSectorName(createdContext.mainIndustryAnalysisCode);
                                    }
                                    break;
                                case "XIND":
                                    {
                                        ind = CommonFunctions.GetXIndustryName(createdContext.mainIndustryAnalysisCode);
                                    }
                                    break;
                                case "MIND":
                                    {
                                        ind = CommonFunctions.GetMIndustryName(createdContext.mainIndustryAnalysisCode);
                                    }
                                    break;
                            }

                            if (ind != null)
                            {
                                nameOfDisplayTextBox.Text = ind;
                            }
                        }

                        if (indicesRadioButton.Checked)
                        {
                            nameOfDisplayTextBox.Text = requestManager.GetIndexName(createdContext.mainIndustryAnalysisCode);
                            nameOfDisplayTextBoxOuter.Text = nameOfDisplayTextBox.Text;
                        }

                        if (economicsOvrRadioButton.Checked)
                        {
                            // Single quotes in the ticker are doubled to keep the DataTable filter
                            // valid, and a null ticker becomes an empty match. The first match in
                            // category and ticker order gives the name.
                            DataRow[] rows = 
                                mainForm.EconomicOvl.Select("DorveraTicker='" + (createdContext.economicMainTicker ?? string.Empty).Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                            if (rows.Length > 0)
                            {
                                nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
                            }
                        }

                        // Display modes map to combo indices 0 to 5 in order, and any other value
                        // falls back to 0.
                        switch (createdContext.displayAs)
                        {
                            case ContextBase.DisplayAs.performance:
                                {
                                    comboBoxDisplay.SelectedIndex = 0;
                                }
                                break;
                            case ContextBase.DisplayAs.value:
                                {
                                    comboBoxDisplay.SelectedIndex = 1;
                                }
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                {
                                    comboBoxDisplay.SelectedIndex = 2;
                                }
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                {
                                    comboBoxDisplay.SelectedIndex = 3;
                                }
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                {
                                    comboBoxDisplay.SelectedIndex = 4;
                                }
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                {
                                    comboBoxDisplay.SelectedIndex = 5;
                                }
                                break;
                            default:
                                {
                                    comboBoxDisplay.SelectedIndex = 0;
                                }
                                break;
                        }
                    }

                    // The stored description and context become the working localAction and
                    // configContext, so a later Add/Update call builds from the selected series'
                    // settings.
                    localAction = act.Clone();
                    configContext = createdContext.Clone();
                }

                addButton.Text = "Update";
                chartState = ChartState.tsUpdate;

            }

        }



        /// <summary>
        /// Opens the series picker for the chosen category. It does nothing when neither valuation
        /// nor fundamental is checked, or when a price overlay option is on.
        /// </summary>
        private void choiseTimeSeriesButton_Click(object sender, EventArgs e)
        {
            ActionDescription actTS = null;
            if (valuationRadioButton.Checked)
            {
                actTS = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            }
            else if (fundamentalRadioButton.Checked)
            {
                actTS = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
            }

            if (actTS == null || ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked)
            {
                return;
            }
            ShowMore(actTS);
            // The category button is enabled after ShowMore returns, whether or not the user
            // confirmed.
            this.choiseCategoryButton.Enabled = true;
        }

        /// <summary>
        /// Shows a navigation dialog rooted at the first seven characters of the action's path;
        /// act.path must have at least seven characters or Substring throws.
        /// </summary>
        private void ShowMore(ActionDescription act)
        {
            DorteRo.commonGUI.LansaroLocalMap localMap = null;
            localMap = new DorteRo.commonGUI.LansaroLocalMap();
            mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(localMap.leftUltraExplorerBar, act.path.Substring(0, 7), true, false, true);
            localMap.Init();
            // The dialog starts with "000" as its current key.
            localMap.currentKey = "000";
            if (localMap.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only an OK result replaces localAction and the time series box; on cancel both
                // keep their old values.
                localAction = mainForm.executeManager.GetActionByKey(localMap.key).Clone();
                TimeSeriesNameTextBox.Text = localAction.title;
            }
            localMap.Dispose();
            localMap = null;
        }
    }
}
