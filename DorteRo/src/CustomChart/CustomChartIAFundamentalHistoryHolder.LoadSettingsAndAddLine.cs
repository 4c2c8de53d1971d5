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
	/// Members this holder has in the same form as a sibling holder of the same family.
	/// </summary>
	public partial class CustomChartIAFundamentalHistoryHolder
	{
		// As in CustomChartPriceActionHolder

        private void buttonClose_Click(object sender, EventArgs e)
        {
            ClearInterval();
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

		// As in CustomChartPriceActionHolder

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

		// As in CustomChartPriceActionHolder: the Add button of the add-line panel.

		private int indexOfUpdated = -1;
		private bool chartChanged;

		private void addButton_Click(object sender, EventArgs e)
		{
			this.AddOrUpdate();
		}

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
				if (this.InitStateByAction(this.localAction, out ActionDescription cloneAction, out Series series))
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

		/// <summary>
		/// A series can be added only when a name for the chosen kind of series was picked.
		/// </summary>
		protected override bool ValidateFillContextInput()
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

		// As in CustomChartPriceActionHolder and CustomChartEmbededHolder: the buttons of the
		// add-line and technical panels.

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

		private void buttonOpenFormAddPanel_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				ClearAll(false);
				LoadCurrentChartsSetings(openFileDialog.FileName);
				DoDisplay();
			}
		}
	}
}
