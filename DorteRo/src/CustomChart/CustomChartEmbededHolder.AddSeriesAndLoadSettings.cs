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
	/// Members this holder has in the same form as a sibling holder of the same family.
	/// </summary>
	public partial class CustomChartEmbededHolder
	{
		// As in CustomChartPriceActionHolder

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
                // A candle is stored in the dictionary of its type, so the removal above finds it
                // on a later call.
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
                    else
                    {
                        newCandle.Title = dictOfMainActionDescription[newMainKey].title;
                    }
                }                
                else if (type == TypeOfSeries.tsMainConsensus)
                {
                    dictOfMainConsensusSeries.Add(newMainKey, newCandle);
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
                    else
                    {
                        newLine.Title = dictOfMainActionDescription[newMainKey].title;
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

		// As in CustomChartPriceActionHolder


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

		// As in MFMainChartHolder
		public override void LoadCurrentChartsSetings(string path_In)
		{
			try
			{
				bool restoreRecentFile = false;
				string filename = path_In;
				if (filename == null || filename.Trim().Length == 0)
				{
					restoreRecentFile = true;
					filename = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
				}
				else if (Path.GetFileNameWithoutExtension(filename) == "T__T")
				{
					restoreRecentFile = true;
				}
				Stream stream = null;
				XmlDocument xmlDocument = new XmlDocument();
				// A missing file falls back to the scratch file "T__T" of the last chart, and the
				// chart is cleared first. An interactive chart has no default layout to copy.
				if (!File.Exists(filename))
				{
					filename = string.Format("{0}\\Inputs\\T__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					try
					{
						this.ClearChart(false);
						restoreRecentFile = true;
					}
					catch (Exception)
					{
					}
				}
				if (File.Exists(filename))
				{
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPath = filename;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastInteractiveChartSettingsPathTE = filename;
					}
					FileStream fileStream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite);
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

		// As in MFMainChartHolder
		private void addButton_Click(object sender, EventArgs e)
		{
			this.AddOrUpdate();
		}


		// As in CustomChartPriceActionHolder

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

		// As in MFMainChartHolder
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



		// As in MFMainChartHolder
		private void AddOrUpdate()
		{
			this.mainHasTechnical = false;
			bool isUpdate = false;
			this.itIsUpdateTime = false;
			// An update needs both the update state and a chart series that still exists for the
			// selected key. Otherwise the series is added as new and indexOfUpdated is -1.
			if (this.chartState == ChartState.tsUpdate && this.dictOfMainSeriesSelected.ContainsKey(this.selectedMainKey))
			{
				this.indexOfUpdated = this.topChart.Series.IndexOf(this.dictOfMainSeriesSelected[selectedMainKey]);
				this.itIsUpdateTime = true;
				isUpdate = true;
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
						string timeSeriesCode = this.configContext.mfTimeSeriesCode;
						if (string.CompareOrdinal(timeSeriesCode, "MF0") == 0)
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
					string timeSeriesCode = this.configContext.mfTimeSeriesCode;
					if (string.CompareOrdinal(timeSeriesCode, "MF0") == 0)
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
						for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
						{
							if (this.currentNewMainKey == (string)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag)
							{
								this.currentTechnicalTitle = this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text;
								this.comboBoxPriceSeries.SelectedIndex = i;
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
					if (isUpdate)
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

		// As in CustomChartPriceActionHolder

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

		// As in CustomChartPriceActionHolder

		private void ChoiseRelativeAgregateTS() // Aggregate
		{
			IndustryExplorer agregateExplorer = new IndustryExplorer();
			agregateExplorer.asCompare = false;
			agregateExplorer.mainForm = mainForm;
			if(agregateExplorer.ShowDialog() == DialogResult.OK)
			{
				// For valuation or fundamental charts this clones the local action.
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
			}
			agregateExplorer.Dispose();
			agregateExplorer = null;
		}

	}
}
