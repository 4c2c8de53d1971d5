/*
 * Builds every navigation surface of the main form from one navigation description: side explorer
 * bars with trees, toolbar and context menus, a checkable map, a renumbered editor tree, and
 * lookups by key, guid or path. Init loads the description into navigationDoc, and most builders
 * then serialize it to XML and walk the element rows as a flat list of siblings; nesting comes
 * only from each row's level attribute, and each recursive builder returns the first row it did
 * not consume. User custom-view files (.vws) are grouped by InitLocalDictionaryOfCustomViews into
 * groupsOfLocalCustomViews. They are then turned into tree nodes or toolbar buttons with negative
 * keys, counted upward from a reserved start, and registered as actions with the parent form's
 * execute manager. Separate builders fill explorer bars from the form's index, ETF and economic
 * tables, placing groups alternately on the left and right bars.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using System.Reflection;
using System.DirectoryServices;

using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

using DorteRo.InternalTools.Navigation;
using ConstantsHolder = DorteRo.Constants.ConstantsHolder;
using CommonFunctions = DorteRo.commonManagement.CommonFunctions;
using DorteRo;
using System.Linq;


namespace DorteRo
{
	/// <summary>
	/// Holds the loaded navigation description and the custom-view bookkeeping that its builders
	/// share. parent must be set before any member that reaches the main form, and Init must run
	/// before any member that reads navigationDoc.
	/// </summary>
	public sealed class NavigationManagement
	{
		/// <summary>
		/// Navigation description loaded by Init. Its element table holds one row per menu item
		/// keyed by ind, and each row's synchronizationPath lists inds joined by '#', which
		/// GetFullReadableTitlePath resolves row by row.
		/// </summary>
		public System.Data.DataSet navigationDoc;
	

		/// <summary>
		/// Main form that supplies the data tables, the navigation mode, the execute manager, the
		/// window title and the side-navigation synchronization these builders call into.
		/// </summary>
		public commonGUI.MainForm parent;

		/// <summary>
		/// Next key for custom-view toolbar buttons. FillCustomViewsTools sets it to a negative
		/// start and ProcessFileTool increments it once per file, adding nothing once it reaches
		/// zero.
		/// </summary>
		private int nextCustomExecuteIndForTool;
		/// <summary>
		/// Next key for custom-view tree nodes. FillCustomViewsTree sets it, and both that method
		/// and FillTree's placeholder expansion pass it by reference into ProcessFile, which
		/// increments it once per file.
		/// </summary>
		private int nextCustomExecuteInd;

		/// <summary>
		/// Menu that held the 1-4 Panel placeholder when CreateToolBarLevel last ran.
		/// FillCustomViewsTools refills it on request, and CreateNavigationToolBarMenu resets it to
		/// null.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.PopupMenuTool root4Panel = null;
		/// <summary>
		/// Menu that held the Interactive placeholder on the last toolbar build, used in the same
		/// way as root4Panel.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.PopupMenuTool rootInteractive = null;
		/// <summary>
		/// Menu that held the Economic placeholder on the last toolbar build, used in the same way
		/// as root4Panel.
		/// </summary>
		private Infragistics.Win.UltraWinToolbars.PopupMenuTool rootEconomic = null;

		/// <summary>
		/// Maps a custom-view group name to the .vws file paths in it. A file can sit in several
		/// groups, None holds the ungrouped files, and InitLocalDictionaryOfCustomViews replaces
		/// the whole dictionary.
		/// </summary>
		public System.Collections.Generic.Dictionary<string, StringCollection> groupsOfLocalCustomViews = new System.Collections.Generic.Dictionary<string, StringCollection>();

		/// <summary>
		/// Конструктор.
		/// </summary>
		public NavigationManagement()
			: base()
		{
		}

		/// <summary>
		/// Loads the navigation schema from an embedded resource. The rows then come from the
		/// user-type menu file when one exists, otherwise from the embedded description named by
		/// the argument, and are finally trimmed by rights and by user name.
		/// </summary>
		public void Init(string nameOfNavigationDescription)
		{
			this.navigationDoc = new System.Data.DataSet();

			var navigationConfigReader = new NavigationConfigReader();
			
			// The schema is read first so that the later ReadXml calls, which ignore any inline
			// schema, map the data onto known tables and columns.
			Assembly assembly = Assembly.GetExecutingAssembly();
			System.IO.Stream sxd = assembly.GetManifestResourceStream("DorteRo.commonManagement.Navigation.xsd");
			this.navigationDoc.ReadXmlSchema(sxd);
			// The embedded description stream is opened up front so it is ready both when no user
			// file exists and for the fallback after a failed user-file read.
			System.IO.Stream srd = assembly.GetManifestResourceStream(nameOfNavigationDescription);

			try
			{
				// The file name combines the user type and the version part; for example, user
				// type Pro and version part 51 give ProUserMenu_51.xml in the user command folder.
				string filePath = ConstantsHolder.userCommandDir + "\\" + CommonFunctions.userType + "UserMenu_" + CommonFunctions.versionPart + ".xml";
				if (System.IO.File.Exists(filePath) )
				{
					try
					{
                        var new_do=new DataSet();
                        // If the file cannot be parsed, this read throws before navigationDoc has
                        // taken any of its rows.
                        new_do.ReadXml(filePath, XmlReadMode.IgnoreSchema);

                        this.navigationDoc.ReadXml(filePath, XmlReadMode.IgnoreSchema);	
					}
					catch (System.Exception ex)
					{
						// On any failure the error is reported and the embedded description is
						// loaded instead, so a menu is still available.
						CommonFunctions.ExceptionReport( ex, "Try Load Menu By User Type: " + filePath );
						this.navigationDoc.ReadXml(srd, XmlReadMode.IgnoreSchema);
					}
				}
				else
				{
                    this.navigationDoc.ReadXml(srd, XmlReadMode.IgnoreSchema);
                }

				// The rights and user-name corrections run on whichever source was loaded. Any
				// exception, here or while loading, is reported and leaves navigationDoc as far as
				// it got.
				CommonFunctions.CorrectNavigationByListOfRights( this.navigationDoc );
				CommonFunctions.CorrectNavigationByUserName( this.navigationDoc );
			}
			catch ( System.Exception ex )
			{
				CommonFunctions.ExceptionReport( ex, "Try Init Navigation" );
			}
			
		}

        /// <summary>
        /// Delegates to the shared rights check against this description, optionally showing the
        /// notice; the boolean result comes straight from CommonFunctions.
        /// </summary>
        public bool ShowEntitledMessageOnProhibitedActions(string key, bool showMessage)
        {
            return CommonFunctions.ShowEntitledMessageOnProhibitedActions( key,  this.navigationDoc, showMessage);
        }

		/// <summary>
		/// Builds a readable title for an action by joining the display names along its
		/// synchronization path with underscores. When no row executes itself under the action's
		/// key, a fixed label is used instead.
		/// </summary>
		public string GetFullReadableTitlePath( ActionDescription action )
		{
			string key = action.executeElementInd;

			string readableTitlePath = null;

			DataTable menu = this.navigationDoc.Tables["element"];

			// Only a row that is its own executable target qualifies. Both placeholders in the
			// filter read format argument 0, the key.
			DataRow[] rows = menu.Select( string.Format("ind='{0}' and executeElementInd='{0}'", key, key));

			if (rows.Length != 0)
			{
				string syncPath = (string)rows[0]["synchronizationPath"];
				// Example: the path 010#012#015 whose rows show Research, Charts and Price gives
				// Research_Charts_Price. Segments with no row are skipped rather than left as
				// empty parts.
				string[] nodes = syncPath.Split('#');
				for (int i = 0; i < nodes.Length; i++)
				{
					rows = menu.Select( string.Format(" ind='{0}'", nodes[i] ));
					if (rows.Length != 0)
					{
						if (readableTitlePath == null)
						{
							readableTitlePath = (string)rows[0]["displayName"];
						}
						else
						{
							readableTitlePath = readableTitlePath + "_" + (string)rows[0]["displayName"];
						}
					}
				}
			}

			if (readableTitlePath == null)
			{
				// Negative keys belong to custom views, which ProcessFile numbers from a negative
				// start. Convert.ToInt32 throws for a key that is not numeric.
				if (System.Convert.ToInt32( key ) < 0)
				{
					string layOut = action.layoutDescription;
					// A custom view whose layout file also exists in the parallel default-views
					// folder gets the default-templates label; otherwise it gets the generic
					// custom label.
					layOut = layOut.Replace("\\CustomViews\\", "\\DorveraCustomViews\\");
					if (System.IO.File.Exists(layOut))
					{
						readableTitlePath = "Custom View_Dorvera Default Templates";
					}
					else
					{
						readableTitlePath = "Custom View";
					}
				}
				else
				{
					// Any other unmatched key, e.g. 42, becomes View 42.
					readableTitlePath = "View " + key;
				}
			}

			return readableTitlePath;
		}

		/// <summary>
		/// Writes a tab-separated listing of every active, self-executing row to a fixed text file.
		/// Each line gives the category, up to three subcategory names taken from the row's
		/// synchronization path, where the row can be run from, and a note for built-in views.
		/// </summary>
		public void  CreateCrossRreference()
		{
			DataTable menu = this.navigationDoc.Tables["element"];

			DataRow[] rows = menu.Select();
			if (rows.Length != 0)
			{
				using (System.IO.StreamWriter writer = new System.IO.StreamWriter(@"c:\temp\CrossRreference.txt"))
				{
					writer.WriteLine("Category\tSubCategory 1\tSubCategory 2\tSubCategory 3\tRun From\tComment");
					for (int i = 0; i < rows.Length; i++)
					{
						// Any failure on a row, such as a DBNull column rejected by the string
						// casts, drops that row and the listing goes on.
						try
						{
							System.Text.StringBuilder line = new System.Text.StringBuilder(); 

							string active = (string)rows[i]["active"];
							string ind = (string)rows[i]["ind"];
							string executeElementInd = (string)rows[i]["executeElementInd"];
							// Only active rows that execute themselves are listed, so group and
							// folder rows are left out.
							if (active == "1" && ind == executeElementInd)
							{
								string layOut = (string)rows[i]["layoutDescription"];
								string syncPath = (string)rows[i]["synchronizationPath"];
    							string kind = (string)rows[i]["keyOfHolder"];
								string displayInSideNavigation = (string)rows[i]["displayInSideNavigation"];
								string useInCustomView = (string)rows[i]["useInCustomView"]; 
								string useInReport = (string)rows[i]["useInReport"]; 
								string hiddenElement = (string)rows[i]["hiddenElement"]; 

								// Segment 0 of the path names the category and segments 1 to 3 the
								// subcategories. Deeper segments are ignored, and a segment with
								// no row leaves its column empty.
								string[] nodes = syncPath.Split('#');

								string category = string.Empty;
								string subLev1 = string.Empty;
								string subLev2 = string.Empty;
								string subLev3 = string.Empty;


								if (nodes.Length != 0)
								{
									DataRow[] categoryRows = menu.Select( string.Format(" ind='{0}'", nodes[0] ));
									if (categoryRows.Length != 0)
									{
										if (category == string.Empty)
										{
											category = (string)categoryRows[0]["displayName"];
										}
									}
								}

								for (int j = 1; j < nodes.Length; j++)
								{
									DataRow[] levelRows = menu.Select( string.Format(" ind='{0}'", nodes[j] ));
									if (levelRows.Length != 0)
									{
										switch (j)
										{
											case 1:
												if (subLev1 == string.Empty)
												{
													subLev1 = (string)levelRows[0]["displayName"];
												}
												break;
											case 2:
												if (subLev2 == string.Empty)
												{
													subLev2 = (string)levelRows[0]["displayName"];
												}
												break;
											case 3:
												if (subLev3 == string.Empty)
												{
													subLev3 = (string)levelRows[0]["displayName"];
												}
												break;
											default:
												break;
										}
									}
								}

								// Each line has six tab-separated fields, and the run-from field
								// always holds three semicolon-terminated slots; for example, a
								// visible row usable only in reports gives Menu;;Report Designer;.
								line.Append(category + "\t");
                                line.Append(subLev1 + "\t");
								line.Append(subLev2 + "\t");
                                line.Append(subLev3 + "\t");
                                if (hiddenElement == "0")
                                {
                                    line.Append("Menu;");
                                }
                                else
                                {
                                    line.Append(";");
                                }
								if (useInCustomView == "1")
								{
									line.Append("Custom View;");
								}
								else
								{
									line.Append(";");
								}
								if (useInReport == "1")
								{
									line.Append("Report Designer;");
								}
								else
								{
									line.Append(";");
								}
								line.Append("\t");
								// The comment column is filled only when the layout path lies
								// under a fixed install folder.
								if (layOut.IndexOf(@"C:\Dorvera51\LANSARO51") != -1)
								{
									line.Append("Build-In Custom view");
								}

								writer.WriteLine(line.ToString());
							}
						}
						catch (System.Exception)
						{
						}

					}
				}
			}
		}

		/// <summary>
		/// Reports which of the four view panels are visible for the row with the given MainGuid.
		/// With no matching row, only the top-left panel is visible.
		/// </summary>
		public void GetFullViewLayout(string mainGuid, ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;

			DataTable menu = this.navigationDoc.Tables["element"];

			DataRow[] rows = menu.Select( string.Format("MainGuid='{0}' ", mainGuid) );
						
			if (rows.Length != 0)
			{
				// Each flag is true only for the exact text 1, and only the first matching row is
				// read.
				topLeft = (string)rows[0]["topLeftVisible"] == "1";
				topRight = (string)rows[0]["topRightVisible"] == "1";
				bottomLeft = (string)rows[0]["bottomLeftVisible"] == "1";
				bottomRight = (string)rows[0]["bottomRightVisible"] == "1";
			}
	
		}

		/// <summary>
		/// Finds the row whose internalParameter equals name and, unless that row is in the top
		/// view group, synchronizes the side navigation to it. When the row points at an executable
		/// row, it sets the form title, returns that row's display name and passes back its action
		/// through actionDesc.
		/// </summary>
		public string SynchronizationByDefinitionName(string name, out ActionDescription actionDesc)
		{
			actionDesc = null;

			string dispName = null;

			DataTable menu = this.navigationDoc.Tables["element"];

			DataRow[] rows = menu.Select(string.Format(" internalParameter='{0}'", name));
			if (rows.Length != 0)
			{
				string group = (string)rows[0]["groupName"];
				// Rows in the top view group do not move the side-navigation selection.
				if (string.CompareOrdinal(group, "Top View") != 0)
				{
					this.parent.DoSynchronizationWithSideNavigation( rows[0]["synchronizationPath"] );
				}
				string executeElementInd = (string)rows[0]["executeElementInd"];
				// The two reserved codes mark rows with nothing to run, so no title, name or
				// action is produced for them.
				if (executeElementInd != "000" && executeElementInd != "999" ) 
				{
					rows = menu.Select( string.Format(" ind='{0}'", executeElementInd ));
					if (rows.Length != 0)
					{ 
						this.parent.Text = string.Format("{0} - {1}",  "Dorvera Research System", (string)rows[0]["displayName"]);
						dispName = (string)rows[0]["displayName"];
                        // The action is looked up in the execute manager by the executable row's
                        // key. actionDesc stays null on every path that does not reach this line.
                        actionDesc = this.parent.executeManager.GetActionByKey( (string)rows[0]["executeElementInd"] );
					}
				}
			}

			// The caller always gets a string, which is empty when no executable row was found.
			if (dispName == null)
			{
				dispName = string.Empty;
			}

			return dispName;
		}

		/// <summary>
		/// Создание навигации в редакторе.
		/// </summary>
		public void  CreateIndexesSideNavigation(UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator)
		{
			/// Все индексы.
			DataRow[] rowsAllIndexes = this.parent.IndexesDescription.Select("", "ID ASC");

			// Splits the index table, ordered by ID, into explorer-bar groups. Each Level 0 row
			// opens a group with its own tree, placed alternately on the left and right bars
			// starting on the left, and the rows after it fill that tree.
			DataRow dr = null;
			int level = 0;

			bool toLeft = false;
			UltraExplorerBar currentNavigator = null;
			// With no index rows, both bars keep their current groups; they are cleared only when
			// there is something to show.
			if ( rowsAllIndexes.Length != 0 )
			{
				UltraExplorerBarGroup currentGroup = null;
				UltraTree currentTree = null;

				leftNavigator.Groups.Clear();
				rightNavigator.Groups.Clear();

				currentNavigator = leftNavigator;
				for ( int i = 0; i < rowsAllIndexes.Length; i++ )
				{
					dr = rowsAllIndexes[i];

					// Level is compared as text here, while FillIndexesTree parses it as a number.
					if ( (string)dr["Level"] == "0" )
					{
						// toLeft flips with each group, so groups go left, right, left and so on;
						// five groups give three on the left and two on the right.
						if ( !toLeft )
						{
							currentNavigator = leftNavigator;
							toLeft = true;
						}
						else
						{
							currentNavigator = rightNavigator;
							toLeft = false;
						}
                        
						currentGroup = new UltraExplorerBarGroup( (string)dr["Name"]);
						currentGroup.Text = (string)dr["Name"];
						currentGroup.Settings.Style = GroupStyle.Office2003;
						currentTree = new UltraTree();

						currentNavigator.Groups.Add(currentGroup);
						currentGroup.Container.Controls.Add(currentTree);
						currentTree.Dock = DockStyle.Fill;

						currentTree.FullRowSelect = true;
						currentTree.HideSelection = false;
						currentTree.ShowRootLines = false;
						currentTree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
						currentTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
					}
					else
					{
						// A non-zero row that comes before any Level 0 row has no tree and is
						// passed over.
						if (currentTree != null)
						{
							// FillIndexesTree returns the index of the last row it used, so this
							// loop's own increment lands on the next Level 0 row. For levels
							// 0,1,2,1,0 it takes rows 1 to 3 and returns 3, and row 4 then opens
							// the next group.
							i = FillIndexesTree(currentTree, rowsAllIndexes, i);
							currentTree.ExpandAll( ExpandAllType.Always);
						}
					}

				}
			}

		}

		/// <summary>
		/// Adds rows from indexRows onward to the tree until a Level 0 row or the end. Level 1 rows
		/// become top nodes and deeper rows become children of the latest Level 1 node; each node
		/// is keyed by ID and tagged with its row.
		/// </summary>
		private int  FillIndexesTree(UltraTree tree, DataRow[] rows, int indexRows)
		{
			UltraTreeNode mainFolder = null;
			UltraTreeNode subFolder = null;
			int level = 0;

			DataRow dr = null;
			// Заполним название
			int i = indexRows;
			for (; i < rows.Length; i++)
			{
				dr = rows[i];

				level = System.Convert.ToInt32( dr["Level"] );

				if ( level == 0 )
				{
					// Stepping back one row hands the Level 0 row to the caller's loop instead of
					// consuming it here.
					i--;
					break;
				}

				if ( level == 1 )
				{
					mainFolder = new UltraTreeNode( System.Convert.ToString( dr["ID"] ) , (string)dr["Name"] );
					mainFolder.Tag = dr;
					tree.Nodes.Add( mainFolder );
				}
				else
				{
					// A deeper row needs a Level 1 row before it in the same group, because it
					// attaches to mainFolder. All deeper levels land at the same depth under that
					// node.
					subFolder = new UltraTreeNode( System.Convert.ToString( dr["ID"] ) , (string)dr["Name"] );
					subFolder.Tag = dr;
					mainFolder.Nodes.Add( subFolder );
				}


			}

			// Equals rows.Length when the table ran out, which ends the caller's loop.
			return i;
		}

		/// <summary>
		/// Создание навигации в редакторе.
		/// </summary>
		public void  CreateETFSideNavigation(UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator)
		{
			/// Все Stock.
			DataRow[] rowsAll = this.parent.dataTableETF.Select("", "ETFCategory ASC, Company ASC");

			// Groups the ETF table, sorted by category and then company, into explorer-bar groups
			// by the first part of each category, alternating left and right bars. The deeper
			// category parts become tree folders, with one leaf per fund.
			DataRow dr = null;
			int level = 0;

			bool toLeft = false;
			UltraExplorerBar currentNavigator = null;

			// Переменные, ассоциированные с уровнем в дереве
			string prevETFCategoryFull = null;
			// The prev values hold the category parts of the row that last opened a folder chain,
			// and the next values hold those of the row being read. Comparing the two tells when a
			// new group or folder starts.
			string prevLev0 = null;
			string prevLev1 = null;
			string prevLev2 = null;
			string prevLev3 = null;
			int prevLevelsCount = 0;

			string nextETFCategoryFull = null;
			string nextLev0 = null;
			string nextLev1 = null;
			string nextLev2 = null;
			string nextLev3 = null;
			int nextLevelsCount = 0;

			// Category parts are separated by " + "; for example, Equity + US + Large Cap splits
			// into three levels.
			string[] separators = { " + " };

			if ( rowsAll.Length != 0 )		
			{
				UltraExplorerBarGroup currentGroup = null;
				UltraTree currentTree = null;

				leftNavigator.Groups.Clear();
				rightNavigator.Groups.Clear();

				currentNavigator = leftNavigator;
				for ( int i = 0; i < rowsAll.Length; i++ )
				{
					dr = rowsAll[i];

					InitLevel(dr, ref nextETFCategoryFull, ref nextLev0, ref nextLev1, ref nextLev2, ref nextLev3,
						ref nextLevelsCount, separators);
					// A change in the first part starts a new group. prev is set from this row
					// first, so the fill below treats the row as continuing its headings and
					// creates the missing folders through its null checks.
					if ( nextLev0 != prevLev0)
					{							
						InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3,
							ref prevLevelsCount, separators);
						if ( !toLeft )
						{
							currentNavigator = leftNavigator;
							toLeft = true;
						}
						else
						{
							currentNavigator = rightNavigator;
							toLeft = false;
						}

						// A first part that contains a run of six dashes is shown as the Undefined
						// group.
						if ( nextLev0.IndexOf("------") != -1 )
						{
							currentGroup = new UltraExplorerBarGroup( "Undefined" );
							currentGroup.Text = "Undefined";
						}
						else
						{
							currentGroup = new UltraExplorerBarGroup( nextLev0 );
							currentGroup.Text = nextLev0;
						}
						currentGroup.Settings.Style = GroupStyle.Office2003;
						currentTree = new UltraTree();

						currentNavigator.Groups.Add(currentGroup);
						
						currentGroup.Container.Controls.Add(currentTree);
						currentTree.Dock = DockStyle.Fill;

						currentTree.FullRowSelect = true;
						currentTree.HideSelection = false;
						currentTree.ShowRootLines = false;
						currentTree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
						currentTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;

						if (currentTree != null)
						{
							// FillETFTree returns the last row it consumed, so the outer loop's
							// increment resumes at the first row whose first part differs.
							i = FillETFTree(currentTree, rowsAll, i, separators, 
								ref nextETFCategoryFull, ref nextLev0, ref nextLev1, ref nextLev2, ref nextLev3,
								ref nextLevelsCount, ref prevETFCategoryFull, 
								ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3, ref prevLevelsCount);
							currentTree.ExpandAll( ExpandAllType.Always);
						}
					}
					else 
					{
						if (currentTree != null)
						{
							i = FillETFTree(currentTree, rowsAll, i, separators, 
								ref nextETFCategoryFull, ref nextLev0, ref nextLev1, ref nextLev2, ref nextLev3,
								ref nextLevelsCount, ref prevETFCategoryFull, 
								ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3, ref prevLevelsCount);
							currentTree.ExpandAll( ExpandAllType.Always);
						}
					}

				}
			}
		}

		/// <summary>
		/// Picks a fixed color for a group name from the first of ten case-insensitive substrings
		/// it contains, tested in the order below. For example, Fixed Income Equity gets the equity
		/// color because that test comes first, and a name with none of the substrings gets
		/// Color.Empty.
		/// </summary>
		private System.Drawing.Color GetBackColor(string groupName)
		{
			System.Drawing.Color result = System.Drawing.Color.Empty;
			System.Drawing.Color colorAssetAllocation = Color.FromArgb(182, 200, 121);
			System.Drawing.Color colorCurrencyStrategies = Color.FromArgb(128, 255, 159);
			System.Drawing.Color colorFixedIncome = Color.FromArgb(210, 166, 166);
			System.Drawing.Color colorCommodities = Color.FromArgb(174, 174, 255);
			System.Drawing.Color colorBearMarket = Color.FromArgb(243, 156, 53);
			System.Drawing.Color colorBalanced = Color.FromArgb(200, 200, 128);
			System.Drawing.Color colorLongShortHedgedStrategies = Color.FromArgb(253, 235, 213);
			System.Drawing.Color colorMiscellaneous = Color.FromArgb(152, 203, 203);
			System.Drawing.Color colorVolatility = Color.FromArgb(255, 206, 206);
			System.Drawing.Color colorUndefined = Color.FromArgb(236, 217, 255);



			if (groupName.IndexOf("EQUITY",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorAssetAllocation;
			}
			else if (groupName.IndexOf("CURRENCY",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorCurrencyStrategies;
			}
			else if (groupName.IndexOf("FIXED INCOME",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorFixedIncome;
			}
			else if (groupName.IndexOf("COMMODITY",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorCommodities;
			}
			else if (groupName.IndexOf("BEAR MARKET",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorBearMarket;
			}
			else if (groupName.IndexOf("BALANCED",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorBalanced;
			}
			else if (groupName.IndexOf("LONG SHORT",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorLongShortHedgedStrategies;
			}
			else if (groupName.IndexOf("MISCELLANEOUS",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorMiscellaneous;
			}
			else if (groupName.IndexOf("VIX",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorVolatility;
			}
			else if (groupName.IndexOf("UNDEFINED",System.StringComparison.OrdinalIgnoreCase) != -1)
			{
				result = colorUndefined;
			}


			return result;		
			
			
		}

		/// <summary>
		/// Splits a row's ETFCategory on the separators into up to four level strings, clears the
		/// unused deeper ones and reports the part count. With five or more parts, the level
		/// strings keep their old values while LevelsCount still shows the real count.
		/// </summary>
		private static void InitLevel(DataRow line, ref string ETFCategoryFull, ref string Lev0, ref string Lev1, 
			ref string Lev2, ref string Lev3, ref int LevelsCount, string[] separators)
		{
			string[] nodes = null;
	
			ETFCategoryFull = (string) line["ETFCategory"];

			nodes = ETFCategoryFull.Split(separators, StringSplitOptions.None);
			LevelsCount = nodes.Length;
			switch (nodes.Length)
			{
				case 1:
					Lev0 = string.Copy(nodes[0]);
					Lev1 = null;
					Lev2 = null;
					Lev3 = null;
					break;
				case 2:
					Lev0 = string.Copy(nodes[0]);
					Lev1 = string.Copy(nodes[1]);
					Lev2 = null;
					Lev3 = null;
					break;
				case 3:
					Lev0 = string.Copy(nodes[0]);
					Lev1 = string.Copy(nodes[1]);
					Lev2 = string.Copy(nodes[2]);
					Lev3 = null;
					break;
				case 4:
					Lev0 = string.Copy(nodes[0]);
					Lev1 = string.Copy(nodes[1]);
					Lev2 = string.Copy(nodes[2]);
					Lev3 = string.Copy(nodes[3]);
					break;
				default:
					break;
			}

			return;
		}

		/// <summary>
		/// Adds rows from indexRows onward to one group's tree until the category's first part
		/// changes, steps back one row there and returns the last row consumed. A one-part category
		/// puts the company directly at the root. Two to four parts build folder nodes for parts 2
		/// to 4, with the fund as a leaf labeled Company (Ticker). node0 to node2 hold the current
		/// folder at each depth across iterations, and prev is updated whenever a new folder chain
		/// starts.
		/// </summary>
		private int FillETFTree(UltraTree tree, 
								DataRow[] rows, 
								int indexRows, 
								string [] separators,
								ref string nextETFCategoryFull, 
								ref string nextLev0, 
								ref string nextLev1,
								ref string nextLev2, 
								ref string nextLev3, 
								ref int nextLevelsCount,
								ref string prevETFCategoryFull, 
								ref string prevLev0, 
								ref string prevLev1,
								ref string prevLev2, 
								ref string prevLev3, 
								ref int prevLevelsCount)
		{
			// Ветви по уровням
			UltraTreeNode node0 = null;
			UltraTreeNode node1 = null;
			UltraTreeNode node2 = null;
			UltraTreeNode node3 = null;
					
			DataRow dr = null;
			
			// Заполним название
			int i = indexRows;
			for (; i < rows.Length; i++)
			{
				dr = rows[i];
				InitLevel(dr, ref nextETFCategoryFull, ref nextLev0, ref nextLev1, ref nextLev2, ref nextLev3,
					ref nextLevelsCount, separators);

				if ( nextLev0 != prevLev0 )
				{
					i--;
					break;
				}

				switch (nextLevelsCount)
				{
					case 1:
						InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3,
							ref prevLevelsCount, separators);
						// Keys use the row's position in the sorted array, with root, rootOne and
						// rootTwo suffixes for folders, so folder and leaf keys in one tree
						// differ; for example, row 7 opening all three folders gives 7root,
						// 7rootOne, 7rootTwo and 7.
						node0 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] );
						node0.Tag = dr;
						tree.Nodes.Add(node0);
						break;
					case 2:
						// A new second part starts a fresh top folder; the same second part adds
						// the fund under the current one.
						if (nextLev1 != prevLev1)
						{
							InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3,
								ref prevLevelsCount, separators);
							node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
							node0.Tag = dr;
							tree.Nodes.Add(node0);

							// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
							node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
							node3.Tag = dr;
							node0.Nodes.Add(node3);
						}
						else 
						{
							// This branch also handles the group's first row, where prev was
							// already set from that row, so node0 may not exist yet.
							if (node0 == null)
							{
								node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
								node0.Tag = dr;
								tree.Nodes.Add(node0);
							}

							// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
							node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
							node3.Tag = dr;
							node0.Nodes.Add(node3);
						}
						break;
					case 3:
						if (nextLev2 != prevLev2)
						{
							// Same second part but a new third part: a new middle folder goes
							// under the existing top folder, which is created first if it is
							// missing.
							if (nextLev1 == prevLev1)
							{
								InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3,
									ref prevLevelsCount, separators);
								node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
								node1.Tag = dr;
								if (node0 == null)
								{
									node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
									node0.Tag = dr;
									tree.Nodes.Add(node0);
								}
								node0.Nodes.Add(node1);

								// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
								node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
								node3.Tag = dr;
								node1.Nodes.Add(node3);

							}
							else
							{
								// Both the second and the third parts changed, so a whole new top
								// and middle folder chain is started.
								InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3,
									ref prevLevelsCount, separators);
								node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
								node0.Tag = dr;
								tree.Nodes.Add(node0);
							
								node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
								node1.Tag = dr;
								node0.Nodes.Add(node1);

								// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
								node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
								node3.Tag = dr;
								node1.Nodes.Add(node3);
							}
						}
						else
						{
							if (node1 == null)
							{
								node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
								node1.Tag = dr;
								if (node0 == null)
								{
									node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
									node0.Tag = dr;
									tree.Nodes.Add(node0);
								}
								node0.Nodes.Add(node1);
							}

							// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
							node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
							node3.Tag = dr;
							node1.Nodes.Add(node3);
						}
						break;
					case 4:
						if (nextLev3 != prevLev3)
						{
							// The comparisons are taken before InitLevel overwrites prev. sameLev2
							// also requires the second part to match, so a change higher up always
							// rebuilds from that depth down.
							bool sameLev1 = nextLev1 == prevLev1;
							bool sameLev2 = sameLev1 && nextLev2 == prevLev2;
							InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3, 
								ref prevLevelsCount, separators);
							if (sameLev2)
							{
								node2 = new UltraTreeNode( System.Convert.ToString( i ) + "rootTwo" , nextLev3 );
								node2.Tag = dr;
								if (node1 == null)
								{
									node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
									node1.Tag = dr;
									if (node0 == null)
									{
										node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
										node0.Tag = dr;
										tree.Nodes.Add(node0);
									}
									node0.Nodes.Add(node1);
								}
								node1.Nodes.Add(node2);

								// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
								node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
								node3.Tag = dr;
								node2.Nodes.Add(node3);
							}
							else
							{
								InitLevel(dr, ref prevETFCategoryFull, ref prevLev0, ref prevLev1, ref prevLev2, ref prevLev3, 
									ref prevLevelsCount, separators);
								// Only the third and fourth parts changed, so new middle and
								// deepest folders are added under the current top folder.
								if (sameLev1)
								{
									node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
									node1.Tag = dr;
									if (node0 == null)
									{
										node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
										node0.Tag = dr;
										tree.Nodes.Add(node0);
									}
									node0.Nodes.Add(node1);
									node2 = new UltraTreeNode( System.Convert.ToString( i ) + "rootTwo" , nextLev3 );
									node2.Tag = dr;
									node1.Nodes.Add(node2);

									// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
									node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
									node3.Tag = dr;
									node2.Nodes.Add(node3);
								}
								else
								{
									// The second part changed as well, so a full new chain of
									// three folders is built.
									node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
									node0.Tag = dr;
									tree.Nodes.Add(node0);
									node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
									node1.Tag = dr;
									node0.Nodes.Add(node1);
									node2 = new UltraTreeNode( System.Convert.ToString( i ) + "rootTwo" , nextLev3 );
									node2.Tag = dr;
									node1.Nodes.Add(node2);

									// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
									node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
									node3.Tag = dr;
									node2.Nodes.Add(node3);

								}
							}
						}
							// other rows is the same
						else
						{
							// Same full category as the previous row: the fund joins the current
							// deepest folder, and any missing folders are created first.
							if (node2 == null)
							{
								node2 = new UltraTreeNode( System.Convert.ToString( i ) + "rootTwo" , nextLev3 );
								node2.Tag = dr;
								if (node1 == null)
								{
									node1 = new UltraTreeNode( System.Convert.ToString( i ) + "rootOne" , nextLev2 );
									node1.Tag = dr;
									if (node0 == null)
									{
										node0 = new UltraTreeNode( System.Convert.ToString( i ) + "root" , nextLev1 );
										node0.Tag = dr;
										tree.Nodes.Add(node0);
									}
									node0.Nodes.Add(node1);
								}
								node1.Nodes.Add(node2);
							}
							// Добавим вершину последнего уровня (Двойное имя - чтобы можно было показать и ticker
							node3 = new UltraTreeNode( System.Convert.ToString( i ) , (string)dr["Company"] + " (" + (string)dr["Ticker"] + ")" );
							node3.Tag = dr;
							node2.Nodes.Add(node3);
						}
						break;
					// A category with more than four parts adds no node.
					default:
						break;
				}
			}

			return i;
		}

		/// <summary>
		/// Создание навигации в редакторе.
		/// </summary>
		public void  CreateEconomicOvlSideNavigation(UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator)
		{
			// Lays out the economic overlay table, sorted by category and then display name, as
			// one explorer-bar group per category on alternating left and right bars, each holding
			// a flat list of nodes.
			DataRow[] rows = this.parent.EconomicOvl.Select("", "Category ASC, DisplayName ASC");

			DataRow dr = null;
			int level = 0;

			bool toLeft = false;
			UltraExplorerBar currentNavigator = null;
			if ( rows.Length != 0 )
			{
				UltraExplorerBarGroup currentGroup = null;
				UltraTree currentTree = null;

				leftNavigator.Groups.Clear();
				rightNavigator.Groups.Clear();

				currentNavigator = leftNavigator;

				string category = string.Empty;
				// The starting value 0 makes the first row open a group, unless its category is
				// the text 0.
				string previousCategory = "0";

				for ( int i = 0; i < rows.Length; i++ )
				{
					dr = rows[i];

					category = (string)dr["Category"];
					if (string.CompareOrdinal(category, previousCategory) != 0)
					{
						previousCategory = category;

						if ( !toLeft )
						{
							currentNavigator = leftNavigator;
							toLeft = true;
						}
						else
						{
							currentNavigator = rightNavigator;
							toLeft = false;
						}
                        
						currentGroup = new UltraExplorerBarGroup( (string)dr["Category"]);
						currentGroup.Text = (string)dr["Category"];
						currentGroup.Settings.Style = GroupStyle.Office2003;
						currentTree = new UltraTree();

						currentNavigator.Groups.Add(currentGroup);
						currentGroup.Container.Controls.Add(currentTree);
						currentTree.Dock = DockStyle.Fill;

						currentTree.FullRowSelect = true;
						currentTree.HideSelection = false;
						currentTree.ShowRootLines = false;
						currentTree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
						currentTree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
					}
					if (currentTree != null)
					{
						// The fill consumes the whole category and returns its last row, so each
						// category is filled once and the next iteration starts at a new category.
						i = FillEconomicOvlTree(currentTree, rows, i, previousCategory);
						currentTree.ExpandAll( ExpandAllType.Always);
					}
				}
			}
		}

		/// <summary>
		/// Adds one node per row from indexRows onward while the category equals previousCategory.
		/// Each node is keyed by the row's ticker column, labeled with its display name and tagged
		/// with the row. Returns the last matching row index, or rows.Length at the end.
		/// </summary>
		private int  FillEconomicOvlTree(UltraTree tree, DataRow[] rows, int indexRows, string previousCategory)
		{
			UltraTreeNode mainFolder = null;
			string category = string.Empty;

			DataRow dr = null;
			// Заполним название
			int i = indexRows;
			for (; i < rows.Length; i++)
			{
				dr = rows[i];

				category = (string)dr["Category"];

				if (string.CompareOrdinal(category, previousCategory) != 0)
				{
					i--;
					break;
				}

				mainFolder = new UltraTreeNode( System.Convert.ToString( dr["DorveraTicker"] ) , (string)dr["DisplayName"] );
				mainFolder.Tag = dr;
				tree.Nodes.Add( mainFolder );

			}

			return i;
		}

		/// <summary>
		/// Создание навигации в редакторе.
		/// </summary>
		public void  CreateSideNavigation(UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator, 
			bool all, 
			bool customDesigner, bool ReportDesigner, bool chartBook,
			bool onlyCustomViews
			)
		{
			// Builds the side navigation from the description. Each top-level row goes to
			// CreateSideGroup, which consumes its sibling groups and their subtrees and returns
			// where to continue. The flags select the caller (custom view designer, report
			// designer or chart book), whether rows hidden from side navigation are shown (all),
			// and whether only the first group is built (onlyCustomViews).
			if (this.navigationDoc != null)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				// Round-tripping through XML lets the builders walk the rows in document order as
				// siblings and read their columns as attributes.
				doc.LoadXml(this.navigationDoc.GetXml());

                leftNavigator.Groups.Clear();

				// FirstChild is the dataset element, and its first child is the first row.
				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				while (root != null)
				{
                    // Without a right bar, every group goes to the left one.
                    if (rightNavigator != null && root != null)
                    {
                        root = CreateSideGroup(leftNavigator.Groups, rightNavigator.Groups, root, all, customDesigner, ReportDesigner, chartBook, onlyCustomViews);
                    }
                    else
                    {
                        root = CreateSideGroup(leftNavigator.Groups, null, root, all, customDesigner, ReportDesigner, chartBook, onlyCustomViews);
                    }
				}
			}
		}

		/// <summary>
		/// Tells whether a row is enabled for the form's current ticker mode. In the designers the
		/// row is always enabled; otherwise the attribute for the current mode must be 1, and a
		/// missing attribute counts as enabled only in stock mode. A row without attributes, or any
		/// mode not listed, is enabled.
		/// </summary>
		private bool  CheckByNavigationMode(XmlAttributeCollection xac, bool customDesigner, bool ReportDesigner)
		{
			bool active = true;

			if (customDesigner || ReportDesigner)
			{
				return active;
			}

			XmlAttribute xa = null;
			if (xac != null && xac.Count != 0)
			{
				switch (this.parent.navigationMode)
				{
					case commonGUI.MainForm.NavigationMode.StockTickers:
						xa = (XmlAttribute)xac.GetNamedItem("activeForCompany");
						active = (xa == null) || (xa.Value == "1" ? true : false);
						break;
					case commonGUI.MainForm.NavigationMode.MFTickers:
						xa = (XmlAttribute)xac.GetNamedItem("activeForMF");
						active = (xa == null) ? false : (xa.Value == "1" ? true : false);
						break;
					case commonGUI.MainForm.NavigationMode.ETFTickers:
						xa = (XmlAttribute)xac.GetNamedItem("activeForETF");
						active = (xa == null) ? false : (xa.Value == "1" ? true : false);
						break;
					case commonGUI.MainForm.NavigationMode.Composites:
						xa = (XmlAttribute)xac.GetNamedItem("activeForComposite");
						active = (xa == null) ? false : (xa.Value == "1" ? true : false);
						break;
					default:
						break;
				}
			}

			return active;
		}

		/// <summary>
		/// Создает верхнюю группу.
		/// </summary>
		/// <param name="groups"></param>
		/// <param name="node"></param>
		/// <param name="all"></param>
		/// <returns></returns>
		private XmlNode CreateSideGroup(UltraExplorerBarGroupsCollection lgroups, UltraExplorerBarGroupsCollection rgroups,  XmlNode node, bool all, bool customDesigner, bool ReportDesigner, bool chartBook, bool onlyCustomViews)
		{
			// Creates the explorer-bar group for one row, fills its tree from the deeper rows that
			// follow, and recursively creates the following same-level groups. The two bar
			// collections are swapped on each recursive call, so groups alternate sides. Returns
			// the first row it did not consume: null after a shallower row or the end, or the
			// attribute-less row that stopped it.
			int level = -1;
			int currlevel = -1;
			string activeForHolder = null;

			string displayName = null;
			string ind = null;
			string executeElementInd = null;
			string kind = null;

			UltraExplorerBarGroup root = null;
			UltraTree tree = null;

			Infragistics.Win.Appearance appearance = null;

			bool isCustomViews = false;

			XmlAttributeCollection xac = node.Attributes;
			if (xac != null && xac.Count != 0)
			{
				XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
				activeForHolder = (xa == null) ? "1" : xa.Value;
				// Attributes read through the indexer must exist on the row; a missing one makes
				// .Value throw.
				kind = (string)xac["kind"].Value;

				activeForHolder = CorrectActiveByCaller(customDesigner, activeForHolder, xac, ReportDesigner, chartBook);

				// The custom views group is recognized by either spelling of its group name.
				isCustomViews = string.CompareOrdinal(xac["groupName"].Value, "CustomViews") == 0
					|| string.CompareOrdinal((string)xac["groupName"].Value, "Custom Views") == 0;

				currlevel = Convert.ToInt32((string)xac["level"].Value);

				displayName = (string)xac["displayName"].Value;
				// This one group title is shortened for the side bar.
				if (displayName == "Financial Statements")
				{
					displayName = "Financials";
				}
				ind = (string)xac["ind"].Value;

        

				root = new UltraExplorerBarGroup(ind);
				root.Text = displayName;
				root.Tag = new  NavigationElement(node, null);
				
                root.Settings.Style = GroupStyle.Office2003;

				// The custom views group is visible only if a .vws file exists anywhere under the
				// user's custom views folder, subfolders included.
				if (isCustomViews)
				{
					string folderCustomViews = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);
					string[] entriesCustomViews = System.IO.Directory.Exists(folderCustomViews)
						? System.IO.Directory.GetFiles(folderCustomViews, "*.vws", System.IO.SearchOption.AllDirectories)
						: new string[0];
					root.Visible = entriesCustomViews.Length != 0;
				}

				executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
				// Groups with no executable target (blank or 000) get a gray header.
				if (executeElementInd.Length == 0 || executeElementInd == "000" )
				{					
					appearance = new Infragistics.Win.Appearance();
					appearance.ForeColor = System.Drawing.Color.Gray;
					root.Settings.AppearancesSmall.HeaderAppearance = appearance;
				}

				tree = new UltraTree();
			
				string displayInSideNavigation = null;
				// Custom designer mode shows every group regardless of displayInSideNavigation,
				// but never the custom views group itself.
				if (!customDesigner)
				{
					displayInSideNavigation = (((string)xac["displayInSideNavigation"].Value).Trim());
				}
				else
				{
					displayInSideNavigation = "1";
				}
				if (customDesigner && isCustomViews)
				{
					;				
				}
				else
				{
					if (activeForHolder == "1"  )
					{
						if (displayInSideNavigation == "1" || all )
						{
							// The custom views group is put first unless all groups are being
							// shown.
							if (isCustomViews && !all)
							{
								lgroups.Insert(0, root);
							}
							else
							{
								lgroups.Add(root);
							}
							
							root.Container.Controls.Add(tree);
						
							tree.Dock = DockStyle.Fill;

							tree.FullRowSelect = true;
							tree.HideSelection = false;
							tree.ShowRootLines = false;
							tree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
							tree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
						}
					}
				}
			}

            // Outside the custom designer, the custom views group's tree is filled from the user's
            // files, even when the group was not added to a bar.
            if (isCustomViews && !customDesigner)
            {
                FillCustomViewsTree(tree.Nodes, false);
            }

			XmlNode xn = null;
            // With onlyCustomViews, no following rows are read and null is returned, so
            // CreateSideNavigation stops after the first top-level row.
            if (!onlyCustomViews)
            {
				xn = node.NextSibling;
				while (xn != null)
				{
					xac = xn.Attributes;
					if (xac == null || xac.Count == 0)
					{
						break;
					}
					level = Convert.ToInt32((string)xac["level"].Value);
					if (level == currlevel)
					{
						ind = (string)xac["ind"].Value;
						// The next group goes to the other bar, except after the custom views
						// group or when there is no right bar; in those cases it stays on this
						// side.
						if (rgroups != null && !isCustomViews)
						{
							xn = CreateSideGroup(rgroups, lgroups, xn, all, customDesigner, ReportDesigner, chartBook, false);
						}
						else
						{
							xn = CreateSideGroup(lgroups, rgroups, xn, all, customDesigner, ReportDesigner, chartBook, false);
						}
					}
					else if (level > currlevel)
					{
						// Deeper rows fill this group's tree, and FillTree returns the first row
						// it did not take.
						xn = FillTree(tree.Nodes, xn, all, customDesigner, ReportDesigner, chartBook);
					}
					else
					{
						xn = null;
					}
				}
			}

			if (tree != null)
			{
				tree.ExpandAll( Infragistics.Win.UltraWinTree.ExpandAllType.Always );
			}

            // In all mode, every group is collapsed after building.
            if (all)
            {
                lgroups.CollapseAll();
                if (rgroups != null)
                {
                    rgroups.CollapseAll();
                }
            }

            return xn ;
		}

		/// <summary>
		/// Builds groups for rows whose synchronizationPath starts with byStartPath, using a
		/// case-insensitive text prefix. With newGroup, it creates a group for node and for each
		/// same-level matching sibling. Without it, it adds node's subtree to the tree in the first
		/// existing group and stops after that one subtree.
		/// </summary>
		private XmlNode CreateSideGroupByPath(UltraExplorerBarGroupsCollection lgroups, XmlNode node, string byStartPath, bool withAllChilds, bool customDesigner, bool newGroup)
		{
			// Fixed to true, so groups are always appended, FillTreeLocal receives true as its all
			// flag (displayInSideNavigation then does not filter), and the groups are collapsed at
			// the end.
			bool isCustomViews = true;

			int level = -1;
			int currlevel = -1;

			string displayName = null;
			string ind = null;
			string synchronizationPath = null;
			string executeElementInd = null;
			string kind = null;

			UltraExplorerBarGroup root = null;
			UltraTree tree = null;
		
			Infragistics.Win.Appearance appearance = null;

			bool isCustomView = false;

			XmlAttributeCollection xac = node.Attributes;
			if (xac != null && xac.Count != 0 )
			{
				kind = (string)xac["kind"].Value;
				if (newGroup)
				{
					isCustomView = string.CompareOrdinal(xac["groupName"].Value, "CustomViews") == 0
						|| string.CompareOrdinal((string)xac["groupName"].Value, "Custom Views") == 0;

					currlevel = Convert.ToInt32((string)xac["level"].Value);

					displayName = (string)xac["displayName"].Value;
					ind = (string)xac["ind"].Value;
					synchronizationPath = (string)xac["synchronizationPath"].Value;

					if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
					{
						// A non-matching row returns null, which stops the caller's scan.
						return null;
					}

					{
						root = new UltraExplorerBarGroup(ind);
						root.Tag = new  NavigationElement(node, null);
						root.Text = displayName;
						root.Settings.Style = GroupStyle.Office2003;

						executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
						if (executeElementInd.Length == 0 || executeElementInd == "000" )
						{					
							appearance = new Infragistics.Win.Appearance();
							appearance.ForeColor = System.Drawing.Color.Gray;
							root.Settings.AppearancesSmall.HeaderAppearance = appearance;
						}

						tree = new UltraTree();

						if (isCustomView && !isCustomViews)
						{
							lgroups.Insert(0, root);
						}
						else
						{
							lgroups.Add(root);
						}

						root.Container.Controls.Add(tree);
						
						tree.Dock = DockStyle.Fill;

						tree.FullRowSelect = true;
						tree.HideSelection = false;
						tree.ShowRootLines = false;
						tree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
						tree.ScrollBounds = Infragistics.Win.UltraWinTree.ScrollBounds.ScrollToFill;
					}
				}
				else
				{
					// When newGroup is false, the first group must already hold a tree as its
					// first control; a first control that is not a tree makes the method return
					// null.
					if (lgroups.Count > 0 && lgroups[0].Container.Controls.Count > 0)
					{
						tree = lgroups[0].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;

						if (tree == null)
						{
							return null;
						}
					}

				}
			}
			
			XmlNode xn = null;
			if (!newGroup)
			{
				// When an existing group is reused, node itself is the subtree's root. currlevel
				// stays -1, so node is treated as a deeper row and filled.
				xn = node;
			}
			else
			{
				xn = node.NextSibling;
			}

			while (xn != null)
			{
				xac = xn.Attributes;
				if (xac == null || xac.Count == 0)
				{
					break;
				}
				level = Convert.ToInt32((string)xac["level"].Value);
				if (level == currlevel)
				{
					synchronizationPath = (string)xac["synchronizationPath"].Value;
					// A same-level sibling outside the path ends the scan; one inside it gets its
					// own group.
					if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
					{
						xn = null;
					}
					else
					{
						xn = CreateSideGroupByPath(lgroups, xn, byStartPath,withAllChilds, customDesigner, newGroup);
					}
				}
				else if (level > currlevel)
				{
					xn = FillTreeLocal(tree.Nodes, xn, isCustomViews, byStartPath, withAllChilds, customDesigner);
					// Without newGroup, only the one subtree is added.
					if (!newGroup)
					{
						xn = null;
					}
				}
				else
				{
					xn = null;
				}
			}

			if (tree != null)
			{
				tree.ExpandAll( Infragistics.Win.UltraWinTree.ExpandAllType.Always );
			}

			if (isCustomViews)
			{
				lgroups.CollapseAll();
			}

			return xn ;
		}

		/// <summary>
		/// Returns the display name of the first top-level row whose synchronizationPath starts
		/// with byStartPath (case-insensitive), or a fixed default label when none does.
		/// </summary>
		public string GetToolTipForLocalExplorer(string byStartPath)
		{
			string toolTip = "Local Explorer...";

			if (this.navigationDoc != null)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this.navigationDoc.GetXml());

				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				string synchronizationPath = null;

				while (root != null)
				{
					XmlAttributeCollection xac = root.Attributes;
					if (xac != null && xac.Count != 0)
					{

						synchronizationPath = (string)xac["synchronizationPath"].Value;


						if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) == 0)
						{
							toolTip = (string)xac["displayName"].Value;
							root = null;
						}
						else
						{
							root = root.NextSibling;
						}
					}
				}
			}

			return toolTip;
		}

		/// <summary>
		/// Clears and rebuilds the left bar for the first row whose path starts with byStartPath.
		/// With clearGroup false, it instead adds that row's subtree to the bar's existing first
		/// group; clearGroup is also passed on as CreateSideGroupByPath's newGroup flag.
		/// </summary>
		public void CreateLocalNavigationByPath(UltraExplorerBar leftNavigator, string byStartPath, bool withChilds, bool customDesigner, bool clearGroup = true)
		{
			if (this.navigationDoc != null)
			{
				if (clearGroup)
				{
					leftNavigator.Groups.Clear();
				}

				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this.navigationDoc.GetXml());

				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				string synchronizationPath = null;

				while (root != null)
				{
					XmlAttributeCollection xac = root.Attributes;
					if (xac.Count != 0)
					{
						synchronizationPath = (string)xac["synchronizationPath"].Value;


						// Only the first matching row is used; CreateSideGroupByPath walks its
						// siblings and subtree from there.
						if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) == 0)
						{
							CreateSideGroupByPath(leftNavigator.Groups, root,byStartPath,withChilds, customDesigner, clearGroup);
							root = null;
						}
						else
						{
							root = root.NextSibling;
						}
					}
				}
			}
		}

		/// <summary>
		/// Создает навигацию для настраеваемого просмотра.
		/// </summary>
		/// <param name="treeNodes"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private XmlNode FillTree(TreeNodesCollection treeNodes, XmlNode node, bool all, bool customDesigner, bool ReportDesigner, bool chartBook)
		{
			// Adds node and its same-level siblings, with their deeper rows, to treeNodes, and
			// stops at a shallower row, an attribute-less row or the end, returning that row. A
			// row is added only if it is active after CorrectActiveByCaller, not hidden (the
			// designers treat every row as visible), and shown in side navigation unless all is
			// set. Added rows with nothing to run, or disabled for the ticker mode, are shown
			// gray.
			int level = 0;
			int currLevel = 0;
			string active = null;

			string displayName = null;
			string ind = null;
			string executeElementInd = null;
			string hidden = null;

			UltraTreeNode root = null;

			Infragistics.Win.Appearance appearance = null;
			Override overr = null;

			bool ins = false;

			XmlAttributeCollection xac = node.Attributes;

			XmlNode xn = null;
			// An element that is not inserted returns the first row after its deeper rows, which
			// are left out with it.
			if (xac.Count != 0)
			{
				XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
				active = (xa == null) ? "1" : xa.Value;

				active = CorrectActiveByCaller(customDesigner, active, xac, ReportDesigner, chartBook);

				currLevel = Convert.ToInt32((string)xac["level"].Value);

				if (!customDesigner && !ReportDesigner)
				{
					hidden = (string) xac["hiddenElement"].Value;
				}
				else
				{
					hidden = "0";
				}
				// Example: a row with active 1, hiddenElement 0 and displayInSideNavigation 0 is
				// left out unless all is true.
				ins = (active == "1") && (hidden == "0") && 
					(((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

				if (ins)
				{
					displayName = (string)xac["displayName"].Value;
					ind = (string)xac["ind"].Value;

					root = new UltraTreeNode(ind, displayName);
					executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
					if (executeElementInd.Length == 0 || executeElementInd == "000" || !this.CheckByNavigationMode(xac, customDesigner, ReportDesigner))
					{
						overr = new Override();
						appearance = new Infragistics.Win.Appearance();
						appearance.ForeColor = System.Drawing.Color.Gray;
						overr.NodeAppearance = appearance;
						root.Override = overr;
					}
					root.Tag = new NavigationElement(node, null);

					treeNodes.Add(root);
				}
			}

			xn = node.NextSibling;

			// первая подлежащая вставке строка.
			if (!ins)
			{
				while (xac.Count != 0 && xn != null && xn.Attributes.Count != 0 && Convert.ToInt32(xn.Attributes["level"].Value) > currLevel)
				{
					xn = xn.NextSibling;
				}
				return xn;
			}

			while (xn != null)
			{
				xac = xn.Attributes;
				if (xac.Count == 0)
				{
					break;
				}
				level = Convert.ToInt32((string)xac["level"].Value);
				if (level == currLevel)
				{
					XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
					active = (xa == null) ? "1" : xa.Value;

					active = CorrectActiveByCaller(customDesigner, active, xac, ReportDesigner, chartBook);

					if (!customDesigner && !ReportDesigner)
					{
						hidden = (string) xac["hiddenElement"].Value;
					}
					else
					{
						hidden = "0";
					}
					ins = (active == "1") && (hidden == "0") && 
						(((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

					if (ins)
					{
						displayName = (string)xac["displayName"].Value;
						ind = (string)xac["ind"].Value;

						root = new UltraTreeNode(ind,displayName);

						executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
						if (executeElementInd.Length == 0 || executeElementInd == "000" || !this.CheckByNavigationMode(xac, customDesigner, ReportDesigner))
						{
							overr = new Override();
							appearance = new Infragistics.Win.Appearance();
							appearance.ForeColor = System.Drawing.Color.Gray;
							overr.NodeAppearance = appearance;
							root.Override = overr;
						}
						root.Tag = new NavigationElement(xn, null);

						treeNodes.Add(root);
					}
					else
					{
						#region  Custom Views

						// A same-level row that is not shown may be a placeholder whose display
						// name marks where a user custom-view group is expanded. Each file in that
						// group becomes one node, numbered from the shared nextCustomExecuteInd
						// counter.
						string displayNameHolder = (string)xac["displayName"].Value;
						StringCollection entries ;
						switch (displayNameHolder)
						{
							case "PlaceHolderForUser4Panel":
								if (this.groupsOfLocalCustomViews.ContainsKey("1-4 Panel"))
								{
									StringCollection sc4panel = this.groupsOfLocalCustomViews["1-4 Panel"];
									foreach (string  s in sc4panel)
									{
										this.ProcessFile(s, treeNodes, ref this.nextCustomExecuteInd, true);
									}
								}

								break;
							case "PlaceHolderForUserInteractive":
								if (this.groupsOfLocalCustomViews.ContainsKey("Interactive"))
								{
									StringCollection scInteractive = this.groupsOfLocalCustomViews["Interactive"];
									foreach (string  s in scInteractive)
									{
										this.ProcessFile(s, treeNodes, ref this.nextCustomExecuteInd, true);
									}
								}
								break;

							case "PlaceHolderForUserEconomic":
                                // The economic group's paths are copied into a separate collection
                                // before its nodes are built.
                                entries = new StringCollection();
                                if (this.groupsOfLocalCustomViews.ContainsKey("Economic"))
								{

                                    StringCollection scEconomic = this.groupsOfLocalCustomViews["Economic"];
									foreach (string s in scEconomic)
									{
                                        entries.Add(s);
    								}
								}

                                foreach (string s in entries)
                                {
                                    this.ProcessFile(s, treeNodes, ref this.nextCustomExecuteInd, true);
                                }


							break;

							default:
								break;
						}


						#endregion
					}

					// Every same-level row, shown or not, advances the scan by one sibling.
					xn = xn.NextSibling;
				}
				else if (level > currLevel)
				{
					// Deeper rows become children of the last inserted node. The rows under a
					// same-level row that was not inserted are skipped one at a time.
					xn = ins ? FillTree(root.Nodes, xn, all, customDesigner, ReportDesigner, chartBook) : xn.NextSibling;
				}
				else
				{
					break;
				}
			}

			return xn;
		}

		/// <summary>
		/// Narrows a row's active flag for the custom view designer, the report designer and the
		/// chart book. A fixed set of display names, holder keys containing Starter and two group
		/// names are switched off, and each mode that is set then requires its own usage attribute
		/// (useInCustomView, useInReport or useInChartBook) to be 1, a missing one counting as 0.
		/// Outside these modes, the flag passes through unchanged.
		/// </summary>
		private static string CorrectActiveByCaller(bool customDesigner, string active, XmlAttributeCollection xac, bool ReportDesigner, bool chartBook)
		{
			if (customDesigner || ReportDesigner || chartBook)
			{
				if (active == "1")
				{
					string displayName = xac["displayName"].Value;

					if (string.CompareOrdinal(displayName, "Create New Custom View") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(displayName, "Custom Views Manager") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(displayName, "Home Page") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(displayName, "Digest Reports") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(displayName, "Common") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(displayName, "MF") == 0)
					{
						active = "0";
					}

					string activeForHolder = xac["keyOfHolder"].Value;
					if (activeForHolder.IndexOf("Starter", StringComparison.OrdinalIgnoreCase) != -1)
					{
						active = "0";
					}

					string groupName = xac["groupName"].Value;

					if (string.CompareOrdinal(groupName, "Industry/ETF/Index Analysis") == 0)
					{
						active = "0";
					}
					if (string.CompareOrdinal(groupName, "AlertPreferences") == 0)
					{
						active = "0";
					}
				}

				// The checks chain: with customDesigner and ReportDesigner both set, a row must
				// pass both usage attributes, so useInCustomView 1 with no useInReport ends as 0.
				if (active == "1" )
				{
					if (customDesigner)
					{
						XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("useInCustomView");
						active = (xa == null) ? "0" : xa.Value;
					}
				}

				if (active == "1" )
				{
					if (ReportDesigner)
					{
						XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("useInReport");
						active = (xa == null) ? "0" : xa.Value;
					}
				}

				if (active == "1" )
				{
					if (chartBook)
					{
						XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("useInChartBook");
						active = (xa == null) ? "0" : xa.Value;
					}
				}

			}

			return active;
		}

		/// <summary>
		/// Variant of FillTree limited to rows under byStartPath. The report and chart-book rules
		/// are off, hiddenElement is always honored, and deeper rows are added through FillTree
		/// only when withAllChilds is set and the last same-level row was shown. A row outside the
		/// path returns null at once, which ends the caller's scan.
		/// </summary>
		private XmlNode FillTreeLocal(TreeNodesCollection treeNodes, XmlNode node, bool all, string byStartPath, bool withAllChilds, bool customDesigner)
		{
			int level = 0;
			int currLevel = 0;
			string active = null;

			string displayName = null;
			string ind = null;
			string executeElementInd = null;
			string hidden = null;
			string synchronizationPath = null;

			UltraTreeNode root = null;

			Infragistics.Win.Appearance appearance = null;
			Override overr = null;

			bool ins = false;

			XmlNode xn = null;
			XmlAttributeCollection xac = node.Attributes;

			if (xac.Count != 0)
			{
				synchronizationPath = (string)xac["synchronizationPath"].Value;
				if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
				{
					return null;
				}

				currLevel = Convert.ToInt32((string)xac["level"].Value);

				XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
				active = (xa == null) ? "1" : xa.Value;

				active = CorrectActiveByCaller(customDesigner, active, xac, false, false);

				hidden = (string) xac["hiddenElement"].Value;

				ins = (active == "1") && (hidden == "0") && 
					(((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

				if (ins)
				{
					displayName = (string)xac["displayName"].Value;
					ind = (string)xac["ind"].Value;

					root = new UltraTreeNode(ind, displayName);
					executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
					if (executeElementInd.Length == 0 || executeElementInd == "000" || !this.CheckByNavigationMode(xac, customDesigner, false))
					{
						overr = new Override();
						appearance = new Infragistics.Win.Appearance();
						appearance.ForeColor = System.Drawing.Color.Gray;
						overr.NodeAppearance = appearance;
						root.Override = overr;
					}
					root.Tag = new NavigationElement(node, null);

					treeNodes.Add(root);
				}
			}

			xn = node.NextSibling;

			// первая подлежащая вставке строка.
			if (!ins)
			{
				while (xac.Count != 0 && xn != null && xn.Attributes.Count != 0 && Convert.ToInt32(xn.Attributes["level"].Value) > currLevel)
				{
					xn = xn.NextSibling;
				}
				return xn;
			}

			while (xn != null)
			{
				xac = xn.Attributes;
				if (xac.Count == 0)
				{
					break;
				}

				synchronizationPath = (string)xac["synchronizationPath"].Value;
				if (synchronizationPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
				{
					return null;
				}

				level = Convert.ToInt32((string)xac["level"].Value);
				if (level == currLevel)
				{
					XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
					active = (xa == null) ? "1" : xa.Value;

					active = CorrectActiveByCaller(customDesigner, active, xac, false, false);

					hidden = (string) xac["hiddenElement"].Value;
					ins = (active == "1") && (hidden == "0") && 
						(((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

					if (ins)
					{
						displayName = (string)xac["displayName"].Value;
						ind = (string)xac["ind"].Value;

						root = new UltraTreeNode(ind,displayName);

						executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
						if (executeElementInd.Length == 0 || executeElementInd == "000" || !this.CheckByNavigationMode(xac, customDesigner, false))
						{
							overr = new Override();
							appearance = new Infragistics.Win.Appearance();
							appearance.ForeColor = System.Drawing.Color.Gray;
							overr.NodeAppearance = appearance;
							root.Override = overr;
						}
						root.Tag = new NavigationElement(xn, null);

						treeNodes.Add(root);
					}
					xn = xn.NextSibling;
				}
				else if (level > currLevel)
				{
					// Without withAllChilds, or under a row that was not shown, deeper rows are
					// stepped over one at a time.
					if (withAllChilds && ins)
					{
						xn = FillTree(root.Nodes, xn, all, customDesigner, false, false);
					}
					else
					{
						xn = xn.NextSibling;
					}
				}
				else
				{
					break;
				}
			}

			return xn;
		}

		/// <summary>
		/// Searches the top-level rows in order for the first exact, ordinal mainGUID match and
		/// returns it as a tree node tagged with its XML row. The node is grayed when the row has
		/// nothing to run; the ticker mode is not checked here. Returns null when no row matches.
		/// </summary>
		public UltraTreeNode  CreateNodeByGuid(string mainGUID)
		{
			UltraTreeNode result = null;
			NavigationElement ne = null;

			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(this.navigationDoc.GetXml());

			System.Xml.XmlNode root = doc.FirstChild;

			root = root.FirstChild;

			string guid = null;

			while (root != null)
			{
				XmlAttributeCollection xac = root.Attributes;

				if (xac.Count != 0)
				{
					guid = (string)xac["mainGUID"].Value;


					if (string.CompareOrdinal(guid, mainGUID) == 0 )
					{
						string displayName = null;
						string ind = null;
						string executeElementInd = null;
						Override overr = null;
						Infragistics.Win.Appearance appearance = null;

						displayName = (string)xac["displayName"].Value;
						ind = (string)xac["ind"].Value;

						result = new UltraTreeNode(ind, displayName);
						executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
						if (executeElementInd.Length == 0 || executeElementInd == "000")
						{
							overr = new Override();
							appearance = new Infragistics.Win.Appearance();
							appearance.ForeColor = System.Drawing.Color.Gray;
							overr.NodeAppearance = appearance;
							result.Override = overr;
						}
						ne = new NavigationElement(root, null) ;
						result.Tag = ne;

						break;
					}
					else
					{
						root = root.NextSibling;
					}

				}
				else
				{
					root = root.NextSibling;
				}
			}

			return result;
		}

		/// <summary>
		/// Same search as CreateNodeByGuid, returning only the wrapped XML row, or null.
		/// </summary>
		public NavigationElement CreateNavigationElementByGuid(string mainGUID)
		{
			NavigationElement result = null;

			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(this.navigationDoc.GetXml());

			System.Xml.XmlNode root = doc.FirstChild;

			root = root.FirstChild;

			string guid = null;

			while (root != null)
			{
				XmlAttributeCollection xac = root.Attributes;

				if (xac.Count != 0)
				{
					guid = (string)xac["mainGUID"].Value;


					if (string.CompareOrdinal(guid, mainGUID) == 0 )
					{
						result = new NavigationElement(root, null) ;
						
						break;
					}
					else
					{
						root = root.NextSibling;
					}

				}
				else
				{
					root = root.NextSibling;
				}
			}

			return result;
		}

		/// <summary>
		/// Collects, as tabs, the active rows at the same depth under peersRootPath. A row
		/// qualifies when its synchronizationPath is exactly selfPathLength characters long and
		/// starts with peersRootPath. Returns null rather than an empty array when none qualify.
		/// </summary>
		public UltraTab[] GetPeers(string peersRootPath, int selfPathLength)
		{
			string active = null;
			UltraTab utab = null;

			ArrayList peers = new ArrayList(10);

			if (this.navigationDoc != null)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this.navigationDoc.GetXml());

				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				string synchronizationPath = null;

				for (;root != null; root = root.NextSibling)
				{
					XmlAttributeCollection xac = root.Attributes;
					if (xac.Count != 0)
					{
						synchronizationPath = (string)xac["synchronizationPath"].Value;

						// Example: peersRootPath 010# with length 7 takes 010#012 and 010#015 but
						// not 010 or 010#012#020. Equal length means equal depth only while every
						// ind has the same width.
						if (synchronizationPath.Length == selfPathLength && synchronizationPath.IndexOf(peersRootPath, 0, StringComparison.OrdinalIgnoreCase) == 0)
						{
							xac = root.Attributes;

							if (xac.Count != 0)
							{
								XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
								active = (xa == null) ? "1" : xa.Value;
								if (active == "1")
								{
									utab = new UltraTab();
									utab.Key = (string)xac["ind"].Value;
									utab.ToolTipText = (string)xac["displayName"].Value;

									string newText = null;

									// Only five display names get short tab text, matched
									// character for character as written; any other name leaves
									// Text null, and the full name goes in the tooltip.
									switch (xac["displayName"].Value)
									{
										case "Technical":
											newText = "Technical";
											break;
										case "Performance":
											newText = "Performance";
											break;
										case "Fundamental History":
											newText = "Fundamental";
											break;
										case "Valuation History ":
											newText = "Valuation";
											break;
										case "Relative Price/Relative Fundamentals":
											newText = "Relative";
											break;
									}

									utab.Text = newText;

									utab.ToolTipText = (string)xac["displayName"].Value;

									peers.Add(utab);
								}
							}
	
						}
					}

				}
			}

			if (peers.Count > 0)
			{
				UltraTab[] resultPeers = new UltraTab[peers.Count];
				for (int i = 0; i < peers.Count; i++)
				{
					resultPeers[i] = ((UltraTab)(peers[i]));
				}

				return resultPeers;
			}

			return null;
		}
		/// <summary>
		/// Построение записей для кастомных элементов.
		/// </summary>
        public void InitLocalDictionaryOfCustomViews()
        {
            // Rebuilds groupsOfLocalCustomViews from the .vws files directly in the user's custom
            // views folder, without reading subfolders, and keeps the navigation group list in the
            // application settings in step with it. Each file joins every group
            // CollectListOfGroups finds in it, or None when it names none.
            this.groupsOfLocalCustomViews = new Dictionary<string, StringCollection>();

            string folder = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);
            string[] entries = null;
            if (Directory.Exists(folder))
            {
                entries = Directory.GetFiles(folder, "*.vws", SearchOption.TopDirectoryOnly);
            }

			// With no files, the dictionary stays empty and the settings are not saved.
			if (entries != null && entries.Length != 0)
			{
				foreach (string path in entries)
				{
					// The whole file is read as text, and its groups are found by a plain text
					// search.
					string all = System.IO.File.ReadAllText(path);
					StringCollection groups = CollectListOfGroups(all);

                    // A file that still names the old default-views group is rewritten on disk
                    // with the default-templates name, and the old name is dropped from the
                    // settings list.
                    if (groups.Contains("Dorvera Default Views"))
                    {
                        groups.Remove("Dorvera Default Views");
                        groups.Add("Dorvera Default Templates");
                        all = all.Replace("Dorvera Default Views", "Dorvera Default Templates");

                        System.IO.File.WriteAllText(path, all);
                    }

					if (AdditionalServices.Default.ListOfNavigationGroups.Contains("Dorvera Default Views"))
					{
						AdditionalServices.Default.ListOfNavigationGroups.Remove("Dorvera Default Views");
						AdditionalServices.Default.Save();
					}

					foreach (string s in groups)
					{
						string ont = s;
						// The Shared group is never recorded. NONE in any letter case is stored as
						// None, so such files join the ungrouped ones.
						if (string.Compare("Shared", ont, true) != 0)
						{
							if (string.Compare("NONE", ont, true) == 0)
							{
								ont = "None";
							}

							if (!this.groupsOfLocalCustomViews.ContainsKey(ont))
							{
								StringCollection strc = new StringCollection();
								this.groupsOfLocalCustomViews.Add(ont, strc);
							}

							// Each path is kept once per group, even if it is scanned again.
							if (!this.groupsOfLocalCustomViews[ont].Contains(path))
							{
								this.groupsOfLocalCustomViews[ont].Add(path);
							}

							if (!AdditionalServices.Default.ListOfNavigationGroups.Contains(ont))
							{
								AdditionalServices.Default.ListOfNavigationGroups.Add(ont);
							}
						}
					}

				}

				// The default-templates group is kept out of the settings list, which is saved
				// once after all files are processed.
				if (AdditionalServices.Default.ListOfNavigationGroups.Contains("Dorvera Default Templates"))
				{
					AdditionalServices.Default.ListOfNavigationGroups.Remove("Dorvera Default Templates");
				}

				AdditionalServices.Default.Save();
			}
        }

        /// <summary>
        /// Returns the distinct groups named by a file's NavGroup1= to NavGroup5= entries, or just
        /// None when it names none. None is seeded first, and each missing entry also reads as
        /// None, so the duplicate checks keep a single copy; None is removed once a real group is
        /// present, and an upper-case NONE value is dropped. Example: NavGroup1 Economic and
        /// NavGroup2 Interactive give None, Economic, Interactive, then Economic, Interactive.
        /// </summary>
        public StringCollection CollectListOfGroups(string all)
        {
            var result = new StringCollection();
	
            string targetGroup = "None";

            result.Add(targetGroup);

            targetGroup = GetNavigationGroup(all, "NavGroup1=");
            // The duplicate checks are case-sensitive, so groups that differ only in case are both
            // kept.
            if (!result.Contains(targetGroup))
            {
                result.Add(targetGroup);
            }
            targetGroup = GetNavigationGroup(all, "NavGroup2=");
            if (!result.Contains(targetGroup))
            {
                result.Add(targetGroup);
            }

            targetGroup = GetNavigationGroup(all, "NavGroup3=");
            if (!result.Contains(targetGroup))
            {
                result.Add(targetGroup);
            }

            targetGroup = GetNavigationGroup(all, "NavGroup4=");
            if (!result.Contains(targetGroup))
            {
                result.Add(targetGroup);
            }
            targetGroup = GetNavigationGroup(all, "NavGroup5=");
            if (!result.Contains(targetGroup))
            {
                result.Add(targetGroup);
            }

            if (result.Contains("NONE"))
            {
                result.Remove("NONE");
            }

            if (result.Count > 1)
            {
                result.Remove("None");
            }

            return result;
        }

        /// <summary>
        /// Returns the quoted value after searchName, found case-insensitively, or None when the
        /// key or the closing quote is missing. The value starts 11 characters after the key's
        /// start: the 10-character key plus one more. For example, with NavGroup1="Economic"
        /// beginning at 100, reading starts at 111 and ends before the next quote, giving Economic.
        /// </summary>
        private string GetNavigationGroup(string all, string searchName)
        {
            string result = "None";

            int navGrInd = all.IndexOf(searchName, StringComparison.CurrentCultureIgnoreCase);
            if (navGrInd != -1)
            {
                int navGrIndEnd = all.IndexOf('"', navGrInd + 11);
                if (navGrIndEnd != -1)
                {
                    result = all.Substring(navGrInd + 11, navGrIndEnd - (navGrInd + 11));
                }
            }

            return result;
        }


		/// <summary>
		/// Построение записей для кастомных элементов.
		/// </summary>
        public void FillCustomViewsTools(UltraToolbarsManager mainToolBar, PopupMenuTool root, bool fill4PanelGroup, bool fillInteractiveGroup, bool fillEconomicGroup)
        {
            #region  Clear Old
            // Rebuilds a custom views popup menu. Old tools are removed first; then buttons for
            // the two command files, a Shared submenu, one submenu per group in a fixed order, and
            // the ungrouped files are added. When asked, the placeholder menus recorded by
            // CreateToolBarLevel are refilled with their groups.
            ToolBase tool0 = null;
            ToolBase tool1 = null;
            // Walks backwards so removals do not shift the tools still to visit. Each submenu's
            // children are removed from the toolbar manager before the submenu itself.
            for (int i = root.Tools.Count - 1; i >= 0; i--)
            {
                tool0 = root.Tools[i];
                if (tool0 is PopupMenuTool)
                {
                    for (int j = ((PopupMenuTool)tool0).Tools.Count - 1; j >= 0; j--)
                    {
                        tool1 = ((PopupMenuTool)tool0).Tools[j];

                        int ind = mainToolBar.Tools.IndexOf(tool1.Key);
                        mainToolBar.Tools.RemoveAt(ind);

                        tool1 = null;
                    }
                }
                mainToolBar.Tools.Remove(tool0);
                tool0 = null;
            }
            #endregion

            #region Подготовительные шаги

            string sharedFolder = null;
			if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				sharedFolder = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea + "\\SharedCustomViews";
			}

            string folderCustomViews = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);

			string[] entriesCustomViews = null;
			string[] entriesSharedCustomViews = null;
			if (Directory.Exists(folderCustomViews))
			{
				entriesCustomViews = Directory.GetFiles(folderCustomViews, "*.vws", SearchOption.TopDirectoryOnly);
			}
			if (sharedFolder != null)
			{
                if (Directory.Exists(sharedFolder))
				{
					entriesSharedCustomViews = Directory.GetFiles(sharedFolder, "*.vws", SearchOption.TopDirectoryOnly);
				}
			}

			// Keys are reserved below zero: the local files, plus 2 for the command files, plus
			// every grouped entry again (a file in two groups takes two keys), plus the shared
			// files, plus 6. Example: 5 files, Economic 2, Interactive 1 and 3 shared give
			// 5+2+3=10 and a start of -(10+3+6)=-19, so keys run -019, -018 and so on.
			int totalCustomViews = entriesCustomViews != null && entriesCustomViews.Length != 0 ? entriesCustomViews.Length + 2 : 2;
			int totalShared = entriesSharedCustomViews != null && entriesSharedCustomViews.Length != 0 ? entriesSharedCustomViews.Length : 0;

			foreach (KeyValuePair<string, StringCollection> kvp in this.groupsOfLocalCustomViews)
			{
				if (kvp.Key != "None")
				{
                    totalCustomViews += this.groupsOfLocalCustomViews[kvp.Key].Count;
				}
			}

            this.nextCustomExecuteIndForTool = -(totalCustomViews + totalShared + 6);

            #endregion

            #region  Create Common Blocks
            // The two command files live in the user command folder and always come first.
            ProcessFileTool(DorteRo.Constants.ConstantsHolder.userCommandDir + "\\CreateNewCustomView.vws", mainToolBar, root, true, false);
            ProcessFileTool(DorteRo.Constants.ConstantsHolder.userCommandDir + "\\CustomViewsManager.vws", mainToolBar, root, true, false);

			if (totalShared > 0)
			{
				// Shared files go under their own submenu and are read directly from the shared
				// folder, not from the dictionary.
				ProcessCustomViewDirectoryTool(sharedFolder, "Shared", mainToolBar, root);
			}

			if (totalCustomViews > 0)
			{
                var _1_4Panel=new Dictionary<string, StringCollection>();
                    var interactive=new Dictionary<string, StringCollection>();
                    var economic=new Dictionary<string, StringCollection>();
                    var dorveraDefault = new Dictionary<string, StringCollection>();
                    var rest = new Dictionary<string, StringCollection>();
                    StringCollection ungrouped = null;

                    // Groups are sorted into buckets so they appear as 1-4 Panel, Interactive,
                    // Economic, the remaining groups alphabetically, default templates, and
                    // finally the ungrouped files sorted by path.
                    foreach (KeyValuePair<string, StringCollection> kvp in this.groupsOfLocalCustomViews)
                    {
                        if (kvp.Key != "None")
                        {
                            switch (kvp.Key)
                            {
                                case "1-4 Panel":
                                    _1_4Panel.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Interactive":
                                    interactive.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Economic":
                                    economic.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Dorvera Default Templates":
                                    dorveraDefault.Add(kvp.Key, kvp.Value);
                                    break;

                                default:
                                    rest.Add(kvp.Key, kvp.Value);
                                    break;
                            }
                        }
                        else
                        {
                            ungrouped = kvp.Value;
                        }
                    }

                    // A separator comes before the first of the three fixed groups, before the
                    // first other group, before default templates and before the first ungrouped
                    // file.
                    bool first = true;
                    foreach (KeyValuePair<string, StringCollection> kvp in _1_4Panel)
                    {
                        this.ProcessCustomViewDirectoryGroupTool("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, mainToolBar, root, first);
                        first = false;
                    }
                    foreach (KeyValuePair<string, StringCollection> kvp in interactive)
                    {
                        this.ProcessCustomViewDirectoryGroupTool("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, mainToolBar, root, first);
                        first = false;
                    }
                    foreach (KeyValuePair<string, StringCollection> kvp in economic)
                    {
                        this.ProcessCustomViewDirectoryGroupTool("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, mainToolBar, root, first);
                        first = false;
                    }
                    bool firstRest = true;
                    if (rest.Keys.Count > 0)
                    {
                        string[] keys = new string[rest.Keys.Count];
                        rest.Keys.CopyTo(keys, 0);
                        System.Array.Sort(keys);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            this.ProcessCustomViewDirectoryGroupTool("MainRoot_" + keys[i], keys[i], rest[keys[i]], mainToolBar, root, firstRest);
                            firstRest = false;
                        }
                    }
                    first = true;
                    foreach (KeyValuePair<string, StringCollection> kvp in dorveraDefault)
                    {
                        this.ProcessCustomViewDirectoryGroupTool("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, mainToolBar, root, first);
                        first = false;
                    }

                    bool firstUngrouped = true;
                    if (this.groupsOfLocalCustomViews.ContainsKey("None"))
                    {
                        ungrouped = this.groupsOfLocalCustomViews["None"];
                        if (ungrouped.Count > 0)
                        {
                            string[] paths = new string[ungrouped.Count];
                            ungrouped.CopyTo(paths, 0);
                            System.Array.Sort(paths);
                            for (int i = 0; i < paths.Length; i++)
                            {
                                this.ProcessFileTool(paths[i], mainToolBar, root, false, firstUngrouped);
                                firstUngrouped = false;
                            }
                        }

                    }

                #region Если надо - разложим кастом в зарезервированные группы  

                // The placeholder menus are refilled only when the caller asks and
                // CreateToolBarLevel has recorded them.
                if (fill4PanelGroup && this.root4Panel != null)
                {
                    this.FillIndependendGroup(mainToolBar, root4Panel, _1_4Panel);
                }
                if (fillInteractiveGroup && this.rootInteractive != null)
                {
                    this.FillIndependendGroup(mainToolBar, rootInteractive, interactive);
                }
                if (fillEconomicGroup && this.rootEconomic != null)
                {
                    this.FillIndependendGroup(mainToolBar, rootEconomic, economic);
                }

                #endregion
			}

			#endregion
		}

        /// <summary>
        /// Replaces the custom entries of a placeholder menu. Tools whose key parses to a negative
        /// number are removed from the manager while the others stay, then each path of the given
        /// groups is added as a button, the first one after a separator. Every tool key in the menu
        /// must be numeric, or Convert.ToInt32 throws.
        /// </summary>
        private void FillIndependendGroup(UltraToolbarsManager mainToolBar, PopupMenuTool root,     Dictionary<string, StringCollection>  groupsOfCustomViews)
        {
            ToolBase tool0 = null;
            for (int i = root.Tools.Count - 1; i >= 0; i--)
            {
                tool0 = root.Tools[i];
                int nextInd=System.Convert.ToInt32( tool0.Key);
                if (nextInd < 0)
                {
                    mainToolBar.Tools.Remove(tool0);
                    tool0 = null;
                }

            }
            bool first = true;
            foreach (KeyValuePair<string, StringCollection> kvp in groupsOfCustomViews)
            {
                StringCollection sc = kvp.Value;
                foreach (string path in sc)
                {
                    this.ProcessFileTool(path, mainToolBar, root, true, first);
                    first = false;
                }
            }
        }

		/// <summary>
		/// Adds a submenu captioned name for the .vws files directly in targetDirectory, replacing
		/// any tool with the same key, and removes it again when no button was added. The key is
		/// the path without its drive root and separators; for example, D:\Share\SharedCustomViews
		/// gives ShareSharedCustomViews.
		/// </summary>
		private void ProcessCustomViewDirectoryTool(string targetDirectory, string name, UltraToolbarsManager mainToolBar, PopupMenuTool root)
		{
			string dispName = null;
			PopupMenuTool myPopupMenuTool = null;

			string path = targetDirectory.Replace(System.IO.Directory.GetDirectoryRoot(targetDirectory), "");
			dispName = path.Replace(Path.DirectorySeparatorChar.ToString(), "");

			if (mainToolBar.Tools.Exists(dispName))
			{
				mainToolBar.Tools.RemoveAt(mainToolBar.Tools.IndexOf(dispName));
			}
			myPopupMenuTool = new PopupMenuTool(dispName);

			myPopupMenuTool.DropDownArrowStyle = DropDownArrowStyle.HotTracking;

			mainToolBar.Tools.Add(myPopupMenuTool);
			
			mainToolBar.Tools[dispName].SharedProps.Caption = name;

			myPopupMenuTool.InstanceProps.IsFirstInGroup = true;

			myPopupMenuTool.SharedProps.ToolTipText = name;
			mainToolBar.Tools[dispName].SharedProps.ToolTipText = name;

			root.Tools.AddTool(dispName);

			string[] entries = System.IO.Directory.GetFiles(targetDirectory, "*.vws", SearchOption.TopDirectoryOnly );
			foreach (string  s in entries)
			{
				this.ProcessFileTool(s, mainToolBar, myPopupMenuTool, false, false);
			}
			if (myPopupMenuTool.Tools.Count == 0)
			{
				mainToolBar.Tools.Remove(myPopupMenuTool);
				myPopupMenuTool = null;
			}
		}

		/// <summary>
		/// Same as ProcessCustomViewDirectoryTool, but for one group's listed files, sorted by
		/// path, under the key mainKey and with an optional separator.
		/// </summary>
		private void ProcessCustomViewDirectoryGroupTool(string mainKey, string name, StringCollection fileEntries, UltraToolbarsManager mainToolBar, PopupMenuTool root, bool addSeparator)
		{
			string dispName = null;
			PopupMenuTool myPopupMenuTool = null;

            dispName = mainKey;
			if (mainToolBar.Tools.Exists(dispName))
			{
				mainToolBar.Tools.RemoveAt(mainToolBar.Tools.IndexOf(dispName));
			}
			myPopupMenuTool = new PopupMenuTool(dispName);

			myPopupMenuTool.DropDownArrowStyle = DropDownArrowStyle.HotTracking;

			mainToolBar.Tools.Add(myPopupMenuTool);

			if (addSeparator)
			{
				myPopupMenuTool.InstanceProps.IsFirstInGroup = true;
			}
			mainToolBar.Tools[dispName].SharedProps.Caption = name;

			myPopupMenuTool.SharedProps.ToolTipText = name;
			mainToolBar.Tools[dispName].SharedProps.ToolTipText = name;

			root.Tools.AddTool(dispName);

			if (fileEntries.Count > 0)
			{
				string[] paths = new string[fileEntries.Count];
				fileEntries.CopyTo(paths, 0);
				System.Array.Sort(paths);
				for (int i = 0; i < paths.Length; i++)
				{
					this.ProcessFileTool(paths[i], mainToolBar, myPopupMenuTool, false, false);
				}
			}

			if (myPopupMenuTool.Tools.Count == 0)
			{
				mainToolBar.Tools.Remove(myPopupMenuTool);
				myPopupMenuTool = null;
			}
		}

		/// <summary>
		/// Построение записей для кастомных элементов.
		/// </summary>
		/// <param name="treeNodes"></param>
        public void FillCustomViewsTree(TreeNodesCollection treeNodes, bool forExecuteManager)
        {
            #region  Reset

            // Rebuilds the custom views nodes under treeNodes in the same order as
            // FillCustomViewsTools, after clearing the dynamic actions held by the execute
            // manager. With forExecuteManager, each view is also added as a row to the manager's
            // stock-ticker element table.
            this.parent.executeManager.ClearDinamicActionsInfo();

            #endregion

			#region Подготовительные шаги

            string sharedFolder = null;
			if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
			{
				sharedFolder = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea + "\\SharedCustomViews";
			}

			string folderCustomViews = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);

			string[] entriesCustomViews = null;
			string[] entriesSharedCustomViews = null;
			if (Directory.Exists(folderCustomViews))
			{
				// Files in subfolders count here too, unlike in the toolbar variant, so the
				// reserved range covers them.
				entriesCustomViews = Directory.GetFiles(folderCustomViews, "*.vws", SearchOption.AllDirectories);
			}
			if (sharedFolder != null)
			{
                if (Directory.Exists(sharedFolder))
				{
					entriesSharedCustomViews = Directory.GetFiles(sharedFolder, "*.vws", SearchOption.AllDirectories);
				}
			}

			treeNodes.Clear();

			int totalCustomViews = entriesCustomViews != null && entriesCustomViews.Length != 0 ? entriesCustomViews.Length + 2 : 2;
			int totalShared = entriesSharedCustomViews != null && entriesSharedCustomViews.Length != 0 ? entriesSharedCustomViews.Length : 0;

			foreach (KeyValuePair<string, StringCollection> kvp in this.groupsOfLocalCustomViews)
			{
				if (kvp.Key != "None")
				{
                    totalCustomViews += this.groupsOfLocalCustomViews[kvp.Key].Count;
				}
			}

            // Same reservation formula as the toolbar uses, but for the separate node counter; the
            // placeholders in FillTree continue from this same field.
            this.nextCustomExecuteInd = -(totalCustomViews + totalShared + 6);

            #endregion

            #region  Create Common Blocks

            ProcessFile(DorteRo.Constants.ConstantsHolder.userCommandDir + "\\CreateNewCustomView.vws", treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
            ProcessFile(DorteRo.Constants.ConstantsHolder.userCommandDir + "\\CustomViewsManager.vws", treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);

            if (totalShared > 0)
            {
                ProcessCustomViewDirectory(sharedFolder, "Shared", treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
            }

            if (totalCustomViews > 0)
            {
                var _1_4Panel=new Dictionary<string, StringCollection>();
                    var interactive=new Dictionary<string, StringCollection>();
                    var economic=new Dictionary<string, StringCollection>();
                    var dorveraDefault = new Dictionary<string, StringCollection>();
                    var rest = new Dictionary<string, StringCollection>();
                    StringCollection ungrouped = null;

                    foreach (KeyValuePair<string, StringCollection> kvp in this.groupsOfLocalCustomViews)
                    {
                        if (kvp.Key != "None")
                        {

                            switch (kvp.Key)
                            {
                                case "1-4 Panel":
                                    _1_4Panel.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Interactive":
                                    interactive.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Economic":
                                    economic.Add(kvp.Key, kvp.Value);
                                    break;
                                case "Dorvera Default Templates":
                                    dorveraDefault.Add(kvp.Key, kvp.Value);
                                    break;

                                default:
                                    rest.Add(kvp.Key, kvp.Value);
                                    break;
                            }
                        }
                        else
                        {
                            ungrouped = kvp.Value;
                        }
                    }

                    foreach (KeyValuePair<string, StringCollection> kvp in _1_4Panel)
                    {
                        this.ProcessCustomViewGroupDirectory("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
                    }
                    foreach (KeyValuePair<string, StringCollection> kvp in interactive)
                    {
                        this.ProcessCustomViewGroupDirectory("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
                    }
                    foreach (KeyValuePair<string, StringCollection> kvp in economic)
                    {
                        this.ProcessCustomViewGroupDirectory("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
                	}
					if (rest.Keys.Count > 0)
					{
						string[] keys = new string[rest.Keys.Count];
						rest.Keys.CopyTo(keys, 0);
						System.Array.Sort(keys);
						for (int i = 0; i < keys.Length; i++)
						{
							this.ProcessCustomViewGroupDirectory("MainRoot_" + keys[i], keys[i], rest[keys[i]], treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
						}
					}

                    foreach (KeyValuePair<string, StringCollection> kvp in dorveraDefault)
                    {
                        this.ProcessCustomViewGroupDirectory("MainRoot_" + kvp.Key, kvp.Key, kvp.Value, treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
                    }

                    if (this.groupsOfLocalCustomViews.ContainsKey("None"))
                    {
                        ungrouped = this.groupsOfLocalCustomViews["None"];
                        if (ungrouped.Count > 0)
                        {
                            string[] paths = new string[ungrouped.Count];
                            ungrouped.CopyTo(paths, 0);
                            System.Array.Sort(paths);
                            for (int i = 0; i < paths.Length; i++)
                            {
                                this.ProcessFile(paths[i], treeNodes, ref this.nextCustomExecuteInd, forExecuteManager);
                            }
                        }

                    }
			
            }
             
		#endregion
        }

        /// <summary>
        /// Adds a node named name for targetDirectory, keyed like the toolbar variant, with one
        /// child per .vws file directly inside, unless a node with that key already exists. The
        /// node is removed again if it ends up empty.
        /// </summary>
        private void ProcessCustomViewDirectory(string targetDirectory, string name, TreeNodesCollection treeNodes, ref int nextCustomExecuteInd, bool forExecuteManager)
        {
            string ind = null;
            UltraTreeNode root = null;

            string path = targetDirectory.Replace(System.IO.Directory.GetDirectoryRoot(targetDirectory), "");
            ind = path.Replace(Path.DirectorySeparatorChar.ToString(), "");
            root = new UltraTreeNode(ind, name);

            if (!treeNodes.Exists(ind))
            {
                treeNodes.Add(root);
                string[] entries = System.IO.Directory.GetFiles(targetDirectory, "*.vws");
                foreach (string s in entries)
                {
                    this.ProcessFile(s, root.Nodes, ref nextCustomExecuteInd, forExecuteManager);
                }
                if (root.Nodes.Count == 0)
                {
                    treeNodes.Remove(root);
                    root = null;
                }
            }
        }

        /// <summary>
        /// Adds a node keyed mainKey with one child per listed file in path order, unless the key
        /// is already taken, and removes the node when no child was added.
        /// </summary>
        private void ProcessCustomViewGroupDirectory(string mainKey, string name, StringCollection fileEntries, TreeNodesCollection treeNodes, ref int nextCustomExecuteInd, bool forExecuteManager)
        {
            string ind = null;
            UltraTreeNode root = null;

            ind = mainKey;
            root = new UltraTreeNode(ind, name);

            if (!treeNodes.Exists(ind))
            {
                treeNodes.Add(root);
                
                    if (fileEntries.Count > 0)
                    {
                        string[] paths = new string[fileEntries.Count];
                        fileEntries.CopyTo(paths, 0);
                        System.Array.Sort(paths);
                        for (int i = 0; i < paths.Length; i++)
                        {
                            this.ProcessFile(paths[i], root.Nodes, ref nextCustomExecuteInd, forExecuteManager);
                        }
                    }

                if (root.Nodes.Count == 0)
                {
                    treeNodes.Remove(root);
                    root = null;
                }
            }
        }

		/// <summary>
		/// DataRow counterpart of CheckByNavigationMode: a DBNull column counts as 1 in stock mode
		/// and as 0 in the other three modes, and any other mode is enabled.
		/// </summary>
		private bool  CheckEnabledByNavigationMode(DataRow row)
		{
			bool active = true;

			string activeCell = string.Empty;

			switch (this.parent.navigationMode)
			{
				case commonGUI.MainForm.NavigationMode.StockTickers:
					activeCell = "1";
					if (!(row["activeForCompany"] is System.DBNull))
					{
						activeCell = (string)row["activeForCompany"];
					}
					active = (activeCell == "1" ? true : false);
					break;
				case commonGUI.MainForm.NavigationMode.MFTickers:
					activeCell = "0";
					if (!(row["activeForMF"] is System.DBNull))
					{
						activeCell = (string)row["activeForMF"];
					}
					active = (activeCell == "1" ? true : false);
					break;
				case commonGUI.MainForm.NavigationMode.ETFTickers:
					activeCell = "0";
					if (!(row["activeForETF"] is System.DBNull))
					{
						activeCell = (string)row["activeForETF"];
					}
					active = (activeCell == "1" ? true : false);
					break;
				case commonGUI.MainForm.NavigationMode.Composites:
					activeCell = "0";
					if (!(row["activeForComposite"] is System.DBNull))
					{
						activeCell = (string)row["activeForComposite"];
					}
					active = (activeCell == "1" ? true : false);
					break;
				default:
					break;
			}

			return active;
		}

		/// <summary>
		/// Loads one .vws file with the custom-view schema and gives its first customView row the
		/// next negative tool key as ind and executeElementInd, marking it active and usable in
		/// reports and chart books. It then adds a button to root and registers the view as an
		/// action with the execute manager. Read or parse errors are reported and the file is
		/// skipped.
		/// </summary>
		private void ProcessFileTool(string path, UltraToolbarsManager mainToolBar, PopupMenuTool root, bool tryAddAction, bool addSeparator)
        {
			// Once the counter reaches zero no further files are added, which keeps every custom
			// key negative.
			if (this.nextCustomExecuteIndForTool >= 0)
			{
				return;
			}

			string displayName = null;
			string executeElementInd = null;
			ButtonTool myButtonTool = null;

			try
			{
				System.Data.DataSet navigationDesc = null;

				navigationDesc = new System.Data.DataSet();
				Assembly assembly = Assembly.GetExecutingAssembly();
				System.IO.Stream sxd = assembly.GetManifestResourceStream("DorteRo.commonManagement.CustomViewDescription.xsd"); 
				navigationDesc.ReadXmlSchema(sxd);
				navigationDesc.ReadXml(path, XmlReadMode.IgnoreSchema);
 
				DataTable menu = navigationDesc.Tables["customView"];
				if (menu != null && menu.Rows.Count > 0)
				{
					displayName = (string)menu.Rows[0]["displayName"];
					// The key is formatted with at least three digits after the sign; for example,
					// -19 becomes -019.
					executeElementInd = this.nextCustomExecuteIndForTool.ToString("00#");
					this.nextCustomExecuteIndForTool++;
					menu.Rows[0]["ind"] = executeElementInd;
					menu.Rows[0]["active"] = "1";
					menu.Rows[0]["executeElementInd"] = executeElementInd;
                    menu.Rows[0]["useInChartBook"] = "1";
					menu.Rows[0]["useInReport"] = "1";

                    string folder = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);


					string actionSyncPath = "000";

					string syncPath = null;

					// The path is made relative to the user's custom views folder, backslashes
					// become #, and the file name is replaced by the key: folder\Growth.vws with
					// key -019 gives #-019, stored as 000#-019.
					syncPath =  path.Substring(folder.Length).Replace("\\", "#").Replace(Path.GetFileName(path), executeElementInd);
						
					menu.Rows[0]["synchronizationPath"] = string.Format("{0}", actionSyncPath + syncPath);

					menu.Rows[0]["layoutDescription"] = path;

					myButtonTool = new ButtonTool(executeElementInd);
					// An earlier tool with the same key is removed first so the new button takes
					// its place.
					if (mainToolBar.Tools.Exists(executeElementInd))
					{
						ToolBase buttonTool = mainToolBar.Tools[executeElementInd];
						
						mainToolBar.Tools.Remove(buttonTool);
					}

					mainToolBar.Tools.Add(myButtonTool);
					
					mainToolBar.Tools[executeElementInd].SharedProps.Caption = displayName;

					myButtonTool.SharedProps.ToolTipText = displayName;
					mainToolBar.Tools[executeElementInd].SharedProps.ToolTipText = displayName;

					// The button is disabled when the view is not enabled for the current ticker
					// mode.
					mainToolBar.Tools[executeElementInd].SharedProps.Enabled = this.CheckEnabledByNavigationMode(menu.Rows[0]);

					root.Tools.AddTool(executeElementInd);

					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					doc.LoadXml(navigationDesc.GetXml());
					// doc.FirstChild.FirstChild is the customView element itself, whose attributes
					// AddActionDescription reads.
					AddActionDescription(this.parent.executeManager.clickActionsContaner, this.parent.executeManager.ActionsContanerByGuid, doc.FirstChild.FirstChild);
				}
			}
			catch (System.Exception ex)
			{
				CommonFunctions.ExceptionReport( ex, "Try Add Tool To Bar By File" );    
			}
		}

		/// <summary>
		/// Adds a node named after the directory, optionally one level of subdirectory nodes, and
		/// one child per .vws file. Keys strip the drive root and separators; a node whose key
		/// already exists is skipped, and an empty node is removed.
		/// </summary>
		private void ProcessDirectory(string targetDirectory, TreeNodesCollection treeNodes, bool getNextLevel, ref int nextCustomExecuteInd, bool forExecuteManager)
		{
			string dispName = null;
			string ind = null;
			UltraTreeNode root = null;

			dispName = Path.GetFileName(targetDirectory);
			string path = targetDirectory.Replace(System.IO.Directory.GetDirectoryRoot(targetDirectory), "");
			ind = path.Replace(Path.DirectorySeparatorChar.ToString(), "");
			root = new UltraTreeNode(ind, dispName);

			if (!treeNodes.Exists(ind))
			{
				treeNodes.Add(root);

				if (getNextLevel)
				{
					string[] directoryEntries = System.IO.Directory.GetDirectories(targetDirectory);
					foreach (string subDirectory in directoryEntries)
					{
						this.ProcessDirectory(subDirectory, root.Nodes, false, ref nextCustomExecuteInd, forExecuteManager);
					}
				}

				string[] entries = System.IO.Directory.GetFiles(targetDirectory, "*.vws");
				foreach (string  s in entries)
				{
					this.ProcessFile(s, root.Nodes, ref nextCustomExecuteInd, forExecuteManager);
				}

				if (root.Nodes.Count == 0)
				{
					treeNodes.Remove(root);
					root = null;
				}
			}
		}

		/// <summary>
		/// Tree counterpart of ProcessFileTool: loads a .vws file, numbers it from
		/// nextCustomExecuteInd, adds a node tagged with the view's element and registers its
		/// action. Optionally, it also copies the row into the execute manager's stock-ticker
		/// element table.
		/// </summary>
		private void ProcessFile(string path, TreeNodesCollection treeNodes, ref int nextCustomExecuteInd, bool forExecuteManager)
		{
			string displayName = null;
			string ind = null;
			string mainGUID = null;

			UltraTreeNode root = null;

			Infragistics.Win.UltraWinTree.Override overr = null;
			Infragistics.Win.Appearance appearance = null;


			try
			{
				System.Data.DataSet navigationDesc = null;

				navigationDesc = new System.Data.DataSet();
				Assembly assembly = Assembly.GetExecutingAssembly();
				System.IO.Stream sxd = assembly.GetManifestResourceStream("DorteRo.commonManagement.CustomViewDescription.xsd"); 
				navigationDesc.ReadXmlSchema(sxd);
				navigationDesc.ReadXml(path, XmlReadMode.IgnoreSchema);
 
				DataTable menu = navigationDesc.Tables["customView"];
				if (menu != null && menu.Rows.Count > 0)
				{
					displayName = (string)menu.Rows[0]["displayName"];

					mainGUID = (string)menu.Rows[0]["mainGUID"];

					// Key format as in ProcessFileTool, e.g. -7 gives -007; the counter stays
					// advanced even if a later step throws.
					ind = nextCustomExecuteInd.ToString("00#");
					nextCustomExecuteInd++;
					root = new UltraTreeNode(ind, displayName);
					menu.Rows[0]["ind"] = ind;
					menu.Rows[0]["active"] = "1";
					menu.Rows[0]["executeElementInd"] = ind;
                    menu.Rows[0]["useInChartBook"] = "1";
					menu.Rows[0]["useInReport"] = "1";

					string folder = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);
					string sharedFolder = null;
					if (DorteRo.Properties.Settings.Default.DirectotyOfSharingArea.Length > 0)
					{
						sharedFolder = DorteRo.Properties.Settings.Default.DirectotyOfSharingArea + "\\SharedCustomViews";
					}

					string actionSyncPath = "000";

					string syncPath = null;
					// Files under the shared folder get a path relative to that folder and other
					// files one relative to the user folder; both keep the 000 prefix.
					if (sharedFolder == null)
					{
						syncPath =  path.Substring(folder.Length).Replace("\\", "#").Replace(Path.GetFileName(path), ind);
					}
					else
					{
						if (path.IndexOf(sharedFolder) != 0)
						{
							syncPath =  path.Substring(folder.Length).Replace("\\", "#").Replace(Path.GetFileName(path), ind);
						}
						else
						{
							syncPath =  path.Substring(sharedFolder.Length).Replace("\\", "#").Replace(Path.GetFileName(path), ind);
						}
					}
					menu.Rows[0]["synchronizationPath"] = string.Format("{0}", actionSyncPath + syncPath);

					menu.Rows[0]["layoutDescription"] = path;

					System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
					doc.LoadXml(navigationDesc.GetXml());
					NavigationElement element = new NavigationElement(doc.FirstChild.FirstChild, null);
					// The mode check reads the row's activeFor columns after the row was marked
					// active.
					bool active = this.CheckEnabledByNavigationMode(menu.Rows[0]);
					if (forExecuteManager)
					{
						DataRow newRow = this.parent.executeManager.navigationElementsForStockTickers.NewRow();
						
						object[] o = new object[newRow.ItemArray.Length];

						// Values are copied by column position, so the customView table and the
						// target table must list their columns in the same order. String and
						// DBNull values are copied, and any other type is left null.
						for (int i = 0; i < newRow.ItemArray.Length; i++)
						{
							if (menu.Rows[0].ItemArray[i] is System.DBNull)
							{
								o[i] = menu.Rows[0].ItemArray[i];
							}
							else if (menu.Rows[0].ItemArray[i] is string)
							{
								o[i] = string.Copy((string)menu.Rows[0].ItemArray[i]);
							}
						}
						
						newRow.ItemArray = o;
						// Every copied row is filed under the Custom Views group name.
						newRow["groupName"] = "Custom Views";

						this.parent.executeManager.navigationElementsForStockTickers.Rows.Add(newRow);
					}
					AddActionDescription(this.parent.executeManager.clickActionsContaner, this.parent.executeManager.ActionsContanerByGuid, doc.FirstChild.FirstChild);

					root.Tag = element;

					// The four panel GUID columns must hold strings; a DBNull makes the cast
					// throw, and the file is then reported and no node is added.
					string tLG= ((string)menu.Rows[0]["topLeftGUID"]).Trim();
					string tRG= ((string)menu.Rows[0]["topRightGUID"]).Trim();
					string bLG= ((string)menu.Rows[0]["bottomLeftGUID"]).Trim();
					string bRG= ((string)menu.Rows[0]["bottomRightGUID"]).Trim();

					// A view is grayed when it is disabled for the ticker mode or names no panel
					// at all, i.e. all four panel GUIDs are blank.
					if (!active || (tLG.Length == 0 && tRG.Length == 0 && bLG.Length == 0 && bRG.Length == 0))
					{
						overr = new Override();
						appearance = new Infragistics.Win.Appearance();
						appearance.ForeColor = System.Drawing.Color.Gray;
						overr.NodeAppearance = appearance;
						root.Override = overr;
					}

					treeNodes.Add(root);
				}
			}
			catch (System.Exception ex)
			{
				CommonFunctions.ExceptionReport( ex, "Try Add Node To Navigation By File" );    
			}

		}

		/// <summary>
		/// Registers an action for every top-level row of the description in the two tables, keyed
		/// by ind and by mainGUID.
		/// </summary>
		public void FillActionsContainers(Hashtable table, Hashtable tableGuid)
		{
			if (this.navigationDoc != null)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this.navigationDoc.GetXml());

				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				for (;root != null; root = root.NextSibling)
				{
					AddActionDescription(table, tableGuid, root);
				}
			}

		}

		/// <summary>
		/// Builds an action description from one row's attributes and stores it by ind in table and
		/// by mainGUID in tableGuid, replacing any earlier entry with the same key; rows whose
		/// executeElementInd is 000 are skipped. Optional attributes default as coded: export on,
		/// report and chart book off, LINEAR scale with 0 limits, only the company mode enabled,
		/// and no median, mean or regression. A missing required attribute or an unparsable number
		/// ends in a message box.
		/// </summary>
		public static void AddActionDescription(Hashtable table,Hashtable tableGuid, XmlNode node)
		{
			try
			{
                ActionDescription result = null;
				ActionDescription resultGuid = null;
 
				XmlAttributeCollection xac = node.Attributes;
				if (xac.Count != 0)
				{
					XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("exportToExcel");
					string exportToExcel = (xa == null) ? "1" : xa.Value;
					

					xa = (XmlAttribute)xac.GetNamedItem("useInReport");
					string useInReport = (xa == null) ? "0" : xa.Value;

					xa = (XmlAttribute)xac.GetNamedItem("useInChartBook");
					string useInChartBook = (xa == null) ? "0" : xa.Value;


					xa = (XmlAttribute) xac.GetNamedItem("mainChartScale");
					string chartScale = (xa == null) ? "LINEAR" : xa.Value;

					xa = (XmlAttribute) xac.GetNamedItem("mainChartMin");
					double chartMin = (xa == null) ? 0.0 : System.Convert.ToDouble(xa.Value);

					xa = (XmlAttribute) xac.GetNamedItem("mainChartMax");
					double chartMax = (xa == null) ? 0.0 : System.Convert.ToDouble(xa.Value);

										
					xa = (XmlAttribute)xac.GetNamedItem("activeForETF");
					bool activeForETF = (xa == null) ? false : (xa.Value == "1" ? true : false);

					xa = (XmlAttribute)xac.GetNamedItem("activeForMF");
					bool activeForMF = (xa == null) ? false : (xa.Value == "1" ? true : false);

					xa = (XmlAttribute)xac.GetNamedItem("activeForComposite");
					bool activeForComposite = (xa == null) ? false : (xa.Value == "1" ? true : false);

					xa = (XmlAttribute)xac.GetNamedItem("activeForCompany");
					bool activeForCompany = (xa == null) ? true : (xa.Value == "1" ? true : false);
                                    
					xa = (XmlAttribute)xac.GetNamedItem("median");
					bool showMedian = (xa == null) ? false : (xa.Value == "1" ? true : false);

					xa = (XmlAttribute)xac.GetNamedItem("mean");
					bool showMean = (xa == null) ? false : (xa.Value == "1" ? true : false);

                    xa = (XmlAttribute)xac.GetNamedItem("regression");
                    bool showRegression = (xa == null) ? false : (xa.Value == "1" ? true : false);

                    // The unspaced CustomViews group name is stored with the space.
                    string groupName = xac["groupName"].Value == "CustomViews" ? "Custom Views" : xac["groupName"].Value;

                    if (xac["executeElementInd"].Value != "000")
                    {
						result = new ActionDescription(xac["ind"].Value, 
													xac["executeElementInd"].Value,
													xac["displayName"].Value,
													xac["keyOfHolder"].Value,
													xac["initStateKey"].Value,
													xac["keyOfContextPresentation"].Value,
													xac["internalParameter"].Value,
													xac["keyOfFormat"].Value,
													xac["synchronizationPath"].Value,
													xac["parentInd"].Value,
                                                    groupName,
													xac["hiddenElement"].Value, 
													xac["mainGUID"].Value,
													xac["layoutDescription"].Value,
													xac["kind"].Value, 
													exportToExcel,
													useInReport,
													chartScale, chartMin, chartMax,
													activeForETF, activeForMF, activeForComposite, activeForCompany, 
													useInChartBook, 
													showMedian, showMean, showRegression);

                        // Two separate instances are built so the two tables never share one
                        // object.
                        resultGuid = new ActionDescription(xac["ind"].Value, 
                                                    xac["executeElementInd"].Value,
                                                    xac["displayName"].Value,
                                                    xac["keyOfHolder"].Value,
                                                    xac["initStateKey"].Value,
                                                    xac["keyOfContextPresentation"].Value,
                                                    xac["internalParameter"].Value,
                                                    xac["keyOfFormat"].Value,
                                                    xac["synchronizationPath"].Value,
                                                    xac["parentInd"].Value,
                                                    groupName,
                                                    xac["hiddenElement"].Value, 
                                                    xac["mainGUID"].Value,
                                                    xac["layoutDescription"].Value,
                                                    xac["kind"].Value, 
                                                    exportToExcel,
                                                    useInReport,
                                                    chartScale, chartMin, chartMax,
                                                    activeForETF, activeForMF, activeForComposite, activeForCompany, 
                                                    useInChartBook, 
                                                    showMedian, showMean, showRegression);

						if (!table.ContainsKey(xac["ind"].Value))
						{
							table.Add(xac["ind"].Value, result);
						}
						else
						{
							table.Remove(xac["ind"].Value);
							table.Add(xac["ind"].Value, result);
						}

						if (!tableGuid.ContainsKey(xac["mainGUID"].Value))
						{
							tableGuid.Add(xac["mainGUID"].Value, resultGuid);
						}
						else
						{
							tableGuid.Remove(xac["mainGUID"].Value);
							tableGuid.Add(xac["mainGUID"].Value, resultGuid);
						}
                    }
				}
			}
			catch (System.Exception ex)
			{
                MessageBox.Show( ex.Message );
			}
	}

		/// <summary>
		/// Builds the navigation popup menu from the description. The placeholder menus are
		/// forgotten first so CreateToolBarLevel records them afresh, and each call to
		/// CreateToolBarLevel returns the next top-level row to build.
		/// </summary>
		public void CreateNavigationToolBarMenu(UltraToolbarsManager mainToolBar, PopupMenuTool navigRoot)
		{
            root4Panel = null;
            rootInteractive = null;
            rootEconomic = null;


			if (this.navigationDoc != null)
			{
				System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
				doc.LoadXml(this.navigationDoc.GetXml());

				System.Xml.XmlNode root = doc.FirstChild;

				root = root.FirstChild;

				for (;root != null; root = CreateToolBarLevel(mainToolBar, navigRoot, root))
				{
				}
			}
		}



        
		/// <summary>
		/// Adds node and its same-level siblings to root as tools: a row followed by a deeper row
		/// becomes a submenu that the recursion fills, and other rows become buttons. Shown rows
		/// must be active and not hidden. Hidden placeholders instead receive the user's
		/// custom-view buttons, and their menus are remembered in root4Panel, rootInteractive and
		/// rootEconomic. Any exception silently ends the level, returning the row reached.
		/// </summary>
		private XmlNode CreateToolBarLevel(UltraToolbarsManager mainToolBar, PopupMenuTool root, XmlNode node)
		{
			XmlNode nextNode = null;

			try
			{
                int lev = 0;
				int currLev = 0;
				string active = null;
				string displayName = null;
				string ind = null;
				int imageId = -1;
				string synchronizationPath = null;
				string executeElementInd = null;
                string guid = null;

				bool isParent = false;

				ToolBase myMainTool = null;

				XmlNode temp = node;

				XmlAttributeCollection xac = null;
				XmlAttributeCollection nextXac = null;

         
				bool isCustomViews = false;

				string hidden = null;

				Infragistics.Win.Appearance appearance = null;


				// The next row is read ahead to decide whether the current row has children.
				nextNode = temp.NextSibling;
				if (nextNode != null)
				{
					nextXac = nextNode.Attributes;
				}


				xac = temp.Attributes;
				if (xac.Count != 0)
				{
					XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
					active = (xa == null) ? "1" : xa.Value;

					hidden = (string) xac["hiddenElement"].Value;

					currLev = Convert.ToInt32((string)xac["level"].Value);
					xa = (XmlAttribute)xac.GetNamedItem("imageId");
					imageId = (xa == null) ? -1 : Convert.ToInt32(xa.Value);


					displayName = (string)xac["displayName"].Value;

					isCustomViews = string.CompareOrdinal("Custom Views", displayName) == 0 ||
						string.CompareOrdinal((string)xac["groupName"].Value, "Custom Views") == 0;

					ind = (string)xac["ind"].Value;


					if (nextNode != null)
					{
						if (nextXac.Count != 0)
						{
							if (currLev < Convert.ToInt32((string)nextXac["level"].Value))
							{
								isParent = true;
							}
						}
					}

	                // The custom views row is always a submenu, because its entries come from
	                // files rather than from deeper rows.
	                if (string.CompareOrdinal("Custom Views", displayName) == 0)
	                {
	                        isParent = true;
	                }

	                if (isParent)
					{
						myMainTool = new PopupMenuTool(ind);

						((PopupMenuTool)myMainTool).DropDownArrowStyle = DropDownArrowStyle.HotTracking;
	                    guid = (string)xac["mainGUID"].Value;
	                    // One fixed mainGUID starts a new separator group in its menu.
	                    if (guid == "Namee4c690f83e2741f5858f85ae924a30ad")
	                    {
	                        myMainTool.InstanceProps.IsFirstInGroup = true;
	                    }
					}
					else
					{
						synchronizationPath = (string)xac["synchronizationPath"].Value;
						myMainTool = new ButtonTool(ind);
						myMainTool.Tag = synchronizationPath;
					}

	                // The first row's tag is replaced by its element wrapper, while siblings built
	                // below keep the synchronization path as their tag.
	                myMainTool.Tag = new NavigationElement(node, null);

					executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
					// The tool is gray when there is nothing to run or the row is disabled for the
					// current ticker mode.
					if (executeElementInd.Length == 0 || executeElementInd == "000" || 
						!this.CheckByNavigationMode(xac, false, false))
					{
						appearance = new Infragistics.Win.Appearance();
						appearance.ForeColor = System.Drawing.Color.Gray;
						((ToolBase)myMainTool).SharedProps.AppearancesSmall.Appearance = appearance;
					}


					// An image id also switches the tool to image-only display on toolbars.
					if (imageId != -1)
					{
						((ToolBase)myMainTool).SharedProps.AppearancesSmall.Appearance.Image = imageId;
						((ToolBase)myMainTool).SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = imageId;
						((ToolBase)myMainTool).SharedProps.AppearancesLarge.Appearance.Image = imageId;
						((ToolBase)myMainTool).SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = imageId;
						((ToolBase)myMainTool).InstanceProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
					}

					// The custom views row is shown even if it is inactive or hidden.
					if ((active == "1" && hidden == "0")  || isCustomViews)
					{
						// Ampersands are doubled so they appear as text rather than marking an
						// access key.
						displayName = displayName.Replace("&","&&");

						mainToolBar.Tools.Add(myMainTool);

						// Top-level tools get no caption here, only the tooltip.
						if (currLev != 0)
						{
							mainToolBar.Tools[ind].SharedProps.Caption = displayName;
						}

						((ToolBase)myMainTool).SharedProps.ToolTipText = displayName;
						mainToolBar.Tools[ind].SharedProps.ToolTipText = displayName;

						root.Tools.AddTool(ind);

						// если это библиотека - нужно добавить содержимое.
						if (isCustomViews)
						{
							mainToolBar.Tools[ind].SharedProps.Caption = displayName;

							string folderCustomViews = string.Format("{0}\\CustomViews", DorteRo.Constants.ConstantsHolder.userRootDir);
							string[] entriesCustomViews = null;
							entriesCustomViews = System.IO.Directory.Exists(folderCustomViews)
								? System.IO.Directory.GetFiles(folderCustomViews, "*.vws", SearchOption.TopDirectoryOnly)
								: new string[0];
							// Filled through FillCustomViewsTools without touching the placeholder
							// menus.
							mainToolBar.Tools[ind].SharedProps.Visible = (entriesCustomViews.Length + 2) > 0;
							if (mainToolBar.Tools[ind].SharedProps.Visible)
							{
	                            FillCustomViewsTools(mainToolBar,(PopupMenuTool)myMainTool,false,false, false);
							}

	 					}
					}       
				}

				// Same-level siblings are read in this loop. A deeper row recurses into the last
				// tool built, which is expected to be a submenu, and a shallower row ends the
				// level.
				while (nextNode != null)
				{
					isParent = false;
					nextXac = nextNode.Attributes;
					if (nextXac.Count != 0)
					{
						lev = Convert.ToInt32((string)nextXac["level"].Value);
						if (lev == currLev)
						{
							temp = nextNode;
							nextNode = temp.NextSibling;
							if (nextNode != null)
							{
								nextXac = nextNode.Attributes;
							}
							xac = temp.Attributes;
							if (xac.Count != 0)
							{
								XmlAttribute xaLocal = (XmlAttribute)xac.GetNamedItem("active");
								string localActive = (xaLocal == null) ? "1" : xaLocal.Value;
								string localHidden = (string) xac["hiddenElement"].Value;
								currLev = Convert.ToInt32((string)xac["level"].Value);
								displayName = (string)xac["displayName"].Value;
								ind = (string)xac["ind"].Value;

								xaLocal = (XmlAttribute)xac.GetNamedItem("imageId");
								imageId = (xaLocal == null) ? -1 : Convert.ToInt32(xaLocal.Value);

								if (nextNode != null)
								{
									if (nextXac.Count != 0)
									{
										if (currLev < Convert.ToInt32((string)nextXac["level"].Value))
										{
											isParent = true;
										}
									}
								}
				
								if (isParent)
								{
									myMainTool = new PopupMenuTool(ind);
									((PopupMenuTool)myMainTool).DropDownArrowStyle = DropDownArrowStyle.HotTracking;
                                    guid = (string)xac["mainGUID"].Value;
				                    if (guid == "Namee4c690f83e2741f5858f85ae924a30ad")
				                    {
				                        myMainTool.InstanceProps.IsFirstInGroup = true;
				                    }
								}
								else
								{
									synchronizationPath = (string)xac["synchronizationPath"].Value;
                                    guid = (string)xac["mainGUID"].Value;
									myMainTool = new ButtonTool(ind);
									myMainTool.Tag = synchronizationPath;
								}

								if (imageId != -1)
								{
									((ToolBase)myMainTool).SharedProps.AppearancesSmall.Appearance.Image = imageId;
									((ToolBase)myMainTool).SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = imageId;
									((ToolBase)myMainTool).SharedProps.AppearancesLarge.Appearance.Image = imageId;
									((ToolBase)myMainTool).SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = imageId;
									((ToolBase)myMainTool).InstanceProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
								}


								executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
								if (executeElementInd.Length == 0 || executeElementInd == "000" || 
									!this.CheckByNavigationMode(xac, false, false))
								{
									appearance = new Infragistics.Win.Appearance();
									appearance.ForeColor = System.Drawing.Color.Gray;
									((ToolBase)myMainTool).SharedProps.AppearancesSmall.Appearance = appearance;
								}


								// Вставляется в оглавление.
								if (localActive == "1" && localHidden == "0")
								{
                                    // Any exception while adding the tool skips the row silently.
                                    try
									{
										displayName = displayName.Replace("&","&&");
										mainToolBar.Tools.Add(myMainTool);

										mainToolBar.Tools[ind].SharedProps.Caption = displayName;

										((ToolBase)myMainTool).SharedProps.ToolTipText = displayName;
										mainToolBar.Tools[ind].SharedProps.ToolTipText = displayName;

										root.Tools.AddTool(ind);
									}
									catch (System.Exception)
									{
									}
								}
                                else
                                {

                                    bool firstInGr = true;
                                    StringCollection entries;
                                    switch (displayName)
                                    {
                                        case "PlaceHolderForUser4Panel":
                                            // The menu holding the placeholder is remembered so
                                            // FillCustomViewsTools can refill it later.
                                            this.root4Panel = root;
                                            if (this.groupsOfLocalCustomViews.ContainsKey("1-4 Panel"))
                                            {
                                                StringCollection sc4panel = this.groupsOfLocalCustomViews["1-4 Panel"];
                                                foreach (string s in sc4panel)
                                                {
                                                    this.ProcessFileTool(s, mainToolBar, root, true, firstInGr);
                                                    firstInGr = false;
                                                }
                                            }

                                            break;
                                        case "PlaceHolderForUserInteractive":
                                            this.rootInteractive = root;
                                            if (this.groupsOfLocalCustomViews.ContainsKey("Interactive"))
                                            {
                                                StringCollection scInteractive = this.groupsOfLocalCustomViews["Interactive"];
                                                foreach (string s in scInteractive)
                                                {
                                                    this.ProcessFileTool(s, mainToolBar, root, true, firstInGr);
                                                    firstInGr = false;
                                                }
                                            }
                                            break;

                                        case "PlaceHolderForUserEconomic":
                                            this.rootEconomic = root;

                                            entries = new StringCollection();
                                            if (this.groupsOfLocalCustomViews.ContainsKey("Economic"))
                                            {

                                                StringCollection scEconomic = this.groupsOfLocalCustomViews["Economic"];
                                                foreach (string s in scEconomic)
                                                {
                                                    entries.Add(s);
                                                }
                                            }

                                            foreach (string s in entries)
                                            {
                                                this.ProcessFileTool(s, mainToolBar, root, true, firstInGr);
                                                firstInGr = false;
                                            }


                                            break;

                                        default:
                                            break;
                                    }
                                }
							}
						}
						else if (lev > currLev)
						{
							nextNode = CreateToolBarLevel(mainToolBar, (PopupMenuTool) myMainTool, nextNode );
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (System.Exception)
			{
			}

			return nextNode;

		}

		/// <summary>
		/// Click handler for leaf menu items: the item's tag holds the row's ind, which is passed
		/// to the main form to display that context.
		/// </summary>
		public static void StripMenuItem_Clicked(object sender, System.EventArgs e)
		{
			if (sender is ToolStripMenuItem)
			{
				CommonFunctions.main.DisplayContext((string)((ToolStripMenuItem) sender).Tag);
			}
		}

		/// <summary>
		/// Builds a More menu item whose drop-down mirrors the navigation description, one menu
		/// level per nesting depth.
		/// </summary>
		public ToolStripMenuItem GetMoreSubMenu()
		{
			ToolStripMenuItem result = null;
            if (result == null)
            {
                result = new ToolStripMenuItem();

                result.Name = "MoreStripMenuItem";
                result.Size = new System.Drawing.Size(147, 22);
                result.Text = "More";

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.navigationDoc.GetXml());

                System.Xml.XmlNode root = doc.FirstChild;

                root = root.FirstChild;

                while (root != null)
                {
                    root = CreateMenuLevel(result,  root);
                }

                result.Visible = true;
            }

            return result;
		}
        
		/// <summary>
		/// ToolStrip counterpart of CreateToolBarLevel: parent rows become plain items, and leaves
		/// carry the row's ind as tag along with the click handler. Items with nothing to run, or
		/// disabled for the ticker mode, are disabled, and only active, unhidden rows are added.
		/// Returns the first row shallower than node's level, or null at the end.
		/// </summary>
		private XmlNode CreateMenuLevel(ToolStripMenuItem root, XmlNode node)
		{
			int lev = 0;
			int currLev = 0;
			string active = null;
			string displayName = null;
			string ind = null;
			string synchronizationPath = null;
			string executeElementInd = null;    
			string hidden = null;

			bool isParent = false;

			ToolStripMenuItem myMainTool = null;

			XmlNode temp = node;

			XmlAttributeCollection xac = null;
			XmlAttributeCollection nextXac = null;

			XmlNode nextNode = null;

			nextNode = temp.NextSibling;
			if (nextNode != null)
			{
				nextXac = nextNode.Attributes;
			}


			xac = temp.Attributes;
			if (xac.Count != 0)
			{
				XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
				active = (xa == null) ? "1" : xa.Value;

				hidden = (string) xac["hiddenElement"].Value;
				currLev = Convert.ToInt32((string)xac["level"].Value);

				displayName = (string)xac["displayName"].Value;
				// Hiding the custom views row applies only to the row the call starts with, not to
				// the siblings read in the loop below.
				if (string.CompareOrdinal("Custom Views", displayName) == 0)
				{
					hidden = "1";
				}

				ind = (string)xac["ind"].Value;


				if (nextNode != null)
				{
					if (nextXac.Count != 0)
					{
						if (currLev < Convert.ToInt32((string)nextXac["level"].Value))
						{
							isParent = true;
						}
					}
				}

				if (isParent)
				{
					myMainTool = new ToolStripMenuItem(displayName);
				}
				else
				{
					synchronizationPath = (string)xac["synchronizationPath"].Value;
					myMainTool = new ToolStripMenuItem(displayName);
					myMainTool.Tag = ind;
					myMainTool.Click += new System.EventHandler(StripMenuItem_Clicked);
				}

				executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
				if (executeElementInd.Length == 0 || executeElementInd == "000" || 
					!this.CheckByNavigationMode(xac, false, false))
				{
					myMainTool.Enabled = false;
				}

				if (active == "1" && hidden == "0")
				{
					root.DropDownItems.Add(myMainTool);
				}
			}

			while (nextNode != null)
			{
				isParent = false;
				nextXac = nextNode.Attributes;
				if (nextXac.Count != 0)
				{
					lev = Convert.ToInt32((string)nextXac["level"].Value);
					if (lev == currLev)
					{
						temp = nextNode;
						nextNode = temp.NextSibling;
						if (nextNode != null)
						{
							nextXac = nextNode.Attributes;
						}
						xac = temp.Attributes;
						if (xac.Count != 0)
						{
							XmlAttribute xaLocal = (XmlAttribute)xac.GetNamedItem("active");
							string localActive = (xaLocal == null) ? "1" : xaLocal.Value;

							string localHidden = (string) xac["hiddenElement"].Value;

							currLev = Convert.ToInt32((string)xac["level"].Value);
							displayName = (string)xac["displayName"].Value;
							ind = (string)xac["ind"].Value;

							if (nextNode != null)
							{
								if (nextXac.Count != 0)
								{
									if (currLev < Convert.ToInt32((string)nextXac["level"].Value))
									{
										isParent = true;
									}
								}
							}
				
							if (isParent)
							{
								myMainTool = new ToolStripMenuItem(displayName);
							}
							else
							{
								synchronizationPath = (string)xac["synchronizationPath"].Value;
								myMainTool = new ToolStripMenuItem(displayName);
								myMainTool.Tag = ind;
								myMainTool.Click += new System.EventHandler(StripMenuItem_Clicked);
							}

							executeElementInd =  ((string)xac["executeElementInd"].Value).Trim();
							if (executeElementInd.Length == 0 || executeElementInd == "000" || 
								!this.CheckByNavigationMode(xac, false, false))
							{
								myMainTool.Enabled = false;
							}

							// Вставляется в оглавление.
							if ((localActive == "1" && localHidden == "0") )
							{
								root.DropDownItems.Add(myMainTool);
							}
						}
					}
					else if (lev > currLev)
					{
						// Deeper rows go under the last item built, even when that item was not
						// added.
						nextNode = CreateMenuLevel(myMainTool, nextNode );
					}
					else
					{
						return nextNode;
					}
				}
			}

			return nextNode;
		}


        /// <summary>
        /// Создание навигации в редакторе.
        /// </summary>
        public void CreateMapNavigation(UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator, bool all, bool isOptions)
        {
            // Builds the map explorer bars: each top-level row becomes a group with a tri-state
            // checkbox tree, and its deeper rows are filled by FillTree with all designer flags
            // off.
            if (this.navigationDoc != null)
            {
                leftNavigator.Groups.Clear();

                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.navigationDoc.GetXml());

                System.Xml.XmlNode root = doc.FirstChild;

                root = root.FirstChild;

                while (root != null)
                {
                    if (rightNavigator != null && root != null)
                    {
                        root = CreateSideGroupMap(leftNavigator.Groups, rightNavigator.Groups, root, all, isOptions);
                    }
                    else
                    {
                        root = CreateSideGroupMap(leftNavigator.Groups, null, root, all, isOptions);
                    }
                }
            }
        }

        /// <summary>
        /// Создает верхнюю группу.
        /// </summary>
        /// <param name="groups"></param>
        /// <param name="node"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        private XmlNode CreateSideGroupMap(UltraExplorerBarGroupsCollection lgroups, UltraExplorerBarGroupsCollection rgroups, XmlNode node, bool all, bool isOptions)
        {
            // Like CreateSideGroup, but without the caller-specific rules: a group is added only
            // when active, its tree uses tri-state check boxes, and same-level siblings alternate
            // between the two collections whenever a right one is given.
            int level = -1;
            int currlevel = -1;
            string active = null;

            string displayName = null;
            string ind = null;
            string executeElementInd = null;

            UltraExplorerBarGroup root = null;
            UltraTree tree = null;

            Infragistics.Win.Appearance appearance = null;

            XmlAttributeCollection xac = node.Attributes;
            if (xac.Count != 0)
            {
                XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
                active = (xa == null) ? "1" : xa.Value;

                currlevel = Convert.ToInt32((string)xac["level"].Value);

                displayName = (string)xac["displayName"].Value;
                ind = (string)xac["ind"].Value;
  
                root = new UltraExplorerBarGroup(ind);
                root.Tag = new NavigationElement(node, null);
                root.Text = displayName;
                root.Settings.Style = GroupStyle.Office2003;

                executeElementInd = ((string)xac["executeElementInd"].Value).Trim();
                if (executeElementInd.Length == 0 || executeElementInd == "000")
                {
                    appearance = new Infragistics.Win.Appearance();
                    appearance.ForeColor = System.Drawing.Color.Gray;
                    root.Settings.AppearancesSmall.HeaderAppearance = appearance;
                }

                tree = new UltraTree();

                if (active == "1")
                {
                    lgroups.Add(root);
                }
                // The tree is attached even to a group that was not added to a bar.
                root.Container.Controls.Add(tree);
                tree.Dock = DockStyle.Fill;

                tree.FullRowSelect = true;
                tree.HideSelection = false;
                tree.ShowRootLines = false;
                tree.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.CheckBoxTriState;
                tree.Override.ShowExpansionIndicator = Infragistics.Win.UltraWinTree.ShowExpansionIndicator.Always;
            }

            XmlNode xn = node.NextSibling;

            while (xn != null)
            {
                xac = xn.Attributes;
                if (xac.Count == 0)
                {
                    break;
                }
                level = Convert.ToInt32((string)xac["level"].Value);
                if (level == currlevel)
                {
                    if (rgroups != null)
                    {
                        xn = CreateSideGroupMap(rgroups, lgroups, xn, all, isOptions);
                    }
                    else
                    {
                        xn = CreateSideGroupMap(lgroups, rgroups, xn, all, isOptions);
                    }
                }
                else if (level > currlevel)
                {
                    xn = FillTree(tree.Nodes, xn, all, false, false, false);
                }
                else
                {
                    xn = null;
                }
            }

            if (tree != null)
            {
                tree.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.Always);
            }

            if (all)
            {
                lgroups.CollapseAll();
                if (rgroups != null)
                {
                    rgroups.CollapseAll();
                }
            }

			return xn;
        }

		/// <summary>
		/// Создает навигацию для настраеваемого просмотра.
		/// </summary>
		/// <param name="treeNodes"></param>
		/// <param name="node"></param>
		/// <returns></returns>
		private XmlNode FillTreeMap(TreeNodesCollection treeNodes, XmlNode node, bool all, bool isOptions)
		{
            // Simpler form of FillTree: rows only need to be active and shown in side navigation
            // (or all), with no hidden, mode or tag handling. Rows under an inserted row become
            // its children, and rows under a skipped one are stepped over.
            int level = 0;
            int currLevel = 0;
            string active = null;

            string displayName = null;
            string ind = null;

            UltraTreeNode root = null;

            bool ins = false;


            XmlAttributeCollection xac = node.Attributes;
            if (xac.Count != 0)
            {
                currLevel = Convert.ToInt32((string)xac["level"].Value);

                XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
                active = (xa == null) ? "1" : xa.Value;

                ins = (active == "1") && 
                (((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

                if (ins)
                {
                    displayName = (string)xac["displayName"].Value;
                    ind = (string)xac["ind"].Value;
                
                    root = new UltraTreeNode(ind, displayName );
                    treeNodes.Add(root);
                }
            }

            XmlNode xn = node.NextSibling;

            if (!ins)
            {
                while (xac.Count != 0 && xn != null && xn.Attributes.Count != 0 && Convert.ToInt32(xn.Attributes["level"].Value) > currLevel)
                {
                    xn = xn.NextSibling;
                }
                return xn;
            }

            while (xn != null)
            {
                xac = xn.Attributes;
                if (xac.Count == 0)
                {
                    break;
                }
                
                level = Convert.ToInt32((string)xac["level"].Value);
                if (level == currLevel)
                {
                    XmlAttribute xa = (XmlAttribute)xac.GetNamedItem("active");
                    active = (xa == null) ? "1" : xa.Value;

                    ins = (active == "1") && 
                        (((string)xac["displayInSideNavigation"].Value).Trim() == "1" || all);

                    if (ins)
                    {
                        displayName = (string)xac["displayName"].Value;
                        ind = (string)xac["ind"].Value;
                        
                        root = new UltraTreeNode(ind,displayName );
                        treeNodes.Add(root);
                    }
                    xn = xn.NextSibling;
                }
                else if (level > currLevel)
				{
			    	xn = ins ? FillTreeMap(root.Nodes, xn, all, isOptions) : xn.NextSibling;
				}
				else
				{
				    break;
				}
			}

			return xn;
		}

		#region "Custom Navigation Tree"
		/// <summary>
        /// Создание навигации в редакторе.
        /// </summary>
        public void CreateCustomNavigationTree(System.Data.DataSet navigationDescription, UltraTree mainTree, ref int lastIndex)
        {
            // Builds an editable tree from a given description, renumbering every row from 000
            // through lastIndex and marking the nodes through CorrectNode. lastIndex ends at the
            // last number used, or -1 when nothing was built.
            lastIndex = -1;
            if (navigationDescription != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(navigationDescription.GetXml());

                System.Xml.XmlNode root = doc.FirstChild;

                root = root.FirstChild;
 
                while (root != null)
                {
                    root = CreateLevel(mainTree.Nodes, null, root, ref lastIndex, true);
                }
            }
        }

		/// <summary>
		/// Создание навигации в редакторе.
		/// </summary>
		public void  CreateNavigationTree(UltraTree mainTree, ref int lastIndex)
        {
            // Same build from the loaded description, without the CorrectNode check-state
            // handling.
            lastIndex = -1;
            if (this.navigationDoc != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(this.navigationDoc.GetXml());

                System.Xml.XmlNode root = doc.FirstChild;

                root = root.FirstChild;
 
                while (root != null)
                {
                    root = CreateLevel(mainTree.Nodes, null, root, ref lastIndex, false);
                }
            }
        }
 

        /// <summary>
        /// Создает записи дерева для уровня.
        /// </summary>
        /// <param name="root"></param>
        /// <param name="node"></param>
        /// <returns></returns>
        private XmlNode CreateLevel(TreeNodesCollection treeNodes, UltraTreeNode root, XmlNode node, ref int lastIndex, bool customNavigation)
        {
			// Adds node and its same-level siblings under root, or at the tree root when root is
			// null. Each row gets the next sequential index and a synchronization path made of its
			// parent's path, #, and that index; for example, a first top node 000 has a first
			// child 000#001. A row is a parent when the next row is deeper, and deeper rows
			// recurse under the last parent node. Returns the first row shallower than the level,
			// or null.
			NavigationElement ne = null;
			int lev = 0;
			int currLev = -1;
			string displayName = null;
			string ind = null;
            bool isParent = false;

			UltraTreeNode currentNode = null;
			UltraTreeNode newChildNode = null;

			XmlNode temp = node;

			XmlAttributeCollection xac = null;
			XmlAttributeCollection nextXac = null;

			XmlNode nextNode = null;

			nextNode = temp.NextSibling;
			if (nextNode != null)
			{
				nextXac = nextNode.Attributes;
			}


			xac = temp.Attributes;
			// The starting row needs a following row, so the last row of the document is not added
			// when it is the one passed in.
			if (xac.Count != 0 && nextXac != null)
			{
				currLev = Convert.ToInt32((string)xac["level"].Value);
				lev = Convert.ToInt32((string)nextXac["level"].Value);


				displayName = (string)xac["displayName"].Value;
				lastIndex++;
				ind = lastIndex.ToString("00#");

				if (nextNode != null)
				{
					if (nextXac.Count != 0)
					{
						lev = Convert.ToInt32((string)nextXac["level"].Value);
						// Two consecutive level-0 rows also make the first one a parent, so a top
						// row becomes a folder even without children.
						if (currLev < lev || currLev == 0&& lev == 0)
						{
							isParent = true;
						}
					}
				}


				ne = new NavigationElement(temp, null);
				ne.Index = ind;

				if (isParent)
				{
					currentNode = new UltraTreeNode(ind, displayName);

                    // Level-0 nodes are bold and expanded.
                    if (currLev == 0)
                    {
                        currentNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                        currentNode.Expanded = true;
                    }

					currentNode.Tag = ne;
					ne.hostNode = currentNode;

					if (root != null)
					{
						root.Nodes.Add(currentNode);

						ne.SynchronizationPath = string.Format("{0}#{1}", ((NavigationElement)root.Tag).SynchronizationPath, ind);
					}
					else
					{
						treeNodes.Add(currentNode);
						ne.SynchronizationPath = ind;
					}
                    if (customNavigation)
                    {
                        CorrectNode(root, ne, currentNode);
                    }
				}
				else
				{
					// A leaf needs root, so a starting row that is not a parent must come with a
					// parent node.
					newChildNode = new UltraTreeNode(ind, displayName );
					newChildNode.Tag = ne;
					ne.hostNode = newChildNode;

					root.Nodes.Add(newChildNode);
                    if (customNavigation)
                    {
                        CorrectNode(root, ne, newChildNode);
                    }
					ne.SynchronizationPath = string.Format("{0}#{1}", ((NavigationElement)root.Tag).SynchronizationPath, ind);
				}
			}

			while (nextNode != null)
			{
				isParent = false;
				nextXac = nextNode.Attributes;
				if (nextXac.Count != 0)
				{
					lev = Convert.ToInt32((string)nextXac["level"].Value);
					if (lev == currLev)
					{
						temp = nextNode;
						nextNode = temp.NextSibling;
						if (nextNode != null)
						{
							nextXac = nextNode.Attributes;
						}
						xac = temp.Attributes;
						if (xac.Count != 0)
						{
							currLev = Convert.ToInt32((string)xac["level"].Value);
							displayName = (string)xac["displayName"].Value;
							lastIndex++;
							ind = lastIndex.ToString("00#");

							if (nextNode != null)
							{
								if (nextXac.Count != 0)
								{
									if (currLev < Convert.ToInt32((string)nextXac["level"].Value))
									{
										isParent = true;
									}
								}
							}
							// At the tree root, every sibling is created as a parent node.
							if (root == null)
							{
								isParent = true;
							}

							ne = new NavigationElement(temp, null);
							ne.Index = ind;

							if (isParent)
							{
								currentNode = new UltraTreeNode(ind, displayName );
								
                                if (currLev == 0)
                                {
                                    currentNode.Override.NodeAppearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
                                    currentNode.Expanded = true;
                                }

								currentNode.Tag = ne;
								ne.hostNode = currentNode;

								if (root != null)
								{
									root.Nodes.Add(currentNode);

									ne.SynchronizationPath = string.Format("{0}#{1}", ((NavigationElement)root.Tag).SynchronizationPath, ind);
								}
								else
								{
									treeNodes.Add(currentNode);
									ne.SynchronizationPath = ind;
								}
                                if (customNavigation)
                                {
                                    CorrectNode(root, ne, currentNode);
                                }
							}
							else
							{
								newChildNode = new UltraTreeNode(ind, displayName );
								newChildNode.Tag = ne;
								ne.hostNode = newChildNode;
								
								root.Nodes.Add(newChildNode);
                                if (customNavigation)
                                {
                                    CorrectNode(root, ne, newChildNode);
                                }
								ne.SynchronizationPath = string.Format("{0}#{1}", ((NavigationElement)root.Tag).SynchronizationPath, ind);
							}
						}
					}
					else if (lev > currLev)
					{

						// The recursion goes under currentNode, the last parent created at this
						// level.
						nextNode = CreateLevel(treeNodes, currentNode, nextNode, ref lastIndex, customNavigation);
					}
					else
					{
						break;
					}
				}
			}

            // The parent is expanded after its children are added.
            if (root != null)
            {
                root.Expanded = true;
            }

			return nextNode ;
        }

        /// <summary>
        /// Used for custom navigation trees: sets a node's check box from its element's Active
        /// flag, grays non-executable elements and checks the parent when a child is active; the
        /// elements with indexes 000 and 002 are left as they are. A local default page also
        /// becomes its parent's executed target and is colored, unless the parent's target is 999.
        /// </summary>
        private static void CorrectNode(UltraTreeNode root, NavigationElement element, UltraTreeNode item)
        {
            if (element != null)
            {
                NavigationElement rootNavigationElement = null;
                if (element.Index != "000" && element.Index != "002" && element.Index != "002")
                {
					item.Override.NodeStyle = Infragistics.Win.UltraWinTree.NodeStyle.Standard;
                    item.CheckedState = CheckState.Unchecked;
                    if (!element.Executable)
                    {
                        item.Override.NodeAppearance.ForeColor = System.Drawing.Color.Gray;
                    }
                    if (root != null)
                    {
                        rootNavigationElement = root.Tag as NavigationElement;
                    }

                    if (element.Active)
                    {
                        item.CheckedState = CheckState.Checked;
                        if (rootNavigationElement != null && root != null)
                        {
                            // An active child marks its parent element active too.
                            rootNavigationElement.Active = true;
                            root.CheckedState = CheckState.Checked;
                        }
                    }
                    else
                    {
                        item.CheckedState = CheckState.Unchecked;
                    }
                }

                // для задания пар дефолтного нода
                if (element.LocalDefaultPage && rootNavigationElement != null && rootNavigationElement.ExecuteElementInd != "999" && element.Executable)
                {
                    rootNavigationElement.ExecuteElementInd = element.ExecuteElementInd;
                    item.Override.NodeAppearance.ForeColor = System.Drawing.Color.Green;
                    item.Override.SelectedNodeAppearance.ForeColor = System.Drawing.Color.Pink;
                }
            }
        }
        #endregion

    }

}
