using ZBaseWrapper.CommonParts.ZRSTextBox;

#region using namespace
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinToolbars;
#endregion using namespace

namespace DorteRo.commonGUI {
	public partial class TickerListLookUpMF : System.Windows.Forms.Form {
		#region properties

		public MainForm parent;
		public string tickerToSet;
		private string MIndustry = String.Empty;
		private string XIndustry = String.Empty;
		private string Sector = String.Empty;
		public string GSector = String.Empty;
        public DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList typeOfList = DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList.mutualFunds;

		private bool enableEvent = false;

		#endregion properties

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		#endregion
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

        private UltraGrid ultraGridFull;
        private System.Windows.Forms.Panel TickerListManager_Fill_Panel;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Top;
        private UltraToolbarsDockArea _TickerListManager_Toolbars_Dock_Area_Bottom;
        private ImageList imageListToolBar;
        private DataColumn dataColumn7;
        private DataColumn dataColumn8;
        private DataColumn dataColumn9;
        private DataColumn dataColumn10;
        private DataTable SearchTickerList;
        private DataColumn dataColumn5;
        private DataColumn dataColumn6;
        private Button lokupButton;
        private ComboBox typesComboBox;
        private Label label2;
        private DataColumn columnCompany;
        private ToolTip toolTip1;
        private DataColumn columnTickerType;
        private DataColumn columnShares;
        private DataColumn columnWeight;
        public DataTable dataTableETF;
        private DataColumn EtfTicker;
        private DataColumn EtfCompany;
        public DataTable dataTableMF;
        private DataColumn MfTicker;
        private DataColumn MfCompany;
        private DataColumn dataColumnStrategyRepresent;
        private DataColumn dataColumnGSector;
        private Panel panel1;
        private RadioButton radioButtonCompany;
        private RadioButton radioButtonTicker;

		public TickerListLookUpMF() {
			InitializeComponent();
			radioButtonCompany.Checked = true;
			loadUniversLists();
			DorteRo.commonManagement.CommonFunctions.FillMIndustry();
			DorteRo.commonManagement.CommonFunctions.FillXIndustry();
			DorteRo.commonManagement.CommonFunctions.FillXSector();
			DorteRo.commonManagement.CommonFunctions.FillGSector();
		}

		#region delegates imlementation

		private void GetCurrent() {
			if(ultraGridFull.Selected.Rows.Count > 0) {
				UltraGridRow r = null;

				r = ultraGridFull.Selected.Rows[0];

				this.tickerToSet = r.Cells[0].Text;

			} // if(ultraGridFull.Selected.Rows.Count > 0)
		}

		private void OKbutton_Click(object sender, System.EventArgs e) {

			GetCurrent();

			DialogResult = DialogResult.OK;
			Close();
		}

		private void cancelButton_Click(object sender, System.EventArgs e) {
		}

		#endregion delegates imlementation

		private void loadUniversLists() {
			DorteRo.commonManagement.CommonFunctions.FillTickerCompanyData(this.dataTableMF, DorteRo.commonManagement.CommonFunctions.TypeOfUniverseList.mutualFunds, null);
		} // loadUniversLists

		#region methods for search algorythm

		public void InitSearch() {
			enableEvent = false;
			typesComboBox.SelectedIndex = 1;
			InitSearchByCombobox();

			SelectFirstRow();

			enableEvent = true;
		} // InitSearch()

		public void InitSearchByFullUniverseList() {
			enableEvent = false;
			typesComboBox.SelectedIndex = 0;
			InitSearchByCombobox();

			SelectFirstRow();

			enableEvent = true;
		} // InitSearch()

		public void InitSearchByCombobox() {
			string strOthertWhere = "";
            switch (typesComboBox.SelectedIndex)
            {
                case 1:
                    strOthertWhere += " StrategyRepresent = 1 ";
                    break;
            }

            DataRow[] rows = null;
            if (typesComboBox.SelectedIndex == 0) //Mutual Funds ( All )
            {
                rows = this.dataTableMF.Select();
                lokupButton.Enabled = false;
            }
            else
            {
                rows = this.dataTableMF.Select(strOthertWhere);
            }

			FillSearchTable(rows, true);
		}

