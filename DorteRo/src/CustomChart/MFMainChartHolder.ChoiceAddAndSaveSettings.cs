/*
 * Edits the list of main series on a chart holder. It loads a chosen series back into the
 * controls, lets the user pick a ticker, ETF, mutual fund, index, industry aggregate or economic
 * series in lookup dialogs, and applies the result as a new or replacing series.
 * RestoreSelectedSettings enters update state and fills localAction and configContext. AddOrUpdate
 * reads the controls into configContext, passes localAction to InitStateByAction, redraws and may
 * autosave. A context key in dictOfMainContextBase is the series key with "Main" replaced by the
 * action's initStateKey. Saving writes both dictionaries as one XML file whose path is kept in
 * user settings.
 */
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using DorteRo.Constants;
using DorteRo.MFKeyCenter;
using DorteRo.Properties;
using DorteRo.commonGUI;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
	{
		/// <summary>
		/// Loads the series named by selectedMainKey back into the editing controls and puts the
		/// Add button into update mode. The context key is derived from the series key: with the
		/// key "Main3" and initStateKey "Performance", key2 is "Performance3". If the action exists
		/// but its context does not, only the title refresh and update mode apply, and localAction
		/// and configContext keep their earlier values.
		/// </summary>
		private void RestoreSelectedSettings()
		{
			string key = null;
			key = this.selectedMainKey;
			if (this.dictOfMainActionDescription.ContainsKey(key))
			{
				ActionDescription actionDescription = this.dictOfMainActionDescription[key];
				ActionDescription actionByKey = this.mainForm.executeManager.GetActionByKey(actionDescription.executeElementInd);
				// The stored description takes the title of the action currently registered under
				// executeElementInd.
				actionDescription.title = string.Copy(actionByKey.title);
				string key2 = key.Replace("Main", actionDescription.initStateKey);
				if (this.dictOfMainContextBase.ContainsKey(key2))
				{
					ContextBase contextBase = this.dictOfMainContextBase[key2];
					// Only the radio buttons of the stored state are set here, and the branches
					// below test those radio buttons. The outer radio buttons are set only for ETF
					// and indices.
					switch (contextBase.internalState)
					{
					case ContextBase.InternalState.stockTicker:
						this.nameOfDisplayTextBox.Text = contextBase.ticker;
						this.tickerRadioButton.Checked = true;
						break;
					case ContextBase.InternalState.tickerETF:
						this.EtfTickerRadioButton.Checked = true;
						this.nameOfDisplayTextBox.Text = contextBase.ticker;
						this.EtfTickerRadioButtonOuter.Checked = true;
						this.nameOfDisplayTextBoxOuter.Text = contextBase.ticker;
						break;
					case ContextBase.InternalState.tickerMF:
						this.MFTickerRadioButton.Checked = true;
						this.nameOfDisplayTextBox.Text = contextBase.ticker;
						break;
					case ContextBase.InternalState.indices:
						this.indicesRadioButton.Checked = true;
						this.nameOfDisplayTextBox.Text = contextBase.ticker;
						this.indicesRadioButtonOuter.Checked = true;
						break;
					case ContextBase.InternalState.industry:
						this.aggregateRadioButton.Checked = true;
						break;
					case ContextBase.InternalState.economic:
						this.economicsOvrRadioButton.Checked = true;
						this.nameOfDisplayTextBox.Text = contextBase.economicMainTicker;
						break;
					}
					// Price presentation is restored only for a stock or ETF series saved with a
					// chart type other than prcOther. The display combo is then fixed at index 1,
					// which is the value view in the mapping further down.
					if ((this.tickerRadioButton.Checked || this.EtfTickerRadioButton.Checked) && contextBase.pricePresentAs != ContextBase.PricePresentAs.prcOther)
					{
						this.comboBoxDisplay.SelectedIndex = 1;

						switch (contextBase.pricePresentAs)
						{
						case ContextBase.PricePresentAs.prcCandlesticks:
							this.comboBoxPriceAs.SelectedIndex = 0; //Candlesticks
							break;
						case ContextBase.PricePresentAs.prcOHLCBars:
							this.comboBoxPriceAs.SelectedIndex = 1; //OHLC Bars
							break;
						case ContextBase.PricePresentAs.prcLine:
							this.comboBoxPriceAs.SelectedIndex = 2; //Close Line
							break;
						}
						this.ovrPriceRadioButton.Checked = true;
						this.ovrPriceRadioButtonAndVolume.Checked = contextBase.viewVolume;
						this.groupBoxPriceAs.Enabled = true;
					}
					else
					{
						this.groupBoxPriceAs.Enabled = false;
						// With no stored price type, the price radio is on only when initStateKey
						// contains "Performance". Otherwise the series counts as valuation when
						// the executor's keyOfHolder contains "Valuation", and as fundamental in
						// every other case.
						this.ovrPriceRadioButton.Checked = actionDescription.initStateKey.Contains("Performance");
						if (!this.ovrPriceRadioButton.Checked)
						{
							if (actionByKey.keyOfHolder.Contains("Valuation"))
							{
								this.valuationRadioButton.Checked = true;
							}
							else
							{
								this.fundamentalRadioButton.Checked = true;
							}
							this.TimeSeriesNameTextBox.Text = actionByKey.title;
						}
						else if (this.tickerRadioButton.Checked || this.EtfTickerRadioButton.Checked)
						{
							this.ovrPriceRadioButtonAndVolume.Checked = contextBase.viewVolume;
						}
						if (this.aggregateRadioButton.Checked)
						{
							// Each code type, "SECT", "XIND" or "MIND", has its own name lookup.
							// Any other type leaves the text box as it is.
							string industryName = null;
							switch (contextBase.typeOfMainIndustry)
							{
							case "SECT":
								industryName = CommonFunctions.GetXSectorName(contextBase.mainIndustryAnalysisCode);
								break;
							case "XIND":
								industryName = CommonFunctions.GetXIndustryName(contextBase.mainIndustryAnalysisCode);
								break;
							case "MIND":
								industryName = CommonFunctions.GetMIndustryName(contextBase.mainIndustryAnalysisCode);
								break;
							}
							if (industryName != null)
							{
								this.nameOfDisplayTextBox.Text = industryName;
							}
						}
						if (this.indicesRadioButton.Checked)
						{
							this.nameOfDisplayTextBox.Text = this.requestManager.GetIndexName(contextBase.mainIndustryAnalysisCode);
							this.nameOfDisplayTextBoxOuter.Text = this.nameOfDisplayTextBox.Text;
						}
						if (this.economicsOvrRadioButton.Checked)
						{
							// Single quotes are doubled so the ticker stays inside the quoted
							// DataTable.Select literal, for example A'B becomes A''B. A null
							// ticker searches for an empty string. Only the first row of the
							// sorted result supplies the display name.
							string economicTicker = (contextBase.economicMainTicker ?? string.Empty).Replace("'", "''");
							DataRow[] rows = this.mainForm.EconomicOvl.Select("DorveraTicker='" + economicTicker + "'", "Category ASC, DorveraTicker ASC");
							if (rows.Length != 0)
							{
								this.nameOfDisplayTextBox.Text = (string)rows[0]["DisplayName"];
							}
						}
						// Combo positions map to DisplayAs values. An unknown value falls back to
						// index 0, the performance view.
						switch (contextBase.displayAs)
						{
						case ContextBase.DisplayAs.performance:
							this.comboBoxDisplay.SelectedIndex = 0;
							break;
						case ContextBase.DisplayAs.value:
							this.comboBoxDisplay.SelectedIndex = 1;
							break;
						case ContextBase.DisplayAs.prcChangeP2P:
							this.comboBoxDisplay.SelectedIndex = 2;
							break;
						case ContextBase.DisplayAs.prcChangeP2PminYear:
							this.comboBoxDisplay.SelectedIndex = 3;
							break;
						case ContextBase.DisplayAs.changeP2P:
							this.comboBoxDisplay.SelectedIndex = 4;
							break;
						case ContextBase.DisplayAs.changeP2PminYear:
							this.comboBoxDisplay.SelectedIndex = 5;
							break;
						default:
							this.comboBoxDisplay.SelectedIndex = 0;
							break;
						}
					}
					// localAction and configContext become the working pair that ShowMore and
					// AddOrUpdate later read and change.
					this.localAction = actionDescription.Clone();
					this.configContext = contextBase.Clone();
				}
				// Update mode is entered whenever the action exists, even without a context.
				// AddOrUpdate checks chartState to decide between replacing a series and adding
				// one.
				this.addButton.Text = "Update";
				chartState = ChartState.tsUpdate;
			}
		}
		/// <summary>
		/// Opens the series chooser for valuation or fundamental data, starting from an action
		/// looked up by a fixed GUID name for each category. With neither radio checked, or with a
		/// price radio checked, nothing opens and the category button keeps its state.
		/// </summary>
		private void choiseTimeSeriesButton_Click(object sender, EventArgs e)
		{
			ActionDescription actionDescription = null;
			if (this.valuationRadioButton.Checked)
			{
				actionDescription = this.mainForm.executeManager.GetActionByGUID("Name68be2c24adbf461e81e513f69d93a16a").Clone();
			}
			else if (this.fundamentalRadioButton.Checked)
			{
				actionDescription = this.mainForm.executeManager.GetActionByGUID("Name49506eb2e92341df8b81e9fa7aece9a1").Clone();
			}
			if (actionDescription == null || this.ovrPriceRadioButton.Checked || this.ovrPriceRadioButtonAndVolume.Checked)
			{
				return;
			}
			this.ShowMore(actionDescription);
			this.choiseCategoryButton.Enabled = true;
		}
		/// <summary>
		/// Shows a navigation dialog rooted at the first seven characters of the action's path, so
		/// act.path must be at least seven characters long or Substring throws. On OK, localAction
		/// is replaced by a clone of the picked action and its title is shown. On cancel,
		/// localAction is unchanged. The dialog is disposed after either result.
		/// </summary>
		private void ShowMore(ActionDescription act)
		{
			ZrsLocalMap zrsLocalMap = null;
			zrsLocalMap = new ZrsLocalMap();
			this.mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(zrsLocalMap.leftUltraExplorerBar, act.path.Substring(0, 7), true, false, true);
			zrsLocalMap.Init();
			zrsLocalMap.currentKey = "000";
			if (zrsLocalMap.ShowDialog() == DialogResult.OK)
			{
				this.localAction = this.mainForm.executeManager.GetActionByKey(zrsLocalMap.key).Clone();
				this.TimeSeriesNameTextBox.Text = this.localAction.title;
			}
			zrsLocalMap.Dispose();
			zrsLocalMap = null;
		}
		/// <summary>
		/// Maps a category code to the caption of its label, for example "XIND" to "SubIndustry:".
		/// Every code not listed, including null, gets "Indices:".
		/// </summary>
		private void SetLabelType(Label labelType, string selectedType)
		{
			switch (selectedType)
			{
			case "GSECT":
				labelType.Text = "G Sector:";
				return;
			case "SECT":
				labelType.Text = "Sector:";
				return;
			case "MIND":
				labelType.Text = "Industry:";
				return;
			case "XIND":
				labelType.Text = "SubIndustry:";
				return;
			case "ETFTKR":
				labelType.Text = "ETF Ticker:";
				return;
			case "MFTKR":
				labelType.Text = "MF Ticker:";
				return;
			case "TKR":
				labelType.Text = "Ticker:";
				return;
			case "Economic":
				labelType.Text = "Economic:";
				return;
			}
			labelType.Text = "Indices:";
		}
		private void SetMainCompareNameAndCode(TextBox industryName, string selectedName)
		{
			industryName.Text = selectedName;
		}
		private new void choiseCategoryButton_Click(object sender, EventArgs e)
		{
			this.SelectCategory();
		}
		/// <summary>
		/// The first checked radio button decides which picker opens, in the order economic,
		/// indices, aggregate, stock, ETF, mutual fund. Names keep normal casing, while tickers are
		/// upper-cased. The Add button is enabled only after a picker reports a choice, so a
		/// cancel, or having no radio checked, disables it.
		/// </summary>
		private bool SelectCategory()
		{
			bool result = false;
			if (this.economicsOvrRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Normal;
				result = this.AddEconomicTS();
			}
			else if (this.indicesRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Normal;
				result = this.AddIndicesTS(false);
			}
			else if (this.aggregateRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Normal;
				result = this.AddAgregateTS();
			}
			else if (this.tickerRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Upper;
				result = this.ChoiseTicker();
			}
			else if (this.EtfTickerRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Upper;
				result = this.ChoiseETF(false);
			}
			else if (this.MFTickerRadioButton.Checked)
			{
				this.nameOfDisplayTextBox.CharacterCasing = CharacterCasing.Upper;
				result = this.ChoiseMF(false);
			}
			this.addButton.Enabled = result;
			return result;
		}
		private bool ChoiseMF(bool outer)
		{
			bool result = false;
			// The wait cursor covers loading of the full mutual fund list before the dialog opens.
			// Only OK writes the chosen ticker, and only into the main text box.
			TickerListLookUpMF tickerListLookUpMF = new TickerListLookUpMF();
			tickerListLookUpMF.typeOfList = CommonFunctions.TypeOfUniverseList.mutualFunds;
			tickerListLookUpMF.parent = CommonFunctions.main;
			base.Cursor = Cursors.WaitCursor;
			tickerListLookUpMF.InitSearchByFullUniverseList();
			base.Cursor = Cursors.Default;
			if (tickerListLookUpMF.ShowDialog() == DialogResult.OK)
			{
				this.nameOfDisplayTextBox.Text = tickerListLookUpMF.tickerToSet;
				result = true;
			}
			return result;
		}
		private bool ChoiseETF(bool outer)
		{
			bool result = false;
			// An ETF pick writes both the main and the outer text box, matching how
			// RestoreSelectedSettings fills both for tickerETF.
			ETFExplorer eTFExplorer = new ETFExplorer();
			CommonFunctions.main.navigationManagerForStockTickers.CreateETFSideNavigation(eTFExplorer.leftUltraExplorerBar, eTFExplorer.rightUltraExplorerBar);
			eTFExplorer.Init();
			if (eTFExplorer.ShowDialog() == DialogResult.OK)
			{
				this.nameOfDisplayTextBox.Text = eTFExplorer.key;
				this.nameOfDisplayTextBoxOuter.Text = eTFExplorer.key;
				result = true;
			}
			return result;
		}
		private new bool ChoiseTicker()
		{
			bool result = false;
			TickerListLookUp tickerListLookUp = new TickerListLookUp();
			tickerListLookUp.typeOfList = CommonFunctions.TypeOfUniverseList.individualCompanies;
			tickerListLookUp.parent = CommonFunctions.main;
			base.Cursor = Cursors.WaitCursor;
			tickerListLookUp.InitSearchByFullUniverseList();
			base.Cursor = Cursors.Default;
			// The lookup can hand over to the industry explorer. A confirmed lookup returns true
			// even if the explorer is then cancelled, and in that case the text box keeps its
			// previous text.
			if (tickerListLookUp.ShowDialog() == DialogResult.OK)
			{
				bool startAggExplorer = tickerListLookUp.startAggExplorer;
				if (startAggExplorer)
				{
					IndustryExplorer industryExplorer = new IndustryExplorer();
					industryExplorer.mainForm = CommonFunctions.main;
					if (industryExplorer.ShowDialog() == DialogResult.OK)
					{
						this.nameOfDisplayTextBox.Text = industryExplorer.selectedAggTicker;
					}
				}
				else
				{
					this.nameOfDisplayTextBox.Text = tickerListLookUp.tickerToSet;
				}
				result = true;
			}
			return result;
		}
		private void addButton_Click(object sender, EventArgs e)
		{
			this.AddOrUpdate();
		}
		/// <summary>
		/// Reads the controls into configContext and applies it as a new series, or replaces the
		/// selected series when RestoreSelectedSettings has put the control in update state. When
		/// ValidateFillContextInput fails, nothing is applied and configContext is not cleared.
		/// </summary>
		private void AddOrUpdate()
		{
			this.mainHasTechnical = false;
			bool isUpdate = false;
			this.itIsUpdateTime = false;
			// An update counts only when the selected series is still on the chart. Its position
			// in topChart.Series is kept in indexOfUpdated, and -1 marks an addition.
			// mainHasTechnical starts true only when the edited series is the one holding the
			// technical indicators.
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
			this.configContext.seriesColor = Color.Empty;
			if (this.ValidateFillContextInput())
			{
				this.configContext.compareCode = "NONE";
				this.configContext.mfTimeSeriesCode = string.Empty;
				// Each apply gets a fresh group id. The ticker handling below follows the
				// internalState field, not the radio buttons.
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
					// The mutual fund series code comes from the combo's Tag and decides the
					// display choice further down.
					this.configContext.mfTimeSeriesCode = (string)this.comboBoxMFTimeSeries.Tag;
					break;
				case ContextBase.InternalState.indices:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.industry:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.economic:
					// An economic series keeps the ticker already held in configContext and
					// records it as last used. Its ticker field is emptied.
					this.saveLastUsedTickers.economicMainTicker = this.configContext.economicMainTicker;
					this.configContext.ticker = string.Empty;
					break;
				}
				this.needDPforTchIndAndOvr = false;
				this.configContext.viewVolume = false;
				this.configContext.compareCode = "NONE";
				this.configContext.compareTicker = "";
				// A stock or ETF with a price radio becomes a price chart compared against the
				// fixed ticker "SP5M", and needDPforTchIndAndOvr is set. Other series keep
				// compareCode "NONE" and price type prcOther.
				if ((this.tickerRadioButton.Checked || this.EtfTickerRadioButton.Checked) && (this.ovrPriceRadioButton.Checked || this.ovrPriceRadioButtonAndVolume.Checked))
				{
					this.needDPforTchIndAndOvr = true;
					this.configContext.compareCode = "TKR";
					this.configContext.compareTicker = "SP5M";
					this.configContext.viewVolume = this.ovrPriceRadioButtonAndVolume.Checked;
					// An enabled price-as combo picks the chart type, and an index outside 0 to 2
					// leaves priceTypeState as it was. A disabled combo sets prcOther and drops
					// any technical link.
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
						this.mainHasTechnical = false;
						this.priceTypeState = ContextBase.PricePresentAs.prcOther;
					}
				}
				else
				{
					this.priceTypeState = ContextBase.PricePresentAs.prcOther;
				}
				// Index 0 gives performance, except for a mutual fund whose series code is not
				// "MF0", which gives value.
				int selectedIndex2 = this.comboBoxDisplay.SelectedIndex;
				switch (selectedIndex2)
				{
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
					// For non-fund states, mfTimeSeriesCode was emptied above, so this test also
					// gives value. A mutual fund gets performance only for the code "MF0".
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
				// These combo positions follow RestoreSelectedSettings: index 3 is
				// prcChangeP2PminYear and 4 is changeP2P.
				case 3:
					this.displayLineAs = ContextBase.DisplayAs.prcChangeP2PminYear;
					break;
				case 4:
					this.displayLineAs = ContextBase.DisplayAs.changeP2P;
					break;
				case 5:
					this.displayLineAs = ContextBase.DisplayAs.changeP2PminYear;
					break;
				default:
					this.displayLineAs = ContextBase.DisplayAs.performance;
					break;
				}
				// The history period always comes from the holder's own context, not from the
				// stored one.
				this.configContext.HistoryPeriod = this.context.HistoryPeriod;
				this.configContext.internalState = this.internalState;
				this.configContext.displayAs = this.displayLineAs;
				this.configContext.pricePresentAs = this.priceTypeState;
				// Display and save run only when InitStateByAction accepts localAction. Otherwise
				// the chart and update state stay as they were, though configContext is still
				// cleared below.
				if (this.InitStateByAction(this.localAction))
				{
					// The technical link moves to the new key only when the series that had it is
					// updated with a price chart. The menu item whose Tag equals the new key
					// supplies the title and the price series combo index, and if several items
					// match, the last one wins.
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
						// Updating the technical series into one without a price chart removes the
						// technical indicators altogether.
						this.currentTechnicalMainKey = null;
						this.currentTechnicalTitle = null;
						this.ClearTechnical();
					}
					// The old series is cleared only after the new one is set up. If it is no
					// longer among the selected series, ClearByKeys gets the context key derived
					// as in RestoreSelectedSettings.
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
					// Redraw comes before the autosave. chartChanged marks the definition for the
					// save prompt in CheckIfItWasChanged.
					this.DoDisplay();
					this.SaveSettingsAfterAddOrUpdate();
					this.chartChanged = true;
				}
				// Once validation has passed, colour returns to automatic and configContext is
				// cleared for the next entry, whether or not the series was applied.
				this.autoColorRadioButton.Checked = true;
				this.ClearContext(this.configContext);
			}
		}
		/// <summary>
		/// Asks whether to save only when something changed and a named settings file is in use. A
		/// path ending in \Inputs\MFT__T.temp gives the name "MFT__T", the file that is saved
		/// automatically, so it gets no prompt, and an empty path gives none either. chartChanged
		/// is reset whatever the answer.
		/// </summary>
		public override void CheckIfItWasChanged()
		{
			string fileName = null;
			// TEnvironment selects which of two stored paths is used. Every read and write of the
			// path in this file follows the same switch.
			if (!DorteRo.Properties.Settings.Default.TEnvironment)
			{
				fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath);
			}
			else
			{
				fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE);
			}
			if (this.chartChanged && fileName != null && fileName.Length != 0 && string.CompareOrdinal(fileName, "MFT__T") != 0)
			{
				string message = "Would you like to save changes to the chart definition?";
				DialogResult dialogResult = MessageBox.Show(message, "ZRS", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (dialogResult == DialogResult.Yes)
				{
					this.SaveChartSettingsAs();
				}
			}
			this.chartChanged = false;
		}
		/// <summary>
		/// Autosaves after each apply only while no named file is chosen. An empty stored path is
		/// first set to the temp file under userRootDir\Inputs, and that file is then rewritten.
		/// With a named file nothing is written here, and the change waits for the prompt in
		/// CheckIfItWasChanged. A null setting skips the save.
		/// </summary>
		private new void SaveSettingsAfterAddOrUpdate()
		{
			string fileName = null;
			if (!DorteRo.Properties.Settings.Default.TEnvironment)
			{
				fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath);
			}
			else
			{
				fileName = Path.GetFileNameWithoutExtension(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE);
			}
			if (fileName != null && (fileName.Length == 0 || string.CompareOrdinal(fileName, "MFT__T") == 0))
			{
				if (fileName.Length == 0)
				{
					string fileTemp = string.Format("{0}\\Inputs\\MFT__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath = fileTemp;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE = fileTemp;
					}
				}
				if (!DorteRo.Properties.Settings.Default.TEnvironment)
				{
					this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath);
					return;
				}
				this.SaveCurrentChartsSetings(DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE);
			}
		}
		/// <summary>
		/// Writes the main series definition as XML, except while the holder is in mfcDetails
		/// status. An error anywhere in the save is shown in a message box and not passed to the
		/// caller.
		/// </summary>
		public override void SaveCurrentChartsSetings(string path_In)
		{
			if (this.mfStatus != MFKeyCenterHolderControl.MFCenterStatus.mfcDetails)
			{
				try
				{
					string fileTemp = string.Format("{0}\\Inputs\\MFT__T.temp", DorteRo.Constants.ConstantsHolder.userRootDir);
					string filename = path_In;
					// A blank path saves to the temp file. Saving under any other name deletes the
					// temp file first, and a failed delete is ignored.
					if (filename == null || filename.Trim().Length == 0)
					{
						filename = fileTemp;
					}
					else if (string.CompareOrdinal(filename, fileTemp) != 0)
					{
						try
						{
							if (File.Exists(fileTemp))
							{
								File.Delete(fileTemp);
							}
						}
						catch (Exception)
						{
						}
					}
					IGenericFormatter genericFormatter = null;
					// The serialize and deserialize round trip through a memory stream gives the
					// dictionary that is edited and written. The placeholder changes below are
					// therefore made on that result and not on dictOfMainContextBase.
					MemoryStream memoryStream = new MemoryStream();
					genericFormatter = new GenericBinaryFormatter();
					genericFormatter.Serialize<Dictionary<string, ContextBase>>(memoryStream, this.dictOfMainContextBase);
					memoryStream.Seek(0L, SeekOrigin.Begin);
					Dictionary<string, ContextBase> dictionary = genericFormatter.Deserialize<Dictionary<string, ContextBase>>(memoryStream);
					StringBuilder stringBuilder = new StringBuilder();
					StringCollection stringCollection = new StringCollection();
					stringBuilder.Append("<rootContext>");
					foreach (KeyValuePair<string, ContextBase> keyValuePair in dictionary)
					{
						// Contexts of the current fund get "MFMainTicker" in both ticker fields
						// and move to the front of the list. Insert(0) leaves them in reverse
						// order among themselves.
						if (keyValuePair.Value.mainMFTicker == this.context.mainMFTicker)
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
					for (int i = 0; i < stringCollection.Count; i++)
					{
						stringBuilder.Append(stringCollection[i]);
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
						// Action titles get the same placeholder. A title containing the fund
						// ticker and a space has that part replaced, so "ABCX Price" becomes
						// "MFMainTicker Price", and such actions move to the front.
						if (keyValuePair2.Value.title.IndexOf(this.context.mainMFTicker + " ") != -1)
						{
							keyValuePair2.Value.title = keyValuePair2.Value.title.Replace(this.context.mainMFTicker + " ", "MFMainTicker ");
							stringCollection2.Insert(0, string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
						}
						else
						{
							stringCollection2.Add(string.Format("<Action><Key>{0}</Key><Value>{1}</Value></Action>", keyValuePair2.Key, keyValuePair2.Value.AsString()));
						}
					}
					for (int i = 0; i < stringCollection2.Count; i++)
					{
						stringBuilder2.Append(stringCollection2[i]);
					}
					stringBuilder2.Append("</rootAction>");
					genericFormatter = null;
					memoryStream = null;
					StringBuilder stringBuilder3 = this.CreateTechOvrAndIndDescription();
					// Actions, contexts and the technical description are joined under one root.
					// Every "&" becomes the word "ampersand", because a bare ampersand is not
					// well-formed XML and LoadXml would throw.
					string s = string.Format("<root>{0}{1}{2}</root>", stringBuilder2.ToString(), stringBuilder.ToString(), stringBuilder3.ToString()).Replace("&", "ampersand");
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.LoadXml(s);
					Stream stream = null;
					// FileMode.Create overwrites an existing file, and the using block closes it
					// after the save.
					FileStream fileStream = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
					stream = fileStream;
					using (fileStream)
					{
						xmlDocument.Save(stream);
					}
					// The stored path points to the file just written only if every step
					// succeeded. The outer catch tells the user the save failed, and a failed
					// save leaves the previous path in settings.
					if (!DorteRo.Properties.Settings.Default.TEnvironment)
					{
						DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPath = filename;
					}
					else
					{
						DorteRo.Properties.Settings.Default.LastMFMainChartSettingsPathTE = filename;
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("The chart could not be saved.\n" + ex.Message, "Save Chart", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
	}
}
