/*
 * A WinForms holder control that shows earnings surprise activity in several FarPoint spread
 * grids: consolidated, EPS guide, sales guide and NFM. The constructor builds the designer
 * controls, reads user settings, sets which consolidated columns are visible and checks the
 * Russell license, then calls InitAggFilterCombo last so the filter list reflects both license
 * flags. InitAggFilterCombo fills two filter tables. Each has fixed rows plus benchmark rows that
 * FillByList reads from embedded XML resources. It then picks which table the combo shows, sizes
 * the drop-down and restores the saved filter by its code. The drop-down handler records the
 * selection as it was before the list opens.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using FarPoint.Win.Spread;
using System.Linq;

using Microsoft.VisualBasic;

using DorteRo.BaseControls;

using DorteRo.commonManagement;
using FarPoint.Win.Spread.CellType;


namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
    public partial class SurpriseActivity : BaseHolderControl
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ToolStripMenuItem frequencyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monthlyToolStripMenuItem;
        
        private System.Windows.Forms.Panel rightPanel;
        private System.Windows.Forms.Panel imagePanel;

        private FarPoint.Win.Spread.FpSpread fpSpread_Consolidated;
        private FarPoint.Win.Spread.SheetView fpSpreadConcolidated_Sheet1;
        private System.Windows.Forms.Panel panelManagement;
        private System.Windows.Forms.Panel panelTitlePad;

        /// <summary>
        /// Set by comboBoxAggFilter_DropDown to the index selected at the moment the list opens,
        /// before the user picks a new item.
        /// </summary>
        private int indexOfLastSelected;
        private System.Windows.Forms.Cursor defaultCursor;
        
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;

        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem exportDataToExelToolStripMenuItem;

        private System.Windows.Forms.Button buttonNextDate;
        private System.Windows.Forms.Button buttonPrevDate;
        private System.Windows.Forms.ImageList imageList1;
        
        private System.Windows.Forms.DateTimePicker dateTimePickerSurprise;
        
        private System.Windows.Forms.Panel panelDateNavigationPad;

        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;

        private System.Windows.Forms.Label labelDisplayDate;

        private System.Data.DataSet dataSet;
        private System.Data.DataTable dataSort;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Windows.Forms.Panel panelEPSSwitch;
        private System.Windows.Forms.RadioButton rbSurpriseStreet;
        private System.Windows.Forms.RadioButton rbSurpriseBNRI;

        private System.Windows.Forms.CheckBox checkBoxStreetConsencus;

        private System.Windows.Forms.ToolTip toolTip1;

        private DateTime baseDate = DateTime.Now;


        // work with dates
        private DateTime minDate = DateTime.Now;
        private DateTime maxDate = DateTime.Now;

        /// <summary>
        /// Starts empty and is filled elsewhere; keyed and valued by int.
        /// </summary>
        private Dictionary<int, int> fiscalYearsEnd = new Dictionary<int, int>();


        private FarPoint.Win.Spread.FpSpread fpSpread_EPS_Guide;
        private FarPoint.Win.Spread.SheetView fpSpread_EPS_Guide_Sheet1;

        Point dragPositionStart = new Point(0, 0);
        Point cursorPositionStart = new Point(0, 0);
        Point cursorPositionEnd = new Point(0, 0);

        /// <summary>
        /// True only while the constructor runs; it is cleared once column visibility has been set.
        /// </summary>
        private bool createTime = true;
        /// <summary>
        /// The constructor sets this to the negation of the StreetConsensus setting, so it is true
        /// unless that setting is on.
        /// </summary>
        private bool itIsBNRISurprise = true;




        private System.Windows.Forms.RadioButton rbConsolidated;
        private System.Windows.Forms.RadioButton rbEPS;
        private System.Windows.Forms.RadioButton rbSales;

        private FarPoint.Win.Spread.FpSpread fpSpread_Sales_Guide;
        private FarPoint.Win.Spread.SheetView fpSpread_Sales_Guide_Sheet1;
        private DorteRo.commonManagement.CommonFunctions.ViewMode viewMode = DorteRo.commonManagement.CommonFunctions.ViewMode.vmConsolidated;

        /// <summary>
        /// Columns are NameOfFilter, FileOfMembers and Code, all filled as strings. The fixed rows
        /// use codes "0", "-1" and "-2", and benchmark rows follow.
        /// </summary>
        public System.Data.DataTable TableFilters;
        private System.Data.DataColumn dataColumnNameOfFilter;
        private System.Data.DataColumn dataColumnFileOfMembers;
        private System.Data.DataColumn dataColumnCode;

        /// <summary>
        /// Same layout as TableFilters, with fixed codes "0", "-1", "-2", "-4" and "-3" in that row
        /// order, and benchmark rows after them.
        /// </summary>
        public System.Data.DataTable TableFiltersEx;
        private System.Data.DataColumn dataColumnNameOfFilterEx;
        private System.Data.DataColumn dataColumnFileOfMembersEx;
        private System.Data.DataColumn dataColumnCodeEx;

        private System.Windows.Forms.Label labelFilter;
        public System.Windows.Forms.ComboBox comboBoxAggFilter;

        private System.Windows.Forms.Panel panelFiltersPad;

        private FarPoint.Win.Spread.FpSpread fpSpread_NFM;
        private FarPoint.Win.Spread.SheetView fpSpread_NFM_Sheet1;

        private System.Windows.Forms.RadioButton rbNFM;

        /// <summary>
        /// Both start at 1, so a fresh control is on its first page of one.
        /// </summary>
        private int pageNumber = 1;
        private int countOfPages = 1;


        Dictionary<string, List<string>> futureActivity;
        private OpenFileDialog openFileDialogTL;

        List<string> listDatesOfFutureActivity;

        bool fromRestore = false;
        bool editTime = false;
        bool printAll = false;
        private FarPoint.Win.Spread.PrintInfo pi;
        bool restore = false;
        
        bool fromDisplay = false;
        System.Drawing.Rectangle placeBody = Rectangle.Empty;
        DateTime maxEnabledDate = DateTime.Today;
        DateTime minEnabledDate = DateTime.MinValue;

        bool spLicense = false;

        bool russellLicense = false;
        
        bool timeRestoreFilter = false;

        private int countOfTryLoadFutureSurAct = 0;

        // Specify which part to download
        const string calcPart = "EPS_YR_TO_YR,SUE_EPS,SALES_YR_TO_YR,SUE_SALES";
        const string calcPartEPS = "EPS_YR_TO_YR,SUE_EPS,SUE_Q1EPS,SUE_F1EPS";
        const string calcPartSales = "SALES_YR_TO_YR,SUE_SALES,SUE_Q1SALES,SUE_F1SALES";
        const string calcPartNFM = "SUE_NFM";

        int countOfCommentsLines = 0;

        private string[] companysEPSActivity;

        bool setActualData = false;

        private string currentEPSActivity;

        bool byClick = false;

        #region spread colums
        /// <summary>
        /// Column indices for the consolidated sheet, 0 to 21. Indices 6 to 13 are EPS figures and
        /// 15 to 21 their sales counterparts.
        /// </summary>
        const int columnTime = 0;
        const int columnTicker = 1;
        const int columnCompanyName = 2;
        const int columnMrkCap = 3;
        const int columnPRI = 4;
        const int columnQE = 5;
        const int columnNumAnalist = 6;
        const int columnEPSEstimate = 7;
        const int columnEPSEstimateAct = 8;
        const int columnStd = 9;
        const int columnY_AGO_EPS = 10;
        const int columnY_Y_EPS = 11;
        const int columnSUE = 12;
        const int columnEPSSurprise = 13;

        const int columnAnalistSel = 14;

        const int columnESTSales = 15;
        const int columnActSales = 16;
        const int columnSTD_DEV_Sel = 17;
        const int columnSalesY_Ago = 18;
        const int columnSales_Y_Y = 19;
        const int columnSUE_Sales = 20;
        const int columnSurpriseSales = 21;

        // columns for EPS/Sales Guide
        const int columnNumAnalistEPSSales = 6;
        const int columnEPSEstimateEPSSales = 7;
        const int columnEPSEstimateActEPSSales = 8;
        const int columnStdEPSSales = 9;
        const int columnY_AGO_EPSEPSSales = 10;
        const int columnY_Y_EPSEPSSales = 11;
        const int columnSUEEPSSales = 12;
        const int columnEPSSurpriseEPSSales = 13;
        const int columnGUI_Q1Est = 14;
        const int columnGUI_Q1Guide = 15;
        const int columnGUI_Q1Surp = 16;
        const int columnGUI_Q1STD = 17;
        const int columnGUI_Q1SUE = 18;
        const int columnGUI_F1Est = 19;
        const int columnGUI_F1Guide = 20;
        const int columnGUI_F1Surp = 21;

        const int columnGUI_F1STD = 22;
        const int columnGUI_F1SUE = 23;
   
        
        /// <summary>
        /// Column indices for the NFM sheet, 0 to 11.
        /// </summary>
        const int columnTimeNFM = 0;
        const int columnTickerNFM = 1;
        const int columnCompanyNameNFM = 2;
        const int columnFiscalPeriodNFM = 3;
        const int columnFiscalEndDateNFM = 4;
        const int columnMetricNFM = 5;
        const int columnNumberOfAnalystsNFM = 6;
        const int columnConsensusNFM = 7;
        const int columnActualNFM = 8;
        const int columnStandardDeviationNFM = 9;
        const int columnSUEFactorNFM = 10;
        const int columnSurpriseNFM = 11;


        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public SurpriseActivity()
        {
            // Must run first, because every following line uses the spread, sheet, picker and
            // combo that it creates.
            InitializeComponent();

            // Captures the spread's normal cursor as it is right after construction.
            this.defaultCursor = this.fpSpread_Consolidated.GetCursor(FarPoint.Win.Spread.CursorType.Normal);

            this.itIsBNRISurprise = !Properties.Settings.Default.StreetConsensus;
            this.dateTimePickerSurprise.Value = DateTime.Today;
            
            this.fpSpreadConcolidated_Sheet1.Columns[columnPRI].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnQE].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnMrkCap].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnY_AGO_EPS].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnY_Y_EPS].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnSUE].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnSUE_Sales].Visible = true;
            this.fpSpreadConcolidated_Sheet1.Columns[columnGUI_F1STD].Visible = false; 
            
            this.fpSpreadConcolidated_Sheet1.Columns[columnSurpriseSales].Visible = true;
            createTime = false;
            this.spLicense = false;
            // The check's result is compared with true, so the flag is true only when the check
            // returns true.
            this.russellLicense = DorteRo.commonManagement.CommonFunctions.CheckLicenseByUser(SettingsURLs.Default.URL_RussellLicenseFile, Properties.Settings.Default.UserName, Properties.Settings.Default.Password, true) == true;

            // Runs after both license flags are set, because the benchmark lists it loads depend
            // on them.
            InitAggFilterCombo();
        }

        private void InitAggFilterCombo()
        {
            // A saved ticker-list path counts only when it is non-empty, the file exists and its
            // contents pass the ticker-list check. In that case the combo shows the extended
            // table, which has change and clear entries and names the file. Otherwise it shows the
            // basic table.
            if ((AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList != string.Empty) && File.Exists(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList) && ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList) )
            {
                this.comboBoxAggFilter.DisplayMember = "TableFiltersEx.NameOfFilter";
            }
            else
            {
                this.comboBoxAggFilter.DisplayMember = "TableFilters.NameOfFilter";
            }


            // Suspends combo redraw and table notifications while both tables are rebuilt.
            // EndUpdate and EndLoadData below resume them.
            this.comboBoxAggFilter.BeginUpdate();
            TableFilters.BeginLoadData();

            // Clearing first keeps repeated calls from duplicating rows.
            TableFilters.Rows.Clear();
            DataRow newRow = TableFilters.NewRow();
            newRow["NameOfFilter"] = "Full Universe";
            newRow["FileOfMembers"] = "";
            // Codes are stored as strings, which is why the later Select quotes the code value.
            newRow["Code"] = "0";
            TableFilters.Rows.Add(newRow);

            newRow = TableFilters.NewRow();
            newRow["NameOfFilter"] = "Active Ticker List";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-1";
            TableFilters.Rows.Add(newRow);

            newRow = TableFilters.NewRow();
            newRow["NameOfFilter"] = "Load Ticker List";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-2";
            TableFilters.Rows.Add(newRow);

            //   FRONTPAGE RUSSELL AND SANDP OPTIONS MANAGEMENT
            string resourcesList = null;
            // In effect each family loads its full list when its flag is true and its default list
            // otherwise. S&P rows always come before Russell rows. When called from the
            // constructor, spLicense is false, so the S&P default list is the one loaded.
            if( (this.spLicense == false) && (this.russellLicense == false) )
            {
                resourcesList = "DorteRo.commonManagement.SPListOfBenchmarkDefault.xml";
                this.FillByList(resourcesList, this.TableFilters);

                resourcesList = "DorteRo.commonManagement.RussellListOfBenchmarkDefault.xml";
                this.FillByList(resourcesList, this.TableFilters);
            }
            else
            {
                if (this.spLicense == true)
                {
                    resourcesList = "DorteRo.commonManagement.SPListOfBenchmark.xml";
                    this.FillByList(resourcesList, this.TableFilters);
                }
                else
                {
                    resourcesList = "DorteRo.commonManagement.SPListOfBenchmarkDefault.xml";
                    this.FillByList(resourcesList, this.TableFilters);
                }

                if (this.russellLicense == true)
                {
                    resourcesList = "DorteRo.commonManagement.RussellListOfBenchmark.xml";
                    this.FillByList(resourcesList, this.TableFilters);
                }
                else
                {
                    resourcesList = "DorteRo.commonManagement.RussellListOfBenchmarkDefault.xml";
                    this.FillByList(resourcesList, this.TableFilters);
                }
            }

            this.TableFilters.EndLoadData();
            // Marks the freshly added rows as unchanged.
            this.TableFilters.AcceptChanges();

            TableFiltersEx.BeginLoadData();

            TableFiltersEx.Rows.Clear();
            newRow = TableFiltersEx.NewRow();
            newRow["NameOfFilter"] = "Full Universe";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "0";
            TableFiltersEx.Rows.Add(newRow);

            newRow = TableFiltersEx.NewRow();
            newRow["NameOfFilter"] = "Active Ticker List";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-1";
            TableFiltersEx.Rows.Add(newRow);

            newRow = TableFiltersEx.NewRow();
            newRow["NameOfFilter"] = "Change Ticker List";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-2";
            TableFiltersEx.Rows.Add(newRow);

            newRow = TableFiltersEx.NewRow();
            newRow["NameOfFilter"] = "Clear Loaded Ticker List";
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-4";
            TableFiltersEx.Rows.Add(newRow);

            newRow = TableFiltersEx.NewRow();
            // Same three-part check as above. For a saved path ending in tech.txt, the row reads
            // "Loaded Ticker List: tech.txt".
            if ((AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList != string.Empty) && File.Exists(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList) && ZBaseWrapper.CommonParts.CommonFunctions.ItIsValidTickersList(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList))
            {
                string nameOfFile = Path.GetFileName(AdditionalServices.Default.SurpriseActivityFilterLoadedTickerList);
                newRow["NameOfFilter"] = "Loaded Ticker List: " + nameOfFile;
            }
            else
            {
                newRow["NameOfFilter"] = "Loaded Ticker List";
            }
            newRow["FileOfMembers"] = "";
            newRow["Code"] = "-3";
            // This row is the fifth added, so it sits at index 4, which the saved-code shortcut
            // below depends on.
            TableFiltersEx.Rows.Add(newRow);

            //   FRONTPAGE RUSSELL AND SANDP OPTIONS MANAGEMENT
            resourcesList = null;
            if( (this.spLicense == false) && (this.russellLicense == false) )
            {
                resourcesList = "DorteRo.commonManagement.SPListOfBenchmarkDefault.xml";
                this.FillByList(resourcesList, this.TableFiltersEx);

                resourcesList = "DorteRo.commonManagement.RussellListOfBenchmarkDefault.xml";
                this.FillByList(resourcesList, this.TableFiltersEx);
            }
            else
            {
                if (this.spLicense == true)
                {
                    resourcesList = "DorteRo.commonManagement.SPListOfBenchmark.xml";
                    this.FillByList(resourcesList, this.TableFiltersEx);
                }
                else
                {
                    resourcesList = "DorteRo.commonManagement.SPListOfBenchmarkDefault.xml";
                    this.FillByList(resourcesList, this.TableFiltersEx);
                }
                
                if (this.russellLicense == true)
                {
                    resourcesList = "DorteRo.commonManagement.RussellListOfBenchmark.xml";
                    this.FillByList(resourcesList, this.TableFiltersEx);
                }
                else
                {
                    resourcesList = "DorteRo.commonManagement.RussellListOfBenchmarkDefault.xml";
                    this.FillByList(resourcesList, this.TableFiltersEx);
                }
            }

            this.TableFiltersEx.EndLoadData();
            this.TableFiltersEx.AcceptChanges();


	        // Minimum drop-down width; longer filter names widen it.
	        float maxWidth = 120;

            Graphics g = null;
            try
            {
                // The graphics object is only for measuring text and is disposed in the finally
                // block even if measuring throws.
                g = this.CreateGraphics();

                for (int ii = 0; ii < this.comboBoxAggFilter.Items.Count; ii++)
                {
                    // The items are cast to DataRowView, so this relies on the combo being bound
                    // to rows of one of the filter tables.
                    string txt = (string)((DataRowView)this.comboBoxAggFilter.Items[ii])["NameOfFilter"];
                    maxWidth = Math.Max(maxWidth, g.MeasureString(txt, this.comboBoxAggFilter.Font).Width);
                }
            }
            finally 
            {
                if (g != null)
                {
                    g.Dispose();
                }
            }

            // Adds padding and truncates to int. A widest name measuring 180.4 gives 195.4, then
            // 195.
            maxWidth += 15;
	        this.comboBoxAggFilter.DropDownWidth = (int)maxWidth;
            this.comboBoxAggFilter.EndUpdate();

            // A saved code of -3 goes straight to index 4, the loaded-list row, but only when the
            // extended table is shown. If the file is no longer valid, the basic table has no "-3"
            // row and the search below falls back to index 0.
            if ((AdditionalServices.Default.SurpriseActivityFilterCode == -3) && (this.comboBoxAggFilter.DisplayMember == "TableFiltersEx.NameOfFilter"))
            {
                comboBoxAggFilter.SelectedIndex = 4;
                return;
            }            

            DataRow[] rows = null;
            // An int code such as -1 becomes "-1", giving the filter " Code='-1' ".
            string strFilterCode = AdditionalServices.Default.SurpriseActivityFilterCode.ToString();
            if (this.comboBoxAggFilter.DisplayMember == "TableFiltersEx.NameOfFilter")
            {
                rows = this.TableFiltersEx.Select(" Code='" + strFilterCode + "' ");
            }
            else
            {
                rows = this.TableFilters.Select(" Code='" + strFilterCode + "' ");
            }

            // The Select only confirms that the code exists. The loop then finds the matching
            // item's index. If no item matches, the current selection is left as it is.
            if (rows.Length > 0)
            {
                for (int ii = 0; ii < comboBoxAggFilter.Items.Count; ii++)
                {                    
                    string txt = (string)((DataRowView)this.comboBoxAggFilter.Items[ii])["Code"];
                    if (strFilterCode == txt)
                    {
                        comboBoxAggFilter.SelectedIndex = ii;
                        return;
                    }
                }                

            }
            else
            {
                // Unknown saved code: select Full Universe, the first row.
                comboBoxAggFilter.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adds one row to table for each child of the root node of the named embedded XML
        /// resource, in document order. A name that is not embedded gives a null stream, and Load
        /// then throws.
        /// </summary>
        private void FillByList(string nameOfList, System.Data.DataTable table)
        {
            Stream stream = null;
            Assembly assembly = Assembly.GetExecutingAssembly();
            stream = assembly.GetManifestResourceStream(nameOfList);

            XmlDocument document = new XmlDocument();
            document.Load(stream);

            // Reads the children of FirstChild. If the resource began with an XML declaration,
            // FirstChild would be that declaration, which has no children, so no rows would be
            // added.
            for (int ii = 0; ii < document.FirstChild.ChildNodes.Count; ii++)
            {
                XmlNode node = document.FirstChild.ChildNodes[ii];
                XmlAttributeCollection attributes = node.Attributes;

                // Each child must be an element with name, filename and code attributes. A missing
                // attribute, or a non-element child with no attributes, throws a
                // NullReferenceException.
                string nameOfFilter = attributes["name"].Value;
                // The word "ampersand" stands in for "&" in names, so "Aampersand B" becomes
                // "A&B".
                nameOfFilter = nameOfFilter.Replace("ampersand", "&");
                string fileOfMembers = attributes["filename"].Value;
                string code = attributes["code"].Value;

                DataRow newRow = table.NewRow();
                newRow["NameOfFilter"] = nameOfFilter;
                newRow["FileOfMembers"] = fileOfMembers;
                newRow["Code"] = code;
                table.Rows.Add(newRow);
            }
        }

        private DorteRo.PriceActions.OverlaysWrapper overlaysWrapper = new DorteRo.PriceActions.OverlaysWrapper();

        #region Helpers


        /// <summary>
        /// Starts as annual.
        /// </summary>
        DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.annual;

        

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer
            // call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Default sort is column 13, columnEPSSurprise, descending. prevSortByColumn starts at -1,
        /// meaning no earlier sort column.
        /// </summary>
        int sortByColumn = 13;
        int prevSortByColumn = -1;
        string direction = " DESC ";
        /// <summary>
        /// Arrow glyphs, each preceded by a space, marking ascending and descending order.
        /// </summary>
        string up = " ▲";
        string down = " ▼";

        bool pressNext = false;
        bool pressPrev = false;
        bool checkDateNFM = false;
        bool fromIndexChanged = false;

        private void comboBoxAggFilter_DropDown(object sender, System.EventArgs e)
        {
            // DropDown fires before the user chooses, so this keeps the previous selection, which
            // can be restored later if the new choice is rejected.
            this.indexOfLastSelected = this.comboBoxAggFilter.SelectedIndex;
        }

        public StringCollection aggFilterList;
   }
}