		private void FillSearchTable(DataRow[] rows, bool clear) {
			ultraGridFull.SuspendLayout();
			if (clear)
				SearchTickerList.Rows.Clear();

			for(int i = 0; i < rows.Length ; ++i) {
				DataRow row = SearchTickerList.NewRow();

				row[0] = rows[i][0];
				row[1] = rows[i][1];
				SearchTickerList.Rows.Add(row);
			}

			SetTitleOnSearchGrid();
			SetEnabledToActionButtons();
			ultraGridFull.ResumeLayout(true);
		} // FillSearchTable

		private void SetTitleOnSearchGrid() {
			ultraGridFull.Text = string.Format("Universe list: ( {0} funds )" ,this.SearchTickerList.Rows.Count);

		}

		private void InitIndicators(UltraGridBand band) {
			if (!radioButtonCompany.Checked) {
				band.Columns["Company"].SortIndicator = SortIndicator.None;
				if(band.Columns["Ticker"].SortIndicator == SortIndicator.None)
					band.Columns["Ticker"].SortIndicator = SortIndicator.Ascending;
			}
			else {
				band.Columns["Ticker"].SortIndicator = SortIndicator.None;
				if(band.Columns["Company"].SortIndicator == SortIndicator.None)
					band.Columns["Company"].SortIndicator = SortIndicator.Ascending;
			}
		}

