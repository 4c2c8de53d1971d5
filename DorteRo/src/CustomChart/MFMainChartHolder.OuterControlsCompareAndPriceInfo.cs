/*
 * Drives the outer compare panel and the toolbar of the chart holder, and derives the chart's time
 * settings from the main series. The outer indices and ETF radio buttons copy their state onto the
 * inner ones. The add button either reworks the first compare series whose ticker differs from the
 * main one, or calls AddOrUpdate to add a series. A toolbar combo change reloads the chosen series
 * through UpdateSeriesByCodeMF, which wraps each AddOrUpdate call with chartState set to tsUpdate.
 * Series are looked up in dictOfMainSeries under "Main" plus a context's currentGroupID, and
 * PriceInfo is a plain holder of rows and a table.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Steema.TeeChart;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Styles;
using DorteRo.commonManagement;
using DorteRo.Constants;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using Infragistics.Shared;
using Infragistics.Win.TaskDialogs;
using Infragistics.Win;

using System.Data;  



namespace DorteRo.CustomChart
{
	public partial class MFMainChartHolder : DorteRo.BaseControls.BaseCustomChartHolderControl
    {
        /// <summary>
        /// Runs the chooser for whichever category is checked; the add button is enabled only when
        /// it succeeds, and success goes straight on to the add. With neither radio checked, OK
        /// stays false and the add button is disabled.
        /// </summary>
        private void choiseCategoryButtonOuter_Click(object sender, EventArgs e)
        {
            bool OK = false;
            if (indicesRadioButtonOuter.Checked)
            {
                OK = AddIndicesTS(true);
            }
            else if (EtfTickerRadioButtonOuter.Checked)
            {
                OK = ChoiseETF(true);
            }
            addButtonOuter.Enabled = OK;
            if (OK)
            {
                addButtonOuter_Click(sender, e);
            }
        }

        private void indicesRadioButtonOuter_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the inner radio button in step with the outer one before the controls are set
            // up again for the category.
            indicesRadioButton.Checked = indicesRadioButtonOuter.Checked;
            InitControlsByCategory();
        }

        private void indicesRadioButtonOuter_Click(object sender, EventArgs e)
        {
            indicesRadioButton.Checked = indicesRadioButtonOuter.Checked;
            if (choiseCategoryButtonOuter.Enabled)
            {
                // Indices names keep normal casing, while the ETF branch below forces typed
                // tickers to upper case.
                nameOfDisplayTextBoxOuter.CharacterCasing = CharacterCasing.Normal;
                if (SelectCategory())
                {
                    addButtonOuter_Click(sender, e);
                }
            }
        }

        private void EtfTickerRadioButtonOuter_CheckedChanged(object sender, EventArgs e)
        {
            EtfTickerRadioButton.Checked = EtfTickerRadioButtonOuter.Checked;
            InitControlsByCategory();
            nameOfDisplayTextBoxOuter.Focus();
        }

        private void EtfTickerRadioButtonOuter_Click(object sender, EventArgs e)
        {
            EtfTickerRadioButton.Checked = EtfTickerRadioButtonOuter.Checked;
            if (choiseCategoryButtonOuter.Enabled)
            {
                nameOfDisplayTextBoxOuter.CharacterCasing = CharacterCasing.Upper;
                if (SelectCategory())
                {
                    addButtonOuter_Click(sender, e);
                }
            }
        }

        private void nameOfDisplayTextBoxOuter_TextChanged(object sender, EventArgs e)
        {
            // Add is possible only with non-blank text and one of the two categories checked.
            addButtonOuter.Enabled = nameOfDisplayTextBoxOuter.Text.Trim().Length > 0 && (EtfTickerRadioButtonOuter.Checked || indicesRadioButtonOuter.Checked);
        }

        private void addButtonOuter_Click(object sender, EventArgs e)
        {
            // Falls back to the indices category when the name is blank or no category is checked.
            if (nameOfDisplayTextBoxOuter.Text.Trim().Length == 0 || (!EtfTickerRadioButtonOuter.Checked && !indicesRadioButtonOuter.Checked))
            {
                indicesRadioButtonOuter.Checked = true;
            } 
            EtfTickerRadioButton.Checked = EtfTickerRadioButtonOuter.Checked;
            indicesRadioButton.Checked = indicesRadioButtonOuter.Checked;
            bool mainExupted = false;
            // Looks for the first context whose ticker differs from the current main ticker; only
            // a context with a series under its "Main" key is reworked, and the loop stops after
            // the first one.
            foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
            {
                if (entry.Value.mainMFTicker != context.mainMFTicker)
                {
                    string searchKey = "Main" + entry.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(searchKey))
                    {
                        Line lineCurrent = (Line)dictOfMainSeries[searchKey];
                        // When the line is already in the selected set, AddRemoveSeriesAsSelected
                        // is called for it before the set is cleared, and then called again once
                        // it is empty.
                        if (dictOfMainSeriesSelected.ContainsValue(lineCurrent))
                        {
                            AddRemoveSeriesAsSelected(lineCurrent);
                        }
                        dictOfMainSeriesSelected.Clear();
                        ClearSelectedButton.Enabled = false;
                        ClearSelectedButtonOuter.Enabled = false;
                        buttonDeleteSelectedFromTech.Enabled = false;
                        AddRemoveSeriesAsSelected(lineCurrent);
                        SaveLastSelectedCollor();
                        ClearSelectedButton_Click(sender, e);
                        // AddOrUpdate runs with chartState set to tsUpdate, and the state goes
                        // back to tsNormal right after.
                        chartState = ChartState.tsUpdate;
                        AddOrUpdate();
                        chartState = ChartState.tsNormal;
                        // After the existing compare series has been reworked, the outer inputs
                        // are reset, so Add stays off until a new name is typed.
                        EtfTickerRadioButtonOuter.Checked = false;
                        indicesRadioButtonOuter.Checked = false;
                        nameOfDisplayTextBoxOuter.Text = string.Empty;
                        mainExupted = true;
                        break;
                    }
                }
            }
            // No compare series was found, so AddOrUpdate runs with whatever chartState is
            // current.
            if (!mainExupted)
            {
                AddOrUpdate();
            }
            addButtonOuter.Enabled = false;
        }

		private void ToolbarsManager_ToolValueChanged(object sender, ToolEventArgs e)
		{
			// Toolbar changes are ignored until mainForm is set.
			if (this.mainForm == null)
				return;
			if (e.Tool.Key == "MainMFTimeSeries")
			{
                clearAllIndexes = false;
				ComboBoxTool tool = (ComboBoxTool)e.Tool;
				// The combo stays locked while series reload and is unlocked at the end of this
				// branch.
				tool.Locked = true;
				string MFToDisplay = (string)((ValueListItem)tool.SelectedItem).DataValue;
                // Any code other than "MF0" sets clearAllIndexes, which later disables both
                // indices radio buttons.
                if (MFToDisplay != "MF0")
                {
                    clearAllIndexes = true;
                }
				bool mainExsistsBefore = false;
				foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
				{
					if (entry.Value.mainMFTicker == this.context.mainMFTicker)
					{
						mainExsistsBefore = true;
					}
				}
				// True when no context is ETF or indices; then every tickerMF series is reloaded
				// along with the main one.
				bool noEtfAndNoIndixcesSeries = ItIsNoEtfAndNoIndixcesSeries();
                string saveNameOfDisplayTextBoxOuter = nameOfDisplayTextBoxOuter.Text; 
				List<string> forUpdateList = new List<string>();
				foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
				{
					if (entry.Value.mainMFTicker == this.context.mainMFTicker)
					{
						mainExsistsBefore = true;
					}
					if (entry.Value.mainMFTicker == this.context.mainMFTicker 
						|| (noEtfAndNoIndixcesSeries && entry.Value.internalState == ContextBase.InternalState.tickerMF))
					{
						string searchKey = "Main" + entry.Value.currentGroupID;
						forUpdateList.Add(searchKey);
						// When ETF or indices series exist, only the first context matching the
						// main ticker is taken.
						if (!noEtfAndNoIndixcesSeries)
						{
							break;
						}
					}
				}
				UpdateSeriesByCodeMF(MFToDisplay, forUpdateList);
				// With a single context that already matched the main ticker and code "MF0", the
				// settings are saved to a temp file and the chart is displayed again.
				if (dictOfMainContextBase.Count == 1)
				{	// new group as a new main MF
					if (mainExsistsBefore && !clearAllIndexes)
					{
						// For example, a userRootDir of "C:\U" gives "C:\U\Inputs\MFT__T.temp".
						string fileName = String.Format("{0}\\Inputs\\MFT__T.temp", ConstantsHolder.userRootDir);
						SaveCurrentChartsSetings(fileName);
						Display(null);
					}
				}
                indicesRadioButton.Enabled = !clearAllIndexes;
                indicesRadioButtonOuter.Enabled = !clearAllIndexes;
                EtfTickerRadioButtonOuter.Checked = false;
                indicesRadioButtonOuter.Checked = false;
                nameOfDisplayTextBoxOuter.Text = string.Empty;
                tool.Locked = false;
			}
		}

		/// <summary>
		/// Reloads each listed series with the code sCode. Keys missing from dictOfMainSeries are
		/// skipped. Each found line becomes the only selection, its settings are restored, and
		/// AddOrUpdate runs in tsUpdate state.
		/// </summary>
		private void UpdateSeriesByCodeMF(string sCode, List<string> forUpdateList)
		{
			string searchKey = null;
			for (int i = 0; i < forUpdateList.Count; i++)
			{
				searchKey = forUpdateList[i];
				if (dictOfMainSeries.ContainsKey(searchKey))
				{
					Line lineCurrent = (Line)dictOfMainSeries[searchKey];
					dictOfMainSeriesSelected.Clear();
					ClearSelectedButton.Enabled = false;
                    ClearSelectedButtonOuter.Enabled = false;
                    buttonDeleteSelectedFromTech.Enabled = false;
					AddRemoveSeriesAsSelected(lineCurrent);
					SaveLastSelectedCollor();
					RestoreSelectedSettings();
					chartState = ChartState.tsUpdate;
					// The digits after the first two characters pick the combo index, so "MF3"
					// selects index 3. A code whose tail is not an integer makes Convert throw a
					// FormatException.
					comboBoxMFTimeSeries.SelectedIndex = Convert.ToInt32(sCode.Substring(2));
					comboBoxMFTimeSeries.Tag = sCode;
					AddOrUpdate();
					chartState = ChartState.tsNormal;
				}
			}
		}
		/// <summary>
		/// Clears the selection, then shows or hides every indices series by setting its Active
		/// flag; contexts without a series under their key are skipped.
		/// </summary>
		private void SetVisibleOnIndexes(bool visible)
		{
            dictOfMainSeriesSelected.Clear();
            foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
            {
                if (entry.Value.internalState == ContextBase.InternalState.indices)
                {
                    string searchKey = "Main" + entry.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(searchKey))
                    {
                        Line lineCurrent = (Line)dictOfMainSeries[searchKey];
                        lineCurrent.Active = visible;
                    }
                }
            }
		}

		/// <summary>
		/// Returns true when no context is tickerETF or indices, including when the dictionary is
		/// empty.
		/// </summary>
		private bool ItIsNoEtfAndNoIndixcesSeries()
		{
			bool OK = true;
			foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
			{
				if (entry.Value.internalState == ContextBase.InternalState.tickerETF ||
                    entry.Value.internalState == ContextBase.InternalState.indices)
				{
					OK = false;
					break;
				}
			}
			return OK;
		}

		/// <summary>
		/// Finds the first compare series with a line, makes it the only selection, restores its
		/// settings and toggles it through AddRemoveSeriesAsSelected again. Then it resets the add
		/// button and state and returns. Does nothing when no such series exists.
		/// </summary>
		private void DisplayFirstCompare()
		{
            foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
            {
                if (entry.Value.mainMFTicker != context.mainMFTicker)
                {
                    string searchKey = "Main" + entry.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(searchKey))
                    {
                        Line lineCurrent = (Line)dictOfMainSeries[searchKey];
                        dictOfMainSeriesSelected.Clear();
                        ClearSelectedButton.Enabled = false;
                        ClearSelectedButtonOuter.Enabled = false;
                        buttonDeleteSelectedFromTech.Enabled = false;
                        AddRemoveSeriesAsSelected(lineCurrent);
                        RestoreSelectedSettings();
                        AddRemoveSeriesAsSelected(lineCurrent);
                        addButton.Text = "Add";
                        chartState = ChartState.tsNormal;
                        return;
                    }
                }
            }
		}
		private void CorrectBaseDateByMainMFData(string keyMain)
		{
			DateTime dtNow = DateTime.Now;
			// dtWas starts equal to now and acts as a no-data marker, so a missing key or an empty
			// line leaves baseDate alone.
			DateTime dtWas = dtNow;
            int historyTS = 0;
			if (dictOfMainSeries.ContainsKey(keyMain))
			{
				Line line = (Line)dictOfMainSeries[keyMain];
				if (line.XValues.Count > 0)
				{
					dtWas = line.XValues.AsDateTime(0);
                    historyTS = line.XValues.Count;
				}
			}
			if (dtWas != dtNow)
			{
				// Nothing to do when baseDate already sits on the first point of the series.
				if (dtWas == baseDate)
				{
					return;
				}
				TimeSpan timeSpan = dtNow - dtWas;
				// A first point over a year old always moves baseDate to it and turns line15 off.
				if (timeSpan.TotalDays > 365)
				{
					baseDate = dtWas;
					line15.Active = false;
				}
                else if (
                    historyTS > 1 && timeSpan.TotalDays <= 365 ||
                    historyTS == 1 && timeSpan.TotalDays <= 365 && frequency != KeyStatsCommonRequest.Frequency.daily)
                {
                    baseDate = dtWas;
                    line15.Active = false;
                }
                

            }
		}

		private void CorrectFrequencyAndHistoryPeriodByMainMFData()
		{
            // A custom end date keeps the user's frequency and history period untouched.
            if (customEndDate)
            {
                return;
            }
            string saveHP = context.HistoryPeriod;
            string hp = context.HistoryPeriod;
            KeyStatsCommonRequest.Frequency saveFR = frequency;
            KeyStatsCommonRequest.Frequency fr = frequency;
            DateTime dtNow = DateTime.Now;
			DateTime dtFirst = dtNow;
            int rcountTS = 0;
            // Takes the first context matching the main ticker that has a series; the loop stops
            // there even if the line is empty, which leaves dtFirst at now.
            foreach (KeyValuePair<string, ContextBase> entry in dictOfMainContextBase)
            {
                if (entry.Value.mainMFTicker == context.mainMFTicker)
                {
                    string keyMain = "Main" + entry.Value.currentGroupID;
                    if (dictOfMainSeries.ContainsKey(keyMain))
                    {
                        Line line = (Line)dictOfMainSeries[keyMain];
                        if (line.XValues.Count > 0)
                        {
                            dtFirst = line.XValues.AsDateTime(0);
                            rcountTS = line.XValues.Count;
                        }
                        break;
                    }
                }
            }
            if (dtFirst != dtNow)
            {
				TimeSpan timeSpan = dtNow - dtFirst;
				// Up to 1095 days gives daily and up to 3650 days gives weekly. Anything longer,
				// or a first date not before now, gives monthly.
				if (timeSpan.TotalDays <= 365 * 3 && timeSpan.TotalDays > 0)
                {
                    fr = KeyStatsCommonRequest.Frequency.daily;
                }
                else if (timeSpan.TotalDays > 365 * 3 && timeSpan.TotalDays <= (365 * 10))
                {
                    fr = KeyStatsCommonRequest.Frequency.weekly;
                }
                else
                {
                    fr = KeyStatsCommonRequest.Frequency.monthly;
                }
                // Whole years pick the period: for example 800 days gives 2 and "year3", 1500
                // gives 4 and "year5", and 4000 gives 10 and "year15".
                switch ((int)(timeSpan.TotalDays / 365))
                {
                    case 0:
                        {
                            hp = "year1";
                            break;
                        }
                    case 1:
                        {
                            hp = "year2";
                            break;
                        }
                    case 2:
                        {
                            hp = "year3";
                            break;
                        }
                    case 3:
                    case 4:
                    {
                        hp = "year5";
                        break;
                    }
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    {
                        hp = "year10";
                        break;
                    }
                    default:
                        {
                            hp = "year15";
                            break;
                        }
                }
                // Settings are applied only when the frequency or period really changed. baseDate
                // is first taken from the history menu, then possibly moved to the first data
                // point.
                if (fr != saveFR || hp != saveHP)
                {
                    frequency = fr;
                    context.HistoryPeriod = hp;
                    baseDate = CommonFunctions.GetHistoryBaseDate(historyToolStripMenuItem, context);
                    // Same rule as CorrectBaseDateByMainMFData, but with a three-year limit:
                    // longer spans always start at the first point, and shorter ones need more
                    // than one point or a non-daily frequency.
                    if (timeSpan.TotalDays > 365 * 3 ||
                        rcountTS > 1 && timeSpan.TotalDays <= 365 * 3 ||
                        rcountTS == 1 && timeSpan.TotalDays <= 365 * 3 && frequency != KeyStatsCommonRequest.Frequency.daily)
                    {
                        baseDate = dtFirst;
                        line15.Active = false;
                    }
                    CommonFunctions.SetTimeIncrement(topChart, frequency);
                }
            }
        }

        private void ClearSelectedButtonOuter_Click(object sender, EventArgs e)
        {
            // Clears the selection, then puts the add button and chart state back to their adding
            // defaults.
            ClearSelected(false);
            addButton.Text = "Add";
            chartState = ChartState.tsNormal;
        }

        private void buttonDefaultOuter_Click(object sender, EventArgs e)
        {
            clearAllButton_Click(sender, e);
        }
        /// <summary>
        /// Fires the ChangeWasMade event  
        /// </summary>
        private void FireChangeEvent() 
        {
            // Skips raising the event when no handler is attached.
            if (this.ChartWasChanged != null)
            {
                EventArgs args = new EventArgs();
                ChartWasChanged(this, args);
            }
        }

        private void ToolbarsManager_MouseLeaveElement(object sender, UIElementEventArgs e)
        {
            // Repaints the whole chart, including child controls, when the pointer leaves a
            // toolbar element.
            topChart.Invalidate(true);
        }

        private void contextMenuStripChart_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            topChart.Invalidate(true);
        }
        private enum ChartPresentation 
		{ 
			onlyPerformance, 
			onlyValue,
			mixPerformanceAndValue
		};

		/// <summary>
		/// Signature of the ChartWasChanged event raised by FireChangeEvent.
		/// </summary>
		public delegate void ChartWasChangedEventHandler(object sender, EventArgs e);

        public enum TypeOfSeries
        {
            tsMain,
            tsMainConsensus
        }
    }
    /// <summary>
    /// Carries row arrays for close, open, high, low and volume values and dates, plus one table,
    /// as public fields; the class has no logic and checks nothing about them.
    /// </summary>
    public class PriceInfo
    {
        public DataRow[] reqValueClose;
        public DataRow[] reqDateClose;
        public DataRow[] reqPriceOpenValue;
        public DataRow[] reqPriceHighValue;
        public DataRow[] reqPriceLowValue;
        public DataRow[] reqVolumeValue;
        public DataRow[] reqVolumeDate;
        public DataRow[] reqValueCloseSP500;
        public DataRow[] reqDateValueCloseSP500;

        public DataTable tblIntervalRelative;

    }
}
