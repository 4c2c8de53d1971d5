// Designer code of SurpriseActivity: InitializeComponent (the creation of its controls, then InitializeComponentPart2 to InitializeComponentPart11)
// and InitializeComponentPart3 (plain layout).
namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
	public partial class SurpriseActivity : DorteRo.BaseControls.BaseHolderControl
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.frequencyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.monthlyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rightPanel = new System.Windows.Forms.Panel();
			this.imagePanel = new System.Windows.Forms.Panel();
			this.fpSpread_Consolidated = new FarPoint.Win.Spread.FpSpread();
			this.fpSpreadConcolidated_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.panelManagement = new System.Windows.Forms.Panel();
			this.panelTitlePad = new System.Windows.Forms.Panel();
			this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportDataToExelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.buttonNextDate = new System.Windows.Forms.Button();
			this.buttonPrevDate = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.dateTimePickerSurprise = new System.Windows.Forms.DateTimePicker();
			this.panelDateNavigationPad = new System.Windows.Forms.Panel();
			this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.labelDisplayDate = new System.Windows.Forms.Label();
			this.panelEPSSwitch = new System.Windows.Forms.Panel();
			this.rbSurpriseStreet = new System.Windows.Forms.RadioButton();
			this.rbSurpriseBNRI = new System.Windows.Forms.RadioButton();
			this.checkBoxStreetConsencus = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.fpSpread_EPS_Guide = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread_EPS_Guide_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.rbConsolidated = new System.Windows.Forms.RadioButton();
			this.rbEPS = new System.Windows.Forms.RadioButton();
			this.rbSales = new System.Windows.Forms.RadioButton();
			this.fpSpread_Sales_Guide = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread_Sales_Guide_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.labelFilter = new System.Windows.Forms.Label();
			this.comboBoxAggFilter = new DataSetMemberComboBox();
			this.panelFiltersPad = new System.Windows.Forms.Panel();
			this.fpSpread_NFM = new FarPoint.Win.Spread.FpSpread();
			this.fpSpread_NFM_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.rbNFM = new System.Windows.Forms.RadioButton();
			this.openFileDialogTL = new System.Windows.Forms.OpenFileDialog();
			this.dataSet = new System.Data.DataSet();
			this.dataSort = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.TableFilters = new System.Data.DataTable();
			this.dataColumnNameOfFilter = new System.Data.DataColumn();
			this.dataColumnCode = new System.Data.DataColumn();
			this.dataColumnFileOfMembers = new System.Data.DataColumn();
			this.TableFiltersEx = new System.Data.DataTable();
			this.dataColumnNameOfFilterEx = new System.Data.DataColumn();
			this.dataColumnCodeEx = new System.Data.DataColumn();
			this.dataColumnFileOfMembersEx = new System.Data.DataColumn();
			this.Size = new System.Drawing.Size(600, 400);
			this.rightPanel.SuspendLayout();
			this.panelManagement.SuspendLayout();
			this.SuspendLayout();
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();
			this.InitializeComponentPart7();
			this.InitializeComponentPart8();
			this.InitializeComponentPart9();
			this.InitializeComponentPart10();
			this.InitializeComponentPart11();
		}

		private void InitializeComponentPart3()
		{
			// rightPanel holds the four result spreads (one shown at a time) under the management panel.
			this.rightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.rightPanel.Name = "rightPanel";
			this.fpSpread_EPS_Guide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread_EPS_Guide.Name = "fpSpread_EPS_Guide";
			this.rightPanel.Controls.Add(this.fpSpread_EPS_Guide);
			this.fpSpread_Sales_Guide.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread_Sales_Guide.Name = "fpSpread_Sales_Guide";
			this.rightPanel.Controls.Add(this.fpSpread_Sales_Guide);
			this.fpSpread_Consolidated.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread_Consolidated.Name = "fpSpread_Consolidated";
			this.rightPanel.Controls.Add(this.fpSpread_Consolidated);
			this.fpSpread_NFM.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fpSpread_NFM.Name = "fpSpread_NFM";
			this.rightPanel.Controls.Add(this.fpSpread_NFM);
			this.rightPanel.Controls.Add(this.panelManagement);
			this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.frequencyToolStripMenuItem });
			this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.monthlyToolStripMenuItem });
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Text = "Monthly";
		}
	}
}
