using System;
using DorteRo.KeyStats.KeyStatsCommon;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Plain handlers and helpers of the holder that its designer code and pieces call.
	/// </summary>
	public partial class CustomChartPriceActionHolder
	{
		/// <summary>
		/// Shows the chart of the navigation item for the context, as RefreshByContext does: the
		/// ticker's price line and the checked plots of the context bar's compare vs. ticker.
		/// </summary>
		public override void Display(ActionDescription ad)
		{
			action = ad;
			PrepereCompareOptions();
			itIsFirstTime = true;
			DoDisplay();
		}

		/// <summary>
		/// Clicking a category button acts like checking it.
		/// </summary>
		private void categoryRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Redraws the chart when the user lets go of the interval line.
		/// </summary>
		private void colorLineLeft_EndDragLine(object sender)
		{
			topChart.Invalidate();
		}

		/// <summary>
		/// Redraws the chart when the user lets go of the interval line.
		/// </summary>
		private void colorLineRight_EndDragLine(object sender)
		{
			topChart.Invalidate();
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipCategory_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipDisplay_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// Draws the tooltip in the program style.
		/// </summary>
		private void toolTipTimeSeries_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
		{
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		/// <summary>
		/// The series to show the lines relative to, kept in the relative context once one is chosen.
		/// </summary>
		private void comboBoxRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (comboBoxRelativeTo.SelectedIndex >= 0 && localRelativeContext != null)
				localRelativeContext.compareTicker = comboBoxRelativeTo.Text;
			// A kind of benchmark is picked with the button beside it (choiseRelativeButton_Click);
			// None drops the benchmark of the next series.
			choiseRelativeButton.Enabled = comboBoxRelativeTo.SelectedIndex > 0;
			if (comboBoxRelativeTo.SelectedIndex == 0)
			{
				localRelativeAction = null;
				relativeToNameTextBox.Text = string.Empty;
			}
			// The display list turns to the relative transformations while a kind of benchmark is chosen.
			if ((comboBoxDisplay.DataSource == dataTransfRelativeTable) != (comboBoxRelativeTo.SelectedIndex > 0))
				ConvertPresentationToRelative(comboBoxDisplay, comboBoxRelativeTo.SelectedIndex > 0, configContext, dataTransfAbsoluteTable, dataTransfRelativeTable);
		}

		/// <summary>
		/// After the series is set up (AddOrUpdate), its benchmark picked with Relative To: the relative
		/// context takes the kind, the picked ticker and the series' group id, under which the view
		/// looks the relative line up, and the relative requests are set up.
		/// </summary>
		private void InitRelativeLine(ActionDescription cloneAction, Steema.TeeChart.Styles.Series series)
		{
			ContextBase.InternalState[] kinds = { ContextBase.InternalState.unknown, ContextBase.InternalState.stockTicker, ContextBase.InternalState.tickerMF,
				ContextBase.InternalState.tickerETF, ContextBase.InternalState.industry, ContextBase.InternalState.indices, ContextBase.InternalState.economic };
			configRelativeContext.internalState = kinds[comboBoxRelativeTo.SelectedIndex];
			if (comboBoxRelativeTo.SelectedIndex <= 3)
				configRelativeContext.ticker = relativeToNameTextBox.Text;
			configRelativeContext.currentGroupID = configContext.currentGroupID;
			configRelativeContext.HistoryPeriod = configContext.HistoryPeriod;
			// The benchmark is asked for its values (a fund's month-end price, MF5), which the relative line is made of.
			configRelativeContext.displayAs = ContextBase.DisplayAs.value;
			InitStateByRelativeAction(localRelativeAction, cloneAction, series);
		}

		/// <summary>
		/// Clicking the button acts like checking the category.
		/// </summary>
		private void EtfTickerRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// Clicking the button acts like checking the category.
		/// </summary>
		private void MFTickerRadioButton_Click(object sender, EventArgs e)
		{
			categoryRadioButton_CheckedChanged(sender, e);
		}

		/// <summary>
		/// A new category was chosen: the name box is emptied for the next pick and the kind of
		/// series to add follows the category.
		/// </summary>
		private void categoryRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			TimeSeriesNameTextBox.Text = string.Empty;
			// The category says what the name box holds, as AddOrUpdate and the requests read it.
			if (button == tickerRadioButton) internalState = ContextBase.InternalState.stockTicker;
			else if (button == EtfTickerRadioButton) internalState = ContextBase.InternalState.tickerETF;
			else if (button == MFTickerRadioButton) internalState = ContextBase.InternalState.tickerMF;
			else if (button == aggregateRadioButton) internalState = ContextBase.InternalState.industry;
			else if (button == indicesRadioButton) internalState = ContextBase.InternalState.indices;
			else if (button == economicsOvrRadioButton) internalState = ContextBase.InternalState.economic;
		}

		/// <summary>
		/// A new kind of time series was chosen.
		/// </summary>
		private void timeSeriesRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
		}

		/// <summary>
		/// Lets the user pick the colour of the next series.
		/// </summary>
		private void colorLabel_Click(object sender, EventArgs e)
		{
			if (colorDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			lastSelectedColor = colorDialog.Color;
			customColor = colorDialog.Color;
			colorLabel.BackColor = colorDialog.Color;
			customColorRadioButton.Checked = true;
		}

		/// <summary>
		/// A custom colour is picked with the colour label; the automatic choice turns it off.
		/// </summary>
		private void AutoCollorChoice(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			colorLabel.Enabled = false;
			panelColor.Enabled = colorLabel.Enabled;
		}

		/// <summary>
		/// A custom colour is picked with the colour label; the automatic choice turns it off.
		/// </summary>
		private void CollorChoice(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton button = sender as System.Windows.Forms.RadioButton;
			if (button == null || !button.Checked)
				return;
			colorLabel.Enabled = true;
			panelColor.Enabled = colorLabel.Enabled;
		}

		/// <summary>
		/// Starts the chart with the price performance of the context's ticker, and of its compare
		/// ticker when the price compare option is checked. The chart is drawn here only when asked.
		/// </summary>
		private void InitViewByContext(bool withDisplay)
		{
			if (context == null || action == null)
				return;
			localContext = context.Clone();
			AddPricePerformanceOfTicker(context.ticker);
			if (context.compareCode == "TKR" && checkBoxPriceCompare.Checked && !string.IsNullOrEmpty(context.compareTicker))
				AddPricePerformanceOfTicker(context.compareTicker);
			if (withDisplay)
				DoDisplay();
		}

		/// <summary>
		/// Adds the price performance line of one ticker, as the Add button does for a ticker.
		/// </summary>
		private void AddPricePerformanceOfTicker(string ticker)
		{
			internalState = DorteRo.commonManagement.CommonFunctions.GetEtfName(ticker) != string.Empty ? ContextBase.InternalState.tickerETF : ContextBase.InternalState.stockTicker;
			configContext = context.Clone();
			configContext.ticker = ticker;
			currentTextTickerForAddSeries = ticker;
			configContext.compareCode = "NONE";
			// Each line has its own group, as a line added with the Add button has.
			configContext.currentGroupID = DorteRo.commonManagement.CommonFunctions.GetGuidName();
			configContext.internalState = internalState;
			configContext.displayAs = ContextBase.DisplayAs.performance;
			localAction = action.Clone();
			CorrectActionInitKeyForPerformance();
			InitStateByAction(localAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series);
		}

		/// <summary>
		/// Opens a chart definition saved by SaveChartSettingsAs, from the same folder, in place of
		/// the lines on the chart.
		/// </summary>
		private void buttonOpenFormAddPanel_Click(object sender, EventArgs e)
		{
			OpenChartSettings();
		}

		/// <summary>
		/// Opens a saved chart definition, as the button of the add panel does.
		/// </summary>
		private void buttonOpenFromTechPanel_Click(object sender, EventArgs e)
		{
			OpenChartSettings();
		}

		private void OpenChartSettings()
		{
			if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
				openFileDialog.InitialDirectory = String.Format("{0}\\Inputs", DorteRo.Properties.Settings.Default.DirectotyOfSharingArea);
			else
				openFileDialog.InitialDirectory = DorteRo.Constants.ConstantsHolder.userRootDir + "\\Inputs";
			if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
				return;
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(openFileDialog.FileName);
			System.Xml.XmlNodeList actions = doc.SelectNodes("root/rootAction/Action");
			System.Xml.XmlNodeList contexts = doc.SelectNodes("root/rootContext/Context");
			// A file whose actions and contexts do not pair up is not read, as in the other charts.
			if (actions.Count != contexts.Count)
				return;
			ClearAll(false);
			RestoreSeriesAndTech(actions, contexts, doc.SelectSingleNode("root/rootOvrAndInd"));
			DoDisplay();
			chartWasChanged = false;
		}

		/// <summary>
		/// Adds again the series of a saved chart definition: each saved action is drawn with the
		/// saved context of the same position. The save wrote every "&" as "ampersand" and the
		/// current fund ticker as "MFMainTicker"; both are turned back here.
		/// </summary>
		private void RestoreSeriesAndTech(System.Xml.XmlNodeList actions, System.Xml.XmlNodeList contexts, System.Xml.XmlNode techOvrAndInd)
		{
			string mainTicker = string.IsNullOrEmpty(context.mainMFTicker) ? context.ticker : context.mainMFTicker;
			// The saved lines keep their saved titles while they load.
			itIsLoadTime = true;
			for (int i = 0; i < actions.Count && i < contexts.Count; i++)
			{
				ActionDescription savedAction = ActionDescription.FromString(actions[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
				ContextBase savedContext = ContextBase.FromString(contexts[i].SelectSingleNode("Value").InnerXml.Replace("ampersand", "&"));
				if (savedContext.ticker == "MFMainTicker")
					savedContext.ticker = mainTicker;
				if (savedContext.mainMFTicker == "MFMainTicker")
					savedContext.mainMFTicker = context.mainMFTicker;
				if (savedAction.title != null)
					savedAction.title = savedAction.title.Replace("MFMainTicker ", mainTicker + " ");
				savedContext.HistoryPeriod = context.HistoryPeriod;
				configContext = savedContext;
				localAction = savedAction;
				InitStateByAction(savedAction, out ActionDescription cloneAction, out Steema.TeeChart.Styles.Series series);
			}
			itIsLoadTime = false;
			if (techOvrAndInd != null)
				SetRestoringTechOvrAndIndSettings(techOvrAndInd.OuterXml);
		}
	}
}
