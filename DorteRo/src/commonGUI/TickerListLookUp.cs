/*
 * A modal lookup that lets the user pick one ticker from a chosen universe list. The constructor
 * copies the main window's full table, and a caller then runs InitSearch or
 * InitSearchByFullUniverseList. These fill SearchTickerList, the grid's data, from the combo box's
 * current list and select the first row. Each keystroke in the search box replaces a single grid
 * filter on Ticker or Company, and the column's sort direction picks prefix or substring matching.
 * Set, Enter or a row double-click copy the first selected row's ticker into tickerToSet and close
 * with OK. Choosing combo index 8 instead sets startAggExplorer and closes with OK, leaving
 * tickerToSet unfilled. enableEvent keeps the combo handler from reloading while the Init methods
 * set the index themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;

using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using DorteRo.commonManagement;
namespace DorteRo.commonGUI
{
	public class TickerListLookUp : Form
	{
		public string MIndustry = string.Empty;
		public string XIndustry = string.Empty;
		public string Sector = string.Empty;
		public string GSector = string.Empty;
		/// <summary>
		/// When set, Shown enables its splashTimer. The handlers that use it skip it when it is
		/// null.
		/// </summary>
		public SeriesToolTip startUp;
		public MainForm parent;
		/// <summary>
		/// The dialog's result, written only by GetCurrent from Cells[0] of the first selected row.
		/// Callers should read it only after an OK that did not come from the startAggExplorer
		/// path.
		/// </summary>
		public string tickerToSet;
		/// <summary>
		/// Only combo index 8 sets this, and nothing here clears it. Once true, it makes that
		/// change and every later index change close the dialog with OK.
		/// </summary>
		public bool startAggExplorer;
		/// <summary>
		/// Starts false, so index changes made before an Init method runs skip the combo handler's
		/// loading branch.
		/// </summary>
		private bool enableEvent;
		public CommonFunctions.TypeOfUniverseList typeOfList;
		/// <summary>
		/// Written by InitSearchByCombobox for each load and read by FillSearchTable. True means
		/// the rows come from a composites table and are read by column name, not by position.
		/// </summary>
		private bool itIsComposites;
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox SearchTextBox;
		private System.Windows.Forms.Button saveAsButton;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button cancelButton;
		private System.Data.DataSet dataSetTickerList;
		private System.Data.DataTable dataTableFull;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		public System.Data.DataTable dataTableNew;
		private System.Data.DataColumn columnTicker;
		private System.Data.DataColumn dataColumn4;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Button clearFilterButton;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridFull;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
		private System.Windows.Forms.ImageList imageListToolBar;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private System.Data.DataTable SearchTickerList;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn columnCompany;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Data.DataColumn columnTickerType;
		private System.Data.DataColumn columnShares;
		private System.Data.DataColumn columnWeight;
		public System.Data.DataTable dataTableETF;
		private System.Data.DataColumn EtfTicker;
		private System.Data.DataColumn EtfCompany;
		public System.Data.DataTable dataTableMF;
		private System.Data.DataColumn MfTicker;
		private System.Data.DataColumn MfCompany;
		private System.Data.DataColumn dataColumnETFCategory;
		private System.Data.DataColumn dataColumnGSector;
		public System.Windows.Forms.ComboBox typesComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton radioButtonCompany;
		private System.Windows.Forms.RadioButton radioButtonTicker;
		private System.Windows.Forms.Label label3;

		public TickerListLookUp()
		{
			InitializeComponent();

            // Only the Company radio's CheckedChanged runs here, and it is empty. InitIndicators
            // is therefore first called by the first filter pass, not here.
            radioButtonCompany.Checked = true;

            // Must follow InitializeComponent and needs CommonFunctions.main to exist already. It
            // replaces the designer-built dataTableFull with a copy of the main window's table.
            loadUniversLists();

			CommonFunctions.FillMIndustry();
			CommonFunctions.FillXIndustry();
			CommonFunctions.FillXSector();
            CommonFunctions.FillGSector();
        }

		private void GetCurrent() 
		{
			// Only the first selected row is used. With no selection, tickerToSet keeps its
			// earlier value, which starts as null.
			if( ultraGridFull.Selected.Rows.Count > 0 ) 
			{
				UltraGridRow row = null;
				row=ultraGridFull.Selected.Rows[0];
				// Cells[0] is the Ticker column of SearchTickerList.
				tickerToSet = row.Cells[0].Text;
			}
		}

        private void OKbutton_Click(object sender, EventArgs e)
		{
			// GetCurrent runs before Close, so tickerToSet is already set by the time ShowDialog
			// returns OK.
			GetCurrent();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// The button's designer DialogResult of Cancel already closes the dialog, so nothing is
		/// needed here.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{		
		}
		
		private void loadUniversLists() 
		{
			// Copy() gives this dialog its own table, so selecting rows never touches the shared
			// table on main.
			dataTableFull = CommonFunctions.main.dataTableFull.Copy();
		}
	
		public void InitSearch() 
		{
			// With events disabled, setting SelectedIndex does not trigger a second load from the
			// change handler. That handler still runs its tail, enabling the buttons and focusing
			// the grid.
			enableEvent = false;

			// Index 0 is the full U.S. list. InitSearchByCombobox loads it through the default
			// branch with an empty filter, which selects every row of dataTableFull.
			typesComboBox.SelectedIndex = 0;

			InitSearchByCombobox();

			SelectFirstRow();

			enableEvent = true;
		}

		/// <summary>
		/// Runs the same steps as InitSearch. Either entry point leaves the full U.S. list loaded,
		/// its first row selected, and events enabled again.
		/// </summary>
		public void InitSearchByFullUniverseList() 
		{
			enableEvent = false;

			typesComboBox.SelectedIndex = 0;

			InitSearchByCombobox();

			SelectFirstRow();

			enableEvent = true;
		}

		public void InitSearchByCombobox() 
		{
			string filter = null;			

			itIsComposites = false;

			DataRow[] dr = null;

			int cur = typesComboBox.SelectedIndex;

			// The S&P 500 condition reaches only the default branch, because index 2 has no case
			// of its own and falls into the full U.S. list query.
			if(cur == 2)
			{
				filter = " SP500 <> '0' ";
			}else
		    {
				filter = "";
			}

			// Each case sets dr for one combo entry. Index 1 reads the main window's Canadian
			// table with an empty filter. Indexes 3, 5, 6 and 7 select by Code from the aggregate
			// composites table, and 4 takes every custom composite row.
			switch (typesComboBox.SelectedIndex)
			{			
				case 1:
					dr = CommonFunctions.main.dataTableFullCND.Select(filter);
				break;
			
				case 3:
					filter= " Code = 'ETF' ";
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					itIsComposites = true;
				break;

				case 4:
					dr = CommonFunctions.main.dataTableComposites.Select();
					itIsComposites = true;
				break;

				case 5:
				filter= " Code = 'SP' OR Code = 'SP500' OR Code = 'SP500MW'  ";
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					itIsComposites = true;
				break;
			
				case 6:
				filter= " Code = 'RUS' OR Code = 'RUSPLUS' ";
					// Only this case passes a sort, by Code ascending, so every RUS row comes
					// before every RUSPLUS row.
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter,"Code ASC");
					itIsComposites = true;
				break;
			
				// The groups are appended in a fixed order: GSECT, SECT, MIND, then XIND. This
				// order is what the grid shows until a header sort is applied.
				case 7:
                    // Select returns a new array for each call, so the four groups are collected
                    // in a list and joined into one array at the end.
                    List<DataRow> listDr = new List<DataRow>();
					filter= string.Format(" Code = '{0}' ","GSECT");
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					for(int i=0;i<dr.Length;i++)
					{
                        listDr.Add(dr[i]);
					}
					
				filter= string.Format(" Code = '{0}' ","SECT");
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					for(int i=0;i<dr.Length;i++)
					{
                        listDr.Add(dr[i]);
					}
				
				filter= string.Format(" Code = '{0}' ","MIND");
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					for(int i=0;i<dr.Length;i++)
					{
                        listDr.Add(dr[i]);
					}
					
				filter= string.Format(" Code = '{0}' ","XIND");
					dr = CommonFunctions.main.dataTableAggComposites.Select(filter);
					for(int i=0;i<dr.Length;i++)
					{
                        listDr.Add(dr[i]);
					}

					dr = listDr.ToArray();
					itIsComposites = true;
				break;

				default:
					dr = dataTableFull.Select(filter);
				break;
			}

			// clear is true here, so each load replaces the previous list instead of appending to
			// it.
			FillSearchTable(dr,true);
		}

		private void FillSearchTable(DataRow[] rows,bool clear) 
		{
			// Layout is suspended during the bulk add so the grid does not repaint for each row.
			ultraGridFull.SuspendLayout();
			if(clear)
			{
				SearchTickerList.Rows.Clear();
			}
			for(int i=0;i<rows.Length;i++) 
			{
				DataRow row = SearchTickerList.NewRow();
              
				if(!itIsComposites) 
				{
					// The source rows are read by position. The ticker must stay at column 0 and
					// the company name at column 7 in the tables passed here.
					row[0] = rows[i][0];	// Ticker
					row[1] = rows[i][7];	// Company
				}
				else
				{
					row[0] = rows[i]["CustomTicker"];	// Ticker
					row[1] = rows[i]["CompositesName"];	// Company
				}
               
				SearchTickerList.Rows.Add(row);
			}
			// ResumeLayout(true) pairs with the suspend above, so the grid lays out once for all
			// the new rows.
			ultraGridFull.ResumeLayout(true);

			SetTitleOnSearchGrid();
			// Called after the reload because clearing and refilling the table can drop the old
			// selection. Set follows whatever selection is left.
			SetEnabledToActionButtons();
		}

		private void SetTitleOnSearchGrid()
		{
			// The count is rows loaded into the search table, not rows left after the text filter.
			ultraGridFull.Text = string.Format(" Universe list: ( {0} companies )", SearchTickerList.Rows.Count);
		}

		/// <summary>
		/// Only the column being searched keeps a sort indicator. An existing direction is kept,
		/// and None becomes Ascending, so the filter methods below always find Ascending or
		/// Descending on that column.
		/// </summary>
		private void InitIndicators( UltraGridBand band )
		{
			if(!radioButtonCompany.Checked)
			{
				band.Columns["Company"].SortIndicator = SortIndicator.None;
				if(band.Columns["Ticker"].SortIndicator==SortIndicator.None)
				{
					band.Columns["Ticker"].SortIndicator=SortIndicator.Ascending;
				}
			}
			else
			{
				band.Columns["Ticker"].SortIndicator=SortIndicator.None;
				if(band.Columns["Company"].SortIndicator==SortIndicator.None)
				{
					band.Columns["Company"].SortIndicator=SortIndicator.Ascending;
				}
			}
		}

		// Filtering process 
		private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
		{
			SynchronizeToFullList();

			// Activate and select the first visible row after filtering, so Enter or Set confirms
			// the top match. When no row matches, ActiveRow is null and the selection is left as
			// it was.
			ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;
			if (ultraGridFull.ActiveRow != null)
			{
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridRow[] { ultraGridFull.ActiveRow });
			}
		}

		private void SynchronizeToFullList()
		{
			FilterCondition fc = null;
			// Clearing first means each keystroke builds one fresh condition instead of stacking
			// onto the previous one.
			UltraGridBand band = ClearFilters();
			// ClearFilters already sets this flag. Setting it again here is harmless, since the
			// value is the same.
			band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;

			// Empty or whitespace-only text leaves every filter cleared, so the whole loaded list
			// shows.
			if(SearchTextBox.Text.Trim().Length!=0)
			{
				// This is the same radio test that InitIndicators used inside ClearFilters. The
				// column searched therefore always carries Ascending or Descending when its
				// condition is built.
				if(!radioButtonCompany.Checked)
				{
					fc = SysnchronizeByTicker(fc,band, SearchTextBox.Text.Trim());
				}
				else
				{
					fc = SinchronizeByCompany(fc,band, SearchTextBox.Text.Trim());
				}
			}
		}

		private UltraGridBand ClearFilters()
		{
			// The grid's view style is SingleBand, so band 0 holds both the Ticker and Company
			// columns.
			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			band.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;

			// Indicators are settled before the filters are cleared. The matching method can then
			// read a definite direction right after this returns.
			InitIndicators(band);

			band.ColumnFilters.ClearAllFilters();
		
			return band;
		}

		/// <summary>
		/// The sort direction of the Company column picks the match mode: Ascending uses
		/// StartsWith, Descending uses Contains. For example, typing "AP" matches "APPLE" only when
		/// ascending, but also "CAPITAL" when descending.
		/// </summary>
		private FilterCondition SinchronizeByCompany(FilterCondition fc, UltraGridBand band, string company)
		{
			if( band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
			{
				fc = new	FilterCondition(	band.Columns["Company"], 
					FilterComparisionOperator.StartsWith, 
					company	);
			}
			if( band.Columns["Company"].SortIndicator == SortIndicator.Descending)
			{
				fc = new	FilterCondition(	band.Columns["Company"], 
					FilterComparisionOperator.Contains, 
					company	);
			}

			band.ColumnFilters["Company"].FilterConditions.Add(fc);
		
			return fc;
		}

		/// <summary>
		/// Same rule as the company search. Ascending means StartsWith and descending means
		/// Contains, so clicking the Ticker header switches between prefix and substring matching.
		/// </summary>
		private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker)
		{
			if( band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
			{
				fc = new	FilterCondition(	band.Columns["Ticker"], 
					FilterComparisionOperator.StartsWith, 
					ticker	);
			}
			else
				if( band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
			{
				fc = new	FilterCondition(	band.Columns["Ticker"], 
					FilterComparisionOperator.Contains, 
					ticker	);
			}
			band.ColumnFilters["Ticker"].FilterConditions.Add(fc);			

			return fc;
		}

		private void clearFilterButton_Click(object sender, System.EventArgs e)
		{
			// Setting Text raises TextChanged. With empty text that pass removes every filter,
			// shows the whole loaded list and reselects the first visible row.
			SearchTextBox.Text = string.Empty;
		}

		private void typesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(enableEvent) 
			{
				int cur = typesComboBox.SelectedIndex;
			
				switch (cur)
				{
					// Index 8 loads no rows. It only sets startAggExplorer, which the check below
					// turns into an OK close.
					case 8:
						startAggExplorer = true;
					break;
					default:
						// The search text is cleared before the reload, so the new list is not
						// shown under the previous list's filter.
						clearFilterButton_Click(sender,e);
						InitSearchByCombobox();
						SelectFirstRow();
					break;
				}				
			}

			// This is checked outside the enableEvent guard. Once index 8 has set it, any later
			// index change closes the dialog with OK. The caller must test startAggExplorer,
			// because tickerToSet is not filled on this path.
			if(startAggExplorer)
			{
				this.DialogResult = DialogResult.OK;
				this.Close();
				return;
			}

			SetEnabledToActionButtons();
			ultraGridFull.Focus();
		}

		private void SelectFirstRow() 
		{
			// With an empty list nothing is selected, and Set stays disabled.
			if( ultraGridFull.Rows.Count > 0) 
			{
				ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
				ultraGridFull.ActiveRow.Selected=true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]{ultraGridFull.ActiveRow});
			}
		}

		private void TickerListManager_Load(object sender, System.EventArgs e)
		{
			if(startUp != null)
			{
				startUp.Close();
			}		
		}

		private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e)
		{
			// Cancelling the event stops the grid from opening its summary dialog.
			e.Cancel = true;
		}
				
		private void SetEnabledToActionButtons() 
		{
			// GetCurrent reads only the first selected row, so Set is enabled only when at least
			// one row is selected.
			OKbutton.Enabled=(ultraGridFull.Selected.Rows.Count > 0);
		}

		private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e)
		{
			SetEnabledToActionButtons();
		}
		
		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
		{
			CommonFunctions.DrawToolTip(e);
		}

		private void TickerListLookUp_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so Escape works from the text box and the grid too. Closing a
			// modal form this way returns Cancel.
			if ( e.KeyCode == Keys.Escape )
			{
				this.Close();
			}
		}

		private void TickerListLookUp_Shown(object sender, EventArgs e)
		{
			if(startUp!=null)
			{
				// Shown fires once, after the form first appears, and this is skipped when the
				// caller left startUp null.
				startUp.splashTimer.Enabled = true;
			}
			ultraGridFull.Focus();
		}

		private void TickerListLookUp_Load(object sender, System.EventArgs e)
		{

		}

		private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter confirms only while a row is selected, matching the Set button's enabled
			// state.
			if(e.KeyCode==Keys.Return && OKbutton.Enabled)
			{
				OKbutton_Click(sender,e);
			}
		}		

		private void ultraGridFull_MouseDoubleClick(object sender, MouseEventArgs e)
		{	
		}

		/// <summary>
		/// Ticker search uppercases input, and company search leaves casing alone. Clearing the
		/// text raises TextChanged, which re-filters under the new mode.
		/// </summary>
		private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
		{
			if(!radioButtonCompany.Checked)
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			}
			else
			{
				SearchTextBox.CharacterCasing = CharacterCasing.Normal;
			}

			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			// Clearing the text raises TextChanged, and that filter pass already calls
			// InitIndicators for the new mode. The call below therefore finds both indicators set
			// and changes nothing.
			SearchTextBox.Text = string.Empty;

			InitIndicators(band);
		}

		private void radioButtonCompany_CheckedChanged(object sender, EventArgs e)
		{
		}

		private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Unlike Enter in the search box, this path does not check whether Set is enabled
			// before calling it.
			OKbutton_Click(sender,e);
		}		

		protected override void Dispose(bool disposing)
		{
			// components holds the image list, the toolbars manager and the tooltip, all created
			// with this container in InitializeComponent.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// SearchTickerList, the grid's DataMember, has exactly two columns, Ticker and Company,
		/// which FillSearchTable fills at positions 0 and 1. Cancel's DialogResult and the form's
		/// KeyPreview, both set here, are what make the Close button and Escape end the dialog.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListLookUp));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			this.OKbutton = new System.Windows.Forms.Button();
			this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
			this.cancelButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButtonCompany = new System.Windows.Forms.RadioButton();
			this.radioButtonTicker = new System.Windows.Forms.RadioButton();
			this.label3 = new System.Windows.Forms.Label();
			this.typesComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.clearFilterButton = new System.Windows.Forms.Button();
			this.SearchTextBox = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.dataSetTickerList = new System.Data.DataSet();
			this.dataTableFull = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.dataColumnGSector = new System.Data.DataColumn();
			this.dataTableNew = new System.Data.DataTable();
			this.columnTicker = new System.Data.DataColumn();
			this.columnCompany = new System.Data.DataColumn();
			this.columnTickerType = new System.Data.DataColumn();
			this.columnShares = new System.Data.DataColumn();
			this.columnWeight = new System.Data.DataColumn();
			this.SearchTickerList = new System.Data.DataTable();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataTableETF = new System.Data.DataTable();
			this.EtfTicker = new System.Data.DataColumn();
			this.EtfCompany = new System.Data.DataColumn();
			this.dataColumnETFCategory = new System.Data.DataColumn();
			this.dataTableMF = new System.Data.DataTable();
			this.MfTicker = new System.Data.DataColumn();
			this.MfCompany = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ultraGridFull = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.TickerListManager_Fill_Panel = new System.Windows.Forms.Panel();
			this.saveAsButton = new System.Windows.Forms.Button();
			this._TickerListManager_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._TickerListManager_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._TickerListManager_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).BeginInit();
			this.TickerListManager_Fill_Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// OKbutton
			// 
			this.OKbutton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.OKbutton.ImageIndex = 4;
			this.OKbutton.ImageList = this.imageListToolBar;
			this.OKbutton.Location = new System.Drawing.Point(0, -3);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.Size = new System.Drawing.Size(69, 25);
			this.OKbutton.TabIndex = 12;
			this.OKbutton.Text = "Set";
			this.OKbutton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.OKbutton, "Set Ticker");
			this.OKbutton.UseVisualStyleBackColor = false;
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// imageListToolBar
			// 
			this.imageListToolBar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListToolBar.ImageStream")));
			this.imageListToolBar.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListToolBar.Images.SetKeyName(0, "Open.ico");
			this.imageListToolBar.Images.SetKeyName(1, "Save.ico");
			this.imageListToolBar.Images.SetKeyName(2, "New.ico");
			this.imageListToolBar.Images.SetKeyName(3, "Clear.ico");
			this.imageListToolBar.Images.SetKeyName(4, "Ok - Green.ico");
			this.imageListToolBar.Images.SetKeyName(5, "Close.ico");
			// 
			// cancelButton
			// 
			this.cancelButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.ImageIndex = 5;
			this.cancelButton.ImageList = this.imageListToolBar;
			this.cancelButton.Location = new System.Drawing.Point(75, -3);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(64, 25);
			this.cancelButton.TabIndex = 13;
			this.cancelButton.Text = "Close";
			this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.toolTip1.SetToolTip(this.cancelButton, "Close Lookup");
			this.cancelButton.UseVisualStyleBackColor = false;
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.panel1);
			this.groupBox1.Controls.Add(this.typesComboBox);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.clearFilterButton);
			this.groupBox1.Controls.Add(this.SearchTextBox);
			this.groupBox1.Controls.Add(this.OKbutton);
			this.groupBox1.Controls.Add(this.cancelButton);
			this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.groupBox1.Location = new System.Drawing.Point(18, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(328, 103);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Filter By...";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.radioButtonCompany);
			this.panel1.Controls.Add(this.radioButtonTicker);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Location = new System.Drawing.Point(9, 50);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(193, 20);
			this.panel1.TabIndex = 21;
			// 
			// radioButtonCompany
			// 
			this.radioButtonCompany.AutoSize = true;
			this.radioButtonCompany.Location = new System.Drawing.Point(118, 2);
			this.radioButtonCompany.Name = "radioButtonCompany";
			this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
			this.radioButtonCompany.TabIndex = 2;
			this.radioButtonCompany.TabStop = true;
			this.radioButtonCompany.Text = "Company";
			this.radioButtonCompany.UseVisualStyleBackColor = true;
			this.radioButtonCompany.CheckedChanged += new System.EventHandler(this.radioButtonCompany_CheckedChanged);
			// 
			// radioButtonTicker
			// 
			this.radioButtonTicker.AutoSize = true;
			this.radioButtonTicker.Location = new System.Drawing.Point(66, 2);
			this.radioButtonTicker.Name = "radioButtonTicker";
			this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
			this.radioButtonTicker.TabIndex = 1;
			this.radioButtonTicker.TabStop = true;
			this.radioButtonTicker.Text = "Ticker";
			this.radioButtonTicker.UseVisualStyleBackColor = true;
			this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(4, 5);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "Search by:";
			// 
			// typesComboBox
			// 
			this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typesComboBox.DropDownWidth = 200;
			this.typesComboBox.FormattingEnabled = true;
			this.typesComboBox.Items.AddRange(new object[] {
				"Full Universe List Individual U.S. Companies",
				"Full Universe List Canadian Companies",
				"S&P 500 ETF",
				"ETF As Composites",
				"Custom Composites",
				"S&P  ETFComposite Proxies",
				"Russell ETF Composite Proxies",
				"Dorvera Composites By Ticker/Name",
				"Dorvera Composites By Category"});
			this.typesComboBox.Location = new System.Drawing.Point(97, 21);
			this.typesComboBox.Name = "typesComboBox";
			this.typesComboBox.Size = new System.Drawing.Size(223, 21);
			this.typesComboBox.TabIndex = 19;
			this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(11, 25);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(86, 13);
			this.label2.TabIndex = 18;
			this.label2.Text = "Universe List As:";
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.clearFilterButton.Location = new System.Drawing.Point(245, 72);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(77, 21);
			this.clearFilterButton.TabIndex = 7;
			this.clearFilterButton.Text = "Clear Search";
			this.clearFilterButton.UseVisualStyleBackColor = false;
			this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
			// 
			// SearchTextBox
			// 
			this.SearchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.SearchTextBox.Location = new System.Drawing.Point(11, 72);
			this.SearchTextBox.Name = "SearchTextBox";
			this.SearchTextBox.Size = new System.Drawing.Size(231, 20);
			this.SearchTextBox.TabIndex = 4;
			this.SearchTextBox.TextChanged += new System.EventHandler(this.SearchTextBox_TextChanged);
			this.SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
			// 
			// dataSetTickerList
			// 
			this.dataSetTickerList.DataSetName = "TickerListDataSet";
			this.dataSetTickerList.Tables.AddRange(new System.Data.DataTable[] {
				this.dataTableFull,
				this.dataTableNew,
				this.SearchTickerList,
				this.dataTableETF,
				this.dataTableMF});
			// 
			// dataTableFull
			// 
			this.dataTableFull.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn1,
				this.dataColumn2,
				this.dataColumn7,
				this.dataColumn8,
				this.dataColumn9,
				this.dataColumn10,
				this.dataColumnGSector});
			this.dataTableFull.TableName = "FullTickerList";
			this.dataColumn1.ColumnName = "Ticker";
			this.dataColumn2.ColumnName = "Company";
			this.dataColumn7.ColumnName = "Sector";
			this.dataColumn8.ColumnName = "SubInd";
			this.dataColumn9.ColumnName = "MInd";
			this.dataColumn10.ColumnName = "SP500";
			this.dataColumnGSector.ColumnName = "GSector";
			// 
			// dataTableNew
			// 
			this.dataTableNew.Columns.AddRange(new System.Data.DataColumn[] {
				this.columnTicker,
				this.columnCompany,
				this.columnTickerType,
				this.columnShares,
				this.columnWeight});
			this.dataTableNew.TableName = "NewTickerList";
			this.columnTicker.ColumnName = "Ticker";
			this.columnCompany.ColumnName = "Company";
			this.columnCompany.DefaultValue = "";
			this.columnTickerType.ColumnName = "Type";
			this.columnTickerType.DefaultValue = "Individual Companies";
			this.columnShares.ColumnName = "Shares";
			this.columnShares.DataType = typeof(int);
			this.columnShares.DefaultValue = 0;
			this.columnWeight.ColumnName = "Weight";
			this.columnWeight.DataType = typeof(double);
			this.columnWeight.DefaultValue = 0D;
			// 
			// SearchTickerList
			// 
			this.SearchTickerList.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn5,
				this.dataColumn6});
			this.SearchTickerList.TableName = "SearchTickerList";
			this.dataColumn5.ColumnName = "Ticker";
			this.dataColumn6.ColumnName = "Company";
			// 
			// dataTableETF
			// 
			this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
				this.EtfTicker,
				this.EtfCompany,
				this.dataColumnETFCategory});
			this.dataTableETF.TableName = "ETF";
			this.EtfTicker.ColumnName = "EtfTicker";
			this.EtfCompany.ColumnName = "EtfCompany";
			this.dataColumnETFCategory.ColumnName = "ETFCategory";
			// 
			// dataTableMF
			// 
			this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
				this.MfTicker,
				this.MfCompany});
			this.dataTableMF.TableName = "MF";
			this.MfTicker.ColumnName = "MfTicker";
			this.MfCompany.ColumnName = "MfCompany";
			this.dataColumn4.ColumnName = "Company";
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs";
			this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.saveFileDialog.Title = "Save Ticker List As...";
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Tickers files|*.txt;*.txs";
			this.openFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.openFileDialog.Title = "Load Ticker List...";
			// 
			// ultraGridFull
			// 
			this.ultraGridFull.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridFull.DataMember = "SearchTickerList";
			this.ultraGridFull.DataSource = this.dataSetTickerList;
			this.ultraGridFull.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 88;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 219;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2});
			this.ultraGridFull.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridFull.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ultraGridFull.DisplayLayout.MaxRowScrollRegions = 1;
			this.ultraGridFull.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ultraGridFull.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ultraGridFull.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.ultraGridFull.DisplayLayout.Override.AllowRowSummaries = Infragistics.Win.UltraWinGrid.AllowRowSummaries.False;
			this.ultraGridFull.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGridFull.DisplayLayout.Override.CellMultiLine = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.ListIndex;
			this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.ultraGridFull.Location = new System.Drawing.Point(18, 120);
			this.ultraGridFull.Name = "ultraGridFull";
			this.ultraGridFull.Size = new System.Drawing.Size(328, 479);
			this.ultraGridFull.TabIndex = 14;
			this.ultraGridFull.Text = "Universe List";
			this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
			this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
			this.ultraGridFull.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ultraGridFull_MouseDoubleClick);
			// 
			// TickerListManager_Fill_Panel
			// 
			this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
			this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
			this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
			this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
			this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
			this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(362, 616);
			this.TickerListManager_Fill_Panel.TabIndex = 0;
			// 
			// saveAsButton
			// 
			this.saveAsButton.ImageKey = "DISK06.ICO";
			this.saveAsButton.ImageList = this.imageListToolBar;
			this.saveAsButton.Location = new System.Drawing.Point(211, 537);
			this.saveAsButton.Name = "saveAsButton";
			this.saveAsButton.Size = new System.Drawing.Size(75, 23);
			this.saveAsButton.TabIndex = 11;
			this.saveAsButton.Text = "Save As...";
			this.saveAsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.saveAsButton.UseVisualStyleBackColor = true;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Left
			// 
			this._TickerListManager_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._TickerListManager_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 26);
			this._TickerListManager_Toolbars_Dock_Area_Left.Name = "_TickerListManager_Toolbars_Dock_Area_Left";
			this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 616);
			this._TickerListManager_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// ultraToolbarsManager1
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.ultraToolbarsManager1.Appearance = appearance1;
			this.ultraToolbarsManager1.DesignerFlags = 1;
			this.ultraToolbarsManager1.DockWithinContainer = this;
			this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
			this.ultraToolbarsManager1.ImageListSmall = this.imageListToolBar;
			this.ultraToolbarsManager1.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			controlContainerTool1.CanSetWidth = true;
			controlContainerTool1.ControlName = "OKbutton";
			controlContainerTool1.InstanceProps.Width = 69;
			controlContainerTool2.CanSetWidth = true;
			controlContainerTool2.ControlName = "cancelButton";
			controlContainerTool2.InstanceProps.Width = 64;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				controlContainerTool1,
				controlContainerTool2});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Text = "ManageToolbar";
			this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
				ultraToolbar1});
			appearance2.Image = 0;
			controlContainerTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			controlContainerTool3.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			appearance3.Image = 1;
			controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
			appearance4.Image = 1;
			controlContainerTool4.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance4;
			controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			appearance5.Image = 2;
			controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			appearance6.Image = 3;
			controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
			controlContainerTool7.CanSetWidth = true;
			controlContainerTool7.ControlName = "OKbutton";
			appearance7.Image = 4;
			controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool7.SharedPropsInternal.Width = 69;
			controlContainerTool8.CanSetWidth = true;
			controlContainerTool8.ControlName = "cancelButton";
			appearance8.Image = 5;
			controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			controlContainerTool8.SharedPropsInternal.Width = 64;
			this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
				controlContainerTool3,
				controlContainerTool4,
				controlContainerTool5,
				controlContainerTool6,
				controlContainerTool7,
				controlContainerTool8});
			// 
			// _TickerListManager_Toolbars_Dock_Area_Right
			// 
			this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(362, 26);
			this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
			this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 616);
			this._TickerListManager_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Top
			// 
			this._TickerListManager_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._TickerListManager_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._TickerListManager_Toolbars_Dock_Area_Top.Name = "_TickerListManager_Toolbars_Dock_Area_Top";
			this._TickerListManager_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(362, 26);
			this._TickerListManager_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// _TickerListManager_Toolbars_Dock_Area_Bottom
			// 
			this._TickerListManager_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 642);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Name = "_TickerListManager_Toolbars_Dock_Area_Bottom";
			this._TickerListManager_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(362, 0);
			this._TickerListManager_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 5;
			this.toolTip1.AutoPopDelay = 5000;
			this.toolTip1.InitialDelay = 5;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.ReshowDelay = 1;
			this.toolTip1.UseAnimation = false;
			this.toolTip1.UseFading = false;
			this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
			// 
			// TickerListLookUp
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(362, 642);
			this.Controls.Add(this.TickerListManager_Fill_Panel);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._TickerListManager_Toolbars_Dock_Area_Top);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TickerListLookUp";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ticker LookUp...";
			this.Load += new System.EventHandler(this.TickerListLookUp_Load);
			this.Shown += new System.EventHandler(this.TickerListLookUp_Shown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListLookUp_KeyDown);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSetTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableFull)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SearchTickerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableETF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMF)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridFull)).EndInit();
			this.TickerListManager_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
