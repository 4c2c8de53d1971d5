/*
 * Shifts the panel's main and consensus series by a common offset, toggles the top chart between
 * linear and logarithmic scale, and builds the chart series for one data row.
 * CalculateCommonDeltaAndShiftAllUp finds the largest line offset, stores it in
 * commonDeltaPanelOne and passes it to every series. ShiftAllDownByCommonDelta passes the negated
 * offset and resets the field to zero, so it relies on the up-shift having run first. AddSeries
 * replaces any series kept under the same identity-and-group key and builds a candle series or a
 * line series. It records the series in dictOfMainSeries or dictOfMainConsensusSeries, which both
 * shift methods later walk. For new main price series, AddPriceChoise adds a matching entry to the
 * interval menu and the price combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.Constants;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Data;
using System.Drawing;
using DorteRo.BaseControls;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Reverses the last up-shift by passing the negated common offset and negated
        /// standardDelta to every main and consensus series. The common offset is then zeroed, so a
        /// second call passes zero for it, but standardDelta is still negated again.
        /// </summary>
        public override void ShiftAllDownByCommonDelta()
        {
            // Every entry here that is not a Line is cast to Candle, so any other series type in
            // dictOfMainSeries would throw InvalidCastException.
            foreach (KeyValuePair<string, Series> item in dictOfMainSeries)
            {
                if (item.Value is Line lineSeries)
                {
                    UpdateLineByDelta(lineSeries, -commonDeltaPanelOne, -standardDelta);
                }
                else
                {
                    Candle candleSeries = (Candle) item.Value;
                    UpdateCandleByDelta(candleSeries, -commonDeltaPanelOne, -standardDelta);
                }
            }

            // The consensus dictionary is cast straight to Line, so it must hold only line series.
            foreach (KeyValuePair<string, Series> item in dictOfMainConsensusSeries)
            {
                Line item2 = (Line) item.Value;
                UpdateLineByDelta(item2, -commonDeltaPanelOne, -standardDelta);
            }
            // Zeroing after the loops matters: the loops above must see the offset that the
            // up-shift applied.
            commonDeltaPanelOne = 0;
        }

        /// <summary>
        /// Works in two passes. First it takes the largest offset over all line series. Then it
        /// applies that one offset to every series, so all of them move together. maxDelta starts
        /// at 0 and candles count as 0, so the stored offset is never negative. For example, lines
        /// giving 3 and 7 and a candle give 7.
        /// </summary>
        public override void CalculateCommonDeltaAndShiftAllUp()
        {
            double deltaFromLine = 0;
            double maxDelta = 0;

            foreach (KeyValuePair<string, Series> item in this.dictOfMainSeries)
            {
                if (item.Value is Line)
                {
                    Line line = (Line)item.Value;
                    deltaFromLine = this.CalculateDeltaFromLine(line);
                }
                else
                {
                    deltaFromLine = 0;
                }

                // Math.Max keeps the running maximum. A negative delta from CalculateDeltaFromLine
                // is ignored because maxDelta starts at 0.
                maxDelta = Math.Max(deltaFromLine, maxDelta);
            }

            foreach (KeyValuePair<string, Series> item in this.dictOfMainConsensusSeries)
            {
                Line item2 = (Line)item.Value;

                deltaFromLine = this.CalculateDeltaFromLine(item2);
                maxDelta = Math.Max(deltaFromLine, maxDelta);
            }

            // The offset is stored before the second pass because ShiftAllDownByCommonDelta later
            // negates this same field.
            commonDeltaPanelOne = maxDelta;

            // The second pass applies the common offset. Candles get it too, even though their own
            // delta was counted as 0.
            foreach (KeyValuePair<string, Series> item in this.dictOfMainSeries)
            {
                if (item.Value is Line)
                {
                    Line line = (Line) item.Value;
                    UpdateLineByDelta(line, commonDeltaPanelOne, standardDelta);
                }
                else
                {
                    Candle candleSeries = (Candle)item.Value;
                    UpdateCandleByDelta(candleSeries, commonDeltaPanelOne, standardDelta);
                }
            }

            foreach (KeyValuePair<string, Series> item in this.dictOfMainConsensusSeries)
            {
                Line item2 = (Line) item.Value;
                UpdateLineByDelta(item2, commonDeltaPanelOne, standardDelta);
            }
        }

        /// <summary>
        /// Toggles the top chart between linear and natural-log scale. The menu text is set to the
        /// scale the next click will switch to, and chartWasChanged marks the chart as modified.
        /// </summary>
        private void scaleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.GetScale() == TypeOfScale.isLinear)
            {
                SetScale(this.topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Linear Scale";
                chartWasChanged = true;
            }
            else
            {
                SetScale(this.topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                scaleToolStripMenuItem.Text = "Log Scale";
                chartWasChanged = true;
            }
        }

        /// <summary>
        /// Builds or rebuilds one series for a data row. The key is identityKey plus the current
        /// group ID. Any series stored under that key in the dictionary for this type is cleared,
        /// removed from topChart and dropped from the dictionary first, so the later Add calls do
        /// not hit a duplicate key. It returns a Candle when a ticker price view is shown as
        /// candlesticks or bars, and a configured, hidden Line otherwise. cloneActionOut is set
        /// only for a new main line series outside load time.
        /// </summary>
        protected Series AddSeries(TChart chart, DataRow element, TypeOfSeries type, ContextBase createdContext, out ActionDescription cloneActionOut, Color mainColor)
        {
            // tsExist is reset here and set again only by AddPriceChoise, so it reflects only the
            // current call.
            tsExist = false;
            cloneActionOut = null;

            Series newSeries = null;
            Line lineSeries = null;
            Candle candleSeries = null;

            // Both columns are cast to string, so a DBNull value in identityKey or id throws here.
            string idKey = (string)element["identityKey"];
            string idText = (string)element["id"];

            string key = idKey + configContext.currentGroupID;
            // The built key is also kept in currentNewMainKey, so other members can see which
            // series was added last.
            currentNewMainKey = key;

            switch (type)
            {
                case TypeOfSeries.tsMain:
                    if (dictOfMainSeries.ContainsKey(key))
                    {
                        newSeries = dictOfMainSeries[key];
                        dictOfMainSeries.Remove(key);
                    }
                    break;
                case TypeOfSeries.tsMainConsensus:
                    if (dictOfMainConsensusSeries.ContainsKey(key))
                    {
                        newSeries = dictOfMainConsensusSeries[key];
                        dictOfMainConsensusSeries.Remove(key);
                    }
                    break;
            }

            // The old series is cleared and detached from topChart before a replacement is built.
            // Without this the old and new series would be drawn side by side.
            if (newSeries != null)
            {
                newSeries.Clear();
                topChart.Series.Remove(newSeries);
            }

            string subName = null;

            // Ограничение на имя 50 символов
            if (currentTextTickerForAddSeries.Length > 50)
            {
                // For example, a 60-character ticker text keeps its first 50 characters. Texts of
                // 50 or fewer pass through unchanged.
                subName = currentTextTickerForAddSeries.Substring(0, 50);
            }
            else
            {
                subName = currentTextTickerForAddSeries;
            }

            if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
            {
                if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                {
                    // Candles are built only when values are displayed as values and the price
                    // style is neither a plain line nor "not present". Every other case falls
                    // through to the line series below.
                    if (displayLineAs == ContextBase.DisplayAs.value && priceTypeState != ContextBase.PricePresentAs.prcLine &&
                        priceTypeState != ContextBase.PricePresentAs.prcNotPresent)
                    {

                        candleSeries = new Candle();
                        switch (priceTypeState)
                        {
                            case ContextBase.PricePresentAs.prcCandlesticks:
                                {
                                    candleSeries.Brush.Color = Color.FromArgb(255, 255, 0);
                                    candleSeries.CandleWidth = 3;
                                    // CloseValues is aliased to YValues and DateValues to XValues,
                                    // so the "Close" and "Date" data members below bind the
                                    // candle's close and date columns.
                                    candleSeries.CloseValues = candleSeries.YValues;
                                    candleSeries.ColorEach = false;
                                    candleSeries.DateValues = candleSeries.XValues;
                                    candleSeries.HighLowPen.Color = Color.FromArgb(255, 255, 255);
                                    candleSeries.LinePen.Color = Color.FromArgb(128, 128, 0);
                                    candleSeries.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
                                    candleSeries.Marks.Callout.ArrowHeadSize = 8;
                                    candleSeries.Marks.Callout.Brush.Color = Color.Black;
                                    candleSeries.Marks.Callout.Distance = 0;
                                    candleSeries.Marks.Callout.Draw3D = false;
                                    candleSeries.Marks.Callout.Length = 10;
                                    candleSeries.Marks.Callout.Style = PointerStyles.Rectangle;
                                    candleSeries.Pointer.Draw3D = false;
                                    candleSeries.Pointer.Pen.Visible = false;
                                    candleSeries.Pointer.Pen.Color = Color.FromArgb(255, 255, 255);
                                    candleSeries.Pointer.Style = PointerStyles.Rectangle;
                                    candleSeries.Pointer.Visible = true;
                                    candleSeries.UpCloseColor = Color.FromArgb(255, 255, 255);
                                    // A Custom vertical axis is mapped to Right for candles. For
                                    // lines, a Custom axis is simply left unassigned.
                                    candleSeries.VertAxis = createdContext.verticalAxis == VerticalAxis.Custom ? VerticalAxis.Right : createdContext.verticalAxis;
                                    candleSeries.Visible = false;
                                    candleSeries.XValues.DataMember = "Date";
                                    candleSeries.XValues.DateTime = true;
                                    candleSeries.XValues.Order = ValueListOrder.Ascending;
                                    candleSeries.YValues.DataMember = "Close";
                                }
                                break;
                            case ContextBase.PricePresentAs.prcOHLCBars:
                                {
                                    // The bar style repeats the candlestick settings, but uses a
                                    // black high-low pen, a red pointer pen and yellow mark font,
                                    // and CandleStyles.CandleBar.
                                    candleSeries.Brush.Color = Color.FromArgb(255, 255, 0);
                                    candleSeries.CandleWidth = 3;
                                    candleSeries.CloseValues = candleSeries.YValues;
                                    candleSeries.ColorEach = false;
                                    candleSeries.DateValues = candleSeries.XValues;
                                    candleSeries.HighLowPen.Color = Color.Black;
                                    candleSeries.LinePen.Color = Color.FromArgb(128, 128, 0);
                                    candleSeries.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
                                    candleSeries.Marks.Callout.ArrowHeadSize = 8;
                                    candleSeries.Marks.Callout.Brush.Color = Color.Black;
                                    candleSeries.Marks.Callout.Distance = 0;
                                    candleSeries.Marks.Callout.Draw3D = false;
                                    candleSeries.Marks.Callout.Length = 10;
                                    candleSeries.Marks.Callout.Style = PointerStyles.Rectangle;
                                    candleSeries.Marks.Font.Brush.Color = Color.Yellow;
                                    candleSeries.Pointer.Draw3D = false;
                                    candleSeries.Pointer.Pen.Color = Color.FromArgb(255, 0, 0);
                                    candleSeries.Pointer.Style = PointerStyles.Rectangle;
                                    candleSeries.Pointer.Visible = true;
                                    candleSeries.Style = CandleStyles.CandleBar;
                                    candleSeries.UpCloseColor = Color.FromArgb(255, 255, 255);
                                    candleSeries.VertAxis = createdContext.verticalAxis == VerticalAxis.Custom ? VerticalAxis.Right : createdContext.verticalAxis;
                                    candleSeries.Visible = false;
                                    candleSeries.XValues.DataMember = "Date";
                                    candleSeries.XValues.DateTime = true;
                                    candleSeries.XValues.Order = ValueListOrder.Ascending;
                                    candleSeries.YValues.DataMember = "Close";
                                }
                                break;
                        }

                        // Correction colors from MyTa to this color or do nothing the same!!!
                        if (this.paletteForExternalRequest != null)
                        {
                            candleSeries.Brush.Color = paletteForExternalRequest.taPriceColor;
                            candleSeries.HighLowPen.Color = paletteForExternalRequest.taHiLoColor;
                            candleSeries.UpCloseColor = paletteForExternalRequest.taUpCloseColor;
                            candleSeries.DownCloseColor = paletteForExternalRequest.taDownCloseColor;
                        }
                        else
                        {
                            // Without an external-request palette, the shared common palette
                            // supplies the price, high-low and up/down close colours. This
                            // overrides the colours set in the switch above.
                            candleSeries.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
                            candleSeries.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
                            candleSeries.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
                            candleSeries.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;
                        }

                        // A candle is recorded in the dictionary of its type, so the removal
                        // above finds it on a later call.
                        if (type == TypeOfSeries.tsMain)
                        {
                            dictOfMainSeries.Add(key, candleSeries);
                            // If an action description is already kept for this key, it is reused.
                            // The new series then takes its title, and the price menu entry is not
                            // added again.
                            if (!dictOfMainActionDescription.ContainsKey(key))
                            {
                                ActionDescription cloneAction = localAction.Clone();
                                if (!itIsLoadTime)
                                {
                                    CorrectNameForSeries(cloneAction, createdContext, subName);
                                }

                                dictOfMainActionDescription.Add(key, cloneAction);

                                candleSeries.Title = cloneAction.title;
                                AddPriceChoise(key, cloneAction, createdContext);
                            }
                            else
                            {
                                candleSeries.Title = dictOfMainActionDescription[key].title;
                            }
                        }
                        else if (type == TypeOfSeries.tsMainConsensus)
                        {
                            // Consensus candles get no action description and no price menu entry.
                            // Only the dictionary entry is recorded.
                            dictOfMainConsensusSeries.Add(key, candleSeries);
                        }

                        candleSeries.Cursor = Cursors.Hand;
                        // The candle is added to the chart passed in, while the earlier removal
                        // always targets topChart.
                        chart.Series.Add(candleSeries);

                        candleSeries.MouseEnter += new EventHandler(series_MouseEnter);
                        candleSeries.MouseLeave += new EventHandler(series_MouseLeave);

                        // Adding any series enables both clear-all buttons. The check avoids
                        // resetting the colour when they are already enabled.
                        if (!clearAllButton.Enabled)
                        {
                            clearAllButton.Enabled = true;
                            clearAllButton.ForeColor = Color.Black;
                            this.ClearAllButtonFromTech.Enabled = true;
                        }
                        return candleSeries;
                    }
                }
            }

            // Line path: used for every case that did not return a candle above, including
            // non-price views and plain-line price views.
            lineSeries = new Line();
            lineSeries.Cursor = Cursors.Hand;
            lineSeries.Title = string.Empty;

            switch (type)
            {
                case TypeOfSeries.tsMain:
                    // The stored description is reused when the key is already known. That keeps
                    // the series title and avoids adding a second price menu entry for the same
                    // key.
                    dictOfMainSeries.Add(key, lineSeries);
                    if (!dictOfMainActionDescription.ContainsKey(key))
                    {
                        ActionDescription cloneAction = localAction.Clone();

                        if (!itIsLoadTime)
                        {
                            CorrectNameForSeries(cloneAction, createdContext, subName);
                            // The clone is returned to the caller only when it was built and
                            // renamed outside load time. Otherwise cloneActionOut stays null.
                            cloneActionOut = cloneAction;
                        }

                        dictOfMainActionDescription.Add(key, cloneAction);

                        lineSeries.Title = cloneAction.title;
                        // The price menu entry is added only for ticker or ETF views showing
                        // price, which is the same test that chose candles above.
                        if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                        {
                            if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
                            {
                                AddPriceChoise(key, cloneAction, createdContext);
                            }
                        }
                    }
                    else
                    {
                        lineSeries.Title = dictOfMainActionDescription[key].title;
                    }
                    break;
                case TypeOfSeries.tsMainConsensus:
                    dictOfMainConsensusSeries.Add(key, lineSeries);
                    // Consensus lines are kept out of the legend. Their colour comes from the
                    // caller's mainColor below.
                    lineSeries.ShowInLegend = false;
                    break;
            }

            // The context's axis is applied only when it is not Custom and auto-scale is off.
            // Otherwise the series keeps the chart's default vertical axis.
            if (createdContext.verticalAxis != VerticalAxis.Custom && !this.checkBoxAutoScale.Checked)
            {
                lineSeries.VertAxis = createdContext.verticalAxis;
            }

            chart.Series.Add(lineSeries);

            lineSeries.MouseEnter += new EventHandler(series_MouseEnter);
            lineSeries.MouseLeave += new EventHandler(series_MouseLeave);

            if (!clearAllButton.Enabled)
            {
                clearAllButton.Enabled = true;
                clearAllButton.ForeColor = Color.Black;
                this.ClearAllButtonFromTech.Enabled = true;
            }

            // производительность
            lineSeries.ColorEach = false;

            lineSeries.LinePen.Width = 2;

            lineSeries.Marks.Callout.ArrowHead = ArrowHeadStyles.None;
            lineSeries.Marks.Callout.ArrowHeadSize = 8;
            lineSeries.Marks.Callout.Brush.Color = Color.Black;
            lineSeries.Marks.Callout.Distance = 0;
            lineSeries.Marks.Callout.Draw3D = false;
            lineSeries.Marks.Callout.Length = 10;
            lineSeries.Marks.Callout.Style = PointerStyles.Rectangle;

            // Colour priority: an explicit custom colour first, then the colour-blind colour, then
            // a stored context colour, then a new palette or caller colour. The chosen colour is
            // written back to createdContext in the custom, colour-blind and new-colour cases.
            if (customColorRadioButton.Checked)
            {
                lineSeries.Brush.Color = customColor;
                createdContext.seriesColor = customColor;
            }
            else
            {
                if (chartState != CustomChartIAFundamentalHistoryHolder.ChartState.ColorBlind)
                {
                    if (createdContext.seriesColor == Color.Empty)
                    {
                        switch (type)
                        {
                            case CustomChartIAFundamentalHistoryHolder.TypeOfSeries.tsMain:
                                {
                                    int indexOfNew = 0;
                                    indexOfColor++;
                                    // The counter is advanced before use and taken modulo Count -
                                    // 1. For example, with six colours and indexOfColor at 4, it
                                    // becomes 5 and 5 % 5 picks index 0.
                                    indexOfNew = indexOfColor % (collorsList.Count - 1);
                                    // A negative counter gives a negative remainder in C#, so this
                                    // check falls back to the first colour.
                                    if (indexOfNew < 0 || indexOfNew >= collorsList.Count)
                                    {
                                        indexOfNew = 0;
                                    }
                                    lineSeries.Brush.Color = collorsList[indexOfNew];
                                    createdContext.seriesColor = collorsList[indexOfNew];
                                }
                                break;
                            case CustomChartIAFundamentalHistoryHolder.TypeOfSeries.tsMainConsensus:
                                lineSeries.Brush.Color = mainColor;
                                createdContext.seriesColor = mainColor;
                                break;
                        }
                    }
                    else
                    {

                        // A stored colour is shown as is, except for two pairs that are swapped by
                        // background. In a report or the light default palette, a stored
                        // (242,242,3) is drawn as (0,0,160) and stored white as (210,0,0).
                        // Otherwise the reverse mapping applies. The stored context colour itself
                        // is not changed.
                        if (whoI == BaseControls.BaseHolderControl.whoIam.partOfReport ||
                            CommonFunctions.commonPalete.paletteName == "lightDefault")
                        {
                            if (createdContext.seriesColor == Color.FromArgb(242, 242, 3))
                            {
                                lineSeries.Brush.Color = Color.FromArgb(0, 0, 160);
                            }
                            else if (createdContext.seriesColor == Color.FromArgb(255, 255, 255))
                            {
                                lineSeries.Brush.Color = Color.FromArgb(210, 0, 0);
                            }
                            else
                            {
                                lineSeries.Brush.Color = createdContext.seriesColor;
                            }
                        }
                        else
                        {
                            if (createdContext.seriesColor == Color.FromArgb(0, 0, 160))
                            {
                                lineSeries.Brush.Color = Color.FromArgb(242, 242, 3);
                            }
                            else if (createdContext.seriesColor == Color.FromArgb(210, 0, 0))
                            {
                                lineSeries.Brush.Color = Color.FromArgb(255, 255, 255);
                            }
                            else
                            {
                                lineSeries.Brush.Color = createdContext.seriesColor;
                            }

                        }
                    }
                }
                else
                {
                    // In the colour-blind state, the last colour the user picked is applied and
                    // stored in the context.
                    lineSeries.Brush.Color = lastSelectedColor;
                    createdContext.seriesColor = lastSelectedColor;
                }
            }

            // All lines get a 1-pixel circle pointer with no pen. The two id and identity-key
            // pairs below override it with larger pointers.
            lineSeries.Pointer.HorizSize = 1;
            lineSeries.Pointer.Pen.Visible = false;
            lineSeries.Pointer.Style = PointerStyles.Circle;
            lineSeries.Pointer.VertSize = 1;
            lineSeries.Pointer.Visible = true;

            if (idText == "740" && idKey == "Main")
            {
                lineSeries.Pointer.HorizSize = 3;
                lineSeries.Pointer.VertSize = 3;
                lineSeries.Pointer.Style = PointerStyles.Diamond;
            }
            else if (idText == "8" && idKey == "MainConsensus")
            {
                lineSeries.Pointer.Pen.Visible = true;
                lineSeries.Pointer.HorizSize = 3;
                lineSeries.Pointer.VertSize = 3;
                lineSeries.Pointer.Style = PointerStyles.DiagCross;
            }

            // The series is created hidden and bound to the "X" date column and "Y" value column,
            // with X kept in ascending order.
            lineSeries.Visible = false;
            lineSeries.XValues.DataMember = "X";
            lineSeries.XValues.DateTime = true;
            lineSeries.XValues.Order = ValueListOrder.Ascending;
            lineSeries.YValues.DataMember = "Y";

            // Only the exact string "Solid" gives a solid pen. Any other value, including a
            // different case, is drawn dashed.
            if ("Solid" == ((string)element["penStyle"]))
            {
                lineSeries.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else
            {
                lineSeries.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            }

            return lineSeries;
        }

        /// <summary>
        /// Returns Custom when auto-scale is checked or no axis radio button is checked. Otherwise
        /// it returns Right, Left or Both, in that order of precedence.
        /// </summary>
        private VerticalAxis GetCustomVerticalAxis()
        {
            VerticalAxis verticalAxis = VerticalAxis.Custom;
            if (!checkBoxAutoScale.Checked)
            {
                if (radioButtonRightAxis.Checked)
                {
                    verticalAxis = VerticalAxis.Right;
                }
                else if (radioButtonLeftAxis.Checked)
                {
                    verticalAxis = VerticalAxis.Left;
                }
                else if (radioButtonBothAxis.Checked)
                {
                    verticalAxis = VerticalAxis.Both;
                }
            }

            return verticalAxis;
        }

        /// <summary>
        /// Adds a price entry for the series only when localRelativeAction is null and the title
        /// contains "Price", in any letter case, with price presentation enabled. The ticker is the
        /// trimmed text before "Price". The display name is the ticker's name, with the ticker
        /// appended in parentheses when the name does not already contain it. For example, "XYZ
        /// Price" gives "XYZ", and a name without "XYZ" becomes "Name (XYZ)".
        /// </summary>
        private new void AddPriceChoise(string key, ActionDescription cloneActtion, ContextBase createdContext)
        {
            tsExist = false;
            string displayName = null;
            if (localRelativeAction == null)
            {
                int indexOfminter = cloneActtion.title.IndexOf("Price", StringComparison.OrdinalIgnoreCase);
                if (indexOfminter != -1 && createdContext.pricePresentAs != ContextBase.PricePresentAs.prcNotPresent)
                {
                    string titleWithOutPrice = cloneActtion.title.Substring(0, indexOfminter).Trim();
                    displayName = CommonFunctions.GetTickerName(titleWithOutPrice);
                    if (!displayName.Contains(titleWithOutPrice))
                    {
                        displayName = $"{CommonFunctions.GetTickerName(titleWithOutPrice)} ({titleWithOutPrice})";
                    }

                    // Menu items are compared by ordinal text. A match sets tsExist and only
                    // enables the menu, so each display name appears once.
                    for (int s = 0; s < displayIntervalChangeToolStripMenuItem.DropDownItems.Count; s++)
                    {
                        if (string.CompareOrdinal(displayIntervalChangeToolStripMenuItem.DropDownItems[s].Text, displayName) == 0)
                        {
                            tsExist = true;
                            displayIntervalChangeToolStripMenuItem.Enabled = true;
                            break;
                        }
                    }
                    if (!tsExist)
                    {
                        ToolStripMenuItem ts = new ToolStripMenuItem();
                        ts.Text = displayName;
                        // The item's Tag carries the series key, so the shared click handler can
                        // tell which series the entry belongs to.
                        ts.Tag = string.Copy(key);
                        ts.Click += new EventHandler(this.displayIntervalChangeToolStripMenuItem_Click);
                        displayIntervalChangeToolStripMenuItem.Enabled = true;
                        displayIntervalChangeToolStripMenuItem.DropDownItems.Add(ts);
                        // The combo box gets the same text as the menu item, so the two lists stay
                        // in step for new entries.
                        comboBoxPriceSeries.Items.Add(ts.Text);
                    }
                }
            }
        }
    }
}
