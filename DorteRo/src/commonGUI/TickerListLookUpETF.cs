/*
 * Lets the user pick one exchange-traded fund ticker from a filterable grid in a modal dialog. The
 * constructor loads every fund into dataTableETF, and InitSearch or InitSearchByFullUniverseList
 * then copies each row's ticker and name into SearchTickerList, which is the grid's data source,
 * and selects the first row. The grid stays empty until one of those init methods has run. Each
 * edit of the search box rebuilds a single grid filter on the ticker or company column, chosen by
 * the radio buttons, and the OK paths store the selected ticker in tickerToSet before closing with
 * DialogResult.OK.
 */
using System;

using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace DorteRo.commonGUI
{
	public class TickerListLookUpETF : Form
	{
        public MainForm parent;
		/// <summary>
		/// Written only by GetCurrent from the first selected row's first cell. If no row is
		/// selected when OK runs, it keeps its earlier value, which is null on a new form.
		/// </summary>
		public string tickerToSet;
		
        /// <summary>
        /// Cleared while the init methods set typesComboBox.SelectedIndex, so
        /// typesComboBox_SelectedIndexChanged skips clearing the search and reloading mid-init. It
        /// is false until the first init call finishes.
        /// </summary>
        private bool enableEvent;
	    /// <summary>
	    /// Holds the code returned by the sub-list dialog in lokupButton_Click when the combo index
	    /// is 0 or unmatched. XIndustry and Sector take the code for indexes 1 and 2.
	    /// </summary>
	    string MIndustry = String.Empty;
	    string XIndustry = String.Empty;
        string Sector =  String.Empty;
	    public string GSector = String.Empty;

	    public DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList typeOfList = DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds;
	   
        #region Forms controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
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
        private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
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
        /// <summary>
        /// Rows shown in the grid. Its column order must stay Ticker, Company, because GetCurrent
        /// reads cell 0 as the ticker.
        /// </summary>
        private System.Data.DataTable SearchTickerList;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Windows.Forms.Button lokupButton;
        private System.Windows.Forms.ComboBox typesComboBox;
        private System.Windows.Forms.Label label2;
        private System.Data.DataColumn columnCompany;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Data.DataColumn columnTickerType;
        private System.Data.DataColumn columnShares;
        private System.Data.DataColumn columnWeight;
        /// <summary>
        /// Filled once in the constructor with EtfTicker, EtfCompany and ETFCategory.
        /// FillSearchTable copies only columns 0 and 1 by position, so reordering these columns
        /// changes what the grid shows.
        /// </summary>
        public System.Data.DataTable dataTableETF;
        private System.Data.DataColumn EtfTicker;
        private System.Data.DataColumn EtfCompany;
        public System.Data.DataTable dataTableMF;
        private System.Data.DataColumn MfTicker;
        private System.Data.DataColumn MfCompany;
        private System.Data.DataColumn dataColumnETFCategory;
        private System.Data.DataColumn dataColumnGSector;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButtonCompany;
        private System.Windows.Forms.RadioButton radioButtonTicker;
		#endregion

		#region Constructor
		
		//Changed ctor to build the ETF lookup. 8-20-2018   
		public TickerListLookUpETF()
		{            
			// Must run first, because the following lines touch the radio buttons, the grid band
			// and dataTableETF, which are all created here.
			InitializeComponent();

            // Setting Checked raises radioButtonTicker_CheckedChanged. That handler switches the
            // box to upper case, clears the search text and leaves the Ticker column ascending, so
            // typed tickers filter by prefix from the start.
            radioButtonTicker.Checked = true;
            // The ETF table has to be filled here, before any init method copies it into the grid
            // table.
            loadUniversLists(); 
            DorteRo.commonManagement.CommonFunctions.FillMIndustry();
            DorteRo.commonManagement.CommonFunctions.FillXIndustry();
            DorteRo.commonManagement.CommonFunctions.FillXSector();
            DorteRo.commonManagement.CommonFunctions.FillGSector();
        }
        #endregion
        /// <summary>
        /// Uses only the first selected row. The cell at index 0 is Ticker, the first column of the
        /// bound band.
        /// </summary>
        private void GetCurrent()
        {
            if (ultraGridFull.Selected.Rows.Count > 0)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow r = null;
                r = ultraGridFull.Selected.Rows[0];
                tickerToSet = r.Cells[0].Text;
            }
        }

		#region Events Handling

		private void OKbutton_Click(object sender, System.EventArgs e)
		{
            // GetCurrent runs before DialogResult is set, so a caller that reads tickerToSet after
            // ShowDialog returns OK sees the current selection. Enter in the search box and a
            // double-click on a row also reach this method.
            GetCurrent();
            this.DialogResult = DialogResult.OK;
            this.Close(); 			
		}

		/// <summary>
		/// The designer gives this button DialogResult.Cancel, so clicking it closes the modal form
		/// without any code here.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
		}
        
        // Added 5/11/2017
        private void loadUniversLists()
            {
            
             // The last argument is passed as null. FillSearchTable relies on the table's layout:
             // ticker first, name second.
             DorteRo.commonManagement.CommonFunctions.FillTickerCompanyData(dataTableETF, DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList.exchangeTradedFunds, null);           
            }
        #endregion

        #region Search

        public void InitSearch()
		{
			// typesComboBox holds a single item, so index 0 is the only valid selection. If the
			// index is already 0, no change event fires.
			enableEvent = false;
			
			typesComboBox.SelectedIndex = 0;

		    InitSearchByCombobox();

		    SelectFirstRow();
					
			enableEvent = true;
		}
       
        /// <summary>
        /// Runs the same steps in the same order as InitSearch.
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
		    string st;
            DataRow[] datarow;
            // Disabled again on every reload, so typesComboBox_SelectedIndexChanged does not open
            // the sub-list dialog after a reload.
            lokupButton.Enabled = false;

            st = String.Empty;
			// DataTable.Select with an empty expression returns every row, so the grid is rebuilt
			// from the whole ETF list each time.
			datarow = dataTableETF.Select(st);
						
			FillSearchTable(datarow, true);
		}
        	
		//Changed 8-20-2018 to handle ETF list
        private void FillSearchTable(DataRow[] rows, bool clear)
		{
      		
            // Layout is suspended while rows are added one at a time, then resumed. The grid title
            // and the OK button are then updated to match the new contents.
            ultraGridFull.SuspendLayout();
			// When clear is false, the new rows are appended to the existing ones.
			if (clear) SearchTickerList.Rows.Clear();
			
            for (int i = 0; i < rows.Length; i++)
			{
                DataRow r = SearchTickerList.NewRow();
                // The copy is positional. An ETF row ("ABC", "Fund A", "Equity") becomes the
                // search row ("ABC", "Fund A"), and the category is dropped.
                r[0] = rows[i][0];
                r[1] = rows[i][1];
                SearchTickerList.Rows.Add(r);
			}
            ultraGridFull.ResumeLayout();
            SetTitleOnSearchGrid(); 
            SetEnabledToActionButtons(); 
            
 		}

        private void SetTitleOnSearchGrid()
        {
            // Counts the rows of SearchTickerList, not the rows left visible by the text filter.
            // With 250 funds loaded, the title stays at 250 while the user types.
            ultraGridFull.Text = String.Format(" Exchange Traded Funds list: ( {0} )", SearchTickerList.Rows.Count);
        }
        

        /// <summary>
        /// Leaves exactly one of Ticker and Company with a sort indicator, matching the radio
        /// buttons. An unsorted search column becomes ascending, and a descending one stays
        /// descending. The indicator later decides between StartsWith and Contains.
        /// </summary>
        private void InitIndicators(Infragistics.Win.UltraWinGrid.UltraGridBand band)
        {
            if (!radioButtonCompany.Checked)
            {
                band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;

                if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
                {
                    band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }
            }
            else
            {
                band.Columns["Ticker"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.None;
                if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.None)
                {
                    band.Columns["Company"].SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Ascending;
                }
            }
        }
		#endregion

        #region Sinchronize Search Grid with Full List Grid

		private void SearchTextBox_TextChanged(object sender, System.EventArgs e)
		{
            SynchronizeToFullList();
            // Activates the top visible row after filtering and makes it the only selection, so
            // Enter or Set takes the first match.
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
            Infragistics.Win.UltraWinGrid.FilterCondition fc = null;
            // Filters are cleared before each rebuild, so every keystroke leaves at most one
            // condition on the band instead of stacking them.
            Infragistics.Win  . UltraWinGrid.UltraGridBand band = ClearFilters();
            band. Override. AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;

            // Text that is empty or only spaces leaves no filter, so all rows show. Other text is
            // trimmed, so " AB " filters on "AB".
            if (SearchTextBox.Text.Trim().Length != 0)
            {
                if (!radioButtonCompany.Checked)
                {
                    fc = SysnchronizeByTicker(fc, band, SearchTextBox.Text.Trim());
                }
                else
                {
                    fc = SinchronizeByCompany(fc, band, SearchTextBox.Text.Trim());
                }
            }
        }

		private Infragistics.Win.UltraWinGrid.UltraGridBand ClearFilters()
		{
            Infragistics.Win.UltraWinGrid.UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];            
            InitIndicators(band);
            band.ColumnFilters.ClearAllFilters();
            return band;
		}

        /// <summary>
        /// ClearFilters has just run InitIndicators, which leaves Company ascending or descending.
        /// Ascending matches names starting with the text and descending matches names containing
        /// it. Clicking the header reverses the sort, which switches between the two.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.FilterCondition SinchronizeByCompany(Infragistics.Win.UltraWinGrid.FilterCondition fc, Infragistics.Win.UltraWinGrid.UltraGridBand band, string company)
        {
            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
            {
                fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.StartsWith, company);
            }
            if (band.Columns["Company"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
            {
                fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Company"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Contains, company);
            }
            band.ColumnFilters["Company"].FilterConditions.Add(fc);
            return fc;
        }

        /// <summary>
        /// Applies the same rule to the Ticker column. With "QQ", ascending keeps tickers beginning
        /// with QQ, while descending also keeps tickers that only contain QQ further in.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.FilterCondition SysnchronizeByTicker(Infragistics.Win.UltraWinGrid.FilterCondition fc, Infragistics.Win.UltraWinGrid.UltraGridBand band, string ticker)
        {
            if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Ascending)
            {
                fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.StartsWith, ticker);
            }
            else
                if (band.Columns["Ticker"].SortIndicator == Infragistics.Win.UltraWinGrid.SortIndicator.Descending)
                {
                    fc = new Infragistics.Win.UltraWinGrid.FilterCondition(band.Columns["Ticker"], Infragistics.Win.UltraWinGrid.FilterComparisionOperator.Contains, ticker);
                }
            band.ColumnFilters["Ticker"].FilterConditions.Add(fc);
            return fc;
        }

		private void clearFilterButton_Click(object sender, System.EventArgs e)
		{
            // Clearing the text raises TextChanged, and SynchronizeToFullList then removes the
            // filter.
            SearchTextBox.Text = string.Empty;
		}
		#endregion

        #region Search By Industry
		/// <summary>
		/// Maps combo index 2 to sectors, 1 to sub-industries, and 0 or anything else to the
		/// mindustry list in CompareSubList. On OK, it stores the chosen code in the matching field
		/// and reloads the grid.
		/// </summary>
		private void lokupButton_Click(object sender, System.EventArgs e)
		{
            
            CompareSubList subList = new CompareSubList();
            switch (typesComboBox.SelectedIndex)
            {
                    //Sector
                case 2:
                    subList.FillList(CompareSubList.SubType.sector);
                    break;
                    //SubIndustry
                case 1:
                    subList.FillList(CompareSubList.SubType.subindustry);
                    break;
                    //MIndustry
                case 0:
                    subList.FillList(CompareSubList.SubType.mindustry);
                    break;
                default:
                    //Mindustry
                    subList.FillList(CompareSubList.SubType.mindustry);
                    break;
            }

            if ( subList.ShowDialog() == DialogResult.OK )
            {
                switch (typesComboBox.SelectedIndex)
                {
                    //Sector
                    case 2:
                        Sector = subList.code;
                        break;
                        //SubIndustry
                    case 1:
                        XIndustry = subList.code;
                        subList.FillList(CompareSubList.SubType.subindustry);
                        break;
                        //MIndustry
                    case 0:
                        MIndustry = subList.code;
                        break;
                    default:
                        //Mindustry
                        MIndustry = subList.code;
                        break;
                }

                InitSearchByCombobox();
                SelectFirstRow();
                SetTitleOnSearchGrid(); 
                SetEnabledToActionButtons();
                        }
            
		}
        #endregion
        #region Select First Row
        /// <summary>
        /// Makes the first grid row active and the only selected row. On an empty grid it does
        /// nothing, so the OK button stays disabled.
        /// </summary>
        private void SelectFirstRow()
        {
            if (ultraGridFull.Rows.Count > 0)
            {
                ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
                ultraGridFull.ActiveRow.Selected = true ;
                ultraGridFull.Selected.Rows.Clear();
                ultraGridFull.Selected.Rows.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridRow[] { ultraGridFull.ActiveRow });
			}
        }
        #endregion

        #region TypesCombobox
        /// <summary>
        /// When enableEvent is set, this clears the search, reloads the list, opens the sub-list
        /// dialog only if its button is enabled, and selects the first row. Updating the OK button
        /// and focusing the grid happen even when events are suppressed.
        /// </summary>
        private void typesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            if (enableEvent)
            {
                this.clearFilterButton_Click(sender, e);
                InitSearchByCombobox();
                if (lokupButton.Enabled)
                {
                    this.lokupButton_Click(sender, e);
                }
                SelectFirstRow();
            }
            SetEnabledToActionButtons();
            ultraGridFull.Focus();
        }
                
		#endregion

		#region TickerList
		
		private void TickerListManager_Load(object sender, System.EventArgs e)
		{
		}
		#endregion	

		#region UltraGrid Events Handling
		
		private void ultraGridNew_BeforeSummaryDialog(object sender, Infragistics.Win.UltraWinGrid.BeforeSummaryDialogEventArgs e)
		{
			// Cancelling the event stops the grid's summary dialog from opening.
			e.Cancel = true;
		}

		#endregion
        #region Actions Buttons 
        private void SetEnabledToActionButtons()
        {
          // OK is enabled exactly when a row is selected, which guarantees GetCurrent has a row to
          // read.
          OKbutton.Enabled =  (ultraGridFull.Selected.Rows.Count > 0) ? true : false;
        }

        /// <summary>
        /// Keeps the OK button in step with selection changes made by mouse or keyboard.
        /// </summary>
        private void ultraGridFull_AfterSelectChange(object sender, Infragistics.Win.UltraWinGrid.AfterSelectChangeEventArgs e)
        {
            SetEnabledToActionButtons(); 
        }
        

        #endregion


        private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
        {
            // toolTip1 is owner-drawn in the designer, so all tooltip painting goes through this
            // shared helper.
            DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while a child control has focus.
        /// Closing a modal form this way with no result set returns Cancel to the caller.
        /// </summary>
        private void TickerListLookUpETF_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Enter confirms only while OK is enabled, which means a filtered match is selected.
        /// </summary>
        private void SearchTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && OKbutton.Enabled)
            {
                OKbutton_Click(sender, e);
            }
        }

        /// <summary>
        /// The Ticker and Company radio buttons share one panel, so this handler fires whenever
        /// either choice changes. Ticker mode forces upper-case input. Clearing the text drops the
        /// old filter before the sort indicators move to the newly chosen column.
        /// </summary>
        private void radioButtonTicker_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButtonCompany.Checked)
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Normal;
            }
            else
            {
                SearchTextBox.CharacterCasing = CharacterCasing.Upper;
            }
            Infragistics.Win  . UltraWinGrid.UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];            
            SearchTextBox.Text = string.Empty;            
            InitIndicators(band);
        }

        /// <summary>
        /// Clicking a cell selects the whole row, because CellClickAction is RowSelect.
        /// OKbutton_Click therefore reads the row that was double-clicked.
        /// </summary>
        private void ultraGridFull_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            this.OKbutton_Click(sender, e);
        }

        /// <summary>
        /// Focuses the grid when the dialog appears, so arrow keys move the selection straight
        /// away.
        /// </summary>
        private void TickerListLookUpETF_Shown(object sender, EventArgs e)
        {
            ultraGridFull.Focus();
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components owns the image list, the toolbars manager and the tooltip, so disposing
            // it releases them along with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the grid to SearchTickerList and turns header clicks into single-column sorts,
        /// which changes the search mode. It also disables the one-item combo box and turns on
        /// KeyPreview for the Escape handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickerListLookUpETF));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("SearchTickerList", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ticker");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Company");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ManageToolbar");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("export");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Open");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("SaveChartSettingsAs");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool6 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("New");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool7 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Clear");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool8 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Apply");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool9 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Close");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool10 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("export");
            this.OKbutton = new System.Windows.Forms.Button();
            this.imageListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioButtonCompany = new System.Windows.Forms.RadioButton();
            this.radioButtonTicker = new System.Windows.Forms.RadioButton();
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
            this.lokupButton = new System.Windows.Forms.Button();
            this.typesComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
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
            this.OKbutton.Location = new System.Drawing.Point(15, 3);
            this.OKbutton.Name = "OKbutton";
            this.OKbutton.Size = new System.Drawing.Size(75, 25);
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
            this.cancelButton.Location = new System.Drawing.Point(87, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Close";
            this.cancelButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.cancelButton, "Close Lookup");
            this.cancelButton.UseVisualStyleBackColor = false;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.clearFilterButton);
            this.groupBox1.Controls.Add(this.SearchTextBox);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Location = new System.Drawing.Point(18, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(328, 74);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Search by...";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioButtonCompany);
            this.panel1.Controls.Add(this.radioButtonTicker);
            this.panel1.Location = new System.Drawing.Point(11, 23);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(193, 20);
            this.panel1.TabIndex = 22;
            // 
            // radioButtonCompany
            // 
            this.radioButtonCompany.AutoSize = true;
            this.radioButtonCompany.Location = new System.Drawing.Point(58, 1);
            this.radioButtonCompany.Name = "radioButtonCompany";
            this.radioButtonCompany.Size = new System.Drawing.Size(69, 17);
            this.radioButtonCompany.TabIndex = 2;
            this.radioButtonCompany.TabStop = true;
            this.radioButtonCompany.Text = "Company";
            this.radioButtonCompany.UseVisualStyleBackColor = true;
            // 
            // radioButtonTicker
            // 
            this.radioButtonTicker.AutoSize = true;
            this.radioButtonTicker.Location = new System.Drawing.Point(6, 2);
            this.radioButtonTicker.Name = "radioButtonTicker";
            this.radioButtonTicker.Size = new System.Drawing.Size(55, 17);
            this.radioButtonTicker.TabIndex = 1;
            this.radioButtonTicker.TabStop = true;
            this.radioButtonTicker.Text = "Ticker";
            this.radioButtonTicker.UseVisualStyleBackColor = true;
            this.radioButtonTicker.CheckedChanged += new System.EventHandler(this.radioButtonTicker_CheckedChanged);
            // 
            // clearFilterButton
            // 
            this.clearFilterButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.clearFilterButton.Location = new System.Drawing.Point(244, 42);
            this.clearFilterButton.Name = "clearFilterButton";
            this.clearFilterButton.Size = new System.Drawing.Size(79, 21);
            this.clearFilterButton.TabIndex = 7;
            this.clearFilterButton.Text = "Clear Search";
            this.clearFilterButton.UseVisualStyleBackColor = false;
            this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SearchTextBox.Location = new System.Drawing.Point(11, 43);
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(230, 20);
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
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Ticker";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Company";
            // 
            // dataColumn7
            // 
            this.dataColumn7.ColumnName = "Sector";
            // 
            // dataColumn8
            // 
            this.dataColumn8.ColumnName = "SubInd";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "MInd";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "SP500";
            // 
            // dataColumnGSector
            // 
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
            // 
            // columnTicker
            // 
            this.columnTicker.ColumnName = "Ticker";
            // 
            // columnCompany
            // 
            this.columnCompany.ColumnName = "Company";
            this.columnCompany.DefaultValue = "";
            // 
            // columnTickerType
            // 
            this.columnTickerType.ColumnName = "Type";
            this.columnTickerType.DefaultValue = "Individual Companies";
            // 
            // columnShares
            // 
            this.columnShares.ColumnName = "Shares";
            this.columnShares.DataType = typeof(int);
            this.columnShares.DefaultValue = 0;
            // 
            // columnWeight
            // 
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
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "Ticker";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "Company";
            // 
            // dataTableETF
            // 
            this.dataTableETF.Columns.AddRange(new System.Data.DataColumn[] {
            this.EtfTicker,
            this.EtfCompany,
            this.dataColumnETFCategory});
            this.dataTableETF.TableName = "ETF";
            // 
            // EtfTicker
            // 
            this.EtfTicker.ColumnName = "EtfTicker";
            // 
            // EtfCompany
            // 
            this.EtfCompany.ColumnName = "EtfCompany";
            // 
            // dataColumnETFCategory
            // 
            this.dataColumnETFCategory.ColumnName = "ETFCategory";
            // 
            // dataTableMF
            // 
            this.dataTableMF.Columns.AddRange(new System.Data.DataColumn[] {
            this.MfTicker,
            this.MfCompany});
            this.dataTableMF.TableName = "MF";
            // 
            // MfTicker
            // 
            this.MfTicker.ColumnName = "MfTicker";
            // 
            // MfCompany
            // 
            this.MfCompany.ColumnName = "MfCompany";
            // 
            // dataColumn4
            // 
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
            ultraGridColumn1.Width = 106;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 201;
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
            this.ultraGridFull.DisplayLayout.Override.FormulaRowIndexSource = Infragistics.Win.UltraWinGrid.FormulaRowIndexSource.VisibleIndex;
            this.ultraGridFull.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ultraGridFull.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.ultraGridFull.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ultraGridFull.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.ultraGridFull.Location = new System.Drawing.Point(18, 129);
            this.ultraGridFull.Name = "ultraGridFull";
            this.ultraGridFull.Size = new System.Drawing.Size(328, 479);
            this.ultraGridFull.TabIndex = 14;
            this.ultraGridFull.Text = "Universe List";
            this.ultraGridFull.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ultraGridFull_AfterSelectChange);
            this.ultraGridFull.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGridFull_DoubleClickRow);
            // 
            // TickerListManager_Fill_Panel
            // 
            this.TickerListManager_Fill_Panel.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.TickerListManager_Fill_Panel.Controls.Add(this.lokupButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.cancelButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.OKbutton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.typesComboBox);
            this.TickerListManager_Fill_Panel.Controls.Add(this.label2);
            this.TickerListManager_Fill_Panel.Controls.Add(this.ultraGridFull);
            this.TickerListManager_Fill_Panel.Controls.Add(this.saveAsButton);
            this.TickerListManager_Fill_Panel.Controls.Add(this.groupBox1);
            this.TickerListManager_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.TickerListManager_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TickerListManager_Fill_Panel.Location = new System.Drawing.Point(0, 26);
            this.TickerListManager_Fill_Panel.Name = "TickerListManager_Fill_Panel";
            this.TickerListManager_Fill_Panel.Size = new System.Drawing.Size(362, 625);
            this.TickerListManager_Fill_Panel.TabIndex = 0;
            // 
            // lokupButton
            // 
            this.lokupButton.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.lokupButton.Enabled = false;
            this.lokupButton.Location = new System.Drawing.Point(294, 22);
            this.lokupButton.Name = "lokupButton";
            this.lokupButton.Size = new System.Drawing.Size(25, 21);
            this.lokupButton.TabIndex = 19;
            this.lokupButton.Text = "...";
            this.lokupButton.UseVisualStyleBackColor = false;
            this.lokupButton.Click += new System.EventHandler(this.lokupButton_Click);
            // 
            // typesComboBox
            // 
            this.typesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typesComboBox.DropDownWidth = 200;
            this.typesComboBox.Enabled = false;
            this.typesComboBox.FormattingEnabled = true;
            this.typesComboBox.Items.AddRange(new object[] {
            "Exchange Traded Funds"});
            this.typesComboBox.Location = new System.Drawing.Point(107, 22);
            this.typesComboBox.Name = "typesComboBox";
            this.typesComboBox.Size = new System.Drawing.Size(187, 21);
            this.typesComboBox.TabIndex = 17;
            this.typesComboBox.SelectedIndexChanged += new System.EventHandler(this.typesComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(21, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Universe List As:";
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
            this._TickerListManager_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 625);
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
            controlContainerTool2.CanSetWidth = true;
            controlContainerTool2.ControlName = "cancelButton";
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool1,
            controlContainerTool2,
            controlContainerTool3});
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
            controlContainerTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
            controlContainerTool4.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance3.Image = 1;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            appearance4.Image = 1;
            controlContainerTool5.SharedPropsInternal.AppearancesSmall.AppearanceOnMenu = appearance4;
            controlContainerTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance5.Image = 2;
            controlContainerTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            controlContainerTool6.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            appearance6.Image = 3;
            controlContainerTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            controlContainerTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            controlContainerTool8.CanSetWidth = true;
            controlContainerTool8.ControlName = "OKbutton";
            appearance7.Image = 4;
            controlContainerTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            controlContainerTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            controlContainerTool9.CanSetWidth = true;
            controlContainerTool9.ControlName = "cancelButton";
            appearance8.Image = 5;
            controlContainerTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            controlContainerTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            controlContainerTool4,
            controlContainerTool5,
            controlContainerTool6,
            controlContainerTool7,
            controlContainerTool8,
            controlContainerTool9,
            controlContainerTool10});
            // 
            // _TickerListManager_Toolbars_Dock_Area_Right
            // 
            this._TickerListManager_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._TickerListManager_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this._TickerListManager_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._TickerListManager_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._TickerListManager_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(362, 26);
            this._TickerListManager_Toolbars_Dock_Area_Right.Name = "_TickerListManager_Toolbars_Dock_Area_Right";
            this._TickerListManager_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 625);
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
            this._TickerListManager_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 651);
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
            // TickerListLookUpETF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 651);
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
            this.Name = "TickerListLookUpETF";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ETF Ticker LookUp...";
            this.Load += new System.EventHandler(this.TickerListManager_Load);
            this.Shown += new System.EventHandler(this.TickerListLookUpETF_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerListLookUpETF_KeyDown);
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
            this.TickerListManager_Fill_Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
