/*
 * Switches the chart's display-mode combo between absolute and relative modes, lets the user pick
 * what the chart is compared against, and handles the price action chart's control events.
 * ConvertPresentationToRelative swaps the combo's table and reselects the matching mode.
 * choiseRelativeButton_Click sends the user to a picker dialog chosen by the "relative to" combo;
 * on OK the picker fills configRelativeContext, localRelativeAction and the name text box. The
 * track bar and the date picker drive each other through shared flags that stop each one from
 * firing the other back, and both reset startPoint and redraw. topChart_AfterDraw labels the last
 * point of every active line series, pushing each label below the one before so they don't
 * overlap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Runtime.Serialization.Formatters.Soap;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.Misc;
using DorteRo.Constants;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart;
using Steema.TeeChart.Editors;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;


namespace DorteRo.CustomChart
{
	/// <summary>
	/// Summary description for CustomChartPriceActionHolder.
	/// </summary>
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		#region Declaration
		/// <summary>
		/// <c>ChartState</c> enum for two manage states: normal and udatable
		/// </summary>
		/// 
		/// <summary>
		/// <c>TypeOfSeries</c> enum for two types mean and median etc
		/// </summary>
		/// 
		public enum TypeOfSeries
		{
			/// <summary>
			/// tsMain is 0 and tsMainConsensus follows as 1.
			/// </summary>
			tsMain = 0,
			tsMainConsensus,
		}

		/// <summary>
		/// Three presentation kinds, numbered 0 to 2: performance only, value only, or both mixed.
		/// </summary>
		private enum ChartPresentation
		{
			onlyPerformance = 0,
			onlyValue,
			mixPerformanceAndValue,
		}



		#endregion 


		/// <summary>
		/// Switches the display combo between the absolute and relative tables and reselects the
		/// mode that matches the one shown before. Each target is looked up by ID in
		/// dataTransfRelativeTable or dataTransfAbsoluteTable. Both SelectedItem and SelectedIndex
		/// are set from the found row, and the index comes from the row's own "Index" column rather
		/// than from its position in the table.
		/// </summary>
		private void ConvertPresentationToRelative(ComboBox cbBoxDisplay, bool relative, ContextBase contextLine, DataTable absTable, DataTable relTable)
		{
			// try/finally re-enables the combo and refreshes its tooltip even if a lookup or cast
			// throws.
			try
			{
				DataRow[] rows = null;
				// Read before AssighntTableToPresentation runs, so it holds the mode selected in
				// the table that was shown when the call began.
				ContextBase.DisplayAs relType = (ContextBase.DisplayAs)(Int32)(((DataRowView)comboBoxDisplay.SelectedItem)["ID"]);
				if(relative)
				{
					AssighntTableToPresentation(cbBoxDisplay, relative, absTable, relTable);
					// Each absolute mode maps to its relative counterpart, for example value to
					// relativeDifference, performance to relativePerformance and prcChangeP2P to
					// relative3MoPrcChange. Any unlisted mode falls back to relativeDifference. If
					// the target ID is not in the table, the table's first row is used.
					switch(relType)
					{
						case ContextBase.DisplayAs.value: // AbsoluteValues: значения - относительная разность!!!
							// For value, the filter is "ID=" followed by the integer of
							// relativeDifference, a DataTable.Select expression; rows holds every
							// matching row.
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relativeDifference)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.performance:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relativePerformance)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.prcChangeP2P:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relative3MoPrcChange)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.changeP2P:							
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relative3MoDiff)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.prcChangeP2PminYear:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relative1YrPrcChange)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.absExcess1YrPrcChange:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relativeExcess1YrPrcChange)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.absExcess3MoPrc:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relativeExcess3MoPrc)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.changeP2PminYear:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relative1YrDiff)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
						default:
							rows = dataTransfRelativeTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.relativeDifference)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfRelativeTable.Rows[0]["Index"];
							break;
					}
					// Like the selection above, this falls back to the first row of the table when
					// the result is empty. The mode stored on the context comes from the row that was found,
					// not from the combo box.
					contextLine.displayAs = (ContextBase.DisplayAs)((rows.Length > 0) ? rows[0] : dataTransfRelativeTable.Rows[0])["ID"];
				}
				else
				{
					AssighntTableToPresentation(cbBoxDisplay, relative, absTable, relTable);
					// Reverse mapping: relativeRatio and relativeDifference both go back to value,
					// and relativePerformance goes back to performance. The 3-month, 1-year and
					// excess modes go back to their absolute forms, and anything else defaults to
					// value.
					switch(relType)
					{
						case ContextBase.DisplayAs.relativeRatio:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.value)).ToString()));
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relativeDifference:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.value)).ToString()));
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relativePerformance:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.performance)).ToString()));
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relative3MoPrcChange:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.prcChangeP2P)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relative3MoDiff:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.changeP2P)).ToString()));
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relativeExcess3MoPrc:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.absExcess3MoPrc)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relative1YrPrcChange:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.prcChangeP2PminYear)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relative1YrDiff:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.changeP2PminYear)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.absExcess1YrPrcChange)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
						default:
							rows = dataTransfAbsoluteTable.Select(String.Concat("ID=", ((Int32)(ContextBase.DisplayAs.value)).ToString()));							
							cbBoxDisplay.SelectedItem = (rows.Length > 0) ? rows[0] : dataTransfAbsoluteTable.Rows[0];
							cbBoxDisplay.SelectedIndex = (rows.Length > 0) ? (Int32)rows[0]["Index"] : (Int32)dataTransfAbsoluteTable.Rows[0]["Index"];
							break;
					}
					contextLine.displayAs = (ContextBase.DisplayAs)rows[0]["ID"];
				}
				// The change is flagged through chartWasChanged only when this holder is part of a
				// custom view.
				if(whoI == whoIam.partOfCustomView)
					this.chartWasChanged = true;
			}
			finally
			{
				comboBoxDisplay.Enabled = true;				
				// The tooltip shows the combo's text, which by now is the newly selected mode.
				this.toolTipDisplay.SetToolTip(comboBoxDisplay, comboBoxDisplay.Text);
			}
		}

		/// <summary>
		/// Opens the picker that matches comboBoxRelativeTo's index. Index 0 (none) and any index
		/// above 6 do nothing. Each picker changes state only when its dialog returns OK.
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

		/// <summary>
		/// Loads the full universe list under a wait cursor before showing the list dialog. If the
		/// user asks for the aggregate explorer from that list, a second dialog supplies the name
		/// instead.
		/// </summary>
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
				#region
				if(tickerListForm.startAggExplorer)
				{
					IndustryExplorer tickerExplorerForm = new IndustryExplorer();
					tickerExplorerForm.mainForm = CommonFunctions.main;
					if(tickerExplorerForm.ShowDialog() == DialogResult.OK)
					{
						// The name is set only if this second dialog is confirmed. The code after
						// the region still runs whenever the list dialog returned OK.
						relativeToNameTextBox.Text = tickerExplorerForm.selectedAggTicker;
					}
				} 
				else
				{
					relativeToNameTextBox.Text =  tickerListForm.tickerToSet;
				}
				
				#endregion
				// Set whichever branch filled the name. localRelativeAction becomes a clone of the
				// action found in the execute manager under a fixed GUID key.
				configRelativeContext.compareCode = "TKR";
				ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action.Clone();
			}
		}

		/// <summary>
		/// Aggregate picker. On OK it sets compareCode to "NONE", copies the explorer's selected
		/// type and ticker into the industry fields, and shows the selected name. The explorer is
		/// disposed whether or not the dialog was confirmed.
		/// </summary>
		private void ChoiseRelativeAgregateTS() // Aggregate
		{
			#region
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
				// "NONE" here, unlike "TKR" for a single ticker; the comparison target is carried
				// by the industry type and code instead.
				configRelativeContext.compareCode = "NONE";
				configRelativeContext.typeOfMainIndustry = agregateExplorer.selectedType;
				configRelativeContext.mainIndustryAnalysisCode = agregateExplorer.selectedAggTicker;
				SetMainCompareNameAndCode(relativeToNameTextBox, agregateExplorer.selectedName);
			}
			agregateExplorer.Dispose();
			agregateExplorer = null;
			#endregion
		}

		/// <summary>
		/// Economic picker. It builds the side navigation into the explorer's two explorer bars
		/// before Init and ShowDialog. On OK it stores the explorer's key as economicMainTicker,
		/// reads the name and frequency from the selected node, and chooses the action's
		/// initStateKey from the frequency.
		/// </summary>
		private void ChoiseRelativeEconomicTS() // economic
		{		
			EconomicOvlMap economicExplorer = new EconomicOvlMap();
			mainForm.navigationManagerForStockTickers.CreateEconomicOvlSideNavigation(economicExplorer.leftUltraExplorerBar, economicExplorer.rightUltraExplorerBar);
			economicExplorer.Init();		
			if(economicExplorer.ShowDialog() == DialogResult.OK)
			{
				#region
				configRelativeContext.economicMainTicker = economicExplorer.key;
				configRelativeContext.compareCode = "NONE";
				// The selected node's Tag is expected to be a DataRow with "DisplayName" and
				// "Frequency" columns.
				DataRow row = economicExplorer.nodeKey.Tag as DataRow;
				SetMainCompareNameAndCode(relativeToNameTextBox, (String)row["DisplayName"]);
				localRelativeAction = mainForm.executeManager.GetActionByGUID("Namef35b01def5d5405e93d3665598b7c05b").Clone();
				// Example: a Frequency of "Q","A" loses its quotes to become Q,A and is split on
				// commas. The first trimmed entry, "Q", selects the quarterly key. Codes other
				// than W, M, Q and A fall back to the monthly key.
				String frq = ((String)row["Frequency"]).Replace("\"","");
				String[] frqArr = frq.Split(',');
				switch(frqArr[0].Trim())
				{
					case "W":
						localRelativeAction.initStateKey = "economicWeeklyPricePerformance";
						break;
					case "M":
						localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
						break;
					case "Q":
						localRelativeAction.initStateKey = "economicQtrPricePerformance";
						break;
					case "A":
						localRelativeAction.initStateKey = "economicAnualPricePerformance";
						break;
					default:
						localRelativeAction.initStateKey = "economicMonthlyPricePerformance";
						break;
				}
				#endregion
			}
			economicExplorer.Dispose();
			economicExplorer = null;
		}

		/// <summary>
		/// Indices picker, shaped like the aggregate one. It always clones the GUID-keyed action
		/// and uses the explorer's key as both industry type and analysis code. The shown name
		/// comes from requestManager.GetIndexName.
		/// </summary>
		private void ChoiseRelativeIndicesTS() // indices
		{			
			IndexesMap indicesExplorer = new IndexesMap();			
			mainForm.navigationManagerForStockTickers.CreateIndexesSideNavigation(indicesExplorer.leftUltraExplorerBar, indicesExplorer.rightUltraExplorerBar);
			indicesExplorer.Init();
			if(indicesExplorer.ShowDialog() == DialogResult.OK)
			{
				#region
				ActionDescription action = this.mainForm.executeManager.GetActionByGUID("Name84f1245abfeb44d7a3d456a7495ec46b");
				localRelativeAction = action.Clone();
				configRelativeContext.compareCode = "NONE";
				configRelativeContext.typeOfMainIndustry = indicesExplorer.key;
				configRelativeContext.mainIndustryAnalysisCode = indicesExplorer.key;
				SetMainCompareNameAndCode(relativeToNameTextBox, requestManager.GetIndexName(indicesExplorer.key));
				#endregion
			}
			indicesExplorer.Dispose();
			indicesExplorer = null;
		}

		#region Tooltip's functions
		private void toolTipRelative_Draw(object sender, DrawToolTipEventArgs e)
		{	
			CommonFunctions.DrawToolTip(e);
		}
		#endregion


		private void relativeToNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps the tooltip equal to the full text of the relative-to box.
			this.toolTipRelative.SetToolTip(this.relativeToNameTextBox, this.relativeToNameTextBox.Text);
		}

		private void comboBoxPriceSeries_SelectedIndexChanged(object sender, System.EventArgs e)
		{			 
			CorrectDisplayAndOverlaysOptions();		
		}

		/// <summary>
		/// Adds or removes the thirteenth indicator item, "PMI - Price Momentum Index", in both
		/// indicator combos. It is removed when GetEtfName finds an ETF name for the selected price
		/// series (a non-empty result), and restored otherwise. The counts 12 and 13 act as guards,
		/// so repeated calls never add or remove it twice.
		/// </summary>
		private void CorrectDisplayAndOverlaysOptions()
		{
			String node = (String)this.comboBoxPriceSeries.Items[this.comboBoxPriceSeries.SelectedIndex];
			String etf = CommonFunctions.GetEtfName(node);
			if(etf.Length > 0)
			{
				if(this.firstIndCB.Items.Count == 13)
				{
					// If PMI is currently selected, the selection moves to index 0 before the item
					// is removed, so the combo is not left on a removed entry.
					if(firstIndCB.SelectedIndex == 12)
						firstIndCB.SelectedIndex = 0;
					this.firstIndCB.Items.RemoveAt(12);
				}
				if(this.secondIndCB.Items.Count == 13)
				{
					if(secondIndCB.SelectedIndex == 12)
						secondIndCB.SelectedIndex = 0;
					this.secondIndCB.Items.RemoveAt(12);
				}
			}
			else
			{
				if(this.firstIndCB.Items.Count == 12)
				{
					this.firstIndCB.Items.Add("PMI - Price Momentum Index");
				}

				if(this.secondIndCB.Items.Count == 12)
				{
					this.secondIndCB.Items.Add("PMI - Price Momentum Index");
				}
			}
		}

		# region double-click

		/// <summary>
		/// Acts only when the click leaves the button checked and the category button is enabled,
		/// then opens the category choice as if that button had been clicked.
		/// </summary>
		private void tickerRadioButton_Click(object sender, System.EventArgs e)
		{
			RadioButton pressedButton = sender as RadioButton;
			if((pressedButton == null) || !pressedButton.Checked) 
				return;
			if(this.choiseCategoryButton.Enabled)
				this.choiseCategoryButton_Click(sender, e);
		}



		/// <summary>
		/// The click handler is attached here and detached in MouseLeave, so it is hooked only
		/// while the pointer is over the button. eventIsAdded keeps it from being attached twice.
		/// </summary>
		private void tickerRadioButton_MouseEnter(object sender, System.EventArgs e)
		{
			if(!eventIsAdded)
			{
				this.tickerRadioButton.Click += new EventHandler(tickerRadioButton_Click);
				eventIsAdded = true;
			}			
		}

		private void tickerRadioButton_MouseLeave(object sender, System.EventArgs e)
		{
			if(eventIsAdded)
			{
				// Removing with a new delegate instance works because delegate removal compares
				// target and method, not the instance.
				this.tickerRadioButton.Click -= new EventHandler(tickerRadioButton_Click);
				eventIsAdded = false;
			}
		}

		#endregion

		private void ToolbarsManager_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			// Invalidate(true) also invalidates child controls, so the whole chart area is
			// repainted after the toolbar element is left.
			this.topChart.Invalidate(true);
		}

		private void contextMenuStripChart_Closed(object sender, System.Windows.Forms.ToolStripDropDownClosedEventArgs e)
		{
			this.topChart.Invalidate(true);
		}
		

		/// <summary>
		/// Turning auto scale on disables and unchecks all three axis radio buttons and redraws the
		/// chart. Turning it off re-enables them and checks the right axis, since Enabled and not
		/// Checked are both true then. No redraw happens when it is turned off.
		/// </summary>
		private void checkBoxAutoScale_CheckedChanged(object sender, System.EventArgs e)
		{
			radioButtonBothAxis.Enabled = !checkBoxAutoScale.Checked;
			radioButtonLeftAxis.Enabled = !checkBoxAutoScale.Checked;
			radioButtonRightAxis.Enabled = !checkBoxAutoScale.Checked;			
			radioButtonRightAxis.Checked = ((this.radioButtonRightAxis.Enabled) && (!checkBoxAutoScale.Checked));
			if(checkBoxAutoScale.Checked)
			{
				radioButtonLeftAxis.Checked = false;
				radioButtonRightAxis.Checked = false;
				radioButtonRightAxis.Checked = false;
				DoDisplay();
			}
		}

		private void splitterStatistic_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{
			// Saves the position only for moves that began with a mouse press on the splitter, so
			// moves caused by layout leave it alone. Example: splitter at Y 300 in a 600-pixel pad
			// gives 0.5. The flag is cleared after one save.
			if(mouseSet)
			{
				this.spliter1RelativePosition = Convert.ToDouble(splitterStatistic.Location.Y)/panelChartPad.Height;
				mouseSet = false;	
			}
		}

		private void splitterStatistic_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			mouseSet = true;
		}

		/// <summary>
		/// The track bar value is an offset in days from start, in TeeChart's double date scale.
		/// Example: value 30 shows the date 30 days after start. The handler is skipped during a
		/// drag (MouseDown sets fromInitBarShiftChange) and while the date picker drives the
		/// change. trackBarShiftChange is held so that setting the picker does not write back to
		/// the track bar.
		/// </summary>
		private void trackBarShift_ValueChanged(object sender, System.EventArgs e)
		{
			if(!fromInitBarShiftChange && !fromDateTimePickerFree)
			{
				trackBarShiftChange = true;				
				dateTimePickerFree.Value = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr((double)this.trackBarShift.Value + (double)start));				
				this.startPoint = this.dateTimePickerFree.Value;
				this.ziroPoint = startPoint;
				DoDisplay();
				trackBarShiftChange = false;
			}
		}

		/// <summary>
		/// While dragging, ValueChanged is suppressed and MouseMove only previews the date in the
		/// picker. MouseUp clears the flags and runs ValueChanged once, so the chart is redrawn
		/// once per drag rather than once per step.
		/// </summary>
		private void trackBarShift_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			fromInitBarShiftChange = true;
			mouseDown = true;
		}

		private void trackBarShift_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			fromInitBarShiftChange = false;
			mouseDown = false;
			trackBarShift_ValueChanged(sender, e);
		}

		private void trackBarShift_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(mouseDown)
				dateTimePickerFree.Value = Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr((double)this.trackBarShift.Value + (double)start));
		}

		private void trackBarShift_MouseLeaveElement(object sender, Infragistics.Win.UIElementEventArgs e)
		{
			// Stops the MouseMove preview once the pointer leaves the track bar.
			mouseDown = false;
		}

		/// <summary>
		/// Reverse direction: turns the picked date into a day offset from start and moves the
		/// track bar. Both flags are set so the track bar's ValueChanged skips. They are cleared in
		/// finally, so an exception from DoDisplay or from an out-of-range TrackBar.Value does not
		/// leave them set.
		/// </summary>
		private void dateTimePickerFree_ValueChanged(object sender, System.EventArgs e)
		{
			if(!trackBarShiftChange && !fromInitBarShiftChange)
			{
				try
				{
					fromDateTimePickerFree = true;
					trackBarShiftChange = true;				
					trackBarShift.Value = (Int32)(Steema.TeeChart.Utils.DateTime(dateTimePickerFree.Value) - start);				
					startPoint = this.dateTimePickerFree.Value;
					ziroPoint = startPoint;
					DoDisplay();
				}
				finally
				{
					trackBarShiftChange = false;
					fromDateTimePickerFree = false;
				}			
			}
		}

		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			// Saves the current presentation, then has the context control from the execute
			// manager run GO.
			UpdatePresentation(null, false);			
			KeyStatsContextControl contextKeyStats = (KeyStatsContextControl)mainForm.executeManager.GetContextControl();
			contextKeyStats.GO();
		}

		/// <summary>
		/// Order matters: clear the chart, save the presentation, rebuild from the context, draw,
		/// and finally close the compare panel.
		/// </summary>
		private void UpdateView()
		{
			ClearAll(false);
			UpdatePresentation(null, false);
			InitViewByContext(false);
			DoDisplay();
			CloseCompareOptions();
		}

		/// <summary>
		/// Restores defaults from the config file in commandDir. It walks that file's userSettings
		/// entries for the section and copies the default texts of PriceActionMaim and
		/// PriceActionCompare into the settings object. It then empties the additional tickers,
		/// saves, restores the presentation and redraws.
		/// </summary>
		private void buttonDefault_Click(object sender, System.EventArgs e)
		{	
			XmlDocument doc = new System.Xml.XmlDocument();
			doc.Load(String.Format("{0}\\PELVENIX.dll.config", ConstantsHolder.commandDir));
			XmlNodeList userSettings =  doc.SelectNodes("configuration/userSettings/DorteRo.AdditionalServices/setting");
			// The loop runs backward, so if a setting appears twice the first one in document
			// order is written last and wins.
			for(Int32 ii = userSettings.Count-1; ii >= 0; ii--)
			{
				XmlAttributeCollection attrsCl = userSettings[ii].Attributes;
				if(attrsCl.Count > 0)
				{
					// Only the first attribute is compared, which on a setting element is its
					// name.
					if(attrsCl[0].Value == "PriceActionMaim")
					{					
						AdditionalServices.Default.PriceActionMaim = userSettings[ii].InnerText;
					}
					if(attrsCl[0].Value == "PriceActionCompare")
					{						
						AdditionalServices.Default.PriceActionCompare = userSettings[ii].InnerText;
					}
				}
			}
			textBoxAddTickers.Text = String.Empty;
			AdditionalServices.Default.PriceActionAdditionalTickers = textBoxAddTickers.Text;
			AdditionalServices.Default.Save();
			RestorePresentation(null, false, null, false);
			UpdateView();
		}

		/// <summary>
		/// Labels the last point of each active, non-empty line series in dictOfMainSeries. Series
		/// are keyed by the pixel Y of that point and sorted ascending, so labels are drawn from
		/// the top of the plot down. Each label is pushed below the one before when they would
		/// overlap.
		/// </summary>
		private void topChart_AfterDraw(object sender, Steema.TeeChart.Drawing.Graphics3D g)
		{			
			Color color = Color.Empty;
			int zeroX = -1;
			int zeroY = -1;
			int xPos = -1;
			int yPos = -1;	
			Steema.TeeChart.Styles.Line ser = null;	

			Dictionary<double, Line> dictLine = new Dictionary<double, Line>();
			foreach(KeyValuePair<String, Series> v in this.dictOfMainSeries)
			{
				if(v.Value is Steema.TeeChart.Styles.Line)
				{
					ser = (Steema.TeeChart.Styles.Line)v.Value;
					if(ser.Active && ser.Count > 0)
					{		
						double d = ser.CalcYPos(ser.YValues.Count - 1);
						if(!dictLine.ContainsKey(d))
						{
							dictLine.Add(d, ser);
						}
						else
						{
							// A tie on Y gets a small fraction added from the current count.
							// Example: a series also at 120 while the dictionary holds 3 entries
							// is stored at 120.03, staying near its true position and sorting
							// after the first.
							dictLine.Add(d+ dictLine.Count/100.0, ser);
						}
					}					
				}
			}

			List<double> list = new List<double>();
			foreach(KeyValuePair<double, Steema.TeeChart.Styles.Line> v in dictLine)
			{
				list.Add(v.Key);
			}
			list.Sort();
			double[] keys = list.ToArray();
			for(int i = 0 ; i < keys.Length; i++)
			{
				ser = dictLine[keys[i]];
				
				color = ser.Brush.Color;
				
				// The label is the text between the first "(" and ")" of the title, plus suffixes.
				// Example: "Price (XYZ) Total Return" gives "XYZ TR". A title without both
				// brackets is cut to its first 9 characters.
				int p = ser.Title.IndexOf('(');
				int pEnd = ser.Title.IndexOf(')');
				String label = null;
				if(p != -1 && pEnd != -1)
				{
					label = ser.Title.Substring(p+1,pEnd - p -1);
					// TR and DIV exclude each other; CF, REV and EARN are checked separately and
					// can be added on top.
					if(ser.Title.IndexOf("Total") != -1)
					{
						label += " TR";
					} 
					else if(ser.Title.IndexOf("Divide") != -1)
					{	
						label += " DIV";
					}
					if(ser.Title.IndexOf("Cash") != -1)
					{
						label += " CF";
					} 
					if(ser.Title.IndexOf("Revenue") != -1)
					{
						label += " REV";
					}
					if(ser.Title.IndexOf("Earnings") != -1)
					{
						label += " EARN";
					}
					if(ser.Title.IndexOf("EPS") != -1)
					{
						label += " EARN";
					}
				}
				else
				{
					label = ser.Title.Substring(0, ser.Title.Length > 9 ? 9 : ser.Title.Length);
				}

				bool isPercent = false;
				// The percent format is taken from the axis the series is drawn against; Both uses
				// the right axis.
				if(ser.VertAxis == VerticalAxis.Both || ser.VertAxis == VerticalAxis.Right) 
				{
					isPercent = (topChart.Axes.Right.Labels.ValueFormat.IndexOf("%") != -1);
				}
				else if(ser.VertAxis == VerticalAxis.Left)
				{
					isPercent = (topChart.Axes.Left.Labels.ValueFormat.IndexOf("%") != -1);
				}

				String valueByState = ": " + FormatValueByState(ser.ValueMarkText(ser.YValues.Count - 1), isPercent);

				xPos = ser.CalcXPos(ser.YValues.Count-1);
				yPos = ser.CalcYPos(ser.YValues.Count - 1);

				// Compared with the previous label's Y. Example: previous at 100, this at 110
				// moves to 118, while this at 130 stays. Because keys are sorted ascending, a Y
				// above the previous one occurs only after an earlier push, and it too moves 18
				// below.
				if(zeroY != -1 && yPos != -1)
				{
					if(yPos >= zeroY && yPos - zeroY < 17)
					{
						yPos = zeroY + 18;
					}
					else if(yPos < zeroY)
					{
						yPos = zeroY + 18;
					}
				}
				// The adjusted position becomes the reference for the next label.
				zeroY = yPos;
				zeroX = xPos;
				CommonFunctions.DrawTickers(g, topChart.Chart, ToolbarsManager, label + valueByState, "", color, Color.Empty, zeroX, zeroY, xPos, yPos);
			}
			
		}

		//add tickers
		private void buttonClearAdd_Click(object sender, System.EventArgs e)
		{
			textBoxAddTickers.Text = String.Empty;
		}

		/// <summary>
		/// Toggles the compare options panel. When it is hidden, the options are prepared first,
		/// then the panel is brought to front and shown. When it is shown, the same click closes
		/// it.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if(!this.panelPriceCompareIsDisplayed)
			{
				PrepereCompareOptions();
				panelPriceAction.BringToFront();
				panelPriceAction.Visible = true;
				this.panelPriceCompareIsDisplayed = true;
			} 
			else
			{
				CloseCompareOptions();
			}
		}

		/// <summary>
		/// Clears the current additional list and saves the box text to settings. It then has the
		/// context control run GO.
		/// </summary>
		private void buttonApplyAddTickers_Click(object sender, System.EventArgs e)
		{
			ClearAdditionalList();
			AdditionalServices.Default.PriceActionAdditionalTickers = this.textBoxAddTickers.Text;
			AdditionalServices.Default.Save();
			KeyStatsContextControl contextKeyStats = (KeyStatsContextControl)mainForm.executeManager.GetContextControl();
			contextKeyStats.GO();
		}
	}
}
