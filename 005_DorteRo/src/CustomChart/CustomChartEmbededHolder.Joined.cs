using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Steema.TeeChart.Functions;
using Steema.TeeChart;
using Steema.TeeChart.Styles;
using System.Drawing;
using DorteRo.commonGUI;
using DorteRo.KeyStats.KeyStatsCommon;
using Infragistics.Win.UltraWinTree;
using System.Drawing.Drawing2D;
using Infragistics.Win.UltraWinExplorerBar;
using System.Data.Common;
using Newtonsoft.Json;
using ZBaseWrapper.CommonParts.LANSAROTextBox;
using Infragistics.Win;
using System.Diagnostics.Eventing.Reader;
using DorteRo;
using DorteRo.CustomChart;
using Steema.TeeChart.Tools;
using Infragistics.Shared;
using Microsoft.Web.WebView2.Core;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;
using DorteRo.Constants;
using DorteRo.MFKeyCenter;
using DorteRo.Properties;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Security.Cryptography;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using DorteRo.KeyStats;
using Steema.TeeChart.Editors;
using Newtonsoft.Json.Serialization;
using Infragistics.Win.UltraWinGrid;
using FarPoint.Win;
using FarPoint.Win.Spread;
using System.Drawing.Printing;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Members this holder calls that stand in a sibling holder of the same family; joined here.
	/// </summary>
	public partial class CustomChartEmbededHolder
	{
		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.12.cs)

        /// <summary>
        /// Builds one chart series for a data row and registers it under the row's identityKey plus
        /// the current group ID, so the same row in two groups gives two series. Main and consensus
        /// series are replaced if that key is already held, and the new series is added to the
        /// chart passed in. It returns a Candle when the price is shown as candlesticks or OHLC
        /// bars and a Line otherwise. cloneActionOut is set only on the Line path, and only when
        /// not loading.
        /// </summary>
        protected Series AddSeries(TChart chart, DataRow element, TypeOfSeries type, ContextBase createdContext, out ActionDescription cloneActionOut, Color mainColor)
        {
            tsExist = false;
            cloneActionOut = null;            
            Series seriesOut = null;
            Line newLine = null;
            Candle newCandle = null;

            String key = (String)element["identityKey"];            
            // Example: key "AAA" in group "G3" gives "AAAG3". The same key is used in
            // dictOfMainSeries, dictOfMainConsensusSeries, dictOfMainActionDescription and the Tag
            // of the price menu item, so they stay matched.
            String newMainKey = key + configContext.currentGroupID;
            currentNewMainKey = newMainKey;

            switch (type)
            {
                case TypeOfSeries.tsMain:
                    // Taking out the previous series under this key lets the Add calls below
                    // succeed. Dictionary.Add throws on a duplicate key, so this removal must come
                    // before them.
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
                // The old series is removed from topChart, not from the chart argument, so a
                // replaced series only leaves the display when the two are the same chart.
                seriesOut.Clear();
                topChart.Series.Remove(seriesOut);
            }

            String localMainKey = null;
            // Series names are cut to 50 characters. Example: a 60-character ticker text keeps its
            // first 50 characters. The cut name is used only for titles.
            if (currentTextTickerForAddSeries.Length > 50)
            {
                localMainKey = currentTextTickerForAddSeries.Substring(0, 50);
            }
            else{
                localMainKey = currentTextTickerForAddSeries;
            }

            // A Candle is used only for stock or ETF tickers showing plain, volume or
            // dividend-adjusted price as raw values with a chosen non-line price style. Every
            // other case falls through to a Line.
            if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) &&
                (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked ) &&
                this.displayLineAs == ContextBase.DisplayAs.value && this.priceTypeState != ContextBase.PricePresentAs.prcLine && this.priceTypeState != ContextBase.PricePresentAs.notSet
               )
            {
                newCandle = new Candle();                
                switch (this.priceTypeState)
                {
                    // Candlesticks and OHLC bars bind Date and Close columns, while the Line below
                    // binds X and Y. The data table fed to each must use those column names.
                    case ContextBase.PricePresentAs.prcCandlesticks:
                        newCandle.Brush.Color = Color.FromArgb(255, 255, 0);
                        newCandle.CandleWidth = 3;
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
                        // A Custom axis becomes Right here, because the candle must sit on a real
                        // axis.
                        newCandle.VertAxis = createdContext.verticalAxis == Steema.TeeChart.Styles.VerticalAxis.Custom ? Steema.TeeChart.Styles.VerticalAxis.Right : createdContext.verticalAxis;
                        // The series starts hidden, and so does the Line below. Showing it is left
                        // to the caller once its data is loaded.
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
                // These palette colours are set after the switch, so they override the brush,
                // high-low and up-close colours set in either case above.
                newCandle.Brush.Color = CommonFunctions.commonPalete.taPriceColor;
                newCandle.HighLowPen.Color = CommonFunctions.commonPalete.taHiLoColor;
                newCandle.UpCloseColor = CommonFunctions.commonPalete.taUpCloseColor;
                newCandle.DownCloseColor = CommonFunctions.commonPalete.taDownCloseColor;                
                // A candle of type tsMainConsensus is never stored in dictOfMainConsensusSeries,
                // so the removal above will not find it on a later call.
                if (type == TypeOfSeries.tsMain)
                {
                    dictOfMainSeries.Add(newMainKey, newCandle);
                    // The action description is cloned only the first time a key is seen. A series
                    // rebuilt under the same key keeps its earlier title and price choice.
                    if (!dictOfMainActionDescription.ContainsKey(newMainKey))
                    {
                        ActionDescription cloneActtion = localAction.Clone();
                        // While loading, the saved title is kept as it is, and
                        // CorrectNameForSeries does not run.
                        if (!itIsLoadTime)
                        {
                            CustomChartPriceActionHolder.CorrectNameForSeries(cloneActtion, createdContext, localMainKey, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);
                        }
                        dictOfMainActionDescription.Add(newMainKey, cloneActtion);
                        newCandle.Title = cloneActtion.title;
                        AddPriceChoise(newMainKey, cloneActtion, createdContext);
                    }
                }                
                newCandle.Cursor = Cursors.Hand;                
                chart.Series.Add(newCandle);
                newCandle.MouseEnter += new EventHandler(series_MouseEnter);
                newCandle.MouseLeave += new EventHandler(series_MouseLeave);
                // Adding any series turns the clear buttons on, in both the Candle and Line paths.
                if (!clearAllButton.Enabled)
                {
                    clearAllButton.Enabled = true;
                    clearAllButton.ForeColor = Color.Black;
                    ClearAllButtonFromTech.Enabled = true;
                }
                return newCandle;
            }
            else
            {
                newLine = new Line();
            }
            
            
            newLine.Cursor = Cursors.Hand;
            newLine.Title = string.Empty;
            switch (type)
            {
                case TypeOfSeries.tsMain:
                    dictOfMainSeries.Add(newMainKey, newLine);
                    // The Line path adds a price choice only for stock or ETF tickers showing a
                    // price option, which is the same rule the candle test uses.
                    if (!dictOfMainActionDescription.ContainsKey(newMainKey))
                    {
                        ActionDescription cloneActtion = localAction.Clone();
                        if (!itIsLoadTime)
                        {
                            CustomChartPriceActionHolder.CorrectNameForSeries(cloneActtion, createdContext, localMainKey, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);                         
                            cloneActionOut = cloneActtion;
                        }
                        dictOfMainActionDescription.Add(newMainKey, cloneActtion);
                        newLine.Title = cloneActtion.title;
                        if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                        {
                            if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked )
                            {
                                AddPriceChoise(newMainKey, cloneActtion, createdContext);
                            }
                        }
                    }
                    break;
                case TypeOfSeries.tsMainConsensus:
                    dictOfMainConsensusSeries.Add(newMainKey, newLine);
                    // Consensus lines never have a title set here and are kept out of the legend.
                    newLine.ShowInLegend = false;
                    break;
            }
            // A fixed axis is applied only when it is not Custom and auto scale is off. Otherwise
            // the line stays on the chart's default axis.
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
            // The look below is set after chart.Series.Add, so any defaults applied when the
            // series is added are overwritten.
            newLine.ColorEach = false;
            newLine.LinePen.Width = 2;
            newLine.Marks.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            newLine.Marks.Callout.ArrowHeadSize = 8;
            newLine.Marks.Callout.Brush.Color = Color.Black;
            newLine.Marks.Callout.Distance = 0;
            newLine.Marks.Callout.Draw3D = false;
            newLine.Marks.Callout.Length = 10;
            newLine.Marks.Callout.Style = Steema.TeeChart.Styles.PointerStyles.Rectangle;
            
            // Colour order is: a custom colour first, then the last selected colour in color-blind
            // mode, then the context colour if one is already set, and only then the group colour.
            if (this.customColorRadioButton.Checked)
            {
                newLine.Brush.Color = this.customColor;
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
                    if (createdContext.seriesColor == Color.Empty)
                    {
                        switch (type)
                        {
                            case TypeOfSeries.tsMain:
                                // This holder's colour list is indexed by position: each new
                                // main line takes the next colour. An empty list or group ID
                                // throws here; the throw is swallowed and the line keeps its
                                // default colour.
                                try
                                {
                                    String groupCode = configContext.currentGroupID;
                                    int int1;

                                    // A group ID that ends in a digit gives a variant of the base
                                    // group colour: red and blue are derived from the digit, and
                                    // green is taken from the base group. Example: "G3" gives red
                                    // 3*347 % 255 = 21, blue 3*836 % 255 = 213, and green from
                                    // collorsList["G"].
                                    if (Int32.TryParse(groupCode.Substring(groupCode.Length - 1, 1), out int1))
                                    {
                                        groupCode = groupCode.Substring(0, groupCode.Length - 1);
                                        int rand1 = int1 * 347 % 255;
                                        int rand2 = int1 * 836 % 255;
                                        Color randomColor = Color.FromArgb(rand1, collorsList[dictOfMainSeries.Count % collorsList.Count].G, rand2);
                                        newLine.Brush.Color = randomColor;
                                        createdContext.seriesColor = randomColor;
                                    }
                                    else
                                    {
                                        newLine.Brush.Color = collorsList[dictOfMainSeries.Count % collorsList.Count];                                        
                                    }
                                    // This line overwrites the derived colour stored just above.
                                    // The context always ends up with the base group colour, even
                                    // when the line is drawn with the variant.
                                    createdContext.seriesColor = collorsList[dictOfMainSeries.Count % collorsList.Count];
                                }
                                catch (Exception)
                                {
                                }
                                
                                break;
                            case TypeOfSeries.tsMainConsensus:
                                // A consensus line takes the colour passed in, which is the colour
                                // of its main series.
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
                                // The saved colour is mapped for the palette. The swap happens on
                                // the brush only, so createdContext keeps the saved colour and the
                                // mapping works again on the next build.
                                newLine.Brush.Color = Color.FromArgb(0,0,160);
                            }
                            //Here we Replace #FFFFFF with #D20000 
                            else if (createdContext.seriesColor == Color.FromArgb(255, 255, 255))
                            {
                                newLine.Brush.Color = Color.FromArgb(210, 0, 0);
                            }
                            else
                            {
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
            
            
            // Points are 1×1 circles, so the line reads as continuous while each point can still
            // be picked for MouseEnter and MouseLeave.
            newLine.Pointer.HorizSize = 1;
            newLine.Pointer.Pen.Visible = false;
            newLine.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            newLine.Pointer.VertSize = 1;
            newLine.Pointer.Visible = true;
            newLine.Visible = false;
            newLine.XValues.DataMember = "X";
            newLine.XValues.DateTime = true;
            newLine.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            newLine.YValues.DataMember = "Y";
            // Any penStyle other than exactly "Solid", including a null value, draws a dashed
            // line. A DBNull value makes the cast throw instead.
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void colorLineLeft_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // This mirrors the right-line rule: the left line stays one increment below the
                // axis maximum, and it pushes the right line one increment to its right when they
                // meet or cross.
                if (colorLineLeft.Value < topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment
                    && colorLineLeft.Value >= colorLineRight.Value)
                {
                    colorLineRight.Value = colorLineLeft.Value + topChart.Axes.Bottom.Increment;
                }
                else if (colorLineLeft.Value > topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment)
                {
                    colorLineLeft.Value = topChart.Axes.Bottom.Maximum - topChart.Axes.Bottom.Increment;
                }
                FillIntervalChangeTable();
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void colorLineRight_DragLine(object sender, EventArgs e)
        {
            if (intervalChangeIsDisplayed)
            {
                // The right line must stay at least one increment above the axis minimum and
                // strictly to the right of the left line. When it is dragged onto or past the left
                // line, the left line is pushed one increment below it. Example: minimum 0,
                // increment 1, right dragged to 5 with left at 6 gives left 4.
                if (colorLineRight.Value > topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment
                    && colorLineRight.Value <= colorLineLeft.Value)
                {
                    colorLineLeft.Value = colorLineRight.Value - topChart.Axes.Bottom.Increment;
                }
                else if (colorLineRight.Value < (topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment))
                {
                    // Dragging the right line too close to the minimum snaps it back to minimum
                    // plus one increment.
                    colorLineRight.Value = topChart.Axes.Bottom.Minimum + topChart.Axes.Bottom.Increment;
                }
                // The table is refilled after every drag step, so it always shows the interval
                // after the correction.
                FillIntervalChangeTable();
            }
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void panelManageSetIndicatorsAndOverlays_Resize(object sender, EventArgs e)
        {
            // Integer division centres the button; an odd leftover pixel goes to the right side.
            buttonSetIndicatorsAndOverlays.Left =
                (panelManageSetIndicatorsAndOverlays.Width - buttonSetIndicatorsAndOverlays.Width) / 2;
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)


        private void choiseTimeSeriesButton_Click(object sender, System.EventArgs e)
        {

            bool addEPS10 = false;
            ActionDescription act = null;

            // Выбор показателя времени: Оценка и прогноз ?Остальное - ItemPrice
            if (valuationRadioButton.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
            }
            else if (fundamentalRadioButton.Checked)
            {
                act = mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
                // Only the fundamental path gets the extra EPS node in the selection tree.
                addEPS10 = true;
            }
            else if (ovrPriceRadioButton.Checked || ovrPriceRadioButtonAndVolume.Checked || pricePlusDivRadioButton.Checked)
            {
                // Performance or Price and/or Volume
            }


            // Отображение окна выбора показателя
            if (act != null && !ovrPriceRadioButton.Checked && !ovrPriceRadioButtonAndVolume.Checked && !pricePlusDivRadioButton.Checked)
            {
                // The dialog opens only for valuation or fundamental; the price views need no
                // series picked here.
                CustomChartPriceActionHolder.ShowMore(mainForm, act, addEPS10, ref localAction, comboBoxDisplay, TimeSeriesNameTextBox);
                this.choiseCategoryButton.Enabled = true;
            }




        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void HidePanels()
        {
            // The flag is raised only while the panels are hidden, so VisibleChanged handlers can
            // tell a programmatic hide from other visibility changes.
            itIsTimeForPanelsHide = true;
            panelTechical.Visible = false;
            panelAddLine.Visible = false;
            itIsTimeForPanelsHide = false;
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void buttonSetIndicatorsAndOverlays_Click(object sender, EventArgs e)
        {
            panelAddLine.BringToFront();
            panelAddLine.Visible = true;
            panelTechical.Visible = true;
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        private void topChart_ClickSeries(object sender, Series s, int valueIndex, System.Windows.Forms.MouseEventArgs e)
        {
            // Проверка на правую кнопку мыши
            if (e.Button == MouseButtons.Right)
            {
                // Если щелчок правой кнопкой мыши, прекратите выбирать эту серию
                return;
            }

            // Добавить/удалить серию в качестве выбранной
            AddRemoveSeriesAsSelected(s, null);

            // Exactly one selected series switches the panel into edit mode for it; zero or
            // several selected series fall back to adding a new series.
            if (dictOfMainSeriesSelected.Count == 1)
            {
                // Если выбранная серия одна, в качестве основной серии, подготовить и отобразить ее настройки
                baseLineExist = true;
                // Only a placeholder; the loop below never assigns it, so it stays unused.
                Line lineOfselectedMainLine = new Line();
                // Custom stays in place if the dictionary yields no item, and then no axis radio
                // button is checked in RestoreSelectedSettings.
                VerticalAxis selectedMainVerticalAxys = VerticalAxis.Custom;

                // The dictionary holds one entry here, so the loop runs once and sets
                // selectedMainKey, which RestoreSelectedSettings reads as its lookup key.
                foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                {
                    selectedMainKey = item.Key;
                    baseLineMainKey = item.Key;
                    selectedMainVerticalAxys = item.Value.VertAxis;

                    if (item.Value is Line)
                    {
                        lastSelectedColor = (item.Value as Line).Brush.Color;
                    }
                    else
                    {
                        // Series that are not Line, such as Candle, carry no single brush colour,
                        // so a fixed yellow stands in as the remembered colour.
                        lastSelectedColor = Color.FromArgb(236, 236, 0);
                    }


                }

                // The axis is passed in because the radio buttons are set from the series itself,
                // not from the saved context.
                this.RestoreSelectedSettings(selectedMainVerticalAxys);
            }
            else
            {
                // В противном случае сбросить подготовку к исполнению
                baseLineExist = false;
                // Clearing the key keeps a later update from writing into a series that is no
                // longer the only one selected.
                baseLineMainKey = null;
                this.addButton.Text = "Add";

                chartState = ChartState.tsNormal;
                if (checkBoxAutoScale.Checked)
                {
                    // With auto scale on, the interactive choices are rebuilt so the panel does
                    // not keep the values of the series that was deselected.
                    InitInteractiveChoises();
                }
            }

            // Redraw in both branches so the width changes made by AddRemoveSeriesAsSelected show
            // at once.
            DoDisplay();
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void topChart_MouseMove(object sender, MouseEventArgs e)
        {
            locationOfMouseInChart = e.Location;

            // These two values are computed but not read in this handler.
            int leftInPixel = topChart.Axes.Left.IEndPos - topChart.Axes.Left.IAxisSize;
            int botomInPixel = topChart.Axes.Bottom.Position;

            // Only positions between the left and right axes give chart values. Outside that band
            // both current values become NaN, so readers can tell the mouse is off the plot.
            if (e.X > topChart.Axes.Left.Position && e.X < topChart.Axes.Right.Position)
            {
                //horizontal line based on main y axis
                currentXvalue = topChart.Axes.Bottom.CalcPosPoint(e.X);
                // A left axis whose minimum and maximum are both 0 has no series, so the
                // horizontal line and the Y value switch to the right axis.
                if (topChart.Axes.Left.Maximum == 0 && topChart.Axes.Left.Minimum == 0)
                {
                    colorLineHoriz.Axis = topChart.Axes.Right;
                    currentVvalue = topChart.Axes.Right.CalcPosPoint(e.Y);
                }
                else
                {
                    colorLineHoriz.Axis = topChart.Axes.Left;
                    currentVvalue = topChart.Axes.Left.CalcPosPoint(e.Y);
                }

                // The cursor lines follow the mouse only while data display is on; the values
                // above are still updated when it is off.
                if (dataIsDisplayed)
                {
                    colorLineCursor.Value = currentXvalue;
                    colorLineHoriz.Value = currentVvalue;
                    DisplayData(currentXvalue);
                    return;
                }
            }
            else
            {
                currentXvalue = double.NaN;
                currentVvalue = double.NaN;
            }
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
		private void addButton_Click(object sender, EventArgs e)
		{
			this.AddOrUpdate();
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
						// another fund. These entries are inserted at the front, so they come
						// first in the file.
						if (!string.IsNullOrEmpty(this.context.mainMFTicker) && keyValuePair.Value.mainMFTicker == this.context.mainMFTicker)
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

        private void toolTip1_Popup(object sender, System.Windows.Forms.PopupEventArgs e)
        {
            // Popup fires before every display, so the back colour is applied each time the
            // tooltip appears.
            toolTip1.BackColor = SystemColors.InfoText;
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)


        private void buttonHideOptionsFromAddPanel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.20.cs)

		/// <summary>
		/// Dispatches on the position in comboBoxRelativeTo, so these cases must stay in the same
		/// order as that combo box's items. Index 0 (NONE) opens no picker.
		/// </summary>
		private void choiseRelativeButton_Click(object sender, System.EventArgs e)
		{
			switch(comboBoxRelativeTo.SelectedIndex)
			{
				case 0: // NONE case
					
					break;
				case 1:		// Ticker										
					ChoiseRelativeTicker();
					break;
				case 2:		// MF
					ChoiseRelativeMF();
					break;
				case 3:		// ETF
					ChoiseRelativeETF();
					break;
				case 4:		// Aggregate
					ChoiseRelativeAgregateTS();
					break;
				case 5:		// Indices
					ChoiseRelativeIndicesTS();
					break;
				case 6:		// Economic
					ChoiseRelativeEconomicTS();
					break;
				default:
					break;
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void buttonSaveFormAddPanel_Click(object sender, EventArgs e)
        {
            SaveChartSettingsAs();
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void buttonSaveFromTechPanel_Click(object sender, EventArgs e)
        {
            SaveChartSettingsAs();
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void buttonHideFromTechPanel_Click(object sender, EventArgs e)
        {
            HidePanels();
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void buttonDeleteSelectedFromTech_Click(object sender, System.EventArgs e)
        {
            ClearSelected(false);
        }
		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.12.cs)

        /// <summary>
        /// Adds one entry per distinct series name to the interval menu and the price combo box.
        /// The name is the title up to the first "Price", ignoring case. Example: "AAA Dividend
        /// Adjusted Price" gives "AAA Dividend Adjusted".
        /// </summary>
        private void AddPriceChoise(String key, ActionDescription cloneActtion, ContextBase createdContext)
        {
            tsExist = false;
            String tsName = null;
            // When a relative action is set, no choices are added.
            if (this.localRelativeAction == null)
            {
                int index = cloneActtion.title.IndexOf("Price", StringComparison.OrdinalIgnoreCase);
                // A title without "Price" adds nothing, so titles built from non-price actions
                // never show up as choices.
                if (index != -1)
                {
                    tsName = cloneActtion.title.Substring(0, index).Trim();
                    for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
                    {
                        // Names are compared ordinally. An existing name only re-enables the menu,
                        // and its Tag keeps pointing at the first key that added it.
                        if (String.CompareOrdinal(this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text, tsName) == 0)
                        {
                            tsExist = true;
                            this.displayIntervalChangeToolStripMenuItem.Enabled = true;
                            break;
                        }
                    }
                    if (!tsExist)
                    {
                        ToolStripMenuItem fieldPickToolStripMenuItem = new ToolStripMenuItem();
                        fieldPickToolStripMenuItem.Text = tsName;
                        // The Tag holds the series key, so the click handler can find the series
                        // this menu item belongs to.
                        fieldPickToolStripMenuItem.Tag = String.Copy(key);
                        fieldPickToolStripMenuItem.Click += new EventHandler(this.displayIntervalChangeToolStripMenuItem_Click);
                        this.displayIntervalChangeToolStripMenuItem.Enabled = true;
                        this.displayIntervalChangeToolStripMenuItem.DropDownItems.Add(fieldPickToolStripMenuItem);
                        // The combo box gets the same text in the same order as the menu, so the
                        // two lists stay matched only while both are changed through this method.
                        this.comboBoxPriceSeries.Items.Add(fieldPickToolStripMenuItem.Text);
                    }
                }
            }            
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.12.cs)

        /// <summary>
        /// Opens the economic indicator picker. On OK it stores the chosen key and name and picks
        /// the action's initial state from the first Frequency code.
        /// </summary>
        private void AddEconomicTS()
        {
            EconomicOvlMap economicOvlMap = new EconomicOvlMap();
            // The side navigation has to be built before Init and ShowDialog so the explorer bars
            // are filled when the dialog opens.
            mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(economicOvlMap.leftUltraExplorerBar, economicOvlMap.rightUltraExplorerBar);
            economicOvlMap.Init();
            if (economicOvlMap.ShowDialog() == DialogResult.OK)
            {
                configContext.economicMainTicker = economicOvlMap.key;
                this.SetLabelType(this.forLabel, "Economic");
                // This expects nodeKey.Tag to be a DataRow. Any other Tag makes row null, and the
                // next line then throws.
                DataRow row = economicOvlMap.nodeKey.Tag as DataRow;
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, (String)row["DisplayName"]);
                localAction = this.mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
                // Quotes are removed and only the first comma-separated code is used. Example:
                // "\"Q,SA\"" gives "Q". W, M, Q and A are mapped, and any other code falls back to
                // monthly.
                String seriesFrequency = ((String)row["Frequency"]).Replace("\"", "");
                String[] criteries = seriesFrequency.Split(',');
                switch (criteries[0].Trim())
                {
                    case "W":
                        localAction.initStateKey = "economicWeeklyPricePerformance";
                        break;
                    case "M":
                        localAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                    case "Q":
                        localAction.initStateKey = "economicQtrPricePerformance";
                        break;
                    case "A":
                        localAction.initStateKey = "economicAnualPricePerformance";
                        break;
                    default:
                        localAction.initStateKey = "economicMonthlyPricePerformance";
                        break;
                }                
            }
            economicOvlMap.Dispose();
            economicOvlMap = null;
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)
        private void AddIndicesTS()
        {
            IndexesMap indMap = new IndexesMap();
            mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indMap.leftUltraExplorerBar, indMap.rightUltraExplorerBar);
            indMap.Init();
            if (indMap.ShowDialog() == DialogResult.OK)
            {
                this.localAction = mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();// Действие с ComparativeStock
                configContext.typeOfMainIndustry = indMap.key;
                configContext.mainIndustryAnalysisCode = indMap.key;
                SetLabelType(this.forLabel, configContext.typeOfMainIndustry);
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, requestManager.GetIndexName(indMap.key));
            }
            indMap.Dispose();
            indMap = null;

        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.12.cs)

        /// <summary>
        /// Opens the industry picker. Only on OK does it replace localAction and store the chosen
        /// aggregate type and code in configContext. The dialog is always disposed.
        /// </summary>
        private void AddAgregateTS()
        {
            IndustryExplorer comparer = new IndustryExplorer();
            comparer.asCompare = false;
            comparer.mainForm = this.mainForm;
            if (comparer.ShowDialog() == DialogResult.OK)
            {
                // The action is cloned so that later title edits do not change the shared action
                // held by executeManager.
                localAction = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b").Clone();
                configContext.typeOfMainIndustry = comparer.selectedType;
                configContext.mainIndustryAnalysisCode = comparer.selectedAggTicker;
                SetLabelType(this.forLabel, comparer.selectedType);
                SetMainCompareNameAndCode(this.nameOfDisplayTextBox, comparer.selectedName);
            }
            comparer.Dispose();            
            comparer = null;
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)

        /// <summary>
        /// Toggles a series in or out of the selection, using width as the marker: width 5 means
        /// selected. Lines go between 2 and 5, candles between 3 and 5. Selecting a series drops
        /// every earlier one, so at most one series is selected after this runs.
        /// </summary>
        private void AddRemoveSeriesAsSelected(Series s, string selectedKey)
        {
            // Добавить/удалить серию в качестве выбранной
            // !Если внутрь серии - добавить/удалить через key
            if (s != null)
            {
                // FindSeries and FindSeriesByKey set selectedMainLine, selectedMainKey and
                // selectedMainConsensusLine, which everything below reads.
                FindSeries(s);
            }
            else if (selectedKey != null)
            {
                FindSeriesByKey(selectedKey);
            }
            else
            {
                // With neither a series nor a key, nothing changes, and the button states below
                // are not refreshed either.
                return;
            }

            // These defaults hold only if selectedMainLine is neither Line nor Candle; then
            // seriesNewWidth stays 2 and the series counts as deselected.
            int seriesNewWidth = 2;
            int pointerNewWidth = 1;

            // Если определен вложенный ряд
            if (selectedMainLine != null)
            {
                if (selectedMainLine is Line)
                {
                    // Width 5 is read as "currently selected", so clicking it again switches it
                    // back to the normal width of 2.
                    if ((selectedMainLine as Line).LinePen.Width == 5)
                    {
                        seriesNewWidth = 2;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                    }
                    (selectedMainLine as Line).LinePen.Width = seriesNewWidth;
                }
                else if (selectedMainLine is Candle)
                {
                    if ((selectedMainLine as Candle).CandleWidth == 5)
                    {
                        // A candle at rest is 3 wide, not 2, and its bar pointer pen goes back to
                        // 1.
                        seriesNewWidth = 3;
                        pointerNewWidth = 1;
                    }
                    else
                    {
                        seriesNewWidth = 5;
                        pointerNewWidth = 2;
                    }
                    (selectedMainLine as Candle).CandleWidth = seriesNewWidth;
                    // The pointer pen is changed only for the CandleBar style; other candle styles
                    // keep their pen width.
                    if ((selectedMainLine as Candle).Style == CandleStyles.CandleBar)
                    {
                        (selectedMainLine as Candle).Pointer.Pen.Width = pointerNewWidth;
                    }
                }

                // A width of 5 means this click selected the series.
                if (seriesNewWidth == 5)
                {
                    // Если теперь (уже после изменения) толщина прекрасно выделяемой линии равна 5 (максимально), то убрать выделение (уменьшить толщину до 2) сразу со всех остальных линий, которые были выделены до этого
                    foreach (KeyValuePair<string, Series> item in dictOfMainSeriesSelected)
                    {
                        // The earlier selected series are reset to their rest widths, and the one
                        // just selected is reset too; its width-5 highlight holds only if it was
                        // not already in the dictionary.
                        if (item.Value is Line)
                        {
                            (item.Value as Line).LinePen.Width = 2;
                        }
                        else if (item.Value is Candle)
                        {
                            (item.Value as Candle).CandleWidth = 3;
                        }
                    }
                    // Clear before Add, so the dictionary ends with the one new series and Add
                    // never throws on a key that already exists.
                    dictOfMainSeriesSelected.Clear();
                    // после чего очистить список редактируемых линий, после чего добавить в этот список выбранную основную линию
                    dictOfMainSeriesSelected.Add(selectedMainKey, selectedMainLine);
                }
                else
                {
                    // В противном случае удаление выбранной линии из списка выделенных
                    dictOfMainSeriesSelected.Remove(selectedMainKey);

                    // Nulling both fields after removal keeps a later update from acting on a
                    // series that has been deselected.
                    selectedMainLine = null;
                    selectedMainKey = null;
                }
            }

            // Проверить, нужно ли подсветить вложенную консенсусную строку
            if (selectedMainConsensusLine != null &&
                selectedMainConsensusLine is Line &&
                selectedMainConsensusLine is Line)
            {
                // The consensus line is toggled on its own width, so it can end up out of step
                // with its main line if the two started at different widths.
                if ((selectedMainConsensusLine as Line).LinePen.Width == 5)
                {
                    seriesNewWidth = 2;
                }
                else
                {
                    seriesNewWidth = 5;
                }
                (selectedMainConsensusLine as Line).LinePen.Width = seriesNewWidth;
            }

            // В любом случае включить или отключить кнопки контроля сериалов !OnOff
            ClearSelectedButton.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The delete and clear buttons are only enabled while something is selected.
            this.buttonDeleteSelectedFromTech.Enabled = (dictOfMainSeriesSelected.Count > 0) ? true : false;
            // The grey text is set by hand along with Enabled so the disabled button reads the
            // same as other disabled controls.
            ClearSelectedButton.ForeColor = (ClearSelectedButton.Enabled == false) ? Color.Gray : Color.Black;
        }

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.13.cs)



        /// <summary>
        /// Fills the panel from the saved action and context of the selected main series, and from
        /// its relative series if there is one. restoreTime is true for the whole run so
        /// control-change handlers can tell a restore from a user edit; finally resets it even if
        /// an exception is thrown.
        /// </summary>
        private void RestoreSelectedSettings(VerticalAxis vertAxis)
        {
            // Восстановить для интерфейса параметры сохраненного в kit-файле действия ActionDescription и его контекста ContextBase
            try
            {
                this.restoreTime = true;
                string actKey = null;

                // selectedMainKey must be set before this is called; a null key makes ContainsKey
                // throw ArgumentNullException, and finally still clears restoreTime.
                actKey = selectedMainKey;

                // Если есть отображаемое действие
                if (dictOfMainActionDescription.ContainsKey(actKey))
                {
                    // Клонировать его описание
                    ActionDescription actDescr = dictOfMainActionDescription[actKey].Clone();
                    // и клонировать исполняемое описание внутри исполняющего менеджера, которое соответствует  (из контекста)
                    ActionDescription actExecutable = mainForm.executeManager.GetActionByKey(actDescr.executeElementInd);
                    // The title comes from the live executable action, not the saved copy, so the
                    // name shown follows the current action list.
                    actDescr.title = String.Copy(actExecutable.title);

                    // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                    string ctxKey = actKey.Replace("Main", actDescr.initStateKey);
                    // И получить его как контекст для основной линии
                    if (dictOfMainContextBase.ContainsKey(ctxKey))
                    {
                        // The context key is the series key with "Main" replaced by the action's
                        // initStateKey, for example "Main3" with "EPS10" gives "EPS103".
                        ContextBase ctxBase = dictOfMainContextBase[ctxKey];
                        // Разбор состояния

                        switch (ctxBase.internalState)
                        {
                            case ContextBase.InternalState.stockTicker:
                                // Действие с stockTicker might be either EPS or Dividends
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                tickerRadioButton.Checked = true;
                                break;

                            case ContextBase.InternalState.tickerETF:
                                // Действие с tickerETF
                                EtfTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.tickerMF:
                                // Действие с tickerMF
                                MFTickerRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;

                            case ContextBase.InternalState.indices:
                                // Действие с Indexes
                                indicesRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.ticker;
                                break;


                            case ContextBase.InternalState.industry:
                                // Действие с Industry
                                aggregateRadioButton.Checked = true;
                                // Industry leaves the name box alone here; the name is looked up
                                // from the industry code further down.
                                break;

                            case ContextBase.InternalState.economic:
                                // Действие с economic
                                economicsOvrRadioButton.Checked = true;
                                nameOfDisplayTextBox.Text = ctxBase.economicMainTicker;
                                break;

                        }



                        // The saved price format is used only for stock and ETF tickers, and only
                        // when one was saved.
                        if ((tickerRadioButton.Checked || EtfTickerRadioButton.Checked) && ctxBase.pricePresentAs != ContextBase.PricePresentAs.prcUnknown)
                        {
                            //Цена тикера в виде графика или свечей или бара
                            comboBoxDisplay.SelectedIndex = 1;
                            switch (ctxBase.pricePresentAs)
                            {
                                case ContextBase.PricePresentAs.prcCandlesticks:
                                    comboBoxPriceAs.SelectedIndex = 0;
                                    break;
                                case ContextBase.PricePresentAs.prcOHLCBars:
                                    comboBoxPriceAs.SelectedIndex = 1;
                                    break;
                                case ContextBase.PricePresentAs.prcLine:
                                    comboBoxPriceAs.SelectedIndex = 2;
                                    break;
                            }

                            ovrPriceRadioButton.Checked = !ctxBase.itIsPricePlusDividend;
                            pricePlusDivRadioButton.Checked = ctxBase.itIsPricePlusDividend;
                            // Volume can only go with the plain price view; price plus dividend
                            // always clears it.
                            ovrPriceRadioButtonAndVolume.Checked = !ctxBase.itIsPricePlusDividend ? ctxBase.viewVolume : false;

                            groupBoxPriceAs.Enabled = ctxBase.itIsPricePlusDividend ? false : true;
                            if (groupBoxPriceAs.Enabled == false)
                            {
                                // Price plus dividend can only be drawn as a line, which is index
                                // 2, so the format box is locked there.
                                comboBoxPriceAs.SelectedIndex = 2;
                            }
                        }
                        else
                        {
                            //Цена тикера в виде графика или изменение года на год
                            groupBoxPriceAs.Enabled = false;
                            // A context key containing "Performance" means price performance; any
                            // other key is treated as a valuation or fundamental series.
                            ovrPriceRadioButton.Checked = actDescr.initStateKey.Contains("Performance");
                            if (!ovrPriceRadioButton.Checked)
                            {
                                // The holder key decides which of the two radio buttons applies;
                                // anything without "Valuation" falls to fundamental.
                                if (actExecutable.keyOfHolder.Contains("Valuation"))
                                {
                                    valuationRadioButton.Checked = true;
                                }
                                else
                                {
                                    fundamentalRadioButton.Checked = true;
                                }
                                // Это предсказание
                                TimeSeriesNameTextBox.Text = actExecutable.title;
                            }
                            else if (tickerRadioButton.Checked || EtfTickerRadioButton.Checked)
                            {
                                // Включить цену и том
                                ovrPriceRadioButtonAndVolume.Checked = ctxBase.viewVolume;
                            }

                            // Mutual funds are always shown as price plus dividend, whatever the
                            // saved flag says.
                            if (MFTickerRadioButton.Checked)
                            {
                                pricePlusDivRadioButton.Checked = true;
                                ovrPriceRadioButton.Checked = false;
                            }

                            if (aggregateRadioButton.Checked)
                            {
                                // Восстановить имя индустрии в текстбоксе
                                string selectedName = null;
                                switch (ctxBase.typeOfMainIndustry)
                                {
                                    case "SECT":
                                        selectedName = CommonFunctions.GetXSectorName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "XIND":
                                        selectedName = CommonFunctions.GetXIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;

                                    case "MIND":
                                        selectedName = CommonFunctions.GetMIndustryName(ctxBase.mainIndustryAnalysisCode);
                                        break;
                                }
                                // Unknown industry types leave the name box unchanged rather than
                                // blank.
                                if (selectedName != null)
                                {
                                    nameOfDisplayTextBox.Text = selectedName;
                                }
                            }

                            if (indicesRadioButton.Checked)
                            {
                                // Похоже, что тип и ключ будут установлены с начальным контекстом, однако имя не устанавливается
                                this.nameOfDisplayTextBox.Text = this.requestManager.GetIndexName(ctxBase.mainIndustryAnalysisCode);
                            }

                            if (economicsOvrRadioButton.Checked)
                            {
                                // Восстановить имя экономического индикатора
                                DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (ctxBase.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                if (rows.Length != 0)
                                {
                                    this.nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
                                }
                            }
                        }

                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // The display list is swapped between the absolute and relative tables
                            // before an index is chosen, because the same index means different
                            // items in each.
                            AssighntTableToPresentation(comboBoxDisplay, true, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }
                        else
                        {
                            AssighntTableToPresentation(comboBoxDisplay, false, dataTransfAbsoluteTable, dataTransfRelativeTable);
                        }


                        // Absolute and relative values share index numbers; each is correct only
                        // for the table loaded just above.
                        switch (ctxBase.displayAs)
                        {
                            // Абсолютные
                            case ContextBase.DisplayAs.performance:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.value:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.changeP2P:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2P:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.absExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.changeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.prcChangeP2PminYear:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.absExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;


                            // Относительные
                            case ContextBase.DisplayAs.relativeRatio:
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                            case ContextBase.DisplayAs.relativeDifference:
                                comboBoxDisplay.SelectedIndex = 1;
                                break;
                            case ContextBase.DisplayAs.relativePerformance:
                                comboBoxDisplay.SelectedIndex = 2;
                                break;
                            case ContextBase.DisplayAs.relative3MoPrcChange:
                                comboBoxDisplay.SelectedIndex = 3;
                                break;
                            case ContextBase.DisplayAs.relative3MoDiff:
                                comboBoxDisplay.SelectedIndex = 4;
                                break;
                            case ContextBase.DisplayAs.relativeExcess3MoPrc:
                                comboBoxDisplay.SelectedIndex = 5;
                                break;
                            case ContextBase.DisplayAs.relative1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 6;
                                break;
                            case ContextBase.DisplayAs.relative1YrDiff:
                                comboBoxDisplay.SelectedIndex = 7;
                                break;
                            case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
                                comboBoxDisplay.SelectedIndex = 8;
                                break;
                            default:
                                // Any value not listed falls back to the first item so the combo
                                // never keeps an index from the previous series.
                                comboBoxDisplay.SelectedIndex = 0;
                                break;
                        }



                        // Отобразить вертикальную ось для выделенной линии
                        if(!checkBoxAutoScale.Checked)
                        {
                            // Axis radio buttons are only shown for manual scaling; with auto
                            // scale the axis choice is left as it is.
                            switch (vertAxis)
                            {
                                case VerticalAxis.Both:
                                    radioButtonBothAxis.Checked = true;
                                    break;

                                case VerticalAxis.Left:
                                    radioButtonLeftAxis.Checked = true;
                                    break;

                                case VerticalAxis.Right:
                                    radioButtonRightAxis.Checked = true;
                                    break;
                            }
                        }
                        

                      // Copies are kept so edits in the panel do not change the saved descriptions
                      // until Update is applied.
                      localAction = actDescr.Clone();
                        configContext = ctxBase.Clone();


                        // Попытки восстановить для интерфейса параметры действия контекста ActionDescription и его ContextBase для второго relative...
                        actKey = selectedMainKey;
                        if (dictOfMainRelativeActionDescription.ContainsKey(actKey))
                        {
                            // Если есть отображаемое действие

                            ActionDescription actRelativeDescr = dictOfMainRelativeActionDescription[actKey];

                            ActionDescription actRelativeExecutable = mainForm.executeManager.GetActionByKey(actRelativeDescr.executeElementInd);
                            // This writes the live title into the stored relative description
                            // itself, since it is not cloned first.
                            actRelativeDescr.title = String.Copy(actRelativeExecutable.title);

                            // Определить ключ контекста - также, как и при сохранении в TS_Workshop.AddTimeSeries
                            string ctxRelativeKey = actKey.Replace("Main", actRelativeDescr.initStateKey);

                            // И получить его как контекст для второй линии
                            if (dictOfMainRelativeContextBase.ContainsKey(ctxRelativeKey))
                            {
                                ContextBase ctxRelativeBase = dictOfMainRelativeContextBase[ctxRelativeKey];

                                this.localRelativeAction = actRelativeDescr.Clone();
                                this.configRelativeContext = ctxRelativeBase.Clone();
                                // restoreRelative is set only while the comparison combo is
                                // filled, so its change handler can skip resetting the context.
                                this.restoreRelative = true;

                                //Тип отноительного сопоставления
                                switch (this.configRelativeContext.internalState)
                                {
                                    case ContextBase.InternalState.stockTicker:

                                        // Действие с stockTicker
                                        this.comboBoxRelativeTo.SelectedIndex = 1;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;

                                        break;

                                    case ContextBase.InternalState.tickerMF:
                                        // Действие с tickerMF
                                        this.comboBoxRelativeTo.SelectedIndex = 2;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.tickerETF:
                                        // Действие с tickerETF
                                        this.comboBoxRelativeTo.SelectedIndex = 3;
                                        this.relativeToNameTextBox.Text = this.configRelativeContext.ticker;
                                        break;

                                    case ContextBase.InternalState.industry:
                                        // Действие с Industry
                                        this.comboBoxRelativeTo.SelectedIndex = 4;

                                        string selectedName = null;
                                        switch (configRelativeContext.typeOfMainIndustry)
                                        {
                                            case "SECT":
                                                selectedName = CommonFunctions.GetXSectorName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "XIND":
                                                selectedName = CommonFunctions.GetXIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;

                                            case "MIND":
                                                selectedName = CommonFunctions.GetMIndustryName(configRelativeContext.mainIndustryAnalysisCode);
                                                break;
                                        }
                                        if (selectedName != null)
                                        {
                                            this.relativeToNameTextBox.Text = selectedName;
                                        }

                                        break;

                                    case ContextBase.InternalState.indices:
                                        // Действие с Index
                                        this.comboBoxRelativeTo.SelectedIndex = 5;
                                        this.relativeToNameTextBox.Text = this.requestManager.GetIndexName(configRelativeContext.mainIndustryAnalysisCode);

                                        break;

                                    case ContextBase.InternalState.economic:
                                        // Действие с economic
                                        this.comboBoxRelativeTo.SelectedIndex = 6;
                                        DataRow[] rows = mainForm.EconomicOvl.Select("DorveraTicker='" + (configRelativeContext.economicMainTicker ?? "").Replace("'", "''") + "'", "Category ASC, DorveraTicker ASC");
                                        if (rows.Length != 0)
                                        {
                                            this.relativeToNameTextBox.Text = (string)rows[0]["DisplayName"];
                                        }

                                        break;
                                }
                                // Cleared at once so later user changes in the comparison combo
                                // are handled as normal edits.
                                this.restoreRelative = false;
                            }
                        }

                        else
                        {
                            // Если нет относительного, то вернуться в комбо-ящик и установить пустой элемент (первый)
                            this.comboBoxRelativeTo.SelectedIndex = 0;
                            // И установить в понимание выбранного в комбо-ящике, что выбран первый элемент (откат)
                            this.localRelativeAction = null;
                        }
                    }


                    // Изменить режим кнопки и установить его состояние в понимание выбранного контекста, что идет восстановление выбранных параметров, что идет обновление графика
                    this.addButton.Text = "Update";
                    // Update mode is set only when a saved description exists for the key;
                    // otherwise the button keeps its current text.
                    this.chartState = ChartState.tsUpdate;

                }
            }
            finally
            {
                this.restoreTime = false;
            }
        }

		// Joined from MFMainChartHolder (MFMainChartHolder.7.cs)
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
					this.configContext.mfTimeSeriesCode = (string)this.comboBoxMFTimeSeries.Tag;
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
				if (this.InitStateByAction(this.localAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series))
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

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.20.cs)

		private void ChoiseRelativeTicker()
		{
			TickerListLookUp tickerListForm = new TickerListLookUp();			
			tickerListForm.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
			tickerListForm.parent = CommonFunctions.main;
			this.Cursor = Cursors.WaitCursor;
			tickerListForm.InitSearchByFullUniverseList();
			this.Cursor = Cursors.Default;
			if(tickerListForm.ShowDialog() == DialogResult.OK)
			{
				// The ticker list can hand off to the industry explorer. If that explorer is
				// cancelled, the text box keeps its previous value, but compareCode and the action
				// are still reset below.
				if(tickerListForm.startAggExplorer)
				{
					IndustryExplorer tickerExplorerForm = new IndustryExplorer();
					tickerExplorerForm.mainForm = CommonFunctions.main;
					if(tickerExplorerForm.ShowDialog() == DialogResult.OK)
					{
						relativeToNameTextBox.Text = tickerExplorerForm.selectedAggTicker;
					}
				} 
				else
				{
					relativeToNameTextBox.Text =  tickerListForm.tickerToSet;
				}
				
				configRelativeContext.compareCode = "TKR";
				ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action.Clone();
			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.20.cs)

		private void ChoiseRelativeMF()
		{
			TickerListLookUpMF tickerListForm = new TickerListLookUpMF();
			tickerListForm.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
			tickerListForm.parent = CommonFunctions.main;
			this.Cursor = Cursors.WaitCursor;
			tickerListForm.InitSearchByFullUniverseList();
			this.Cursor = Cursors.Default;
			if(tickerListForm.ShowDialog() == DialogResult.OK)
			{
				// Each benchmark picker sets compareCode and clones a fresh action from the
				// execute manager. Cloning lets initStateKey be changed without altering the
				// shared action. Only the ticker picker uses "TKR"; every other benchmark kind
				// uses "NONE".
				configRelativeContext.compareCode = "NONE";
				relativeToNameTextBox.Text =  tickerListForm.tickerToSet;
				ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action.Clone();
				localRelativeAction.initStateKey = "MFPricePerformanceDailyMFPricePerformanceMonthly";

			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.20.cs)

		private void ChoiseRelativeETF()
		{
			ETFExplorer etfExplorer = new ETFExplorer();
			CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(etfExplorer.leftUltraExplorerBar, etfExplorer.rightUltraExplorerBar); 
			etfExplorer.Init();
			if(etfExplorer.ShowDialog() == DialogResult.OK)
			{
				relativeToNameTextBox.Text = etfExplorer.key;
				configRelativeContext.compareCode = "NONE";
				ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action.Clone();
				localRelativeAction.initStateKey = "EtfPricePerformance";

			}
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.20.cs)

		private void ChoiseRelativeAgregateTS() // Aggregate
		{
			IndustryExplorer agregateExplorer = new IndustryExplorer();
			agregateExplorer.asCompare = false;
			agregateExplorer.mainForm = mainForm;
			if(agregateExplorer.ShowDialog() == DialogResult.OK)
			{
				// For valuation or fundamental charts this clones the local action. However,
				// localRelativeAction is unconditionally replaced with the price action a few
				// lines later, so that replacement is what finally takes effect.
				if(valuationRadioButton.Checked || fundamentalRadioButton.Checked)
				{
					localRelativeAction = this.localAction.Clone();
				}
				else
				{
					ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
					localRelativeAction = action.Clone();
				}
				configRelativeContext.compareCode = "NONE";
				configRelativeContext.typeOfMainIndustry = agregateExplorer.selectedType;
				configRelativeContext.mainIndustryAnalysisCode = agregateExplorer.selectedAggTicker;
				SetMainCompareNameAndCode(relativeToNameTextBox, agregateExplorer.selectedName);
				ActionDescription action1 = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action1.Clone();
			}
			agregateExplorer.Dispose();
			agregateExplorer = null;
		}

		// Joined from CustomChartPriceActionHolder (CustomChartPriceActionHolder.19.cs)

        private void SaveChartSettingsAs()
        {
            // Files default to the Inputs folder of the shared area when one is configured, and to
            // the Inputs folder of the user root otherwise.
            if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
            {
                saveFileDialog.InitialDirectory = String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea);
            }
            else
            {
                saveFileDialog.InitialDirectory = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Inputs";
            }

            // Nothing is saved or changed when the dialog is cancelled.
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.SaveCurrentChartsSetings(saveFileDialog.FileName);
                this.InitTitles();
                topChart.Refresh();
                // The changed flag is cleared only after a save into the chosen file.
                chartWasChanged = false;
            }
        }
	}
}