		private void SearchTextBox_TextChanged(object sender, System.EventArgs e) {
			SynchronizeToFullList();
			ultraGridFull.ActiveRow = ultraGridFull.ActiveRowScrollRegion.FirstRow;
			if (ultraGridFull.ActiveRow != null) {
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]{ultraGridFull.ActiveRow});
			}
		}

		private void SynchronizeToFullList() 
		{
			FilterCondition fc = null;
			UltraGridBand band = ClearFilters();

			band.Override.AllowRowFiltering = DefaultableBoolean.True;

			if(SearchTextBox.Text.Trim().Length > 0) {
				if (!radioButtonCompany.Checked)
					fc = SysnchronizeByTicker(fc, band, this.SearchTextBox.Text.Trim());
				else
					fc = SinchronizeByCompany(fc, band, this.SearchTextBox.Text.Trim());
			}
		}// SynchronizeToFullList

		private UltraGridBand ClearFilters() {
			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			InitIndicators(band);
			band.ColumnFilters.ClearAllFilters();
			return band;
		}

		private FilterCondition SinchronizeByCompany(
			FilterCondition fc, 
			UltraGridBand band, 
			string company) {

			if(band.Columns["Company"].SortIndicator == SortIndicator.Ascending)
				fc = new FilterCondition(band.Columns["Company"], 
					FilterComparisionOperator.GreaterThanOrEqualTo, 
					company);

			if(band.Columns["Company"].SortIndicator == SortIndicator.Descending)
				fc = new FilterCondition(band.Columns["Company"], 
					FilterComparisionOperator.LessThanOrEqualTo, 
					company);

			band.ColumnFilters["Company"].FilterConditions.Add(fc);
			return fc;
		}

		private FilterCondition SysnchronizeByTicker(FilterCondition fc, UltraGridBand band, string ticker) {

			if(band.Columns["Ticker"].SortIndicator == SortIndicator.Ascending)
				fc = new FilterCondition(band.Columns["Ticker"], 
					FilterComparisionOperator.GreaterThanOrEqualTo, 
					ticker);
			else if(band.Columns["Ticker"].SortIndicator == SortIndicator.Descending)
				fc = new FilterCondition(band.Columns["Ticker"], 
					FilterComparisionOperator.LessThanOrEqualTo, 
					ticker);


			band.ColumnFilters["Ticker"].FilterConditions.Add(fc);

			return fc;
		}

		#endregion methods for search algorythm

		private void clearFilterButton_Click(object sender, System.EventArgs e) {

			SearchTextBox.Text = String.Empty;
		}

		private void lokupButton_Click(object sender, EventArgs e) {
			CompareSubList subList = new CompareSubList();
            switch (typesComboBox.SelectedIndex)
            {
                case 2:
                    subList.FillList(CompareSubList.SubType.sector);
                    break;
                case 1:
                    subList.FillList(CompareSubList.SubType.subindustry);
                    break;
                case 0:
                    subList.FillList(CompareSubList.SubType.mindustry);
                    break;
                default:
                    subList.FillList(CompareSubList.SubType.mindustry);
                    break;
            }
			if (subList.ShowDialog() == DialogResult.OK) {
				switch (typesComboBox.SelectedIndex) {
                    case 2: //Sector
						Sector = subList.code;
						break;
					case 1:
						XIndustry = subList.code;
						subList.FillList(CompareSubList.SubType.subindustry);
						break;
					case 0:
						MIndustry = subList.code;
						break;
					default:
						MIndustry = subList.code;
						break;
				}
				InitSearchByCombobox();
				SelectFirstRow();
				SetTitleOnSearchGrid();
				SetEnabledToActionButtons();
			}
		}

		private void SelectFirstRow() {
			if(this.ultraGridFull.Rows.Count > 0) {
				ultraGridFull.ActiveRow = ultraGridFull.Rows[0];
				ultraGridFull.ActiveRow.Selected = true;
				ultraGridFull.Selected.Rows.Clear();
				ultraGridFull.Selected.Rows.AddRange(new UltraGridRow[]{ultraGridFull.ActiveRow});
			}
		}

		private void typesComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (enableEvent) {
				this.clearFilterButton_Click(sender, e);
				InitSearchByCombobox();
				if (lokupButton.Enabled)
					lokupButton_Click(sender, e);

				SelectFirstRow();
				ultraGridFull.Focus();
			}

			SetEnabledToActionButtons();
		}

		private void TickerListManager_Load(object sender, EventArgs e) {

		}

		private void ultraGridNew_BeforeSummaryDialog(object sender, BeforeSummaryDialogEventArgs e) {
			e.Cancel = true;
		}

		#region method SetEnabledToActionButtons
		private void SetEnabledToActionButtons() {
			OKbutton.Enabled = ultraGridFull.Selected.Rows.Count > 0;
		}
		#endregion method SetEnabledToActionButtons

		private void ultraGridFull_AfterSelectChange(object sender, AfterSelectChangeEventArgs e) {
			SetEnabledToActionButtons();
		}

		private void toolTip1_Draw(object sender, DrawToolTipEventArgs e) {
			DorteRo.commonManagement.CommonFunctions.DrawToolTip(e);
		}

		private void TickerListLookUpMF_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Escape)
				this.Close();

		}

		private void SearchTextBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Return && this.OKbutton.Enabled)
				OKbutton_Click(sender, e);
		}

		private void ultraGridFull_MouseDoubleClick(object sender, MouseEventArgs e) {

		}

		private void radioButtonTicker_CheckedChanged(object sender, EventArgs e) {
			if (!radioButtonCompany.Checked)
				SearchTextBox.CharacterCasing = CharacterCasing.Upper;
			else
				SearchTextBox.CharacterCasing = CharacterCasing.Normal;


			UltraGridBand band = ultraGridFull.DisplayLayout.Bands[0];
			SearchTextBox.Text = string.Empty;
			InitIndicators(band);
		}

		private void ultraGridFull_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
			OKbutton_Click(sender, e);
		}

		private void TickerListLookUpMF_Shown(object sender, EventArgs e) {
			ultraGridFull.Focus();
		}
	}
}
