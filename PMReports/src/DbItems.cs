/*
 * Builds a searchable explorer-bar tree of database items from tab-separated configuration files.
 * Fill, FillDivHist and FillIndexes parse files through OpenCfg into the shared lists m_Categories
 * and m_Items, where each item points to the category row above it. Populate then turns every
 * category that has items into a nested group. The search box runs FindItem, which swaps the
 * previous "Found Items" group for a new one at the top. Events raised by Category are relayed as
 * this control's events.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Infragistics.Win.UltraWinExplorerBar;

namespace PMReports
{
	public class DbItems : System.Windows.Forms.UserControl
	{
		#region Components
		private System.ComponentModel.IContainer components;
		private Category AllItems;
		private TextBox txtFindItem;
		private Button cmdFindItem;
		private ToolTip toolDbItemTip;
		private ToolTip toolTip1;
		private ImageList imageList1;
		#endregion
		#region Variables
		/// <summary>
		/// Both lists only grow. Each Fill call appends to what earlier calls loaded, and nothing
		/// here clears them.
		/// </summary>
		private ArrayList m_Categories=new ArrayList();
		private ArrayList m_Items=new ArrayList();
		/// <summary>
		/// Starts true to match the designer layout, where the tree is docked below the search box.
		/// </summary>
		private bool	  m_SearchVisible=true;

		/// <summary>
		/// Shared by every instance. ClearFoundItems finds the results group by comparing the group
		/// text with this category's Name.
		/// </summary>
		private static ItemCategory FOUND_ITEMS =new ItemCategory(-1,"","Found Items","");
		#endregion
		#region Events
		public delegate void ActiveItemEventHandler(object sender, ActiveItemArgs e);

		public event ActiveItemEventHandler DbItems_ActiveItem;
		public event ActiveItemEventHandler DbItems_DblClickItem;
		public event ActiveItemEventHandler DbCategory_Extend;
		#endregion
		#region Constructors
		public DbItems()
		{
			InitializeComponent();
			// These are subscribed through the Category type itself, so each DbItems instance
			// relays events raised by any Category.
			Category.Category_ActiveItem+=new Category.ActiveItemEventHandler(ActiveItemChanged);
			Category.Category_DblClickItem +=new Category.ActiveItemEventHandler(DblClickItem);
			Category.Category_Extend+=new Category.ActiveItemEventHandler(CategoryExtend);
		}
		#endregion
		#region Metodos
		/// <summary>
		/// Two controls are equal when their Name values match. GetHashCode uses the same Name, so
		/// the two stay consistent.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if(obj==null || this.GetType()!=obj.GetType())
				return false;
			
			return this.Name==((DbItems)obj).Name;
		}
		public override int GetHashCode()
		{
			return this.Name.GetHashCode();
		}

		#region Properties
		public bool SearchVisible
		{
			get
			{
				return m_SearchVisible;
			}
			set
			{
				// Returning early on an unchanged value avoids re-docking the tree for no reason.
				if(m_SearchVisible==value)
					return;
				m_SearchVisible=value;
				// With the search hidden, the tree takes the whole control. Otherwise it is docked
				// at the bottom, leaving the top strip for the text box and button.
				if(!m_SearchVisible)
					AllItems.Dock=DockStyle.Fill;
				else
					AllItems.Dock=DockStyle.Bottom;
				txtFindItem.Visible=m_SearchVisible;
				cmdFindItem.Visible=m_SearchVisible;
			}
		}
		#endregion

		public bool	Fill()
		{
			// Both files must load in turn. If the second fails, the items from the first stay in
			// m_Items but Populate is never called.
			if(!OpenCfg(CommonFunctions.commandDir + "\\" + "DbBELRIVEX.CFG",ItemInDb.ITEM_SOURCE.BELRIVEX,false,true,false))
				return false;
			if(!OpenCfg(CommonFunctions.commandDir + "\\" + "DBZPMACCOUNT.CFG",ItemInDb.ITEM_SOURCE.PORTF,false,false,true))
				return false;
			if(SnapShotReport.ExistCustomVar)
			{
				// Looks for a per-user file named from the user name; only the first match is
				// read.
				string[] StringLines=System.IO.Directory.GetFiles(CommonFunctions.commandDir,BaseReport.UserName + "VAR.ccfg");
				if(StringLines.Length>0)
				{
					ArrayList alCategories=new ArrayList();
					ArrayList	alItems=new ArrayList();
					// Loads into local lists rather than the shared ones. Only items with
					// ItemNumber above 4 are kept, and they are moved into one new "Custom
					// Variables" category added after all the others.
					if(!OpenCfg(StringLines[0],ItemInDb.ITEM_SOURCE.CCFG_DB,alCategories,alItems,false,false,false))
						return false;
					ItemCategory itcCategory=new ItemCategory(-1,"","Custom Variables","");
					foreach(ItemInDb it in alItems)
					{
						if(it.ItemNumber>4)
						{
							it.ItemCategory=itcCategory;
							m_Items.Add(it);
						}
					}
					m_Categories.Add(itcCategory);
					
					
					alCategories.Clear();
					alItems.Clear();
				}

			}

			Populate();
			return true;
		}

		public bool	FillDivHist()
		{
			if(!OpenCfg(CommonFunctions.commandDir + "\\" + "DBZPMHIST.CFG",ItemInDb.ITEM_SOURCE.BELRIVEX,false,true,false))
				return false;

			Populate();
			return true;
		}

		public bool	FillIndexes()
		{
			
			if(!OpenCfg(CommonFunctions.commandDir + "\\" + "INDEXES_DBS_Description.cfg",ItemInDb.ITEM_SOURCE.BELRIVEX,false,true,false))
				return false;
			
			Populate();
			return true;
		}

		/// <summary>
		/// Parses into this control's shared lists.
		/// </summary>
		private bool OpenCfg(string sfDbCfg,ItemInDb.ITEM_SOURCE ItmSource,bool bIncludeAll,bool bCheckLicensed,bool bCheckAccountSystem)
		{
			return OpenCfg(sfDbCfg,ItmSource,m_Categories,m_Items,bIncludeAll,bCheckLicensed,bCheckAccountSystem);
		}
		/// <summary>
		/// Fills the caller's list without keeping categories. Afterwards it sets ItemCategory to
		/// null on every entry of alItems, including entries that were already in the list before
		/// the call.
		/// </summary>
		public static bool OpenCfg(string sfDbCfg,ItemInDb.ITEM_SOURCE ItmSource,ArrayList alItems,bool bIncludeAll,bool bCheckLicensed,bool bCheckAccountSystem)
		{
				ArrayList alCategories = new ArrayList();
				bool bRta=OpenCfg(sfDbCfg,ItmSource,alCategories,alItems,bIncludeAll,bCheckLicensed,bCheckAccountSystem);
				foreach(object vp in alItems)
				{
					((ItemInDb)vp).ItemCategory=null;
				}
				alCategories.Clear();
				return bRta;
		}

		/// <summary>
		/// Skips five header lines. Every later line with more than 10 characters and at least 2
		/// tab-separated fields is read by the code in column 1. Code 0 starts a top-level
		/// category. Otherwise the code modulo 100 is the level and the code divided by 100 is the
		/// group: level 0 is a second-level category, 99 a third-level one, and anything else an
		/// item of the latest category. For example, 1200 is group 12 at level 0, 1299 is its third
		/// level, and 1205 is an item. A missing file or any exception returns false.
		/// </summary>
		private static bool OpenCfg(string sfDbCfg,ItemInDb.ITEM_SOURCE ItmSource,ArrayList alCategories,ArrayList alItems,bool bIncludeAll,bool bCheckLicensed,bool bCheckAccountSystem)
		{
				string		sRecord;
				string		sName,sLabel,sStatistic,sUnit,sDecimals,sItem,sReportOrder,sActiveUse,sForecastable;
				int			nItem,nLevel,nCategory,nGroup;
				ItemCategory		itCategory=null;
				ItemInDb			itItem;
				string sCurrentLevel1="";
				string sCurrentLevel2="";
				string sCurrentLevel3="";
			string 		sPACategoryList="";
			string sBenchmarkable="N";
			string sDALCacheSaveAs="";
			string sPriorSummarized="";
				try
				{
					if(!File.Exists(sfDbCfg))
						return false;
					using(StreamReader sdrIni=new StreamReader(sfDbCfg))
					{
						// los primeros 5 registros corresponden a los encabezados
						for (int i=0;i < 5;i++)
						{
							sdrIni.ReadLine();
						}

						while ((sRecord=sdrIni.ReadLine())!=null)
						{
							// Reset on every row because column 17 is optional and would otherwise
							// carry over from the previous item.
							sBenchmarkable="N";
							if(sRecord.Length<=10)
								continue;
							string []aValues=sRecord.Split('\t');

							if(aValues.Length<2)
								continue;
							sName=aValues[0].Trim();
							// A leading "-" is dropped from the name before use.
							if(sName.StartsWith("-"))
								sName=sName.Substring(1).Trim();
							if(!int.TryParse(aValues[1],out nCategory))
								continue;
							if(nCategory==0)
							{
								sCurrentLevel1=sName;
								sCurrentLevel2="";
								sCurrentLevel3="";
								itCategory=new ItemCategory(-1,sCurrentLevel1,"","");
								alCategories.Add(itCategory);
								
							}
							else
							{
								nLevel=nCategory%100;
								nGroup=nCategory/100;
								if(nLevel==0)
								{
									sCurrentLevel2=sName;
									sCurrentLevel3="";
									itCategory=new ItemCategory(nGroup,sCurrentLevel1,sCurrentLevel2,sCurrentLevel3);
									alCategories.Add(itCategory);
								}
								else if(nLevel==99)
								{
									sCurrentLevel3=sName;
									itCategory=new ItemCategory(nGroup,sCurrentLevel1,sCurrentLevel2,sCurrentLevel3);
									alCategories.Add(itCategory);
								}
								else
								{
									// An item row needs at least 10 columns, a category above it
									// and a numeric item number in column 2; otherwise it is
									// skipped.
									if(aValues.Length<10 || itCategory==null || !int.TryParse(aValues[2],out nItem))
										continue;
									
									sDecimals=aValues[3];
									if(sDecimals=="")
										sDecimals="0";
									sUnit=aValues[4].ToUpper();
									if(sUnit=="")
										sUnit="I";
									// A blank label is made from the name, cut to 15 characters,
									// with the first underscore turned into a line break. For
									// example, "NET_INCOME" becomes "NET" over "INCOME".
									sLabel=aValues[5];
									if(sLabel=="")
									{
										sLabel=sName;
										if(sLabel.Length>15)
											sLabel=sLabel.Substring(0,15);
										if(sLabel.Trim()!="")
										{
											int nUp=sLabel.IndexOf("_");
											if(nUp>=0)
											{
												sLabel=sLabel.Substring(0,nUp) + "\n"+sLabel.Substring(nUp+1);
											}
										}
											
									}
									sDALCacheSaveAs="";
									if(aValues.Length >13)
									{
										sDALCacheSaveAs = aValues[13].Trim();
										
									}

									
									sActiveUse="Y";
									if(aValues.Length >14)
									{
										sActiveUse = aValues[14].Trim();
										if(sActiveUse=="")
											sActiveUse="Y";
									}
									// An item whose column 14 is not exactly "Y" is kept only when
									// bIncludeAll is set or the licence check is enabled and
									// passes.
									if(!bIncludeAll && sActiveUse!="Y" && !(bCheckLicensed && SnapShotReport.IsLicensedByUser(nItem)))
										continue;
									if(aValues.Length >15)
									{
										string s=aValues[15].Trim();
										if(s!="")
										{
											// The account-system column is checked only when asked
											// for. A non-blank value the user's account system
											// does not match drops the row, unless bIncludeAll is
											// set.
											if(bCheckAccountSystem)
											{
												if(!BaseReport.IsUserAccSystemItem(s) && !bIncludeAll)
													continue;
											}
										

										}
									}
									sPACategoryList="";
									if(aValues.Length >16)
									{
										sPACategoryList = aValues[16].Trim();
										
									}

									sStatistic=aValues[6].ToUpper();
									sForecastable=aValues[7];
									if(sForecastable=="")
										sForecastable="#0.000";
									sReportOrder=aValues[8];
									if(sReportOrder=="")
										sReportOrder="X";
									sItem=aValues[9].Trim();
									if(sItem=="")
										sItem="1";
									// Column 9, defaulting to "1", overwrites nGroup for the item.
									// Categories already built keep the group taken from column 1,
									// and a non-numeric value skips the row.
									if(int.TryParse(sItem,out nGroup)==false)
										continue;
									if(aValues.Length >17)
										sBenchmarkable = aValues[17].Trim().ToUpper();
									sPriorSummarized="";
									if(aValues.Length >18)
										sPriorSummarized=aValues[18].Trim();
									itItem=new ItemInDb(itCategory,sName,sLabel,nItem,sUnit,sForecastable,sReportOrder,nGroup,
												   sStatistic,sDecimals,sDALCacheSaveAs,sPACategoryList,ItmSource,sfDbCfg,
												   sActiveUse,sBenchmarkable,sPriorSummarized);
									alItems.Add(itItem);
								}
							}
						}
					}

				}
				catch
				{
					return false;
				}
				return true;
		}
		private ArrayList GetCategoryItems(ItemCategory ct)
		{
			ArrayList bRta=new ArrayList();
			foreach(ItemInDb it in m_Items)
			{
				// Returns null rather than an empty list, and callers test for null.
				if(it.ItemCategory==ct)
					bRta.Add(it);
			}
			if(bRta.Count==0)
				return null;
			return bRta;
		}
		
		/// <summary>
		/// First pass: items whose category name contains the filter are skipped, and the rest are
		/// matched on number or long name. Second pass: every item of each category whose Name
		/// contains the filter is added. The match is case-insensitive, and null means nothing
		/// matched.
		/// </summary>
		private ArrayList SearchItems(string sFilter)
		{
			ArrayList bRta=new ArrayList();
			sFilter=sFilter.ToUpper();
			foreach(ItemInDb it in m_Items)
			{
				//busco la categoria:
				if(it.CategoryName.ToUpper().Contains(sFilter))
					continue;
				if(it.ItemNumber.ToString().ToUpper().Contains(sFilter))
				{
					bRta.Add(it);
					continue;
				}
					
				if(it.LongName.ToUpper().Contains(sFilter))
				{
					bRta.Add(it);
					continue;
				}

			}
			
			foreach(ItemCategory ct in m_Categories)
			{
				if(ct.Name.ToUpper().Contains(sFilter))
				{
					ArrayList al=GetCategoryItems(ct);
					if(al!=null)
					{
						foreach(object o in al)
						{
							bRta.Add(o);
						}
					}
				}
			}
			if(bRta.Count==0)
				return null;
			return bRta;
		}

 		/// <summary>
 		/// Matches on item number or long name only, with no category pass, and returns the first
 		/// hit in load order.
 		/// </summary>
 		public ItemInDb	SearchFirstItem(string sFilter)
		{
			sFilter=sFilter.ToUpper();
			foreach(ItemInDb it in m_Items)
			{
				if(it.ItemNumber.ToString().ToUpper().Contains(sFilter))
				{

					return it;
				}
					
				if(it.LongName.ToUpper().Contains(sFilter))
				{

					return it;
				}

			}
			return null;

		}
		public void SelectFirstGroup()
		{
			if(AllItems.Groups.Count>0)
				AllItems.Groups[0].Selected=true;

		}
		public ItemInDb SearchItem(ItemInDb itmSearch)
		{
			return SearchItem(m_Items,itmSearch);
		}
		
		
		
		/// <summary>
		/// Uses ItemInDb.Equals and returns the instance held in the list, not the one passed in.
		/// </summary>
		public static ItemInDb SearchItem(ArrayList alItems,ItemInDb itmSearch)
		{
			foreach(ItemInDb it in alItems)
			{

				if(it.Equals(itmSearch))
					return it;
			}
			return null;

		}
		
		
		private SubCategoryWithItems FillItems(ItemCategory ct)
		{
			ArrayList al=GetCategoryItems(ct);
			// Returning null makes Populate skip categories that have no items.
			if(al==null)
				return null;
			return new SubCategoryWithItems(ct,al);
		}
		
		/// <summary>
		/// The first shown category's level is the top level. A category with no items gets no node, so
		/// its children attach by level to the last shown node. A category whose level fits none of
		/// the branches is not shown.
		/// </summary>
		private void Populate()
		{
			
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).BeginInit();
			this.SuspendLayout();
			
			ItemCategory aCategory;
			Category itmSubLevel1=null,itmSubLevel2=null;

			if(m_Categories.Count==0)
				return;
			aCategory=(ItemCategory)m_Categories[0];
			// The top level comes from the first category, whether or not it has items.
			int nExpectedLevel=aCategory.Level;
			SubCategoryWithItems itItem;
			CategoriesSubCategory itSubCategory;
			Category itmSubLevel;
			foreach(object o in m_Categories)
			{
				aCategory=(ItemCategory)o;
				itItem=FillItems(aCategory);
				
				if(itItem==null)
					continue;

				itmSubLevel=new Category(aCategory);
				itSubCategory=new CategoriesSubCategory(itmSubLevel);
				if(itmSubLevel2==null)
					nExpectedLevel=aCategory.Level;
				if(aCategory.Level==nExpectedLevel)
				{
					itmSubLevel2=itmSubLevel;
					AllItems.AddSubCategory(itItem,itSubCategory);

					continue;
				}
				// A category one level below the current top node becomes that node's child and
				// the reference point for deeper levels.
				if(itmSubLevel2.ItmCategory.Level+1==aCategory.Level)
				{
					itmSubLevel1=itmSubLevel;
					itmSubLevel2.AddSubCategory(itItem,itSubCategory);
					continue;
				}
				if(itmSubLevel1==null)
					continue;
				int nPreviousLevel=itmSubLevel1.ItmCategory.Level;
				if(nPreviousLevel+1==aCategory.Level)
				{
					// For example, with levels 1, 2, 3, 3, 2: both level-3 categories attach under
					// the first level-2 node, and the last level-2 node attaches under the level-1
					// node.
					itmSubLevel1.AddSubCategory(itItem,itSubCategory);
					continue;
				}
				// A category at the same level as the current second-level node is its sibling: it
				// becomes the new reference and attaches under the top node.
				if(nPreviousLevel==aCategory.Level)
				{
					itmSubLevel1=itmSubLevel;
					itmSubLevel2.AddSubCategory(itItem,itSubCategory);
					continue;
				}
			}
			
			
			// Selects the first group so a tree was just loaded shows an open group.
			if(AllItems.Groups.Count>0)
				AllItems.Groups[0].Selected=true;
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).EndInit();
			this.ResumeLayout(false);
			

		}
		public void AddSubCategory(SubCategoryWithItems sitems,CategoriesSubCategory sub)
		{
			this.AllItems.AddSubCategory(sitems,sub);
		}

 		#region Search
		private void cmdFindItem_Click(object sender, System.EventArgs e)
		{
			FindItem();
		}
	
		/// <summary>
		/// Previous results are cleared before the empty check, so an empty search just removes
		/// them. Filters starting with "dividend" also merge matches for "Div", and filters
		/// starting with "rev" merge matches for "Sales", skipping entries already present.
		/// </summary>
		private void FindItem()
		{
			string sFilter=txtFindItem.Text;
			sFilter=sFilter.Trim();
			ClearFoundItems();

			if(sFilter=="")
				return;
			ArrayList al=SearchItems(sFilter);
			if(sFilter.ToLower().StartsWith("dividend"))
			{
				ArrayList alDiv=SearchItems("Div");
				if(alDiv!=null)
				{
					if(al==null)
						al=alDiv;
					else
					{
						foreach(object aux in alDiv)
						{
							
							if(!al.Contains(aux))
								al.Add(aux);
						}
					}
				}
			}

			if(sFilter.ToLower().StartsWith("rev"))
			{
				ArrayList alREV=SearchItems("Sales");

				if(alREV!=null)
				{
					if(al==null)
						al=alREV;
					else
					{
						foreach(object aux in alREV)
						{
							
							if(!al.Contains(aux))
								al.Add(aux);
						}
					}
				}
			}
			if(al!=null)
			{
				PopulateFoundItems(al);
				return;
			}
			// Shown only when neither the filter nor its extra term found anything.
			MessageBox.Show(this,"Cannot find "+sFilter,"Find Item");
		}

		private void ClearFoundItems()
		{
			try
			{
				foreach(UltraExplorerBarGroup ueg in AllItems.Groups)
				{
					// Stops after the first removal, because removing from Groups during the
					// foreach would otherwise break the enumeration. Any exception is ignored.
					if(ueg.ToString()==DbItems.FOUND_ITEMS.Name)
					{
						AllItems.Groups.Remove(ueg);
						break;
					}
				}
				
			}
			catch
			{
			}
		}

		public void HideInactiveGroups()
		{
			try
			{
				// Leaves only the selected group visible.
				foreach(UltraExplorerBarGroup ueg in AllItems.Groups)
				{
					if(!ueg.Selected)
						ueg.Visible=false;
					else
						ueg.Visible=true;
				}
				
			}
			catch
			{
			}

		}
		public void ShowAllGroups()
		{
			try
			{
				foreach(UltraExplorerBarGroup ueg in AllItems.Groups)
				{
					// Groups that are Active keep their current visibility.
					if(!ueg.Active)
						ueg.Visible=true;
				}
				
			}
			catch
			{
			}

		}
		private void PopulateFoundItems(ArrayList al)
		{
			
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).BeginInit();
			this.SuspendLayout();
			
			
			
			
			
			SubCategoryWithItems itItem= new SubCategoryWithItems(FOUND_ITEMS,al);

			// Results go in at index 0 and are then selected, so they appear first.
			AllItems.InsertSubCategoryWithItems(0,itItem);
				
			
			
			
			AllItems.Groups[0].Selected=true;
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).EndInit();
			this.ResumeLayout(false);
			

		}

		public string SelectedItemName()
		{
			return AllItems.SelectedItem();
	
		}
		public bool SelectItem(ItemInDb idb)
		{
			return AllItems.SelectItem(idb);
		}
		/// <summary>
		/// The relays replace the original sender with this control and pass the arguments
		/// unchanged.
		/// </summary>
		private void ActiveItemChanged(object sender, ActiveItemArgs e)
		{
			if(this.DbItems_ActiveItem!=null)
				this.DbItems_ActiveItem(this,e);
		}
		private void DblClickItem(object sender, ActiveItemArgs e)
		{
			if(this.DbItems_DblClickItem!=null)
				this.DbItems_DblClickItem(this,e);
		}
		private void CategoryExtend(object sender, ActiveItemArgs e)
		{
			if(this.DbCategory_Extend!=null)
				this.DbCategory_Extend(this,e);
		}


		#endregion
		#endregion

		#region EventHandlers
		private void txtFindItem_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Return)
				FindItem();
		}

		private void txtFindItem_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Clears the "Search" placeholder on the first click.
			if(txtFindItem.Text=="Search")
				txtFindItem.Text="";
		}

		private void txtFindItem_Leave(object sender, System.EventArgs e)
		{
			// Puts the placeholder back when the box is left empty.
			if(txtFindItem.Text=="")
				txtFindItem.Text="Search";
		}

		private void DbItems_Resize(object sender, System.EventArgs e)
		{
			// Keeps the tree 10 pixels below the search box and fills the rest of the height.
			AllItems.Top=(txtFindItem.Height+10);
			AllItems.Height=this.Height-txtFindItem.Height-10;
		}


		#endregion

		#region Cleaning Resources
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion



		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbItems));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook101 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.txtFindItem = new System.Windows.Forms.TextBox();
			this.cmdFindItem = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.toolDbItemTip = new System.Windows.Forms.ToolTip(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.AllItems = new PMReports.Category();
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).BeginInit();
			this.SuspendLayout();
			// 
			// txtFindItem
			// 
			this.txtFindItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFindItem.Location = new System.Drawing.Point(0, 0);
			this.txtFindItem.Name = "txtFindItem";
			this.txtFindItem.Size = new System.Drawing.Size(189, 20);
			this.txtFindItem.TabIndex = 1;
			this.txtFindItem.Text = "Search";
			this.txtFindItem.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtFindItem_MouseClick);
			this.txtFindItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFindItem_KeyDown);
			this.txtFindItem.Leave += new System.EventHandler(this.txtFindItem_Leave);
			// 
			// cmdFindItem
			// 
			this.cmdFindItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.cmdFindItem.FlatAppearance.BorderSize = 0;
			this.cmdFindItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.cmdFindItem.ImageKey = "lookup-blue3.bmp";
			this.cmdFindItem.ImageList = this.imageList1;
			this.cmdFindItem.Location = new System.Drawing.Point(164, 0);
			this.cmdFindItem.Name = "cmdFindItem";
			this.cmdFindItem.Size = new System.Drawing.Size(22, 22);
			this.cmdFindItem.TabIndex = 2;
			this.cmdFindItem.UseVisualStyleBackColor = true;
			this.cmdFindItem.Click += new System.EventHandler(this.cmdFindItem_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Find.ico");
			this.imageList1.Images.SetKeyName(1, "lookup-blue3.bmp");
			// 
			// AllItems
			// 
			this.AllItems.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Fast;
			appearance1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.AllItems.Appearance = appearance1;
			this.AllItems.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.AllItems.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AllItems.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
			this.AllItems.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.WindowsXPCommand;
			appearance2.BackColor = System.Drawing.SystemColors.Highlight;
			appearance2.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.AllItems.ItemSettings.AppearancesSmall.ActiveAppearance = appearance2;
			appearance3.BackColor = System.Drawing.Color.White;
			this.AllItems.ItemSettings.AppearancesSmall.Appearance = appearance3;
			this.AllItems.ItemSettings.Height = 15;
			this.AllItems.ItemSettings.Indent = 0;
			this.AllItems.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Standard;
			this.AllItems.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			this.AllItems.Location = new System.Drawing.Point(0, 22);
			this.AllItems.Name = "AllItems";
			this.AllItems.NavigationAllowGroupReorder = false;
			this.AllItems.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.AlwaysShowButtons;
			appearance4.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance4.BackColor2 = System.Drawing.Color.LightSteelBlue;
			scrollBarLook101.Appearance = appearance4;
			appearance5.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance5.BackColor2 = System.Drawing.Color.LightSteelBlue;
			scrollBarLook101.ThumbAppearance = appearance5;
			this.AllItems.ScrollBarLook = scrollBarLook101;
			this.AllItems.SettingsKey = "";
			this.AllItems.ShowDefaultContextMenu = false;
			this.AllItems.Size = new System.Drawing.Size(189, 578);
			this.AllItems.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.ExplorerBar;
			this.AllItems.TabIndex = 0;
			this.AllItems.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			// 
			// DbItems
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.cmdFindItem);
			this.Controls.Add(this.txtFindItem);
			this.Controls.Add(this.AllItems);
			this.Name = "DbItems";
			this.Size = new System.Drawing.Size(189, 600);
			this.Resize += new System.EventHandler(this.DbItems_Resize);
			((System.ComponentModel.ISupportInitialize)(this.AllItems)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	}
}
