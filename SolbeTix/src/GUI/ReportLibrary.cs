/*
 * Hosts the report library dialog. Three report libraries (user, shared and a third one) are
 * loaded into the designer DataSets by the DB managers and drawn as grouped, colour-striped rows
 * in a FarPoint Spread grid, with each group split by report class from the navigation document.
 * Toolbar clicks go through one switch to actions that turn the selected grid row back into a
 * BELRIVEXReportDescription, using tags that AddGroup writes on every report row, and then open
 * editor, save-as or file dialogs. Every action that changes a library runs the same steps in
 * order: SaveState records which groups are open, the grid is rebuilt from scratch, RestoreState
 * closes those groups again, and the main window's navigation is refreshed. Other methods fill
 * side-navigation trees from the same DataSets and write per-library summary XML files.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using SolbeTix.Management;

using FarPoint.Win;

namespace SolbeTix.GUI
	{
	public partial class ReportLibrary : System.Windows.Forms.Form
		{
		/// <summary>
		/// Not assigned in this class. Every refresh path calls RefreshNavigationByReports on it,
		/// so it must be set before any action that changes a library.
		/// </summary>
		public FormPlatform mainWind;
		public PortfolioReportDBManager portfolioReportDBManager;
		public PortfolioReportAppearanceDBManager portfolioReportAppearanceDBManager;
 		public Navigation.NavigationManagement mainNavigation;
		/// <summary>
		/// Result for callers that open the library as a lookup. SetReport fills it and Load clears
		/// it to null.
		/// </summary>
		public BELRIVEXReportDescription SelectedReportDescription;
		/// <summary>
		/// setLocal, setShared and setDorvera are aliases of the three designer DataSets, so
		/// loading through the DB managers fills them too.
		/// </summary>
		private DataSet setLocal;
		private DataSet setShared;
		private DataSet setDorvera;
		/// <summary>
		/// Written by SaveState and read by RestoreState, so that a grid rebuild keeps each group's
		/// open or closed state.
		/// </summary>
		private bool groupUserIsOpen;
		private bool groupSharedIsOpen;
		private bool groupDorveraIsOpen;
		/// <summary>
		/// The last selection taken by EditViewReport.
		/// </summary>
		private BELRIVEXReportDescription ReportDescriptionSelected;


		public ReportLibrary()
			{
			// Must run first, because the set fields below alias DataSets created here.
			InitializeComponent();

			// Registers this instance in a static field so other code can reach the library.
			CommonFunctions.mainRepLib = this;

			// Gives the grid control a back reference to this form.
			this.ListOfPortfolioReports.manager = this;

			setLocal  =  dataSetUserPortfolioReportLibrary;
			setShared =  dataSetSharedPortfolioReportLibrary;
			setDorvera  =  dataSetDorveraPortfolioReportLibrary;						
			// The managers receive this form and are loaded with every flag set, which fills the
			// aliased DataSets before anything is shown.
			portfolioReportDBManager = new PortfolioReportDBManager(this);
			portfolioReportDBManager.Load(true, true, true);

			portfolioReportAppearanceDBManager = new PortfolioReportAppearanceDBManager(this);			
			portfolioReportAppearanceDBManager.Load(true, true);

			// The navigation must be initialised here, because AddGroup reads its element table
			// whenever the grid is built.
			this.mainNavigation = new Navigation.NavigationManagement();
			this.mainNavigation.parent = this;
			this.mainNavigation.Init("SolbeTix.Navigation.ReportClassNavigation.xml");
			SelectedReportDescription = null;
			}


		/// <summary>
		/// Rebuilds the whole grid. columnIndex is only recorded in lastSortColumnIndex, every
		/// column's sort indicator is cleared, and reports are ordered by name ascending because
		/// direction is fixed to " ASC".
		/// </summary>
		public void RefreshListOfPortfolioReportsSortedBy(int columnIndex, bool preserveSort)
			{
			string direction = " ASC";			
		 
							
			lastSortColumnIndex = columnIndex;
			
			
				for(int i = 0; i < ListOfPortfolioReports.fpSpread1.Sheets[0].Columns.Count; i++)
				ListOfPortfolioReports.fpSpread1.Sheets[0].Columns[i].SortIndicator = FarPoint.Win.Spread.Model.SortIndicator.None;


			DateTime dateBefore = DateTime.Now;
			try
				{
				  Cursor = Cursors.WaitCursor;
				
				ListOfPortfolioReports.fpSpread1.SuspendLayout();
				// Setting RowCount to zero drops every row, which is why callers run SaveState
				// before this method and RestoreState after it.
				ListOfPortfolioReports.fpSpread1_Sheet1.RowCount = 0;

				Color color0 = Color.Black;
				
				Color colorBlue1 = Color.AliceBlue;
				Color colorBlue2 = Color.AliceBlue;

				// Striping example: currentColor starts as AliceBlue, which equals colorBlue2, so
				// the first report row gets colorBlue3, the second AliceBlue, the third
				// colorBlue3, and so on.
				Color colorBlue3 = Color.FromArgb(224, 233, 243);

				Color currentColor = colorBlue1;

				// Groups are appended in this order. currentColor is passed by ref, so the
				// striping continues from one group into the next.
				AddGroup(setLocal  ,  group1Name   , direction , ref currentColor , ref colorBlue2 , ref colorBlue3 , false);
				AddGroup(setShared ,  group2Name   , direction , ref currentColor , ref colorBlue2 , ref colorBlue3 , false);
				// Only the Dorvera group is built with noDelete set.
				AddGroup(setDorvera  ,  group3Name   , direction , ref currentColor , ref colorBlue2 , ref colorBlue3 , true);
				}
			finally
				{
				// Runs even if building a group throws, so layout is resumed, single selection is
				// set and the cursor is restored.
				ListOfPortfolioReports.fpSpread1.ResumeLayout(true);
				ListOfPortfolioReports.fpSpread1_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;

				Cursor = Cursors.Default;
				}
			}


		/// <summary>
		/// Appends one library to the grid. For each active report class it adds a subgroup row
		/// followed by that class's reports, and it adds the group header only once and only when
		/// some class has reports. An empty library therefore adds no rows at all.
		/// </summary>
		private void AddGroup(DataSet set, string groupName, string directionASC, ref Color currentColor, ref Color color1, ref Color color2, bool noDelete)
			{
			Color colorGroup = Color.LightSteelBlue;
			Color colorSubGroup = Color.FromArgb(210, 217, 240);

			int i = 0;
			int j = 0;

			string cGuid = null;
			string cName = null;

			DataRow[] rows = null;

			string oTag = string.Empty;
			string sTag = string.Empty;
			string tag2 = string.Empty;

			DataTable dtZackReportClasses = mainNavigation.navigationDoc.Tables["element"];

			bool groupPrepared = false;

			// Only classes marked active = '1' are used, taken in ascending order of their ind
			// value.
			DataRow[] foundReportClassRows = dtZackReportClasses.Select(" active = '1' ", " ind  ASC " );
			for ( i = 0; i < foundReportClassRows.Length; i++ )
				{

				cGuid = (string)foundReportClassRows[i]["mainGUID"];
				cName = (string)foundReportClassRows[i]["displayName"];

				// Reports of this class are sorted by name in the given direction. A class with no
				// reports gets no subgroup row.
				rows = set.Tables["ListOfReportsView"].Select(string.Format(" ReportClassGUID='{0}' ", cGuid) , "ReportName" + directionASC);
				if (rows.Length != 0)
					{
					if(!groupPrepared)
						{
						ListOfPortfolioReports.PrepareSpreadRowForGroup(colorGroup, groupName);
						groupPrepared = true;
						}

					ListOfPortfolioReports.PrepareSpreadRowForSubGroup(colorSubGroup, cName, groupName, cGuid, noDelete);

					for (j = 0; j < rows.Length; j++)
						{
						oTag = string.Empty;
						sTag = string.Empty;
						tag2 = string.Empty;

						// Alternates currentColor between color1 and color2 for each report row.
						if (currentColor.Equals(color1))
							currentColor = color2;
						else
							currentColor = color1;
						int currentRow = ListOfPortfolioReports.PrepareSpreadRowForReport(currentColor, noDelete);
						// The group name on colEditReport is what DeleteReport and
						// GetSelectedReportDescription use to pick the library.
						ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[currentRow, ListOfPortfolioReports.colEditReport].Tag = groupName;

						ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[currentRow, ListOfPortfolioReports.colReportName].Value = (string)rows[j]["ReportName"];
						tag2 = (string)rows[j]["ReportGuid"];
						// The report GUID kept on colReportName is the key for later lookups and
						// deletes.
						ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[currentRow, ListOfPortfolioReports.colReportName].Tag	= tag2;

						ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[currentRow, ListOfPortfolioReports.colDescription].Value = (string)rows[j]["ReportDescription"];
						// The class GUID is kept on the description cell.
						ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[currentRow, ListOfPortfolioReports.colDescription].Tag = cGuid; 
						
						}
					}
				}
			}


		private void PortfolioReportLibrary_Load(object sender, System.EventArgs e)
			{
			SelectedReportDescription = null;

			// The Set button is shown only when the form is used as a lookup.
			this.ultraToolbarsManager1.Toolbars[0].Tools["Set"].SharedProps.Visible = asLookUp;

			// On any load after the first, the open or closed state of the groups is captured
			// before the grid is rebuilt.
			if(!firstTime)
				SaveState();

			RefreshListOfPortfolioReportsSortedBy(-1, false);

			// Only on the first load: with more than 24 grid rows (for example 30),
			// ExpandCollapseAllGroups is called once.
			if(ListOfPortfolioReports.fpSpread1.Sheets[0].RowCount > 24 && firstTime)
				ListOfPortfolioReports.ExpandCollapseAllGroups();

			if(!firstTime)
				RestoreState();
			firstTime = false;
			}



		/// <summary>
		/// Scans the grid for group header rows and records whether each of the three groups is
		/// open.
		/// </summary>
		private void SaveState()
			{
			int col = 0;

			int i = 0;

			// Reset first, so a group with no row in the grid counts as closed.
			groupUserIsOpen		= false;
			groupSharedIsOpen	= false;
			groupDorveraIsOpen	= false;

			for(i = 0; i < ListOfPortfolioReports.fpSpread1.Sheets[0].RowCount; i++)
				{
				// Rows with a row-header tag are treated as header rows. Their column 0 tag names
				// the group, and a header tag of "-" is read as open. If several rows match one
				// group, the last one found decides.
				if(ListOfPortfolioReports.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag != null)
					{
						switch((string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[i, col].Tag)
						{
							case "User":
							{
							groupUserIsOpen			= (string)ListOfPortfolioReports.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";
							}
						break;

						case "Shared":
							{
							groupSharedIsOpen			= (string)ListOfPortfolioReports.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";
							}
						break;

						case "Dorvera":
							{
							groupDorveraIsOpen			= (string)ListOfPortfolioReports.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag == "-";						
							}
						break;

						}
					}
				}
			
			}


		public bool asLookUp = true;
		private bool firstTime = true;


		/// <summary>
		/// Finds the header row of each group in the rebuilt grid and clicks the groups that were
		/// closed before.
		/// </summary>
		private void RestoreState()
			{			
			int col = 0;
			int i		= 0;
			int userGroupRowNumber		= -1;
			int sharedGroupRowNumber	= -1;
			int dorveraGroupRowNumber		= -1;
			
			FarPoint.Win.Spread.CellClickEventArgs arg = null;

			// Uses the same row test as SaveState. If several rows match a group, the last index
			// is kept.
			for(i = 0; i < ListOfPortfolioReports.fpSpread1.Sheets[0].RowCount; i++)
				{
				if(ListOfPortfolioReports.fpSpread1.Sheets[0].RowHeader.Cells[i, 0].Tag != null)
					{
						switch((string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[i, col].Tag)
						{
							case "User":
							{
							userGroupRowNumber= i;
							}
						break;

						case "Shared":
							{
							sharedGroupRowNumber = i;
							}
						break;

						case "Dorvera":
							{
							dorveraGroupRowNumber = i;						
							}
						break;

						}
					}
				}

			// Only groups that were closed get a simulated left click on column 0 through the
			// grid's click handler; groups that were open are left as built. A group with no row
			// (index -1) is skipped.
			if(!groupUserIsOpen && userGroupRowNumber != -1)
				{
				arg = new FarPoint.Win.Spread.CellClickEventArgs(null, userGroupRowNumber, 0, 0, 0, MouseButtons.Left, false, true);
				ListOfPortfolioReports.fpSpread1_CellClick(null, arg);				
				}

			if(!groupSharedIsOpen && sharedGroupRowNumber != -1)
				{
				arg = new FarPoint.Win.Spread.CellClickEventArgs(null, sharedGroupRowNumber, 0, 0, 0, MouseButtons.Left, false, true);
				ListOfPortfolioReports.fpSpread1_CellClick(null, arg);
				}
	
			if(!groupDorveraIsOpen && dorveraGroupRowNumber != -1)
				{
				arg = new FarPoint.Win.Spread.CellClickEventArgs(null, dorveraGroupRowNumber, 0, 0, 0, MouseButtons.Left, false, true);
				ListOfPortfolioReports.fpSpread1_CellClick(null, arg);
				}
			}

		/// <summary>
		/// Routes each toolbar button by its tool key. Keys with no case do nothing.
		/// </summary>
		private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
			{
			string action = e.Tool.Key;
			switch (action)
				{
				case "Export" :
					{
					this.ExporSelectedtReport();
					}
					break;
				case "Import"	:
					{
					this.ImportReport();
					}
					break;
				case "Print" :
					{
					this.Print();
					}
					break;
				case "PrintPreview" :
					{
					this.PrintPreview();
					}
					break;
				case "CopyTo" :
					{
					this.SaveReportAs();
					}
					break;
				case "Set":
					{
					this.SetReport();
					}
					break;
				case "ViewEdit" :
					{
					this.EditViewReport();
					}
					break;
				case "NewReport" :
					{
					this.CreateReport();
					}
					break;
				case "Close" :
					{
					// Sets Cancel before Close, so a modal caller reads Cancel. Closing still
					// passes through PortfolioReportLibrary_FormClosing.
					this.DialogResult = DialogResult.Cancel;
					this.Close();
					}
					break;
				case "RefreshList" :
					{
					this.RefreshList();
					}
					break;
				}
			}

		/// <summary>
		/// Reloads all libraries from the managers, then rebuilds the grid with the save, rebuild,
		/// restore order and refreshes the main window's navigation.
		/// </summary>
		public void RefreshList()
			{
			portfolioReportDBManager.Load(true, true, true);
			portfolioReportAppearanceDBManager.Load(true, true);
			SaveState();
			RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex, true);
			RestoreState();

			mainWind.RefreshNavigationByReports(true);
			}

		/// <summary>
		/// Writes the selected report's ToString text to a file the user picks. Nothing happens if
		/// no row is selected.
		/// </summary>
		public void ExporSelectedtReport()
			{
			BELRIVEXReportDescription report = GetSelectedReportDescription();
			if (report != null)
				{			
				// The description is a fresh object built by GetReportDataDescription, so clearing
				// its share level changes only the exported text, not the DataSet.
				report.reportShareLevel = string.Empty;
				saveFileDialog.Title = "Export Report...";
				saveFileDialog.InitialDirectory = Constants.ConstantsHolder.userRootDir;
				saveFileDialog.Filter = "Export files|*.xml;*.txt";
				saveFileDialog.DefaultExt = "xml";
				saveFileDialog.FileName = report.reportName;
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{											
				    // StreamWriter with a path replaces any existing file of that name.
				    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(saveFileDialog.FileName))
						{
				        sw.WriteLine(report.ToString());
						}
					}
				}
			}


		/// <summary>
		/// Reads a whole chosen file, rebuilds a description from its text and, if that succeeds,
		/// opens it in the editor with an empty group name so the user picks where to save it.
		/// </summary>
		public void ImportReport()
			{
			openFileDialog1.Title = "Import Report...";
			openFileDialog1.InitialDirectory = Constants.ConstantsHolder.userRootDir;
			openFileDialog1.Filter = "Import files|*.xml;*.txt";
			openFileDialog1.Multiselect = false;
			openFileDialog1.DefaultExt = "xml";
			openFileDialog1.FileName = string.Empty;
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
				{
				string buff = null;
				using (System.IO.StreamReader sr = new System.IO.StreamReader(openFileDialog1.FileName))
					{
				    buff = sr.ReadToEnd();
					}

				BELRIVEXReportDescription report = new BELRIVEXReportDescription(buff);
				// If the text cannot be rebuilt, a message is shown and nothing is saved.
				if (report.wasSuccessfulyRecreated)
					{
					CreateEditReport childWindow = new CreateEditReport();
					childWindow.mainForm = this;
					childWindow.ReportDescription = report.Clone();
					childWindow.groupName = string.Empty;
					childWindow.Text = "Import Report : " + report.reportName;
					childWindow.Init();
					childWindow.ShowDialog();
					// The grid and navigation are refreshed only when the editor reports that
					// something changed.
					if (childWindow.needRefreshList == true)
						{
						SaveState();
						this.RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex , true	);					
						RestoreState();

						mainWind.RefreshNavigationByReports(true);
						}
					childWindow = null;
					}
				else
					{
					MessageBox.Show("Import report failed. File has wrong structure.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Hand);	
					}
				}
			}





		/// <summary>
		/// Activates and selects the first visible explorer-bar group. If no group is visible,
		/// nothing changes.
		/// </summary>
		public void SelectFirstVisible(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar leftNavigator)
			{
			for (int i = 0; i < leftNavigator.Groups.Count; i++)
				if (leftNavigator.Groups[i].Visible == true)
					{
					leftNavigator.ActiveGroup = leftNavigator.Groups[i];					
					leftNavigator.Groups[i].Selected = true;
					break;
					}


			}


		/// <summary>
		/// groupName must be "User", "Shared" or "Dorvera"; no other value selects a data set.
		/// </summary>
		public int RefreshBySideNavigationEx(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar leftNavigator, string groupName)
			{
			// The existing summary comment names the accepted group names.
			int result = 0;
			DataSet dataSet = null;
			if (groupName == "User")
				dataSet = setLocal;
			if (groupName == "Shared")
				dataSet = setShared;
			if (groupName == "Dorvera")
				dataSet = setDorvera;

			
			DataTable reportTable = dataSet.Tables["ListOfReportsView"];
			if (reportTable == null)
				return result;
			
			
			// Walks every explorer-bar group from last to first. Each one is made visible and its
			// tree is cleared and refilled with all classes that have reports.
			for(int i = leftNavigator.Groups.Count-1; i >=0 ; i--)
				{					
				leftNavigator.Groups[i].Visible = true;

				Infragistics.Win.UltraWinTree.UltraTree tree = leftNavigator.Groups[i].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
				tree.Nodes.Clear();
			
				Dictionary<int ,DictionaryEntry> dictionary = mainNavigation.GetClassTable();
				foreach(KeyValuePair<int, DictionaryEntry> pair in dictionary)
					{
					// The entry's Value is used both to filter reports and as the parent node's
					// first constructor argument, and its Key is the second argument.
					string classGUID = (string)pair.Value.Value;
					DataRow[] rows = reportTable.Select("ReportClassGUID='" + (string)classGUID + "' ", " ReportName  ASC ");
					
					if (rows.Length != 0 && tree != null )
						{
						string cGuid = (string)pair.Value.Key;
						string cName = (string)pair.Value.Value;
						Infragistics.Win.UltraWinTree.UltraTreeNode pNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(cName , cGuid);
						pNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
						pNode.Override.NodeAppearance.FontData.SizeInPoints = 10;
						tree.Nodes.Add(pNode);
					
						for (int j = 0; j < rows.Length; j++)
							{
							cName = (string)rows[j]["ReportName"];
							cGuid = (string)rows[j]["ReportGuid"];
							// Child nodes take the report GUID and report name and are tagged with
							// the library name, so a handler can tell which library a node came
							// from.
							Infragistics.Win.UltraWinTree.UltraTreeNode cNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(cGuid , cName);
							cNode.Tag = groupName;
							pNode.Nodes.Add(cNode);
							// The count covers every tree. With two explorer groups, each report
							// is counted twice.
							result ++;
							}
						}
					}
				tree.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.Always);
				}
			return result;
			}

		/// <summary>
		/// Shows only the explorer groups whose report class has reports in the chosen library,
		/// fills each shown group's tree with those reports, and activates the first visible group.
		/// Returns the number of report nodes added.
		/// </summary>
		public int RefreshBySideNavigation(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar leftNavigator, string groupName)
			{
			int result = 0;
			DataSet dataSet = null;
			if (groupName == "User")
				dataSet = setLocal;
			if (groupName == "Shared")
				dataSet = setShared;
			if (groupName == "Dorvera")
				dataSet = setDorvera;

			
			DataTable reportTable = dataSet.Tables["ListOfReportsView"];
			if (reportTable == null)
				return result;
			
			
			for(int i = leftNavigator.Groups.Count-1; i >=0 ; i--)
				{
				// Groups without a NavigationElement tag are left untouched, including their
				// visibility.
				if (leftNavigator.Groups[i].Tag != null)
					{
					string classGUID = null;
					Navigation.NavigationElement element = leftNavigator.Groups[i].Tag as Navigation.NavigationElement;
					if (element != null)
						{
						classGUID = element.MainGUID;
						DataRow[] rows = reportTable.Select("ReportClassGUID='" + (string)classGUID + "' ", " ReportName  ASC ");
						// A class with no reports in this library has its group hidden.
						if (rows.Length != 0)
							{
							leftNavigator.Groups[i].Visible = true;

							Infragistics.Win.UltraWinTree.UltraTree tree = leftNavigator.Groups[i].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
							if (tree != null)
								{
								tree.Nodes.Clear();

								string cName = element.DisplayName;
								string cGuid = element.MainGUID;
								// The parent node takes the class GUID and display name, with that
								// class's reports under it in ascending name order.
								Infragistics.Win.UltraWinTree.UltraTreeNode pNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(cGuid , cName);
								tree.Nodes.Add(pNode);
								for (int j = 0; j < rows.Length; j++)
									{
									cName = (string)rows[j]["ReportName"];
									cGuid = (string)rows[j]["ReportGuid"];
									Infragistics.Win.UltraWinTree.UltraTreeNode cNode = new Infragistics.Win.UltraWinTree.UltraTreeNode(cGuid , cName);
									cNode.Tag = groupName;
									pNode.Nodes.Add(cNode);
									result ++;
									}
								}
							}
						else
							{
							leftNavigator.Groups[i].Visible = false;
							}
						}
					}
				
				}

			// With no visible group, ActiveGroup is not changed.
			for (int i = 0; i < leftNavigator.Groups.Count; i++)
				if (leftNavigator.Groups[i].Visible == true)
					{
					leftNavigator.ActiveGroup = leftNavigator.Groups[i];
					break;
					}
			return result;
			}

		private void Print()
			{

			}
		private void PrintPreview()
			{

			}


		/// <summary>
		/// Opens the editor with no description, for a new report. The list is refreshed only if
		/// the editor reports a change.
		/// </summary>
		public void CreateReport()
			{
			CreateEditReport childWindow = new CreateEditReport();
			childWindow.Text = "Create New Report";
			childWindow.mainForm = this;
			childWindow.ReportDescription = null;
			childWindow.Init();
			childWindow.ShowDialog();

			if (childWindow.needRefreshList == true)
				{
				SaveState();
				RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex, true);
				RestoreState();

				mainWind.RefreshNavigationByReports(true);
				}
			childWindow = null;
			}

		/// <summary>
		/// Deletes the selected report from the user or shared library after confirmation, saves
		/// that library, then refreshes the grid, the navigation and the active report pad.
		/// </summary>
		public void DeleteReport()
			{			
			int row = -1;
			// Uses the active cell's row, otherwise the first selection. With neither, nothing
			// happens.
			FarPoint.Win.Spread.Cell cell = ListOfPortfolioReports.fpSpread1_Sheet1.ActiveCell;
			if(cell != null)
				row = cell.Row.Index;
			else
				{
				FarPoint.Win.Spread.Model.CellRange[] sel = ListOfPortfolioReports.fpSpread1_Sheet1.GetSelections();
				if (sel.Length == 0)
					return;
				row = sel[0].Row;
				}

			// Reads back the name value, group tag and report GUID tag that AddGroup wrote on the
			// row.
			string name = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colReportName].Value;
			string group = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colEditReport].Tag;
			string guid = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colReportName].Tag;

			DataSet dataSet = null;
			string path = null;
			switch (group)
				{
				case "User":
					{
					dataSet = setLocal;
					path	= Properties.Settings.Default.LocalPortfolioReportDir;
					}
					break;
				case "Shared":
					{
					dataSet = setShared;
					path	= Constants.ConstantsHolder.SharedPortfolioReportDir;
					}
					break;
				case "Dorvera":
					{
					// Dorvera reports cannot be deleted: with dataSet left null, both the prompt
					// and the delete are skipped. A row with no group tag matches no case and also
					// does nothing.
					dataSet = null;
					}
					break;
				}

			if (dataSet != null)
				{		
				if(MessageBox.Show("Are you sure you want to delete\n\r" + name + " report\r\n" + "from " + group + " group?", "Portfolio Monitor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
					// The library is saved only when at least one row was removed.
					int count = portfolioReportDBManager.DeleteReport(guid, dataSet, false);
					if(count > 0)
						{
						// "U" is passed for the user library and "S" for the shared one. If the
						// save fails, a message is shown, but the grid is still rebuilt from the
						// in-memory DataSet.
						if (!portfolioReportDBManager.DoSave(path, dataSet, group == "User" ? "U" : "S"))
							{
							MessageBox.Show("Operation <Update After Delete Report> failed." ,  "Portfolio Monitor" ,  MessageBoxButtons.OK  , MessageBoxIcon.Exclamation );
							}
						SaveState();

						RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex , true	);
														
						RestoreState();

						mainWind.RefreshNavigationByReports(true);

						// After the refresh, the pitch-book navigation of the active report pad is
						// rebuilt. timeOfRestoreSettings is true only during that Init and is
						// reset in finally, even if Init throws.
						Options.DoCheckPitchBooksConsistency();
						ReportPadForm form = this.mainWind.GetActiveReportPad();
						if (form != null)
							{
							try
								{
								form.timeOfRestoreSettings = true;
								form.reportPitchBookNavigationControl.Init();
								}
							finally
								{
								form.timeOfRestoreSettings = false;
								}
							}
						}
					}
				}
			}
		/// <summary>
		/// Builds a new description for the selected grid row from its tags, or returns null when
		/// nothing is selected or the row lacks the needed tags.
		/// </summary>
		private BELRIVEXReportDescription GetSelectedReportDescription()
			{
			BELRIVEXReportDescription result = null;
			int row = -1;

			FarPoint.Win.Spread.Cell cell = ListOfPortfolioReports.fpSpread1_Sheet1.ActiveCell;
			if(cell != null)
				row = cell.Row.Index;
			else
				{
				FarPoint.Win.Spread.Model.CellRange[] sel = ListOfPortfolioReports.fpSpread1_Sheet1.GetSelections();
				if (sel.Length == 0)
					return result;
				row = sel[0].Row;			
				}
			
			string group2 = null;
			string guid	  = null;
			string group3 = null;
			// A group tag that is not a string leaves group2 null, so the result is null.
			if (ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colEditReport].Tag is string)
				group2 = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colEditReport].Tag;
			if (ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colDescription].Tag != null)
				guid = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colDescription].Tag;
			// group3 receives the report GUID that AddGroup stores on the name cell.
			if (ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colReportName].Tag != null)
				group3 = (string)ListOfPortfolioReports.fpSpread1.Sheets[0].Cells[row, ListOfPortfolioReports.colReportName].Tag;
			
			DataSet dataSet = null;
			switch (group2)
				{
				case "User":
					{
					dataSet = setLocal;
					}
					break;
				case "Shared":
					{
					dataSet = setShared;
					}
					break;
				case "Dorvera":
					{
					dataSet = setDorvera;
					}
					break;
				}

			// All three values must be present. A group tag other than the three library names
			// leaves dataSet null.
			if(group3 != null && dataSet != null && group2 != null)
				result = GetReportDataDescription(group3, dataSet, group2);
			return result;
			}

		/// <summary>
		/// Finds a report by GUID in the set's ListOfReportsView table and copies its columns into
		/// a new description. Returns null when nothing matches or any read throws.
		/// </summary>
		public static BELRIVEXReportDescription GetReportDataDescription(string reportGuid, DataSet set, string groupName)
			{
			BELRIVEXReportDescription result = null;
			try
				{
				DataTable reportTable = set.Tables["ListOfReportsView"];

				// If several rows share the GUID, only the first one is used.
				DataRow[] foundReportRow = reportTable.Select(string.Format(" ReportGuid='{0}' ", reportGuid));
				if (foundReportRow.Length != 0)
					{
					result = new BELRIVEXReportDescription();
					result.reportGuid = (string)foundReportRow[0]["ReportGuid"];
					result.reportName = (string)foundReportRow[0]["ReportName"];
					// ReportTitle is not among the designer columns, so it must come from the
					// loaded data. If it is missing, the lookup throws and the catch below reports
					// it and returns null. ReportTitle, ReportDescription, the class columns and
					// ReportSettings may be DBNull and then become empty strings. ReportGuid and
					// ReportName are cast directly, so a DBNull in either also ends in the catch.
					if( !( foundReportRow[0]["ReportTitle"] is DBNull ) )
						result.reportTitle = (string)foundReportRow[0]["ReportTitle"];
					else
						result.reportTitle = string.Empty;

					result.reportDescription = foundReportRow[0]["ReportDescription"] as string ?? string.Empty;
					result.reportClassGuid = foundReportRow[0]["ReportClassGUID"] as string ?? string.Empty;
					result.reportClassName = foundReportRow[0]["ReportClassName"] as string ?? string.Empty;
					if( !( foundReportRow[0]["ReportSettings"] is DBNull ) )
						result.reportSettings = (string)foundReportRow[0]["ReportSettings"];
					else
						result.reportSettings = string.Empty;
					// A null groupName makes string.Copy throw, which the catch turns into a null
					// result.
					result.reportShareLevel = string.Copy(groupName);
					}

				}
			catch (Exception ex)
				{
				// Failures are reported with the data set's name and end with a null result, not
				// an exception.
				CommonFunctions.ExceptionReport(false, false, ex, "Create report data description: \n\r" + set.DataSetName);
				}
			return result;
			}
			



		
		/// <summary>
		/// Saves a copy of the selected report under a new name in the user or shared library, then
		/// refreshes the grid and navigation when the save succeeds.
		/// </summary>
		public void SaveReportAs()
			{
			bool success = false;
			BELRIVEXReportDescription report = GetSelectedReportDescription();
			if (report != null)
				{

				SaveAsReport childWindow = new SaveAsReport();
				try
					{
					// initName is true only while the name box is preset, and it is reset even if
					// that assignment throws.
					childWindow.initName = true;
					childWindow.textBoxReportName.Text = report.reportName;
					}
				finally
					{
					childWindow.initName = false;
					}
				childWindow.Init();
				if (childWindow.ShowDialog() == DialogResult.OK)
					{
					report.reportName = CommonFunctions.ClearInputNameForReportsAndPitchBooks( (childWindow.textBoxReportName.Text.Trim()) );
					// The copy always gets a fresh GUID, so it is added as a new report and the
					// original stays unchanged.
					report.reportGuid = CommonFunctions.GetGuidName();
					// Only "User" and "Shared" lead to a save. Any other combo text leaves success
					// false, so nothing is refreshed.
					string newLevelName = childWindow.comboBoxSaveToGroup.Text;

					bool save = false;
					
					string dir = null;
					
					if (newLevelName == "User")
						{
						dir = Properties.Settings.Default.LocalPortfolioReportDir;
						DoSave(ref success, report, ref save , dir, setLocal, "U", true);
						}

					if (newLevelName == "Shared")
						{
						dir = Constants.ConstantsHolder.SharedPortfolioReportDir;
						// A blank shared directory shows a warning and skips the save.
						if (dir.Trim().Length == 0)
							CommonFunctions.WarningAboutSharedDirectory();
						if (dir.Trim().Length > 0)
							DoSave(ref success , report, ref save , dir , setShared , "S" , true);
						}
					}
				if (success)
					{
					SaveState();

					RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex, true);
					
					RestoreState();
					
					mainWind.RefreshNavigationByReports(true);
					}
				}
			else
			{
				WarningMessage();
			}
		}

		/// <summary>
		/// Checks the name, adds or updates the report by GUID in dataSet, then writes the library
		/// to path with the type code. result is set only when the write is attempted.
		/// </summary>
		public void DoSave(ref bool result, BELRIVEXReportDescription descr, ref bool save, string path, DataSet dataSet, string type, bool withMessage)
			{										
			// If the user cancels the rename, result and save keep the values the caller passed
			// in.
			if (!CheckReportName( descr , dataSet) )
				{
				return;
				}

			save = portfolioReportDBManager.AddUpdateReportByGuid(descr, dataSet);
			if(save)
				{
				// Writing happens only after the in-memory add or update succeeded.
				result = portfolioReportDBManager.DoSave(path, dataSet, type);
				if(withMessage)
					{
					if(result)
						{
						ConfirmSave();
						}
					else
						{
						WarningSaveFailed();
						}
					}
				}
			}


		/// <summary>
		/// Loops until the report's name does not clash with another report in dataSet, offering a
		/// rename dialog each time. Returns false if the user cancels either prompt.
		/// </summary>
		public bool CheckReportName(BELRIVEXReportDescription ReportDescription, DataSet dataSet)
			{
			BELRIVEXReportDescription duplicat = null;
			
			bool succeed = false;
			
			while(!succeed)
				{
				BELRIVEXReportDescription was = portfolioReportDBManager.GetReportDescriptionByName(ReportDescription.reportName, dataSet);

				// A clash needs a different GUID and a case-insensitive name match. For example,
				// existing "Sales" with GUID A against a new "sales" with GUID B prompts, while
				// the same GUID is treated as the report itself.
				if(was != null && was.reportGuid != ReportDescription.reportGuid && string.Compare(was.reportName, ReportDescription.reportName, true) == 0)
					{
					duplicat = was;
					if(MessageBox.Show("Report with name: <" + ReportDescription.reportName + "> already exist." + "\n\r" + "Please choose another name." , 
							"Portfolio Monitor" , MessageBoxButtons.OKCancel  , MessageBoxIcon.Exclamation ) == DialogResult.OK )
						{
						SaveAsReport childWindow = new SaveAsReport();
						try
							{
							childWindow.initName = true;
							childWindow.textBoxReportName.Text = ReportDescription.reportName;
							}
						finally
							{
							childWindow.initName = false;
							}
						childWindow.Init();
						if( childWindow.ShowDialog() == DialogResult.OK )
							{
							// The new name is checked again on the next pass of the loop.
							ReportDescription.reportName = CommonFunctions.ClearInputNameForReportsAndPitchBooks( (childWindow.textBoxReportName.Text) );
							}
						else
							{
							return succeed;
							}
						}
					else
						{
						return succeed;
						}
					}
				else
					{
					if(duplicat != null && duplicat.reportGuid == ReportDescription.reportGuid)
						ReportDescription.reportGuid = CommonFunctions.GetGuidName();
					succeed = true;
					}         
				}
			return succeed;
			}

		/// <summary>
		/// Looks up a report by name in the library chosen by level. Any other level returns null.
		/// </summary>
		public BELRIVEXReportDescription GetReportDescriptionByNameAndShareLevel(string level, string name)
			{
			BELRIVEXReportDescription result = null;
			switch (level)
				{
				case "User":
					{
					result = portfolioReportDBManager.GetReportDescriptionByName(name, setLocal);
					}
					break;
				case "Shared":
					{
					result = portfolioReportDBManager.GetReportDescriptionByName(name, setShared);
					}
					break;
				case "Dorvera":
					{
					result = portfolioReportDBManager.GetReportDescriptionByName(name, setDorvera);
					}
					break;
				}
			return result;
			}



		/// <summary>
		/// Shows the modal confirmation window with a fixed success text.
		/// </summary>
		public static void ConfirmSave()
			{
			Conformation confirmWindow = new Conformation();
			confirmWindow.labelMessage.Text = "Report has been successfully saved.";
			confirmWindow.ShowDialog();
			}

		public static void WarningSaveFailed()
			{
			MessageBox.Show("Operation <SAVE Report> failed." ,  "Portfolio Monitor" ,  MessageBoxButtons.OK  , MessageBoxIcon.Exclamation );
			}

		/// <summary>
		/// Shown when an action needs a selected report and none could be read.
		/// </summary>
		private static void WarningMessage()
			{
			MessageBox.Show("Please select a Report.", "Portfolio Monitor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

		/// <summary>
		/// Holds the form size recorded when EditViewReport starts.
		/// </summary>
		private Size saveSize = Size.Empty;
		private Size initForEdit = new Size(1500, 770);

		/// <summary>
		/// Opens the selected report in the editor as a clone, then refreshes the grid and
		/// navigation only if the editor reports a change.
		/// </summary>
		public void EditViewReport()
			{
			saveSize = this.Size;
			ReportDescriptionSelected = GetSelectedReportDescription();
			if (ReportDescriptionSelected  != null)
				{
				CreateEditReport childWindow = new CreateEditReport();
                childWindow.mainForm = this;
				childWindow.ReportDescription = ReportDescriptionSelected.Clone();
				childWindow.groupName = ReportDescriptionSelected.reportShareLevel;
				// Dorvera reports open with a View title and every other library with Edit. The
				// editor receives a clone, so the selected description is not changed.
				if (ReportDescriptionSelected.reportShareLevel != "Dorvera")
					childWindow.Text = "Edit Report : <" + ReportDescriptionSelected.reportName + "> From " + ReportDescriptionSelected.reportShareLevel + " Library";
				else
					childWindow.Text = "View Report : <" + ReportDescriptionSelected.reportName + "> From " + ReportDescriptionSelected.reportShareLevel + " Library";
				childWindow.Init();
				childWindow.ShowDialog();

                if (childWindow.needRefreshList == true)
					{
					SaveState();
					RefreshListOfPortfolioReportsSortedBy(lastSortColumnIndex, true);
                    RestoreState();
					mainWind.RefreshNavigationByReports(true);
					}
				childWindow = null;
				}
			else
				{
				WarningMessage();
				}
			}

        private void PortfolioReportLibrary_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
			{
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == Keys.Escape)
                Close();
			}



        private void PortfolioReportLibrary_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
			{
			// Closing by the user is cancelled and the form only hides, or, shown modal, closes as a
			// dialog does (hidden, not disposed), which enables its owner again. The instance, its
			// loaded libraries and SelectedReportDescription therefore stay available to the caller
			// after Close, Escape or the Close button. Any other close (application exit, Windows
			// shutdown, owner closing) goes ahead.
			if (Modal || e.CloseReason != CloseReason.UserClosing)
				return;
			e.Cancel = true;
			Hide();
			}

		/// <summary>
		/// In lookup use, stores the selection and closes, leaving SelectedReportDescription for
		/// the caller. With no selection, a warning is shown and the form stays open.
		/// </summary>
		private void SetReport()
			{
			SelectedReportDescription = this.GetSelectedReportDescription();
			if (SelectedReportDescription != null)
				Close();
			else
				WarningMessage();
			}

		private void toolTip1_Draw(object sender, System.Windows.Forms.DrawToolTipEventArgs e)
			{
			// The tooltip is owner-drawn, so all its painting goes through this shared helper.
			CommonFunctions.DrawToolTip(e);			
			}

		private void buttonReturnUp_Click(object sender, EventArgs e)
			{						
			}
		/// <summary>
		/// Writes one summary XML file per library under userRootDir\Temp, with rows sorted by
		/// class name and then by report name. An empty library, or a shared library with no
		/// configured path, gets an empty file, so each file is always rewritten.
		/// </summary>
		public void ExportReportsInfo()
			{
			DateTime dateBefore = DateTime.Now;
			DataTable exportTable = null;

			DataRow[] rows = null;
			rows = dataSetUserPortfolioReportLibrary.Tables["ListOfReportsView"].Select("", " ReportClassName ASC , ReportName ASC ");
			if(rows.Length != 0)
				{
				// Clone copies only the schema, so PrepareData fills the rows.
				exportTable = rows[0].Table.Clone();
				PrepareData(rows, exportTable);
				exportTable.WriteXml(Constants.ConstantsHolder.userRootDir + "\\Temp\\userReportsInfo.xml", XmlWriteMode.IgnoreSchema);
				}
			else
				{
				System.IO.File.WriteAllText(Constants.ConstantsHolder.userRootDir + "\\Temp\\userReportsInfo.xml", ""); 
				}

			rows = dataSetDorveraPortfolioReportLibrary.Tables["ListOfReportsView"].Select("", " ReportClassName ASC , ReportName ASC ");
			if(rows.Length != 0)
				{
				exportTable = rows[0].Table.Clone();
				PrepareData(rows, exportTable);
				exportTable.WriteXml(Constants.ConstantsHolder.userRootDir + "\\Temp\\dorveraReportsInfo.xml", XmlWriteMode.IgnoreSchema);
				}
			else
				{
				System.IO.File.WriteAllText(Constants.ConstantsHolder.userRootDir + "\\Temp\\dorveraReportsInfo.xml", ""); 
				}
			
			string sharedLib = Constants.ConstantsHolder.SharedPortfolioLibrary;
			if(sharedLib.Length > 0)
				{
				rows = dataSetSharedPortfolioReportLibrary.Tables["ListOfReportsView"].Select("", " ReportClassName ASC , ReportName ASC ");
				if(rows.Length != 0)
					{
					exportTable = rows[0].Table.Clone();
					PrepareData(rows, exportTable);
					exportTable.WriteXml(Constants.ConstantsHolder.userRootDir + "\\Temp\\sharedReportsInfo.xml", XmlWriteMode.IgnoreSchema);
					}
				else
					{
					System.IO.File.WriteAllText(Constants.ConstantsHolder.userRootDir + "\\Temp\\sharedReportsInfo.xml", ""); 
					}
				}
			else
				{
				System.IO.File.WriteAllText(Constants.ConstantsHolder.userRootDir + "\\Temp\\sharedReportsInfo.xml", ""); 
				}
			TimeSpan ts = DateTime.Now - dateBefore;
			}

		/// <summary>
		/// Copies the rows into exportTable and removes the GUID, title, description, settings and
		/// class GUID columns, leaving the name, class name and any other loaded columns.
		/// </summary>
		private static void PrepareData(DataRow[] rows, DataTable exportTable)
			{
			// Notifications and constraints are suspended while the rows are imported and restored
			// by EndLoadData.
			exportTable.BeginLoadData();
			for(int i = 0; i < rows.Length; i++)
				{
				exportTable.ImportRow(rows[i]);
				}
				
			// The primary key is cleared first, because a column that is part of the key cannot be
			// removed.
			exportTable.PrimaryKey = null;
			// Iterates backwards, so removing a column does not shift the columns not yet visited.
			for(int i = exportTable.Columns.Count-1; i >= 0; i--)
				{
				switch(exportTable.Columns[i].ColumnName)
					{
					case "ReportGuid" :
						{
						exportTable.Columns.Remove("ReportGuid");
						}
						break;
					case "ReportTitle" :
						{
						exportTable.Columns.Remove("ReportTitle");
						}
						break;
					case "ReportDescription" :
						{
						exportTable.Columns.Remove("ReportDescription");
						}
						break;
					case "ReportSettings" :
						{
						exportTable.Columns.Remove("ReportSettings");
						}
						break;
					case "ReportClassGUID" :
						{
						exportTable.Columns.Remove("ReportClassGUID");
						}
						break;
					}
				}
			exportTable.EndLoadData();
			}
		}
	}
