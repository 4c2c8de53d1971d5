/*
 * Resets the price-action chart and prepares the request managers and series that feed it from the
 * "group" table of seriesDescription. ClearChart empties every per-key dictionary, removes the
 * main and consensus series and restores the default axes, buttons and titles.
 * InitSeriesAndRequestManagers and InitRelativeRequestManagers then build one
 * KeyStatsCommonRequest and one cloned ContextBase per key, formed as the group name plus
 * currentGroupID. InitRequestsXML and InitRelativeRequestsXML only fill a manager whose key
 * already exists, so the Init methods must run first. The XML comes from FormatLocalRawTSRequest,
 * which reuses the shared overlaysWrapper. After responses arrive, FillDataByKeys reads the price
 * responses back by identity key.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles; 

using DorteRo.commonManagement;
using DorteRo.BaseControls;
using DorteRo.KeyStats.KeyStatsCommon;


namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{		
		/// <summary>
		/// Resets the holder to an empty state. It clears all request-manager and description
		/// dictionaries, removes the main and consensus series from topChart, puts both axes back
		/// to visible with a one-decimal percent format, clears volume and technicals, disables the
		/// clear and delete buttons and rebuilds the titles.
		/// </summary>
		protected override void ClearChart( bool clearLastSettingPath )
		{			
			dictOfRequestManagers.Clear();					
			dictOfRelativeRequestManagers.Clear();	
			dictOfRequestManagersDPforTchIndAndOvr.Clear();				
			dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Clear();				

			dictOfMainActionDescription.Clear();
			dictOfMainContextBase.Clear();	
			dictOfMainRelativeActionDescription.Clear();	
			dictOfMainRelativeContextBase.Clear();			
			dictOfMainSeriesSelected.Clear();			
			dictOfPriceInfoForMore.Clear();			
		
			comboBoxPriceSeries.Items.Clear();


			// With these keys null, no interval or technical selection is active until a new one
			// is set.
			currentIntervalMainKey = null;
			currentTechnicalMainKey = null;
			currentTechnicalTitle = null;

			ClearIntervalChange();
			// Both series dictionaries are emptied through the helper so each series also leaves
			// topChart rather than only the dictionary.
			ClearSeriesFromDictionary( dictOfMainSeries );
			ClearSeriesFromDictionary( dictOfMainConsensusSeries );

			topChart.Axes.Right.Visible = true;
			topChart.Axes.Left.Visible = true;
			topChart.Axes.Right.Grid.Visible = true;
			// The percent format multiplies by 100, so a value of 0.125 is labelled 12.5%.
			// InitSeriesAndRequestManagers may later replace these formats per group row.
			topChart.Axes.Left.Labels.ValueFormat = "#0.0%";
			topChart.Axes.Right.Labels.ValueFormat = "#0.0%";

			topChart.Axes.Left.Title.Caption = "";
			topChart.Axes.Right.Title.Caption = "";
			//insert by AdHoc request 23-Oct-2006
			topChart.Axes.Left.MinimumOffset = 3;

			// White axis text is used only when there is no externalInputPath and the palette is
			// "darkDefault". Every other case, including any external input path, gets black text.
			if(externalInputPath == null && CommonFunctions.commonPalete.paletteName == "darkDefault")
			{
				topChart.Axes.Right.Title.Font.Color = Color.White;
				topChart.Axes.Right.Labels.Font.Color = Color.White;
				topChart.Axes.Left.Title.Font.Color = Color.White;
				topChart.Axes.Left.Labels.Font.Color = Color.White;
			}
			else
			{
				topChart.Axes.Right.Title.Font.Color = Color.Black;
				topChart.Axes.Right.Labels.Font.Color = Color.Black;
				topChart.Axes.Left.Title.Font.Color = Color.Black;
				topChart.Axes.Left.Labels.Font.Color = Color.Black;
			}
		
			// The volume series and its axis are emptied before the axes are initialised again.
			ClearVolume();
			InitAxises();		
			
			//technicals
			ClearTechnical();

			// Nothing is left on the chart to clear or delete, so these four buttons stay disabled
			// until series are added again.
			clearAllButton.Enabled= false;
			ClearAllButtonFromTech.Enabled					= false;
			ClearSelectedButton.Enabled						= false;	
			buttonDeleteSelectedFromTech.Enabled			= false;

			InitTitles();			
		}

		/// <summary>
		/// Empties the volume series, deactivates it, hides axis1 and sets its range to 0..0, so no
		/// stale volume scale remains.
		/// </summary>
		protected override void ClearVolume()
		{

			volume1.Clear();
			volume1.Active = false;
			axis1.Visible = false;
			axis1.Maximum = 0;
			axis1.Minimum = 0;
		}

		/// <summary>
		/// Clears the points of every series in the dictionary and detaches each one from topChart.
		/// The dictionary is emptied only after the loop, because changing a Dictionary during
		/// foreach throws InvalidOperationException.
		/// </summary>
		private void ClearSeriesFromDictionary( Dictionary<string, Series> dictionary )
		{
			foreach( KeyValuePair<string, Series> pair in dictionary )
			{
				pair.Value.Clear();
				topChart.Series.Remove( pair.Value );
			}
			dictionary.Clear();
		}

		/// <summary>
		/// Finds the group row named initStateKey and registers a fresh request manager and a
		/// cloned ContextBase under its key. It then adds one chart series per child row and sets
		/// the axis formats. It returns whether the last processed child row produced a series. The
		/// out values carry the tsMain action and Line series for InitRelativeRequestManagers.
		/// </summary>
		private bool InitSeriesAndRequestManagers( 
			string initStateKey, out ActionDescription cloneActionOut, out Series seriesOut )
		{
			string whereClause = null;
			bool create = false;

			cloneActionOut = null;
			seriesOut = null;

			DataTable dtGroup = seriesDescription.Tables["group"];
			//0. формируем строчку поиска
			whereClause = string.Format( "name='{0}'", initStateKey );
			//1. ищем строчку куда она входит.
			DataRow[] rows = dtGroup.Select( whereClause );
			// An unknown group name returns false, and both out values stay null.
			if( rows.Length == 0 )
				return create;

			string keyRelativeOrNotInitRequestManager = null;
			// The daily mutual-fund group is stored under the combined daily+monthly name, and the
			// group ID is appended to every key. For example, "MFPricePerformanceDaily" with
			// currentGroupID 2 becomes "MFPricePerformanceDailyMFPricePerformanceMonthly2".
			// InitRequestsXML must therefore receive that combined name.
			keyRelativeOrNotInitRequestManager = initStateKey == 
				"MFPricePerformanceDaily" ? "MFPricePerformanceDailyMFPricePerformanceMonthly" : initStateKey;

			keyRelativeOrNotInitRequestManager += configContext.currentGroupID;
	
			//2. создаем для всего нового холдера новый реквест менеджер	
			if( dictOfRequestManagers.ContainsKey( keyRelativeOrNotInitRequestManager ))
			{
				// An existing entry is replaced with a new manager rather than reused, so requests
				// collected for an earlier load of the same key are not carried over.
				dictOfRequestManagers[keyRelativeOrNotInitRequestManager] = null;
				dictOfRequestManagers[keyRelativeOrNotInitRequestManager] = new KeyStatsCommonRequest();
			}
			else
			{
				dictOfRequestManagers.Add( keyRelativeOrNotInitRequestManager, new KeyStatsCommonRequest());
			}
			// Every new manager gets the same mainForm reference before any request is added to
			// it.
			dictOfRequestManagers[keyRelativeOrNotInitRequestManager].mainForm = mainForm;
			//=18-09-2009 add	
			if( needDPforTchIndAndOvr )
			{
				// When needDPforTchIndAndOvr is set, two more managers are created under the same
				// key. InitRequestsXML fills them only if the key is present in these
				// dictionaries.
				if( dictOfRequestManagersDPforTchIndAndOvr.ContainsKey( keyRelativeOrNotInitRequestManager ))
				{
					dictOfRequestManagersDPforTchIndAndOvr[keyRelativeOrNotInitRequestManager] = null;
					dictOfRequestManagersDPforTchIndAndOvr[keyRelativeOrNotInitRequestManager] = new KeyStatsCommonRequest();
				}
				else
				{
					dictOfRequestManagersDPforTchIndAndOvr.Add( keyRelativeOrNotInitRequestManager, new KeyStatsCommonRequest());
				}
				dictOfRequestManagersDPforTchIndAndOvr[keyRelativeOrNotInitRequestManager].mainForm = mainForm;	

				if( dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey( keyRelativeOrNotInitRequestManager ))
				{
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd[keyRelativeOrNotInitRequestManager] = null;
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd[keyRelativeOrNotInitRequestManager] = new KeyStatsCommonRequest();
				}
				else
				{
					dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Add( keyRelativeOrNotInitRequestManager, new KeyStatsCommonRequest());
				}
				dictOfRequestManagersForPMI_WeeklyPriceForTchInd[keyRelativeOrNotInitRequestManager].mainForm = mainForm;	
			}

			//=18-09-2009 add

			if( configContext.viewVolume )
			{
				// When the incoming config shows volume, every context stored so far has
				// viewVolume turned off. The clone made after this loop comes from configContext
				// and keeps it on, so only the newest context displays volume.
				foreach( KeyValuePair<string, ContextBase> pair in dictOfMainContextBase )
				{
					pair.Value.viewVolume = false;					
				}
			}

			//3.add contextBase for main series		
			ContextBase localCloneContextBase = configContext.Clone();	

			// The clone is stored before the series loop, and the same instance is passed to
			// AddSeries for every child row.
			if( dictOfMainContextBase.ContainsKey( keyRelativeOrNotInitRequestManager ))
			{
				dictOfMainContextBase[keyRelativeOrNotInitRequestManager] = null;						
				dictOfMainContextBase[keyRelativeOrNotInitRequestManager] = localCloneContextBase;
			}
			else
			{
				dictOfMainContextBase.Add( keyRelativeOrNotInitRequestManager, localCloneContextBase );
			}
		
					
			// Each child row in the "group_element" relation describes one series of the group.
			// Its "type" column selects which branch below handles it.
			DataRow[] rowCollection = rows[0].GetChildRows("group_element");
			// The colour of the first tsMain Line is reused for the consensus series. A consensus
			// row that comes before any tsMain row receives Color.Empty.
			Color mainColor = Color.Empty;
			foreach( DataRow row in rowCollection )
			{
				Series newSeries = null;
				string type = (string)row["type"];
				// Consensus rows are skipped entirely when noConsensus is set, so they neither
				// create a series nor change create.
				if( type == "tsMainConsensus" && noConsensus )
				{						
					continue;
				}
				switch( type )
				{

					case "tsMain":
						newSeries = AddSeries( topChart, row, TypeOfSeries.tsMain, localCloneContextBase,
							out cloneActionOut, mainColor );
						// seriesOut and mainColor are set only when AddSeries returns a Line. Any
						// other series type leaves them unchanged.
						if( newSeries is Line )
						{
							mainColor = ((Line)newSeries).Brush.Color;
							seriesOut = newSeries;
						}
					break;
					case "tsMainConsensus":
						// The consensus action stays local; only the tsMain action reaches
						// cloneActionOut.
						ActionDescription localCloneActionConsensus = null ;
						newSeries = AddSeries( topChart, row, TypeOfSeries.tsMainConsensus, localCloneContextBase,
							out localCloneActionConsensus, mainColor );					
						if( newSeries is Line )
						{
							((Line)newSeries).Brush.Color = mainColor;
						}
					break;
				}
				

				// create is overwritten on every row. With a main series followed by a consensus
				// row that returns null, the method returns false.
				create = newSeries != null;

				// In auto-scale mode the row's axcisLeft/axcisRight flags choose the vertical
				// axis: 1/1 gives Both, 1/0 gives Left, 0/1 gives Right, and 0/0 leaves the axis
				// unchanged. The flag columns must hold byte values, or the casts throw
				// InvalidCastException.
				if( checkBoxAutoScale.Checked )
				{				
					if( (byte)rows[0]["axcisLeft"] == 1 && (byte)rows[0]["axcisRight"] == 1)
					{
						newSeries.VertAxis = VerticalAxis.Both;
					}
					else if( (byte)rows[0]["axcisLeft"] == 1 && (byte)rows[0]["axcisRight"] == 0)
					{
						newSeries.VertAxis = VerticalAxis.Left;
					}
					else if( (byte)rows[0]["axcisLeft"] == 0 && (byte)rows[0]["axcisRight"] == 1)
					{
						newSeries.VertAxis = VerticalAxis.Right;
					}

					// Without a relative action the axis formats come from the group row's own
					// format columns. In a relative comparison, every enabled axis uses plain
					// "#0.00".
					if( localRelativeAction == null )
					{
						if( (byte)rows[0]["axcisLeft"] == 1 )
						{
							topChart.Axes.Left.Labels.ValueFormat = (string)rows[0]["leftValueFormat"];
						}

						if( (byte)rows[0]["axcisRight"] == 1 )
						{
							topChart.Axes.Right.Labels.ValueFormat = (string)rows[0]["rightValueFormat"];
						}
					}
					else
					{
						if( (byte)rows[0]["axcisLeft"] == 1 )
						{
							topChart.Axes.Left.Labels.ValueFormat = "#0.00";
						}

						if( (byte)rows[0]["axcisRight"] == 1 )
						{
							topChart.Axes.Right.Labels.ValueFormat = "#0.00";
						}
					}
				}
				else
				{
					// Without auto-scale the format follows displayAs. Performance, percent-change
					// and excess kinds use "#0.00%", so 0.0345 shows as 3.45%. Value, difference
					// and ratio kinds use "#0.00". Any unlisted displayAs keeps the "#0.00"
					// default.
					string forAutoAxis = "#0.00";
					switch( localCloneContextBase.displayAs )
					{
						case ContextBase.DisplayAs.performance:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.value:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.prcChangeP2P:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.prcChangeP2PminYear:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.changeP2P:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.changeP2PminYear:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.absExcess3MoPrc:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.absExcess1YrPrcChange:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.totalReturnPerformance:
							forAutoAxis = "#0.00%";
						break;
						//add 06-Aug-2007
						case ContextBase.DisplayAs.relativeRatio:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.relativeDifference:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.relativePerformance:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.relative3MoPrcChange:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.relative3MoDiff:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.relativeExcess3MoPrc:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.relative1YrPrcChange:
							forAutoAxis = "#0.00%";
						break;
						case ContextBase.DisplayAs.relative1YrDiff:
							forAutoAxis = "#0.00";
						break;
						case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
							forAutoAxis = "#0.00%";
						break;
					}
				
					// Only the axis the series already sits on is formatted, and only when the
					// group row enables that axis.
					switch( newSeries.VertAxis )
					{
						case VerticalAxis.Left:							
							if( localRelativeAction == null )
							{
								if( (byte)rows[0]["axcisLeft"] == 1 )
								{
									topChart.Axes.Left.Labels.ValueFormat
										= forAutoAxis;
								}
							}
							else
							{
								if( (byte)rows[0]["axcisLeft"] == 1 )
								{
									topChart.Axes.Left.Labels.ValueFormat = "#0.00";
								}
							}
						break;
						case VerticalAxis.Right:
							if( localRelativeAction == null )
							{
								if( (byte)rows[0]["axcisRight"] == 1 )
								{
									topChart.Axes.Right.Labels.ValueFormat
										= forAutoAxis;
								}
							}
							else
							{
								if( (byte)rows[0]["axcisRight"] == 1 )
								{
									topChart.Axes.Right.Labels.ValueFormat = "#0.00";
								}
							}
						break;
						case VerticalAxis.Both:
							if( localRelativeAction == null )
							{
								if( (byte)rows[0]["axcisLeft"] == 1 )
								{
									topChart.Axes.Left.Labels.ValueFormat
										= forAutoAxis;
								}
							
								if( (byte)rows[0]["axcisRight"] == 1 )
								{
									topChart.Axes.Right.Labels.ValueFormat
										= forAutoAxis;
								}
							}
							else
							{
								if( (byte)rows[0]["axcisLeft"] == 1 )
								{
									topChart.Axes.Left.Labels.ValueFormat = "#0.00";
								}
							
								if( (byte)rows[0]["axcisRight"] == 1 )
								{
									topChart.Axes.Right.Labels.ValueFormat = "#0.00";
								}
							}						
						break;
					}	
				}
			}				
			// At this point the main and consensus series are on topChart and their context is
			// stored, but no request has been added to the new manager yet.
			return create;
		}

		/// <summary>
		/// The relative counterpart of InitSeriesAndRequestManagers. It builds the manager and
		/// context from configRelativeContext. It clones localRelativeAction once per tsMain
		/// identity key, and it can retitle the main series to name what it is compared with. It
		/// returns true only if at least one new action was stored.
		/// </summary>
		private bool InitRelativeRequestManagers( string initStateKey, 
			ActionDescription cloneActionMain, Series seriesMain )
		{
			string whereClause = null;
			bool create = false;

			DataTable dtGroup = seriesDescription.Tables["group"];
			//0. формируем строчку поиска
			whereClause = string.Format( "name='{0}'", initStateKey );
			//1. ищем строчку куда она входит.
			DataRow[] rows = dtGroup.Select( whereClause );
			// As with the main series, an unknown group name returns false with nothing created.
			if( rows.Length == 0 )
				return create;

			string keyRelativeOrNotInitRequestManager = null;

			keyRelativeOrNotInitRequestManager = initStateKey == 
				"MFPricePerformanceDaily" ? "MFPricePerformanceDailyMFPricePerformanceMonthly" : initStateKey;

			keyRelativeOrNotInitRequestManager += 
				configRelativeContext.currentGroupID;

			//2. создаем для всего нового холдера новый реквест менеджер
			
			if( dictOfRelativeRequestManagers.ContainsKey( keyRelativeOrNotInitRequestManager ))
			{
				dictOfRelativeRequestManagers[keyRelativeOrNotInitRequestManager] = null;
				dictOfRelativeRequestManagers[keyRelativeOrNotInitRequestManager] = new KeyStatsCommonRequest();
			}
			else
			{
				dictOfRelativeRequestManagers.Add( keyRelativeOrNotInitRequestManager, new KeyStatsCommonRequest());				
			}
			// The relative manager is kept in its own dictionary, so a main and a relative manager
			// can share the same key string.
			dictOfRelativeRequestManagers[keyRelativeOrNotInitRequestManager].mainForm = mainForm;

			//3.add contextBase for main series		
			ContextBase localCloneContextBase = configRelativeContext.Clone();			
			if( dictOfMainRelativeContextBase.ContainsKey( keyRelativeOrNotInitRequestManager ))
			{
				dictOfMainRelativeContextBase[keyRelativeOrNotInitRequestManager] = null;
				dictOfMainRelativeContextBase[keyRelativeOrNotInitRequestManager] = localCloneContextBase;				
			}
			else
			{
				dictOfMainRelativeContextBase.Add( keyRelativeOrNotInitRequestManager, localCloneContextBase );
			}
					
			DataRow[] rowCollection = rows[0].GetChildRows("group_element");
			Color mainColor = Color.Green;
			// Only tsMain rows are used here. Consensus rows get no relative action.
			foreach( DataRow row in rowCollection )
			{				
				string type = (string)row["type"];
				if( type == "tsMain" )
				{
					string identityKey = (string)row["identityKey"];
					string keyForIndAndOvr = identityKey + localCloneContextBase.currentGroupID;
					// A key that already has an action is skipped, so repeated calls do not
					// duplicate entries or add suffixes again. localRelativeAction must be set for
					// the Clone call below.
					if( !dictOfMainRelativeActionDescription.ContainsKey( keyForIndAndOvr ))
					{						
						ActionDescription cloneAction = localRelativeAction.Clone();						
						// While loading, titles are not rebuilt and the cloned action is stored as
						// it was cloned.
						if( !itIsLoadTime )
						{
							string ttl = null;
							// The relative-to name is cut to its first 50 characters. A
							// 60-character name keeps characters 0 to 49.
							if( relativeToNameTextBox.Text.Length > 50 )
							{
								ttl = relativeToNameTextBox.Text.Substring(0,50);
							}
							else
							{
								ttl = relativeToNameTextBox.Text;
							}

							CorrectNameForSeries(cloneAction, localCloneContextBase,	ttl, localAction, displayLineAs, ovrPriceRadioButton, ovrPriceRadioButtonAndVolume, pricePlusDivRadioButton);	

							// The main title is rewritten only when the caller passed both the
							// main action and its series.
							if( cloneActionMain != null && seriesMain != null )
							{
								switch( localCloneContextBase.displayAs )
								{
									case ContextBase.DisplayAs.performance:
										// Replace strips any earlier suffix of this kind before
										// appending it once. For example, "ABC ( Growth )"
										// compared with "XYZ" becomes "ABC  relative to XYZ (
										// Growth )", with the double space left where the suffix
										// was removed.
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( Growth )", "" ) + " ( Growth )";										
									break;
									case ContextBase.DisplayAs.totalReturnPerformance:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( Growth )", "" ) + " ( Growth )";
									break;
									case ContextBase.DisplayAs.prcChangeP2P:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( 3-Mo % Change )", "" ) + " ( 3-Mo % Change )";										
									break;
									case ContextBase.DisplayAs.prcChangeP2PminYear:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( 1-Yr % Change )", "" ) + " ( 1-Yr % Change )";										
									break;
									case ContextBase.DisplayAs.changeP2P:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( 3-Mo Difference )", "" ) + " ( 3-Mo Difference )";										
									break;
									case ContextBase.DisplayAs.changeP2PminYear:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( 1-Yr Difference )", "" ) + " ( 1-Yr Difference )";										
									break;
									case ContextBase.DisplayAs.absExcess3MoPrc:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( Excess 3-Mo % Change )", "" ) + " ( Excess 3-Mo % Change )";										
									break;
									case ContextBase.DisplayAs.absExcess1YrPrcChange:
										cloneActionMain.title = ( cloneActionMain.title + " relative to " + cloneAction.title ).Replace( "( Excess 1-Yr % Change )", "" ) + " ( Excess 1-Yr % Change )";										
									break;
									// The relative kinds append their suffix without stripping an
									// earlier one.
									case ContextBase.DisplayAs.relativeRatio:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative Ratio)";										
									break;
									case ContextBase.DisplayAs.relativeDifference:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative Difference)";										
									break;
									case ContextBase.DisplayAs.relativePerformance:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative Performance)";										
									break;
									case ContextBase.DisplayAs.relative3MoPrcChange:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative 3-Mo % Change)";										
									break;
									case ContextBase.DisplayAs.relative3MoDiff:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative 3-Mo Diff)";										
									break;
									case ContextBase.DisplayAs.relativeExcess3MoPrc:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative Excess 3-Mo % Change)";										
									break;
									case ContextBase.DisplayAs.relative1YrPrcChange:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative 1-Yr % Change)";										
									break;
									case ContextBase.DisplayAs.relative1YrDiff:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative 1-Yr Diff)";										
									break;
									case ContextBase.DisplayAs.relativeExcess1YrPrcChange:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title + " (Relative Excess 1-Yr % Change)";										
									break;
									// Any other displayAs only names the comparison and adds no
									// suffix.
									default:
										cloneActionMain.title = cloneActionMain.title + " relative to " + cloneAction.title;									
									break;
								}
								// The chart series title is kept equal to the rebuilt action
								// title.
								seriesMain.Title = cloneActionMain.title;
							}
						}

						// The action is stored even at load time, when its title was left as
						// cloned.
						dictOfMainRelativeActionDescription.Add( keyForIndAndOvr, cloneAction );
						create = true;					
					}
				}				
			}
			return create;
		}

		/// <summary>
		/// Fills the main request manager for a key built from initStateKey plus currentGroupID.
		/// Nothing happens unless InitSeriesAndRequestManagers has registered that key first. The
		/// manager also becomes the current requestManager field.
		/// </summary>
		private void InitRequestsXML( string initStateKey )
		{
			string keyRequestManager = initStateKey + configContext.currentGroupID;
			if( dictOfRequestManagers.ContainsKey( keyRequestManager ))
			{								
				requestManager = dictOfRequestManagers[ keyRequestManager ];

				//ZIP-582
				if( initStateKey == "PricetoRevenueperShareTTM" )
				{					
					// These two groups need an extra request loaded from the named XML resource,
					// added ahead of the time-series request.
					requestManager.AddRequest( "DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml" );
				}

				//ZIP-583
				if( initStateKey == "EnterpriseValuetoSales" )
				{					
					requestManager.AddRequest( "DorteRo.CustomChart.EVToSalesHelpCoefficient.xml" );
				}

				string request = null;
				if( initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly" )
				{
					// The combined mutual-fund key is registered under both names, but its series
					// are described by the daily group row, so the request is built from that
					// name.
					request = FormatLocalRawTSRequest( 
						"MFPricePerformanceDaily", configContext, false);	
				}
				else
				{
					request = FormatLocalRawTSRequest( 
						initStateKey, configContext, false);
				}
								
				// A null or empty request leaves the managers without time-series requests.
				if( request != null && request.Length != 0)
				{
					//THIS I USE FOR TRYDOWN
					bool isItCompareRelative = ( configContext.compareCode.IndexOf( "COMPOSIT") != -1 ? true : false );
					// When compareCode contains "COMPOSIT", the placeholder names in the XML are
					// swapped, "FakeDataBase" to "CompareFakeDataBase" and "tkrFakeCell" to
					// "cmpFakeCell". compareCode must not be null here.
					if( isItCompareRelative )
					{
						request = request.Replace( "FakeDataBase", "CompareFakeDataBase").Replace( "tkrFakeCell", "cmpFakeCell" );
					}

					requestManager.CollectRawTSRequestFromXML( request );

					// The data-point manager receives the identical XML, so both managers ask for
					// the same series.
					if( dictOfRequestManagersDPforTchIndAndOvr.ContainsKey( keyRequestManager ))
					{						
						dictOfRequestManagersDPforTchIndAndOvr[ keyRequestManager ].CollectRawTSRequestFromXML( request );
					}

					if( dictOfRequestManagersForPMI_WeeklyPriceForTchInd.ContainsKey( keyRequestManager ))
					{						
						// The weekly manager gets its own request built from the unmapped key.
						// When that builder returns null because no group row matches, the manager
						// is removed so later lookups find no entry.
						string ptcRequestWeeklyPMI = FormatLocalRawTSRequestForPMI_Weekly( initStateKey, configContext);
						if( ptcRequestWeeklyPMI != null )
						{
							dictOfRequestManagersForPMI_WeeklyPriceForTchInd[ keyRequestManager ].CollectRawTSRequestFromXML( ptcRequestWeeklyPMI );
						}
						else
						{
							dictOfRequestManagersForPMI_WeeklyPriceForTchInd.Remove( keyRequestManager );
						}
					}
				}				
			}
		}

		/// <summary>
		/// The relative counterpart of InitRequestsXML. It uses configRelativeContext and passes
		/// true so that the group row can be chosen by the context's internalState. It sets
		/// requestRelativeManager and feeds no data-point or weekly managers.
		/// </summary>
		private void InitRelativeRequestsXML( string initStateKey )
		{
			string keyRequestManager = initStateKey + configRelativeContext.currentGroupID;
			if( dictOfRelativeRequestManagers.ContainsKey( keyRequestManager ))
			{
				requestRelativeManager = dictOfRelativeRequestManagers[ keyRequestManager];
				//ZIP-582
				if( initStateKey == "PricetoRevenueperShareTTM" )
				{					
					requestRelativeManager.AddRequest( "DorteRo.CustomChart.PriceToSalesHelpCoefficient.xml" );
				}

				//ZIP-583
				if( initStateKey == "EnterpriseValuetoSales" )
				{					
					requestRelativeManager.AddRequest( "DorteRo.CustomChart.EVToSalesHelpCoefficient.xml" );
				}

				string request = null;
				if( initStateKey == "MFPricePerformanceDailyMFPricePerformanceMonthly" )
				{
					request = FormatLocalRawTSRequest( 
						"MFPricePerformanceDaily", configRelativeContext, true);	
				}
				else
				{
					request = FormatLocalRawTSRequest( 
						initStateKey, configRelativeContext, true);
				}
												
				if( request != null && request.Length != 0)
				{
					//THIS I USE FOR TRYDOWN
					bool isItCompareRelative = ( configRelativeContext.compareCode.IndexOf( "COMPOSIT") != -1 ? true : false );
					if( isItCompareRelative )
					{
						request = request.Replace( "FakeDataBase", "CompareFakeDataBase").Replace( "tkrFakeCell", "cmpFakeCell" );
					}

					requestRelativeManager.CollectRawTSRequestFromXML( request );		
				}
			}
		}

		/// <summary>
		/// Builds the XML time-series request for one group row through the shared overlaysWrapper.
		/// Init clears the wrapper, so each call's XML must be extracted before the next call. In a
		/// relative context, internalState replaces the requested group with a fixed
		/// price-performance group: for example, indices always use "PricePerformance". Stock
		/// tickers and unlisted states keep the given key.
		/// </summary>
		private string FormatLocalRawTSRequest( string in_initStateKey, ContextBase in_context, 
			bool ItIsRelativeContext )
		{
			//initStateKey
			string initStateKey = string.Copy( in_initStateKey );

			string[] ids = null;
			string[] identityKeys = null;
			string[] dbs = null;	
			string request = null;

			overlaysWrapper.Init();
			
			string whereClause = null;

			DataTable dtGroup = seriesDescription.Tables["group"];

			//0. формируем строчку поиска
			if( !ItIsRelativeContext )
			{
				whereClause = string.Format( "name='{0}'", initStateKey );
			}
			else
			{
				switch( in_context.internalState )
				{
					case ContextBase.InternalState.tickerMF:											
						whereClause = string.Format( "name='{0}'", "MFPricePerformanceDaily");
						initStateKey = "MFPricePerformanceDaily";
					break;
					case ContextBase.InternalState.stockTicker:						
						whereClause = string.Format( "name='{0}'", initStateKey);
					break;
					case ContextBase.InternalState.indices:
						whereClause = string.Format( "name='{0}'", "PricePerformance");
						initStateKey = "PricePerformance";
					break;
					case ContextBase.InternalState.industry:
						whereClause = string.Format( "name='{0}'", "IAPricePerformance");
						initStateKey = "IAPricePerformance";
					break;
					case ContextBase.InternalState.tickerETF:
						whereClause = string.Format( "name='{0}'", "EtfPricePerformance");
						initStateKey = "EtfPricePerformance";
					break;
					case ContextBase.InternalState.economic:
						// Apostrophes in the ticker are doubled so the filter literal stays valid,
						// and a null ticker becomes an empty string. If no economic row matches,
						// whereClause is left unset.
						DataRow[] economicRows =
							mainForm.EconomicOvl.Select( "DorveraTicker='" + ( in_context.economicMainTicker ?? "" ).Replace( "'", "''" ) + "' " );
						if( economicRows.Length == 0 )
							break;
						// Quotes are stripped and the first comma-separated item is used. For
						// example, "Q","A" becomes Q, which selects the quarterly group. Any code
						// other than W, M, Q or A falls back to the monthly group.
						string frequency = ( (string)economicRows[0]["Frequency"] ).Replace("\"","");
						string[] freqItems = frequency.Split(new char[]{','});
						string freqItem = freqItems[0].Trim();
						switch( freqItem) //Weekly or Monthly or Quarterly or Annually
						{
						case "W":
							whereClause = string.Format( "name='{0}'", "economicWeeklyPricePerformance");
							initStateKey = "economicMonthlyPricePerformance";
							break;
						case "M":
							whereClause = string.Format( "name='{0}'", "economicMonthlyPricePerformance");
							initStateKey = "economicMonthlyPricePerformance";
							break;
						case "Q":
							whereClause = string.Format( "name='{0}'", "economicQtrPricePerformance");
							initStateKey = "economicQtrPricePerformance";
							break;
						case "A":
							whereClause = string.Format( "name='{0}'", "economicAnualPricePerformance");
							initStateKey = "economicAnualPricePerformance";
							break;
						default:
							whereClause = string.Format( "name='{0}'", "economicMonthlyPricePerformance");
							initStateKey = "economicMonthlyPricePerformance";
							break;
						}
					break;
					default:
						whereClause = string.Format( "name='{0}'", initStateKey);
					break;
				}
			}

			//1. ищем строчку куда она входит.
			DataRow[] rows = dtGroup.Select( whereClause );
			if( rows.Length == 0 )
				return request;
	
			foreach( DataRow row in rows[0].GetChildRows("group_element")) 
			{
				// Child rows with an empty id produce no request.
				if( ((string)row["id"] ) != string.Empty )
				{
					if( localRelativeAction == null )
					{
						// For a price-performance or ETF group with no relative action, stock and
						// ETF contexts request six extra series from the same db. Their identity
						// keys, such as "PriceOpen", carry no group ID; ClearIntervalPriceData
						// reads the open, high and low responses back by these keys.
						if( string.CompareOrdinal( initStateKey, "PricePerformance") == 0 || 
							string.CompareOrdinal( initStateKey, "EtfPricePerformance") == 0 )						
						{
							if( in_context.internalState != ContextBase.InternalState.stockTicker &&
								in_context.internalState != ContextBase.InternalState.tickerETF )
							{
								string identityKey = ((string)row["identityKey"]) + in_context.currentGroupID;
								string db = (string)row["db"];
								ids = new string[]{ (string)row["id"] };
								identityKeys = new string[]{ identityKey };
								dbs = new string[]{ db };
							}
							else
							{							
								string identityKey = ((string)row["identityKey"]) + in_context.currentGroupID;
								string db = (string)row["db"];
								ids = new string[]{ (string)row["id"], "PriceOpen", "PriceHigh", "PriceLow", 
												 "Volume", "901", "909"};
								identityKeys = new string[]{ 
												 identityKey, 
												 "PriceOpen", "PriceHigh", "PriceLow",  "Volume", 
												 "PriceOnly", "PriceAndDividend"};
								dbs = new string[]{ 
												 db, 
												 db, db, db,  db,
												 db, db };
							}
						}
						else
						{
							ids = new string[]{ (string)row["id"] };
							identityKeys = new string[]{ ((string)row["identityKey"]) + in_context.currentGroupID };
							dbs = new string[]{ (string)row["db"] };
						}
					}
					else
					{
						ids = new string[]{ (string)row["id"] };
						identityKeys = new string[]{ ((string)row["identityKey"]) + in_context.currentGroupID };
						dbs = new string[]{ (string)row["db"] };
					}
															
					// A tsMain row in a plain, non-relative chart is added a second time as a
					// compare request when needDPforTchIndAndOvr is set. Consensus rows are added
					// only as main requests.
					switch( (string)row["type"] )
					{
						case "tsMain":
							overlaysWrapper.AddRawMainTSRequest( ids, identityKeys, dbs );
							if( localRelativeAction == null && needDPforTchIndAndOvr )
							{
								overlaysWrapper.AddRawCompareTSRequest( ids, identityKeys );
							}
						break;
						case "tsMainConsensus":
							overlaysWrapper.AddRawMainTSRequest( ids, identityKeys, dbs );
						break;
					}					
				}
			}//end foreach
			
			// The XML reflects only the rows added since Init was called at the start of this
			// method.
			request = overlaysWrapper.ExtractRequestAsXml();
			return request;
		}

		//=18-09-2009 add
		private string FormatLocalRawTSRequestForPMI_Weekly( 
			string initStateKey, ContextBase in_context)
		{
			string[] ids = null;
			string[] identityKeys = null;
			string[] dbs = null;	
			string request = null;

			// Unlike FormatLocalRawTSRequest, only the PricePerformance and EtfPricePerformance
			// groups add entries here, each with a single id. For any other key, the wrapper is
			// extracted with nothing added.
			overlaysWrapper.Init();
			
			string whereClause = null;

			DataTable dtGroup = seriesDescription.Tables["group"];

			//0. формируем строчку поиска
			whereClause = string.Format( "name='{0}'", initStateKey );
		
			//1. ищем строчку куда она входит.
			DataRow[] rows = dtGroup.Select( whereClause );
			if( rows.Length == 0 )
				return request;
	
			foreach( DataRow row in rows[0].GetChildRows("group_element")) 
			{
				if( ((string)row["id"] ) != string.Empty )
				{				
					// The key is compared exactly as passed, with no group ID appended and no case
					// folding.
					if( string.CompareOrdinal( initStateKey, "PricePerformance") == 0 || 
						string.CompareOrdinal( initStateKey, "EtfPricePerformance") == 0 )						
					{
						string identityKey = ((string)row["identityKey"]) + in_context.currentGroupID;
						string db = (string)row["db"];
						ids = new string[]{ (string)row["id"], };
						identityKeys = new string[]{ identityKey };
						dbs = new string[]{ db };						

						switch( (string)row["type"] )
						{
							case "tsMain":
								overlaysWrapper.AddRawMainTSRequest( ids, identityKeys, dbs );								
							break;
							case "tsMainConsensus":
								overlaysWrapper.AddRawMainTSRequest( ids, identityKeys, dbs );
							break;
						}
					}
				}
			}//end foreach
			
			request = overlaysWrapper.ExtractRequestAsXml();
			return request;
		}
		//=18-09-2009 add

		private void FillDataByKeys()
		{
			//this InitBaseDate() CALL BEFORE INIT COMBO			
			InitBaseDate();

			// Data is arranged by the base date that InitBaseDate has just set.
			InitDataByBaseDate();

			// The interval price responses are cleaned for every price mode except moving-average
			// price.
			if( localContext.pricePresentAs != ContextBase.DisplayLocalAs.movingAvgPrice )
			{
				ClearIntervalPriceData();
			}
		
			CorrectView();
		}

		/// <summary>
		/// Reads the close, open, high, low and compare responses back from the main manager and
		/// passes each value response to ClearPriceData. The key keyFirstPart plus the local group
		/// ID must exist in dictOfRequestManagers, or the indexer throws KeyNotFoundException.
		/// </summary>
		private void ClearIntervalPriceData()
		{
			//for tmp data by primary cell
			string key = keyFirstPart + localContext.currentGroupID;
			// The primary series is looked up as "Main" plus the group ID, under the "tkrFakeCell"
			// placeholder for the ticker and "cmpFakeCell" for the comparison.
			string primaryStockID = "Main" + localContext.currentGroupID;
			reqDateClose = dictOfRequestManagers[ key ].GetResponseByKey(						
							primaryStockID, primaryStockID, null, "tkrFakeCell", "D" );

			reqValueClose = dictOfRequestManagers[ key ].GetResponseByKey(						
				primaryStockID, primaryStockID, null, "tkrFakeCell", "V" );

			reqPriceOpenValue = dictOfRequestManagers[ key ].GetResponseByKey(						
				"PriceOpen", "PriceOpen", null, "tkrFakeCell", "V" );

			reqPriceHighValue = dictOfRequestManagers[ key ].GetResponseByKey(						
				"PriceHigh", "PriceHigh", null, "tkrFakeCell", "V" );

			reqPriceLowValue = dictOfRequestManagers[ key ].GetResponseByKey(						
				"PriceLow", "PriceLow", null, "tkrFakeCell", "V" );

			reqDateValueCloseSP500 = dictOfRequestManagers[ key ].GetResponseByKey(						
							primaryStockID, primaryStockID, null, "cmpFakeCell", "D" );

			reqValueCloseSP500 = dictOfRequestManagers[ key ].GetResponseByKey(						
				primaryStockID, primaryStockID, null, "cmpFakeCell", "V" );
			
			// Only the value responses go to ClearPriceData; the two date responses are kept as
			// read.
			ClearPriceData(reqValueClose, true);
			ClearPriceData(reqValueCloseSP500, true);

			ClearPriceData(reqPriceOpenValue, true);
			ClearPriceData(reqPriceHighValue, true);
			ClearPriceData(reqPriceLowValue, true);
		}
		
		/// <summary>
		/// add 14 Aug 2015
		/// </summary>
		protected override void CorrectView()
		{	
			// The view correction is applied to the top chart only.
			correctTopView();
		}
	}
}
