/*
 * Builds the report navigation panel: an Infragistics explorer bar whose groups either list report
 * items or hold a further bar of the same kind. An item group shows one entry per object and keeps
 * the object in the entry's Tag. A nested group places another Category inside a container
 * control, and SelectedItem follows that nesting down. Checking an item, double-clicking it or
 * clicking a group header raises static events shared by all Category instances. These events
 * carry the item text and its ItemInDb in ActiveItemArgs. SelectItem checks an item from code and
 * raises the double-click event.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinScrollBar;

namespace PMReports
{
	public class Category : Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar
	{
		//=====================================================================
		private ItemCategory	items_category;											// категория как она описана в XML

		/// <summary>
		/// All look-and-feel settings are applied between BeginInit and EndInit, so the control
		/// takes them as one batch. The font is set twice; the later regular font is the one kept.
		/// </summary>
		public Category() 
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.AnimationSpeed = Infragistics.Win.UltraWinExplorerBar.AnimationSpeed.Medium;
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			appearance11.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance10.BackColor = System.Drawing.Color.White;
			this.Appearance = appearance11;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Office2003;
			this.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.ExplorerBar;
			this.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
			this.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
			this.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinScrollBar.ScrollBarLook scrollBarLook5 = new Infragistics.Win.UltraWinScrollBar.ScrollBarLook();
			appearance9.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance9.BackColor2 = System.Drawing.Color.LightSteelBlue;
			scrollBarLook5.Appearance = appearance9;
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			appearance8.BackColor = System.Drawing.Color.LightSteelBlue;
			appearance8.BackColor2 = System.Drawing.Color.LightSteelBlue;
			scrollBarLook5.ThumbAppearance = appearance8;
			this.ScrollBarLook = scrollBarLook5;
			this.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Office2007;
			this.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.Auto;
			this.NavigationAllowGroupReorder = false;
			this.Scrollbars = Infragistics.Win.UltraWinExplorerBar.ScrollbarStyle.Automatic;
			this.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Text;
			this.ItemSettings.Indent = 0;
			this.ItemSettings.Height = 15;
			this.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			this.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
			appearance12.ForeColor = System.Drawing.SystemColors.HighlightText;
			appearance12.BackColor = System.Drawing.SystemColors.Highlight;
			this.AllowDrop = false;
			this.ItemSettings.AppearancesSmall.ActiveAppearance = appearance12;
			this.ItemSettings.AppearancesSmall.Appearance = appearance10;
			this.GroupSettings.HeaderButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
			this.ShowDefaultContextMenu = false;
			// Each instance forwards its own item and group events to the shared static events
			// through these handlers.
			this.GroupClick			+= new Infragistics.Win.UltraWinExplorerBar.GroupClickEventHandler(GrClick);
			this.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(ItmStateChanged);
			this.ItemDoubleClick	+= new Infragistics.Win.UltraWinExplorerBar.ItemDoubleClickEventHandler(ItmDoubleClick);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		
		/// <summary>
		/// Uses the parameterless constructor for layout, then keeps the category that ItmCategory
		/// exposes. The parameterless form leaves it null.
		/// </summary>
		public Category(ItemCategory ic) : this()
		{
			items_category = ic;
		}

		//=====================================================================
		/// <summary>
		/// Event. 
		/// </summary>
		public delegate void ActiveItemEventHandler(object sender, ActiveItemArgs e);

		/// <summary>
		/// These events are static: one handler hears every Category in the panel. The sender is
		/// the bar, the item or the group, depending on which path raised the event.
		/// </summary>
		public static event ActiveItemEventHandler Category_ActiveItem;

		public static event ActiveItemEventHandler Category_DblClickItem;

		/// <summary>
		/// Raised with null arguments, so handlers must not read e.
		/// </summary>
		public static event ActiveItemEventHandler Category_Extend;

		/// <summary>
		/// Reports an item only when it becomes checked and a handler is attached. The item's Tag
		/// must be an ItemInDb or null, or the cast throws.
		/// </summary>
		private void ItmStateChanged(object sender, ItemEventArgs e)
		{
			if (Category_ActiveItem != null)
			{
				if (e.Item != null)
				{
					if (e.Item.Checked)
					{
						this.Select();
						ItemInDb idb = (ItemInDb) e.Item.Tag;
						Category_ActiveItem(this, new ActiveItemArgs(e.Item.Text, idb));
					}
				}
			}
			
		}

		/// <summary>
		/// Same rules as the check handler, so a double-click on an unchecked item is ignored.
		/// </summary>
		private void ItmDoubleClick(object sender, ItemEventArgs e)
		{
			if (Category_DblClickItem != null)
			{
				if (e.Item != null)
				{
					if (e.Item.Checked)
					{
						this.Select();
						ItemInDb idb = (ItemInDb) e.Item.Tag;
						Category_DblClickItem(this, new ActiveItemArgs(e.Item.Text, idb));
					}
				}
			}
			
		}

		/// <summary>
		/// Group click event handling method: 
		/// clear selection and activate the first item of the group.
		/// </summary>
		private void GrClick(object sender, GroupEventArgs e)
		{
			// A click on the header of the group that already holds the checked item raises
			// Category_Extend first.
			if (this.CheckedItem != null)
				if (this.CheckedItem.Group == e.Group)
					if (Category_Extend != null)
						Category_Extend(this, null);
			
			// Any group click then checks the group's first item and announces it with that item
			// as sender. An empty group sends an empty text and no ItemInDb, so IsChart and
			// IsDatabaseOrPortfItem return false.
			if (Category_ActiveItem != null)
			{
				if (e.Group.Items.Count > 0)
				{
					Category uebCategory = (Category)sender;
					uebCategory.PerformAction(UltraExplorerBarAction.ClearSelection);
					e.Group.Items[0].Active = true;
					e.Group.CheckedItem = e.Group.Items[0];
					ItemInDb idb = (ItemInDb) e.Group.Items[0].Tag;
					Category_ActiveItem(e.Group.Items[0], new ActiveItemArgs(e.Group.Items[0].Text, idb));
				}
				else
					Category_ActiveItem(this, new ActiveItemArgs("", null));
			}
		}
		
		
		//=====================================================================
		/// <summary>
		/// Категория как она описана в XML.
		/// </summary>
		public ItemCategory ItmCategory
		{
			get { return items_category ; }
		}
	
		
		
		//==========================================================================
		private void AddSubCategoryWithSubCategories(CategoriesSubCategory sub)
		{
			if (sub == null) return;
			// The container control joins this bar's controls and the group joins its groups, so
			// the nested Category held in the container is shown inside this bar.
			this.Controls.Add(sub.ContControl);
			this.Groups.Add(sub);
		}

		//==========================================================================
		public void AddSubCategory(SubCategoryWithItems sitems, CategoriesSubCategory sub)
		{
			// An item group takes precedence; the nested group is used only when sitems is null.
			// When both are null, nothing is added.
			if (sitems == null)
				AddSubCategoryWithSubCategories(sub);
			else
				AddSubCategoryWithItems(sitems);
		}
		
		public void InsertSubCategoryWithItems(int nIndex, SubCategoryWithItems sub)
		{
			if (sub == null) return;
			// The group is always placed first in the bar.
			this.Groups.Insert(0, sub);
		}

		private void AddSubCategoryWithItems(SubCategoryWithItems sub)
		{
			if (sub == null) return;
			this.Groups.Add(sub);
		}

		//===========================================================================
		public string SelectedItem()
		{
			// Only selected groups are searched. In an item group, the active entry's text is
			// returned, or the search moves on when no entry is active. Any other selected group
			// is cast to CategoriesSubCategory and searched recursively. An empty string means
			// nothing was found.
			using( UltraExplorerBarGroupsCollection.UltraExplorerBarGroupEnumerator en = Groups.GetEnumerator())
			{
				while(en.MoveNext())
				{
					UltraExplorerBarGroup g = en.Current;
					if (g.Selected)
					{
						if (g is SubCategoryWithItems)
						{
							using (UltraExplorerBarItemsCollection.UltraExplorerBarItemEnumerator ie = g.Items.GetEnumerator())
							{
								while (ie.MoveNext())
								{
									UltraExplorerBarItem i = ie.Current;
									if (i.Active)
										return i.ToString();
								}
							}
							continue;
						}
						else
						{
							return ((CategoriesSubCategory)g).SelectedItem();
						}
						
						
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Searches only this bar's item groups, not nested bars, and matches with idb.Equals on
		/// each Tag, so idb must not be null. The first match is selected, activated and checked,
		/// the double-click event is raised with the group as sender, and true is returned.
		/// </summary>
		public bool SelectItem(ItemInDb idb)
		{
			using( UltraExplorerBarGroupsCollection.UltraExplorerBarGroupEnumerator en = Groups.GetEnumerator())
			{
				while(en.MoveNext())
				{
					UltraExplorerBarGroup g = en.Current;
					if (g is SubCategoryWithItems)
					{
						using (UltraExplorerBarItemsCollection.UltraExplorerBarItemEnumerator ie = g.Items.GetEnumerator())
						{
							while (ie.MoveNext())
							{
								UltraExplorerBarItem i = ie.Current;
								if (idb.Equals(i.Tag))
								{
									this.Select();
									g.Selected = true;
									i.Active = true;
									i.Checked = true;
									if (Category_DblClickItem != null)
										Category_DblClickItem(g, new ActiveItemArgs(i.Text, i.Tag));
									return true;
								}
							}
						}
					}
				}
			}
			return false;
		}

		//=========================================================================

	}  // class Category
	//==========================================================================

	public class SubCategory : UltraExplorerBarGroup
	{
		//======================================================================
		public SubCategory(ItemCategory ict)
		{
			// The group keeps its ItemCategory in Tag and shows its Name as the header text.
			this.Tag = ict;
			this.Text = ict.Name;					// имя подгруппы отображаемое на экране
		}

	} // class SubCategory
	//==========================================================================

	public class SubCategoryWithItems : SubCategory
	{
		//======================================================================
		public SubCategoryWithItems(ItemCategory ict, ArrayList DbItems):
			base(ict)
		{
			this.Settings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
			this.Settings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;

			// Entries follow the order of DbItems. Each shows the object's ToString and keeps the
			// object itself in Tag for later event arguments.
			foreach(object si in DbItems)
			{
				// В качестве названия объекта в UltraExplorerBar выбирается название из XML файла где указан базы, предприятие, отчет.
				// Для хинта берется значение хинта из XML файла.
				UltraExplorerBarItem item = new UltraExplorerBarItem();
				item.Text = si.ToString();
				item.Tag = si;
				if (si is ItemInDb)
				{
					// A non-empty hint that already begins with the entry text is used as is;
					// otherwise the text is put in front. For example, entry "Sales" with hint
					// "Monthly totals" gives "Sales - Monthly totals".
					if (((ItemInDb) si).ToolTip != "")
					{
						// Есть хинт.
						if (((ItemInDb) si).ToolTip.StartsWith(item.Text))
							item.ToolTipText = ((ItemInDb) si).ToolTip;
						else
							item.ToolTipText = item.Text + " - " + ((ItemInDb) si).ToolTip;
					}
				}
				// Установить название и вложить объект в категорию.
				this.Items.Add(item);
			}
		}
		
		//======================================================================
		public string SelectedItem()
		{
			// Unlike Category.SelectedItem, this looks for the checked entry rather than the
			// active one, and returns an empty string when none is checked.
			using( UltraExplorerBarItemsCollection.UltraExplorerBarItemEnumerator en = Items.GetEnumerator())
			{
				while(en.MoveNext())
				{
					UltraExplorerBarItem i = en.Current;
					if (i.Checked)
						return i.ToString();
				}
			}
			return "";
		}

	}  // class SubCategoryWithItems
	//==========================================================================

	public class CategoriesSubCategory : SubCategory
	{
		//======================================================================
		public UltraExplorerBarContainerControl ContControl = new UltraExplorerBarContainerControl();

		//======================================================================
		public CategoriesSubCategory(Category ctg):
			base(ctg.ItmCategory)
		{
			// Each instance gets its own container from the field initializer. The container takes
			// the nested category's name, becomes this group's content area shown as a button
			// list, and holds the nested bar filled to its size.
			ContControl.Name = ctg.ItmCategory.Name;
			this.Container = ContControl;
			this.Settings.Style = GroupStyle.Office2007ButtonList;
			ctg.Dock = DockStyle.Fill;
			ContControl.Controls.Add(ctg);
		}

		//======================================================================
		public string SelectedItem()
		{
			// Every control in the container is cast to Category. The first non-empty selection
			// found in a nested bar is returned, otherwise an empty string.
			foreach (Control c in ContControl.Controls)
			{
				Category ctg = (Category) c;
				string s = ctg.ItmCategory.Name;
				string sit = ctg.SelectedItem();
				if (sit != "")
					return sit;
			}
			return "";
		}

	} // class CategoriesSubCategory
	//==========================================================================


	public class ActiveItemArgs:EventArgs
	{
		public readonly string   ActiveItem;
		/// <summary>
		/// Null when the event carries no database item, as for a click on an empty group.
		/// </summary>
		public readonly ItemInDb ActiveItemInDb;
		
		/// <summary>
		/// The object is cast rather than tested, so it must be an ItemInDb or null.
		/// </summary>
		public ActiveItemArgs(string sActiveItem, object oActiveItemInDb)
		{
			ActiveItem = sActiveItem;
			ActiveItemInDb = (ItemInDb) oActiveItemInDb;
		}

		/// <summary>
		/// Each check returns false when there is no item and otherwise defers to the ItemInDb.
		/// </summary>
		public bool IsDatabaseOrPortfItem()
		{
			if (ActiveItemInDb == null) return false;
			return ActiveItemInDb.IsDatabaseOrPortfItem();
		}

		public bool IsChart()
		{
			if (ActiveItemInDb == null) return false;
			return ActiveItemInDb.IsChart();
		}
	} // class ActiveItemArgs

}
