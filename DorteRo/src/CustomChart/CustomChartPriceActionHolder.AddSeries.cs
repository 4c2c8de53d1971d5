/*
 * Builds and registers a chart series for one data row. AddSeries first drops any series already
 * stored under the row's key. It then creates either a Candle (ticker price data shown as values
 * in candle or bar style) or a Line, files it in the main or consensus dictionary, gives it a
 * legend title and hooks the mouse events. Titles come from a clone of localAction whose text
 * CorrectNameForSeries rewrites from the display mode, the price radio buttons and the context's
 * ticker kind; dictOfMainActionDescription caches the clone per key so a later build reuses it.
 * Line colours come from a custom pick, the colour-blind last pick, a group colour list, the
 * caller's main colour, or a palette swap of the context's stored colour. GetCustomVerticalAxis
 * maps the axis radio buttons to a vertical axis, with Custom standing for auto-scale or no
 * choice.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Steema.TeeChart;
using Infragistics.Win.UltraWinTree;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.CustomChart;
using DorteRo.BaseControls;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;

namespace DorteRo.CustomChart
{
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {

        /// <summary>
        /// Returns the new series, already added to chart but hidden. The key is the row's
        /// identityKey joined to the current group ID, e.g. "AAA" and group "G1" give "AAAG1", and
        /// currentNewMainKey keeps it for other members. A call with the same key and type replaces
        /// the earlier series, so each dictionary holds at most one series per key. cloneActionOut
        /// is set only on the line path, for a new main key outside load time; otherwise it stays
        /// null.
        /// </summary>
        protected Series AddSeries(TChart chart, DataRow element, TypeOfSeries type, ContextBase createdContext, out ActionDescription cloneActionOut, Color mainColor)
        {
            // tsExist is reset here and is not set again anywhere in this method.
            tsExist = false;
            cloneActionOut = null;            
            Series seriesOut = null;
            Line newLine = null;
            Candle newCandle = null;

            // The identityKey column must hold a string; a DBNull value fails the cast.
            String key = (String)element["identityKey"];            
            String newMainKey = key + configContext.currentGroupID;
            currentNewMainKey = newMainKey;

            switch (type)
            {
                case TypeOfSeries.tsMain:
                    // Taking the old series out of its dictionary here is what lets the Add calls
                    // further down reuse the same key without a duplicate-key exception. Types
                    // other than main and consensus find nothing to replace.
                    if (dictOfMainSeries.ContainsKey(newMainKey))
                    {
                        seriesOut = dictOfMainSeries[newMainKey];
                        dictOfMainSeries.Remove(newMainKey);
                    }
                    break;
                case TypeOfSeries.tsMainConsensus:
                    if (dictOfMainConsensusSeries.ContainsKey(newMainKey))
                    {
                        seriesOut = dictOfMainConsensusSeries[newMainKey];
                        dictOfMainConsensusSeries.Remove(newMainKey);
                    }
                    break;
            }           

            if (seriesOut != null)
            {
                // The old series loses its points and leaves topChart's series collection; the
                // replacement is later added to the chart passed in.
                seriesOut.Clear();
                topChart.Series.Remove(seriesOut);
            }

            String localMainKey = null;
            // Series names are capped at 50 characters: a 60-character ticker text keeps its first
            // 50, anything shorter is used as is. This value only feeds CorrectNameForSeries.
            if (currentTextTickerForAddSeries.Length > 50)
            {
                localMainKey = currentTextTickerForAddSeries.Substring(0, 50);
            }
            else{
                localMainKey = currentTextTickerForAddSeries;
            }

            // A candle is built only for a stock or ETF ticker, with one of the three price radio
            // buttons checked, values shown as plain values, and a price style other than line or
            // not set. Every other combination falls through to the line path below.
            if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) &&
                (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) &&
                this.displayLineAs == ContextBase.DisplayAs.value && this.priceTypeState != ContextBase.PricePresentAs.prcLine && this.priceTypeState != ContextBase.PricePresentAs.notSet
               )
            {
                newCandle = new Candle();                
                // The two styles share most settings. The bar style adds CandleBar, a red pointer
                // pen and yellow mark text, while the candlestick style hides the pointer pen. Any
                // other price style keeps the Candle defaults apart from the palette colours set
                // after the switch.
                switch (this.priceTypeState)
                {
                    case ContextBase.PricePresentAs.prcCandlesticks:
                        newCandle.Brush.Color = Color.FromArgb(255, 255, 0);
                        newCandle.CandleWidth = 3;
                        // CloseValues and DateValues point at YValues and XValues, so the "Close"
                        // and "Date" data members set below drive both.
                        newCandle.CloseValues = newCandle.YValues;
                        newCandle.ColorEach = false;
                        newCandle.DateValues = newCandle.XValues;
                        newCandle.HighLowPen.Color = Color.FromArgb(255, 255, 255);
                        newCandle.LinePen.Color = Color.FromArgb(128, 128, 0);
                        newCandle.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                        newCandle.Marks.Callout.ArrowHeadSize = 8;
                        newCandle.Marks.Callout.Brush.Color = Color.Black;
                        newCandle.Marks.Callout.Distance = 0;
                        newCandle.Marks.Callout.Draw3D = false;
                        newCandle.Marks.Callout.Length = 10;
                        newCandle.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                        newCandle.Pointer.Draw3D = false;
                        newCandle.Pointer.Pen.Visible = false;
                        newCandle.Pointer.Pen.Color = Color.FromArgb(255, 255, 255);
                        newCandle.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                        newCandle.Pointer.Visible = true;
                        newCandle.UpCloseColor = Color.FromArgb(255, 255, 255);
                        // A candle has no use for the Custom axis, so it is drawn on the right
                        // axis in that case; any other axis is used as given.
                        newCandle.VertAxis = createdContext.verticalAxis == Steema.TeeChart.Styles.VerticalAxis.Custom ? Steema.TeeChart.Styles.VerticalAxis.Right : createdContext.verticalAxis;
                        newCandle.Visible = false;
                        newCandle.XValues.DataMember = "Date";
                        newCandle.XValues.DateTime = true;
                        newCandle.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                        newCandle.YValues.DataMember = "Close";
                        break;
                    case ContextBase.PricePresentAs.prcOHLCBars:
                        newCandle.Brush.Color = Color.FromArgb(255, 255, 0);
                        newCandle.CandleWidth = 3;
                        newCandle.CloseValues = newCandle.YValues;
                        newCandle.ColorEach = false;
                        newCandle.DateValues = newCandle.XValues;
                        newCandle.HighLowPen.Color = Color.Black;
                        newCandle.LinePen.Color = Color.FromArgb(128, 128, 0);
                        newCandle.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
                        newCandle.Marks.Callout.ArrowHeadSize = 8;
                        newCandle.Marks.Callout.Brush.Color = Color.Black;
                        newCandle.Marks.Callout.Distance = 0;
                        newCandle.Marks.Callout.Draw3D = false;
                        newCandle.Marks.Callout.Length = 10;
                        newCandle.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                        newCandle.Marks.Font.Brush.Color = System.Drawing.Color.Yellow;
                        newCandle.Pointer.Draw3D = false;
                        newCandle.Pointer.Pen.Color = Color.FromArgb(255, 0, 0);
                        newCandle.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
                        newCandle.Pointer.Visible = true;
                        newCandle.Style = Steema.TeeChart.Styles.CandleStyles.CandleBar;
                        newCandle.UpCloseColor = Color.FromArgb(255, 255, 255);
                        newCandle.VertAxis = createdContext.verticalAxis == Steema.TeeChart.Styles.VerticalAxis.Custom ? Steema.TeeChart.Styles.VerticalAxis.Right : createdContext.verticalAxis;
                        newCandle.Visible = false;
                        newCandle.XValues.DataMember = "Date";
                        newCandle.XValues.DateTime = true;
                        newCandle.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
                        newCandle.YValues.DataMember = "Close";
                        break;
                }
                // The palette colours are applied after the switch, so they override the brush,
                // high-low and up-close colours set per style above.
                newCandle.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
                newCandle.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
                newCandle.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
                newCandle.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;                
                // A candle is stored in the dictionary of its type, so the removal above finds it
                // on a later call.
                if (type == TypeOfSeries.tsMain)
                {
                    dictOfMainSeries.Add(newMainKey, newCandle);
                    if (!dictOfMainActionDescription.ContainsKey(newMainKey))
                    {
                        // The title is written to a clone so the shared localAction is not renamed
                        // per series, though CorrectNameForSeries still strips "Performance" from
                        // localAction itself. At load time the clone keeps localAction's title
                        // unchanged. Caching the clone lets a later rebuild with the same key
                        // reuse its title without calling AddPriceChoise again.
                        ActionDescription cloneActtion = localAction.Clone();
                        if (!itIsLoadTime)
                        {
                            CorrectNameForSeries(cloneActtion, createdContext, localMainKey, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);
                        }
                        dictOfMainActionDescription.Add(newMainKey, cloneActtion);
                        newCandle.Title = cloneActtion.title;
                        AddPriceChoise(newMainKey, cloneActtion, createdContext);
                    }
                    else
                    {
                        // An existing description means this key was built before; its stored
                        // title is reused, so renaming happens once per key.
                        newCandle.Title = dictOfMainActionDescription[newMainKey].title;
                    }
                }                
                else if (type == TypeOfSeries.tsMainConsensus)
                {
                    // Consensus candles get no title and no action description.
                    dictOfMainConsensusSeries.Add(newMainKey, newCandle);
                }
                newCandle.Cursor = Cursors.Hand;                
                // The candle is added and returned from inside this branch, so none of the line
                // styling further down applies to it.
                chart.Series.Add(newCandle);
                newCandle.MouseEnter += new EventHandler(series_MouseEnter);
                newCandle.MouseLeave += new EventHandler(series_MouseLeave);
                // The first series added enables both clear-all buttons and sets the button's text
                // colour; later calls find them enabled and skip this.
                if (!clearAllButton.Enabled)
                {
                    clearAllButton.Enabled = true;
                    clearAllButton.ForeColor = Color.Black;
                    ClearAllButtonFromTech.Enabled = true;
                }
                // Returning here leaves cloneActionOut null for candles.
                return newCandle;
            }
            else
            {
                newLine = new Line();
            }
            
            
            newLine.Cursor = Cursors.Hand;
            // The empty title stays for consensus lines and for any type the switch below does not
            // handle.
            newLine.Title = string.Empty;
            switch (type)
            {
                case TypeOfSeries.tsMain:
                    // Add relies on the removal at the top of the method; without it a second call
                    // for the same key would throw.
                    dictOfMainSeries.Add(newMainKey, newLine);
                    if (!dictOfMainActionDescription.ContainsKey(newMainKey))
                    {
                        ActionDescription cloneActtion = localAction.Clone();
                        if (!itIsLoadTime)
                        {
                            CorrectNameForSeries(cloneActtion, createdContext, localMainKey, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);                         
                            // Only here is the corrected clone handed back to the caller; at load
                            // time the clone is stored but not returned.
                            cloneActionOut = cloneActtion;
                        }
                        dictOfMainActionDescription.Add(newMainKey, cloneActtion);
                        newLine.Title = cloneActtion.title;
                        // Unlike the candle path, a line registers a price choice only when a
                        // ticker radio button and a price radio button are both checked.
                        if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                        {
                            if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked )
                            {
                                AddPriceChoise(newMainKey, cloneActtion, createdContext);
                            }
                        }
                    }
                    else
                    {
                        newLine.Title = dictOfMainActionDescription[newMainKey].title;
                    }
                    break;
                case TypeOfSeries.tsMainConsensus:
                    dictOfMainConsensusSeries.Add(newMainKey, newLine);
                    // Consensus lines stay out of the legend, matching their empty title.
                    newLine.ShowInLegend = false;
                    break;
            }
            // The line's axis is set only for a concrete axis with auto-scale off; a Custom axis
            // or auto-scale leaves the library's default vertical axis.
            if (createdContext.verticalAxis != Steema.TeeChart.Styles.VerticalAxis.Custom && !checkBoxAutoScale.Checked)
            {
                newLine.VertAxis = createdContext.verticalAxis;
            }
            chart.Series.Add(newLine);
            newLine.MouseEnter += new EventHandler(series_MouseEnter);
            newLine.MouseLeave += new EventHandler(series_MouseLeave);
            if (!clearAllButton.Enabled)
            {
                clearAllButton.Enabled = true;
                clearAllButton.ForeColor = Color.Black;
                ClearAllButtonFromTech.Enabled = true;
            }
            // One colour for the whole line, a 2-pixel pen, and the same mark callout settings the
            // candle uses.
            newLine.ColorEach = false;
            newLine.LinePen.Width = 2;
            newLine.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            newLine.Marks.Callout.ArrowHeadSize = 8;
            newLine.Marks.Callout.Brush.Color = Color.Black;
            newLine.Marks.Callout.Distance = 0;
            newLine.Marks.Callout.Draw3D = false;
            newLine.Marks.Callout.Length = 10;
            newLine.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            
            // The order of precedence is custom colour, then the colour-blind mode's last selected
            // colour, then a group or main colour when the context has none yet. Only a context
            // that already holds a colour goes through the palette swap.
            if (this.customColorRadioButton.Checked)
            {
                newLine.Brush.Color = this.customColor;
                // The colour is written back to the context so that, once these options are
                // switched off, a rebuild finds a stored colour and takes the palette branch.
                createdContext.seriesColor = this.customColor;
            }
            else
            {
                if (this.chartState == ChartState.ColorBlind)
                {
                    newLine.Brush.Color = this.lastSelectedColor;
                    createdContext.seriesColor = this.lastSelectedColor;
                }
                else
                {
                    // Color.Empty marks a context that has never been coloured.
                    if (createdContext.seriesColor == Color.Empty)
                    {
                        switch (type)
                        {
                            case TypeOfSeries.tsMain:
                                // An empty group ID makes Substring throw, as does a code missing
                                // from collorsList. The exception is swallowed: the line keeps the
                                // brush it had and the context colour may stay empty.
                                try
                                {
                                    String groupCode = configContext.currentGroupID;
                                    int int1;

                                    // A group ID ending in a digit gets a colour varied by that
                                    // digit around the list colour of the ID without it. For
                                    // "ABC3": int1 is 3, rand1 = 3*347 % 255 = 21, rand2 = 3*836 %
                                    // 255 = 213, giving (21, green of collorsList["ABC"], 213).
                                    // For "ABC" the list colour is used directly.
                                    if (Int32.TryParse(groupCode.Substring(groupCode.Length - 1, 1), out int1))
                                    {
                                        groupCode = groupCode.Substring(0, groupCode.Length - 1);
                                        int rand1 = int1 * 347 % 255;
                                        int rand2 = int1 * 836 % 255;
                                        Color randomColor = Color.FromArgb(rand1, collorsList[groupCode].G, rand2);
                                        newLine.Brush.Color = randomColor;
                                        createdContext.seriesColor = randomColor;
                                    }
                                    else
                                    {
                                        newLine.Brush.Color = collorsList[groupCode];                                        
                                    }
                                    // After either branch the context keeps the list colour of the
                                    // trimmed group code, and a later rebuild takes that as its
                                    // stored colour.
                                    createdContext.seriesColor = collorsList[groupCode];
                                }
                                catch (Exception)
                                {
                                }
                                
                                break;
                            case TypeOfSeries.tsMainConsensus:
                                // A consensus line takes the colour the caller passes in as
                                // mainColor.
                                newLine.Brush.Color = mainColor;
                                createdContext.seriesColor = mainColor;
                                break;
                        }
                    }
                    else
                    {
                        
                        //There are 2 colors that we have to use for this chart #0000A0 and #D20000  
                        //In dark default palette we use #F2F203 instead #0000A0 and #FFFFFF instead #D20000                   
                        if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                        {
                            //Using for report form or app for light default palette
                            //Here we Replace #F2F203 with #0000A0 
                            if (createdContext.seriesColor == Color.FromArgb(242, 242, 3))
                            {
                                newLine.Brush.Color = Color.FromArgb(0,0,160);
                            }
                            //Here we Replace #FFFFFF with #D20000 
                            else if (createdContext.seriesColor == Color.FromArgb(255, 255, 255))
                            {
                                newLine.Brush.Color = Color.FromArgb(210, 0, 0);
                            }
                            else
                            {
                                // Any other stored colour is used unchanged. Neither swap rewrites
                                // the context's own colour, so it keeps the value it came in with.
                                newLine.Brush.Color = createdContext.seriesColor;
                            }
                        }
                        else
                        {
                            //Using for app form for dark default palette
                            //Here we Replace #0000A0 with #F2F203
                            if (createdContext.seriesColor == Color.FromArgb(0, 0, 160))
                            {
                                newLine.Brush.Color = Color.FromArgb(242, 242, 3);
                            }
                             //Here we Replace #D20000 with #FFFFFF
                            else if (createdContext.seriesColor == Color.FromArgb(210, 0, 0))
                            {
                                newLine.Brush.Color = Color.FromArgb(255, 255, 255);
                            }
                            else
                            {
                                newLine.Brush.Color = createdContext.seriesColor;
                            }
                        }
                    }
                }
            }
            
            
            // Pointers are 1-by-1 circles with no outline, so each point shows as a small dot on
            // the line.
            newLine.Pointer.HorizSize = 1;
            newLine.Pointer.Pen.Visible = false;
            newLine.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            newLine.Pointer.VertSize = 1;
            newLine.Pointer.Visible = true;
            // Like the candle, the line is added hidden; nothing in this method makes it visible.
            newLine.Visible = false;
            // Lines bind to the "X" and "Y" columns, with X as ascending date-times, while candles
            // bind to "Date" and "Close".
            newLine.XValues.DataMember = "X";
            newLine.XValues.DateTime = true;
            newLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            newLine.YValues.DataMember = "Y";
            // Only the exact text "Solid" gives a solid pen; any other string, such as "solid" or
            // "Dot", gives a dashed line.
            if ("Solid" == (String)element["penStyle"])
            {
                newLine.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            }
            else
            {
                newLine.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            }
            return newLine;
        }

        /// <summary>
        /// Returns Custom when auto-scale is checked or none of the three axis buttons is checked;
        /// otherwise it returns the first checked of Right, Left and Both. AddSeries draws a Custom
        /// candle on the right axis and leaves a Custom line's axis untouched.
        /// </summary>
        private VerticalAxis GetCustomVerticalAxis()
        {
            VerticalAxis customVerticalAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            if (!checkBoxAutoScale.Checked)
            {
                if (radioButtonRightAxis.Checked)
                {
                    customVerticalAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
                }
                else
                    if (radioButtonLeftAxis.Checked)
                    {
                        customVerticalAxis = Steema.TeeChart.Styles.VerticalAxis.Left;
                    }
                    else
                        if (radioButtonBothAxis.Checked)
                        {
                            customVerticalAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
                        }
            }
            return customVerticalAxis;
        }

        /// <summary>
        /// Static, with all state passed in as parameters. Writes the new title into cloneActtion
        /// and also strips "Performance" from localAction.title, a change that persists for later
        /// calls. When called from AddSeries, name is at most 50 characters long.
        /// </summary>
        internal static void CorrectNameForSeries(ActionDescription cloneActtion, ContextBase createdContext, String name, ActionDescription localAction,
            ContextBase.DisplayAs displayLineAs, RadioButton ovrPriceRadioButton, RadioButton ovrPriceRadioButtonAndVolume, RadioButton pricePlusDivRadioButton)
        {
            // Stock and ETF tickers are treated like mutual-fund tickers below. Either kind, with
            // a price radio button checked, selects the generic price word instead of the action's
            // own title.
            bool tickerNameNeeded = createdContext.internalState == ContextBase.InternalState.stockTicker || createdContext.internalState == ContextBase.InternalState.tickerETF;
            bool mutualFundTickerNeeded = createdContext.internalState == ContextBase.InternalState.tickerMF;            
            // Stripping leaves the surrounding spaces: "Sales Performance" becomes "Sales ", and
            // priceForSeries takes that stripped text.
            localAction.title = localAction.title.Replace("Performance", "");
            String priceTitle;
            String priceForSeries = localAction.title;
            // A dividend-adjusted context changes the price word and, in performance mode, the
            // suffix from ( Growth ) to ( Total Return ).
            if (createdContext.itIsPricePlusDividend)
            {
                priceTitle = "Dividend Adjusted Price";
            }
            else
            {
                priceTitle = "Price";
            }
            String growth;
            if (createdContext.itIsPricePlusDividend)
            {
                growth = "{0} {1} ( Total Return )";
            }
            else
            {
                growth = "{0} {1} ( Growth )";
            }
            // Each mode formats the name, then a title, then an optional suffix. For name "AAA" in
            // value mode, a stock ticker with a price radio checked and no dividends gives "AAA
            // Price ". With no price radio checked and action title "Sales ", it gives "AAA Sales
            // ".
            switch (displayLineAs)
            {
                case ContextBase.DisplayAs.performance:
                    // Performance titles use the ticker name looked up through CommonFunctions
                    // rather than the raw name. When the looked-up text lacks "(name)", it is
                    // rebuilt as "lookup (name)".
                    String tickerWithName = CommonFunctions.GetTickerName(name);
                    //for match "name (AAA.NYSE)" with "name (AAA)"
                    if (!tickerWithName.Contains("(" + name + ")"))
                    {
                        tickerWithName = String.Format("{0} ({1})", CommonFunctions.GetTickerName(name), name);
                    }
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format(growth, tickerWithName, priceTitle);
                    }
                    else
                    {
                        // This branch always uses the ( Growth ) suffix, even for a
                        // dividend-adjusted context.
                        cloneActtion.title = String.Format("{0} {1} ( Growth )", tickerWithName, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.value:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                // The percent-change, difference and excess modes add a fixed suffix naming the
                // period and measure, in both branches.
                case ContextBase.DisplayAs.prcChangeP2P:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 3-Mo % Change )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 3-Mo % Change )", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.prcChangeP2PminYear:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 1-Yr % Change )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 1-Yr % Change )", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.changeP2P:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 3-Mo Difference )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 3-Mo Difference )", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.changeP2PminYear:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 1-Yr Difference )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ( 1-Yr Difference )", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.absExcess3MoPrc:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( Excess 3-Mo % Change )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ( Excess 3-Mo % Change )", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.absExcess1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ( Excess 1-Yr % Change )", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} (Excess 1-Yr % Change )", name, priceForSeries);
                    }
                    break;
                // All relative modes use only name and title with no suffix; their format strings
                // differ only in a trailing space.
                case ContextBase.DisplayAs.relativeRatio:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relativeDifference:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relativePerformance:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1}", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relative3MoPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relative3MoDiff:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relativeExcess3MoPrc:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relative1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relative1YrDiff:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceForSeries);
                    }
                    break;
                case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                    if ((ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) && (tickerNameNeeded || mutualFundTickerNeeded))
                    {
                        cloneActtion.title = String.Format("{0} {1} ", name, priceTitle);
                    }
                    else
                    {
                        cloneActtion.title = String.Format("{0} {1}", name, priceForSeries);
                    }
                    break;
                // Moving averages, and any display mode not listed, keep the title cloned from
                // localAction. That title still holds "Performance" if localAction had it when
                // cloned.
                case ContextBase.DisplayAs.movingAverage:
                    break;
            }            
        }

    }
}
