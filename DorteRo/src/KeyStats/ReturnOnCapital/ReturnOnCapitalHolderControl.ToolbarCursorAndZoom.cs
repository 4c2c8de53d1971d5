/*
 * Drives the return-on-capital chart holder's toolbar, context menus, history-period selection,
 * data cursor, log-scale shifting and zoom. Most handlers change shared fields (context,
 * frequency, dataIsDisplayed, commonDeltaPanelOne, endDate, baseDate) and then redraw through
 * DoDisplay. When the holder sits inside a custom view, changes to the cursor, the data display
 * and the history interval are passed on to customHolder. While a change is being passed on, an
 * itIsInitiatorOf... flag is set, so that an echo coming back through CursorChange or
 * SetDisplayData is ignored. CalculateCommonDeltaAndShiftAllUp and ShiftAllDownByCommonDelta form
 * a pair: the second undoes the first using the same commonDeltaPanelOne.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using DorteRo.Constants;

using Steema.TeeChart;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.Properties;
using Steema.TeeChart.Drawing;



namespace DorteRo.KeyStats.ReturnOnCapital {
	public partial class ReturnOnCapitalHolderControl : BaseHolderControl {
		/// <summary>
		/// Opens a ZrsLocalMap dialog whose explorer bar is built from the first three characters
		/// of action.path. It preselects action.executeElementInd and, only on OK, hands the chosen
		/// map.key to DoLocalRequest. The dialog is disposed whether it was accepted or cancelled.
		/// </summary>
		public void ShowMore(object sender, EventArgs e) {  		
  			ZrsLocalMap map=null;  
					map=new ZrsLocalMap();
					// Substring(0,3) throws if action.path is shorter than three characters, so a
					// path of at least that length is a precondition here and at the tool "5"
					// tooltip below.
					mainForm.navigationManagerForStockTickers.CreateLocalNavigationByPath(map.leftUltraExplorerBar,action.path.Substring(0,3),true,whoI==BaseHolderControl.whoIam.partOfCustomView,true);
					map.Init();
					map.currentKey=action.executeElementInd;
					if (map.ShowDialog()==DialogResult.OK) {
						DoLocalRequest(map.key);
					}
					map.Dispose();
					map=null;
		}

		/// <summary>
		/// Copies the captions and enabled states of the roi, roa and roe buttons onto toolbar
		/// tools 0, 1 and 2 by position, then sets the zoom, data, estimates and tool "5" tools
		/// from the current holder state. Tool 3 is not touched, so reordering the toolbar tools
		/// would shift these mappings.
		/// </summary>
		private void CorrectButtonsCaptionsOnToolBar() {
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.ToolTipText=this.roiButton.Text;
			ToolbarsManager.Toolbars[0].Tools[0].SharedProps.Enabled     =this.roiButton.Enabled;

			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.ToolTipText=this.roaButton.Text;
			ToolbarsManager.Toolbars[0].Tools[1].SharedProps.Enabled     =this.roaButton.Enabled;

			ToolbarsManager.Toolbars[0].Tools[2].SharedProps.ToolTipText=this.roeButton.Text;
			ToolbarsManager.Toolbars[0].Tools[2].SharedProps.Enabled     =this.roeButton.Enabled;

			ToolbarsManager.Toolbars[0].Tools[4].SharedProps.ToolTipText=this.relativeTopButton.Text;

			// The image shows the state opposite to holderTopState: in absolute mode the relative
			// image is shown, and the reverse. Any other enum value leaves the image as it was.
			switch (holderTopState) {
				case HolderTopState.hsAbsolute:
					ToolbarsManager.Toolbars[0].Tools[4].SharedProps.AppearancesSmall.Appearance.Image=(int)LansaroBitmap.PanelButtonByBitmapIndex.RelativeHolderToolStripButton ;
					break;
				case HolderTopState.hsRelative:
					ToolbarsManager.Toolbars[0].Tools[4].SharedProps.AppearancesSmall.Appearance.Image=(int)LansaroBitmap.PanelButtonByBitmapIndex.AbsoluteHolderToolStripButton;
					break;
			}
			// Zoom is offered only when the holder is part of a custom view, at run time or at
			// design time. Its image and tooltip then follow viewState.
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.Visible=whoI==BaseHolderControl.whoIam.partOfCustomView || whoI==BaseHolderControl.whoIam.partOfCustomViewOnDesignTime;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.AppearancesSmall.Appearance.Image=viewState==ViewState.isNormal ?   (int)LansaroBitmap.PanelButtonByBitmapIndex.MaximizeToolStripButton: (int)LansaroBitmap.PanelButtonByBitmapIndex.RestoreToolStripButton;
			ToolbarsManager.Toolbars[0].Tools["Zoom"].SharedProps.ToolTipText=viewState==ViewState.isNormal ? "View full screen" : "Switch to compact mode";
			ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible=topChart.Visible;
			ToolbarsManager.Toolbars[0].Tools["ShowEst"].SharedProps.ToolTipText=ShowEstimates?"Hide Estimates":"Show Estimates";
			if (mainForm!=null) {
				ToolbarsManager.Toolbars[0].Tools["5"].SharedProps.ToolTipText=mainForm.navigationManagerForStockTickers.GetToolTipForLocalExplorer(action.path.Substring(0,3));
			}
			
			// This runs after the "Data" visibility was set from topChart.Visible, so in a report
			// both tools stay hidden whatever the chart state.
			if (whoI==BaseHolderControl.whoIam.partOfReport) {
				ToolbarsManager.Toolbars[0].Tools["5"].SharedProps.Visible=false;
				ToolbarsManager.Toolbars[0].Tools["Data"].SharedProps.Visible=false;
			}
			// -1 marks "not yet measured". The width plus a 10-pixel margin is captured on the
			// first call only, so later width changes do not update it.
			if (minimumToolBarSize==-1) {
				minimumToolBarSize= ToolbarsManager.Toolbars[0].Width+10;
			}
		}

		/// <summary>
		/// Reports always dock the toolbar on top. Otherwise the user setting is cast to
		/// ActionbuttonsOnPage, and any value other than onTop, including unknown ones, docks it on
		/// the right.
		/// </summary>
		private void SetToolbarOnPlace() {
			if (whoI==BaseHolderControl.whoIam.partOfReport) {
				ToolbarsManager.Toolbars[0].DockedPosition=DockedPosition.Top;
				return;
			}
			switch ((DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage)Settings.Default.ActionbuttonsOnPage) {
				case DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onTop:
					ToolbarsManager.Toolbars[0].DockedPosition=DockedPosition.Top;
					break;
				case DorteRo.BaseControls.BaseHolderControl.ActionbuttonsOnPage.onRight:
					ToolbarsManager.Toolbars[0].DockedPosition=DockedPosition.Right;
					break;
				default :
					ToolbarsManager.Toolbars[0].DockedPosition=DockedPosition.Right;
					break;
			}
		}
			
		/// <summary>
		/// Shows a wait cursor while the chosen key is routed. A report asks mainForm to display
		/// the context, and a custom view forwards the key to its customHolder. For any other whoI
		/// value nothing is requested and only the cursor changes.
		/// </summary>
		private void DoLocalRequest(string key) {
			this.Cursor=Cursors.WaitCursor;
			if (whoI==BaseHolderControl.whoIam.partOfReport) 		
				mainForm.DisplayContext(key);
			else {
				if (whoI==BaseHolderControl.whoIam.partOfCustomView || whoI==BaseHolderControl.whoIam.partOfCustomViewOnDesignTime) {
					// customHolder is copied to a local before the null check, and the call is
					// made on that copy.
					CustomViewHolderControl local=customHolder;
					if (local!=null) {
						local.DoLocalRequest(this,key,true,false,false,false);
					}
				}
			}
			this.Cursor=Cursors.Default;
		}
      
		private void SetLegendsWidth() {
			topChart.Legend.ColumnWidthAuto=true;
		}
      
		/// <summary>
		/// Every one of the three recognised keys builds the same pair of six-entry arrays, so the
		/// request differs only by initStateKey. Any other key leaves both arrays null, and
		/// PrepareRawTSRequest receives them as null.
		/// </summary>
		private string FormatLocalRawTSRequest(string initStateKey) {
			string [] overlayRequestKeys=null;
			string [] baseKeysValues=null;
			string rawStrToSend=null;
			switch (initStateKey) {
				case "ROA":
					overlayRequestKeys=new string [] { "743","781","724","795","744","782" };
					baseKeysValues=new string [] { "ROA",consensusNameROA,"ROI",consensusNameROC,"ROE",consensusNameROE };
					break;
				case "ROI":
					overlayRequestKeys=new string [] { "743","781","724","795","744","782" };
					baseKeysValues=new string [] { "ROA",consensusNameROA,"ROI",consensusNameROC,"ROE",consensusNameROE };
					break;
				case "ROE":
					overlayRequestKeys=new string [] { "743","781","724","795","744","782" };
					baseKeysValues=new string [] { "ROA",consensusNameROA,"ROI",consensusNameROC,"ROE",consensusNameROE };
					break;
				default :
					break;	
			} 
			rawStrToSend=overlaysWrapper.PrepareRawTSRequest(overlayRequestKeys,baseKeysValues,initStateKey,context,null);
			return rawStrToSend;
		}

      

		/// <summary>
		/// Applies a history period chosen from the menu, using the period string held in the
		/// item's Tag. Preset tags are stored in context.HistoryPeriod straight away. "custom" is
		/// stored only after its dialog is accepted, and a cancel returns before any state changes.
		/// </summary>
		public void setHistoryBaseDateToolStripMenuItem_Clicked(object sender, EventArgs e) {
			DateTime local;
			DateTime minDate;
			DateTime currentDate=DateTime.Now;
			ToolStripMenuItem current=sender as ToolStripMenuItem;
			if (current!=null) {				
				local=DateTime.Today;			
				// A preset period is stored before the switch. The default branch later overwrites
				// an unknown tag with "year10".
				if ((string)current.Tag!="custom") {
					context.HistoryPeriod=(string)current.Tag;
				}
				minDate=ConstantsHolder.standardMinimumDate;
				switch ((string)current.Tag) {
					case "month1" :
						minDate=currentDate.AddMonths(-1);
						break;
					case "month3" :
						minDate=currentDate.AddMonths(-3);
						break;
					case "month6" :
						minDate=currentDate.AddMonths(-6);
						break;
					case "year1" :
						minDate=currentDate.AddYears(-1);
						break;
					case "year2" :
						minDate=currentDate.AddYears(-2);
						break;
					case "year3" :
						minDate=currentDate.AddYears(-3);
						break;
					case "year5" :
						minDate=currentDate.AddYears(-5);
						break;
					case "year10" :
						minDate=currentDate.AddYears(-10);
						break;
					case "year15" :
						minDate=currentDate.AddYears(-15);
						break;
					case "year20" :
						minDate=currentDate.AddYears(-20);
						break;
					case "year25" :
						minDate=currentDate.AddYears(-25);
						break;
					case "year30" :
						minDate=currentDate.AddYears(-30);
						break;
					case "max" :
						minDate=ConstantsHolder.standardCustomMinimumDate;
						break;
					// The dialog is seeded from the chart's current left edge, endDate and any
					// custom interval saved earlier in context. The "to" date can go no earlier
					// than one month after the standard custom minimum date.
					case "custom":
						SetBaseDate setBaseDate=new SetBaseDate();
						setBaseDate.frequency=frequency;
						setBaseDate.dateTimePickerFrom.Value=Steema.TeeChart.Utils.DateTime(topChart.Axes.Bottom.MinXValue);
						setBaseDate.dateTimePickerFrom.MaxDate=maxDate;
						setBaseDate.dateTimePickerFrom.MinDate=ConstantsHolder.standardCustomMinimumDate;
						setBaseDate.dateTimePickerTo.Value=endDate;
						setBaseDate.dateTimePickerTo.MaxDate=DateTime.Today;
						setBaseDate.dateTimePickerTo.MinDate=ConstantsHolder.standardCustomMinimumDate.AddMonths(1);
						CommonFunctions.RestoreCustomHistoryInterval(setBaseDate,context);
						if (setBaseDate.ShowDialog()==DialogResult.OK) {
							minDate=setBaseDate.dateTimePickerFrom.Value.Date;
							endDate=setBaseDate.dateTimePickerTo.Value.Date;
							// The period becomes "MM/dd/yyyy;MM/dd/yyyy" in invariant culture when
							// the chosen end lies before today. Otherwise it becomes
							// "MM/dd/yyyy;endDate", which keeps the range open up to today.
							// customEndDate is true only in the first form.
							context.HistoryPeriod=minDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture)+";"+ (DateTime.Compare(DateTime.Today,endDate)>0 ? endDate.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) : "endDate");
							context.SaveCustomHistoryInterval=string.Copy(context.HistoryPeriod);
							customEndDate=!context.HistoryPeriod.Contains("endDate");
						} else 
							return;
						break;
					// Computes the date ten years back, clamping the day to the length of that
					// month. For example, run on 29 February of a leap year, ten years earlier is
					// never a leap year, so the day becomes 28.
					default:
						context.HistoryPeriod="year10";
						minDate=new DateTime(DateTime.Now.Year-10 ,DateTime.Now.Month,DateTime.Now.Day<=DateTime.DaysInMonth(DateTime.Now.Year-10 ,DateTime.Now.Month) ? DateTime.Now.Day : DateTime.DaysInMonth(DateTime.Now.Year-10 ,DateTime.Now.Month) ) ;
						break;
				}
         
				// Unchecks every sibling before checking the clicked item. The cast requires every
				// item in the owner menu to be a ToolStripMenuItem, or an InvalidCastException is
				// thrown.
				foreach (ToolStripItem item in current.Owner.Items) {
					 ((ToolStripMenuItem)item).Checked=false;
				}
				current.Checked=true;
				// context.HistoryFrequency records frequency as it stood before this call, for
				// example after a daily, weekly or monthly click. Only then is frequency
				// recomputed from the upper-cased period string.
				context.HistoryFrequency=frequency;
				frequency=CommonFunctions.GetFrequencyByInterval(context.HistoryPeriod.ToUpper());
				context.Save();
				mainForm.executeManager.UpdateAllContextByCurrent(context);
				baseDate=minDate;
				// For preset periods and open-ended custom periods, the end is pinned to today.
				// Only an explicit custom end date keeps endDate and customEndDate.
				if (!context.HistoryPeriod.Contains(";") || context.HistoryPeriod.Contains(";endDate")) {
					endDate=DateTime.Today;
					customEndDate=false;
				}
				((Series)lansaroDrawings.lineRegression).Active=false;
				DoDisplay();
				lansaroDrawings.RefreshRegressionAndStatictic();
				// The initiator flag is true only for the duration of the call and is reset in
				// finally, even if UpdateHistoryInterval throws.
				if (customHolder!=null) {
					try {
						itIsInitiatorOfUpdateHistoryInterval=true;
						customHolder.UpdateHistoryInterval(context);
					}finally {
						itIsInitiatorOfUpdateHistoryInterval=false;
					}
				}
				
			}
		}

		/// <summary>
		/// These three handlers only store the frequency; nothing is redrawn here. The value is
		/// read by the custom-period dialog and saved into context on the next period selection.
		/// </summary>
		public void dailyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequency=KeyStatsCommonRequest.Frequency.daily;
		}


		public void weellyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequency=KeyStatsCommonRequest.Frequency.weekly;
		}


		public void monthlyToolStripMenuItem_Clicked(object sender, EventArgs e) {
			frequency=KeyStatsCommonRequest.Frequency.monthly;
		}


		/// <summary>
		/// Receives a cursor move from another holder in the same custom view. It returns at once
		/// if this holder started the move, which stops an endless ping-pong between holders.
		/// </summary>
		public override void CursorChange(object sender, CursorChangeEventArgs e) {
			if (itIsInitiatorOfUpdateCursor) {
				return;
			}
			// The handler is detached while XValue is set, so the assignment does not raise
			// cursorTool1_Change by itself. The handler is called once explicitly below and then
			// reattached.
			cursorTool1.Change-=new CursorChangeEventHandler(cursorTool1_Change);
			cursorTool1.XValue=e.XValue;
			// The cursor's Y is set to the middle of the visible vertical axis, the left axis
			// first: a minimum of 0 and a maximum of 20 give 10. If neither axis is visible,
			// YValue is left unchanged.
			double midleY=double.NaN;
			if (topChart.Axes.Left.Visible) {
				midleY=topChart.Axes.Left.Minimum+ (topChart.Axes.Left.Maximum-topChart.Axes.Left.Minimum)/2.0;
			} else if (topChart.Axes.Right.Visible) 
				midleY=topChart.Axes.Right.Minimum+ (topChart.Axes.Right.Maximum-topChart.Axes.Right.Minimum)/2.0;				

			if (!double.IsNaN(midleY)) 
				cursorTool1.YValue=midleY;			
            
			// e.x arrives as a pixel position from the other chart, so it is recomputed from the
			// shared X value on this chart's bottom axis before the nearest points are looked up.
			e.x=topChart.Axes.Bottom.CalcXPosValue(e.XValue);
			cursorTool1.Invalidate();
			cursorTool1_Change(sender,e);
			cursorTool1.Change+=new CursorChangeEventHandler(cursorTool1_Change);       
		}

		/// <summary>
		/// Sets dataIsDisplayed to the opposite of value, so the toggle below flips it back to
		/// value. For example, value true becomes false and then true again, with the text "Hide
		/// Data". The null sender keeps the toggle from passing the change back to customHolder.
		/// </summary>
		public override void SetDisplayData(bool value,BaseHolderControl holder) {
			if (itIsInitiatorOfUpdateDataIsDisplayed) {
				return;
			}
				dataIsDisplayed=!value;
			displayDataToolStripMenuItem_Clicked(null,null);
		}

		/// <summary>
		/// Flips between showing and hiding point values in the legend titles. The data cursor is
		/// active only while values are shown, and the global flag is updated either way. Only a
		/// real menu click, where the sender is a ToolStripMenuItem, passes the change on to
		/// customHolder.
		/// </summary>
		public void displayDataToolStripMenuItem_Clicked(object sender, EventArgs e) {
         
			if (dataIsDisplayed) {
				displayDataToolStripMenuItem.Text="Display Data";
				dataIsDisplayed=false;
				InitTitles();
			} else {
				displayDataToolStripMenuItem.Text="Hide Data";
				dataIsDisplayed=true;
			}
			cursorTool1.Active=dataIsDisplayed;
			AdditionalServices.Default.GlobalDisplayData=dataIsDisplayed;
			if (customHolder!=null && sender is ToolStripMenuItem) {
				try {
					itIsInitiatorOfUpdateDataIsDisplayed=true;
					customHolder.SetDisplayData(AdditionalServices.Default.GlobalDisplayData,this);
				}
				finally {
					itIsInitiatorOfUpdateDataIsDisplayed=false;
				}
			}
		}


		/// <summary>
		/// While data is displayed, writes the nearest point's value and date into the legend
		/// titles. Pairs of lines share one title: line6 and line1 write to line6, line7 and line2
		/// to line7, and line8 and line9 to line8. If both lines of a pair are active, the second
		/// one's text wins.
		/// </summary>
		private void cursorTool1_Change(object sender, CursorChangeEventArgs e) {
			if (dataIsDisplayed) {
				string currentCompanyName=context.ticker;    
				string currentAgregateName=null;
				// Chooses the comparison name shown in titles from context.compareCode. "NONE"
				// leaves it null, and an unrecognised code falls back to context.compareTicker.
				switch (context.compareCode) {
					case "XIND":
						currentAgregateName=CommonFunctions.GetXIndustryName(this);
						break;

					case "MIND":
						currentAgregateName=CommonFunctions.GetMIndustryName(this);
						break;
					case "SECT":
						currentAgregateName=CommonFunctions.GetXSectorName(this);
						break;
					case "GSECT":
						currentAgregateName=CommonFunctions.GetGSectorName(this);
						break;
					case "SP500":
						currentAgregateName="S&P 500 ETF Mkt (SP5M)";
						break;
					case "SP500MW":
						currentAgregateName="S&P 500 ETF Mkt (SP5M)";
						break;
					case "PeerGroup":
						currentAgregateName="Peer Group";
						break;
					case "NONE":
						break;
					default:
						currentAgregateName=context.compareTicker;
						break;
				}
            
				int seriesPointNo=-1;
				if (line6.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line6,e.x,e.y);
					// A point index of 0 is accepted for line6, line7 and line8. For line1, line2
					// and line9 the test is > 0, so their first point never updates a title.
					if (seriesPointNo>-1) {
						// The X value is turned into text and parsed back into a DateTime before
						// being shown as MM/dd/yy.
						line6.Title=context.ticker+": "+FormatValueByState(line6.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line6.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
				if (line1.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line1,e.x,e.y);
					if (seriesPointNo>0) {
						line6.Title=context.ticker+": "+FormatValueByState(line1.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line1.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
				if (line7.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line7,e.x,e.y);
					if (seriesPointNo>-1) {
						line7.Title=currentAgregateName+": "+FormatValueByState(line7.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line7.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
				if (line2.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line2,e.x,e.y);
					if (seriesPointNo>0) {
						line7.Title=currentAgregateName+": "+FormatValueByState(line2.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line2.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
				if (line8.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line8,e.x,e.y);
					if (seriesPointNo>-1) {
						line8.Title=context.ticker+" relative to "+currentAgregateName+": "+FormatValueByState(line8.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line8.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
			
				if (line9.Active) {
					seriesPointNo=CommonFunctions.NearestPoint(line9,e.x,e.y);
					if (seriesPointNo>0) {
						line8.Title=context.ticker+" relative to "+currentAgregateName+": "+FormatValueByState(line9.ValueMarkText(seriesPointNo))+"  "+Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(line9.XValues[seriesPointNo])).ToString("MM/dd/yy");
					}
				}
			
				// The move is passed on only when this chart's own cursor tool raised it. The flag
				// makes this holder's CursorChange ignore any echo while customHolder passes the
				// move to the other holders.
				if (customHolder!=null && sender is CursorTool) {
					SetLegendsWidth();

					try {
						itIsInitiatorOfUpdateCursor=true;
						customHolder.CursorChange(null,e);
					}finally {
						itIsInitiatorOfUpdateCursor=false;
					}
				}
			}
		}


		

		/// <summary>
		/// Turns a series mark's text back into a display value. When the scale is not linear, the
		/// shift added by CalculateCommonDeltaAndShiftAllUp is removed first: with
		/// commonDeltaPanelOne 5 and standardDelta 1, a mark of 17.25 shows as "11.25%".
		/// </summary>
		private string FormatValueByState(string value) {
			double newVal=Convert.ToDouble(value);
			if (GetScale()!=TypeOfScale.isLinear) {
				newVal-=commonDeltaPanelOne+standardDelta;
			}				
			// A relative chart, recognised by "relative to" in the second header line, shows a
			// plain ratio such as "1.2". Otherwise a percent with one or two decimals is shown, so
			// 3 becomes "3.0%". The header must have at least two lines.
			if (topChart.Header.Lines[1].IndexOf("relative to")!=-1) {
				return newVal.ToString("#0.##");
			}
			return string.Format("{0}%",newVal.ToString("#0.0#"));
		}


		/// <summary>
		/// Undoes CalculateCommonDeltaAndShiftAllUp by applying the negated deltas to the same six
		/// lines, then clears commonDeltaPanelOne. It only lands the lines back in place if that
		/// field still holds the value used for the shift up.
		/// </summary>
		public override void ShiftAllDownByCommonDelta() {			
			base.UpdateLineByDelta(line6,-commonDeltaPanelOne,-standardDelta);			
			base.UpdateLineByDelta(line1,-commonDeltaPanelOne,-standardDelta);			
			base.UpdateLineByDelta(line7,-commonDeltaPanelOne,-standardDelta);
			base.UpdateLineByDelta(line2,-commonDeltaPanelOne,-standardDelta);		
			base.UpdateLineByDelta(line8,-commonDeltaPanelOne,-standardDelta);			
			base.UpdateLineByDelta(line9,-commonDeltaPanelOne,-standardDelta);			
			commonDeltaPanelOne=0.0;
		}
      
		/// <summary>
		/// Takes the largest of the per-line deltas over all six lines and shifts every line up by
		/// that single amount, so their relative positions stay the same. For example, line deltas
		/// of 0, 3 and 7 give a common shift of 7.
		/// </summary>
		public override void CalculateCommonDeltaAndShiftAllUp() {
			double deltaByMInMax=0;
			double deltaByMinMaxByRe=0;			
			
			deltaByMInMax=CalculateDeltaFromLine(line1);
			deltaByMinMaxByRe=CalculateDeltaFromLine(line2);
			commonDeltaPanelOne=Math.Max(deltaByMInMax,deltaByMinMaxByRe);

			deltaByMInMax=CalculateDeltaFromLine(line6);
			commonDeltaPanelOne=Math.Max(deltaByMInMax,commonDeltaPanelOne);			
			deltaByMInMax=CalculateDeltaFromLine(line7);
			commonDeltaPanelOne=Math.Max(deltaByMInMax,commonDeltaPanelOne);			
			
			deltaByMInMax=CalculateDeltaFromLine(line8);
			commonDeltaPanelOne=Math.Max(deltaByMInMax,commonDeltaPanelOne);			
			deltaByMInMax=CalculateDeltaFromLine(line9);
			commonDeltaPanelOne=Math.Max(deltaByMInMax,commonDeltaPanelOne);			
			
			base.UpdateLineByDelta(line6,commonDeltaPanelOne,standardDelta);			
			base.UpdateLineByDelta(line1,commonDeltaPanelOne,standardDelta);			
			base.UpdateLineByDelta(line7,commonDeltaPanelOne,standardDelta);
			base.UpdateLineByDelta(line2,commonDeltaPanelOne,standardDelta);		
			base.UpdateLineByDelta(line8,commonDeltaPanelOne,standardDelta);			
			base.UpdateLineByDelta(line9,commonDeltaPanelOne,standardDelta);			
		}
      
		/// <summary>
		/// The drawing description is captured before the drawings are cleared and restored after
		/// SetScale, so user drawings carry over the scale change. The menu text names the scale
		/// the next click switches to.
		/// </summary>
		private void scaleToolStripMenuItem_Click(object sender, EventArgs e) {
			string descr=lansaroDrawings.GetDescription();
			lansaroDrawings.ClearDrawings();
			if (GetScale()==TypeOfScale.isLinear) {
				SetScale(topChart,TypeOfScale.isLogarithmicE,true,false,false,false,1);
				scaleToolStripMenuItem.Text="Linear Scale";
			} else {
				SetScale(topChart,TypeOfScale.isLinear,true,false,false,false,1);
				scaleToolStripMenuItem.Text="Log Scale";
			}
			lansaroDrawings.RestoreFromDescription(descr);
		}



		/// <summary>
		/// Each zoom item is disabled while its own mode is active and the other two are enabled.
		/// Zoom in and zoom out only set the direction.
		/// </summary>
		private void zoomInToolStripMenuItem_Click(object sender, EventArgs e) {
			SetZoomDirection(Magnify.In,topChart);
			zoomInToolStripMenuItem.Enabled=false;
			zoomOutToolStripMenuItem.Enabled=true;
			zoomDefaultToolStripMenuItem.Enabled=true;
		}				

		private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e) {
			SetZoomDirection(Magnify.Out,topChart);
			zoomInToolStripMenuItem.Enabled=true;
			zoomOutToolStripMenuItem.Enabled=false;
			zoomDefaultToolStripMenuItem.Enabled=true;
		}			

		/// <summary>
		/// Unlike zoom in and out, a return to default also resets the holder's zoom state,
		/// rebuilds the requests for action.initStateKey and redraws.
		/// </summary>
		private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e) {
			InitAllHolderZoomState();
			SetZoomDirection(Magnify.Default,topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
			zoomInToolStripMenuItem.Enabled=true;
			zoomOutToolStripMenuItem.Enabled=true;
			zoomDefaultToolStripMenuItem.Enabled=false;
		}

		/// <summary>
		/// Recomputes the clicked region from topChart, then rebuilds the requests and redraws, in
		/// that order.
		/// </summary>
		protected override void UpdateCurrentRegion(EventArgs e) {
			CalculateCurrentRegion(e,topChart);
			InitRequests(action.initStateKey);
			DoDisplay();
		}

		/// <summary>
		/// When zoomed in or out, or when the region is "all", clears each of the ten listed key
		/// and cell combinations to the magnify date range. If none of them reports clearing, zoom
		/// falls back to default. Any exception is shown to the user as full exception text in a
		/// message box.
		/// </summary>
		private void InitDataByZoom() {
			try {
				if (magnifyState!=Magnify.Default || currentRegion==ClickedRegion.all) {
					DateTime minD=Steema.TeeChart.Utils.DateTime(magnifyBeginDate);
					DateTime maxD=Steema.TeeChart.Utils.DateTime(magnifyEndDate);
					bool isROAcompCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROA","tkrFakeCell");
					bool isROAindusrtyCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROA","cmpFakeCell");
					bool isROEcompCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROE","tkrFakeCell");
					bool isROEindusrtyCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROE","cmpFakeCell");
					bool isROIcompCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROI","tkrFakeCell");
					bool isROIindusrtyCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,"ROI","cmpFakeCell");
					bool isEstROAcompCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,consensusNameROA,"tkrFakeCell");
					bool isEstROAindusrtyCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,consensusNameROA,"cmpFakeCell");
					bool isEstROEcompCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,consensusNameROE,"tkrFakeCell");
					bool isEstROEindusrtyCleared=requestManager.ClearDataByMinMaxDate(minD,maxD,keyFirstPart,consensusNameROE,"cmpFakeCell");			
					if (!isROAcompCleared && !isROAindusrtyCleared
						&& !isROEcompCleared && !isROEindusrtyCleared
						&& !isROIcompCleared && !isROIindusrtyCleared

						&& !isEstROAcompCleared && !isEstROAindusrtyCleared
						&& !isEstROEcompCleared && !isEstROEindusrtyCleared) {
						SetZoomDirection(Magnify.Default,topChart);
					}
				}
			} catch (Exception e) {
				MessageBox.Show(e.ToString());
			}
		}

		/// <summary>
		/// Every chart context-menu item is made visible again and the menu's opacity and shadow
		/// are reset on each mouse down.
		/// </summary>
		private void topChart_MouseDown(object sender,MouseEventArgs e) {
			contextMenuStripChart.Opacity=100;
			contextMenuStripChart.DropShadowEnabled=false;
			for (int i=0;i<contextMenuStripChart.Items.Count;i++) {
				contextMenuStripChart.Items[i].Visible=true;
			}
		}

		/// <summary>
		/// Positioning and showing of the short context menu are delegated to
		/// CommonFunctions.CalculateShortContMenuPosAndShow.
		/// </summary>
		private void displayShortContMenu( ShortMenu shortMenu,TChart chart,ToolBase tool) {
            CommonFunctions.CalculateShortContMenuPosAndShow(contextMenuStripChart,shortMenu,chart,tool,this);
		}


		private void moreToolStripMenuItem_Click(object sender, System.EventArgs e) {
			ShowMore(sender,e);
		}
		
		/// <summary>
		/// Both panel resize handlers use the same margins: the right panel pairs fpSpread1 with
		/// rightLabel, and the left panel pairs fpSpread2 with ultraLabel3.
		/// </summary>
		private void rightPanel_Resize(object sender, System.EventArgs e) {
			CommonFunctions.Panel_Resize(this,fpSpread1,rightPanel,rightLabel,null,topBottomMinMargin,leftRightMinMargin,false);
		}		
		
		private void leftPanel_Resize(object sender, System.EventArgs e) {
			CommonFunctions.Panel_Resize(this,fpSpread2,leftPanel,ultraLabel3,null,topBottomMinMargin,leftRightMinMargin,false);
		}		

		/// <summary>
		/// One menu check controls the chart header and both panel labels together.
		/// </summary>
		private void headerToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e) {		
			topChart.Header.Visible=headerToolStripMenuItem.Checked;		
			ultraLabel3.Visible=headerToolStripMenuItem.Checked;
			rightLabel	 .Visible	   =headerToolStripMenuItem.Checked;
		}			
		
		private void legendToolStripMenuItem_CheckedChanged(object sender, System.EventArgs e) {		
			topChart.Legend.Visible=legendToolStripMenuItem.Checked;
		}						

	}
}
